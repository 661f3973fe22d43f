using System;
using System.IO;
using Pelrevan.ESP301;
using Xunit;

namespace Esp301Tests
{
    /// <summary>
    /// Each test of a derived class runs on an applet opened, as the launcher opens it, on the
    /// class's stand-in controller, with the shipped configuration less the given change.
    /// </summary>
    public abstract class AppletTest : IClassFixture<ControllerFixture>, IDisposable
    {
        protected readonly ESP301Applet m_applet;
        protected readonly DeviceInterface m_device;

        protected AppletTest(string shipped = null, string changed = null)
        {
            Ui.ResetConfiguration();
            if (shipped != null)
            {
                File.WriteAllText(Ui.ConfigurationFile, File.ReadAllText(Ui.ConfigurationFile).Replace(shipped, changed));
            }
            m_applet = Ui.OpenApplet(ControllerFixture.Port);
            m_device = Ui.Field<DeviceInterface>(m_applet, "m_ConexDevice");
        }

        public void Dispose()
        {
            Ui.Close(m_applet);
        }

        /// <summary>Sends a command to the controller through the applet's device and returns the answer.</summary>
        protected string Query(string command)
        {
            string response = string.Empty;
            m_device.WriteCommand(command, ref response);
            return response;
        }
    }
}
