using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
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
        public const string Port = "/dev/ttyUSB9";
        private readonly Process Device;

        public StandIn(string Family, params string[] Options)
        {
            string Dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(Dir, "stubs"))) Dir = Path.GetDirectoryName(Dir);
            ProcessStartInfo Info = new ProcessStartInfo("python3",
                Path.Combine(Dir, "stubs", "device.py") + " " + Family + " " + Port + " " + string.Join(" ", Options));
            Info.UseShellExecute = false;
            if (File.Exists(Port)) File.Delete(Port);
            Device = Process.Start(Info);
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(50);
            if (MainForm.Param == null) MainForm.Param = new TParam();
            MainForm.Modbus = new TModbus();
            MainForm.Modbus.Configure3(Port, 9600, Parity.Even, 8, StopBits.One);
        }

        public void Dispose()
        {
            MainForm.Modbus.Close();
            if (!Device.HasExited) Device.Kill();
            Device.WaitForExit();
        }
    }
}
