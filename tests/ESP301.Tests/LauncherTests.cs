/*
 * Drives the launcher window against the controller that ControllerFixture runs. Each launcher
 * test first writes the remembered instrument into the INI file, then opens the launcher. It then
 * checks discovery, the hand-over to the applet window, or the messages for a wrong selection. The
 * last test links a Perl script at another port that gives one fixed reply to every line, to see
 * the applet refuse a device of another type.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LaunchAppletEXE;
using Pelrevan.ESP301;
using Xunit;

namespace Esp301Tests
{
    public class LauncherTests : IClassFixture<ControllerFixture>
    {
        private static string IniFile
        {
            get { return Path.Combine(Ui.Root, "Config", "Pelrevan.ESP301.Configuration.ini"); }
        }

        /// <summary>Opens the launcher with the given instrument remembered in the INI file.</summary>
        private static LaunchApplet OpenLauncher(string remembered)
        {
            Ui.ResetConfiguration();
            // The INI file is overwritten with one section holding only InstrumentKey, so the
            // remembered port is the one each test chooses.
            File.WriteAllText(IniFile, "[ESP301 Applet]\nInstrumentKey=" + remembered + "\n");
            return Ui.Run(() => { LaunchApplet launcher = new LaunchApplet(); launcher.Show(); return launcher; });
        }

        private static CheckedListBox List(LaunchApplet launcher)
        {
            return Ui.Find<CheckedListBox>(launcher, "DiscoveredInstrumentList");
        }

        [Fact]
        public void DiscoverListsControllerAndTicksRememberedOne()
        {
            // Here the remembered port is the controller's port, so its entry must be ticked after
            // discovery.
            LaunchApplet launcher = OpenLauncher(ControllerFixture.Port);
            Ui.Click(launcher, "buttonDiscover");
            Ui.Run(() =>
            {
                CheckedListBox list = List(launcher);
                int index = list.Items.IndexOf(ControllerFixture.Port);
                Assert.True(index >= 0);
                Assert.True(list.GetItemChecked(index));
                // The count label shows the number of list entries as text.
                Assert.Equal(list.Items.Count.ToString(), Ui.Find<Label>(launcher, "labelInstrumentsNumber").Text);
            });
            Ui.Close(launcher);
        }

        [Fact]
        public void LaunchOpensAppletAndClosingItEndsTheProgram()
        {
            // The remembered port is not among the discovered ones, so the controller entry has to
            // be ticked by hand before launching.
            LaunchApplet launcher = OpenLauncher("/dev/ttyUSB98");
            Ui.Click(launcher, "buttonDiscover");
            Ui.Run(() => List(launcher).SetItemChecked(List(launcher).Items.IndexOf(ControllerFixture.Port), true));
            Ui.Click(launcher, "buttonlaunch");

            ESP301Applet applet = Ui.Field<ESP301Applet>(launcher, "m_applet");
            // Launching writes the chosen port back into the INI file.
            Assert.Contains(ControllerFixture.Port, File.ReadAllText(IniFile));
            Ui.Run(() =>
            {
                // After launch the launcher is hidden, and the applet is shown with the port as
                // its title and its Main tab control enabled.
                Assert.False(launcher.Visible);
                Assert.True(applet.Visible);
                Assert.Equal(ControllerFixture.Port, applet.Text);
                Assert.True(applet.Controls.Find("m_mainU", true)[0].Enabled);
            });

            // The configuration file's time is set back to 2000 so the check after closing can see
            // that closing rewrote it.
            File.SetLastWriteTime(Ui.ConfigurationFile, new DateTime(2000, 1, 1));
            Ui.Close(applet);
            // Closing the applet must also dispose the hidden launcher.
            Ui.WaitFor(() => launcher.IsDisposed);
            Assert.True(File.GetLastWriteTime(Ui.ConfigurationFile).Year > 2000);
            string response = string.Empty;
            // After closing, a command through the applet's device object must return non-zero.
            Assert.NotEqual(0, Ui.Field<DeviceInterface>(applet, "m_ConexDevice").WriteCommand("VE", ref response));
        }

        [Fact]
        public void LaunchWithoutOneTickedEntryTellsTheUser()
        {
            LaunchApplet launcher = OpenLauncher("/dev/ttyUSB98");
            // With an empty list, launching shows the driver message, not a selection prompt.
            Ui.Post(() => Ui.Find<Button>(launcher, "buttonlaunch").PerformClick());
            Assert.StartsWith("Please install USB driver", Ui.CloseMessageBox());

            // Two entries with none ticked ask for a selection.
            Ui.Run(() => { List(launcher).Items.Add("/dev/ttyUSB98"); List(launcher).Items.Add("/dev/ttyUSB99"); });
            Ui.Post(() => Ui.Find<Button>(launcher, "buttonlaunch").PerformClick());
            Assert.Equal("Please select an instrument", Ui.CloseMessageBox());

            // Two ticked entries ask for only one.
            Ui.Run(() => { List(launcher).SetItemChecked(0, true); List(launcher).SetItemChecked(1, true); });
            Ui.Post(() => Ui.Find<Button>(launcher, "buttonlaunch").PerformClick());
            Assert.Equal("Please select only one instrument", Ui.CloseMessageBox());
            Ui.Close(launcher);
        }

        [Fact]
        public void DeviceOfAnotherTypeIsRefused()
        {
            const string port = "/dev/ttyUSB6";
            string script = Path.Combine(Path.GetTempPath(), "other-device.pl");
            // The script reads input lines ended by "\r", flushes at once, and answers every line
            // with the same identification of another device type.
            File.WriteAllText(script, "$/ = \"\\r\"; $| = 1; while (<STDIN>) { print \"OTHER Version 2.0\\r\\n\"; }\n");
            Process device = ControllerFixture.StartLinked(port, "EXEC:\"perl " + script + "\"");
            Ui.WaitFor(() => File.Exists(port));
            Ui.ResetConfiguration();
            ESP301Applet applet = null;
            Ui.Post(() => applet = Ui.ShowApplet(port));
            // Opening the applet on that port first brings up the driver message, which must be
            // closed before the applet shows.
            Assert.StartsWith("Please install USB driver", Ui.CloseMessageBox());
            Ui.WaitFor(() => applet != null && applet.Visible);
            Ui.Run(() =>
            {
                // The status list quotes the foreign reply in its refusal, and the status bar
                // reports that initialization failed.
                Assert.Contains("(: OTHER Version 2.0) is not a valid ESP301 device", Ui.Find<ListBox>(applet, "listBoxStatus").Items.Cast<string>());
                Assert.Equal("Initialization failed", Ui.Find<Label>(applet, "labelStatusBar").Text);
            });
            Ui.Close(applet);
            ControllerFixture.StopLinked(device, port);
        }
    }
}
