/*
 * Tests the KC102 window, which sends requests to the device address held in static
 * `KC102.DevAddress`. The simulated device is started with an address option. Changing
 * `DevAddress` to a different number stands for a device that does not answer. `Open` sets address
 * 37, shows the window, runs `MainForm.KC100YENICommFunction` twice with that address, and ticks
 * the timer. Windows are disposed by hand inside the device's `using` block. Calibration and log
 * checks read the frames that were sent from `KC102ComLog.Tx` and its messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class KC102Tests
    {
        private static T Get<T>(KC102 F, string Name)
        {
            // The field is looked up on `KC102` itself. A missing name leaves a null `FieldInfo`,
            // and the call then throws.
            return (T)typeof(KC102).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(F);
        }

        private static KC102 Open(string Dil)
        {
            MainForm.Param.Dil = Dil;
            KC102.DevAddress = 37;
            KC102 F = new KC102();
            F.Show();
            StandIn.Call(typeof(MainForm), "KC100YENICommFunction", (byte)37);
            StandIn.Call(typeof(MainForm), "KC100YENICommFunction", (byte)37);
            StandIn.Call(F, "timer1_Tick", null, EventArgs.Empty);
            return F;
        }

        [Fact]
        public void OpenShowsDownloadedParametersLiveValuesAndMessage()
        {
            using (new StandIn("kc102", "--address", "37"))
            {
                KC102 F = Open("English");
                // `FirstComm` is cleared once the two comm cycles have run.
                Assert.False(KC102.FirstComm);
                Assert.Equal(KC102_Params.INTYPE, (short)Get<NumericUpDown>(F, "girisTipiNumeric").Value);
                // The span is held in tenths, so the control shows SPAN / 10. The PV below is
                // shown with one decimal place.
                Assert.Equal(KC102_Params.SPAN / 10m, Get<NumericUpDown>(F, "skalaNumeric").Value);
                ListBox D = Get<ListBox>(F, "degerListbox");
                Assert.Equal("PV = " + (KC102_Params.PV / 10.0).ToString("0.0"), D.Items[0]);
                // Channel 16 is `KANAL[15]` and sits in the twentieth row of the list.
                Assert.Equal("CHANNEL 16 = " + KC102_Params.KANAL[15], D.Items[19]);
                Assert.Equal("CONNECTED", Get<Label>(F, "baglantiLabel").Text);
                Assert.Equal("Parameters are downloaded.", Get<Label>(F, "mesajLabel").Text);
                MainForm.Param.Dil = "Türkçe";
                StandIn.Call(F, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("Parametreler geri yüklendi.", Get<Label>(F, "mesajLabel").Text);
                F.Dispose();
            }
        }

        [Fact]
        public void WriteSendsTheEditedParametersAndTheDeviceKeepsThem()
        {
            using (new StandIn("kc102", "--address", "37"))
            {
                KC102 F = Open("English");
                Get<NumericUpDown>(F, "girisTipiNumeric").Value = 11;
                Get<NumericUpDown>(F, "sifirNumeric").Value = -12.5m;
                Get<NumericUpDown>(F, "skalaNumeric").Value = 600;
                Get<NumericUpDown>(F, "akimYonuNumeric").Value = 1;
                StandIn.Click(F, "yazBtn_Click");
                StandIn.Call(F, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("Parameters are written.", Get<Label>(F, "mesajLabel").Text);
                KC102_Params.Init();
                Assert.Equal(TModbusResult.mrOK, MainForm.KC100YENIReadParameters(37));
                // The read-back shows the scaling by 10: zero -12.5 is held as -125, and span 600
                // as 6000.
                Assert.Equal(new short[] { 11, -125, 6000, 1 },
                    new[] { KC102_Params.INTYPE, KC102_Params.ZERO, KC102_Params.SPAN, KC102_Params.CURDIR });
                F.Dispose();
            }
        }

        [Fact]
        public void WriteToASilentDeviceSaysNotWritten()
        {
            using (new StandIn("kc102", "--address", "37"))
            {
                KC102 F = Open("English");
                // The simulated device answers only at 37. Sending to 38 gets no reply, and the
                // write is reported as failed.
                KC102.DevAddress = 38;
                StandIn.Click(F, "yazBtn_Click");
                StandIn.Call(F, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("Parameters are not written.", Get<Label>(F, "mesajLabel").Text);
                F.Dispose();
            }
        }

        [Fact]
        public void CalibrationCommandAndValueReachTheDeviceAtItsAddress()
        {
            using (new StandIn("kc102", "--address", "38"))
            {
                MainForm.Param.Dil = "English";
                KC102.DevAddress = 38;
                KC102 F = new KC102();
                F.Show();
                Get<TabControl>(F, "tabControl1").SelectedIndex = 1;
                Assert.True(KC102.KalibMode);
                Get<NumericUpDown>(F, "komutNumeric").Value = 7;
                Get<NumericUpDown>(F, "clbDegerNumeric").Value = -300;
                StandIn.Click(F, "komutBtn_Click");
                // Modbus function 6 to address 38 writes 7 to register 25.
                Assert.Equal(new byte[] { 38, 6, 0, 25, 0, 7 }, KC102ComLog.Tx.Take(6));
                Assert.Equal("Command is sent.", KC102.EngMsg);
                StandIn.Click(F, "doutBtn_Click");
                // Function 16 writes two registers from 25: the command 7, then -300 in two's
                // complement as 0xFED4 (65536-300=65236).
                Assert.Equal(new byte[] { 38, 16, 0, 25, 0, 2, 4, 0, 7, 0xFE, 0xD4 }, KC102ComLog.Tx.Take(11));
                Assert.Equal("Value is sent.", KC102.EngMsg);
                F.Close();
                Assert.False(KC102.KalibMode);
            }
        }

        [Fact]
        public void LogButtonShowsTheFramesBesideTheWindow()
        {
            using (new StandIn("kc102", "--address", "37"))
            {
                KC102 F = Open("English");
                StandIn.Click(F, "logBtn_Click");
                KC102ComLog Log = Application.OpenForms.OfType<KC102ComLog>().Single();
                Assert.Equal(F.Right, Log.Left);
                // The first frame sent is a function 3 read of 20 registers starting at 0,
                // addressed to 37.
                Assert.Equal(new byte[] { 37, 3, 0, 0, 0, 20 }, KC102ComLog.Tx.Take(6));
                Assert.StartsWith("COMMUNICATION OK", KC102ComLog.Message[2]);
                F.Close();
                Assert.False(Log.Visible);
            }
        }

        [Fact]
        public void SaveThenOpenBringsTheValuesBackAndACancelledOpenChangesNothing()
        {
            using (new StandIn("kc102", "--address", "37"))
            {
                KC102 F = Open("English");
                NumericUpDown Zero = Get<NumericUpDown>(F, "sifirNumeric");
                Zero.Value = 20;
                string Name = Path.GetTempFileName();
                StandIn.Dialog(DialogResult.OK, Name);
                StandIn.Click(F, "kaydetBtn_Click");
                Assert.Equal(KC102_Params.INTYPE + "", File.ReadAllLines(Name)[1]);
                Assert.Equal("200", File.ReadAllLines(Name)[2]);
                Zero.Value = 30;
                StandIn.Dialog(DialogResult.Cancel, Name);
                StandIn.Click(F, "acBtn_Click");
                Assert.Equal(30, Zero.Value);
                StandIn.Dialog(DialogResult.OK, Name);
                StandIn.Click(F, "acBtn_Click");
                Assert.Equal(20, Zero.Value);
                // An accepted open also updates `KC102_Params.ZERO` in tenths, not only the
                // control.
                Assert.Equal(200, KC102_Params.ZERO);
                File.Delete(Name);
                F.Dispose();
            }
        }
    }
}
