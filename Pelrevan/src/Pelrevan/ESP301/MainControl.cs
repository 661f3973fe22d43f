/*
 * Shows and drives one motion axis of a DeviceInterface inside a Windows Forms user control.
 * Assigning Device subscribes handlers that copy position, limits, velocity, controller state and
 * front-panel state into the slide, the read-only text boxes, the status LED and the button
 * captions. The Set… helpers switch to the UI thread when InvokeRequired is true. Each button
 * command stops the device's polling, sends its commands and restarts polling; on an exception
 * ReportExceptionAndStartPolling logs the error and restarts polling. The Initialize button's
 * caption is shared state: Device_ControllerStateChanged writes it and buttonInitialize_Click
 * branches on it, while ButtonStateChanged and LedStateChanged let a host mirror the button and
 * the LED.
 */
using System;
using System.Windows.Forms;
using Pelrevan.ESP301.AppletFormInterface;
using Pelrevan.ESP301.AppletFormHandler;
using System.Drawing;
using Pelrevan.ESP301.AppletToolBox;
using CommandInterfaceESP301;
using System.Reflection;
using System.Globalization;
using ESP301.StandAlone.Properties;
using Pelrevan.ESP301.CommonApplet.AppletToolBox.Controls;

namespace Pelrevan.ESP301
{
    /// <summary>
    /// The main user control of the stand-alone applet.
    /// </summary>
    public class MainControl : System.Windows.Forms.UserControl
    {

        #region Declaration

        /// <summary>
        /// Host form, set through FormInterface. The controller-state handler and the command error
        /// paths use it for the status bar, the status list box and the log, so it has to be set
        /// before device events or button commands run.
        /// </summary>
        IAppletBaseForm m_formInterface = null;
        /// <summary>
        /// Current device. It is written only through the private Device setter, so the event
        /// subscriptions always follow it.
        /// </summary>
        DeviceInterface m_Device = null;
        /// <summary>
        /// Delegate to buttonInitialize_Click, created in the constructor and handed out by
        /// ButtonInitializeClick. A caller can use it to run the same caption-based dispatch as a
        /// real click.
        /// </summary>
        EventHandler m_ButtonInitializeClick;
        /// <summary>
        /// Resource text for the last controller state seen (moving, ready or disabled). It is sent
        /// as the LED tooltip and in LedStateChanged, and it stays empty until the first controller
        /// state change.
        /// </summary>
        string m_instrumentStateVal = string.Empty;
        /// <summary>
        /// Resource text for the communication or initialization status.
        /// Device_ControllerStateChanged and buttonSetValues_Click update it, and StatusVal reads
        /// it back.
        /// </summary>
        string m_statusVal = string.Empty;
        private System.ComponentModel.IContainer components;

        private GroupBox groupBoxInit;
        private Button buttonInitialize;
        private Button buttonMemorizeCurrentPosition;
        private IncrementalMotionGroupControl groupBoxIMotion;
        private PositionTextBox textBoxPosition;
        private StateLed ledAppletStatus;
        private GroupBox groupBoxCPosition;
        private CyclicMotionGroupControl groupBoxCMotion;
        private GroupBox groupBoxCurrentValues;
        private TextBox textBoxVelocity;
        private VelocityTextBox textBoxCurrVelocity;
        private Label labelVelocity;
        private Button buttonSetValues;
        private TextBox textBoxMaxRun;
        private TextBox textBoxCurrMaxLimit;
        private TextBox textBoxMinRun;
        private TextBox textBoxCurrMinLimit;
        private Label labelCurrMaxLimit;
        private Label labelCurrMinlimit;
        private Pelrevan.ESP301.AppletToolBox.Slide slideCurrentPosition;
        private Button btHome;
        private Button buttonFrontPanel;

        /// <summary>
        /// The interface implemented by the main form.
        /// </summary>
        public IAppletBaseForm FormInterface
        {

            // The same form is also passed to the cyclic-motion group. The property has no getter.
            set
            {
                this.m_formInterface = value;
                this.groupBoxCMotion.FormInterface = value;
            }
        }

        /// <summary>
        /// The object implementing the functionality of the device.
        /// </summary>
        public DeviceInterface Device
        {

            get
            {
                return this.m_Device;
            }

            // Detaches all six handlers from the old device before attaching them to the new one.
            // Reassigning the same device therefore leaves exactly one subscription per handler,
            // and assigning null leaves the control listening to nothing. Removing with fresh
            // delegate instances works because delegates compare equal when their target and
            // method match.
            private set
            {
                // Do some cleanup. Unsubscribe from the events put on the old Device.
                if (null != this.m_Device)
                {
                    this.m_Device.FrontPanelStateChanged -= new ChangedStateLCHandler(this.Device_FrontPanelStateChanged);
                    this.m_Device.ControllerStateChanged -= new ChangedAxisStateHandler(this.Device_ControllerStateChanged);
                    this.m_Device.LimitChanged -= new ChangedLimitHandler(this.Device_LimitChanged);
                    this.m_Device.VelocityChanged -= new ChangedDoubleHandler(this.textBoxCurrVelocity.Device_VelocityChanged);
                    this.m_Device.PositionChanged -= new ChangedPositionHandler(this.Device_PositionChanged);
                    this.m_Device.PositionChanged -= new ChangedPositionHandler(this.textBoxPosition.Device_PositionChanged);
                }

                this.m_Device = value;

                // Both motion group controls receive the same device, including null, so they stay
                // in step with this control.
                this.groupBoxIMotion.Device = value;
                this.groupBoxCMotion.Device = value;

                if (null != this.m_Device)
                {
                    this.m_Device.FrontPanelStateChanged += new ChangedStateLCHandler(this.Device_FrontPanelStateChanged);
                    this.m_Device.ControllerStateChanged += new ChangedAxisStateHandler(this.Device_ControllerStateChanged);
                    this.m_Device.LimitChanged += new ChangedLimitHandler(this.Device_LimitChanged);
                    this.m_Device.VelocityChanged += new ChangedDoubleHandler(this.textBoxCurrVelocity.Device_VelocityChanged);
                    this.m_Device.PositionChanged += new ChangedPositionHandler(this.Device_PositionChanged);
                    // PositionChanged has two listeners: the slide handler in this class and the
                    // position text box, which handles the value itself.
                    this.m_Device.PositionChanged += new ChangedPositionHandler(this.textBoxPosition.Device_PositionChanged);
                }
            }
        }

        /// <summary>
        /// The handler of the Initialize button click.
        /// </summary>
        public EventHandler ButtonInitializeClick
        {
            // Read-only; the delegate is created once in the constructor and never replaced.
            get
            {
                return this.m_ButtonInitializeClick;
            }
        }

