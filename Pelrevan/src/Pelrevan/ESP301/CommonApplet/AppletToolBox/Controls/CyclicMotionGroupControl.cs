/*
 * Runs a back-and-forth cycle of absolute moves between two target positions on a background
 * thread, showing progress in a read-only box. The cycle button starts a worker running
 * StartCycle. It validates the inputs, stops device polling, moves to target 1, then for each
 * cycle moves to target 2 and back, pausing after every move. m_startCycle is shared between the
 * UI thread and the worker: the button and StopCycle change it, and the worker checks it before
 * each move. UI updates from the worker go through helpers that marshal onto the UI thread with
 * Invoke.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Pelrevan.ESP301.CommonApplet.AppletToolBox;
using Pelrevan.ESP301.AppletFormInterface;
using Pelrevan.ESP301.CommonApplet.AppletToolBox.Controls;

namespace Pelrevan.ESP301.CommonApplet.AppletToolBox.Controls
{
    public class CyclicMotionGroupControl : UserControl
    {
        #region Member variables

        /// <summary>
        /// Set when the cycle button starts a run and cleared by StopCycle, when the run cannot
        /// start, or at the end of the run. The worker reads it before each move, so a stop takes
        /// effect only after the current move and its dwell finish.
        /// </summary>
        private Boolean m_startCycle;

        ICyclicMotionDeviceInterface m_device;

        /// <summary>
        /// Supplies logging, status bar text and localized strings. It is read when a run stops
        /// early and after target commands, so it must be set by then.
        /// </summary>
        IAppletBaseForm m_formInterface;

        /// <summary>
        /// Created once in the constructor and reused by UpdateCurrentLoopTextbox to re-invoke
        /// itself on the UI thread.
        /// </summary>
        private SetTextboxCurrentLoopValue m_setTextBoxDelegate;

        private delegate void SetTextboxCurrentLoopValue(string currentLoop);

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxCMotion;
        private System.Windows.Forms.GroupBox groupBoxTMotion;
        private System.Windows.Forms.Label labelCurrentLoop;
        private System.Windows.Forms.TextBox textBoxLoop;
        private System.Windows.Forms.Label labelTempoTime;
        private System.Windows.Forms.Label labelLoop;
        private System.Windows.Forms.TextBox textBoxCurrentLoop;
        private System.Windows.Forms.Button buttonCyclic;
        private System.Windows.Forms.TextBox textBoxTempoTime;
        private Pelrevan.ESP301.AppletToolBox.Controls.TargetMotionControl targetMotionControl1;
        private Pelrevan.ESP301.AppletToolBox.Controls.TargetMotionControl targetMotionControl2;
        private System.Windows.Forms.Label labelMsec;

        #endregion

        #region Properties
        /// <summary>
        /// Both target controls get the same device, while the cycle worker uses m_device directly.
        /// </summary>
        public ICyclicMotionDeviceInterface Device
        {
            get { return m_device; }
            set
            {
                targetMotionControl1.Device = value;
                targetMotionControl2.Device = value;
                m_device = value;
            }
        }

        public IAppletBaseForm FormInterface
        {
            set { m_formInterface = value; }
        }
        #endregion

        public CyclicMotionGroupControl()
        {
            InitializeComponent();
            m_setTextBoxDelegate = new SetTextboxCurrentLoopValue(UpdateCurrentLoopTextbox);
        }

        public void SetDefaultValues()
        {
            textBoxLoop.Text = "";
            textBoxCurrentLoop.Text = "";
            // Dwell defaults to "0", the same value CalculateCyclicEnabled writes back when the
            // box is emptied.
            textBoxTempoTime.Text = "0";
            targetMotionControl1.SetDefaultValues();
            targetMotionControl2.SetDefaultValues();
        }

        #region Events

        /// <summary>
        /// Blocks every key that is not a digit, a control key or '-'. With allowDecimal set, it
        /// also lets the current culture's decimal separator through, once only per box. Both
        /// callers pass false, so only whole numbers and minus signs can be typed.
        /// </summary>
        private void NumericTextbox(object sender, KeyPressEventArgs e, Boolean allowDecimal)
        {
            if (allowDecimal == true)
            {
                string decimalSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                {
                    if (e.KeyChar.ToString() != decimalSep && e.KeyChar != '-')
                        e.Handled = true;
                }
                if (e.KeyChar.ToString() == decimalSep && (sender as TextBox).Text.IndexOf(decimalSep) > -1)
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                    e.Handled = true;
            }
        }

        private void UpdateCurrentLoopTextbox(string currentLoop)
        {
            // Called from both threads. On the worker it re-enters itself through Invoke, which
            // blocks the worker until the UI thread has set the text.
            if (textBoxCurrentLoop.InvokeRequired)
            {
                textBoxCurrentLoop.Invoke(m_setTextBoxDelegate, new object[] { currentLoop });
            }
            else
            {
                textBoxCurrentLoop.Text = currentLoop;
            }
        }

        /// <summary>
        /// Sends one absolute move and blocks until the device reports it has stopped. An empty
        /// target sends nothing. Every path returns true, so the loop in StartCycle continues only
        /// while m_startCycle stays set.
        /// </summary>
        Boolean cyclicCommand(int cycleNumber, string targetPosition)
        {
            if (!String.IsNullOrEmpty(targetPosition))
            {
                Boolean bError = true;
                int pollingInterval = m_device.PollingInterval;
                // The poll interval is capped at one second, e.g. a device interval of 2500 ms
                // becomes 1000 ms.
                if (pollingInterval > 1000) pollingInterval = 1000;

                // The target is parsed with the current culture, e.g. "1,5" reads as 1.5 under a
                // culture whose decimal separator is a comma.
                m_device.MoveAbsolute(Convert.ToDouble(targetPosition, CultureInfo.CurrentCulture.NumberFormat));
                while (bError)
                {
                    System.Threading.Thread.Sleep(pollingInterval);
                    // Position, controller state and front panel are refreshed here on each poll,
                    // because StartCycle stopped the regular polling for the run.
                    m_device.UpdateCurrentPosition();
                    m_device.UpdateControllerState();
                    m_device.UpdateFrontPanelStatus();
                    
                    // The wait ends once IsMoving is false. It always lasts at least one interval,
                    // even for a move that finishes at once.
                    bError = m_device.IsMoving();
                }
            }
            return true;
        }

        private void StartCycle(object targetMotion)
        {
            // Both targets must be filled in. Clearing the flag on this path lets the next click
            // start a new run.
            if (String.IsNullOrEmpty(targetMotionControl1.Target) || String.IsNullOrEmpty(targetMotionControl2.Target))
            {
                m_startCycle = false;
                MessageBox.Show("Please check the target values. Both values must be entered.","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }

            Boolean bError = true;
            int loop;
            int tempoTimeValue = 0;
            int dwell;
            // The key filter lets '-' in anywhere, so either box can hold text that is no number.
            if (!Int32.TryParse(textBoxLoop.Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture.NumberFormat, out loop) ||
                !Int32.TryParse(textBoxTempoTime.Text, NumberStyles.Integer, CultureInfo.CurrentCulture.NumberFormat, out dwell))
            {
                m_startCycle = false;
                MessageBox.Show("Please check the cycle and dwell values. Both must be whole numbers.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The pause after each move is the larger of the device polling interval and the
            // dwell. E.g. interval 200 with dwell 50 gives 200 ms, and with dwell 500 gives 500
            // ms.
            tempoTimeValue = m_device.PollingInterval;
            if (tempoTimeValue < dwell)
            {
                tempoTimeValue = dwell;
            }


            UpdateCurrentLoopTextbox(String.Empty);
            // Regular polling is stopped so that only cyclicCommand queries the device during the
            // run. It is restarted at the end.
            m_device.StopPolling();
            // The button shows the stop image while the run is active and gets the cycle image
            // back at the end.
            SetButtonCycleImage(global::ESP301.StandAlone.Properties.Resources.CycleStop);
            m_device.ExecuteGetErrorCommand();

            //It starts with the first target position
            bError = cyclicCommand(0, targetMotionControl1.Target.Trim());
            // The first move to target 1 and its pause happen even if the flag is cleared right
            // after the click, since the flag is checked only inside the loop.
            if (tempoTimeValue > 0)
                System.Threading.Thread.Sleep(tempoTimeValue);


            // Each cycle moves to target 2 and then to target 1. A loop of 3 gives seven moves in
            // all: 1, 2, 1, 2, 1, 2, 1. A loop of 0 or less leaves only the first move.
            for (int i = 1; i <= loop; i++)
            {
                if (m_startCycle && bError)
                {
                    // Progress reads as "i/loop", e.g. "2/5" during the second of five cycles.
                    string currentLoop = i.ToString() + "/" + loop.ToString();
                    UpdateCurrentLoopTextbox(currentLoop);
                    bError = cyclicCommand(i, targetMotionControl2.Target.Trim());
                    if (tempoTimeValue > 0)
                        System.Threading.Thread.Sleep(tempoTimeValue);
                }
                else
                {
                    // A stop seen before either move of a cycle logs and shows the localized
                    // Motion_Stop text, then ends the run.
                    m_formInterface.ConexLog.Info(m_formInterface.LogSource, m_formInterface.GetString("Motion_Stop"));
                    m_formInterface.StatusBarText = m_formInterface.GetString("Motion_Stop");
                    break;
                }

                if (m_startCycle && bError)
                {
                    bError = cyclicCommand(i, targetMotionControl1.Target.Trim());
                    if (tempoTimeValue > 0)
                        System.Threading.Thread.Sleep(tempoTimeValue);
                }
                else
                {
                    m_formInterface.ConexLog.Info(m_formInterface.LogSource, m_formInterface.GetString("Motion_Stop"));
                    m_formInterface.StatusBarText = m_formInterface.GetString("Motion_Stop");
                    break;
                }
            }
            // Reached by every run that passed validation, whether finished or stopped: it clears
            // the flag, restores the cycle image and resumes polling.
            m_startCycle = false;
            SetButtonCycleImage(global::ESP301.StandAlone.Properties.Resources.Cycle);
            m_device.StartPolling();
        }

        /// <summary>
        /// StartCycle runs as a background thread, so it does not keep the process alive at exit.
        /// The ThreadInfo here is not kept after this method returns.
        /// </summary>
        private void StartThread(string targetValue)
        {
            ThreadInfo threadInfo = new ThreadInfo();
            threadInfo.m_targetValue = targetValue;
            threadInfo.m_threadForCycle = new System.Threading.Thread(StartCycle);
            threadInfo.m_threadForCycle.IsBackground = true;
            threadInfo.m_threadForCycle.Start(threadInfo.m_targetValue);
        }

        private void buttonCyclic_Click(object sender, EventArgs e)
        {
            if (!m_startCycle)
            {
                // Set here, before the thread starts, so a second quick click stops the run
                // instead of starting another.
                m_startCycle = true;
                StartThread(targetMotionControl1.Target.Trim());
            }
            else
            {
                StopCycle();
            }
        }

        /// <summary>
        /// The cycle button is enabled only when the cycle box has text. An empty dwell box is
        /// refilled with "0", which raises TextChanged and re-enters this method once.
        /// </summary>
        private Boolean CalculateCyclicEnabled()
        {
            Boolean bResult = true;

            if (String.IsNullOrEmpty(textBoxTempoTime.Text.Trim()))
            {
                textBoxTempoTime.Text = "0";
            }

            if (String.IsNullOrEmpty(textBoxLoop.Text.Trim()))
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Shared handler for the cycle box, the dwell box and the TargetChanged event of both
        /// target controls.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            buttonCyclic.Enabled = CalculateCyclicEnabled();
        }

        private void textBoxLoop_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericTextbox(sender, e, false);
        }

        private void textBoxTempoTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericTextbox(sender, e, false);
        }

        #endregion

        #region Public member functions

        /// <summary>
        /// While a run is active, the cycle button stays enabled even if everything else is
        /// disabled, so the run can still be stopped.
        /// </summary>
        public void SetEnabled(Boolean value)
        {
            SetGroupBoxTMotionEnable(value);
            SetGroupBoxCMotionEnable(value);
            if (m_startCycle == true)
            {
                SetButtonCycleEnable(true);
            }
            else
            {
                SetButtonCycleEnable(value && CalculateCyclicEnabled());
            }
        }

        /// <summary>
        /// This helper and the three like it below each re-invoke themselves through Invoke when
        /// called off the UI thread.
        /// </summary>
        private delegate void SetGroupBoxTMotionEnableCallback(bool bEnabled);
        private void SetGroupBoxTMotionEnable(Boolean bEnabled)
        {
            if (this.groupBoxTMotion.InvokeRequired)
            {
                SetGroupBoxTMotionEnableCallback d = new SetGroupBoxTMotionEnableCallback(SetGroupBoxTMotionEnable);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                this.groupBoxTMotion.Enabled = bEnabled;
            }
        }

        private delegate void SetGroupBoxCMotionEnableCallback(bool bEnabled);
        private void SetGroupBoxCMotionEnable(Boolean bEnabled)
        {
            if (this.groupBoxCMotion.InvokeRequired)
            {
                SetGroupBoxCMotionEnableCallback d = new SetGroupBoxCMotionEnableCallback(SetGroupBoxCMotionEnable);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                this.groupBoxCMotion.Enabled = bEnabled;
            }
        }

        private delegate void SetButtonCycleEnableCallback(bool bEnabled);

        private void SetButtonCycleEnable(Boolean bEnabled)
        {
            if (this.buttonCyclic.InvokeRequired)
            {
                SetButtonCycleEnableCallback d = new SetButtonCycleEnableCallback(SetButtonCycleEnable);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                this.buttonCyclic.Enabled = bEnabled;
            }
        }

        private delegate void SetButtonCycleImageCallback(Image image);

        /// <summary>
        /// Called from the worker at the start and end of a run.
        /// </summary>
        private void SetButtonCycleImage(Image image)
        {
            if (this.buttonCyclic.InvokeRequired)
            {
                SetButtonCycleImageCallback d = new SetButtonCycleImageCallback(SetButtonCycleImage);
                this.Invoke(d, new object[] { image });
            }
            else
            {
                this.buttonCyclic.Image = image;
            }
        }

        /// <summary>
        /// Only clears the flag, so the call returns before motion stops. The worker notices on its
        /// next check, after the current move and its pause.
        /// </summary>
        public void StopCycle()
        {
            m_startCycle = false;
        }

        /// <summary>
        /// After a manual target move sent by either target control, asks the device to check for
        /// an error. It passes the localized error and success texts and the "PA" text.
        /// </summary>
        private void targetMotionControl_CommandSent(object sender, EventArgs e)
        {
            if (Device != null)
            {
                Device.CheckErrorInCommand(m_formInterface.GetString("Error_Target_Move"), 
                    m_formInterface.GetString("Target_Move_Success"), 
                    m_formInterface.GetString("Target_Move_Success"), 
                    m_formInterface.GetString("PA"));
            }
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the cycle button starts disabled, and the dwell box starts at "0".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyclicMotionGroupControl));
            this.groupBoxCMotion = new System.Windows.Forms.GroupBox();
            this.labelMsec = new System.Windows.Forms.Label();
            this.groupBoxTMotion = new System.Windows.Forms.GroupBox();
            this.targetMotionControl2 = new Pelrevan.ESP301.AppletToolBox.Controls.TargetMotionControl();
            this.targetMotionControl1 = new Pelrevan.ESP301.AppletToolBox.Controls.TargetMotionControl();
            this.textBoxLoop = new System.Windows.Forms.TextBox();
            this.labelTempoTime = new System.Windows.Forms.Label();
            this.labelLoop = new System.Windows.Forms.Label();
            this.textBoxCurrentLoop = new System.Windows.Forms.TextBox();
            this.textBoxTempoTime = new System.Windows.Forms.TextBox();
            this.labelCurrentLoop = new System.Windows.Forms.Label();
            this.buttonCyclic = new System.Windows.Forms.Button();
            this.groupBoxCMotion.SuspendLayout();
            this.groupBoxTMotion.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCMotion
            // 
            this.groupBoxCMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCMotion.Controls.Add(this.labelMsec);
            this.groupBoxCMotion.Controls.Add(this.groupBoxTMotion);
            this.groupBoxCMotion.Controls.Add(this.textBoxLoop);
            this.groupBoxCMotion.Controls.Add(this.labelTempoTime);
            this.groupBoxCMotion.Controls.Add(this.labelLoop);
            this.groupBoxCMotion.Controls.Add(this.textBoxCurrentLoop);
            this.groupBoxCMotion.Controls.Add(this.textBoxTempoTime);
            this.groupBoxCMotion.Controls.Add(this.labelCurrentLoop);
            this.groupBoxCMotion.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCMotion.Name = "groupBoxCMotion";
            this.groupBoxCMotion.Size = new System.Drawing.Size(444, 82);
            this.groupBoxCMotion.TabIndex = 14;
            this.groupBoxCMotion.TabStop = false;
            this.groupBoxCMotion.Text = "Cyclic Motion ";
            // 
            // labelMsec
            // 
            this.labelMsec.AutoSize = true;
            this.labelMsec.Location = new System.Drawing.Point(94, 56);
            this.labelMsec.Name = "labelMsec";
            this.labelMsec.Size = new System.Drawing.Size(32, 13);
            this.labelMsec.TabIndex = 18;
            this.labelMsec.Text = "msec";
            // 
            // groupBoxTMotion
            // 
            this.groupBoxTMotion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTMotion.Controls.Add(this.targetMotionControl2);
            this.groupBoxTMotion.Controls.Add(this.targetMotionControl1);
            this.groupBoxTMotion.Location = new System.Drawing.Point(251, 8);
            this.groupBoxTMotion.Name = "groupBoxTMotion";
            this.groupBoxTMotion.Size = new System.Drawing.Size(190, 68);
            this.groupBoxTMotion.TabIndex = 4;
            this.groupBoxTMotion.TabStop = false;
            this.groupBoxTMotion.Text = "Target Motion / PA-Move Absolute";
            // 
            // targetMotionControl2
            // 
            this.targetMotionControl2.Device = null;
            this.targetMotionControl2.Location = new System.Drawing.Point(96, 13);
            this.targetMotionControl2.Name = "targetMotionControl2";
            this.targetMotionControl2.Number = "2";
            this.targetMotionControl2.Size = new System.Drawing.Size(69, 52);
            this.targetMotionControl2.TabIndex = 15;
            this.targetMotionControl2.TargetChanged += new System.EventHandler(this.textBox_TextChanged);
            this.targetMotionControl2.CommandSent += new System.EventHandler(this.targetMotionControl_CommandSent);
            // 
            // targetMotionControl1
            // 
            this.targetMotionControl1.Device = null;
            this.targetMotionControl1.Location = new System.Drawing.Point(4, 13);
            this.targetMotionControl1.Name = "targetMotionControl1";
            this.targetMotionControl1.Size = new System.Drawing.Size(69, 52);
            this.targetMotionControl1.TabIndex = 14;
            this.targetMotionControl1.TargetChanged += new System.EventHandler(this.textBox_TextChanged);
            this.targetMotionControl1.CommandSent += new System.EventHandler(this.targetMotionControl_CommandSent);
            // 
            // textBoxLoop
            // 
            this.textBoxLoop.Location = new System.Drawing.Point(44, 19);
            this.textBoxLoop.Name = "textBoxLoop";
            this.textBoxLoop.Size = new System.Drawing.Size(48, 20);
            this.textBoxLoop.TabIndex = 12;
            this.textBoxLoop.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxLoop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLoop_KeyPress);
            // 
            // labelTempoTime
            // 
            this.labelTempoTime.AutoSize = true;
            this.labelTempoTime.Location = new System.Drawing.Point(9, 56);
            this.labelTempoTime.Name = "labelTempoTime";
            this.labelTempoTime.Size = new System.Drawing.Size(33, 13);
            this.labelTempoTime.TabIndex = 16;
            this.labelTempoTime.Text = "Dwell";
            // 
            // labelLoop
            // 
            this.labelLoop.AutoSize = true;
            this.labelLoop.Location = new System.Drawing.Point(10, 22);
            this.labelLoop.Name = "labelLoop";
            this.labelLoop.Size = new System.Drawing.Size(33, 13);
            this.labelLoop.TabIndex = 0;
            this.labelLoop.Text = "Cycle";
            // 
            // textBoxCurrentLoop
            // 
            this.textBoxCurrentLoop.Location = new System.Drawing.Point(178, 19);
            this.textBoxCurrentLoop.Name = "textBoxCurrentLoop";
            this.textBoxCurrentLoop.ReadOnly = true;
            this.textBoxCurrentLoop.Size = new System.Drawing.Size(49, 20);
            this.textBoxCurrentLoop.TabIndex = 15;
            // 
            // textBoxTempoTime
            // 
            this.textBoxTempoTime.Location = new System.Drawing.Point(44, 53);
            this.textBoxTempoTime.Name = "textBoxTempoTime";
            this.textBoxTempoTime.Size = new System.Drawing.Size(48, 20);
            this.textBoxTempoTime.TabIndex = 14;
            this.textBoxTempoTime.Text = "0";
            this.textBoxTempoTime.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxTempoTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTempoTime_KeyPress);
            // 
            // labelCurrentLoop
            // 
            this.labelCurrentLoop.AutoSize = true;
            this.labelCurrentLoop.Location = new System.Drawing.Point(108, 22);
            this.labelCurrentLoop.Name = "labelCurrentLoop";
            this.labelCurrentLoop.Size = new System.Drawing.Size(69, 13);
            this.labelCurrentLoop.TabIndex = 17;
            this.labelCurrentLoop.Text = "Current cycle";
            // 
            // buttonCyclic
            // 
            this.buttonCyclic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCyclic.Enabled = false;
            this.buttonCyclic.Image = ((System.Drawing.Image)(resources.GetObject("buttonCyclic.Image")));
            this.buttonCyclic.Location = new System.Drawing.Point(177, 50);
            this.buttonCyclic.Name = "buttonCyclic";
            this.buttonCyclic.Size = new System.Drawing.Size(51, 23);
            this.buttonCyclic.TabIndex = 13;
            this.buttonCyclic.UseVisualStyleBackColor = true;
            this.buttonCyclic.Click += new System.EventHandler(this.buttonCyclic_Click);
            // 
            // CyclicMotionGroupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonCyclic);
            this.Controls.Add(this.groupBoxCMotion);
            this.Name = "CyclicMotionGroupControl";
            this.Size = new System.Drawing.Size(444, 82);
            this.groupBoxCMotion.ResumeLayout(false);
            this.groupBoxCMotion.PerformLayout();
            this.groupBoxTMotion.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
