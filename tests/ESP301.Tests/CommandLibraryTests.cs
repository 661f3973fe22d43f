using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Esp = CommandInterfaceESP301.ESP301;
using Xunit;

namespace Esp301Tests
{
    public class CommandLibraryTests : IClassFixture<ControllerFixture>, IDisposable
    {
        private readonly Esp m_esp = new Esp();

        public CommandLibraryTests()
        {
            Assert.Equal(0, m_esp.OpenInstrument(ControllerFixture.Port, 921600));
        }

        public void Dispose()
        {
            m_esp.CloseInstrument();
        }

        [Fact]
        public void SettingIsWrittenAndReadBack()
        {
            string error;
            double velocity;
            Assert.Equal(Esp.SUCCESS, m_esp.VA_Set(2, 3.5, out error));
            Assert.Equal(Esp.SUCCESS, m_esp.VA_Get(2, out velocity, out error));
            Assert.Equal(3.5, velocity);
        }

        [Fact]
        public void MoveIsSeenThroughStatusAndPositionUntilItEnds()
        {
            string error, code;
            int[,] bits;
            double position;
            Assert.Equal(Esp.SUCCESS, m_esp.PA_Set(1, 0.6, out error));
            Assert.Equal(Esp.SUCCESS, m_esp.TS(out code, out bits, out error));
            Assert.Equal(1, bits[0, 0]);
            Stopwatch watch = Stopwatch.StartNew();
            while (bits[0, 0] == 1 && watch.ElapsedMilliseconds < 5000)
            {
                m_esp.TP(1, out position, out error);
                Assert.InRange(position, 0.0, 0.6);
                Thread.Sleep(50);
                m_esp.TS(out code, out bits, out error);
            }
            Assert.Equal(0, bits[0, 0]);
            m_esp.TP(1, out position, out error);
            Assert.Equal(0.6, position);
        }

        [Fact]
        public void WriteToInstrumentQueriesWritesAndRefusesUnknownCommands()
        {
            string response = "unchanged";
            Assert.Equal(Esp.SUCCESS, m_esp.WriteToInstrument("1va?", ref response, 0));
            Assert.Equal("2.000000", response);

            response = "unchanged";
            Assert.Equal(Esp.SUCCESS, m_esp.WriteToInstrument("1VA1.5", ref response, 0));
            Assert.Equal("unchanged", response);
            m_esp.WriteToInstrument("1VA?", ref response, 0);
            Assert.Equal("1.500000", response);

            // Nothing is sent for a command the library does not know.
            Assert.Equal(1, m_esp.WriteToInstrument("ZQ", ref response, 0));
            string error, code;
            m_esp.TE(out code, out error);
            Assert.Equal("0", code);
        }

        [Fact]
        public void RefusedValueAndUnknownStageAreReported()
        {
            string error, code, model, serial;
            m_esp.VA_Set(1, 100, out error);
            m_esp.TE(out code, out error);
            Assert.Equal("107", code);

            Assert.Equal(Esp.SUCCESS, m_esp.ID(3, out model, out serial, out error));
            Assert.Equal("Unknown", model);
            Assert.Equal(Esp.SUCCESS, m_esp.ID(1, out model, out serial, out error));
            Assert.Equal("10001", serial);
        }

        [Fact]
        public void QueryOnClosedPortFailsWithDescription()
        {
            string error;
            double position;
            m_esp.CloseInstrument();
            Assert.Equal(Esp.FAILURE, m_esp.TP(1, out position, out error));
            Assert.Equal(double.MinValue, position);
            Assert.Contains("1TP command: -1 => Port is not open", error);
        }

        [Fact]
        public void OpenFailsOnMissingPortAndDiscoveryFindsController()
        {
            Esp other = new Esp();
            Assert.NotEqual(Esp.SUCCESS, other.OpenInstrument("/dev/ttyUSB_missing", 921600));
            Assert.Contains(ControllerFixture.Port, m_esp.GetDevices());
        }
    }
}
