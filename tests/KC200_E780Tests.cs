/*
 * Tests the KC200/E780 window against a simulated device on the shared Modbus link. `Open` resets
 * the parameters, shows the window, runs one `MainForm.KC200CommFunction` cycle and ticks the
 * timer. The window is then read through controls found by name. `Read` sends a raw function 3
 * request so the tests can check what a write or calibration left in the device's registers. The
 * save tests use a temporary file and a stubbed dialog result.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class KC200_E780Tests
    {
        private static T Ctl<T>(Form F, string Name) where T : Control
        {
            return (T)F.Controls.Find(Name, true)[0];
        }

        private static void Num(Form F, string Name, decimal V)
        {
            Ctl<NumericUpDown>(F, Name).Value = V;
        }

        private static string Msg(Form F)
        {
            StandIn.Click(F, "timer1_Tick");
            return Ctl<Label>(F, "mesajLabel").Text;
        }

        private static KC200_E780 Open()
        {
            KC200_E780_Params.Init();
            MainForm.Param.Dil = "English";
            KC200_E780 W = new KC200_E780();
            W.Show();
            StandIn.Call(typeof(MainForm), "KC200CommFunction");
            StandIn.Click(W, "timer1_Tick");
            return W;
        }

        /// <summary>
        /// Builds a request for address 1, function 3, starting register `Reg`, with `Count`
        /// registers. Each short in the reply is masked with 0xFFFF, so values of 0x8000 and above
        /// come back as positive ints. For example, 0xCC07 compares equal as 52231 and not as a
        /// negative number.
        /// </summary>
        private static int[] Read(int Reg, short Count)
        {
            TModbusMessage M = new TModbusMessage();
            M.Add(1);
            M.Add(3);
            M.AddShort((short)Reg);
            M.AddShort(Count);
            MainForm.Modbus.SendMessage(M);
            return Enumerable.Range(0, Count).Select(i => M.TakeShort(3, i) & 0xFFFF).ToArray();
        }

        [Fact]
        public void OpenShowsParametersValuesAndMessage()
        {
            using (new StandIn("kc200"))
            using (KC200_E780 W = Open())
            {
                Assert.Equal(100m, Ctl<NumericUpDown>(W, "skalaNumeric").Value);
                Assert.Equal("KC200", Ctl<TextBox>(W, "tagTextbox").Text);
                Assert.Contains("CUR = " + 12.05f, Ctl<ListBox>(W, "degerListbox").Items.Cast<string>());
                Assert.Equal("CONNECTED", Ctl<Label>(W, "baglantiLabel").Text);
                Assert.Equal("Parameters are downloaded.", Msg(W));
                MainForm.Param.Dil = "Türkçe";
                Assert.Equal("Parametreler geri yüklendi.", Msg(W));
            }
        }

        [Fact]
        public void WriteSendsTheEditedParameters()
        {
            using (new StandIn("kc200"))
            using (KC200_E780 W = Open())
            {
                Num(W, "girisTipiNumeric", 3);
                Num(W, "sifirNumeric", -10.5m);
                Ctl<TextBox>(W, "tagTextbox").Text = "TT-101";
                StandIn.Click(W, "yazBtn_Click");
                Assert.Equal("Parameters are written.", Msg(W));
                KC200_E780_Params.Init();
                Assert.Equal(TModbusResult.mrOK, MainForm.KC200ReadParameters());
                Assert.Equal(3, KC200_E780_Params.InputType);
                Assert.Equal(-10.5f, KC200_E780_Params.Zero);
                // The tag is packed two ASCII characters per register, first character in the high
                // byte, and padded with spaces to 12 characters. "TT-101" becomes 0x5454 for "TT",
                // 0x2D31 for "-1", 0x3031 for "01", then three registers of spaces (0x2020).
                Assert.Equal(new short[] { 0x5454, 0x2D31, 0x3031, 0x2020, 0x2020, 0x2020 }, KC200_E780_Params.TAG);
            }
        }

        [Fact]
        public void WriteToASilentDeviceSaysNotWritten()
        {
            using (new StandIn("kc200"))
            using (KC200_E780 W = Open())
            {
                // Closing the link after the download makes the next write fail without stopping
                // the device.
                MainForm.Modbus.Close();
                StandIn.Click(W, "yazBtn_Click");
                Assert.Equal("Parameters are not written.", Msg(W));
            }
        }

        [Fact]
        public void CalibrationButtonsReachTheDevice()
        {
            using (new StandIn("kc200"))
            using (KC200_E780 W = Open())
            {
                Ctl<TabControl>(W, "tabControl1").SelectedIndex = 1;
                Assert.True(KC200_E780.KalibMode);
                Num(W, "komutNumeric", 7);
                Num(W, "cikisNumeric", 2048);
                StandIn.Click(W, "komutBtn_Click");
                StandIn.Click(W, "cikisBtn_Click");
                StandIn.Click(W, "komut2Btn_Click");
                Num(W, "hartNumeric", 5);
                // The three byte fields are set to 85, 170 and 255.
                for (int i = 1; i <= 3; i++) Num(W, "byte" + i + "Numeric", i * 85);
                StandIn.Click(W, "hartBtn_Click");
                // Two comm cycles run before the tick that reports the sent command.
                for (int i = 0; i < 2; i++) StandIn.Call(typeof(MainForm), "KC200CommFunction");
                Assert.Equal("The command is sent.", Msg(W));
                string[] Lines = Ctl<ListBox>(W, "degerListbox").Items.Cast<string>().ToArray();
                Assert.Contains("CMD = 7", Lines);
                Assert.Contains("DOUT = 2048", Lines);
                Assert.Equal(0xCC07, Read(24, 1)[0]);
                // The HART command 5 and its three bytes are read back from four registers
                // starting at 0xFC14.
                Assert.Equal(new[] { 0xCC05, 85, 170, 255 }, Read(0xFC14, 4));
                W.Close();
                Assert.False(KC200_E780.KalibMode);
            }
        }

        [Fact]
        public void LogButtonShowsTheLogBesideTheWindow()
        {
            using (new StandIn("kc200"))
            using (KC200_E780 W = Open())
            {
                // The first frame of the download reads 17 registers from 0xFC03.
                Assert.Equal(new byte[] { 1, 3, 0xFC, 3, 0, 17 }, KC200_E780ComLog.Tx.Take(6));
                // The log is opened and closed twice. This checks that a closed log can be opened
                // again beside the window and stays the only open log form.
                for (int i = 0; i < 2; i++)
                {
                    StandIn.Click(W, "logBtn_Click");
                    KC200_E780ComLog L = Application.OpenForms.OfType<KC200_E780ComLog>().Single();
                    Assert.True(L.Visible);
                    Assert.Equal(W.Right, L.Left);
                    L.Close();
                }
            }
        }

        [Fact]
        public void SaveThenOpenRestoresTheValues()
        {
            string F = Path.GetTempFileName();
            using (new StandIn("kc200"))
            using (KC200_E780 W = Open())
            {
                Num(W, "ohmNumeric", 12.345m);
                Ctl<TextBox>(W, "tagTextbox").Text = "AB";
                StandIn.Dialog(DialogResult.OK, F);
                StandIn.Click(W, "kaydetBtn_Click");
                // The eighth line of the saved file holds the ohm value with its three decimals.
                Assert.Equal("12.345", File.ReadAllLines(F)[7]);
                Num(W, "ohmNumeric", 0);
                Ctl<TextBox>(W, "tagTextbox").Text = "";
                StandIn.Dialog(DialogResult.OK, F);
                StandIn.Click(W, "acBtn_Click");
                Assert.Equal(12.345m, Ctl<NumericUpDown>(W, "ohmNumeric").Value);
                Assert.Equal("AB", Ctl<TextBox>(W, "tagTextbox").Text);
            }
        }

        [Fact]
        public void OpenWithACancelledDialogChangesNothing()
        {
            string F = Path.GetTempFileName();
            // The file is filled with 18 lines of "9", so an open that was wrongly accepted would
            // visibly change the zero of 5.
            File.WriteAllLines(F, Enumerable.Repeat("9", 18));
            using (new StandIn("kc200"))
            using (KC200_E780 W = Open())
            {
                Num(W, "sifirNumeric", 5);
                StandIn.Dialog(DialogResult.Cancel, F);
                StandIn.Click(W, "acBtn_Click");
                Assert.Equal(5m, Ctl<NumericUpDown>(W, "sifirNumeric").Value);
            }
        }
    }
}
