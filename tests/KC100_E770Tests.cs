/*
 * Tests the KC100/E770 window, which talks over its own serial port and not the shared Modbus
 * link. xUnit builds a new instance for each test, so the constructor resets `MainForm`'s static
 * flags, sets private lists on a `MainForm` instance by reflection, and creates a new window.
 * `Start` launches the simulated device, closes `MainForm.Modbus` and opens `KC100Serial`. `Poll`
 * then runs `KC100CommFunction` until a condition holds. `Dispose` runs after each test and closes
 * the port, the device and the window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class KC100_E770Tests : IDisposable
    {
        /// <summary>
        /// These six prefixes are used in this order by the write and save tests: input type, zero,
        /// span, lower current, upper current, and `konbtad`.
        /// </summary>
        private static readonly string[] Edits = { "girisTipi", "sifir", "skala", "curl", "curh", "konbtad" };
        private StandIn Device;
        private MainForm M = new MainForm();
        private KC100_E770 W;

        // MainForm's state as MainForm_Load and the scan leave it.
        public KC100_E770Tests()
        {
            MainForm.KC100ReadParam = MainForm.KC100WriteParam = MainForm.KC100DaCalib = MainForm.KC100AdCalib = false;
            KC100_E770.ParamLoad = false;
            KC100_E770.MsgSyc = 0;
            if (MainForm.Param == null) MainForm.Param = new TParam();
            MainForm.Param.Dil = "English";
            // The lists and `DeviceType` are private instance fields of `MainForm`, so they can
            // only be set through reflection. `KC100CommFunction` runs against this same instance
            // `M`.
            Action<string, object> Set = (F, V) => typeof(MainForm).GetField(F, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(M, V);
            Set("KC100ReadData", new List<byte>());
            Set("KC100WriteData", new List<byte>());
            Set("DeviceType", 1);
            // The port is created here but opened only in `Start`. Tests that never call `Start`
            // (save, and cancelled open) work without a device.
            MainForm.KC100Serial = new SerialPort(StandIn.Port, 1200, Parity.Even, 8, StopBits.One);
            W = new KC100_E770();
        }

        private void Start()
        {
            Device = new StandIn("kc100");
            // The shared Modbus link is closed before the serial port opens.
            MainForm.Modbus.Close();
            MainForm.KC100Serial.Open();
        }

        public void Dispose()
        {
            MainForm.KC100Serial.Close();
            // `Device` is null in tests that never call `Start`.
            if (Device != null) Device.Dispose();
            W.Close();
        }

        private static T Get<T>(object O, string Name)
        {
            return (T)O.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
        }

        private NumericUpDown N(string Name)
        {
            return Get<NumericUpDown>(W, Name + "Numeric");
        }

        private string Msg()
        {
            StandIn.Call(W, "timer1_Tick", null, EventArgs.Empty);
            return Get<Label>(W, "mesajLabel").Text;
        }

        /// <summary>
        /// Runs up to 60 comm cycles, 100 ms apart, which is about 6 seconds. It stops as soon as
        /// `Done` holds. It does not fail when time runs out; the assertion that follows does.
        /// </summary>
        private void Poll(Func<bool> Done)
        {
            for (int i = 0; i < 60 && !Done(); i++)
            {
                StandIn.Call(M, "KC100CommFunction");
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void OpeningDownloadsAndShowsParametersAndLiveValues()
        {
            Start();
            W.Show();
            // Waiting for both flags makes sure that the parameters and a nonzero PV have both
            // arrived before anything is read.
            Poll(() => KC100_E770.ParamLoad && KC100_E770_Params.PV != 0);
            Assert.Equal("Parameters are downloaded.", Msg());
            Assert.Equal(KC100_E770_Params.Span, N("skala").Value);
            Assert.Equal("CONNECTED", Get<Label>(W, "baglantiLabel").Text);
            Assert.Contains("PV = " + KC100_E770_Params.PV, Get<ListBox>(W, "degerListbox").Items.Cast<string>());
            MainForm.Param.Dil = "Türkçe";
            Assert.Equal("Parametreler geri yüklendi.", Msg());
        }

        [Fact]
        public void WriteSendsTheEditedParametersAndTheDeviceKeepsThem()
        {
            Start();
            short[] V = { 3, -100, 1500, 4, 20, -5 };
            for (int i = 0; i < V.Length; i++) N(Edits[i]).Value = V[i];
            StandIn.Click(W, "yazBtn_Click");
            // `MsgSyc` turns positive once the write's reply or failure is ready to show.
            Poll(() => KC100_E770.MsgSyc > 0);
            Assert.Equal("Parameters are uploaded.", Msg());
            // The parameters are cleared before the read, so the asserted values can only come
            // from the device.
            KC100_E770_Params.Init();
            StandIn.Click(W, "okuBtn_Click");
            Poll(() => KC100_E770.ParamLoad);
            Assert.Equal(V, new[] { KC100_E770_Params.InputType, KC100_E770_Params.Zero,
                KC100_E770_Params.Span, KC100_E770_Params.Curl, KC100_E770_Params.Curh, KC100_E770_Params.Konbtad });
        }

        [Fact]
        public void WriteToASilentDeviceSaysNotWritten()
        {
            Start();
            // Sending the Unix `STOP` signal freezes the device process, so the port stays open
            // but nothing answers.
            Process.Start("kill", "-STOP " + Get<Process>(Device, "Device").Id).WaitForExit();
            StandIn.Click(W, "yazBtn_Click");
            Poll(() => KC100_E770.MsgSyc > 0);
            // The message is read on the thirtieth tick after the write.
            for (int i = 0; i < 29; i++) Msg();
            Assert.Equal("Parameters are not written.", Msg());
            // A device or adapter that went away is as silent.
            Device.Dispose();
            // After the device is disposed, a single comm cycle follows the write, and the message
            // is again read on the thirtieth tick.
            StandIn.Click(W, "yazBtn_Click");
            StandIn.Call(M, "KC100CommFunction");
            for (int i = 0; i < 29; i++) Msg();
            Assert.Equal("Parameters are not written.", Msg());
        }

        [Fact]
        public void CalibrationButtonsSendTheirRequestAndShowTheReply()
        {
            Start();
            N("daDeger").Value = 1234;
            // Both DA calibration points share one handler. The sender button (`ma4Btn` here)
            // picks which point is sent and named in the reply text.
            StandIn.Call(W, "daBtn_Click", Get<Button>(W, "ma4Btn"), EventArgs.Empty);
            Poll(() => KC100_E770.MsgSyc > 0);
            Assert.Equal("4 mA Output Value = 1234", Msg());
            // `MsgSyc` is reset so that the next `Poll` waits for the AD reply rather than
            // stopping at once on the DA one.
            KC100_E770.MsgSyc = 0;
            StandIn.Call(W, "adBtn_Click", Get<Button>(W, "ohm390Btn"), EventArgs.Empty);
            Poll(() => KC100_E770.MsgSyc > 0);
            Assert.StartsWith("390 ohm Calibration Value = ", Msg());
        }

        [Fact]
        public void LogButtonShowsTheFramesBesideTheWindow()
        {
            Start();
            StandIn.Click(W, "okuBtn_Click");
            Poll(() => KC100_E770.ParamLoad);
            W.Show();
            StandIn.Click(W, "logBtn_Click");
            Form L = Get<Form>(W, "comLog");
            Assert.True(L.Visible);
            // The log window is placed against the window's right edge, and closing the window
            // hides it.
            Assert.Equal(W.Right, L.Left);
            StandIn.Call(L, "LoadListboxes");
            Assert.StartsWith("222 66 1 220 ", Get<ListBox>(L, "gidenListbox").Items.Cast<string>().Last());
            Assert.Contains(Get<ListBox>(L, "gelenListbox").Items.Cast<string>(), t => t.StartsWith("222 65 "));
            W.Close();
            Assert.False(L.Visible);
        }

        [Fact]
        public void SaveWritesTheValuesInWriteOrderAndOpenReadsThemBack()
        {
            // No device is needed. The six values are written one per line in `Edits` order.
            // Reopening loads them into the controls and also into `KC100_E770_Params`, as the
            // `Zero` check shows.
            string F = Path.GetTempFileName();
            string[] V = { "2", "-50", "900", "5", "17", "-3" };
            for (int i = 0; i < 6; i++) N(Edits[i]).Value = decimal.Parse(V[i]);
            StandIn.Dialog(DialogResult.OK, F);
            StandIn.Click(W, "kaydetBtn_Click");
            Assert.Equal(V, File.ReadAllLines(F));
            // The controls are zeroed, so the reopen must restore every value from the file.
            foreach (string E in Edits) N(E).Value = 0;
            StandIn.Dialog(DialogResult.OK, F);
            StandIn.Click(W, "acBtn_Click");
            Assert.Equal(V, Edits.Select(E => N(E).Value.ToString()));
            Assert.Equal(-50, KC100_E770_Params.Zero);
        }

        [Fact]
        public void OpenWithACancelledDialogChangesNothing()
        {
            // The same value is set in both the control and the parameter class, so a cancelled
            // open has to leave both untouched.
            KC100_E770_Params.Zero = 7;
            N("sifir").Value = 7;
            StandIn.Dialog(DialogResult.Cancel, "");
            StandIn.Click(W, "acBtn_Click");
            Assert.Equal(7, N("sifir").Value);
            Assert.Equal(7, KC100_E770_Params.Zero);
        }
    }
}
