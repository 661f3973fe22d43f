using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Esp301Tests
{
    /// <summary>
    /// Runs a fresh stand-in controller behind a pty linked at Port for one test class.
    /// </summary>
    public class ControllerFixture : IDisposable
    {
        public const string Port = "/dev/ttyUSB7";

        private readonly Process m_socat;

        public static string RepositoryRoot
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "ESP301.slnx")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        /// <summary>Removes the link a stand-in left at the port name; a real device there is refused.</summary>
        public static void RemoveLink(string port)
        {
            if (File.Exists(port) && (File.GetAttributes(port) & FileAttributes.ReparsePoint) == 0)
            {
                throw new InvalidOperationException(port + " is a real device");
            }
            File.Delete(port);
        }

        /// <summary>Starts socat with a pty linked at port and the given other end, once the link is there.</summary>
        public static Process StartLinked(string port, string otherEnd, bool redirect = false)
        {
            RemoveLink(port);
            Process socat = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + port + ",rawer " + otherEnd)
            {
                UseShellExecute = false, RedirectStandardInput = redirect, RedirectStandardOutput = redirect,
            });
            for (int i = 0; i < 100 && !File.Exists(port); i++)
            {
                Thread.Sleep(50);
            }
            return socat;
        }

        /// <summary>Stops a socat started by StartLinked and removes its link.</summary>
        public static void StopLinked(Process socat, string port)
        {
            socat.Kill();
            socat.WaitForExit();
            RemoveLink(port);
        }

        public ControllerFixture()
        {
            string controller = Path.Combine(RepositoryRoot, "out", "Controller", "Controller.exe");
            m_socat = StartLinked(Port, "EXEC:\"mono " + controller + "\"");
        }

        public void Dispose()
        {
            StopLinked(m_socat, Port);
        }
    }
}
