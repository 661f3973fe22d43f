using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Pelrevan.ESP301;
using Pelrevan.ESP301.AppletFormHandler;
using Pelrevan.ESP301.AppletFormInterface;
using CommandInterfaceESP301;
using ESP301.StandAlone.Properties;

namespace Pelrevan.ESP301
{
    #region DeviceInterface


    public class DeviceInterface : ICyclicMotionDeviceInterface, IErrorManagerDeviceInterface,
                                   IMoveableDeviceInterface, IAxisDeviceInterface, IJogDeviceInterface
    {

        /// <summary>
        ///     Define usb baudrate for this device type
        /// </summary>
        private const Int32 USB_BAUDRATE = 921600; // Baud rate in Bauds (921600 for plug, 19200 for rs232)

        /// <summary>
        ///     Reference to the form interface
        /// </summary>
        private IAppletBaseForm m_formInterface;

        /// <summary>
        ///     Instance of communication interface
        /// </summary>
        private CommandInterfaceESP301.ESP301 m_ConexInterface;

        /// <summary>
        ///     Parameter set if communication is stopped
        /// </summary>
        public bool m_CommunicationIsStopped;

        /// <summary>
        /// Number of axis controlled by this interface
        /// </summary>
        private Int32 m_axisNumber = 1;

        #region Parameters

        /// <summary>
        ///     Instrument baudrate
        /// </summary>
        private Int32 m_iBaudrate = USB_BAUDRATE;

        /// <summary>
        ///     Controller status
        /// </summary>
        private int m_currentFrontPanelState = int.MinValue;

        /// <summary>
        ///     Instrument state
        /// </summary>
        private int m_axisState = -1;

        /// <summary>
        ///     Axis is move
        /// </summary>
        private int m_axisInMotion = -1;

        /// <summary>
        ///     Current error message
        /// </summary>
        private string m_currentControllerError = string.Empty;

        /// <summary>
        ///     Current global position
        /// </summary>
        private double m_currentPosition;

        /// <summary>
        ///     Current axis velocity
        /// </summary>
        private double m_currentVelocity;

        /// <summary>
        ///     Current axis maximum velocity
        /// </summary>
        private double m_currentMaxVelocity;

        /// <summary>
        ///     Current left end of run
        /// </summary>
        private double m_leftEndOfRun;

        /// <summary>
        ///     Current right end of run
        /// </summary>
        private double m_rightEndOfRun;

        /// <summary>
        ///     Flag the polling function
        /// </summary>
        private bool m_pollingFlag;

        /// <summary>
        ///     Polling thread is currently busy
        /// </summary>
        private bool m_pollingThreadBusy;

        /// <summary>
        ///     Polling thread
        /// </summary>
        private Thread m_threadPolling;

        /// <summary>
        ///     Reference position
        /// </summary>
        private double m_referencePosition;

        /// <summary>
        ///     String format to display numeric values
        /// </summary>
        private string m_strPrecisionFormat = "F6";

        /// <summary>
        ///     Current firmware version
        /// </summary>
        private string m_controllerVersion = string.Empty;
        #endregion

        #region MotorParameters

        /// <summary>
        ///     Count number of trial when driver return limit
        /// </summary>
        private int m_limitCounter = 5;
        #endregion

        /// <summary>
        ///     List of axis progress in motion
        /// </summary>
        #region enum
        public enum ProgressCode
        {
            queryState = 1,
            queryPosition = 2,
            queryVelocity = 3,
            queryLimit = 4
        };
        #endregion

        #region Constants
        /// <summary>
        ///     Status : Moving
        /// </summary>
        private const string STR_STATUS_MOVING = "Moving";
        #endregion

        #region Event Handler
        private event ChangedConnectionHandler m_ConnectionChanged = null;
        /// <summary>
        /// Private backing delegates so the public events can be raised from this class and checked
        /// for null before each call.
        /// </summary>
        private event ChangedAxisStateHandler m_ControllerStateChanged = null;
        private event ChangedLimitHandler m_LimitChanged = null;
        private event ChangedPositionHandler m_PositionChanged = null;
        private event ChangedDoubleHandler m_VelocityChanged = null;
        private event ChangedDoubleHandler m_MaxVelocityChanged = null;
        private event ChangedStateLCHandler m_FrontPanelStateChanged = null;
        #endregion

        /// <summary>
        ///     Monitor the connection state when changed
        /// </summary>
        public event ChangedConnectionHandler ConnectionChanged
        {
			add
			{
                m_ConnectionChanged += value;
			}
			remove
			{
                m_ConnectionChanged -= value;
			}
        }

        /// <summary>
        ///  LocalOrRemote state has changed
        /// </summary>
        public event ChangedStateLCHandler FrontPanelStateChanged
        {
			add
			{
                m_FrontPanelStateChanged += value;
			}
			remove
			{
                m_FrontPanelStateChanged -= value;
			}
        }

        /// <summary>
        ///     Monitor the controller state when changed
        /// </summary>
        public event ChangedAxisStateHandler ControllerStateChanged
        {
			add
			{
                m_ControllerStateChanged += value;
			}
			remove
			{
                m_ControllerStateChanged -= value;
			}
        }

        /// <summary>
        ///     Monitor the velocity when changed
        /// </summary>
        public event ChangedDoubleHandler VelocityChanged
        {
			add
			{
                m_VelocityChanged += value;
			}
			remove
			{
                m_VelocityChanged -= value;
			}
        }

        /// <summary>
        ///     Monitor the max velocity when changed
        /// </summary>
        public event ChangedDoubleHandler MaxVelocityChanged
        {
			add
			{
                m_MaxVelocityChanged += value;
			}
			remove
			{
                m_MaxVelocityChanged -= value;
			}
        }

        /// <summary>
        ///     Monitor the range limit when changed
        /// </summary>
        public event ChangedLimitHandler LimitChanged
        {
			add
			{
                m_LimitChanged += value;
			}
			remove
			{
                m_LimitChanged -= value;
			}
        }

        /// <summary>
        ///     Monitor the current axis position
        /// </summary>
        public event ChangedPositionHandler PositionChanged
        {
			add
			{
                m_PositionChanged += value;
			}
			remove
			{
                m_PositionChanged -= value;
			}
        }

        /// <summary>
        /// Axis number controlled by this interface
        /// </summary>
        public int AxisNumber
        {
            get { return m_axisNumber; }
            set { m_axisNumber = value; }
        }

        /// <summary>
        ///     Current firmware version
        /// </summary>
        public string ControllerVersion
        {
            get { return m_controllerVersion; }
            set { m_controllerVersion = value; }
        }

        /// <summary>
        ///     Current motor reference position
        /// </summary>
        public double ReferencePosition
        {
            get { return m_referencePosition; }
            set { m_referencePosition = value; }
        }

        /// <summary>
        ///     Current motor position
        /// </summary>
        public double CurrentPosition
        {
            get { return m_currentPosition; }
            set { m_currentPosition = value; }
        }

        /// <summary>
        ///     Current driver state
        /// </summary>
        public int ControllerState
        {
            get { return m_axisState; }
            set { m_axisState = value; }
        }

        /// <summary>
        ///     Current driver state
        /// </summary>
        public int MotionState
        {
            get { return m_axisInMotion; }
            set { m_axisInMotion = value; }
        }

        /// <summary>
        ///     Current error message
        /// </summary>
        public string CurrentControllerError
        {
            get { return m_currentControllerError; }
            set { m_currentControllerError = value; }
        }

        /// <summary>
        ///     Current motor velocity
        /// </summary>
        public double Velocity
        {
            get { return m_currentVelocity; }
            set { m_currentVelocity = value; }
        }

        /// <summary>
        ///     Current motor velocity
        /// </summary>
        public double VelocityMax
        {
            get { return m_currentMaxVelocity; }
            set { m_currentMaxVelocity = value; }
        }

        /// <summary>
        ///     Current motor range limit (left part)
        /// </summary>
        public double LeftEndOfRun
        {
            get { return m_leftEndOfRun; }
            set { m_leftEndOfRun = value; }
        }

        /// <summary>
        ///     Current motor range limit (right part)
        /// </summary>
        public double RightEndOfRun
        {
            get { return m_rightEndOfRun; }
            set { m_rightEndOfRun = value; }
        }

        /// <summary>
        ///     Gets interface state
        /// </summary>
        public Boolean IsOpened
        {
            get { return !m_CommunicationIsStopped; }
        }

        /// <summary>
        ///     Polling interval of the communication thread
        /// </summary>
        public int PollingInterval { get; set; }

        /// <summary>
        ///     Specifies the Form interface 
        /// </summary>
        public IAppletBaseForm FormInterface
        {
            set
            {
                m_formInterface = value;
            }
        }

        /// <summary>
        ///     Name of the device (Conex, Conex AG,...)
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        ///     Device key (SN number)
        /// </summary>
        public string InstrumentKey { get; set; }

        /// <summary>
        ///     Constructor
        /// </summary>
        public DeviceInterface(string shortName)
        {
            this.ShortName = shortName;
        }
     
        public Boolean InitializeApplet(string deviceKey, out string error)
        {
            bool success = false;

            // The interface counts as closed until Connect has opened the instrument and checked
            // its type.
            m_CommunicationIsStopped = true;
            m_controllerVersion = string.Empty;
            error = string.Empty;

            try
            {
                //Retrieve device key
                InstrumentKey = deviceKey;

                // Initialize Conex
                m_ConexInterface = new CommandInterfaceESP301.ESP301(this.m_formInterface.ConexLog);

                // If the form interface is not set yet, the constructor call above throws. The
                // catch block then also dereferences m_formInterface.
                if (m_ConexInterface != null)
                {
                    success = Connect();
                }

            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in InitializeApplet. Message = " + ex.Message);
                success = false;
            }

            return success;
        }

        /// <summary>
        ///     Start permanent polling 
        /// </summary>
        public void StartPolling()
        {
            // A new thread is only started when none is flagged as looping and the interface is
            // open. m_pollingFlag is set inside poll itself, so two quick calls can both pass this
            // check before the first thread sets the flag.
            if (!m_pollingFlag && IsOpened)
            {
                if (m_pollingThreadBusy)
                {
                    Thread.Sleep(50);
                }
                //Create a thread to poll device if there isnt any
                m_pollingThreadBusy = false;
                // poll takes an object parameter so it matches ParameterizedThreadStart. Start()
                // is called without an argument, so obj is always null.
                m_threadPolling = new Thread(poll);
                m_threadPolling.IsBackground = true;
                m_threadPolling.Start();
            }
        }

        /// <summary>
        ///     Stop permanent polling
        /// </summary>
        public void StopPolling()
        {
            try
            {
                //Set pollingthread stop flag
                m_pollingFlag = false;

                //Allow time to see any current polling complete
                if (m_pollingThreadBusy)
                {
                    Thread.Sleep(50);
                }

                // Now stop polling thread
                if (m_threadPolling != null)
                {
                    // The thread is aborted, not joined. The loop then waits while the thread
                    // still reports Running, checking every 50 ms.
                    m_threadPolling.Abort();
                    //Wait 
                    while (m_threadPolling.ThreadState == System.Threading.ThreadState.Running)
                    {
                        Thread.Sleep(50);
                    }
                    m_pollingThreadBusy = false;
                    m_threadPolling = null;
                }

            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in StopPolling. Message = " + ex.Message);
            }

        }

        /// <summary>
        ///     Close the Applet 
        /// </summary>
        public void StopApplet()
        {
            try
            {
                //Stop polling the device
                StopPolling();

                // Close ESP301
                if (m_ConexInterface != null)
                {
                    m_ConexInterface.CloseInstrument();
                }
            }
            catch (NullReferenceException ex)
            {
                displayErrorMessage("NullReferenceException occured in " + MethodBase.GetCurrentMethod().Name + ": ", false);
                displayErrorMessage(ex.Message, false);
            }
        }

        /// <summary>
        ///     Update range limit
        /// </summary>
        public void UpdateLimits()
        {
            if (IsOpened)
            {
                // Get motor range limit
                double min = m_leftEndOfRun;
                double max = m_rightEndOfRun;

                GetLeftEndOfRun();
                GetRightEndOfRun();

                // The event fires only when either limit differs from the cached value, so
                // repeated calls with unchanged limits stay silent.
                if (m_leftEndOfRun != min || m_rightEndOfRun != max)
                {
                    if (m_LimitChanged != null)
                    {
                        m_LimitChanged(m_axisNumber, m_leftEndOfRun, m_rightEndOfRun);
                    }
                }
            }
        }

        /// <summary>
        ///     Update velocity
        /// </summary>
        public void UpdateVelocity()
        {
            if (IsOpened)
            {
                // Get motor velocity
                double oldVelocity = m_currentVelocity;
                GetVelocity();

                if (m_currentVelocity != oldVelocity)
                {
                    if (m_VelocityChanged != null)
                    {
                        m_VelocityChanged(m_axisNumber, m_currentVelocity);
                    }
                }
            }
        }

        /// <summary>
        ///     Update max velocity
        /// </summary>
        public void UpdateMaxVelocity()
        {
            if (IsOpened)
            {
                // Get max velocity
                double oldMaxVelocity = m_currentMaxVelocity;
                GetMaxVelocity();

                if (m_currentMaxVelocity != oldMaxVelocity)
                {
                    if (m_MaxVelocityChanged != null)
                    {
                        m_MaxVelocityChanged(m_axisNumber, m_currentMaxVelocity);
                    }
                }
            }
        }

        #region Front Panel state

        /// <summary>
        ///     Update local or remote state
        /// </summary>
        public void UpdateFrontPanelStatus()
        {
            try
            {
                if (IsOpened)
                {
                    int oldState = m_currentFrontPanelState;
                    GetFrontPanelStatus();

                    if (m_currentFrontPanelState != oldState)
                    {
                        if (m_FrontPanelStateChanged != null)
                        {
                            m_FrontPanelStateChanged(m_currentFrontPanelState);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error("ESP301", string.Format("Exception occured in {0}: {1}", MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion
        #region Controller state

        /// <summary>
        ///     Update controller state
        /// </summary>
        public void UpdateControllerState()
        {
            try
            {
                if (IsOpened)
                {
                    int oldState = m_axisState;
                    int oldInMotion = m_axisInMotion;
                    GetControllerStatus();

                    // One event covers both the state and the motion flag; it fires when either of
                    // them changes.
                    if (m_axisState != oldState || m_axisInMotion != oldInMotion)
                    {
                        if (m_ControllerStateChanged != null)
                        {
                            m_ControllerStateChanged(m_axisNumber, m_axisState, m_axisInMotion);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error("ESP301", string.Format("Exception occured in {0}: {1}", MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion
        #region Current position

        /// <summary>
        /// UpDate current axis position
        /// </summary>
        public void UpdateCurrentPosition()
        {
            try
            {
                if (IsOpened)
                {
                    // Get current position
                    double oldPosition = m_currentPosition;

                    GetCurrentPosition();

                    if (m_currentPosition != oldPosition)
                    {
                        if (m_PositionChanged != null)
                        {
                            m_PositionChanged(m_axisNumber, m_currentPosition, m_strPrecisionFormat);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error("ESP301", string.Format("Exception occured in {0}: {1}", MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion
        #region Connection

        /// <summary>
        /// Update connection status
        /// </summary>
        public void UpdateConnectionStatus()
        {

            if (m_ConnectionChanged != null)
            {
                m_ConnectionChanged(m_CommunicationIsStopped);
            }


        }
        #endregion

        #region Polling

        /// <summary>
        /// Polling function
        /// </summary>
        /// <param name="obj">Communication configuration</param>
        public void poll(Object obj)
        {
            try
            {
                // Start looping 
                m_pollingFlag = true;

                // Reset update parameter
                m_axisState = -1;
                m_currentControllerError = String.Empty;
                m_currentPosition = Double.NaN;
                m_currentVelocity = Double.NaN;

                // Start polling loop
                while (m_pollingFlag && IsOpened)
                {
                    // If communication is busy then not try polling
                    if (m_pollingThreadBusy)
                    {
                        return;
                    }

                    try
                    {
                        // Set state busy
                        m_pollingThreadBusy = true;

                        //Update Local or Remote state
                        UpdateFrontPanelStatus();

                        //Update Controller state
                        UpdateControllerState();

                        //Update current axis position
                        UpdateCurrentPosition();

                        // Free busy state
                        m_pollingThreadBusy = false;

                        // Wait
                        Thread.Sleep(PollingInterval);
                    }
                    catch (Exception ex)
                    {
                        m_formInterface.ConexLog.Error(m_formInterface.LogSource, Resources.Error_Exception_Polling + ex.Message);

                        // Free busy state
                        m_pollingThreadBusy = false;
                        Thread.Sleep(PollingInterval);
                    }
                }
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }
        }
        #endregion

        /// <summary>
        /// Write command to instrument and get response
        /// </summary>
        public int WriteCommand(string command, ref string response)
        {
            return this.m_ConexInterface.WriteToInstrument(command, ref response, 0);
        }

        /// <summary>
        ///     Put Conex to configuration state (MO)
        /// </summary>
        public void GoToConfiguration()
        {
        }

        /// <summary>
        ///     Quit configuration state
        /// </summary>
        public void ExitConfiguration()
        {
        }

        /// <summary>
        ///     Save current parameters (UF)
        /// </summary>
        public void SaveConfiguration()
        {
            try
            {
                string errString = string.Empty;

                // After the save, the error query confirms that the controller accepted UF.
                int result = m_ConexInterface.UF(m_axisNumber, out errString);
                ManageResult(result, errString, "UF");

                CheckErrorInCommand(string.Empty, string.Empty, string.Empty, "UF");
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }
        }

        /// <summary>
        ///     Set disable state
        /// </summary>
            public void GoToDisableState()
        {
            try
            {
                string errString = string.Empty;

                int result = m_ConexInterface.MF_Set(m_axisNumber, out errString);
                ManageResult(result, errString, "MF");

                if (IsQuerySuccess(result))
                {
                    // The fixed 1 s pause after a successful MF/MO gives the controller time to
                    // settle before the next command. The same pause follows LC0/LC1.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }
        }

        /// <summary>
        ///     Quit disable state
        /// </summary>
        public void ExitDisableState()
        {
            try
            {
                string errString = string.Empty;

                int result = m_ConexInterface.MO_Set(m_axisNumber, out errString);
                ManageResult(result, errString, "MO");

                if (IsQuerySuccess(result))
                {
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }
        }
        /// <summary>
        ///     Go to local state
        /// </summary>
        public void GotoLocalState()
        {
            try
            {
                string errString = string.Empty;
                int result = m_ConexInterface.LC_Set(0, out errString);

                ManageResult(result, errString, "LC0");

                if (IsQuerySuccess(result))
                {
                    Thread.Sleep(1000);
                }

            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }
        }

        /// <summary>
        ///     Go to remote state
        /// </summary>
        public void GotoRemoteState()
        {
            try
            {
                string errString = string.Empty;
                int result = m_ConexInterface.LC_Set(1, out errString);

                ManageResult(result, errString, "LC1");

                if (IsQuerySuccess(result))
                {
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }
        }

        /// <summary>
        ///     Get current firmware version
        /// </summary>
        public string GetControllerVersion()
        {
            string sVersion = string.Empty;

            try
            {
                string comment = string.Empty;
                int result = m_ConexInterface.VE(out sVersion, out comment);

                if (!IsQuerySuccess(result))
                {
                    displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + comment, false);
                }
                else
                {
                    displayInfoMessage("GetControllerVersion : " + sVersion, false);
                    if (!string.IsNullOrEmpty(sVersion))
                    {
                        m_controllerVersion = sVersion.Trim();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }

            return sVersion;
        }

        /// <summary>
        ///     Run home search (OR)
        /// </summary>
        public void HomeSearch()
        {
            string errString = String.Empty;

            int result = m_ConexInterface.OR(m_axisNumber, 0, out errString);

            if (IsQuerySuccess(result))
            {
                m_formInterface.ConexLog.Info(m_formInterface.LogSource, Resources.Homing);
                m_formInterface.StatusBarText = Resources.Homing;
            }
            else
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, Resources.Error_In_Command);
                m_formInterface.StatusBarText = Resources.Error_In_Command;
            }
        }

        #region Instrument action
        /// <summary>
        ///     Stop motion
        /// </summary>
        public void StopMotion()
        {
            string errString = String.Empty;

            int result = m_ConexInterface.ST(m_axisNumber, out errString);

            if (!IsQuerySuccess(result))
            {
                m_formInterface.InsertTextInStatusListBox(Resources.Error_STOP_Motion);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, Resources.Error_STOP_Motion);
                m_formInterface.StatusBarText = Resources.Error_STOP_Motion;
            }
        }

        /// <summary>
        ///     Move axis (continuously in a predefined direction)
        /// </summary>
        /// <param name="direction">"+"/"-"/""</param>
        public void MoveDirection(string direction)
        {
            string errString = String.Empty;

            int result = m_ConexInterface.MV_Set(m_axisNumber, direction, out errString);
            ManageResult(result, errString, Resources.MV);
        }

        /// <summary>
        ///     Move axis (Absolutly: command is in millimeters)
        /// </summary>
        /// <param name="targetPosition">Position in millimeters</param>
        public void MoveAbsolute(double targetPosition)
        {
            string errString = String.Empty;

            // The target is relative to ReferencePosition, like the position shown.
            int result = m_ConexInterface.PA_Set(m_axisNumber, targetPosition + m_referencePosition, out errString);
            ManageResult(result, errString, Resources.PA);
        }

        /// <summary>
        ///     Move axis (Relative displacement)
        /// </summary>
        /// <param name="step">Relative displacement to do</param>
        public void MoveRelative(double step)
        {
            string errString = String.Empty;

            int result = m_ConexInterface.PR(m_axisNumber, step, out errString);
            ManageResult(result, errString, Resources.PR);
        }

        #endregion

        #region Parameter modification

        /// <summary>
        /// Set Max velocity to move
        /// </summary>
        public void SetMaxVelocity(double maxVelocity)
        {
            string errString = String.Empty;

            int result = m_ConexInterface.VU_Set(m_axisNumber, maxVelocity, out errString);
            ManageResult(result, errString, Resources.VU);
        }

        /// <summary>
        /// Get Max velocity to move
        /// </summary>
        public double GetMaxVelocity()
        {
            string errString = String.Empty;

            double dMaxVelocity;
            int result = m_ConexInterface.VU_Get(m_axisNumber, out dMaxVelocity, out errString);

            if (!IsQuerySuccess(result))
            {
                m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + result);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + result);
            }
            else if (dMaxVelocity != double.MinValue)
            {
                m_currentMaxVelocity = dMaxVelocity;
            }

            return m_currentMaxVelocity;
        }

        /// <summary>
        /// Set velocity 
        /// </summary>
        public void SetVelocity(double velocity)
        {
            string errString = String.Empty;

            int result = m_ConexInterface.VA_Set(m_axisNumber, velocity, out errString);
            ManageResult(result, errString, Resources.VA);
        }

        /// <summary>
        /// Get velocity
        /// </summary>
        public double GetVelocity()
        {
            string errString = String.Empty;

            double dVelocity;
            int result = m_ConexInterface.VA_Get(m_axisNumber, out dVelocity, out errString);

            if (!IsQuerySuccess(result))
            {
                m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + result);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + result);
            }
            else if (dVelocity != double.MinValue)
            {
                m_currentVelocity = dVelocity;
            }

            return m_currentVelocity;
        }

        /// <summary>
        /// get left end of run
        /// </summary>
        public double GetLeftEndOfRun()
        {
            string errString = String.Empty;

            double dLeftEndOfRun;
            int result = m_ConexInterface.SL_Get(m_axisNumber, out dLeftEndOfRun, out errString);

            if (!IsQuerySuccess(result))
            {
                m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + errString);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + errString);
            }
            else if (dLeftEndOfRun != double.MinValue)
            {
                // Stored relative to ReferencePosition, like the position. A raw limit of 25.0
                // with a reference of 10.0 is kept as 15.0. SetLeftEndOfRun adds the reference
                // back, so a value read here and written back is unchanged.
                m_leftEndOfRun = dLeftEndOfRun - m_referencePosition;
            }

            return m_leftEndOfRun;
        }

        /// <summary>
        /// Set left end of run
        /// </summary>
        public void SetLeftEndOfRun(double min)
        {
            string errString = String.Empty;

            int result = m_ConexInterface.SL_Set(m_axisNumber, min + m_referencePosition, out errString);
            ManageResult(result, errString, Resources.SL);
        }

        /// <summary>
        /// Get rigth end of run
        /// </summary>
        public double GetRightEndOfRun()
        {
            string errString = String.Empty;

            double dRightEndOfRun;
            int result = m_ConexInterface.SR_Get(m_axisNumber, out dRightEndOfRun, out errString);

            if (!IsQuerySuccess(result))
            {
                m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + errString);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + errString);
            }
            else if (dRightEndOfRun != double.MinValue)
            {
                // Same relative conversion as the left end of run, which SetRightEndOfRun undoes
                // in the same way.
                m_rightEndOfRun = dRightEndOfRun - m_referencePosition;
            }

            return m_rightEndOfRun;
        }

        /// <summary>
        /// Set rigth end of run
        /// </summary>
        public void SetRightEndOfRun(double max)
        {
            string errString = String.Empty;

            int result = m_ConexInterface.SR_Set(m_axisNumber, max + m_referencePosition, out errString);
            ManageResult(result, errString, Resources.SR);
        }

        #endregion

        #region Instrument state

        /// <summary>
        /// Get Local/Remote Front Panel togglge switch state
        /// </summary>
        public void GetFrontPanelStatus()
        {
            try
            {
                string errString = String.Empty;

                int iFrontPanelState;
                int result = m_ConexInterface.LC_Get(out iFrontPanelState, out errString);

                if (!IsQuerySuccess(result))
                {
                    m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + errString);
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + errString);
                }
                else if (iFrontPanelState != int.MinValue)
                {
                    m_currentFrontPanelState = iFrontPanelState;
                }
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }
        }

        /// <summary>
        /// Get state and if axis is in motion
        /// </summary>
        public void GetControllerStatus()
        {
            try
            {
                string strErrorMessage = String.Empty;

                // Query controller status
                int state;
                int result = m_ConexInterface.MO_Get(m_axisNumber, out state, out strErrorMessage);

                if (!IsQuerySuccess(result))
                {
                    displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + strErrorMessage, false);
                }
                else if (state != int.MinValue)
                {
                    m_axisState = state;
                }

                // If controller is OK then check if controller is ready to move
                if (m_axisState == 1)
                {
                    string stageID;
                    int[,] statusBits;

                    // Chek if current axis in motion
                    result = m_ConexInterface.TS(out stageID, out statusBits, out strErrorMessage);

                    if (!IsQuerySuccess(result))
                    {
                        m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + strErrorMessage);
                        m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + strErrorMessage);
                    }
                    else if (statusBits.GetLength(0) > 0 && statusBits.GetLength(1) > m_axisNumber - 1)
                    {
                        // The TS reply is read as a table whose first row holds one motion flag
                        // per axis; the axis number is 1-based, so axis N reads column N-1. The
                        // bounds check leaves the previous motion flag in place when the table is
                        // empty or has too few columns.
                        m_axisInMotion = statusBits[0, m_axisNumber - 1];
                    }
                }
                else
                {
                    m_axisInMotion = 0;
                }
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }
        }

        /// <summary>
        /// Get current axis position
        /// </summary>
        public double GetCurrentPosition()
        {
            try
            {
                string strErrorMessage = string.Empty;

                // Query Instrument position
                double position;
                int result = m_ConexInterface.TP(m_axisNumber, out position, out strErrorMessage);

                if (!IsQuerySuccess(result))
                {
                    displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + strErrorMessage, false);
                }
                else if (position != double.MinValue)
                {
                    // Positions are reported relative to ReferencePosition. With a reference of
                    // 10.0 and a raw position of 12.5, the stored position is 2.5. A raw value of
                    // double.MinValue is skipped, so the last position is kept.
                    m_currentPosition = position - m_referencePosition;
                }
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }

            return m_currentPosition;
        }

        #endregion

        #region Error management

        /// <summary>
        /// Execute get error command (TB)
        /// </summary>
        /// <returns>Error string or empty string if no error</returns>
        public string ExecuteGetErrorCommand()
        {
            try
            {
                string strOut = String.Empty;
                string errorMessage = String.Empty;
                if (m_ConexInterface != null && m_formInterface != null)
                {
                    int result = m_ConexInterface.TE(out strOut, out errorMessage);

                    if (IsQuerySuccess(result))
                    {
                        string message = string.Empty;

                        // The controller answers "0" when there is no error; that reply becomes an
                        // empty string. Callers treat any non-empty string as an error.
                        if (strOut != "0")
                        {
                            message = strOut;
                        }

                        return message;

                    }
                }
            }
            catch (Exception ex)
            {
                displayErrorMessage("Exception occured in " + MethodBase.GetCurrentMethod().Name + " " + ex.Message, false);
            }

            return string.Empty;
        }

        #endregion
        
        #region Boolean
        /// <summary>
        /// Return true if axis is in motion
        /// </summary>
        public bool IsMoving()
        {
            if (m_axisInMotion == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Return true if device is ready
        /// </summary>
        public bool IsReady()
        {
            if (m_axisState == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Is in disable state
        /// </summary>
        public bool IsDisabled()
        {
            if (m_axisState == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get Front Panel state: Local or Remote 
        /// </summary>
        /// <returns>"true" is in remote control else the device is in local state </returns>
        public bool IsRemote()
        {
            // Any front-panel value other than 0 counts as remote, including the initial
            // int.MinValue before the first successful read.
            if (m_currentFrontPanelState == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lock the current instrument for data exclusivity
        /// </summary>
        public bool LockInstrument()
        {
            return false;
        }

        /// <summary>
        /// Unlock the current instrument
        /// </summary>
        public void UnlockInstrument()
        {
        }

        #endregion

        /// <summary>
        /// Return the appropriate display state number
        /// </summary>
        public int checkState()
        {
            if (IsMoving())
            {
                // Display state 0 means moving and 1 means anything else, including disabled or
                // not connected.
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Check error state of a command
        /// </summary>
        public bool CheckErrorInCommand(String errMsg, String successMsg, String statusMsg, String command)
        {
            bool bSuccess = true;
            string commandError = ExecuteGetErrorCommand();

            // If error
            if (commandError != string.Empty)
            {
                String message = string.Format("{0} {1}: {2}", Resources.Error_In_Command, command, commandError);
                displayErrorMessage(message, true);
                bSuccess = false;

            }
            else
            {
                if (successMsg != string.Empty)
                {
                    displayInfoMessage(successMsg, false);
                }
                if (statusMsg != string.Empty)
                {
                    m_formInterface.StatusBarText = statusMsg;
                }
            }
            return bSuccess;
        }

        private void ManageResult(int queryResult, string errString, string command)
        {
            if (!IsQuerySuccess(queryResult))
            {
                string message = string.Format("{0} error: {1}", command, errString);
                displayErrorMessage(message, false);
            }
            else
            {
                string message = string.Format("{0} success", command);
                displayInfoMessage(message, false);
            }
        }

        private Boolean IsQuerySuccess(int queryResult)
        {
            // The command layer reports success as 0; any other code is a failure.
            return queryResult == 0;
        }

        /// <summary>
        /// Connect Pelrevan instrument to applet
        /// </summary>
        public Boolean Connect()
        {
            // Set default state
            bool connectionState = false;

            // Catch communication exception
            try
            {
                // Set connexion invalid
                m_CommunicationIsStopped = true;

                // Then test specials commands
                if (m_ConexInterface != null && m_ConexInterface.OpenInstrument(this.InstrumentKey, m_iBaudrate) == 0)
                {                    
                    // Ask ESP instrument firmware revision
                    string sVersion = string.Empty;
                    string comment = string.Empty;
                    // The firmware string is checked for the expected instrument type before the
                    // connection is accepted. A device that opens but reports another type is
                    // closed and reported as invalid.
                    int result = m_ConexInterface.VE(out sVersion, out comment);

                    if (!IsQuerySuccess(result))
                    {
                        Disconnect();
                    }
                    // Check if instrument is type of ESP301
                    else if (sVersion.Contains(Resources.InstrumentType))
                    {
                        // Specify that interface is correctly valid
                        connectionState = true;
                        m_controllerVersion = sVersion;
                        // Display information for user
                        m_formInterface.InsertTextInStatusListBox(m_controllerVersion);
                    }
                    else
                    {
                        // Close instrument and build message to user
                       this.m_ConexInterface.CloseInstrument();
                       connectionState = false;
                       m_formInterface.InsertTextInStatusListBox(string.Format("({0}: {1}) {2}", ShortName, sVersion, Resources.Error_Invalid_Device));
                    }
                }

                // Store new state for polling function
                m_CommunicationIsStopped = (connectionState == false);

                // Update connection parameter
                UpdateConnectionStatus();
                // These run after the flag is set. They only query the instrument when the
                // connection was accepted; otherwise IsOpened is false and they return without
                // querying.
                UpdateControllerState();
                UpdateCurrentPosition();
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in Connect. Message = " + ex.Message);
                MessageBox.Show("Exception occured in Connect. Message = " + ex.Message);
            }

            return connectionState;
        }

        /// <summary>
        /// Disconnect Pelrevan instrument
        /// </summary>
        public void Disconnect()
        {
            if (this.m_ConexInterface != null)
            {
                m_ConexInterface.CloseInstrument();
            }

            // Set after closing, so the following updates see IsOpened false and do not query the
            // instrument. UpdateConnectionStatus then reports the stopped state to subscribers.
            m_CommunicationIsStopped = true;

            m_formInterface.InsertTextInStatusListBox(Resources.CommunicationIsStopped);
                                        UpdateControllerState();
            UpdateCurrentPosition();
            UpdateConnectionStatus();
        }

        /// <summary>
        /// Read serial number and version in device
        /// </summary>
        public int GetAxisInformations(int axis, out string modelNumber, out string serialNumber, out string errString)
        {
            // serialNumber is cleared before the call, while modelNumber and errString are set
            // only by the call.
            serialNumber = string.Empty;
            int result = m_ConexInterface.ID(axis, out modelNumber, out serialNumber, out errString);

            if (!IsQuerySuccess(result))
            {
                string message = string.Format("{0} {1} => {2}", System.Reflection.MethodBase.GetCurrentMethod().Name, Resources.Error_InCommandExecution, errString);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, message);
            }

            return result;
        }

        /// <summary>
        /// Display error message
        /// </summary>
        /// <param name="strMessage">Message to display</param>
        /// <param name="bDisplay">specify if message was display on status text area</param>
        private void displayErrorMessage(String strMessage, bool bDisplay)
        {
            if (m_formInterface != null)
            {
                if (bDisplay)
                {
                    m_formInterface.InsertTextInStatusListBox(strMessage);
                }
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, strMessage);
            }
        }

        /// <summary>
        /// Display information message
        /// </summary>
        /// <param name="strMessage">Message to display</param>
        /// <param name="bDisplay">specify if message was display on status text area</param>
        private void displayInfoMessage(String strMessage, bool bDisplay)
        {
            if (bDisplay)
            {
                m_formInterface.InsertTextInStatusListBox(strMessage);
            }
            m_formInterface.ConexLog.Info(m_formInterface.LogSource, strMessage);
        }

        /// <summary>
        /// Set parameter 
        /// </summary>
        public bool SetParam(string command, string strNewValue)
        {
            try
            {
                if (!string.IsNullOrEmpty(command) && !string.IsNullOrEmpty(strNewValue))
                {
                    // The user's value is parsed with the current culture, then written with the
                    // invariant culture, so "1,5" typed in a comma-decimal locale is sent as
                    // "1.5". The command is formed as axis + mnemonic + value, e.g. axis 1, "VA",
                    // 2.5 gives "1VA2.5".
                    double doubleValue = Convert.ToDouble(strNewValue, CultureInfo.CurrentCulture.NumberFormat);

                    StringBuilder commandBuilder = new StringBuilder();
                    commandBuilder.AppendFormat(CultureInfo.InvariantCulture.NumberFormat,
                                                "{0}{1}{2}", m_axisNumber.ToString(), command, doubleValue);
                    string errString = string.Empty;
                    int result = WriteCommand(commandBuilder.ToString(), ref errString);

                    ManageResult(result, errString, command);
                }
            }
            catch (Exception)
            {
                // A value that is no number is not sent and is not a success.
                return false;
            }

            // Success is decided by the controller's error query, not by the write result, so an
            // error left over from an earlier command also makes this return false.
            return CheckErrorInCommand(string.Empty,
                                   string.Empty,
                                   string.Empty,
                                   command);
        }

        /// <summary>
        /// Get current parameter state
        /// </summary>
        public bool GetParam(string command, out string strCurrentValue)
        {
            int queryResult = 0;
            strCurrentValue = string.Empty;

            try
            {
                string response = string.Empty;
                if (!string.IsNullOrEmpty(command))
                {
                    // The query is built as axis + mnemonic + "?", e.g. "1VA?". The reply is
                    // parsed with the invariant culture and shown with the current culture and
                    // m_strPrecisionFormat (6 decimals).
                    queryResult = WriteCommand(m_axisNumber.ToString() + command + "?", ref response);

                    if (!IsQuerySuccess(queryResult))
                    {
                        m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + ": " + command + " " + Resources.Error_InCommandExecution);
                        m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + ": " + command + " " + Resources.Error_InCommandExecution);
                    }
                    else if (!string.IsNullOrEmpty(response))
                    {
                        double doubleValue = Double.Parse(response,NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
                        strCurrentValue = doubleValue.ToString(m_strPrecisionFormat, CultureInfo.CurrentCulture.NumberFormat);
                    }
                }
            }
            catch (Exception)
            {
                // A reply that fails to parse is no value read.
                return false;
            }

            // Otherwise the write result decides the return value.
            return IsQuerySuccess(queryResult);
        }
    }
    #endregion
}
