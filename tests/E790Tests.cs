/*
 * Drives the E790 window through its private handlers and checks what it shows and sends, against
 * a simulated device started by `StandIn`. The helpers read private fields by reflection, tick the
 * form's timer so that its labels update, and run the shared `MainForm.E790CommFunction` twice so
 * that a fresh window has parameters and live values. Each device test follows the same order:
 * start the device, open the window, act through a handler, tick the timer, then assert. The write
 * and calibration tests also read the device back, either with `MainForm.E790ReadParameters` or
 * with a raw Modbus request. The save test needs no device, only a temporary file.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class E790Tests
    {
        /// <summary>
        /// Reads a private instance field by name. A missing or public field makes `GetField`
        /// return null, so the call fails with a NullReferenceException rather than returning a
        /// default.
        /// </summary>
        private static T Get<T>(object F, string Name)
        {
            return (T)F.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(F);
        }

        private static NumericUpDown Num(E790 F, string Name)
        {
            return Get<NumericUpDown>(F, Name);
        }

        /// <summary>
        /// The message label only changes on a timer tick, so the helper ticks once before it reads
        /// the label.
        /// </summary>
        private static string Mesaj(E790 F)
        {
            StandIn.Click(F, "timer1_Tick");
            return Get<Label>(F, "mesajLabel").Text;
        }

        /// <summary>
        /// `MainForm.Param` is static and outlives each test, so it is created only when absent.
        /// The language is then forced to English so that every message assertion starts from known
        /// text.
        /// </summary>
        private static E790 Shown()
        {
            if (MainForm.Param == null) MainForm.Param = new TParam();
            MainForm.Param.Dil = "English";
            E790 F = new E790();
            F.Show();
            return F;
        }

        private static E790 Open()
        {
            E790 F = Shown();
            // `FirstComm` is still set right after showing, before any comm cycle runs.
            Assert.True(E790.FirstComm);
            // Two comm cycles are run, and a timer tick copies the result into the controls.
            StandIn.Call(typeof(MainForm), "E790CommFunction");
            StandIn.Call(typeof(MainForm), "E790CommFunction");
            StandIn.Click(F, "timer1_Tick");
            return F;
        }

        [Fact]
        public void OpenShowsDownloadedParametersLiveValuesAndMessageInBothLanguages()
        {
            using (new StandIn("e790"))
            using (E790 F = Open())
            {
                Assert.Equal(500, Num(F, "aralikNumeric").Value);
                Assert.Equal(4.00m, Num(F, "altNumeric").Value);
                string[] Liste = Get<ListBox>(F, "degerListbox").Items.Cast<string>().ToArray();
                Assert.Contains("PVRMS = 253", Liste);
                Assert.Contains("CUR = 12.05 mA", Liste);
                Assert.Contains("Input Range = 1 A", Liste);
                Assert.Equal("CONNECTED", Get<Label>(F, "baglantiLabel").Text);
                Assert.Equal("Parameters are downloaded.", Mesaj(F));
                // The language is switched on the same open window, and the next tick redraws the
                // same message in Turkish.
                MainForm.Param.Dil = "Türkçe";
                Assert.Equal("Parametreler geri yüklendi.", Mesaj(F));
            }
        }

        [Fact]
        public void WriteSendsTheOutputTypeWithItsLimitsAndTheDeviceKeepsThem()
        {
            using (new StandIn("e790"))
            using (E790 F = Open())
            {
                // Choosing output type 1 alone must move the upper limit to 1000. The write that
                // follows has to carry that limit with the type.
                Num(F, "cikisTipiNumeric").Value = 1;
                Assert.Equal(1000, Num(F, "ustNumeric").Value);
                Num(F, "sifirNumeric").Value = 12;
                StandIn.Click(F, "yazBtn_Click");
                Assert.Equal("Parameters are written.", Mesaj(F));
                // These are cleared before the read-back so that the 0 and 1000 asserted below can
                // only come from the device.
                E790_Params.Zero = E790_Params.Outh = 0;
                Assert.Equal(TModbusResult.mrOK, MainForm.E790ReadParameters());
                Assert.Equal(new short[] { 12, 500, 0, 1, 0, 1000 }, new[] { E790_Params.Zero, E790_Params.Span,
                    E790_Params.OutSrc, E790_Params.OutTyp, E790_Params.Outl, E790_Params.Outh });
            }
        }

        [Fact]
        public void WriteToASilentDeviceSaysNotWritten()
        {
            // The device started here is the EMST27 simulation, so the E790 requests get no valid
            // reply. Download and write both report failure, and the link shows as not connected.
            using (new StandIn("emst27"))
            using (E790 F = Open())
            {
                Assert.Equal("Parameters are not downloaded.", Mesaj(F));
                StandIn.Click(F, "yazBtn_Click");
                Assert.Equal("Parameters are not written.", Mesaj(F));
                Assert.Equal("NOT CONNECTED", Get<Label>(F, "baglantiLabel").Text);
            }
        }

        [Fact]
        public void CalibrationShowsItsValuesAndSendsCommandAndOutputValue()
        {
            using (new StandIn("e790"))
            using (E790 F = Open())
            {
                // Selecting the calibration tab sets `KalibMode`. One more comm cycle and tick
                // then fill the list with calibration values such as `Dach`.
                Get<TabControl>(F, "tabControl1").SelectedTab = Get<TabPage>(F, "kalibrasyonTab");
                Assert.True(E790.KalibMode);
                StandIn.Call(typeof(MainForm), "E790CommFunction");
                StandIn.Click(F, "timer1_Tick");
                Assert.Contains("Dach = 4010", Get<ListBox>(F, "degerListbox").Items.Cast<string>());
                Num(F, "komutNumeric").Value = 5;
                Num(F, "cikisNumeric").Value = 1234;
                StandIn.Click(F, "komutBtn_Click");
                StandIn.Click(F, "cikisBtn_Click");
                Assert.Equal("Output value is sent.", Mesaj(F));
                // This is a raw Modbus request: address 1, function 3, starting register 10, count
                // 2. Reading it back proves that the command (5) and the output value (1234)
                // landed in registers 10 and 11.
                TModbusMessage M = new TModbusMessage();
                M.Sent.AddRange(new byte[] { 1, 3, 0, 10, 0, 2 });
                MainForm.Modbus.SendMessage(M);
                Assert.Equal(new short[] { 5, 1234 }, new[] { M.TakeShort(3, 0), M.TakeShort(3, 1) });
                // Hiding the window, not only closing it, clears `KalibMode`.
                F.Hide();
                Assert.False(E790.KalibMode);
            }
        }

        [Fact]
        public void LogButtonShowsTheLogWithTheFrames()
        {
            using (new StandIn("e790"))
            using (E790 F = Open())
            {
                StandIn.Click(F, "logBtn_Click");
                E790ComLog L = Get<E790ComLog>(F, "ComLog");
                Assert.True(L.Visible);
                // The log window is placed against the right edge of the E790 window.
                Assert.Equal(F.Right, L.Left);
                // One more comm cycle runs before the lists are loaded. The expected counts of 8
                // outgoing and 15 incoming items include it.
                StandIn.Call(typeof(MainForm), "E790CommFunction");
                StandIn.Call(L, "LoadListboxes");
                Assert.Equal(8, Get<ListBox>(L, "gidenListbox").Items.Count);
                Assert.Equal(15, Get<ListBox>(L, "gelenListbox").Items.Count);
                // Closing the E790 window also hides its log.
                F.Close();
                Assert.False(L.Visible);
            }
        }

        [Fact]
        public void SaveWritesTheValuesAndOpenReadsThemBackButNotWhenCancelled()
        {
            string Dosya = Path.GetTempFileName();
            using (E790 F = Shown())
            {
                // There is no device here. `Init` with output type 0 and `LoadParams` fill the
                // controls with known defaults before the two edits.
                E790_Params.OutTyp = 0;
                E790_Params.Init();
                StandIn.Call(F, "LoadParams");
                Num(F, "sifirNumeric").Value = 7;
                Num(F, "altNumeric").Value = 5.00m;
                StandIn.Dialog(DialogResult.OK, Dosya);
                StandIn.Click(F, "kaydetBtn_Click");
                // The file holds six lines in the same order as the write test asserts: zero,
                // span, output source, output type, lower and upper limit. The lower limit of 5.00
                // is saved as 500, scaled by 100.
                Assert.Equal(new[] { "7", "500", "0", "0", "500", "2000" }, File.ReadAllLines(Dosya));
                Num(F, "sifirNumeric").Value = 1;
                // A cancelled dialog must leave the edited zero of 1 in place. Only the OK open
                // brings back the saved 7 and 5.00.
                StandIn.Dialog(DialogResult.Cancel, Dosya);
                StandIn.Click(F, "acBtn_Click");
                Assert.Equal(1, Num(F, "sifirNumeric").Value);
                StandIn.Dialog(DialogResult.OK, Dosya);
                StandIn.Click(F, "acBtn_Click");
                Assert.Equal(7, Num(F, "sifirNumeric").Value);
                Assert.Equal(5.00m, Num(F, "altNumeric").Value);
            }
            File.Delete(Dosya);
        }
    }
}
