/*
 * Checks the applet's motion controls. MotionTests runs against the running controller:
 * incremental steps, target moves including a refused target, a cycle run, and jogging from the
 * Jog tab. It reads positions back with the "1TP" query. CycleRuleTests places a
 * CyclicMotionGroupControl on its own form with a RecordingDevice. It can then compare the exact
 * list of absolute moves a cycle asks for, and check the warnings for bad entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelrevan.ESP301;
using Pelrevan.ESP301.AppletFormInterface;
using Pelrevan.ESP301.AppletToolBox;
using Pelrevan.ESP301.AppletToolBox.Controls;
using Pelrevan.ESP301.CommonApplet.AppletToolBox.Controls;
using Xunit;

namespace Esp301Tests
{
    public class MotionTests : AppletTest
    {
        /// <summary>
        /// Each MotionTests test starts only once the status bar reads "Ready".
        /// </summary>
        public MotionTests()
        {
            Ui.WaitFor(() => Ui.Find<Label>(m_applet, "labelStatusBar").Text == "Ready");
        }

        private double Position()
        {
            // The reply is parsed with the invariant culture, so a decimal point parses on any
            // machine culture.
            return double.Parse(Query("1TP"), CultureInfo.InvariantCulture);
        }

        private void WaitForPosition(double position)
        {
            // Positions are compared within 1e-9, since start plus a step is computed in doubles.
            Ui.WaitFor(() => Math.Abs(Position() - position) < 1e-9);
        }

        /// <summary>Clicks the button once the window has enabled it again after a move.</summary>
        private static void ClickWhenEnabled(Button button)
        {
            // CanSelect stays false while the button is disabled or hidden, so the click waits for
            // the window to enable it again.
            Ui.WaitFor(() => button.CanSelect);
            Ui.Run(() => button.PerformClick());
        }

        private static void Press(Control control, string handler)
        {
            // OnMouseDown and OnMouseUp are protected on Control, so reflection calls them with a
            // left-button event at (5, 5), giving a press or release without a full click.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        [Fact]
        public void IncrementalControlsMoveByTheirSteps()
        {
            // A forward step of 0.5, then a backward step of 0.25 on the second control, leaves
            // the axis at start + 0.25.
            double start = Position();
            Ui.Run(() =>
            {
                IncrementalMotionControl first = Ui.Find<IncrementalMotionControl>(m_applet, "incrementalMotionControl1");
                Ui.Find<TextBox>(first, "textBoxStep").Text = "0.5";
                Ui.Find<Button>(first, "buttonForward").PerformClick();
            });
            WaitForPosition(start + 0.5);
            IncrementalMotionControl second = Ui.Run(() => Ui.Find<IncrementalMotionControl>(m_applet, "incrementalMotionControl2"));
            Ui.Run(() => Ui.Find<TextBox>(second, "textBoxStep").Text = "0.25");
            ClickWhenEnabled(Ui.Run(() => Ui.Find<Button>(second, "buttonBackward")));
            WaitForPosition(start + 0.25);
        }

        [Fact]
        public void TargetControlsMoveToTargetAndReportRefusedOne()
        {
            TargetMotionControl first = Ui.Run(() => Ui.Find<TargetMotionControl>(m_applet, "targetMotionControl1"));
            // The status bar is read in the same delegate as the click.
            Assert.Equal("Target move sent", Ui.Run(() =>
            {
                Ui.Find<TextBox>(first, "textBoxTarget").Text = "1";
                Ui.Find<Button>(first, "buttonGo").PerformClick();
                return Ui.Find<Label>(m_applet, "labelStatusBar").Text;
            }));
            WaitForPosition(1);
            TargetMotionControl second = Ui.Run(() => Ui.Find<TargetMotionControl>(m_applet, "targetMotionControl2"));
            // A target of 100 is refused with code 123 in the status list, and the axis stays at
            // 1.
            Ui.Run(() => Ui.Find<TextBox>(second, "textBoxTarget").Text = "100");
            ClickWhenEnabled(Ui.Run(() => Ui.Find<Button>(second, "buttonGo")));
            Ui.WaitFor(() => Ui.Find<ListBox>(m_applet, "listBoxStatus").Items.Contains("Error in command PA: 123"));
            Assert.Equal(1, Position());
        }

        [Fact]
        public void CycleRunsBetweenTheTargetsOnTheController()
        {
            CyclicMotionGroupControl cycle = Ui.Run(() => m_applet.Controls.Find("groupBoxCMotion", true).OfType<CyclicMotionGroupControl>().Single());
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(Ui.Find<TargetMotionControl>(cycle, "targetMotionControl1"), "textBoxTarget").Text = "0.2";
                Ui.Find<TextBox>(Ui.Find<TargetMotionControl>(cycle, "targetMotionControl2"), "textBoxTarget").Text = "0.4";
                Ui.Find<TextBox>(cycle, "textBoxLoop").Text = "2";
                Ui.Find<Button>(cycle, "buttonCyclic").PerformClick();
            });
            // Two loops between 0.2 and 0.4: the counter must reach "2/2", the private
            // m_startCycle flag must fall to false, and the axis must end on the first target,
            // 0.2.
            Ui.WaitFor(() => Ui.Find<TextBox>(cycle, "textBoxCurrentLoop").Text == "2/2");
            Ui.WaitFor(() => !Ui.Field<bool>(cycle, "m_startCycle"));
            Assert.Equal(0.2, Position());
        }

        [Fact]
        public void JogMovesAtTheDraggedVelocityWhileHeld()
        {
            SlideVertical slide = Ui.Run(() => Ui.Find<SlideVertical>(m_applet, "slide1"));
            Ui.Run(() => Ui.Find<TabControl>(m_applet, "tabControl").SelectedTab = Ui.Find<TabPage>(m_applet, "tabPageJog"));
            // The jog velocity slider runs from 0 to 5, and a press at (5, 5) must set it to 5, to
            // six decimal places.
            Assert.Equal(0, Ui.Run(() => slide.Range.Minimum));
            Assert.Equal(5, Ui.Run(() => slide.Range.Maximum));
            Ui.Run(() => Press(slide, "OnMouseDown"));
            Assert.Equal(5, Ui.Run(() => slide.Value), 6);

            double start = Position();
            // Holding the right button for 300 ms must move the axis forward by between 0.5 and 3.
            Ui.Run(() => Press(Ui.Find<Button>(m_applet, "btRight"), "OnMouseDown"));
            Thread.Sleep(300);
            Ui.Run(() => Press(Ui.Find<Button>(m_applet, "btRight"), "OnMouseUp"));
            double stopped = Position();
            Assert.InRange(stopped, start + 0.5, start + 3);
            // 200 ms after the release the position must be unchanged, so the release has stopped
            // the axis.
            Thread.Sleep(200);
            Assert.Equal(stopped, Position());
            // The dragged value must reach the controller as the velocity.
            Assert.Equal("5.000000", Query("1VA?"));
        }
    }

    /// <summary>Cycle rules checked against a device that records its moves.</summary>
    public class CycleRuleTests : AppletTest
    {
        /// <summary>
        /// Every MoveAbsolute target is recorded under a lock, which the test also takes when
        /// counting. IsMoving is always false, so each move ends at once, and StartPolling sets the
        /// flag the tests wait on to know a run is over.
        /// </summary>
        private class RecordingDevice : ICyclicMotionDeviceInterface
        {
            public readonly List<double> Moves = new List<double>();
            public bool PollingRestarted;

            public int PollingInterval { get { return 1; } }
            public void MoveAbsolute(double targetPosition) { lock (Moves) { Moves.Add(targetPosition); } }
            public void MoveRelative(double step) { }
            public bool IsMoving() { return false; }
            public void StartPolling() { PollingRestarted = true; }
            public void StopPolling() { }
            public void UpdateControllerState() { }
            public void UpdateCurrentPosition() { }
            public void UpdateFrontPanelStatus() { }
            public bool CheckErrorInCommand(string errMsg, string successMsg, string statusMsg, string command) { return true; }
            public string ExecuteGetErrorCommand() { return string.Empty; }
            public int checkState() { return 1; }
        }

        /// <summary>
        /// The control goes on a new form bound to the applet and the given device; the first
        /// target is always 1, and the second target, loop count and dwell come from the arguments.
        /// </summary>
        private CyclicMotionGroupControl Show(RecordingDevice device, string loops, string dwell, string target2)
        {
            return Ui.Run(() =>
            {
                Form form = new Form();
                CyclicMotionGroupControl cycle = new CyclicMotionGroupControl { FormInterface = m_applet, Device = device };
                form.Controls.Add(cycle);
                form.Show();
                Ui.Find<TextBox>(Ui.Find<TargetMotionControl>(cycle, "targetMotionControl1"), "textBoxTarget").Text = "1";
                Ui.Find<TextBox>(Ui.Find<TargetMotionControl>(cycle, "targetMotionControl2"), "textBoxTarget").Text = target2;
                Ui.Find<TextBox>(cycle, "textBoxLoop").Text = loops;
                Ui.Find<TextBox>(cycle, "textBoxTempoTime").Text = dwell;
                return cycle;
            });
        }

        [Fact]
        public void CycleMovesToFirstTargetThenTwiceEachCycleAndStopsAfterCurrentMove()
        {
            RecordingDevice device = new RecordingDevice();
            // With 3 loops and no dwell: one move to the first target, then 2 and 1 in each loop,
            // i.e. 1 + 3 × 2 = 7 moves.
            CyclicMotionGroupControl cycle = Show(device, "3", "0", "2");
            Ui.Click(cycle, "buttonCyclic");
            Ui.WaitFor(() => device.PollingRestarted);
            Assert.Equal(new double[] { 1, 2, 1, 2, 1, 2, 1 }, device.Moves);

            device = new RecordingDevice();
            // With 5 loops and a 300 ms dwell, a second click during the run stops it.
            cycle = Show(device, "5", "300", "2");
            Ui.Click(cycle, "buttonCyclic");
            Ui.WaitFor(() => { lock (device.Moves) { return device.Moves.Count >= 2; } });
            Ui.Click(cycle, "buttonCyclic");
            int atStop = device.Moves.Count;
            Ui.WaitFor(() => device.PollingRestarted);
            // After the stop, at most one more move may be recorded.
            Assert.InRange(device.Moves.Count, atStop, atStop + 1);
            Assert.Equal("Motion stopped", Ui.Run(() => Ui.Find<Label>(m_applet, "labelStatusBar").Text));
        }

        [Fact]
        public void CycleWithoutBothTargetsOrWithUnreadableCountOrDwellWarns()
        {
            RecordingDevice device = new RecordingDevice();
            // An empty second target gives the warning, and no move is sent.
            CyclicMotionGroupControl cycle = Show(device, "3", "0", "");
            Ui.Click(cycle, "buttonCyclic");
            Assert.Equal("Please check the target values. Both values must be entered.", Ui.CloseMessageBox());
            Assert.Empty(device.Moves);

            const string numbers = "Please check the cycle and dwell values. Both must be whole numbers.";
            // "1-" is not a whole number, so the loop count is refused.
            cycle = Show(device, "1-", "0", "2");
            Ui.Click(cycle, "buttonCyclic");
            Assert.Equal(numbers, Ui.CloseMessageBox());
            // A dwell too large to be read is refused like the bad count, even though it is all
            // digits.
            Ui.Run(() => Ui.Find<TextBox>(cycle, "textBoxTempoTime").Text = "99999999999");
            Ui.Run(() => Ui.Find<TextBox>(cycle, "textBoxLoop").Text = "1");
            Ui.Click(cycle, "buttonCyclic");
            Assert.Equal(numbers, Ui.CloseMessageBox());
            Assert.Empty(device.Moves);

            // The same button then starts a run once the values are right.
            Ui.Run(() => Ui.Find<TextBox>(cycle, "textBoxTempoTime").Text = "0");
            // One loop with no dwell gives the first target, then 2 and back to 1.
            Ui.Click(cycle, "buttonCyclic");
            Ui.WaitFor(() => device.PollingRestarted);
            Assert.Equal(new double[] { 1, 2, 1 }, device.Moves);
        }
    }
}
