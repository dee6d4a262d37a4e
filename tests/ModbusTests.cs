/*
 * Runs MainForm's device probes against two kinds of fake device: a StandIn process that plays one
 * family, or a pseudo-terminal whose device end the test reads and writes itself. With HandPty the
 * test sees the exact request bytes and decides what comes back, so it can force retries, a dead
 * port, a bad CRC or a wrong byte count. Every HandPty and StandIn puts a new port into the static
 * MainForm.Modbus, so the tests depend on running one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class ModbusTests
    {
        /// <summary>
        /// A pseudo-terminal held by the test itself, with MainForm.Modbus opened on its other end.
        /// </summary>
        private sealed class HandPty : IDisposable
        {
            [DllImport("libc")] private static extern int posix_openpt(int Flags);
            [DllImport("libc")] private static extern int grantpt(int Fd);
            [DllImport("libc")] private static extern int unlockpt(int Fd);
            [DllImport("libc")] private static extern IntPtr ptsname(int Fd);
            [DllImport("libc")] private static extern IntPtr read(int Fd, byte[] Buf, IntPtr Count);
            [DllImport("libc")] private static extern IntPtr write(int Fd, byte[] Buf, IntPtr Count);
            [DllImport("libc")] private static extern int close(int Fd);
            [DllImport("libc")] private static extern int ioctl(int Fd, UIntPtr Request, out int Count);
            private readonly int Fd;

            public HandPty()
            {
                // The slave named by ptsname can only be opened after grantpt and unlockpt, so
                // Configure3 comes last. It opens that name as the Modbus port, and the test keeps
                // the master Fd.
                Fd = posix_openpt(0x102);
                grantpt(Fd);
                unlockpt(Fd);
                MainForm.Modbus = new TModbus();
                MainForm.Modbus.Configure3(Marshal.PtrToStringAnsi(ptsname(Fd)), 9600, Parity.Even, 8, StopBits.One);
            }

            public byte[] Read(int Count)
            {
                // One read may return fewer bytes than asked for, so the loop reads the remainder
                // into a fresh buffer each time and blocks until exactly Count bytes have arrived.
                byte[] B = new byte[Count];
                for (int n = 0; n < Count;)
                {
                    byte[] Part = new byte[Count - n];
                    int Got = (int)read(Fd, Part, (IntPtr)Part.Length);
                    Array.Copy(Part, 0, B, n, Got);
                    n += Got;
                }
                return B;
            }

            public int Waiting()
            {
                int Count;
                // Reports how many bytes are still unread on the master side, so a test can check
                // that nothing followed the frames it already read.
                ioctl(Fd, (UIntPtr)0x541B, out Count);
                return Count;
            }

            public void Write(byte[] B)
            {
                write(Fd, B, (IntPtr)B.Length);
            }

            /// <summary>
            /// Closes the device's end, as an unplugged adapter or a device that went away.
            /// </summary>
            public void Hangup()
            {
                close(Fd);
            }

            public void Dispose()
            {
                MainForm.Modbus.Close();
                close(Fd);
            }
        }

        [Fact]
        public void ExceptionReplyGivesFunErr()
        {
            using (new StandIn("e790"))
                Assert.Equal(TModbusResult.mrFUNERR, MainForm.FindKC200Device());
        }

        [Fact]
        public void SilentAddressGivesNoResponseAfterTryCountTries()
        {
            using (HandPty Pty = new HandPty())
            {
                Assert.Equal(TModbusResult.mrNORESPONSE, MainForm.FindEPRMCEVDevice());
                // The 24 bytes are three 8-byte requests. Comparing each byte with the one 8
                // earlier shows that every retry resent the first frame unchanged, and Waiting
                // returning 0 shows that no fourth request followed.
                byte[] Sent = Pty.Read(24);
                for (int i = 8; i < 24; i++) Assert.Equal(Sent[i - 8], Sent[i]);
                Assert.Equal(0, Pty.Waiting());
            }
        }

        [Fact]
        public void PortThatFailsGivesNoResponse()
        {
            // No using block here, because Dispose would close the already closed Fd a second
            // time. Only the Modbus port is closed at the end.
            HandPty Pty = new HandPty();
            // With the master closed, the Modbus port's reads and writes fail, and the probe must
            // report this as no response.
            Pty.Hangup();
            Assert.Equal(TModbusResult.mrNORESPONSE, MainForm.FindEPRMCEVDevice());
            MainForm.Modbus.Close();
        }

        /// <summary>
        /// The scan's probe of address 0x24 for 4 registers, answered with Reply at every try.
        /// </summary>
        private static TModbusResult FindEPRMCEVAnswered(byte[] Reply)
        {
            using (HandPty Pty = new HandPty())
            {
                // Plays the device: it waits for each 8-byte request and answers it with the same
                // Reply, for up to three tries.
                Thread Device = new Thread(() =>
                {
                    for (int Try = 0; Try < 3; Try++)
                    {
                        Pty.Read(8);
                        Pty.Write(Reply);
                    }
                });
                // As a background thread it cannot keep the test process alive if the probe stops
                // early and the thread stays blocked in Read.
                Device.IsBackground = true;
                Device.Start();
                return MainForm.FindEPRMCEVDevice();
            }
        }

        [Fact]
        public void ReplyWithABrokenCrcGivesError()
        {
            // The byte count of 8 fits the four registers asked for, so the trailing two bytes are
            // the only part under test.
            Assert.Equal(TModbusResult.mrERROR,
                FindEPRMCEVAnswered(new byte[] { 0x24, 3, 8, 0, 253, 4, 181, 0, 0, 0, 0, 0x12, 0x34 }));
        }

        [Fact]
        public void ReplyWithAnotherRegisterCountGivesError()
        {
            // A byte count of 6 announces three registers instead of four. The CRC over these nine
            // bytes is appended low byte first, so only the count is wrong.
            List<byte> Reply = new List<byte> { 0x24, 3, 6, 0, 253, 4, 181, 0, 0 };
            ushort Crc = TModbus.CRC16(Reply, Reply.Count);
            Reply.Add((byte)Crc);
            Reply.Add((byte)(Crc >> 8));
            Assert.Equal(TModbusResult.mrERROR, FindEPRMCEVAnswered(Reply.ToArray()));
        }

        [Fact]
        public void FloatsRoundTripThroughKC200WriteAndRead()
        {
            new KC200_E780ComLog();
            using (new StandIn("kc200"))
            {
                KC200_E780_Params.Init();
                KC200_E780_Params.InputType = 3;
                KC200_E780_Params.Zero = -12.5f;
                KC200_E780_Params.Span = 345.75f;
                KC200_E780_Params.OHMValue = 390.125f;
                KC200_E780_Params.CJValue = 21.25f;
                Assert.Equal(TModbusResult.mrOK, MainForm.KC200WriteParameters());
                KC200_E780_Params.Init();
                Assert.Equal(TModbusResult.mrOK, MainForm.KC200ReadParameters());
                Assert.Equal(3, KC200_E780_Params.InputType);
                // Each value is a whole number of halves, quarters or eighths, which a float holds
                // exactly, so exact equality holds after the round trip.
                Assert.Equal(-12.5f, KC200_E780_Params.Zero);
                Assert.Equal(345.75f, KC200_E780_Params.Span);
                Assert.Equal(390.125f, KC200_E780_Params.OHMValue);
                Assert.Equal(21.25f, KC200_E780_Params.CJValue);
            }
        }
    }
}
