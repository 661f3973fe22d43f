/*
 * Exercises the serial command library in two ways. CommandLibraryTests talks to the controller
 * program that ControllerFixture starts once for the whole class. Each fact gets a new library
 * object on ControllerFixture.Port, so settings written by one fact can still be in the controller
 * for the next. CommandFormatTests instead links its own pty to socat's standard streams. The test
 * itself then reads each byte the library writes and can write replies back. Sent reads one
 * command up to its terminator and fails the test if nothing arrives within two seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Esp = CommandInterfaceESP301.ESP301;
using Xunit;

namespace Esp301Tests
{
    /// <summary>
    /// xUnit builds a new instance for every fact, so the constructor opens the port and Dispose
    /// closes it around each one; a failed open stops the fact in the constructor.
    /// </summary>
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
            // The velocity is set on axis 2 and read back as a double; exact equality holds only
            // if 3.5 comes back with no rounding.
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
            // bits[0, 0] must be 1 straight after the target is set, so the move must still be
            // running when the first status reply comes back; a move that ended before then fails
            // here.
            Assert.Equal(Esp.SUCCESS, m_esp.TS(out code, out bits, out error));
            Assert.Equal(1, bits[0, 0]);
            // The loop polls every 50 ms while bits[0, 0] stays 1, for at most 5000 ms; running
            // out of time leaves it at 1 and fails the check after the loop.
            Stopwatch watch = Stopwatch.StartNew();
            while (bits[0, 0] == 1 && watch.ElapsedMilliseconds < 5000)
            {
                m_esp.TP(1, out position, out error);
                // Every reading taken during the move must lie between 0.0 and the target 0.6, so
                // the axis has to start inside that range.
                Assert.InRange(position, 0.0, 0.6);
                Thread.Sleep(50);
                m_esp.TS(out code, out bits, out error);
            }
            Assert.Equal(0, bits[0, 0]);
            m_esp.TP(1, out position, out error);
            // Once the move has ended, the reading must equal the target exactly, not just lie
            // near it.
            Assert.Equal(0.6, position);
        }

        [Fact]
        public void WriteToInstrumentQueriesWritesAndRefusesUnknownCommands()
        {
            // "unchanged" shows whether a call writes the response: queries must fill it, settings
            // must leave it as it was.
            string response = "unchanged";
            // The lowercase command is accepted, and the reply comes back in six-decimal form, as
            // every value read back in this class does.
            Assert.Equal(Esp.SUCCESS, m_esp.WriteToInstrument("1va?", ref response, 0));
            Assert.Equal("2.000000", response);

            response = "unchanged";
            Assert.Equal(Esp.SUCCESS, m_esp.WriteToInstrument("1VA1.5", ref response, 0));
            Assert.Equal("unchanged", response);
            // Reading back with the same response variable shows that the 1.5 setting reached the
            // controller.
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
            // The return value of the setting is ignored; the refusal of 100 shows only as the
            // code "107" read afterwards.
            m_esp.VA_Set(1, 100, out error);
            m_esp.TE(out code, out error);
            Assert.Equal("107", code);

            // Asking about stage 3 still succeeds; the model comes back as "Unknown" rather than
            // as a failure.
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
            // Closing here means Dispose closes the port a second time when this fact ends.
            m_esp.CloseInstrument();
            Assert.Equal(Esp.FAILURE, m_esp.TP(1, out position, out error));
            // On failure the out value is set to double.MinValue rather than left at 0.
            Assert.Equal(double.MinValue, position);
            // The error text names the axis and command, then the code -1 and a description.
            Assert.Contains("1TP command: -1 => Port is not open", error);
        }

        [Fact]
        public void OpenFailsOnMissingPortAndDiscoveryFindsController()
        {
            // A second, unopened object tries the missing path so the open m_esp is left alone;
            // any result but success passes.
            Esp other = new Esp();
            Assert.NotEqual(Esp.SUCCESS, other.OpenInstrument("/dev/ttyUSB_missing", 921600));
            // GetDevices must list the linked port name of the fixture.
            Assert.Contains(ControllerFixture.Port, m_esp.GetDevices());
        }
    }

    /// <summary>
    /// The library on a pty whose other end is this test, which reads what is sent and answers.
    /// </summary>
    public class CommandFormatTests : IDisposable
    {
        /// <summary>
        /// This port name differs from ControllerFixture.Port, so this class's pty link does not
        /// collide with the fixture's link.
        /// </summary>
        private const string Port = "/dev/ttyUSB8";

        private readonly Process m_socat;
        private readonly Esp m_esp = new Esp();

        public CommandFormatTests()
        {
            // socat starts with redirect set, so its STDIO end is this process's pipes: what the
            // library writes appears on StandardOutput, and what is written to StandardInput
            // reaches the library.
            m_socat = ControllerFixture.StartLinked(Port, "STDIO", true);
            Assert.Equal(0, m_esp.OpenInstrument(Port, 921600));
        }

        public void Dispose()
        {
            m_esp.CloseInstrument();
            // The port is closed before socat is killed and its link removed.
            ControllerFixture.StopLinked(m_socat, Port);
        }

        /// <summary>Reads the next command up to and without its terminator.</summary>
        private string Sent(char terminator = '\r')
        {
            // The read runs on a task so that a command which never comes times out through Wait
            // instead of blocking the test forever on ReadByte.
            Task<string> read = Task.Run(() =>
            {
                StringBuilder command = new StringBuilder();
                int b;
                // Reading stops at the terminator or at end of stream (-1), and the terminator is
                // dropped; each byte becomes one char, so only single-byte text comes back as
                // sent.
                while ((b = m_socat.StandardOutput.BaseStream.ReadByte()) >= 0 && b != terminator)
                {
                    command.Append((char)b);
                }
                return command.ToString();
            });
            Assert.True(read.Wait(2000), "nothing was sent");
            return read.Result;
        }

        [Fact]
        public void SettersSeparateTheirValuesWithCommas()
        {
            string error;
            m_esp.BK_Set(1, 12, 1, out error);
            // Each setter sends axis, command and values with commas between the values, and each
            // value in its shortest form, e.g. HC_Set(1, 1.5, 2, 90) gives "1HC1.5,2,90".
            Assert.Equal("1BK12,1", Sent());
            m_esp.BM_Set(2, 3, 0, out error);
            Assert.Equal("2BM3,0", Sent());
            m_esp.BP_Set(1, 3, 4, out error);
            Assert.Equal("1BP3,4", Sent());
            m_esp.QR_Set(1, 100, 50, out error);
            Assert.Equal("1QR100,50", Sent());
            m_esp.DC(1, 2, 0, 0, 10, 100, out error);
            // Here the string starts with the command, and all six arguments follow as values.
            Assert.Equal("DC1,2,0,0,10,100", Sent());
            m_esp.HC_Set(1, 1.5, 2, 90, out error);
            Assert.Equal("1HC1.5,2,90", Sent());
            m_esp.SK_Set(0.5, 0.25, out error);
            Assert.Equal("SK0.5,0.25", Sent());
            // The first 1 is the axis; the list 1, 2 follows, joined by a comma.
            m_esp.HN_Set(1, new List<int> { 1, 2 }, out error);
            Assert.Equal("1HN1,2", Sent());
        }

        [Fact]
        public void TerminatorsSetAfterOpeningAreUsed()
        {
            string error;
            // The terminators change after the constructor has opened the port, and the next
            // command must end in the first one, "\n", with no "\r" before it, or Sent('\n') would
            // return "1VA1\r".
            m_esp.SetTerminators("\n", "\r\n");
            m_esp.VA_Set(1, 1, out error);
            Assert.Equal("1VA1", Sent('\n'));
        }

        [Fact]
        public void FailedOrUnreadableRepliesAreNotTakenAsValues()
        {
            string data, error;
            // Nothing answers DG here, so the call fails with -4 in its text; the command is read
            // only afterwards, since its bytes wait in the pipe.
            Assert.Equal(Esp.FAILURE, m_esp.DG(out data, out error));
            Assert.Equal("DG", Sent());
            Assert.Contains("DG command: -4", error);

            // The reply has to arrive while the query is waiting, so a task reads the command and
            // answers with text that is not a number.
            Task answer = Task.Run(() =>
            {
                Sent();
                byte[] reply = Encoding.ASCII.GetBytes("STAGE ERROR\r\n");
                m_socat.StandardInput.BaseStream.Write(reply, 0, reply.Length);
                m_socat.StandardInput.BaseStream.Flush();
            });
            double position;
            m_esp.TP(1, out position, out error);
            answer.Wait();
            // The unreadable reply leaves the position at double.MinValue, the same value as a
            // failed query.
            Assert.Equal(double.MinValue, position);
        }
    }
}
