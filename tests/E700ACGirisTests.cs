/*
 * Drives the E700ACGiris form through xUnit. Each test opens the form in English and finds its
 * controls by name anywhere in its tree. Tests that need replies wrap their work in a
 * StandIn("e700ac") scope and run MainForm's E700ACGirisCommFunction and then the form's tick for
 * each poll. The silent-device test instead sets a new TModbus, whose port is never opened, so
 * every send gets no response.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using P = CeviriciKonfigurasyon.E700ACGiris_Params;

namespace CeviriciKonfigurasyon.Tests
{
    public class E700ACGirisTests
    {
        private static E700ACGiris Open()
        {
            // Creates Param only if missing, and forces English so the asserted texts are English.
            if (MainForm.Param == null) MainForm.Param = new TParam();
            MainForm.Param.Dil = "English";
            var W = new E700ACGiris();
            W.Show();
            return W;
        }

        private static T Ctl<T>(Form W, string Name) where T : Control
        {
            // Searches nested containers too; the [0] throws when no control has that name.
            return (T)W.Controls.Find(Name, true)[0];
        }

        private static NumericUpDown Num(Form W, string Name)
        {
            return Ctl<NumericUpDown>(W, Name + "Numeric");
        }

        private static void Poll(E700ACGiris W)
        {
            // One poll: the comm function talks to the device, then the tick copies the results
            // into the controls.
            StandIn.Call(typeof(MainForm), "E700ACGirisCommFunction");
            StandIn.Click(W, "timer1_Tick");
        }

        private static void SetParams(E700ACGiris W, params int[] V)
        {
            // V[i] goes to the box named N[i] + "Numeric", so the values follow this order.
            string[] N = { "cikisTipi", "zero", "span", "girisTipi", "akimYonu" };
            for (int i = 0; i < 5; i++) Num(W, N[i]).Value = V[i];
        }

        [Fact]
        public void OpenShowsDownloadedParametersLiveValuesStateAndMessage()
        {
            using (new StandIn("e700ac"))
            {
                E700ACGiris W = Open();
                Assert.True(E700ACGiris.FirstComm);
                // 3000 is the span before any download.
                Assert.Equal(3000, Num(W, "span").Value);
                Poll(W);
                Poll(W);
                // After two polls the box holds the device's 1000.
                Assert.Equal(1000, Num(W, "span").Value);
                var L = Ctl<ListBox>(W, "degerListbox").Items.Cast<string>();
                Assert.Contains("PV = 253", L);
                Assert.Contains("MA20CR = 4010", L);
                Assert.Equal("CONNECTED", Ctl<Label>(W, "baglantiLabel").Text);
                Assert.Equal("Parameters are downloaded.", Ctl<Label>(W, "mesajLabel").Text);
                // The message is kept in both languages, so one tick after the switch shows the
                // Turkish text with no new poll.
                MainForm.Param.Dil = "Türkçe";
                StandIn.Click(W, "timer1_Tick");
                Assert.Equal("Parametreler geri yüklendi.", Ctl<Label>(W, "mesajLabel").Text);
                Assert.Equal("BAĞLANTI VAR", Ctl<Label>(W, "baglantiLabel").Text);
                W.Close();
            }
        }

        [Fact]
        public void WriteSendsTheEditedParametersToTheDevice()
        {
            using (new StandIn("e700ac"))
            {
                E700ACGiris W = Open();
                Poll(W);
                SetParams(W, 1, -100, 2000, 2, 1);
                StandIn.Click(W, "yazBtn_Click");
                Assert.Equal("Parameters are written.", E700ACGiris.EngMsg);
                // Init clears the fields, so the read-back shows what the device stored and not
                // what the write left behind.
                P.Init();
                Assert.Equal(TModbusResult.mrOK, MainForm.E700ACGirisReadParameters());
                Assert.Equal(new short[] { 1, -100, 2000, 2, 1 }, new[] { P.OUTTYPE, P.ZERO, P.SPAN, P.INTYPE, P.CURDIR });
                W.Close();
            }
        }

        [Fact]
        public void WriteToASilentDeviceSaysNotWritten()
        {
            // A TModbus with no open port makes every send end with no response, so the write
            // fails.
            MainForm.Modbus = new TModbus();
            E700ACGiris W = Open();
            StandIn.Click(W, "yazBtn_Click");
            Assert.Equal("Parameters are not written.", E700ACGiris.EngMsg);
            W.Close();
        }

        [Fact]
        public void CalibrationSendsCommandAndValue()
        {
            using (new StandIn("e700ac"))
            {
                E700ACGiris W = Open();
                Poll(W);
                // Index 1 is the calibration tab, and the tab change sets KalibMode.
                Ctl<TabControl>(W, "tabControl1").SelectedIndex = 1;
                Assert.True(E700ACGiris.KalibMode);
                Num(W, "komut").Value = 5;
                StandIn.Click(W, "komutBtn_Click");
                Assert.Equal("Sent.", E700ACGiris.EngMsg);
                // The command lands in register 10, with register 11 still 0.
                Assert.Equal(new short[] { 5, 0 }, Registers10And11());
                Num(W, "komut").Value = 7;
                Num(W, "deger").Value = 1234;
                StandIn.Click(W, "degerBtn_Click");
                Assert.Equal(new short[] { 7, 1234 }, Registers10And11());
                W.Close();
                // Closing the form clears the mode.
                Assert.False(E700ACGiris.KalibMode);
            }
        }

        private static short[] Registers10And11()
        {
            var M = new TModbusMessage();
            // Device address 0x27, function 3 (read holding registers), start register 10, count
            // 2; the reply's data begins at byte 3, after the address, function and byte count.
            M.Sent.AddRange(new byte[] { 0x27, 3, 0, 10, 0, 2 });
            MainForm.Modbus.SendMessage(M);
            return new[] { M.TakeShort(3, 0), M.TakeShort(3, 1) };
        }

        [Fact]
        public void LogButtonShowsTheFramesOfThePoll()
        {
            using (new StandIn("e700ac"))
            {
                E700ACGiris W = Open();
                StandIn.Click(W, "logBtn_Click");
                Form Log = Application.OpenForms.OfType<E700ACGirisComLog>().Single();
                // The log sits against the window's right edge.
                Assert.Equal(W.Location.X + W.Width, Log.Location.X);
                Poll(W);
                // The poll request starts with address 0x27, function 3, start 19 and count 7.
                Assert.Equal(new byte[] { 0x27, 3, 0, 19, 0, 7 }, E700ACGirisComLog.Tx.Take(6));
                // 19 bytes: a 3-byte header, 14 data bytes for 7 registers and a 2-byte CRC.
                Assert.Equal(19, E700ACGirisComLog.Rx.Count);
                Assert.StartsWith("COMMUNICATION OK", E700ACGirisComLog.Message[1]);
                var R = E700ACGirisComLog.Rx;
                E700ACGirisComLog.RefreshListbox(R, E700ACGirisComLog.Tx, "");
                // RefreshListbox leaves the received bytes as they were.
                Assert.Equal(19, R.Count);
                Log.Close();
                // After the log is closed, the button shows a new, visible one.
                StandIn.Click(W, "logBtn_Click");
                Log = Application.OpenForms.OfType<E700ACGirisComLog>().Single();
                Assert.True(Log.Visible);
                W.Close();
                // Closing the device window hides the log.
                Assert.False(Log.Visible);
            }
        }

        [Fact]
        public void SaveAndOpenGoThroughMainFormsDialogs()
        {
            string F = Path.GetTempFileName();
            E700ACGiris W = Open();
            SetParams(W, 1, -100, 2000, 2, 1);
            StandIn.Dialog(DialogResult.OK, F);
            StandIn.Click(W, "kaydetBtn_Click");
            // One value per line, in SetParams order.
            Assert.Equal(new[] { "1", "-100", "2000", "2", "1" }, File.ReadAllLines(F));
            SetParams(W, 0, 0, 0, 0, 0);
            StandIn.Dialog(DialogResult.OK, F);
            StandIn.Click(W, "acBtn_Click");
            Assert.Equal(2000, Num(W, "span").Value);
            // Opening sets the field as well as the box.
            Assert.Equal(-100, P.ZERO);
            W.Close();
        }

        [Fact]
        public void OpenOnACancelledDialogChangesNothing()
        {
            string F = Path.GetTempFileName();
            File.WriteAllLines(F, new[] { "1", "-100", "2000", "2", "1" });
            E700ACGiris W = Open();
            SetParams(W, 0, 0, 500, 0, 0);
            // With the dialog cancelled, the box keeps 500 and the field keeps 3000, although the
            // file holds 2000.
            StandIn.Dialog(DialogResult.Cancel, F);
            StandIn.Click(W, "acBtn_Click");
            Assert.Equal(500, Num(W, "span").Value);
            Assert.Equal(3000, P.SPAN);
            W.Close();
        }
    }
}
