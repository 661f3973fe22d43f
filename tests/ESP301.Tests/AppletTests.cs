/*
 * Drives an opened applet through its controls to check five behaviors: the status list fed from
 * another thread, saving a Setup edit to the configuration file, the About tab's rows, tab
 * selection by name, and log filtering by level. Each test gets a fresh applet from AppletTest.
 * LogLevelTests first changes the configured log level from Info to Warning. Most reads and writes
 * of controls go through Ui.Run. Results that appear later are awaited with Ui.WaitFor or by
 * polling.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Pelrevan.ESP301;
using Xunit;

namespace Esp301Tests
{
    public class AppletTests : AppletTest
    {
        [Fact]
        public void StatusListTakesMessagesFromWorkerThreadsAndClearEmptiesIt()
        {
            // Join only ensures that the call has returned; the item may reach the list later,
            // which is why WaitFor follows.
            Thread worker = new Thread(() => m_applet.InsertTextInStatusListBox("from worker"));
            worker.Start();
            worker.Join();
            ListBox status = Ui.Run(() => Ui.Find<ListBox>(m_applet, "listBoxStatus"));
            Ui.WaitFor(() => status.Items.Contains("from worker"));
            Ui.Click(m_applet, "buttonClearListBox");
            // The items are copied to a list inside Ui.Run, so they are read within that call.
            Assert.Empty(Ui.Run(() => status.Items.Cast<string>().ToList()));
        }

        [Fact]
        public void SetupSaveWritesFileAndTakesEffect()
        {
            Ui.Run(() =>
            {
                m_applet.SetAppletActiveTab("Setup");
                DataGridView grid = Ui.Find<DataGridView>(m_applet, "dataGridViewXml");
                // Single fails the test unless exactly one row names the PollingFrequency
                // attribute.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "PollingFrequency");
                row.Cells[2].Value = "150";
                Ui.Find<Button>(m_applet, "buttonSetupSave").PerformClick();
            });
            // One save is checked for three effects: the file text, the device's polling interval
            // and the status bar message.
            Assert.Contains("PollingFrequency=\"150\"", File.ReadAllText(Ui.ConfigurationFile));
            Assert.Equal(150, Ui.Run(() => Ui.Field<DeviceInterface>(m_applet, "m_ConexDevice").PollingInterval));
            Assert.Equal("Configuration saved. ", Ui.Run(() => Ui.Find<Label>(m_applet, "labelStatusBar").Text));
        }

        [Fact]
        public void AboutTabShowsProgramInstrumentAxesAndLibraries()
        {
            Ui.Run(() =>
            {
                Assert.Equal("ESP301 three-axis motion controller applet", Ui.Find<TextBox>(m_applet, "textBoxAboutHeader").Text);
                var rows = Ui.Find<ListView>(m_applet, "listViewAbout").Items.Cast<ListViewItem>()
                    .Select(item => item.SubItems[0].Text + "=" + item.SubItems[1].Text).ToList();
                Assert.Contains("Assembly=ESP301 Applet", rows);
                Assert.Contains("File version=1.0.0.0", rows);
                Assert.Contains("Copyright=Copyright © Pelrevan 2026", rows);
                Assert.Contains("Supported models=ESP301", rows);
                Assert.Contains("Instrument key=" + ControllerFixture.Port, rows);
                Assert.Contains("Controller version=ESP301 Version 1.0.0 stand-in", rows);
                // The axis ID is answered as "STAGE-100, 10001", but this row is expected without
                // the comma. The third axis is expected as "Unknown" followed by a space.
                Assert.Contains("Axis #1=STAGE-100 10001", rows);
                Assert.Contains("Axis #3=Unknown ", rows);
                // This takes the first DLL that Directory.GetFiles lists in the Bin folder and
                // expects a row with its name and version.
                var library = System.Reflection.AssemblyName.GetAssemblyName(Directory.GetFiles(Path.Combine(Ui.Root, "Bin"), "*.dll")[0]);
                Assert.Contains(library.Name + "=" + library.Version, rows);
            });
        }

        [Fact]
        public void SetAppletActiveTabSelectsTheNamedTab()
        {
            Ui.Run(() =>
            {
                TabControl tabs = Ui.Find<TabControl>(m_applet, "tabControl");
                m_applet.SetAppletActiveTab("Diagnostics");
                Assert.Equal("tabPageDiagnostics", tabs.SelectedTab.Name);
                m_applet.SetAppletActiveTab("Setup");
                Assert.Equal("tabPageSetUp", tabs.SelectedTab.Name);
                m_applet.SetAppletActiveTab("Main");
                Assert.Equal("tabPageMainX", tabs.SelectedTab.Name);
                // A name that matches none of the above selects the About tab.
                m_applet.SetAppletActiveTab("anything else");
                Assert.Equal("tabPageAbout", tabs.SelectedTab.Name);
            });
        }
    }

    public class LogLevelTests : AppletTest
    {
        /// <summary>
        /// The configuration text has Level="Info" replaced with Level="Warning" before the applet
        /// opens.
        /// </summary>
        public LogLevelTests()
            : base("Level=\"Info\"", "Level=\"Warning\"")
        {
        }

        private static string LogFile
        {
            get { return Path.Combine(Ui.Root, "Log", "ESP301.log"); }
        }

        [Fact]
        public void LogFileReceivesEntriesAtOrAboveConfiguredLevel()
        {
            // A new GUID marks this run's entries, so lines already in the log file cannot match.
            string mark = Guid.NewGuid().ToString();
            m_applet.ConexLog.Info(m_applet.LogSource, "info " + mark);
            m_applet.ConexLog.Warning("\"quoted\" source", "warning ]]> " + mark);
            Stopwatch watch = Stopwatch.StartNew();
            string log = string.Empty;
            // The loop polls for up to 5 seconds until some line holds the mark. The file is
            // opened with ReadWrite sharing, so it can be read while another handle has it open
            // for writing.
            while (!log.Contains(mark) && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
                using (StreamReader reader = new StreamReader(new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    log = reader.ReadToEnd();
                }
            }
            // The Info entry also holds the mark, so if it had been written, the loop could stop
            // on it and this assert would fail.
            Assert.DoesNotContain("info " + mark, log);
            // Each entry is one line of XML, and Single requires exactly one line with the mark.
            // The quotes in the source and the "]]>" in the message must come back unchanged after
            // parsing.
            XElement entry = XElement.Parse(log.Split('\n').Single(line => line.Contains(mark)));
            Assert.Equal("Warning", (string)entry.Attribute("severity"));
            Assert.Equal("\"quoted\" source", (string)entry.Attribute("source"));
            Assert.Equal("warning ]]> " + mark, entry.Value);
        }
    }
}