        /// <summary>
        /// Backing delegate for MemorizeCurrentPosition. It is null while nobody is subscribed, so
        /// it is checked before it is raised.
        /// </summary>
        private event VoidHandler m_memorizeCurrentPosition;

        /// <summary>
        /// The event MemorizeCurrentPosition.
        /// </summary>
        public event VoidHandler MemorizeCurrentPosition
        {

            add
            {
                this.m_memorizeCurrentPosition += value;
            }

            remove
            {
                this.m_memorizeCurrentPosition -= value;
            }
        }

        /// <summary>
        /// Backing delegate for ButtonStateChanged. It is raised with the Initialize button's
        /// caption and enabled flag after SetEnabled and after each controller state change.
        /// </summary>
        private event ChangeButtonStateHandler m_eventChangeState;

        /// <summary>
        /// The event ButtonStateChanged.
        /// </summary>
        public event ChangeButtonStateHandler ButtonStateChanged
        {

            add
            {
                this.m_eventChangeState += value;
            }

            remove
            {
                this.m_eventChangeState -= value;
            }
        }

        /// <summary>
        /// Backing delegate for LedStateChanged. It is raised with the LED colours, blink mode,
        /// interval, enabled flag and state text, so a host can copy the LED.
        /// </summary>
        private event ChangeLedStateHandler m_eventChangeLedState;

        /// <summary>
        /// The event LedStateChanged.
        /// </summary>
        public event ChangeLedStateHandler LedStateChanged
        {

            add
            {
                this.m_eventChangeLedState += value;
            }

            remove
            {
                this.m_eventChangeLedState -= value;
            }
        }

