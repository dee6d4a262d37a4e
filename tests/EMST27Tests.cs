/*
 * Tests the EMST27 window against a simulated device. Controls are found by name through the
 * form's control tree, and the timer is ticked by hand to refresh the message label. `Acilmis`
 * shows the window and runs `MainForm.EPRMCEVCommFunction` twice, which downloads parameters and
 * live values before any assertion. Writes and calibration are checked by reading the device back
 * or by inspecting `EMST27ComLog.Tx`. Two tests replace `MainForm.Modbus` or skip the device to
 * cover the silent case and file save and open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class EMST27Tests
    {
        /// <summary>
        /// Searches every nested container, because `searchAllChildren` is true. Taking `[0]`
        /// throws when no control has that name.
        /// </summary>
        private static T Control<T>(Form F, string Name) where T : Control
        {
            return (T)F.Controls.Find(Name, true)[0];
        }

        private static string Mesaj(EMST27 F)
        {
            // The tick handler is invoked with a null sender and empty arguments. The label text
            // is read only after that tick has run.
            StandIn.Call(F, "timer1_Tick", null, EventArgs.Empty);
            return Control<Label>(F, "mesajLabel").Text;
        }

        private static EMST27 Acilmis()
        {
            // `MainForm.Param` is used here without a null check, so it must already have been
            // created.
            MainForm.Param.Dil = "English";
            EMST27 F = new EMST27();
            F.Show();
            StandIn.Call(typeof(MainForm), "EPRMCEVCommFunction");
            StandIn.Call(typeof(MainForm), "EPRMCEVCommFunction");
            return F;
        }

        [Fact]
        public void OpenDownloadsAndShowsParametersLiveValuesAndState()
        {
            using (new StandIn("emst27"))
            using (EMST27 F = Acilmis())
            {
                Assert.Equal("Parameters are downloaded.", Mesaj(F));
                Assert.Equal(2000m, Control<NumericUpDown>(F, "skalaNumeric").Value);
                ListBox L = Control<ListBox>(F, "degerListbox");
                Assert.Equal("PV = 25.3", L.Items[0]);
                Assert.Equal("Current = 12.05 mA", L.Items[1]);
                Assert.Equal("CONNECTED", Control<Label>(F, "baglantiLabel").Text);
                MainForm.Param.Dil = "Türkçe";
                Assert.Equal("Parametreler geri yüklendi.", Mesaj(F));
            }
        }

        [Fact]
        public void WriteSendsTheEditedValuesAndTheDeviceKeepsThem()
        {
            using (new StandIn("emst27"))
            using (EMST27 F = Acilmis())
            {
                Mesaj(F);
                Control<NumericUpDown>(F, "sifirNumeric").Value = -150;
                Control<NumericUpDown>(F, "akimYonuNumeric").Value = 1;
                StandIn.Click(F, "yazBtn_Click");
                Assert.Equal("Parameters are written.", Mesaj(F));
                // The parameters are reset before the read-back, so -150 and 1 can only come from
                // the device. Span 2000 is the downloaded value, which the write did not change.
                EMST27_Params.Init();
                Assert.Equal(TModbusResult.mrOK, MainForm.EPRMCEVReadParameters());
                Assert.Equal(-150, EMST27_Params.ZERO);
                Assert.Equal(1, EMST27_Params.CURDIR);
                Assert.Equal(2000, EMST27_Params.SPAN);
            }
        }

        [Fact]
        public void WriteToASilentDeviceSaysNotWritten()
        {
            MainForm.Param = MainForm.Param ?? new TParam();
            MainForm.Param.Dil = "English";
            // A fresh `TModbus` is used with no simulated device started, so both the write and
            // the command get no answer and report failure.
            MainForm.Modbus = new TModbus();
            using (EMST27 F = new EMST27())
            {
                StandIn.Click(F, "yazBtn_Click");
                Assert.Equal("Parameters are not written.", Mesaj(F));
                StandIn.Click(F, "komutBtn_Click");
                Assert.Equal("Command is not sent.", Mesaj(F));
            }
        }

        [Fact]
        public void CalibrationSendsCommandAndValueAndShowsTheCalibrationPoints()
        {
            using (new StandIn("emst27"))
            using (EMST27 F = Acilmis())
            {
                // Tab index 1 is the calibration tab, and selecting it sets `KalibMode`.
                Control<TabControl>(F, "tabControl1").SelectedIndex = 1;
                Assert.True(EMST27.KalibMode);
                Control<NumericUpDown>(F, "komutNumeric").Value = 7;
                Control<NumericUpDown>(F, "kalibDegerNumeric").Value = 4010;
                StandIn.Click(F, "cikisBtn_Click");
                Assert.Equal("Command is sent.", Mesaj(F));
                // `Tx` starts with the last frame sent. Here it is Modbus function 16 to address
                // 0x24, writing two registers from register 10 with a byte count of 4: the command
                // 7 and then 4010, sent as bytes 15 and 170 (15×256+170=4010).
                Assert.Equal(new byte[] { 0x24, 16, 0, 10, 0, 2, 4, 0, 7, 15, 170 }, EMST27ComLog.Tx.GetRange(0, 11).ToArray());
                StandIn.Click(F, "komutBtn_Click");
                // The command button alone sends function 6, a single-register write of 7 to
                // register 10.
                Assert.Equal(new byte[] { 0x24, 6, 0, 10, 0, 7 }, EMST27ComLog.Tx.GetRange(0, 6).ToArray());
                // The sixth row of the calibration list shows the 4010 just sent.
                Assert.Equal("MA20CR = 4010", Control<ListBox>(F, "kalibrasyonListbox").Items[5]);
                F.Close();
                Assert.False(EMST27.KalibMode);
            }
        }

        [Fact]
        public void SaveWritesTheValuesAndOpenReadsThemBackButNotWhenCancelled()
        {
            // No device is started. Saving uses only the control values, and the file lines come
            // out in the order asserted below.
            string Dosya = Path.GetTempFileName();
            MainForm.Param = MainForm.Param ?? new TParam();
            using (EMST27 F = new EMST27())
            {
                Control<NumericUpDown>(F, "girisTipiNumeric").Value = 2;
                Control<NumericUpDown>(F, "skalaNumeric").Value = 1500;
                StandIn.Dialog(DialogResult.OK, Dosya);
                StandIn.Click(F, "kaydetBtn_Click");
                Assert.Equal(new[] { "2", "0", "1500", "0", "0" }, File.ReadAllLines(Dosya));

                Control<NumericUpDown>(F, "skalaNumeric").Value = 900;
                // `Init` puts SPAN back to 2000. The cancelled open must therefore leave both the
                // control at 900 and SPAN at 2000.
                EMST27_Params.Init();
                StandIn.Dialog(DialogResult.Cancel, Dosya);
                StandIn.Click(F, "acBtn_Click");
                Assert.Equal(900m, Control<NumericUpDown>(F, "skalaNumeric").Value);
                Assert.Equal(2000, EMST27_Params.SPAN);

                StandIn.Dialog(DialogResult.OK, Dosya);
                StandIn.Click(F, "acBtn_Click");
                Assert.Equal(1500m, Control<NumericUpDown>(F, "skalaNumeric").Value);
                Assert.Equal(1500, EMST27_Params.SPAN);
            }
            File.Delete(Dosya);
        }
    }
}
