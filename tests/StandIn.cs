using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CeviriciKonfigurasyon.Tests
{
    /// <summary>
    /// Starts stubs/device.py for one family on a pseudo-terminal linked at Port, and opens
    /// MainForm's Modbus port on it as the scan does. The test command preloads
    /// stubs/libserialshim.so, so that SerialPort can open the pty.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("STANDIN_PORT") ?? "/dev/ttyUSB9";
        private readonly Process Device;

        public StandIn(string Family, params string[] Options)
        {
            string Dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(Dir, "stubs"))) Dir = Path.GetDirectoryName(Dir);
            ProcessStartInfo Info = new ProcessStartInfo("python3",
                Path.Combine(Dir, "stubs", "device.py") + " " + Family + " " + Port + " " + string.Join(" ", Options));
            Info.UseShellExecute = false;
            // A dangling link of an earlier stand-in goes too: its pty number may come back to life.
            File.Delete(Port);
            Device = Process.Start(Info);
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(50);
            if (MainForm.Param == null) MainForm.Param = new TParam();
            MainForm.Modbus = new TModbus();
            MainForm.Modbus.Configure3(Port, 9600, Parity.Even, 8, StopBits.One);
        }

        /// <summary>
        /// Calls a private method by name: a static one when Target is a Type, else the object's.
        /// </summary>
        public static object Call(object Target, string Name, params object[] Args)
        {
            Type T = Target as Type ?? Target.GetType();
            MethodInfo M = T.GetMethod(Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            return M.Invoke(Target is Type ? null : Target, Args);
        }

        /// <summary>
        /// Runs a control's event handler, such as "yazBtn_Click", as a click would.
        /// </summary>
        public static void Click(object Form, string Handler)
        {
            Call(Form, Handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Plays MainForm's part in the next Save or Open request of a window: takes its flag on
        /// another thread, gives the dialog's result and file name, and clears the flag.
        /// </summary>
        public static void Dialog(DialogResult Result, string Name)
        {
            new Thread(() =>
            {
                while (!MainForm.SaveFileOpens && !MainForm.OpenFileOpens) Thread.Sleep(5);
                MainForm.SaveFileResult = MainForm.OpenFileResult = Result;
                MainForm.SaveFileName = MainForm.OpenFileName = Name;
                MainForm.SaveFileOpens = MainForm.OpenFileOpens = false;
            }).Start();
        }

        public void Dispose()
        {
            MainForm.Modbus.Close();
            if (!Device.HasExited) Device.Kill();
            Device.WaitForExit();
        }
    }
}
