/*
 * Tests saved positions in three places: in the window through the Main and Jog tabs, in the
 * configuration file across a restart, and in MemorizedPositionManager on its own. Open can reset
 * the configuration and change BufferDepth from 5 to 2 in the file's text, so a third save already
 * drops the oldest entry. Passing false reopens with whatever the last run saved. MoveTo sends an
 * absolute move and waits until the position box shows it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelrevan.ESP301;
using Pelrevan.ESP301.AppletToolBox;
using Xunit;

namespace Esp301Tests
{
    public class MemorizedPositionTests : IClassFixture<ControllerFixture>
    {
        private static ESP301Applet Open(bool resetConfiguration)
        {
            if (resetConfiguration)
            {
                Ui.ResetConfiguration();
                // The depth is edited in the file before the applet opens, so the applet starts
                // with a depth of 2.
                File.WriteAllText(Ui.ConfigurationFile, File.ReadAllText(Ui.ConfigurationFile).Replace("BufferDepth=\"5\"", "BufferDepth=\"2\""));
            }
            ESP301Applet applet = Ui.OpenApplet(ControllerFixture.Port);
            Ui.WaitFor(() => Ui.Find<Label>(applet, "labelStatusBar").Text == "Ready");
            return applet;
        }

        private static void MoveTo(ESP301Applet applet, double position)
        {
            string response = string.Empty;
            // The target is written with the invariant culture so the command holds a decimal
            // point on any culture.
            Ui.Field<DeviceInterface>(applet, "m_ConexDevice").WriteCommand("1PA" + position.ToString(System.Globalization.CultureInfo.InvariantCulture), ref response);
            Ui.WaitFor(() => Ui.Find<TextBox>(applet, "textBoxPosition").Text == position.ToString("F6"));
        }

        private static string[] List(ESP301Applet applet, string name)
        {
            return Ui.Run(() => Ui.Find<MemorizePositionListBox>(applet, name).Items.Cast<string>().ToArray());
        }

        private static void SaveFromMain(ESP301Applet applet)
        {
            Ui.Run(() => Ui.Find<Button>(Ui.Find<MainControl>(applet, "m_mainU"), "buttonMemorizeCurrentPosition").PerformClick());
        }

        [Fact]
        public void SavePositionAddsToTheRollingBufferAndBothLists()
        {
            ESP301Applet applet = Open(true);
            MoveTo(applet, 1);
            SaveFromMain(applet);
            // The status list names the slot and the value in six decimals.
            Ui.WaitFor(() => Ui.Find<ListBox>(applet, "listBoxStatus").Items.Contains("Position 1 (" + 1.0.ToString("F6") + ") saved"));
            MoveTo(applet, 2);
            Ui.Run(() =>
            {
                Ui.Find<TabControl>(applet, "tabControl").SelectedTab = Ui.Find<TabPage>(applet, "tabPageJog");
                // The Jog tab has its own memorize button; the one whose grandparent is not the
                // MainControl is that one.
                applet.Controls.Find("buttonMemorizeCurrentPosition", true).OfType<Button>().Single(c => !(c.Parent.Parent is MainControl)).PerformClick();
            });
            MoveTo(applet, 3);
            Ui.Run(() => applet.SetAppletActiveTab("Main"));
            SaveFromMain(applet);

            // With depth 2 the saves at 1, 2 and 3 leave only 2 and 3, named Position 1 and
            // Position 2, and both list boxes show the same entries.
            string[] expected = { "Position 1 (" + 2.0.ToString("F6") + ")", "Position 2 (" + 3.0.ToString("F6") + ")" };
            Assert.Equal(expected, List(applet, "memorizePositionListBox1"));
            Assert.Equal(expected, List(applet, "memorizePositionListBox2"));

            // Selecting the first entry must move the axis to 2.
            Ui.Run(() => Ui.Find<MemorizePositionListBox>(applet, "memorizePositionListBox1").SelectedIndex = 0);
            Ui.WaitFor(() => Ui.Find<TextBox>(applet, "textBoxPosition").Text == 2.0.ToString("F6"));
            Ui.Close(applet);
        }

        [Fact]
        public void EachAxisBufferIsSavedWithTheConfigurationAndReadAtNextStart()
        {
            ESP301Applet applet = Open(true);
            MoveTo(applet, 0.5);
            SaveFromMain(applet);
            // Axis 2 gets its own save at 0, kept apart from axis 1's save at 0.5.
            Ui.Run(() => Ui.Find<AxisComboBox>(applet, "axisComboBox1").SelectedIndex = 1);
            Ui.WaitFor(() => Ui.Find<TextBox>(applet, "textBoxPosition").Text == 0.0.ToString("F6"));
            SaveFromMain(applet);
            Ui.Run(() => applet.SetAppletActiveTab("Setup"));
            Ui.Click(applet, "buttonSetupSave");
            string saved = File.ReadAllText(Ui.ConfigurationFile);
            // Each axis's buffer is written as its own element, with the depth and the saved
            // positions.
            Assert.Contains("<MemorizedPositionRollingBuffer1 BufferDepth=\"2\" Positions=\"0.5\" />", saved);
            Assert.Contains("<MemorizedPositionRollingBuffer2 BufferDepth=\"2\" Positions=\"0\" />", saved);
            Ui.Close(applet);

            // Reopening without a reset must read both buffers back.
            applet = Open(false);
            Assert.Equal(new[] { "Position 1 (" + 0.5.ToString("F6") + ")" }, List(applet, "memorizePositionListBox1"));
            Ui.Run(() => Ui.Find<AxisComboBox>(applet, "axisComboBox1").SelectedIndex = 1);
            Assert.Equal(new[] { "Position 1 (" + 0.0.ToString("F6") + ")" }, List(applet, "memorizePositionListBox2"));
            Ui.Close(applet);
        }
    
        [Fact]
        public void BufferDropsOldestAndReadsBackItsConfigurationString()
        {
            MemorizedPositionManager manager = new MemorizedPositionManager(1);
            int changes = 0;
            manager.Changed += () => changes++;
            manager.MaxMemorizePosition = 2;
            // Setting three values with depth 2 keeps the last two, -2 and 0.25, and raises no
            // Changed event.
            manager.ConfigurationString = "1.5;-2;0.25";
            Assert.Equal(0, changes);
            Assert.Equal("-2;0.25", manager.ConfigurationString);

            // Adding 7 to [-2, 0.25] drops -2 and gives [0.25, 7]; Changed fires once, and the new
            // entry is named "Position 2" after its place, with 0.25 now at index 0.
            MemorizedPositionManager.MemorizePosition added = manager.AddPosition(new Dictionary<int, double> { { 0, 7 } });
            Assert.Equal(1, changes);
            Assert.Equal("Position 2", added.Name);
            Assert.Equal("0.25;7", manager.ConfigurationString);
            Assert.Equal(0.25.ToString("F6"), manager.GetMemorizePosition(0).PointStr);

            // An empty string leaves the current index at 0.
            manager.ConfigurationString = "";
            Assert.Equal(0, manager.CurrentMemorizePositionsIndex);
        }
    }
}
