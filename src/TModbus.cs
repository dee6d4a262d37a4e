using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace CeviriciKonfigurasyon
{
    public enum TModbusResult
    {
        mrOK,
        mrERROR,
        mrNORESPONSE,
        mrFUNERR
    }

    /// <summary>
    /// One Modbus RTU request and its reply. Words travel high byte first, a float as two
    /// registers, high word first.
    /// </summary>
    public class TModbusMessage
    {
        public List<byte> Sent = new List<byte>();
        public List<byte> Recieved = new List<byte>();
        public int TRY_COUNT = 1;
        public int EstimatedResponseTime = 100;
        public TModbusResult Result = TModbusResult.mrNORESPONSE;

        public void Add(byte Value)
        {
            Sent.Add(Value);
        }

        public void AddShort(short Value)
        {
            Sent.Add((byte)(Value >> 8));
            Sent.Add((byte)Value);
        }

        public void AddFloat(float Value)
        {
            byte[] B = BitConverter.GetBytes(Value);
            if (BitConverter.IsLittleEndian) Array.Reverse(B);
            Sent.AddRange(B);
        }

        /// <summary>
        /// The register at byte Offset + 2 * i of the reply.
        /// </summary>
        public short TakeShort(int Offset, int i)
        {
            return (short)((Recieved[Offset + 2 * i] << 8) | Recieved[Offset + 2 * i + 1]);
        }

        /// <summary>
        /// The float at byte Offset + 4 * i of the reply, in the order AddFloat writes it.
        /// </summary>
        public float TakeFloat(int Offset, int i)
        {
            byte[] B = Recieved.GetRange(Offset + 4 * i, 4).ToArray();
            if (BitConverter.IsLittleEndian) Array.Reverse(B);
            return BitConverter.ToSingle(B, 0);
        }
    }

    /// <summary>
    /// The Modbus RTU master on one serial port. Only one message is on the line at a time, since
    /// the device windows send from their own thread while CommFunction polls.
    /// </summary>
    public class TModbus
    {
        public static string[] Ports = new string[0];
        private SerialPort Port;
        private readonly object Locker = new object();

        /// <summary>
        /// A port that cannot be opened stays closed, and every message then gets no response.
        /// </summary>
        public void Configure3(string PortName, int BaudRate, Parity Parity, int DataBits, StopBits StopBits)
        {
            lock (Locker)
            {
                Close();
                Port = new SerialPort(PortName, BaudRate, Parity, DataBits, StopBits);
                try
                {
                    Port.Open();
                }
                catch (Exception)
                {
                }
            }
        }

        public void Close()
        {
            lock (Locker)
            {
                if (Port != null && Port.IsOpen) Port.Close();
            }
        }

        /// <summary>
        /// Adds the CRC to Sent and sends it, up to TRY_COUNT times while the reply is missing or
        /// broken. Each try waits EstimatedResponseTime ms after the last byte that came in. A port
        /// that is not open, or fails, gives no response.
        /// </summary>
        public void SendMessage(TModbusMessage Message)
        {
            lock (Locker)
            {
                ushort Crc = CRC16(Message.Sent, Message.Sent.Count);
                Message.Sent.Add((byte)Crc);
                Message.Sent.Add((byte)(Crc >> 8));
                Message.Result = TModbusResult.mrNORESPONSE;
                for (int Try = 0; Try < Message.TRY_COUNT; Try++)
                {
                    Message.Recieved = new List<byte>();
                    if (Port == null || !Port.IsOpen) return;
                    try
                    {
                        Port.DiscardInBuffer();
                        Port.Write(Message.Sent.ToArray(), 0, Message.Sent.Count);
                        DateTime Last = DateTime.Now;
                        while ((DateTime.Now - Last).TotalMilliseconds < Message.EstimatedResponseTime
                            && Message.Recieved.Count < ReplyLength(Message.Recieved))
                        {
                            if (Port.BytesToRead > 0)
                            {
                                byte[] B = new byte[Port.BytesToRead];
                                Message.Recieved.AddRange(new ArraySegment<byte>(B, 0, Port.Read(B, 0, B.Length)));
                                Last = DateTime.Now;
                            }
                            else Thread.Sleep(2);
                        }
                    }
                    catch (IOException)
                    {
                        // The adapter or the device went away: as silent as a port that is not open.
                        return;
                    }
                    Message.Result = Check(Message);
                    if (Message.Result == TModbusResult.mrOK || Message.Result == TModbusResult.mrFUNERR) return;
                }
            }
        }

        /// <summary>
        /// The length of the whole reply, read off its first bytes; int.MaxValue until they came.
        /// </summary>
        private static int ReplyLength(List<byte> R)
        {
            if (R.Count < 3) return int.MaxValue;
            if ((R[1] & 0x80) != 0) return 5;
            switch (R[1])
            {
                case 1: case 2: case 3: case 4: case 20: case 21: case 23:
                    return 5 + R[2];
                default:
                    return 8;
            }
        }

        /// <summary>
        /// A read's reply that carries another number of registers than asked is a late reply to
        /// an earlier request: an error, so that SendMessage tries again.
        /// </summary>
        private static TModbusResult Check(TModbusMessage Message)
        {
            List<byte> R = Message.Recieved;
            if (R.Count == 0) return TModbusResult.mrNORESPONSE;
            if (R.Count != ReplyLength(R) || R[0] != Message.Sent[0] || (R[1] & 0x7F) != Message.Sent[1]
                || (R[1] == 3 && R[2] != 2 * ((Message.Sent[4] << 8) | Message.Sent[5]))
                || CRC16(R, R.Count - 2) != (R[R.Count - 2] | (R[R.Count - 1] << 8)))
                return TModbusResult.mrERROR;
            return (R[1] & 0x80) != 0 ? TModbusResult.mrFUNERR : TModbusResult.mrOK;
        }

        public static ushort CRC16(List<byte> Data, int Count)
        {
            ushort Crc = 0xFFFF;
            for (int i = 0; i < Count; i++)
            {
                Crc ^= Data[i];
                for (int b = 0; b < 8; b++)
                    Crc = (Crc & 1) != 0 ? (ushort)((Crc >> 1) ^ 0xA001) : (ushort)(Crc >> 1);
            }
            return Crc;
        }
    }
}
