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

        public ControllerFixture()
        {
            RemoveLink(Port);
            string controller = Path.Combine(RepositoryRoot, "out", "Controller", "Controller.exe");
            m_socat = Process.Start(new ProcessStartInfo("socat",
                "PTY,link=" + Port + ",rawer EXEC:\"mono " + controller + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(Port); i++)
            {
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            m_socat.Kill();
            m_socat.WaitForExit();
            RemoveLink(Port);
        }
    }
}
