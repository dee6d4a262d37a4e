/*
 * Tests the E700 form by reading its private controls through reflection. Device traffic goes
 * through a MainForm whose PortName is StandIn.Port. Open runs one comm cycle right after showing
 * and requires the download message, so every test that uses it starts from downloaded parameters.
 * Text ticks the timer before reading a control, so labels show the latest state and language.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class E700Tests
    {
        private static T Ctl<T>(E700 W, string Name)
        {
            // GetField returns null for an unknown name, and then GetValue throws.
            return (T)typeof(E700).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(W);
        }

        private static string Text(E700 W, string Name)
        {
            // One tick first, so the label holds the current message and language.
            StandIn.Click(W, "timer1_Tick");
            return Ctl<Control>(W, Name).Text;
        }

        private static E700 New()
        {
            if (MainForm.Param == null) MainForm.Param = new TParam();
            MainForm.Param.Dil = "English";
            // Resets E700_Params so each test starts from the defaults; the form is built but not
            // shown.
            E700_Params.Init();
            return new E700();
        }

        private static E700 Open(out MainForm M)
        {
            M = new MainForm();
            M.PortName = StandIn.Port;
            E700 W = New();
            W.Show();
            // One cycle downloads the parameters; the assert stops a test early if that download
            // failed.
            StandIn.Call(M, "E700CommFunction");
            Assert.Equal("Parameters are downloaded.", Text(W, "mesajLabel"));
            return W;
        }

        [Fact]
        public void OpenShowsTheDownloadInBothLanguages()
        {
            using (new StandIn("e700"))
            using (E700 W = Open(out MainForm M))
            {
                Assert.Equal(1000, Ctl<NumericUpDown>(W, "skalaNumeric").Value);
                Assert.Equal("E700", Ctl<TextBox>(W, "etiketTextbox").Text);
                Assert.Contains("PV = 253", Ctl<ListBox>(W, "degerListbox").Items.Cast<string>());
                // One tick retranslates the message with no new poll.
                MainForm.Param.Dil = "Türkçe";
                Assert.Equal("Parametreler geri yüklendi.", Text(W, "mesajLabel"));
                Assert.Equal("BAĞLANTI VAR", Ctl<Label>(W, "baglantiLabel").Text);
            }
        }

        [Fact]
        public void WriteThenTheCustomTableShowsAndIsWritten()
        {
            using (new StandIn("e700"))
            using (E700 W = Open(out MainForm M))
            {
                DataGridView G = Ctl<DataGridView>(W, "ozelGrid");
                // The custom table stays hidden at first.
                Assert.False(G.Visible);
                Ctl<NumericUpDown>(W, "girisTipiNumeric").Value = 2;
                Ctl<NumericUpDown>(W, "dogrusallastirmaNumeric").Value = 2;
                Ctl<NumericUpDown>(W, "skalaNumeric").Value = 500;
                Ctl<TextBox>(W, "etiketTextbox").Text = "TT-101";
                StandIn.Click(W, "yazBtn_Click");
                Assert.Equal("Parameters are written.", Text(W, "mesajLabel"));
                E700.FirstComm = true;
                // Init drops the written values, so the 500 and the tag word seen after the cycle
                // were read back from the device.
                E700_Params.Init();
                StandIn.Call(M, "E700CommFunction");
                Assert.Equal(500, E700_Params.SPAN);
                // 0x5454 holds "TT", the first two characters of the tag, high byte first.
                Assert.Equal(0x5454, E700_Params.TAG[0]);
                StandIn.Click(W, "timer1_Tick");
                // With these written values read back, the next tick shows the table.
                Assert.True(G.Visible);
                Assert.Equal((short)1000, G.Rows[20].Cells[1].Value);
                G.Rows[20].Cells[1].Value = (short)1234;
                StandIn.Click(W, "ozelYazBtn_Click");
                Assert.Equal("The table is written.", Text(W, "mesajLabel"));
                Assert.Equal(TModbusResult.mrOK, MainForm.E700ReadCustomValues());
                // The edited cell was written to the device and read back.
                Assert.Equal(1234, E700_Params.CUSTY[20]);
            }
        }

        [Fact]
        public void WriteToASilentDeviceSaysNotWritten()
        {
            // A TModbus with no open port gives no response, so the write fails.
            MainForm.Modbus = new TModbus();
            using (E700 W = New())
            {
                StandIn.Click(W, "yazBtn_Click");
                Assert.Equal("Parameters are not written.", Text(W, "mesajLabel"));
            }
        }

        [Fact]
        public void CalibrationAndSendOfANewAddress()
        {
            using (new StandIn("e700"))
            {
                E700 W = Open(out MainForm M);
                Ctl<TabControl>(W, "anaTab").SelectedTab = Ctl<TabPage>(W, "kalibrasyonTab");
                Ctl<NumericUpDown>(W, "komutNumeric").Value = 7;
                StandIn.Click(W, "komutBtn_Click");
                Ctl<NumericUpDown>(W, "ciktiNumeric").Value = 2000;
                StandIn.Click(W, "ciktiBtn_Click");
                Ctl<NumericUpDown>(W, "adresNumeric").Value = 5;
                Ctl<ComboBox>(W, "baudCombo").SelectedIndex = 1;
                // Sends the new address 5 with the baud rate at index 1.
                StandIn.Click(W, "gonderBtn_Click");
                StandIn.Call(M, "E700CommFunction");
                StandIn.Call(M, "E700CommFunction");
                StandIn.Call(M, "E700CommFunction");
                Assert.True(E700.CommState);
                // After three cycles the first byte sent is 5, so the polls now use the new
                // address.
                Assert.Equal(5, E700ComLog.Tx[0]);
                StandIn.Click(W, "timer1_Tick");
                // The first four lines are skipped; the next two show the calibration command and
                // output.
                Assert.Equal(new[] { "CMD = 7", "DOUT = 2000" }, Ctl<ListBox>(W, "degerListbox").Items.Cast<string>().Skip(4).Take(2));
                W.Close();
                // Closing the form clears the mode.
                Assert.False(E700.KalibMode);
            }
        }

        [Fact]
        public void LogShowsBesideTheWindowAgainAfterClosing()
        {
            using (new StandIn("e700"))
            using (E700 W = Open(out MainForm M))
            {
                StandIn.Click(W, "logBtn_Click");
                Form L = Ctl<Form>(W, "ComLog");
                Assert.True(L.Visible);
                // The log's left edge meets the window's right edge.
                Assert.Equal(W.Right, L.Left);
                // Frames in both directions begin with the device address 1.
                Assert.Equal(1, E700ComLog.Tx[0]);
                Assert.Equal(1, E700ComLog.Rx[0]);
                L.Close();
                StandIn.Click(W, "logBtn_Click");
                // After the log was closed, the button shows one again.
                Assert.True(Ctl<Form>(W, "ComLog").Visible);
                W.Close();
                Assert.False(Ctl<Form>(W, "ComLog").Visible);
            }
        }

        [Fact]
        public void SaveAndOpenThroughMainFormsDialogs()
        {
            string F = Path.GetTempFileName();
            using (E700 W = New())
            {
                NumericUpDown Skala = Ctl<NumericUpDown>(W, "skalaNumeric");
                Skala.Value = 1234;
                Ctl<TextBox>(W, "etiketTextbox").Text = "AB";
                StandIn.Dialog(DialogResult.OK, F);
                StandIn.Click(W, "kaydetBtn_Click");
                // The fourth saved line is the span.
                Assert.Equal("1234", File.ReadAllLines(F)[3]);
                Skala.Value = 1;
                StandIn.Dialog(DialogResult.Cancel, F);
                StandIn.Click(W, "acBtn_Click");
                Assert.Equal(1, Skala.Value);
                // A cancelled dialog leaves the box and the field unchanged.
                Assert.Equal(1000, E700_Params.SPAN);
                StandIn.Dialog(DialogResult.OK, F);
                StandIn.Click(W, "acBtn_Click");
                Assert.Equal(1234, Skala.Value);
                Assert.Equal(1234, E700_Params.SPAN);
                // A confirmed dialog restores the span and the tag from the file.
                Assert.Equal("AB", Ctl<TextBox>(W, "etiketTextbox").Text);
            }
        }
    }
}