        /// <summary>
        /// Instrument Status
        /// </summary>
        public string StatusVal
        {
            // Holds text only; setting it changes nothing on screen.
            get
            {
                return this.m_statusVal;
            }
            set
            {
                this.m_statusVal = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor of the user control.
        /// </summary>
        public MainControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Initialize the event used to report the button initialize click
            this.m_ButtonInitializeClick = new EventHandler(this.buttonInitialize_Click);
        }

        #endregion Constructor

        #region Public Functions

        /// <summary>
        /// Initialize the interface.
        /// </summary>
        /// <param name="dev">The Device to be controlled from the UserControl.</param>
        /// <param name="bCommOK">Flag indicates the communication status.</param>
        public void initializeInterface(DeviceInterface dev, bool bCommOK)
        {
            //Assign/release the resource of the device.
            this.Device = dev;

            // A missing device or a failed link disables every group and resets captions and
            // read-outs. With a working link the controls are enabled but keep their current
            // values until device events overwrite them.
            if (dev == null || bCommOK == false)
            {
                SetEnabled(false);
                SetDefaultValues();
            }
            else
            {
                SetEnabled(true);
            }
        }

        /// <summary>
        /// Set the default values of the control.
        /// </summary>
        public void SetDefaultValues()
        {
            // The captions go back to the MotorOFF and Remote resource texts, which are the values
            // buttonInitialize_Click and buttonFrontPanel_Click compare against.
            this.SetButtonInitializeEnable(true, global::ESP301.StandAlone.Properties.Resources.MotorOFF);
            this.SetbuttonFrontPanelEnable(true, global::ESP301.StandAlone.Properties.Resources.Remote);
            this.SetTextBoxPosition("0");
            this.textBoxCurrMinLimit.Text = "0";
            this.textBoxCurrMaxLimit.Text = "0";
            this.textBoxCurrVelocity.Text = "0";
            // Clearing the three entry boxes raises TextChanged, and EnableSetBtnFrmMainTab then
            // disables the Set button.
            textBoxMinRun.Text = "";
            textBoxMaxRun.Text = "";
            textBoxVelocity.Text = "";
            groupBoxCMotion.SetDefaultValues();
            groupBoxIMotion.SetDefaultValues();
        }

        /// <summary>
        /// Sets the motion controls enable or disable
        /// </summary>
        /// <param name="value">It is true to enable the motion controls otherwise false.</param>
        public void SetEnabled(bool value)
        {
            // The Set button and the entry boxes sit inside groupBoxCurrentValues, so they follow
            // this flag without being set one by one.
            this.groupBoxCurrentValues.Enabled = value;
            this.groupBoxInit.Enabled = value;
            this.groupBoxCMotion.SetEnabled(value);
            this.groupBoxIMotion.SetEnabled(value);
            this.groupBoxCPosition.Enabled = value;
            this.buttonInitialize.Enabled = value;
            this.ledAppletStatus.Enabled = value;

            // Raised on every call, even when nothing changed, so a host mirror is refreshed each
            // time.
            if (this.m_eventChangeState != null)
            {
                this.m_eventChangeState(this.buttonInitialize.Text, this.buttonInitialize.Enabled);
            }

            if (this.m_eventChangeLedState != null)
            {
                this.m_eventChangeLedState(this.ledAppletStatus.OnColor, this.ledAppletStatus.OffColor, this.ledAppletStatus.BlinkMode, this.ledAppletStatus.BlinkInterval, this.ledAppletStatus.Enabled, this.m_instrumentStateVal);
            }
        }

        #endregion Public Functions

        #region Device Event Handling

        /// <summary>
        /// Activated when position changes.
        /// </summary>
        /// <param name="axis">Axis for which the position has been changed.</param>
        /// <param name="newPosition">New position value.</param>
        /// <param name="strFormat">Position format.</param>
        private void Device_PositionChanged(int axis, double newPosition, string strFormat)
        {
            // Only the slide moves here; the position text box gets the same event through its own
            // handler.
            this.slideCurrentPosition.Value = newPosition;
        }

        /// <summary>
        /// Called when stage limit changed.
        /// </summary>
        /// <param name="axis">Axis for which the limit has changed.</param>
        /// <param name="newLeftEndOfRun">The new min end of run limit</param>
        /// <param name="newRightEndOfRun">The new max end of run limit</param>
        private void Device_LimitChanged(int axis, double newLeftEndOfRun, double newRightEndOfRun)
        {
            // The read-outs are written with the current culture's default ToString, the same
            // culture SetValues later uses to parse the entries.
            this.textBoxCurrMinLimit.Text = newLeftEndOfRun.ToString();
            this.textBoxCurrMaxLimit.Text = newRightEndOfRun.ToString();

            //change the Slides' limits if they are different
            string strNewRange = String.Format("{0}; {1}", newLeftEndOfRun, newRightEndOfRun);
            // Both limits are joined into a "min; max" string and parsed into a Range; for example
            // -12.5 and 12.5 give "-12.5; 12.5". The slide's Range is replaced only when the !=
            // comparison reports a difference.
            if (this.slideCurrentPosition.Range != CommonApplet.AppletToolBox.Range.Parse(strNewRange))
            {
                this.slideCurrentPosition.Range = CommonApplet.AppletToolBox.Range.Parse(strNewRange);
            }
        }

        /// <summary>
        /// Activated when front panel state changes.
        /// </summary>
        /// <param name="newState">new front panel state.</param>
        private void Device_FrontPanelStateChanged(int newState)
        {
            // The mode is read from IsRemote on the device. In remote mode homing, saving the
            // position, the configuration values and the motion groups are enabled. In local mode
            // all of them are disabled.
            if (this.m_Device.IsRemote())
            {
                // The caption names the other mode, so the next click on this button switches
                // back.
                this.SetbuttonFrontPanelEnable(true, global::ESP301.StandAlone.Properties.Resources.Local);
                this.SetButtonHomeEnable(true);
                this.SetbuttonMemorizeCurrentPositionEnable(true);
                SetGroupBoxCurrentValuesEnable(true);
                this.EnableMoveBtnFrmMainTab();
            }
            else
            {
                this.SetbuttonFrontPanelEnable(true, global::ESP301.StandAlone.Properties.Resources.Remote);
                this.SetButtonHomeEnable(false);
                this.SetbuttonMemorizeCurrentPositionEnable(false);
                SetGroupBoxCurrentValuesEnable(false);
                this.DisableMoveBtnFrmMainTab();
            }
        }

        /// <summary>
        /// Called when controller state changes.
        /// </summary>
        /// <param name="axis">Axis for which controller state changed.</param>
        /// <param name="newState">The new controller state</param>
        private void Device_ControllerStateChanged(int axis, int newState, int newMotionState)
        {
            // Three device queries are tried in order (IsMoving, then IsReady, then IsDisabled)
            // and the first true one sets the display. If none holds, the LED, the caption and the
            // state text keep their previous values, but the tooltip and both events below are
            // still raised with them.
            try
            {
                if (this.m_Device.IsMoving())
                {
                    this.ledAppletStatus.OnColor = Color.GreenYellow;
                    this.ledAppletStatus.OffColor = Color.Black;
                    this.ledAppletStatus.BlinkMode = Led.LedBlinkMode.Blink;
                    // The LED blinks every 435 ms while moving; the disabled state blinks every
                    // 870 ms, so the two can be told apart.
                    this.ledAppletStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 435);
                    this.m_instrumentStateVal = global::ESP301.StandAlone.Properties.Resources.Moving;
                    this.m_statusVal = global::ESP301.StandAlone.Properties.Resources.Communicating;
                    this.DisableMoveBtnFrmMainTab();
                    // While moving, the Initialize button becomes a stop button;
                    // buttonInitialize_Click then routes its click to StopMotion.
                    this.SetButtonInitializeEnable(true, global::ESP301.StandAlone.Properties.Resources.StopMotion);
                    this.SetGroupBoxCurrentValuesEnable(false);
                    this.m_formInterface.StatusBarText = this.m_instrumentStateVal;
                }
                else
                {
                    // Ready: the LED stops blinking and the caption becomes MotorOFF. The motion
                    // groups and configuration values are enabled only when the device is in
                    // remote mode.
                    if (this.m_Device.IsReady())
                    {
                        this.ledAppletStatus.BlinkMode = Led.LedBlinkMode.None;
                        this.ledAppletStatus.OffColor = Color.GreenYellow;
                        this.m_instrumentStateVal = global::ESP301.StandAlone.Properties.Resources.Ready;
                        this.m_statusVal = global::ESP301.StandAlone.Properties.Resources.Initialized;
                        if (this.m_Device.IsRemote())
                        {
                            this.EnableMoveBtnFrmMainTab();
                        }
                        this.SetButtonInitializeEnable(true, global::ESP301.StandAlone.Properties.Resources.MotorOFF);
                        this.SetGroupBoxCurrentValuesEnable(this.m_Device.IsRemote());
                        this.m_formInterface.StatusBarText = this.m_instrumentStateVal;
                    }
                    else
                    {
                        // Disabled: slow blink and caption MotorON. Motion is switched off, and
                        // the configuration values are enabled only in remote mode.
                        if (this.m_Device.IsDisabled())
                        {
                            this.ledAppletStatus.OnColor = Color.GreenYellow;
                            this.ledAppletStatus.OffColor = Color.Black;
                            this.ledAppletStatus.BlinkMode = Led.LedBlinkMode.Blink;
                            this.ledAppletStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 870);
                            this.m_instrumentStateVal = global::ESP301.StandAlone.Properties.Resources.Disable;
                            this.m_statusVal = global::ESP301.StandAlone.Properties.Resources.Not_Initialized;
                            this.DisableMoveBtnFrmMainTab();
                            this.SetButtonInitializeEnable(true, global::ESP301.StandAlone.Properties.Resources.MotorON);
                            this.SetGroupBoxCurrentValuesEnable(this.m_Device.IsRemote());
                            this.m_formInterface.StatusBarText = this.m_instrumentStateVal;
                        }
                    }
                }

                // BeginInvoke posts the tooltip update to the LED's UI thread and returns without
                // waiting for it.
                this.ledAppletStatus.BeginInvoke(this.ledAppletStatus.ToolTipDelegate, new Object[] { this.m_instrumentStateVal });

                if (this.m_eventChangeState != null)
                {
                    this.m_eventChangeState(this.buttonInitialize.Text, this.buttonInitialize.Enabled);
                }

                if (this.m_eventChangeLedState != null)
                {
                    this.m_eventChangeLedState(this.ledAppletStatus.OnColor, this.ledAppletStatus.OffColor, this.ledAppletStatus.BlinkMode, this.ledAppletStatus.BlinkInterval, this.ledAppletStatus.Enabled, this.m_instrumentStateVal);
                }
            }
            catch (Exception e)
            {
                // Errors here go only to the log, under a fixed source name. They are not shown in
                // the status list box, unlike errors passed to ReportExceptionAndStartPolling.
                this.m_formInterface.ConexLog.Error("ESP301", string.Format("Exception occured in {0}: {1}", MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        #endregion Device Event Handling


        #region MainControl UI events

        /// <summary>
        /// The FrontPanelButton Event handler 
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">The EventArgs.</param>
        private void buttonFrontPanel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Polling is stopped while the command is sent and started again after it. If a
                // call throws, the catch reports it and starts polling again.
                m_Device.StopPolling();
                // The caption names the mode the click switches to: the Remote caption sends
                // GotoRemoteState and any other caption sends GotoLocalState.
                // Device_FrontPanelStateChanged then sets the caption to the opposite mode.
                if (this.buttonFrontPanel.Text == global::ESP301.StandAlone.Properties.Resources.Remote)
                {
                    this.m_Device.GotoRemoteState();
                }
                else
                {
                    this.m_Device.GotoLocalState();
                }
                m_Device.StartPolling();
            }
            catch (Exception ex)
            {
                ReportExceptionAndStartPolling(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// The buttonInitialize_Click Event handler 
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">The EventArgs.</param>
        private void buttonInitialize_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_Device.StopPolling();
                // Dispatches on the caption last set by Device_ControllerStateChanged or
                // SetDefaultValues. Initialize starts a home search, MotorOFF disables the motor,
                // MotorON enables it and StopMotion halts motion; any other text sends nothing,
                // and polling is simply restarted.
                if (buttonInitialize.Text == global::ESP301.StandAlone.Properties.Resources.Initialize)
                {
                    this.m_Device.HomeSearch();
                }
                else if (buttonInitialize.Text == global::ESP301.StandAlone.Properties.Resources.MotorOFF)
                {
                    this.m_Device.GoToDisableState();
                    // CheckErrorInCommand receives an error message, a success message, a context
                    // text and the command mnemonic. UpdateControllerState then re-reads the
                    // controller state so the caption can follow it.
                    this.m_Device.CheckErrorInCommand(MethodBase.GetCurrentMethod().Name + " " + global::ESP301.StandAlone.Properties.Resources.Error_InCommandExecution, global::ESP301.StandAlone.Properties.Resources.ReadyToDisable, global::ESP301.StandAlone.Properties.Resources.ReadyToDisable, "MF");
                    this.m_Device.UpdateControllerState();
                }
                else if (buttonInitialize.Text == global::ESP301.StandAlone.Properties.Resources.MotorON)
                {
                    this.m_Device.ExitDisableState();
                    this.m_Device.CheckErrorInCommand(MethodBase.GetCurrentMethod().Name + " " + global::ESP301.StandAlone.Properties.Resources.Error_InCommandExecution, global::ESP301.StandAlone.Properties.Resources.DisableToReady, global::ESP301.StandAlone.Properties.Resources.DisableToReady, "MO");
                    this.m_Device.UpdateControllerState();
                }
                else if (buttonInitialize.Text == global::ESP301.StandAlone.Properties.Resources.StopMotion)
                {
                    // StopMotion pauses and restarts polling on its own before the StartPolling
                    // call below runs.
                    this.StopMotion();
                }
                this.m_Device.StartPolling();
            }
            catch (Exception ex)
            {
                ReportExceptionAndStartPolling(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// This function stops Motion
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event parameter</param>
        private void buttonStop_Click(object sender, System.EventArgs e)
        {
            this.StopMotion();
        }

        /// <summary>
        /// The buttonSetValues_Click Event handler 
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">The EventArgs.</param>
        private void buttonSetValues_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Polling stays paused for the whole write and re-read. It resumes at the end, or
                // through ReportExceptionAndStartPolling if something throws.
                this.m_Device.StopPolling();
                this.m_statusVal = global::ESP301.StandAlone.Properties.Resources.Communicating;

                // In any state other than ready or disabled, the values are written between
                // GoToConfiguration and ExitConfiguration. In the ready or disabled state they are
                // written directly.
                if (false == this.m_Device.IsReady() && !this.m_Device.IsDisabled())
                {
                    this.m_Device.GoToConfiguration();
                    this.SetValues();
                    this.m_Device.ExitConfiguration();
                }
                else
                {
                    this.SetValues();
                }

                // SetValues catches its own exceptions, so these re-reads of the limits and the
                // velocity still run after a bad entry or a failed command.
                this.m_Device.UpdateLimits();
                this.m_Device.UpdateVelocity();

                m_Device.StartPolling();
            }
            catch (Exception ex)
            {
                ReportExceptionAndStartPolling(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// The buttonMemorizeCurrentPosition_Click Event handler 
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">The EventArgs.</param>
        private void buttonMemorizeCurrentPosition_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Exceptions thrown by subscribers are caught here and not reported anywhere.
                if (this.m_memorizeCurrentPosition != null)
                {
                    this.m_memorizeCurrentPosition();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Home button Click Event handler
        /// </summary>
        /// <param name="sender">Object that generates the event.</param>
        /// <param name="e">Parameters describing the event.</param>
        private void btHome_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same home search as the Initialize caption branch, also run with polling paused.
                m_Device.StopPolling();
                this.m_Device.HomeSearch();
                m_Device.StartPolling();
            }
            catch (Exception ex)
            {
                ReportExceptionAndStartPolling(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion MainControl UI events

        #region MainControl private Functions

        /// <summary>
        /// This function Stops Motion
        /// </summary>
        private void StopMotion()
        {
            try
            {
                // Polling is paused around the stop so the stop command is sent on its own.
                this.m_Device.StopPolling();
                this.m_Device.StopMotion();
                // Stops the cycle run by the cyclic-motion group as well as the device's own
                // motion.
                this.groupBoxCMotion.StopCycle();
                this.m_Device.StartPolling();
            }
            catch (Exception ex)
            {
                ReportExceptionAndStartPolling(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Shows and logs an exception from a command and starts polling again, which the command
        /// had stopped.
        /// </summary>
        private void ReportExceptionAndStartPolling(string method, Exception ex)
        {
            // Shared by the catch of every command handler. The message goes to the status list
            // box and to the log under the host's LogSource, then polling restarts because the
            // handler had stopped it before the failing call.
            string message = string.Format("Exception occured in {0}: {1}", method, ex.Message);
            this.m_formInterface.InsertTextInStatusListBox(message);
            this.m_formInterface.ConexLog.Error(this.m_formInterface.LogSource, message);
            this.m_Device.StartPolling();
        }

        /// <summary>
        /// Sends each entry that is non-empty and differs from its read-out. When
        /// CheckErrorInCommand accepts the command, the value moves into the read-out and the entry
        /// is cleared. The comparison is on trimmed text, so entering "5.0" while the read-out
        /// shows "5" still sends the value.
        /// </summary>
        private void SetValues()
        {
            // A single try covers all three values. If one entry fails to parse or a device call
            // throws, the values after it are not sent and the error is shown.
            try
            {
                if ((false == string.IsNullOrEmpty(textBoxMinRun.Text.Trim())) && (this.textBoxMinRun.Text.Trim() != this.textBoxCurrMinLimit.Text.Trim())) // if different
                {
                    // Parsed with the current culture's number format, which matches the decimal
                    // separator NumericTextbox lets through.
                    double minRunVal = Convert.ToDouble(this.textBoxMinRun.Text.Trim(), CultureInfo.CurrentCulture.NumberFormat);
                    this.m_Device.SetLeftEndOfRun(minRunVal);
                    if (this.m_Device.CheckErrorInCommand(global::ESP301.StandAlone.Properties.Resources.Error_MinRunLimit_Set, global::ESP301.StandAlone.Properties.Resources.MinRunLimit_Set_Success, global::ESP301.StandAlone.Properties.Resources.SetValues, global::ESP301.StandAlone.Properties.Resources.SL))
                    {
                        // Reuses Device_LimitChanged to update both read-outs and the slide range,
                        // keeping the current maximum.
                        this.Device_LimitChanged(0, Convert.ToDouble(textBoxMinRun.Text.Trim()), Convert.ToDouble(textBoxCurrMaxLimit.Text));
                        // Clearing the entry raises TextChanged, which disables the Set button if
                        // the other two entries are empty as well.
                        textBoxMinRun.Text = string.Empty;

                    }
                }

                // Same rule for the maximum: it is skipped when empty or when its trimmed text
                // equals the current maximum read-out.
                if ((false == string.IsNullOrEmpty(textBoxMaxRun.Text.Trim())) && (this.textBoxMaxRun.Text.Trim() != this.textBoxCurrMaxLimit.Text.Trim()))
                {
                    double maxRunVal = Convert.ToDouble(this.textBoxMaxRun.Text.Trim(), CultureInfo.CurrentCulture.NumberFormat);
                    this.m_Device.SetRightEndOfRun(maxRunVal);
                    if (this.m_Device.CheckErrorInCommand(global::ESP301.StandAlone.Properties.Resources.Error_MaxRunLimit_Set, global::ESP301.StandAlone.Properties.Resources.MaxRunLimit_Set_Success, global::ESP301.StandAlone.Properties.Resources.SetValues, global::ESP301.StandAlone.Properties.Resources.SR))
                    {
                        // Mirror of the minimum case: the current minimum is kept and the new
                        // maximum is applied.
                        this.Device_LimitChanged(0, Convert.ToDouble(textBoxCurrMinLimit.Text), Convert.ToDouble(textBoxMaxRun.Text.Trim()));
                        textBoxMaxRun.Text = string.Empty;
                    }
                }

                // Velocity is compared with the velocity read-out, which VelocityTextBox fills
                // from the VelocityChanged event.
                if ((false == string.IsNullOrEmpty(textBoxVelocity.Text.Trim())) && (this.textBoxVelocity.Text.Trim() != this.textBoxCurrVelocity.Text.Trim()))
                {

                    // The entry is parsed before SetVelocity is called, so text that fails to
                    // parse sends nothing for velocity.
                    this.m_Device.SetVelocity(Convert.ToDouble(textBoxVelocity.Text.Trim()));
                    if (this.m_Device.CheckErrorInCommand(global::ESP301.StandAlone.Properties.Resources.Error_Velocity_Set, global::ESP301.StandAlone.Properties.Resources.Velocity_Set_Success, global::ESP301.StandAlone.Properties.Resources.SetValues, global::ESP301.StandAlone.Properties.Resources.VA))
                    {
                        // The trimmed entry text is copied into the read-out as typed, without
                        // reformatting.
                        this.textBoxCurrVelocity.Text = this.textBoxVelocity.Text.Trim();
                        this.textBoxVelocity.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                this.m_formInterface.InsertTextInStatusListBox(string.Format("Exception occured in {0}: {1}", MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Disables the motion controls on MainControl.
        /// </summary>
        private void DisableMoveBtnFrmMainTab()
        {
            // The enable and disable helpers always switch both motion groups together.
            this.groupBoxCMotion.SetEnabled(false);
            this.groupBoxIMotion.SetEnabled(false);
        }

        /// <summary>
        /// Enables the motion controls on MainControl.
        /// </summary>
        private void EnableMoveBtnFrmMainTab()
        {
            this.groupBoxCMotion.SetEnabled(true);
            this.groupBoxIMotion.SetEnabled(true);
        }

        /// <summary>
        /// Enables the Set button when any of the value textBoxes holds text.
        /// </summary>
        private void EnableSetBtnFrmMainTab()
        {
            try
            {
                // Whitespace counts as empty. For example, "  " in all three boxes leaves Set
                // disabled, while "3" in any one box enables it.
                if ((this.textBoxMinRun.Text.Trim() == string.Empty) &&
                    (this.textBoxMaxRun.Text.Trim() == string.Empty) && (this.textBoxVelocity.Text.Trim() == string.Empty))
                {
                    this.buttonSetValues.Enabled = false;

                }
                else
                {
                    this.buttonSetValues.Enabled = true;
                }
            }
            catch
            {

            }
        }

        #endregion MainControl private Functions

        #region Delegate functions

        /// <summary>
        /// Each Set… helper below follows one pattern. Called off the UI thread, it re-invokes
        /// itself through its callback with Invoke, which blocks until the UI thread has run it;
        /// otherwise it writes the control directly.
        /// </summary>
        delegate void SetGroupBoxCurrentValuesEnableCallback(bool bEnabled);
        /// <summary>
        /// Sets state of Current Values groupbox
        /// </summary>
        /// <param name="bEnabled">bool variable</param>
        private void SetGroupBoxCurrentValuesEnable(bool bEnabled)
        {
            // Checks the control being changed. When true, the same call is repeated on the UI
            // thread with the same argument.
            if (this.groupBoxCurrentValues.InvokeRequired)
            {
                SetGroupBoxCurrentValuesEnableCallback del = new SetGroupBoxCurrentValuesEnableCallback(SetGroupBoxCurrentValuesEnable);
                this.Invoke(del, new Object[] { bEnabled });

            }
            else
            {
                this.groupBoxCurrentValues.Enabled = bEnabled;
            }

        }

        delegate void SetButtonInitializeEnableCallback(bool bEnabled, string text);
        /// <summary>
        /// Sets state of Initialize button
        /// </summary>
        /// <param name="bEnabled">bool variable</param>
        ///<param name="text">string</param>
        private void SetButtonInitializeEnable(bool bEnabled, string text)
        {
            // Caption and enabled flag change together, so the caption that buttonInitialize_Click
            // reads always matches the state shown.
            if (this.buttonInitialize.InvokeRequired)
            {
                SetButtonInitializeEnableCallback del = new SetButtonInitializeEnableCallback(SetButtonInitializeEnable);
                this.Invoke(del, new Object[] { bEnabled, text });

            }
            else
            {
                this.buttonInitialize.Enabled = bEnabled;
                this.buttonInitialize.Text = text;
            }

        }

        delegate void SetButtonHomeEnableCallback(bool bEnabled);
        /// <summary>
        /// Sets state of Home button
        /// </summary>
        /// <param name="bEnabled">bool variable</param>
        private void SetButtonHomeEnable(bool bEnabled)
        {
            if (this.btHome.InvokeRequired)
            {
                SetButtonHomeEnableCallback del = new SetButtonHomeEnableCallback(SetButtonHomeEnable);
                this.Invoke(del, new Object[] { bEnabled });

            }
            else
            {
                this.btHome.Enabled = bEnabled;
            }

        }


        delegate void SetbuttonMemorizeCurrentPositionEnableCallback(bool bEnabled);
        /// <summary>
        /// Sets state of Memorize Position button
        /// </summary>
        /// <param name="bEnabled">bool variable</param>
        private void SetbuttonMemorizeCurrentPositionEnable(bool bEnabled)
        {
            if (this.buttonMemorizeCurrentPosition.InvokeRequired)
            {
                SetbuttonMemorizeCurrentPositionEnableCallback del = new SetbuttonMemorizeCurrentPositionEnableCallback(SetbuttonMemorizeCurrentPositionEnable);
                this.Invoke(del, new Object[] { bEnabled });

            }
            else
            {
                this.buttonMemorizeCurrentPosition.Enabled = bEnabled;
            }

        }
        /// <summary>
        /// Sets text of Home button
        /// </summary>
        /// <param name="text">string of the text</param>
        private void SetButtonHomeEnable(string text)
        {
            if (this.btHome.InvokeRequired)
            {
                SetButtonHomeEnableCallback del = new SetButtonHomeEnableCallback(SetButtonHomeEnable);
                this.Invoke(del, new Object[] { text });

            }
            else
            {
                this.btHome.Text = text;
            }
        }

        delegate void SetButtonFrontPanelEnableCallback(bool bEnabled, string text);
        /// <summary>
        /// Sets state of Front Panel button
        /// </summary>
        /// <param name="bEnabled">bool variable</param>
        ///<param name="text">string</param>
        private void SetbuttonFrontPanelEnable(bool bEnabled, string text)
        {
            if (this.buttonInitialize.InvokeRequired)
            {
                SetButtonFrontPanelEnableCallback del = new SetButtonFrontPanelEnableCallback(SetbuttonFrontPanelEnable);
                this.Invoke(del, new Object[] { bEnabled, text });

            }
            else
            {
                this.buttonFrontPanel.Enabled = bEnabled;
                this.buttonFrontPanel.Text = text;
            }

        }

        delegate void SetTextBoxPositionCallback(string text);
        /// <summary>
        /// Sets text of Current Position TextBox
        /// </summary>
        /// <param name="text">string of the text</param>
        private void SetTextBoxPosition(string text)
        {
            if (this.buttonInitialize.InvokeRequired)
            {
                SetTextBoxPositionCallback del = new SetTextBoxPositionCallback(SetTextBoxPosition);
                this.Invoke(del, new Object[] { text });

            }
            else
            {
                this.textBoxPosition.Text = text;
            }
        }

        #endregion Delegate functions

        #region Private Functions for Textbox Control

        /// <summary>
        /// Validates Key Press event
        /// </summary>
        /// <param name="sender">Object that generates the event.</param>
        /// <param name="e">The key Press event parameters</param>
        /// <param name="allowDecimal">Flag indicates whether to allow to enter decimal values</param>
        private void NumericTextbox(object sender, System.Windows.Forms.KeyPressEventArgs  e, bool allowDecimal)
        {
            // Filters keystrokes. Digits and control keys such as Backspace always pass. With
            // allowDecimal, the culture's decimal separator and '-' also pass, but a second
            // separator is refused. Setting Handled drops the key; for example, with "." as
            // separator and "1.5" in the box, typing "." or "a" is dropped and "-" passes.
            if (allowDecimal == true)
            {
                string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    if (e.KeyChar.ToString() != decimalSeparator && e.KeyChar != '-')
                    {
                        e.Handled = true;
                    }
                }

                // Runs even for keys already refused above; it only adds the duplicate-separator
                // rule.
                if (e.KeyChar.ToString() == decimalSeparator && (sender as TextBox).Text.IndexOf(decimalSeparator) > -1)
                {
                    e.Handled = true;
                }
            }
            else
            {
                // Integer-only mode lets digits, control keys and '-' through.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Event handler for the TextChanged event of the value textboxes
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">EventArgs.</param>
        private void textBox_TextChanged(object sender, System.EventArgs e)
        {
            // All three entry boxes share this handler, so Set tracks whether any of them holds
            // text.
            this.EnableSetBtnFrmMainTab();
        }

        /// <summary>
        /// Event handler for Velocity Textbox KeyPress event
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">KeyPressEventArgs.</param>
        private void textBoxVelocity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All three entry boxes accept decimal values.
            NumericTextbox(sender, e, true);
        }

        /// <summary>
        /// Event handler for MinRun Textbox KeyPress event
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">KeyPressEventArgs.</param>
        private void textBoxMinRun_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericTextbox(sender, e, true);
        }

        /// <summary>
        /// Event handler for MaxRun Textbox KeyPress event
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">KeyPressEventArgs.</param>
        private void textBoxMaxRun_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericTextbox(sender, e, true);
        }

        #endregion Private Functions for Textbox Control

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing, the components held in the container are released before the base
            // class cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the control from top to bottom: the command buttons, the current position row,
        /// the incremental motion group, the cyclic motion group, and the configuration values. Set
        /// starts disabled, and the read-outs are read-only and show "0" until device events fill
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxInit = new System.Windows.Forms.GroupBox();
            this.buttonFrontPanel = new System.Windows.Forms.Button();
            this.btHome = new System.Windows.Forms.Button();
            this.buttonMemorizeCurrentPosition = new System.Windows.Forms.Button();
            this.buttonInitialize = new System.Windows.Forms.Button();
            this.groupBoxCPosition = new System.Windows.Forms.GroupBox();
            this.slideCurrentPosition = new Pelrevan.ESP301.AppletToolBox.Slide();
            this.ledAppletStatus = new Pelrevan.ESP301.AppletToolBox.StateLed();
            this.textBoxPosition = new Pelrevan.ESP301.AppletToolBox.PositionTextBox();
            this.groupBoxCurrentValues = new System.Windows.Forms.GroupBox();
            this.textBoxVelocity = new System.Windows.Forms.TextBox();
            this.textBoxCurrVelocity = new Pelrevan.ESP301.AppletToolBox.VelocityTextBox();
            this.labelVelocity = new System.Windows.Forms.Label();
            this.buttonSetValues = new System.Windows.Forms.Button();
            this.textBoxMaxRun = new System.Windows.Forms.TextBox();
            this.textBoxCurrMaxLimit = new System.Windows.Forms.TextBox();
            this.textBoxMinRun = new System.Windows.Forms.TextBox();
            this.textBoxCurrMinLimit = new System.Windows.Forms.TextBox();
            this.labelCurrMaxLimit = new System.Windows.Forms.Label();
            this.labelCurrMinlimit = new System.Windows.Forms.Label();
            this.groupBoxCMotion = new Pelrevan.ESP301.CommonApplet.AppletToolBox.Controls.CyclicMotionGroupControl();
            this.groupBoxIMotion = new Pelrevan.ESP301.AppletToolBox.IncrementalMotionGroupControl();
            this.groupBoxInit.SuspendLayout();
            this.groupBoxCPosition.SuspendLayout();
            this.groupBoxCurrentValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInit
            // 
            this.groupBoxInit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInit.Controls.Add(this.buttonFrontPanel);
            this.groupBoxInit.Controls.Add(this.btHome);
            this.groupBoxInit.Controls.Add(this.buttonMemorizeCurrentPosition);
            this.groupBoxInit.Controls.Add(this.buttonInitialize);
            this.groupBoxInit.Location = new System.Drawing.Point(3, 3);
            this.groupBoxInit.Name = "groupBoxInit";
            this.groupBoxInit.Size = new System.Drawing.Size(444, 45);
            this.groupBoxInit.TabIndex = 9;
            this.groupBoxInit.TabStop = false;
            this.groupBoxInit.Text = "Initialization and Configuration";
            // 
            // buttonFrontPanel
            // 
            this.buttonFrontPanel.Location = new System.Drawing.Point(22, 16);
            this.buttonFrontPanel.Name = "buttonFrontPanel";
            this.buttonFrontPanel.Size = new System.Drawing.Size(95, 23);
            this.buttonFrontPanel.TabIndex = 6;
            this.buttonFrontPanel.Text = "Local mode";
            this.buttonFrontPanel.UseVisualStyleBackColor = true;
            this.buttonFrontPanel.Click += new System.EventHandler(this.buttonFrontPanel_Click);
            // 
            // btHome
            // 
            this.btHome.Location = new System.Drawing.Point(248, 16);
            this.btHome.Name = "btHome";
            this.btHome.Size = new System.Drawing.Size(75, 23);
            this.btHome.TabIndex = 5;
            this.btHome.Text = "Home";
            this.btHome.UseVisualStyleBackColor = true;
            this.btHome.Click += new System.EventHandler(this.btHome_Click);
            // 
            // buttonMemorizeCurrentPosition
            // 
            this.buttonMemorizeCurrentPosition.Location = new System.Drawing.Point(345, 16);
            this.buttonMemorizeCurrentPosition.Name = "buttonMemorizeCurrentPosition";
            this.buttonMemorizeCurrentPosition.Size = new System.Drawing.Size(75, 23);
            this.buttonMemorizeCurrentPosition.TabIndex = 4;
            this.buttonMemorizeCurrentPosition.Text = "Save Pos.";
            this.buttonMemorizeCurrentPosition.UseVisualStyleBackColor = true;
            this.buttonMemorizeCurrentPosition.Click += new System.EventHandler(this.buttonMemorizeCurrentPosition_Click);
            // 
            // buttonInitialize
            // 
            this.buttonInitialize.Location = new System.Drawing.Point(132, 16);
            this.buttonInitialize.Name = "buttonInitialize";
            this.buttonInitialize.Size = new System.Drawing.Size(96, 23);
            this.buttonInitialize.TabIndex = 0;
            this.buttonInitialize.Text = "Turn Motor ON";
            this.buttonInitialize.UseVisualStyleBackColor = true;
            this.buttonInitialize.Click += new System.EventHandler(this.buttonInitialize_Click);
            // 
            // groupBoxCPosition
            // 
            this.groupBoxCPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCPosition.Controls.Add(this.slideCurrentPosition);
            this.groupBoxCPosition.Controls.Add(this.ledAppletStatus);
            this.groupBoxCPosition.Controls.Add(this.textBoxPosition);
            this.groupBoxCPosition.Location = new System.Drawing.Point(3, 50);
            this.groupBoxCPosition.Name = "groupBoxCPosition";
            this.groupBoxCPosition.Size = new System.Drawing.Size(444, 63);
            this.groupBoxCPosition.TabIndex = 11;
            this.groupBoxCPosition.TabStop = false;
            this.groupBoxCPosition.Text = "Current Position";
            // 
            // slideCurrentPosition
            // 
            this.slideCurrentPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slideCurrentPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.slideCurrentPosition.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.FillBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.FillColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.Location = new System.Drawing.Point(4, 13);
            this.slideCurrentPosition.Name = "slideCurrentPosition";
            this.slideCurrentPosition.PointerColor = System.Drawing.SystemColors.ControlText;
            this.slideCurrentPosition.Size = new System.Drawing.Size(301, 44);
            this.slideCurrentPosition.TabIndex = 29;
            this.slideCurrentPosition.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.slideCurrentPosition.Value = 0;
            // 
            // ledAppletStatus
            // 
            this.ledAppletStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ledAppletStatus.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.ledAppletStatus.Location = new System.Drawing.Point(401, 19);
            this.ledAppletStatus.Name = "ledAppletStatus";
            this.ledAppletStatus.OffColor = System.Drawing.Color.Empty;
            this.ledAppletStatus.OnColor = System.Drawing.Color.Empty;
            this.ledAppletStatus.Size = new System.Drawing.Size(30, 30);
            this.ledAppletStatus.TabIndex = 28;
            // 
            // textBoxPosition
            // 
            this.textBoxPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPosition.Location = new System.Drawing.Point(315, 24);
            this.textBoxPosition.Name = "textBoxPosition";
            this.textBoxPosition.ReadOnly = true;
            this.textBoxPosition.Size = new System.Drawing.Size(78, 20);
            this.textBoxPosition.TabIndex = 13;
            this.textBoxPosition.Text = "0";
            // 
            // groupBoxCurrentValues
            // 
            this.groupBoxCurrentValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCurrentValues.Controls.Add(this.textBoxVelocity);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxCurrVelocity);
            this.groupBoxCurrentValues.Controls.Add(this.labelVelocity);
            this.groupBoxCurrentValues.Controls.Add(this.buttonSetValues);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxMaxRun);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxCurrMaxLimit);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxMinRun);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxCurrMinLimit);
            this.groupBoxCurrentValues.Controls.Add(this.labelCurrMaxLimit);
            this.groupBoxCurrentValues.Controls.Add(this.labelCurrMinlimit);
            this.groupBoxCurrentValues.Location = new System.Drawing.Point(4, 249);
            this.groupBoxCurrentValues.Name = "groupBoxCurrentValues";
            this.groupBoxCurrentValues.Size = new System.Drawing.Size(443, 57);
            this.groupBoxCurrentValues.TabIndex = 16;
            this.groupBoxCurrentValues.TabStop = false;
            this.groupBoxCurrentValues.Text = "Motion Configuration Values";
            // 
            // textBoxVelocity
            // 
            this.textBoxVelocity.Location = new System.Drawing.Point(63, 32);
            this.textBoxVelocity.Name = "textBoxVelocity";
            this.textBoxVelocity.Size = new System.Drawing.Size(49, 20);
            this.textBoxVelocity.TabIndex = 20;
            this.textBoxVelocity.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxVelocity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxVelocity_KeyPress);
            // 
            // textBoxCurrVelocity
            // 
            this.textBoxCurrVelocity.Location = new System.Drawing.Point(13, 32);
            this.textBoxCurrVelocity.Name = "textBoxCurrVelocity";
            this.textBoxCurrVelocity.ReadOnly = true;
            this.textBoxCurrVelocity.Size = new System.Drawing.Size(49, 20);
            this.textBoxCurrVelocity.TabIndex = 21;
            this.textBoxCurrVelocity.Text = "0";
            // 
            // labelVelocity
            // 
            this.labelVelocity.AutoSize = true;
            this.labelVelocity.Location = new System.Drawing.Point(13, 15);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(53, 13);
            this.labelVelocity.TabIndex = 22;
            this.labelVelocity.Text = "Velocity : ";
            // 
            // buttonSetValues
            // 
            this.buttonSetValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetValues.Enabled = false;
            this.buttonSetValues.Location = new System.Drawing.Point(383, 28);
            this.buttonSetValues.Name = "buttonSetValues";
            this.buttonSetValues.Size = new System.Drawing.Size(47, 23);
            this.buttonSetValues.TabIndex = 19;
            this.buttonSetValues.Text = "Set";
            this.buttonSetValues.UseVisualStyleBackColor = true;
            this.buttonSetValues.Click += new System.EventHandler(this.buttonSetValues_Click);
            // 
            // textBoxMaxRun
            // 
            this.textBoxMaxRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMaxRun.Location = new System.Drawing.Point(317, 32);
            this.textBoxMaxRun.Name = "textBoxMaxRun";
            this.textBoxMaxRun.Size = new System.Drawing.Size(48, 20);
            this.textBoxMaxRun.TabIndex = 6;
            this.textBoxMaxRun.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxMaxRun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMaxRun_KeyPress);
            // 
            // textBoxCurrMaxLimit
            // 
            this.textBoxCurrMaxLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCurrMaxLimit.Location = new System.Drawing.Point(263, 32);
            this.textBoxCurrMaxLimit.Name = "textBoxCurrMaxLimit";
            this.textBoxCurrMaxLimit.ReadOnly = true;
            this.textBoxCurrMaxLimit.Size = new System.Drawing.Size(48, 20);
            this.textBoxCurrMaxLimit.TabIndex = 18;
            this.textBoxCurrMaxLimit.Text = "0";
            // 
            // textBoxMinRun
            // 
            this.textBoxMinRun.Location = new System.Drawing.Point(187, 32);
            this.textBoxMinRun.Name = "textBoxMinRun";
            this.textBoxMinRun.Size = new System.Drawing.Size(48, 20);
            this.textBoxMinRun.TabIndex = 4;
            this.textBoxMinRun.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxMinRun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMinRun_KeyPress);
            // 
            // textBoxCurrMinLimit
            // 
            this.textBoxCurrMinLimit.Location = new System.Drawing.Point(134, 32);
            this.textBoxCurrMinLimit.Name = "textBoxCurrMinLimit";
            this.textBoxCurrMinLimit.ReadOnly = true;
            this.textBoxCurrMinLimit.Size = new System.Drawing.Size(48, 20);
            this.textBoxCurrMinLimit.TabIndex = 14;
            this.textBoxCurrMinLimit.Text = "0";
            // 
            // labelCurrMaxLimit
            // 
            this.labelCurrMaxLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrMaxLimit.AutoSize = true;
            this.labelCurrMaxLimit.Location = new System.Drawing.Point(261, 15);
            this.labelCurrMaxLimit.Name = "labelCurrMaxLimit";
            this.labelCurrMaxLimit.Size = new System.Drawing.Size(111, 13);
            this.labelCurrMaxLimit.TabIndex = 17;
            this.labelCurrMaxLimit.Text = "Maximum end of run : ";
            // 
            // labelCurrMinlimit
            // 
            this.labelCurrMinlimit.AutoSize = true;
            this.labelCurrMinlimit.Location = new System.Drawing.Point(134, 15);
            this.labelCurrMinlimit.Name = "labelCurrMinlimit";
            this.labelCurrMinlimit.Size = new System.Drawing.Size(108, 13);
            this.labelCurrMinlimit.TabIndex = 16;
            this.labelCurrMinlimit.Text = "Minimum end of run : ";
            // 
            // groupBoxCMotion
            // 
            this.groupBoxCMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCMotion.Device = null;
            this.groupBoxCMotion.Location = new System.Drawing.Point(3, 164);
            this.groupBoxCMotion.Name = "groupBoxCMotion";
            this.groupBoxCMotion.Size = new System.Drawing.Size(444, 82);
            this.groupBoxCMotion.TabIndex = 15;
            // 
            // groupBoxIMotion
            // 
            this.groupBoxIMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIMotion.Device = null;
            this.groupBoxIMotion.Location = new System.Drawing.Point(3, 114);
            this.groupBoxIMotion.Name = "groupBoxIMotion";
            this.groupBoxIMotion.Size = new System.Drawing.Size(444, 49);
            this.groupBoxIMotion.TabIndex = 14;
            // 
            // MainControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxCurrentValues);
            this.Controls.Add(this.groupBoxCMotion);
            this.Controls.Add(this.groupBoxIMotion);
            this.Controls.Add(this.groupBoxCPosition);
            this.Controls.Add(this.groupBoxInit);
            this.Name = "MainControl";
            this.Size = new System.Drawing.Size(453, 311);
            this.groupBoxInit.ResumeLayout(false);
            this.groupBoxCPosition.ResumeLayout(false);
            this.groupBoxCPosition.PerformLayout();
            this.groupBoxCurrentValues.ResumeLayout(false);
            this.groupBoxCurrentValues.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
