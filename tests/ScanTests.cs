using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using Xunit;

namespace CeviriciKonfigurasyon.Tests
{
    public class ScanTests
    {
        /// <summary>
        /// ScanDevice's cases 1..3, the families at address 1, in its order: the DeviceType of
        /// the first probe that finds the device, or 0.
        /// </summary>
        private static int FirstAtAddressOne()
        {
            if (MainForm.FindKC200Device() == TModbusResult.mrOK) return 2;
            if (MainForm.FindE700Device() == TModbusResult.mrOK) return 3;
            return MainForm.FindE790Device();
        }

        private static bool KC100Heard(string Family)
        {
            MainForm Form = new MainForm();
            // The private KC100ReadData list is replaced with an empty one and CommState is
            // cleared, so a true result can only come from this call.
            typeof(MainForm).GetField("KC100ReadData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, new List<byte>());
            KC100_E770.CommState = false;
            using (new StandIn(Family))
            {
                MainForm.KC100Serial = new SerialPort(StandIn.Port, 1200, Parity.Even, 8, StopBits.One);
                MainForm.KC100Serial.Open();
                Thread.Sleep(500);
                StandIn.Call(Form, "KC100CommFunction");
                MainForm.KC100Serial.Close();
            }
            return KC100_E770.CommState;
        }

        [Fact]
        public void OldProtocolProbeHearsOnlyTheKC100Frames()
        {
            Assert.True(KC100Heard("kc100"));
            Assert.False(KC100Heard("kc200"));
        }

        [Fact]
        public void AddressOneFamiliesAreFoundByTheirOwnProbeAndNoEarlierOne()
        {
            using (new StandIn("kc200"))
            {
                Assert.Equal(2, FirstAtAddressOne());
                // The E790 probe returns 0 for a KC200 as well, so the order of the probes is not
                // the only thing that keeps the two families apart.
                Assert.Equal(0, MainForm.FindE790Device());
            }
            using (new StandIn("e700"))
                Assert.Equal(3, FirstAtAddressOne());
            using (new StandIn("e790"))
                Assert.Equal(4, FirstAtAddressOne());
        }

        [Fact]
        public void FamiliesAtTheirOwnAddressesAnswerTheirProbes()
        {
            using (new StandIn("emst27"))
                Assert.Equal(TModbusResult.mrOK, MainForm.FindEPRMCEVDevice());
            using (new StandIn("e700ac"))
                Assert.Equal(TModbusResult.mrOK, MainForm.FindE700ACGirisDevice());
            using (new StandIn("kc102", "--address", "38"))
            {
                Assert.Equal(TModbusResult.mrNORESPONSE, MainForm.FindKC100YENIDevice(37));
                Assert.Equal(TModbusResult.mrOK, MainForm.FindKC100YENIDevice(38));
            }
        }
    }
}
