/*
 * Tests for the applet's Parameters and Diagnostics tabs. Each test selects a tab and fills
 * controls found by name on the window thread through Ui, clicks buttons with PerformClick, and
 * asserts there. It then checks the controller with Query, whose asserts show it returns the reply
 * text. The file-command test posts its click instead of waiting, because that click opens a modal
 * dialog. It then drives the dialog through non-public FileDialog fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelrevan.ESP301;
using Pelrevan.ESP301.AppletToolBox;
using Xunit;

namespace Esp301Tests
{
    public class ParametersDiagnosticsTests : AppletTest
    {
        public ParametersDiagnosticsTests()
            : base("Delay=\"500\"", "Delay=\"50\"")
        {
        }

        private void SelectTab(string name)
        {
            // The tab switch runs on the window thread, as every control access in these tests
            // must.
            Ui.Run(() => Ui.Find<TabControl>(m_applet, "tabControl").SelectedTab = Ui.Find<TabPage>(m_applet, name));
        }

        private ParameterControl Parameter(string name)
        {
            return Ui.Find<ParameterControl>(m_applet, name);
        }

        private void Enter(string parameter, string value)
        {
            // Enter only types into the parameter's inner new-value box, so callers must already
            // be inside Ui.Run.
            Ui.Find<TextBox>(Parameter(parameter), "textBoxNewValue").Text = value;
        }

        [Fact]
        public void ParametersAreReadAndChangedOnesSet()
        {
            // Setting gain and default speed on the controller before opening the tab lets the
            // asserts see them as current values.
            Query("1KP1.5");
            Query("1VA2");
            SelectTab("tabPageParameters");
            Ui.Run(() =>
            {
                // Expected values use F6 in the current culture, so 2.0 becomes "2.000000" however
                // the applet formats it.
                Assert.Equal(2.0.ToString("F6"), Parameter("paramSpeedDef").CurrentValue);
                Assert.Equal(1.5.ToString("F6"), Parameter("paramPropGain").CurrentValue);
                Enter("paramSpeedDef", "3");
                Enter("paramSpeedMax", "4");
                Ui.Find<Button>(m_applet, "btSet").PerformClick();
                Assert.Equal(3.0.ToString("F6"), Parameter("paramSpeedDef").CurrentValue);
                // After a value is set, its new-value box is emptied.
                Assert.Equal("", Parameter("paramSpeedDef").NewValue);
                Assert.Equal(4.0.ToString("F6"), Parameter("paramSpeedMax").CurrentValue);
            });
            // Read back outside Ui.Run, straight from the controller.
            Assert.Equal("3.000000", Query("1VA?"));
        }

        [Fact]
        public void RefusedValueIsMarkedAndLeavesRestOfItsGroupAlone()
        {
            SelectTab("tabPageParameters");
            Ui.Run(() =>
            {
                // Jerk -1 is refused, so acceleration 5 in the same group stays unsent. Gain 2
                // still reaches the controller, as the queries below show: JK 100, AC 10, KP 2.
                Enter("paramJerk", "-1");
                Enter("paramAcceleration", "5");
                Enter("paramPropGain", "2");
                Ui.Find<Button>(m_applet, "btSet").PerformClick();
                Assert.Equal(Color.Orange, Ui.Find<TextBox>(Parameter("paramJerk"), "textBoxNewValue").BackColor);
                Assert.Equal("-1", Parameter("paramJerk").NewValue);
                Assert.Equal("5", Parameter("paramAcceleration").NewValue);
                Assert.Equal(10.0.ToString("F6"), Parameter("paramDeceleration").CurrentValue);
            });
            Assert.Equal("100.000000", Query("1JK?"));
            Assert.Equal("10.000000", Query("1AC?"));
            Assert.Equal("2.000000", Query("1KP?"));

            // A value that is no number is marked the same way.
            Ui.Run(() =>
            {
                Enter("paramJerk", "1-");
                Ui.Find<Button>(m_applet, "btSet").PerformClick();
                Assert.Equal("1-", Parameter("paramJerk").NewValue);
                Assert.Equal(Color.Orange, Ui.Find<TextBox>(Parameter("paramJerk"), "textBoxNewValue").BackColor);
            });
        }

        /// <summary>
        /// Reads a non-public instance field of FileDialog by name, letting the test reach the
        /// dialog's form and controls.
        /// </summary>
        private static T DialogPart<T>(OpenFileDialog dialog, string name)
        {
            return (T)typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }

        [Fact]
        public void TypedCommandsAreSentShownAndKeptInHistory()
        {
            Query("1VA2");
            SelectTab("tabPageDiagnostics");
            RichTextBox response = Ui.Run(() => Ui.Find<RichTextBox>(m_applet, "richTextBoxResponse"));
            ListBox history = Ui.Run(() => Ui.Find<ListBox>(m_applet, "listBoxCommandHistory"));
            // Send starts disabled, before any command is typed.
            Assert.False(Ui.Run(() => Ui.Find<Button>(m_applet, "buttonSend").Enabled));
            foreach (string command in new[] { "1VA?", "1VA2.5", "ZQ" })
            {
                Ui.Run(() =>
                {
                    Ui.Find<TextBox>(m_applet, "textBoxCommand").Text = command;
                    Ui.Find<Button>(m_applet, "buttonSend").PerformClick();
                });
            }
            Ui.Run(() =>
            {
                string text = response.Text;
                // Carriage returns are dropped so the transcript compares with plain newlines. A
                // query shows its value, a set shows "Command sent", and ZQ shows an empty reply.
                Assert.Contains(">>1VA?\n<<2.000000\n", text.Replace("\r", ""));
                Assert.Contains(">>1VA2.5\n<<Command sent\n", text.Replace("\r", ""));
                Assert.Contains(">>ZQ\n<<\n", text.Replace("\r", ""));
                // Selecting the ten characters of "<<2.000000" exposes its colour. The last "<<"
                // is ZQ's empty reply, marked red.
                response.Select(text.IndexOf("<<2.000000", StringComparison.Ordinal), 10);
                Assert.Equal(Color.Green.ToArgb(), response.SelectionColor.ToArgb());
                response.Select(text.LastIndexOf("<<", StringComparison.Ordinal), 2);
                Assert.Equal(Color.Red.ToArgb(), response.SelectionColor.ToArgb());

                // History entries carry a ": " prefix.
                Assert.Equal(new[] { ": 1VA?", ": 1VA2.5", ": ZQ" }, history.Items.Cast<string>().ToArray());
                history.SelectedIndex = 0;
                // ListBox click is raised through the protected OnClick. The command box then gets
                // the entry minus its colon, keeping the leading space, and Send is enabled.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(history, new object[] { EventArgs.Empty });
                Assert.Equal(" 1VA?", Ui.Find<TextBox>(m_applet, "textBoxCommand").Text);
                Assert.True(Ui.Find<Button>(m_applet, "buttonSend").Enabled);

                // Clear empties both history and transcript and disables Send again.
                Ui.Find<Button>(m_applet, "buttonClear").PerformClick();
                Assert.Empty(history.Items);
                Assert.Equal("", response.Text);
                Assert.False(Ui.Find<Button>(m_applet, "buttonSend").Enabled);
            });
            Assert.Equal("2.500000", Query("1VA?"));
        }

        [Fact]
        public void CommandFileLinesAreSentInTurn()
        {
            string file = Path.Combine(Path.GetTempPath(), "esp301-commands.txt");
            // The blank line in the file shows up as an empty line in the transcript between the
            // first two exchanges.
            File.WriteAllText(file, "1VA1.25\n\n1VA?\n2ID\n");
            SelectTab("tabPageDiagnostics");
            // Post rather than Run, since the click opens a modal dialog that would block a
            // waiting call.
            Ui.Post(() => Ui.Find<Button>(m_applet, "buttonSendFileCmdsX").PerformClick());
            OpenFileDialog dialog = Ui.Run(() => Ui.Field<OpenFileDialog>(m_applet, "openFileDialogSendFileCmd"));
            // The dialog's form must be visible before its file name box and Open button can be
            // used.
            Ui.WaitFor(() => DialogPart<Form>(dialog, "form").Visible);
            Ui.Run(() =>
            {
                DialogPart<ComboBox>(dialog, "fileNameComboBox").Text = file;
                DialogPart<Button>(dialog, "openSaveButton").PerformClick();
            });
            // Lines are sent in turn after the dialog closes, so the test waits for the last reply
            // before reading the whole transcript.
            Ui.WaitFor(() => Ui.Find<RichTextBox>(m_applet, "richTextBoxResponse").Text.Contains("<<STAGE-50, 10002"));
            string text = Ui.Run(() => Ui.Find<RichTextBox>(m_applet, "richTextBoxResponse").Text.Replace("\r", ""));
            Assert.Contains(">>1VA1.25\n<<Command sent\n\n>>1VA?\n<<1.250000\n>>2ID\n<<STAGE-50, 10002\n", text);
        }
    }
}
