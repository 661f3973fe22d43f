/*
 * Checks the applet's Main tab against the running controller: the axis list, live motion state,
 * the motor and front-panel buttons, homing, and the limit and velocity fields. MainTabTests
 * derives from AppletTest and uses m_applet, m_device and Query. Its tests mostly set state
 * through Query, then wait for the window to show it, or click in the window and read the result
 * back through Query. MotorOffAtLaunchTests turns the motor off through the command library before
 * opening an applet, then checks the state shown at start.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelrevan.ESP301;
using Pelrevan.ESP301.AppletToolBox;
using Xunit;
using Esp = CommandInterfaceESP301.ESP301;

namespace Esp301Tests
{
    public class MainTabTests : AppletTest
    {

        /// <summary>Text of the named control, looked up in the Main tab's control first.</summary>
        private string Text(string name)
        {
            // The Main tab is searched first; only when it has no control of that name is the
            // whole applet searched, so a name used in both places reads the Main tab's copy.
            // SingleOrDefault throws if the tab holds two controls with the name.
            return Ui.Run(() => (Main.Controls.Find(name, true).SingleOrDefault() ?? Ui.Find<Control>(m_applet, name)).Text);
        }

        private MainControl Main
        {
            get { return Ui.Run(() => Ui.Find<MainControl>(m_applet, "m_mainU")); }
        }

        private StateLed Lamp
        {
            get { return Ui.Run(() => Ui.Find<StateLed>(m_applet, "ledAppletStatus")); }
        }

        [Fact]
        public void AxisSelectionPointsDeviceAtAxisAndRefreshesIt()
        {
            AxisComboBox combo = Ui.Run(() => Ui.Find<AxisComboBox>(m_applet, "axisComboBox1"));
            // Axis 3 has no stage, so its entry shows "Unknown" followed by an empty serial.
            Assert.Equal(new[] { "1: STAGE-100 10001", "2: STAGE-50 10002", "3: Unknown " }, Ui.Run(() => combo.Items.Cast<string>().ToArray()));
            // The limit is set on axis 2 before that axis is selected, so "10" in the text box
            // proves that choosing an axis reads its values again.
            Query("2SR10");
            Ui.Run(() => combo.SelectedIndex = 1);
            Assert.Equal(2, m_device.AxisNumber);
            Assert.Equal("10", Text("textBoxCurrMaxLimit"));
            Assert.True(Ui.Run(() => Ui.Find<GroupBox>(m_applet, "groupBox2").Enabled));
            Ui.Run(() => combo.SelectedIndex = 2);
            // Choosing the axis without a stage disables groupBox2.
            Assert.False(Ui.Run(() => Ui.Find<GroupBox>(m_applet, "groupBox2").Enabled));
        }

        [Fact]
        public void LiveStateFollowsTheMovingAxis()
        {
            // The test waits for the idle lamp (steady, green-yellow) before starting a move.
            Ui.WaitFor(() => Lamp.BlinkMode == Led.LedBlinkMode.None && Lamp.OffColor == Color.GreenYellow);
            // The target is taken on the other side of zero from the current reading: above 0
            // gives -1.5, otherwise 1.5, so the target always differs from the start and there is
            // a move to watch.
            double target = double.Parse(Query("1TP"), System.Globalization.CultureInfo.InvariantCulture) > 0 ? -1.5 : 1.5;
            Query("1PA" + target.ToString(System.Globalization.CultureInfo.InvariantCulture));
            Ui.WaitFor(() => Text("labelStatusBar") == "Moving");
            Assert.Equal(Led.LedBlinkMode.Blink, Ui.Run(() => Lamp.BlinkMode));
            // While moving, the lamp blinks every 435 ms.
            Assert.Equal(TimeSpan.FromMilliseconds(435), Ui.Run(() => Lamp.BlinkInterval));
            // During a move, the motor button reads "Stop Motion".
            Assert.Equal("Stop Motion", Text("buttonInitialize"));
            Ui.WaitFor(() => Text("labelStatusBar") == "Ready");
            // The position box shows six decimals, as ToString("F6") gives, e.g. "-1.500000".
            Ui.WaitFor(() => Text("textBoxPosition") == target.ToString("F6"));
            // The slider must end exactly on the target.
            Assert.Equal(target, Ui.Run(() => Ui.Find<Slide>(Main, "slideCurrentPosition").Value));
            Assert.Equal(Led.LedBlinkMode.None, Ui.Run(() => Lamp.BlinkMode));
        }

        [Fact]
        public void MotorButtonSwitchesMotorAndJogButtonMirrorsIt()
        {
            Ui.WaitFor(() => Text("buttonInitialize") == "Turn Motor OFF");
            Ui.Click(m_applet, "buttonInitialize");
            Ui.WaitFor(() => Text("buttonInitialize") == "Turn Motor ON");
            // The controller must report "0" for "1MO?", and the jog button copies the main
            // button's text.
            Assert.Equal("0", Query("1MO?"));
            Assert.Equal("Turn Motor ON", Text("buttonAction_Jogging"));
            Assert.Equal("Motor off", Text("labelStatusBar"));
            // With the motor off, the lamp blinks every 870 ms, twice the 435 ms seen during a
            // move.
            Assert.Equal(TimeSpan.FromMilliseconds(870), Ui.Run(() => Lamp.BlinkInterval));

            Ui.Click(m_applet, "buttonInitialize");
            Ui.WaitFor(() => Text("buttonInitialize") == "Turn Motor OFF");
            Assert.Equal("1", Query("1MO?"));
            Assert.Equal("Turn Motor OFF", Text("buttonAction_Jogging"));
        }

        [Fact]
        public void FrontPanelButtonSwitchesLocalAndRemote()
        {
            Ui.WaitFor(() => Text("buttonFrontPanel") == "Local mode");
            Ui.Click(m_applet, "buttonFrontPanel");
            // In remote mode the controller reports "0" for "LC?", and home, memorize, the current
            // values and incremental motion are disabled.
            Ui.WaitFor(() => Text("buttonFrontPanel") == "Remote mode");
            Assert.Equal("0", Query("LC?"));
            Ui.Run(() =>
            {
                MainControl main = Main;
                Assert.False(Ui.Find<Button>(main, "btHome").Enabled);
                Assert.False(Ui.Find<Button>(main, "buttonMemorizeCurrentPosition").Enabled);
                Assert.False(Ui.Find<GroupBox>(main, "groupBoxCurrentValues").Enabled);
                // The incremental motion group is looked up by type as well as by name, and Single
                // demands exactly one GroupBox.
                Assert.False(main.Controls.Find("groupBoxIMotion", true).OfType<GroupBox>().Single().Enabled);
            });

            Ui.Click(m_applet, "buttonFrontPanel");
            Ui.WaitFor(() => Text("buttonFrontPanel") == "Local mode");
            Assert.True(Ui.Run(() => Ui.Find<Button>(Main, "btHome").Enabled));
        }

        [Fact]
        public void HomeRunsTheHomeSearch()
        {
            // The axis is first moved off zero so the home search has a change to show.
            Query("1PA1.25");
            Ui.WaitFor(() => Text("textBoxPosition") == 1.25.ToString("F6"));
            // The status bar is read inside the same delegate as the click, so the text is checked
            // straight after the click.
            Assert.Equal("Homing", Ui.Run(() =>
            {
                Ui.Find<Button>(Main, "btHome").PerformClick();
                return Ui.Find<Label>(m_applet, "labelStatusBar").Text;
            }));
            // Homing must leave the position box at 0.
            Ui.WaitFor(() => Text("textBoxPosition") == 0.0.ToString("F6"));
        }

        [Fact]
        public void LimitsAndVelocityAreSentAndRefusedValueStays()
        {
            // Both limits and the velocity are entered and then sent with one click.
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(m_applet, "textBoxMinRun").Text = "-20";
                Ui.Find<TextBox>(m_applet, "textBoxMaxRun").Text = "20";
                Ui.Find<TextBox>(m_applet, "textBoxVelocity").Text = "3";
                Ui.Find<Button>(m_applet, "buttonSetValues").PerformClick();
            });
            // Accepted values move into the current fields, the velocity entry is cleared, the
            // controller reports the new maximum in six-decimal form, and the slider's minimum
            // follows the new limit.
            Assert.Equal("-20", Text("textBoxCurrMinLimit"));
            Assert.Equal("20", Text("textBoxCurrMaxLimit"));
            Assert.Equal("3", Text("textBoxCurrVelocity"));
            Assert.Equal("", Text("textBoxVelocity"));
            Assert.Equal("20.000000", Query("1SR?"));
            Assert.Equal(-20, Ui.Run(() => Ui.Find<Slide>(Main, "slideCurrentPosition").Range.Minimum));

            Ui.Run(() =>
            {
                // A velocity of 100 is refused: the entry keeps its text, the current velocity
                // stays 3, and the status list gets the VA error.
                Ui.Find<TextBox>(m_applet, "textBoxVelocity").Text = "100";
                Ui.Find<Button>(m_applet, "buttonSetValues").PerformClick();
            });
            Assert.Equal("100", Text("textBoxVelocity"));
            Assert.Equal("3", Text("textBoxCurrVelocity"));
            Ui.WaitFor(() => Ui.Find<ListBox>(m_applet, "listBoxStatus").Items.Contains("Error in command VA: 107"));
        }
    }

    /// <summary>
    /// Only the class fixture is used here, so the motor can be switched off through the library
    /// before this test opens an applet.
    /// </summary>
    public class MotorOffAtLaunchTests : IClassFixture<ControllerFixture>
    {
        [Fact]
        public void MotorOffBeforeLaunchIsShownAsOff()
        {
            string error;
            Esp esp = new Esp();
            Assert.Equal(0, esp.OpenInstrument(ControllerFixture.Port, 921600));
            Assert.Equal(Esp.SUCCESS, esp.MF_Set(1, out error));
            // The library closes the port before the applet opens the same port.
            esp.CloseInstrument();

            Ui.ResetConfiguration();
            ESP301Applet applet = Ui.OpenApplet(ControllerFixture.Port);
            try
            {
                // At start the applet must pick up the motor-off state: the status text, the
                // button text, and a disabled incremental motion group.
                Ui.WaitFor(() => Ui.Find<Label>(applet, "labelStatusBar").Text == "Motor off");
                Assert.Equal("Turn Motor ON", Ui.Run(() => Ui.Find<Button>(applet, "buttonInitialize").Text));
                Assert.False(Ui.Run(() => Ui.Find<MainControl>(applet, "m_mainU").Controls.Find("groupBoxIMotion", true).OfType<GroupBox>().Single().Enabled));
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the applet open.
                Ui.Close(applet);
            }
        }
    }
}
