using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Pelrevan.ESP301;
using Xunit;

namespace Esp301Tests
{
    public class AppletTests : IClassFixture<ControllerFixture>
    {
        private static string LogFile
        {
            get { return Path.Combine(Ui.Root, "Log", "ESP301.log"); }
        }

        private static void SetConfiguration(string attribute, string value)
        {
            Ui.ResetConfiguration();
            File.WriteAllText(Ui.ConfigurationFile, File.ReadAllText(Ui.ConfigurationFile)
                .Replace(attribute + "=\"" + (attribute == "Level" ? "Info" : "200") + "\"", attribute + "=\"" + value + "\""));
        }

        [Fact]
        public void StatusListTakesMessagesFromWorkerThreadsAndClearEmptiesIt()
        {
            Ui.ResetConfiguration();
            ESP301Applet applet = Ui.OpenApplet(ControllerFixture.Port);
            Thread worker = new Thread(() => applet.InsertTextInStatusListBox("from worker"));
            worker.Start();
            worker.Join();
            ListBox status = Ui.Run(() => Ui.Find<ListBox>(applet, "listBoxStatus"));
            Ui.WaitFor(() => status.Items.Contains("from worker"));
            Ui.Click(applet, "buttonClearListBox");
            Assert.Equal(0, Ui.Run(() => status.Items.Count));
            Ui.Close(applet);
        }

        [Fact]
        public void LogFileReceivesEntriesAtOrAboveConfiguredLevel()
        {
            SetConfiguration("Level", "Warning");
            ESP301Applet applet = Ui.OpenApplet(ControllerFixture.Port);
            string mark = Guid.NewGuid().ToString();
            applet.ConexLog.Info(applet.LogSource, "info " + mark);
            applet.ConexLog.Warning(applet.LogSource, "warning " + mark);
            Stopwatch watch = Stopwatch.StartNew();
            string log = string.Empty;
            while (!log.Contains("warning " + mark) && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
                using (StreamReader reader = new StreamReader(new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    log = reader.ReadToEnd();
                }
            }
            Assert.Contains("severity=\"Warning\"><![CDATA[warning " + mark + "]]>", log);
            Assert.DoesNotContain("info " + mark, log);
            Ui.Close(applet);
        }

        [Fact]
        public void SetupSaveWritesFileAndTakesEffect()
        {
            Ui.ResetConfiguration();
            ESP301Applet applet = Ui.OpenApplet(ControllerFixture.Port);
            Ui.Run(() =>
            {
                applet.SetAppletActiveTab("Setup");
                DataGridView grid = Ui.Find<DataGridView>(applet, "dataGridViewXml");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "PollingFrequency");
                row.Cells[2].Value = "150";
                Ui.Find<Button>(applet, "buttonSetupSave").PerformClick();
            });
            Assert.Contains("PollingFrequency=\"150\"", File.ReadAllText(Ui.ConfigurationFile));
            Assert.Equal(150, Ui.Run(() => Ui.Field<DeviceInterface>(applet, "m_ConexDevice").PollingInterval));
            Assert.Equal("Configuration saved. ", Ui.Run(() => Ui.Find<Label>(applet, "labelStatusBar").Text));
            Ui.Close(applet);
        }

        [Fact]
        public void AboutTabShowsProgramInstrumentAxesAndLibraries()
        {
            Ui.ResetConfiguration();
            ESP301Applet applet = Ui.OpenApplet(ControllerFixture.Port);
            Ui.Run(() =>
            {
                Assert.Equal("ESP301 three-axis motion controller applet", Ui.Find<TextBox>(applet, "textBoxAboutHeader").Text);
                var rows = Ui.Find<ListView>(applet, "listViewAbout").Items.Cast<ListViewItem>()
                    .Select(item => item.SubItems[0].Text + "=" + item.SubItems[1].Text).ToList();
                Assert.Contains("Assembly=ESP301 Applet", rows);
                Assert.Contains("File version=1.0.0.0", rows);
                Assert.Contains("Copyright=Copyright © Pelrevan 2026", rows);
                Assert.Contains("Supported models=ESP301", rows);
                Assert.Contains("Instrument key=" + ControllerFixture.Port, rows);
                Assert.Contains("Controller version=ESP301 Version 1.0.0 stand-in", rows);
                Assert.Contains("Axis #1=STAGE-100 10001", rows);
                Assert.Contains("Axis #3=Unknown ", rows);
                var library = System.Reflection.AssemblyName.GetAssemblyName(Directory.GetFiles(Path.Combine(Ui.Root, "Bin"), "*.dll")[0]);
                Assert.Contains(library.Name + "=" + library.Version, rows);
            });
            Ui.Close(applet);
        }

        [Fact]
        public void SetAppletActiveTabSelectsTheNamedTab()
        {
            Ui.ResetConfiguration();
            ESP301Applet applet = Ui.OpenApplet(ControllerFixture.Port);
            Ui.Run(() =>
            {
                TabControl tabs = Ui.Find<TabControl>(applet, "tabControl");
                applet.SetAppletActiveTab("Diagnostics");
                Assert.Equal("tabPageDiagnostics", tabs.SelectedTab.Name);
                applet.SetAppletActiveTab("Setup");
                Assert.Equal("tabPageSetUp", tabs.SelectedTab.Name);
                applet.SetAppletActiveTab("Main");
                Assert.Equal("tabPageMainX", tabs.SelectedTab.Name);
                applet.SetAppletActiveTab("anything else");
                Assert.Equal("tabPageAbout", tabs.SelectedTab.Name);
            });
            Ui.Close(applet);
        }

        [Fact]
        public void DeviceOfAnotherTypeIsRefused()
        {
            const string port = "/dev/ttyUSB6";
            string script = Path.Combine(Path.GetTempPath(), "other-device.pl");
            File.WriteAllText(script, "$/ = \"\\r\"; $| = 1; while (<STDIN>) { print \"OTHER Version 2.0\\r\\n\"; }\n");
            File.Delete(port);
            Process device = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + port + ",rawer EXEC:\"perl " + script + "\"") { UseShellExecute = false });
            Ui.WaitFor(() => File.Exists(port));
            Ui.ResetConfiguration();
            ESP301Applet applet = null;
            Ui.Post(() =>
            {
                applet = new ESP301Applet();
                applet.StartApplet(new[] { "InstrumentKey", "Caption" }, new[] { port, port });
                applet.Show();
            });
            Assert.StartsWith("Please install USB driver", Ui.CloseMessageBox());
            Ui.WaitFor(() => applet != null && applet.Visible);
            Ui.Run(() =>
            {
                Assert.Contains("(: OTHER Version 2.0) is not a valid ESP301 device", Ui.Find<ListBox>(applet, "listBoxStatus").Items.Cast<string>());
                Assert.Equal("Initialization failed", Ui.Find<Label>(applet, "labelStatusBar").Text);
            });
            Ui.Close(applet);
            device.Kill();
            File.Delete(port);
        }
    }
}
