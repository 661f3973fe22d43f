/*
 * A Windows Forms applet that drives one motion controller through a single shared
 * DeviceInterface, configured from an XML file found beside the folder that holds the executable.
 * The constructor loads that configuration and wires device events to the jog controls, and
 * StartApplet opens the device with the first parameter whose name contains InstrumentKey.
 * Selecting a tab decides whether the device polls: Main and Jog refresh limits and velocities and
 * restart polling, while the other tabs stop it. Three memorized-position buffers, chosen by axis
 * combo index, write their strings into the setup grid's XML, which SaveConfiguration saves and
 * reloads. Diagnostics sends typed or file commands, and Parameters reads and writes
 * ParameterControl commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Linq;
using Pelrevan.ESP301.AppletToolBox;
using Pelrevan.ESP301.CommonApplet.AppletToolBox;
using ESP301.StandAlone.Properties;
using Diagnostics.Logging;

namespace Pelrevan.ESP301
{
    /// <summary>
    /// The class is not partial, so tabControl, tabPageAbout, tabPageSetUp, listBoxStatus,
    /// labelStatusBar, panelSetUp, m_xmlGridsetup, ConexLog, LogSource and the configuration path
    /// fields used below are inherited from AppletBaseForm.
    /// </summary>
    public class ESP301Applet : AppletBaseForm
	{
         #region Members & variables declaration

        const int NB_MAX_AXES = 31;
        /// <summary>
        /// This caps the assembly name and version arrays. m_nbAssemblies holds the full DLL count,
        /// which can be larger, so every loop over the arrays must also stop at this bound.
        /// </summary>
        const int MAX_NB_ASSEMBLIES = 20;

        /// <summary>
        /// Slot i holds the simple name of the i-th DLL found in the Bin folder. It is filled by
        /// GetAssembliesFromBinFolder and read by FillAboutDataGrid.
        /// </summary>
        string[] m_strAssName;
        string[] m_strAssVers;
        /// <summary>
        /// This is reset to 0 on each scan, so a scan that fails before the count is set leaves the
        /// About tab without assembly rows.
        /// </summary>
        int m_nbAssemblies;

        /// <summary>
        /// This one device object serves every tab, the memorized-position managers and the
        /// diagnostics console. Its AxisNumber follows the axis combo, so commands and refreshes go
        /// to whichever axis is selected at the time.
        /// </summary>
        private DeviceInterface m_ConexDevice = new DeviceInterface(string.Empty);
        /// <summary>
        /// This holds the singleton returned by GetInstance. Its Config is reread from disk by
        /// loadConfiguration, both at startup and after each save.
        /// </summary>
        ConfigurationManager m_configManager;
        /// <summary>
        /// There is one rolling buffer per axis combo index 0 to 2. A higher index has no buffer,
        /// so memorizing and listing do nothing for it.
        /// </summary>
        Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager m_memorizedPositionManager1 = new Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager(1);
        /// <summary>
        /// The constructor argument is replaced by the configured BufferDepth in
        /// InitializeApplication, and again after each save.
        /// </summary>
        Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager m_memorizedPositionManager2 = new Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager(1);
        /// <summary>
        /// This buffer serves axis combo index 2, in the same way as the other two buffers.
        /// </summary>
        Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager m_memorizedPositionManager3 = new Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager(1);

        #endregion

        #region Initialization

        /// <summary>
        /// Loads the configuration and initializes the log.
        /// </summary>
        private void InitializeApplication()
        {
            // Only DirectoryNotFoundException and IOException are handled here. Any other
            // exception from loading the configuration propagates out of the constructor.
            try
            {
                // The manager is a shared instance. Later calls to loadConfiguration replace its
                // Config for every holder of the instance.
                m_configManager = ConfigurationManager.GetInstance();
                // The root is the parent of the folder holding the executing assembly. For
                // example, an assembly in <root>\Bin gives <root>, and the config path becomes
                // <root>\Config\Pelrevan.ESP301.Configuration.xml.
                string rootPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
                // m_configurationXML begins with a backslash, so plain concatenation gives a valid
                // path without adding a separator.
                m_configurationPath = rootPath + m_configurationXML;
                // The configuration must be loaded before the polling interval and buffer depths
                // below are read from it.
                m_configManager.loadConfiguration(m_configurationPath);
                //Set polling frequency
                m_ConexDevice.PollingInterval = m_configManager.Config.InstrumentInformation.PollingFrequency;
                //Set MaxMemorized position
                m_memorizedPositionManager1.MaxMemorizePosition = m_configManager.Config.MemorizedPositionRollingBuffer1.BufferDepth;
                m_memorizedPositionManager2.MaxMemorizePosition = m_configManager.Config.MemorizedPositionRollingBuffer2.BufferDepth;
                m_memorizedPositionManager3.MaxMemorizePosition = m_configManager.Config.MemorizedPositionRollingBuffer3.BufferDepth;
                //Logging
                InitializeLog();
                // The log is fetched only after InitializeLog has run.
                ConexLog = Diagnostics.Logging.Applet.LogManager.Instance.GetLog(Resources.ESP301);
                ConexLog.Info(LogSource, Resources.Load_Config);
                ConexLog.Info(LogSource, Resources.Log_Initialze);
            }
            catch (DirectoryNotFoundException ex)
            {
                // Both catches report the same way. The message goes to the status list box and to
                // the log, and startup continues with whatever was loaded.
                InsertTextInStatusListBox(Resources.Error_Path + ex.Message);
                ConexLog.Error(LogSource, Resources.Error_Path + ex.Message);
            }
            catch (IOException ex)
            {
                InsertTextInStatusListBox(Resources.Error_Path + ex.Message);
                ConexLog.Error(LogSource, Resources.Error_Path + ex.Message);
            }
        }

        /// <summary>
        /// Disables the diagnostic buttons and shows the setup tab.
        /// </summary>
        private void DisableAllWhenNotCommunicating()
        {
            // The diagnostic Send and Send file buttons are turned off unconditionally here.
            // EnableBtnFrmDiagnosticTab is the only place that turns them back on, based on
            // IsOpened.
            DisableBtnFrmDiagnosticTab();
            tabControl.SelectedTab = tabPageSetUp;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ESP301Applet()
        {
            // These paths must be set before InitializeApplication, which builds the configuration
            // path from m_configurationXML.
            m_configurationXML = "\\Config\\Pelrevan.ESP301.Configuration.xml";
            // The errors file path is stored in a base-class field alongside the configuration
            // path. Its path is built the same way.
            m_errorXML = "\\Config\\Pelrevan.ESP301.Errors.xml";

            // InitializeComponent creates every control that the steps below touch, so the tab
            // reordering and event wiring must come after it.
            InitializeComponent();

            // The arrays must exist before the form's Load handler runs
            // GetAssembliesFromBinFolder, which writes into them by index.
            m_strAssName = new string[MAX_NB_ASSEMBLIES];
            m_strAssVers = new string[MAX_NB_ASSEMBLIES];

            //About tab at the end
            tabControl.TabPages.Remove(tabPageAbout);
            // Removing About and adding it back moves it to the last position, after the pages the
            // designer added.
            tabControl.TabPages.Add(tabPageAbout);

            // This runs before the Positions strings below, which read m_configManager.Config.
            InitializeApplication();

            // The device and the main control both receive a reference to this form through
            // FormInterface.
            m_ConexDevice.FormInterface = this;
            m_mainU.FormInterface = this;
            // The delegate targets UpdateStatusListbox, which this class does not declare, and is
            // stored in a base-class field.
            m_setListBoxDelegate = new AppletBaseForm.SetListboxStatusValue(UpdateStatusListbox);

            //Jog tab events
            m_mainU.ButtonStateChanged += new AppletFormHandler.ChangeButtonStateHandler(buttonAction_Jogging.SetState);
            // A click on the Jog tab's Init button invokes the main control's
            // ButtonInitializeClick handler, so both tabs share one initialization action.
            // ButtonStateChanged keeps the button's label and state in step.
            buttonAction_Jogging.Click += new EventHandler(m_mainU.ButtonInitializeClick.Invoke);
            // The Jog tab LED mirrors the main control's LED state through its LedStateChanged
            // event.
            m_mainU.LedStateChanged += new AppletFormHandler.ChangeLedStateHandler(ledAppletStatus1_Jogging.SetLedState);
            // Two handlers run on each position change, one updating the text box and the other
            // moving the position slider.
            m_ConexDevice.PositionChanged += new AppletFormHandler.ChangedPositionHandler(textBoxPosition_Jogging.Device_PositionChanged);
            m_ConexDevice.PositionChanged += new AppletFormHandler.ChangedPositionHandler(m_ConexDevice_PositionChanged);
            // Velocity updates go straight to the read-only velocity text box. The maximum
            // velocity instead resizes the jog slider through m_ConexDevice_MaxVelocityChanged.
            m_ConexDevice.VelocityChanged += new AppletFormHandler.ChangedDoubleHandler(textBoxVelocity_Jogging.Device_VelocityChanged);
            m_ConexDevice.MaxVelocityChanged += new AppletFormHandler.ChangedDoubleHandler(m_ConexDevice_MaxVelocityChanged);
            // Front panel state changes toggle the jog, memorize and Init controls. Limit changes
            // reset the position slider range.
            m_ConexDevice.FrontPanelStateChanged += new AppletFormHandler.ChangedStateLCHandler(m_ConexDevice_FrontPanelStateChanged);
            m_ConexDevice.LimitChanged += new AppletFormHandler.ChangedLimitHandler(m_ConexDevice_LimitChanged);

            //Memorized positions
            memorizePositionListBox1.MemorizedPositionManager = m_memorizedPositionManager1;
            // At construction both list boxes point at the first buffer. updateMemorizedPositions
            // rebinds them whenever the selected axis changes.
            memorizePositionListBox2.MemorizedPositionManager = m_memorizedPositionManager1;
            // Each Changed handler copies its buffer's ConfigurationString into the matching node
            // of the setup grid XML.
            m_memorizedPositionManager1.Changed += new Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager.ChangedHandler(memorizedPositionManager1_Changed);
            m_memorizedPositionManager2.Changed += new Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager.ChangedHandler(memorizedPositionManager2_Changed);
            m_memorizedPositionManager3.Changed += new Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager.ChangedHandler(memorizedPositionManager3_Changed);
            // The saved position strings are applied only after InitializeApplication has set each
            // buffer's depth from the same configuration.
            m_memorizedPositionManager1.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer1.Positions;
            m_memorizedPositionManager2.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer2.Positions;
            m_memorizedPositionManager3.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer3.Positions;
        }

        /// <summary>
        /// Initializes the communication with the instrument.
        /// </summary>
        /// <param name="deviceKey"></param>
        /// <param name="dev"></param>
        /// <returns>true if initialized</returns>
        private bool InitApplet(string deviceKey, DeviceInterface dev)
        {
            try
            {
                // The device fills errorMessage with the failure detail, which is shown in the
                // status list below.
                string errorMessage;
                // On failure the driver hint is shown, the applet is stopped and the error detail
                // goes to the status list, as does any exception.
                bool success = dev.InitializeApplet(deviceKey, out errorMessage);
                if (!success)
                {
                    // The driver path shown is built the same way as the configuration root. For a
                    // root of <root>, the message names <root>\USB Driver.
                    MessageBox.Show("Please install USB driver from Following path \n" + Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).ToString() + "\\USB Driver", Resources.Title);
                    dev.StopApplet();
                    ConexLog.Error(LogSource, Resources.Communication_Initialization_Fail);
                    labelStatusBar.Text = Resources.InitializeFailed;
                    listBoxStatus.Items.Add(Resources.Communication_Initialization_Fail + ": " + errorMessage);
                }
                else
                {
                    ConexLog.Info(LogSource, Resources.Communication_Initialized);
                    labelStatusBar.Text = Resources.Initialized;
                }
                // The result decides whether the axis combo and main control are given an
                // initialized device in StartApplet.
                return success;
            }
            catch (Exception ex)
            {
                ConexLog.Error(LogSource, Resources.Communication_Initialization_Fail + ": " + ex.Message);
                listBoxStatus.Items.Add(Resources.Communication_Initialization_Fail + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows or hides the device tabs.
        /// </summary>
        /// <param name="visible"></param>
        public void UpdateTabVisible(bool visible)
        {
            // If tabs are present, Main goes to index 1, Jog to 2 and Diagnostics to 3. Each is
            // inserted only when missing, so repeated calls do not duplicate tabs. The Parameters
            // page is not touched here.
            int tabIndex = 1;

            // Hiding removes only pages that are present, so calling this with false twice is
            // harmless.
            if (!visible)
            {
                if (tabControl.TabPages.Contains(tabPageMainX))
                {
                    tabControl.TabPages.Remove(tabPageMainX);
                }
            }
            else
            {
                if (!tabControl.TabPages.Contains(tabPageMainX))
                {
                    tabControl.TabPages.Insert(tabIndex, tabPageMainX);
                }
                // tabIndex advances even when Main was already present, so Jog is still aimed at
                // the slot right after Main.
                tabIndex++;
            }

            if (!visible)
            {
                if (tabControl.TabPages.Contains(tabPageJog))
                {
                    tabControl.TabPages.Remove(tabPageJog);
                }
                if (tabControl.TabPages.Contains(tabPageDiagnostics))
                {
                    tabControl.TabPages.Remove(tabPageDiagnostics);
                }
            }
            else
            {
                if (!tabControl.TabPages.Contains(tabPageJog))
                {
                    tabControl.TabPages.Insert(tabIndex, tabPageJog);
                }
                // After this step Diagnostics is placed right after Jog, so a fully shown set
                // reads Main, Jog, Diagnostics from index 1.
                tabIndex++;
                if (!tabControl.TabPages.Contains(tabPageDiagnostics))
                {
                    tabControl.TabPages.Insert(tabIndex, tabPageDiagnostics);
                }
            }
        }

        /// <summary>
        /// Starts the applet with the given parameters.
        /// </summary>
        /// <param name="parameterName"></param>
        /// <param name="parameterValue"></param>
        public override void StartApplet(string[] parameterName, string[] parameterValue)
        {
            // initialized stays false unless an instrument key is found and InitApplet succeeds.
            bool initialized = false;
            string caption = string.Empty;
            // The arrays are copied to lists so that Contains and IndexOf can be used for the
            // Caption lookup below.
            List<string> names = parameterName.ToList();
            List<string> values = parameterValue.ToList();
            List<string> instrumentKeys = new List<string>();

            // Every parameter whose name contains "InstrumentKey" is collected, but only the first
            // is used. parameterValue is indexed in step with parameterName, so it must be at
            // least as long.
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i].Contains("InstrumentKey"))
                {
                    instrumentKeys.Add(values[i]);
                }
            }

            // With no instrument key, every control is given a null device and jogging is
            // disabled, as in the else branch below.
            if (instrumentKeys.Count > 0)
            {
                // Only the first collected key is opened. The same result tells the axis combo and
                // the main control whether the device is usable.
                initialized = InitApplet(instrumentKeys[0], m_ConexDevice);
                axisComboBox1.initializeInterface(m_ConexDevice, initialized);
                m_mainU.initializeInterface(m_ConexDevice, initialized);
                // Each buffer is bound to axis 0 of the device. The axis combo index, not this
                // number, later chooses which buffer is shown.
                m_memorizedPositionManager1.initializeInterface(0, m_ConexDevice);
                m_memorizedPositionManager2.initializeInterface(0, m_ConexDevice);
                m_memorizedPositionManager3.initializeInterface(0, m_ConexDevice);

                // Axes reported as "Unknown" cannot be jogged. SelectedItem is read after
                // initializeInterface has filled the combo.
                if (initialized && !axisComboBox1.SelectedItem.ToString().Contains("Unknown"))
                {
                    SetEnabledJog(true);
                }
                else
                {
                    // The velocity slider is reset to zero whenever jogging is not allowed, so it
                    // never shows a stale velocity.
                    slide1.Value = 0;
                    SetEnabledJog(false);
                }
            }
            else
            {
                axisComboBox1.initializeInterface(null, false);
                m_mainU.initializeInterface(null, false);
                m_memorizedPositionManager1.initializeInterface(0, null);
                m_memorizedPositionManager2.initializeInterface(0, null);
                m_memorizedPositionManager3.initializeInterface(0, null);
                slide1.Value = 0;
                SetEnabledJog(false);
            }

            // This check uses the device's actual open state, not the initialized flag. If it is
            // closed, the Setup tab is selected and the diagnostic buttons stay off.
            if (m_ConexDevice != null && !m_ConexDevice.IsOpened)
            {
                DisableAllWhenNotCommunicating();
            }
            else
            {
                EnableBtnFrmDiagnosticTab();
            }

            // Tab visibility depends on whether the main control got a device during
            // initializeInterface above.
            UpdateTabVisible(m_mainU.Device != null);

            if (m_ConexDevice != null && m_ConexDevice.IsOpened)
            {
                // Selecting Main here raises tabControl_Selected, which also refreshes the device
                // values and starts polling. The explicit updates then fire the limit and velocity
                // events that size the sliders.
                tabControl.SelectedTab = tabPageMainX;
                m_ConexDevice.UpdateLimits();
                m_ConexDevice.UpdateVelocity();
                m_ConexDevice.UpdateMaxVelocity();
            }

            // The caption must match the name "Caption" exactly. If it is absent, a single space
            // is used.
            if (names.Contains("Caption"))
            {
                // IndexOf returns the first "Caption" entry, so when duplicates exist the earliest
                // value wins.
                caption = values[names.IndexOf("Caption")];
            }
            else
            {
                caption = " ";
            }
            this.Text = caption;
        }

        /// <summary>
        /// Stops the applet.
        /// </summary>
        public void StopApplet()
        {
            // Stopping the applet here leaves polling state alone. Polling is stopped separately
            // by FormClosing and tab changes.
            if (m_ConexDevice != null)
            {
                m_ConexDevice.StopApplet();
            }
        }

        #endregion

        #region Form Event Methods

        /// <summary>
        /// Form load.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConexESP301Applet_Load(object sender, EventArgs e)
        {
            // The setup grid is built before anything can write memorized positions into it. About
            // is filled from the axis combo contents as they are at load time.
            FillSetupController();
            FillAboutDataGrid();
            // Polling starts at load whatever tab is shown. It is only stopped later by tab
            // selection or closing.
            m_ConexDevice.StartPolling();
            textBoxAboutHeader.Text = ((AssemblyDescriptionAttribute)GetType().Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;
            // This is the same visibility rule StartApplet uses. It is applied again at load
            // because StartApplet may run before or after the form loads.
            UpdateTabVisible(m_mainU.Device != null);
        }

        /// <summary>
        /// Form closing: stops polling and saves the configuration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConexESP301Applet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Polling stops before the save. Exceptions are swallowed so that a failed save never
            // blocks closing.
            try
            {
                // Stopping polling first keeps polling traffic from running during the save and
                // the configuration reload.
                if (m_ConexDevice != null)
                {
                    m_ConexDevice.StopPolling();
                }
                // This writes the grid to disk, including memorized positions that the Changed
                // handlers put into the grid's XML.
                SaveConfiguration();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Form closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConexESP301Applet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The applet is stopped only after the form has closed, which is after the save in
            // FormClosing.
            m_ConexDevice.StopApplet();
        }

        /// <summary>
        /// Fills the setup tab with the configuration file.
        /// </summary>
        private void FillSetupController()
        {
            try
            {
                // If the grid constructor throws ArgumentException, the field keeps its previous
                // value and no grid is added to the panel.
                m_xmlGridsetup = new XmlViewer.XmlGrid(m_configurationPath);
                m_xmlGridsetup.Dock = DockStyle.Fill;
                panelSetUp.Controls.Add(m_xmlGridsetup);
            }
            catch (ArgumentException ex)
            {
                InsertTextInStatusListBox(Resources.Error_Config_File + ex.Message);
                ConexLog.Error(LogSource, Resources.Error_Config_File + ex.Message);
            }
        }

        /// <summary>
        /// Method called when save button of setup tab is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSetupSave_Click(object sender, EventArgs e)
        {
            //Save in xml 
            SaveConfiguration();
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        private void SaveConfiguration()
        {
            //Save in XML 
            m_xmlGridsetup.BtnSave_Click();
            //Load Config
            m_configManager.loadConfiguration(m_configurationPath);
            //Set MaxMemorizted position
            m_memorizedPositionManager1.MaxMemorizePosition = m_configManager.Config.MemorizedPositionRollingBuffer1.BufferDepth;
            // The depth is set before the positions are reloaded, in the same order as at startup.
            m_memorizedPositionManager1.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer1.Positions;

            // The second and third buffers are reloaded in the same order, depth before positions,
            // so a shorter depth applies before the strings are parsed.
            m_memorizedPositionManager2.MaxMemorizePosition = m_configManager.Config.MemorizedPositionRollingBuffer2.BufferDepth;
            m_memorizedPositionManager2.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer2.Positions;

            m_memorizedPositionManager3.MaxMemorizePosition = m_configManager.Config.MemorizedPositionRollingBuffer3.BufferDepth;
            m_memorizedPositionManager3.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer3.Positions;

            // The same save message goes to the status list and the status bar, and to the log
            // with the reload text appended.
            InsertTextInStatusListBox(Resources.Config_Save);
            labelStatusBar.Text = Resources.Config_Save;
            //Logging
            ConexLog.Info(LogSource, Resources.Config_Save + Resources.Load_Config);

            //Set Polling frequency, if modified
            if (m_ConexDevice.PollingInterval != m_configManager.Config.InstrumentInformation.PollingFrequency)
            {
                // The interval is written only when the reloaded value differs, so an unchanged
                // configuration does not touch the device's polling.
                m_ConexDevice.PollingInterval = m_configManager.Config.InstrumentInformation.PollingFrequency;
            }
        }

        /// <summary>
        /// Trap event when user click on a tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Polling is stopped on every tab except Jog and Main, and only those two restart it.
            // Diagnostics commands and parameter reads therefore run without polling traffic in
            // between.
            if (e.TabPage == tabPageDiagnostics)
            {
                // The combo is hidden here, but typed commands still go to the device's current
                // AxisNumber, which is the axis last selected.
                axisComboBox1.Visible = false;
                // Disable
                if (m_ConexDevice != null)
                {
                    m_ConexDevice.StopPolling();
                }
            }
            else if (e.TabPage == tabPageParameters)
            {
                // The combo stays visible on Parameters so the user can switch axes. The axis
                // change handler then rereads every parameter.
                axisComboBox1.Visible = true;
                // Disable
                if (m_ConexDevice != null)
                {
                    // Polling stops before the parameters are read so the reads are not mixed with
                    // polling.
                    m_ConexDevice.StopPolling();
                    // Parameters are read only from an open device. Otherwise the controls keep
                    // whatever values they last showed.
                    if (m_ConexDevice.IsOpened)
                    {
                        GetAllParameters(tabPageParameters);
                    }
                }
            }
            else if (e.TabPage == tabPageJog)
            {
                // If the device is not open, Jog shows but polling stays stopped, because the
                // previous tab stopped it.
                axisComboBox1.Visible = true;
                // Enable 
                if (m_ConexDevice != null && m_ConexDevice.IsOpened)
                {
                    // Limits, velocity and maximum velocity are refreshed before polling resumes.
                    // This sets the slider ranges through the device events.
                    m_ConexDevice.UpdateLimits();
                    m_ConexDevice.UpdateVelocity();
                    m_ConexDevice.UpdateMaxVelocity();
                    // The slider takes the device velocity only after UpdateVelocity and
                    // UpdateMaxVelocity have run, so the range already covers it.
                    slide1.Value = m_ConexDevice.Velocity;
                    m_ConexDevice.StartPolling();
                }
            }
            else if (e.TabPage == tabPageMainX)
            {
                // Main gets the same refresh as Jog but leaves the velocity slider alone, because
                // that slider lives on the Jog tab.
                axisComboBox1.Visible = true;
                // Enable 
                if (m_ConexDevice != null && m_ConexDevice.IsOpened)
                {
                    m_ConexDevice.UpdateLimits();
                    m_ConexDevice.UpdateVelocity();
                    m_ConexDevice.UpdateMaxVelocity();
                    m_ConexDevice.StartPolling();
                }
            }
            else if (e.TabPage == tabPageAbout)
            {
                // About keeps the combo visible yet stops polling, so the axis list is shown
                // without live updates.
                axisComboBox1.Visible = true;
                // Disable
                if (m_ConexDevice != null)
                {
                    m_ConexDevice.StopPolling();
                }
            }
            else
            {
                // Any other page, such as Setup, hides the combo and stops polling.
                axisComboBox1.Visible = false;
                //Disable
                if (m_ConexDevice != null)
                {
                    m_ConexDevice.StopPolling();
                }
            }
        }

        #region Diagnostic tab Event Methods

        /// <summary>
        /// Let user send command line only command is not empty AND sdk loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxCommand_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text disables Send. Non-empty text enables it only while the device
            // is open, and otherwise leaves the button as it is.
            if (textBoxCommand.Text.Trim() == string.Empty)
            {
                // A blank or whitespace-only command can never be sent, even on an open device.
                buttonSend.Enabled = false;
            }
            else
            {
                // With a closed device, typing does not enable Send. The button keeps whatever
                // state it had.
                if (m_ConexDevice != null && m_ConexDevice.IsOpened)
                {
                    buttonSend.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clear UI of Mono Axis demo in diagnostic tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Only the diagnostics widgets are cleared. The status list box and the log are left
            // untouched.
            listBoxCommandHistory.Items.Clear();
            textBoxCommand.Text = string.Empty;
            richTextBoxResponse.Text = string.Empty;
        }

        /// <summary>
        /// Button send click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // The typed command always goes to the shared device. The file path below instead uses
            // the main control's Device.
            Send(m_ConexDevice);
        }

        /// <summary>
        /// Sends to controller a command typed in the text box. Response is given to
        /// user in return and LogControl.
        /// </summary>
        private void Send(DeviceInterface dev)
        {
            try
            {
                // The initial value of -1 is shown only if an exception occurs before WriteCommand
                // returns, and then nothing is displayed anyway.
                int nSuccessResp = -1;
                string response = string.Empty;
                //check if communication is open 
                if (dev != null && dev.IsOpened)
                {
                    // The command is sent to the axis the device is set to. The text box is
                    // cleared even when the device is not open.
                    nSuccessResp = dev.WriteCommand(textBoxCommand.Text, ref response);
                    // DisplayResponse treats a result of 0 as success. Any other value is shown in
                    // red.
                    DisplayResponse(dev.ShortName, textBoxCommand.Text, response, nSuccessResp);
                    // History entries take the form "ShortName: command", which
                    // listBoxCommandHistory_Click splits at the first colon to recover the
                    // command.
                    InsertTextInCommandHistoryListBox(dev.ShortName + ": " + textBoxCommand.Text);
                }

                textBoxCommand.Text = string.Empty;
            }
            catch (System.Exception ex)
            {
                // Send failures are only logged, never shown.
                ConexLog.Error(LogSource, "Exception occured when sending command to instrument. Message = " + ex.Message);
            }
        }

        /// <summary>
        /// Button send file commands.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendFileCmdsX_Click(object sender, EventArgs e)
        {
            // The file run uses the main control's device. It shares the two diagnostic buttons
            // with the single-command Send.
            buttonSendFileCmds(m_mainU);
        }

        /// <summary>
        /// Buttons the send file commands.
        /// </summary>
        /// <param name="mainControl">The main control.</param>
        private void buttonSendFileCmds(MainControl mainControl)
        {
            // The send buttons stay disabled for the whole file run. ReadCommandFile pumps UI
            // events, so without this a second send could start in the middle of the file.
            DisableBtnFrmDiagnosticTab();
            // The folder above the executable's folder is the same root used for the
            // configuration.
            string AppletPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            // The dialog starts in <root>\Scripts1\. The user may still browse elsewhere.
            AppletPath += "\\Scripts1\\";
            openFileDialogSendFileCmd.InitialDirectory = AppletPath;
            // Only .txt files are listed by the filter. The contents are not checked, and each
            // non-empty line is sent as a command.
            openFileDialogSendFileCmd.Filter = "txt files (*.txt)|*.txt";
            if (openFileDialogSendFileCmd.ShowDialog() == DialogResult.OK)
            {
                // The device here is mainControl.Device, which is null when StartApplet found no
                // instrument key.
                ReadCommandFile(openFileDialogSendFileCmd.FileName, mainControl.Device);
                // The command box showed each line as it was sent, so it is cleared once the file
                // has run.
                textBoxCommand.Text = string.Empty;
            }
            // The status and the buttons are restored even when the dialog is cancelled.
            mainControl.StatusVal = Resources.Communicating;
            // The buttons are re-enabled from the device state, not simply switched on.
            EnableBtnFrmDiagnosticTab();
        }
        #endregion

        /// <summary>
        /// Reads the file line by line and executes commands. Display of response is 
        /// disable excepted when a test (i.e "?") command is found.
        /// </summary>
        private void ReadCommandFile(string file, DeviceInterface dev)
        {
            // Lines are sent in file order and empty lines are skipped. Each response is shown as
            // it arrives.
            string commandLine = string.Empty;

            // The reader is declared outside the try so that the finally block can close it
            // whatever path is taken.
            StreamReader kniFile = null;
            try
            {
                // A missing file raises FileNotFoundException here. That is reported and no
                // command is sent.
                kniFile = new StreamReader(file);
                ConexLog.Info(LogSource, Resources.Reading_Command_File);
                // EndOfStream is checked before each read. An empty file sends nothing and
                // produces only the log entry above.
                while (!kniFile.EndOfStream)
                {
                    //Read each line
                    commandLine = kniFile.ReadLine();
                    // Only null or empty lines are skipped. A line of spaces is still sent to the
                    // device.
                    if (!string.IsNullOrEmpty(commandLine))
                    {
                        // Putting the line in the command box shows the user which command is
                        // running. It also raises textBoxCommand_TextChanged, but Send stays
                        // disabled because DisableBtnFrmDiagnosticTab ran first and the device
                        // being open is not re-checked here.
                        textBoxCommand.Text = commandLine;
                        string response = string.Empty;
                        // Each line goes to the device's current axis, exactly as typed.
                        int successResp = dev.WriteCommand(commandLine, ref response);
                        // The command is logged after it has already been written. The response is
                        // logged separately by DisplayResponse.
                        ConexLog.Info(LogSource, Resources.Executing_Command + commandLine);
                        DisplayResponse(dev.ShortName, commandLine, response, successResp);
                        //Make a little pause c an see readings
                        //do pause only if not at end of Stream
                        if (!kniFile.EndOfStream)
                        {
                            // Pumping events lets the response box repaint before the pause.
                            // Without it the whole run would appear at once at the end.
                            Application.DoEvents();
                            //Pause
                            Thread.Sleep(m_configManager.Config.Diagnostics.Delay);
                        }
                    }
                }

                // Closing here and again in finally is allowed, because StreamReader.Close may be
                // called more than once.
                kniFile.Close();
            }
            catch (FileNotFoundException ex)
            {
                InsertTextInStatusListBox(Resources.Error_FileOpen);
                ConexLog.Error(LogSource, Resources.Error_FileOpen + ex.Message);
            }
            catch (IOException ex)
            {
                InsertTextInStatusListBox(Resources.Error_FileOpen);
                ConexLog.Error(LogSource, Resources.Error_FileOpen + ex.Message);
            }
            finally
            {
                // Exceptions other than the two caught here, for example from WriteCommand, still
                // pass through this finally block, so the file is closed before they propagate.
                if (kniFile != null)
                {
                    kniFile.Close();
                }
            }
        }

        /// <summary>
        /// Disable send button and send command file button.
        /// </summary>
        private void DisableBtnFrmDiagnosticTab()
        {
            // These two buttons are the only controls that can start device commands from
            // Diagnostics.
            buttonSend.Enabled = false;
            buttonSendFileCmdsX.Enabled = false;
        }

        /// <summary>
        /// Enable send button.
        /// </summary>
        private void EnableBtnFrmDiagnosticTab()
        {
            // Send needs an open device and non-blank command text. File sending needs only an
            // open device.
            buttonSend.Enabled = m_ConexDevice.IsOpened && !string.IsNullOrEmpty(textBoxCommand.Text.Trim());
            // File sending does not depend on the command text, because the commands come from the
            // file.
            buttonSendFileCmdsX.Enabled = m_ConexDevice.IsOpened;
        }

        /// <summary>
        /// Display response in ListBox widget.
        /// </summary>
        /// <param name="devShortName"></param>
        /// <param name="command"></param>
        /// <param name="response"></param>
        /// <param name="successResp"></param>
        private void DisplayResponse(string devShortName, string command, string response, int successResp)
        {
            // The echoed command is written in blue as "ShortName>>command". For a short name X
            // and the command 1TP, the line reads "X>>1TP".
            richTextBoxResponse.SelectionColor = Color.Blue;
            richTextBoxResponse.AppendText((string.Format("{0}>>{1}\r\n",devShortName, command)));

            // A result of 0 means success. A successful command with an empty response shows the
            // Send_Command text plus a blank line instead of an empty answer.
            if (successResp == 0)
            {
                // A successful reply appears in green as "ShortName<<reply". For X and the reply
                // 5.0, the line reads "X<<5.0".
                if (!string.IsNullOrEmpty(response))
                {
                    richTextBoxResponse.SelectionColor = Color.Green;
                    richTextBoxResponse.AppendText((string.Format("{0}<<{1}\r\n", devShortName, response)));
                    //Logging
                    ConexLog.Info(LogSource, Resources.Command_Response + response);
                }
                else
                {
                    richTextBoxResponse.SelectionColor = Color.Green;
                    richTextBoxResponse.AppendText((string.Format("{0}<<{1}\r\n", devShortName, Resources.Send_Command)));
                    richTextBoxResponse.AppendText(string.Format("\r\n"));
                    //Logging
                    ConexLog.Info(LogSource, command + " " + Resources.Send_Command);
                }
            }
            else
            {
                // Any non-zero result is shown in red together with whatever response text came
                // back.
                richTextBoxResponse.SelectionColor = Color.Red;
                // The red error block ends with an extra blank line, like the empty-success case,
                // which separates it from the next command.
                richTextBoxResponse.AppendText((string.Format("{0}<<{1}\r\n",devShortName, response)));
                richTextBoxResponse.AppendText(string.Format("\r\n"));
                //Logging
                ConexLog.Info(LogSource, System.Reflection.MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + " " + command + " =>" + response);
            }
        }

        /// <summary>
        /// Scroll down text of commands
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void richTextBoxResponse_TextChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end keeps the newest response visible.
            richTextBoxResponse.SelectionStart = richTextBoxResponse.Text.Length;
            // This runs on every AppendText, so each of the several appends per command scrolls to
            // the end.
            richTextBoxResponse.ScrollToCaret();
        }

        /// <summary>
        /// Insert string in robust manner in ListBoxCommandHistory.
        /// </summary>
        /// <param name="command"></param>
        private void InsertTextInCommandHistoryListBox(string command)
        {
            // Only the exact empty string is rejected. Send always adds a name prefix, so its
            // entries are never empty.
            if (command != string.Empty)
            {
                listBoxCommandHistory.Items.Add(command);
                // This scrolls so the last added command is in view. Empty strings are not added.
                listBoxCommandHistory.TopIndex = listBoxCommandHistory.Items.Count - 1;
            }
        }
        
        /// <summary>
        /// When command in history list is clicked textBox is filled with this command
        /// so you can sent it immediately.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxCommandHistory_Click(object sender, EventArgs e)
        {
            // A click on empty space leaves SelectedItem null, so nothing is copied.
            if (listBoxCommandHistory.SelectedItem != null) 
            {
                string cmdSelected = listBoxCommandHistory.SelectedItem.ToString();
                // This keeps the text after the first colon, so "X: 1TP" gives " 1TP" with its
                // leading space. An entry with no colon is copied whole, because IndexOf returns
                // -1 and Substring(0) returns the full string.
                textBoxCommand.Text = cmdSelected.Substring(1 + cmdSelected.IndexOf(':'));
            } 
        } 
        #endregion

        #region About

        /// <summary>
        /// Fills the About tab with latest product version and copyright notice.
        /// </summary>
        private void FillAboutDataGrid()
        {
            // Only ArgumentNullException is caught. Other exceptions from the reflection or table
            // calls propagate to the Load handler.
            try
            {
                //clean ListView
                listViewAbout.Items.Clear();
                //Get attributes
                Assembly assem = GetType().Assembly;
                // This is the assembly version, as opposed to the file version read from
                // AssemblyFileVersionAttribute below.
                string productVersion = assem.GetName().Version.ToString();
                string copyright = ((AssemblyCopyrightAttribute)assem.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
                string assemblyTitle = ((AssemblyTitleAttribute)assem.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
                string assemblyFileVersion = ((AssemblyFileVersionAttribute)assem.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;

                //ListView 
                listViewAbout.View = View.Details;
                listViewAbout.GridLines = true;

                //Table
                System.Data.DataTable aboutTable = new System.Data.DataTable();

                //Get About Application From Assembly
                GetAssembliesFromBinFolder();

                // The table has two columns, and each row becomes a two-column ListView item in
                // the loop at the end.
                aboutTable.Columns.Add("Property");
                aboutTable.Columns.Add("Value");

                aboutTable.Rows.Add(Resources.Assembly, assemblyTitle);
                aboutTable.Rows.Add(Resources.AssemblyVersion, productVersion);
                aboutTable.Rows.Add(Resources.AssemblyFileVersion, assemblyFileVersion);
                aboutTable.Rows.Add(Resources.Copyright, copyright);
                // An empty row acts as a visual separator between the assembly details and the
                // instrument details.
                aboutTable.Rows.Add("", "");

                // The supported models row comes from the configuration, so it is shown even
                // without an open device.
                aboutTable.Rows.Add(Resources.Supported_Models, m_configManager.Config.Models.InstrumentInfo.InstrumentType);

                //Add device info
                if (m_ConexDevice != null && m_ConexDevice.IsOpened)
                {
                    // The instrument key and controller version rows are added only for an open
                    // device.
                    aboutTable.Rows.Add(Resources.Instrument_Key, m_ConexDevice.InstrumentKey.Trim());

                    // ControllerVersion is read once and then checked before use, so only one
                    // query is made.
                    string ControllerVersion = m_ConexDevice.ControllerVersion;
                    
                    // The controller version row is added only when the version string is not
                    // empty.
                    if(ControllerVersion != string.Empty)
                        aboutTable.Rows.Add(Resources.Controller_Version, ControllerVersion.Trim());
                    
                }


                // Axis rows are numbered from 1, independent of any axis number shown in the item
                // text.
                int index = 1;
                foreach (object axisInfo in axisComboBox1.Items)
                {
                    // Each axis entry's text is split on ": " and the part after it becomes the
                    // value. Rows are numbered from 1 in combo order.
                    aboutTable.Rows.Add("Axis #" + index.ToString(), axisInfo.ToString().Split(new string[] { ": " }, StringSplitOptions.None)[1]);             
                    // An item whose text is "1: Stage A" gives the row "Axis #1" with the value
                    // "Stage A".
                    index++;
                }

                // The assembly section is skipped when no DLL was found or the Bin folder is
                // missing.
                if (m_nbAssemblies > 0)
                {
                    //Add empty row
                    aboutTable.Rows.Add("", "");

                    // Both bounds are needed. With 25 DLLs, m_nbAssemblies is 25 but only indexes
                    // 0 to 19 hold data.
                    for (int i = 0; i < m_nbAssemblies && i < MAX_NB_ASSEMBLIES; i++)
                    {
                        aboutTable.Rows.Add(m_strAssName[i], m_strAssVers[i]);
                    }
                }

                // Every cell is converted with ToString, so each row becomes an array of two
                // strings for the ListViewItem.
                foreach (DataRow dr in aboutTable.Rows)
                {
                    //Fill rows
                    string[] TableValues = Array.ConvertAll(dr.ItemArray, p => p.ToString());

                    //Add in listView
                    listViewAbout.Items.Add(new ListViewItem(TableValues));
                }
            }
            catch (ArgumentNullException ex)
            {
                //Message
                InsertTextInStatusListBox(ex.Message);
                //Log
                ConexLog.Error(LogSource, ex.Message);
            }
        }

        /// <summary>
        /// Get Assemblies of Applet
        /// </summary>
        private void GetAssembliesFromBinFolder()
        {
            // Any exception is shown in a message box, and the fields keep whatever was written
            // before the failure.
            try
            {
                FileSystemInfo[] Files;
                // The count is reset first so that a missing Bin folder leaves the About tab
                // without an assembly section.
                m_nbAssemblies = 0;
                AssemblyName assemblyName;
                Version version;
                // This is the same root used for the configuration and scripts, so the DLLs are
                // read from <root>\Bin.
                string RootPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
                
                DirectoryInfo d = new DirectoryInfo(RootPath+@"\Bin");
                if (d.Exists)
                {
                    // Only the top level of Bin is searched. The file order is whatever GetFiles
                    // returns.
                    Files = d.GetFiles("*.dll", SearchOption.TopDirectoryOnly);

                    // This is the number of DLLs found, not the number stored; only the first
                    // MAX_NB_ASSEMBLIES are read.
                    m_nbAssemblies = Files.Length;

                    if (m_nbAssemblies > 0)
                    {
                        // The loop stops at MAX_NB_ASSEMBLIES, so extra DLLs are counted but never
                        // loaded.
                        for (int i = 0; i < m_nbAssemblies && i < MAX_NB_ASSEMBLIES; i++)
                        {
                            // A reflection-only load reads the name and version without running
                            // any code from the DLL.
                            assemblyName = Assembly.ReflectionOnlyLoadFrom(RootPath+@"\Bin\"+Files[i].Name).GetName();
                            version = assemblyName.Version;
                            // The arrays are written by index and not cleared first. A rescan that
                            // finds fewer files leaves older entries beyond the new count, which
                            // the bounded loops never read.
                            m_strAssName[i] = assemblyName.Name;
                            m_strAssVers[i] = version.ToString();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure here is reported in a message box instead of being thrown to
                // FillAboutDataGrid.
                MessageBox.Show("GetAssembliesFromBinFolder: " + ex.Message);
            }
        }
        #endregion

        #region External Methods

        /// <summary>
        /// GetString
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public override string GetString(string text)
        {
            // ResourceManager.GetString returns null for an unknown key.
            return Resources.ResourceManager.GetString(text, Resources.Culture);
        }

        /// <summary>
        /// Sets the active tabPage on Applet with the given parameter
        /// </summary>
        /// <param name="appletTab"></param>
        public override void SetAppletActiveTab(string appletTab)
        {
            // Matching uses Contains on resource strings, and the first match wins. Any text
            // matching none of them selects About.
            if (appletTab.Contains(Resources.MainX))
            {
                // The checks run in this order, so a string that contains both the MainX and Setup
                // texts selects Main.
                tabControl.SelectTab(tabPageMainX);
            }
            else if (appletTab.Contains(Resources.Setup))
            {
                tabControl.SelectTab(tabPageSetUp);
            }
            else if (appletTab.Contains(Resources.Diagnostics))
            {
                tabControl.SelectTab(tabPageDiagnostics);
            }
            else
            {
                // Jog and Parameters cannot be chosen this way. Text naming either of them falls
                // through to About.
                tabControl.SelectTab(tabPageAbout);
            }
        }
        #endregion

        #region Jog Tab



        /// <summary>
        /// The device axis is switched before any refresh, so limits, velocity and parameters are
        /// read for the new axis. Which refresh runs depends on the tab being shown.
        /// </summary>
        private void axisComboBox1_SelectedAxisChanged(object sender, System.EventArgs e)
        {
            //Allow only known Axis
            if (axisComboBox1.SelectedItem.ToString().Contains("Unknown"))
            {
                // Any axis whose description contains "Unknown" disables the jog group box, and
                // its slider and direction buttons with it.
                SetEnabledJog(false);
            }
            else
            {
                SetEnabledJog(true);
            }

            // The axis is switched before the refreshes below, so limits, velocity and parameters
            // are read for the newly selected axis.
            m_ConexDevice.AxisNumber = axisComboBox1.SelectedAxis;

            // Update end of run, velocity and max velocity
            if (m_ConexDevice != null && m_ConexDevice.IsOpened)
            {
                // Only the visible tab's values are refreshed. The others are refreshed when their
                // tab is selected.
                if (tabControl.SelectedTab == tabPageJog)
                {
                    m_ConexDevice.UpdateLimits();
                    m_ConexDevice.UpdateVelocity();
                    m_ConexDevice.UpdateMaxVelocity();
                    // The slider is set only after the maximum velocity event has set its range,
                    // so the device velocity fits inside it.
                    slide1.Value = m_ConexDevice.Velocity;
                }
                // Main needs no velocity slider update, because that slider is on the Jog tab.
                if (tabControl.SelectedTab == tabPageMainX)
                {
                    m_ConexDevice.UpdateLimits();
                    m_ConexDevice.UpdateVelocity();
                    m_ConexDevice.UpdateMaxVelocity();
                }
                // Polling was already stopped when Parameters was selected, so these reads do not
                // compete with it.
                if (tabControl.SelectedTab == tabPageParameters)
                {
                    GetAllParameters(tabPageParameters);
                }            
            }
            
            // The memorized lists are re-bound to the new axis's buffer after the device refresh.
            updateMemorizedPositions();
        }

        /// <summary>
        /// Both list boxes are cleared, then refilled with entries 0 to
        /// CurrentMemorizePositionsIndex - 1 of the selected axis's buffer. An index above 2 leaves
        /// them empty.
        /// </summary>
        private void updateMemorizedPositions()
        {
            // Both lists are cleared first, so an index above 2 leaves them empty.
            memorizePositionListBox1.Reseted();
            memorizePositionListBox2.Reseted();

            // The combo index, not the device axis number, chooses the buffer. Index 0 uses the
            // first manager, 1 the second and 2 the third.
            switch (axisComboBox1.SelectedIndex)
            {
                // Both list boxes get the same manager, so Main and Jog show the same saved
                // positions.
                case 0:
                   
                    memorizePositionListBox1.MemorizedPositionManager = m_memorizedPositionManager1;
                    memorizePositionListBox2.MemorizedPositionManager = m_memorizedPositionManager1;

                    // The count of positions comes from CurrentMemorizePositionsIndex. With 3
                    // stored, entries 0, 1 and 2 are inserted into each list.
                    for (int index = 0; index < m_memorizedPositionManager1.CurrentMemorizePositionsIndex; ++index)
                    {
                        memorizePositionListBox1.Insert(index, m_memorizedPositionManager1.GetMemorizePosition(index));
                        memorizePositionListBox2.Insert(index, m_memorizedPositionManager1.GetMemorizePosition(index));
                    }
                    break;

                case 1:

                    memorizePositionListBox1.MemorizedPositionManager = m_memorizedPositionManager2;
                    memorizePositionListBox2.MemorizedPositionManager = m_memorizedPositionManager2;

                    for (int index = 0; index < m_memorizedPositionManager2.CurrentMemorizePositionsIndex; ++index)
                    {
                        memorizePositionListBox1.Insert(index, m_memorizedPositionManager2.GetMemorizePosition(index));
                        memorizePositionListBox2.Insert(index, m_memorizedPositionManager2.GetMemorizePosition(index));
                    }
                    break;

                case 2:

                    memorizePositionListBox1.MemorizedPositionManager = m_memorizedPositionManager3;
                    memorizePositionListBox2.MemorizedPositionManager = m_memorizedPositionManager3;

                    for (int index = 0; index < m_memorizedPositionManager3.CurrentMemorizePositionsIndex; ++index)
                    {
                        memorizePositionListBox1.Insert(index, m_memorizedPositionManager3.GetMemorizePosition(index));
                        memorizePositionListBox2.Insert(index, m_memorizedPositionManager3.GetMemorizePosition(index));
                    }
                    break;
            }
        }

        /// <summary>
        /// This is also raised by the main control's MemorizeCurrentPosition event. The position is
        /// stored under key 0. With no device the dictionary is empty.
        /// </summary>
        private void OnMemorizeCurrentPosition()
        {
            // The dictionary maps a key to a position, and only key 0 is ever filled here.
            Dictionary<int, double> dic = new Dictionary<int,double>();
            if (m_ConexDevice != null)
            {
                // The position is the device's last known CurrentPosition. No fresh query is made
                // here.
                dic.Add(0, m_ConexDevice.CurrentPosition);
            }

            Pelrevan.ESP301.AppletToolBox.MemorizedPositionManager.MemorizePosition memorize;
            // This uses the same combo-index-to-buffer mapping as updateMemorizedPositions. Index
            // 3 or higher stores nothing and prints no message.
            switch(axisComboBox1.SelectedIndex)
            {
            
                case 0:
                    {
                        // AddPosition returns the stored entry. Its Name and PointStr form the
                        // status message, for example "Name (1.5) " followed by the save text.
                        memorize = m_memorizedPositionManager1.AddPosition(dic);
                        InsertTextInStatusListBox(string.Format("{0} ({1}) {2}", memorize.Name, memorize.PointStr, Resources.Position_Save));
                    }
                    break;
                case 1:
                    {
                        memorize = m_memorizedPositionManager2.AddPosition(dic);
                        InsertTextInStatusListBox(string.Format("{0} ({1}) {2}", memorize.Name, memorize.PointStr, Resources.Position_Save));
                    }
                    break;
                case 2:
                    {
                         memorize = m_memorizedPositionManager3.AddPosition(dic);
                         InsertTextInStatusListBox(string.Format("{0} ({1}) {2}", memorize.Name, memorize.PointStr, Resources.Position_Save));
                    }
                    break;

            }
        }
           
        /// <summary>
        /// The buffer string is written into the setup grid's in-memory XML, not to disk. It
        /// reaches the file on the next SaveConfiguration, and the form-closing handler runs one of
        /// those. If m_xmlGridsetup is not yet built, the handler has nowhere to write.
        /// </summary>
        private void memorizedPositionManager1_Changed()
        {
            //Set in XML 
            m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["MemorizedPositionRollingBuffer1"].Attributes["Positions"].Value = m_memorizedPositionManager1.ConfigurationString;
        }

        /// <summary>
        /// This writes the second buffer into the MemorizedPositionRollingBuffer2 node, like the
        /// first buffer's handler.
        /// </summary>
        private void memorizedPositionManager2_Changed()
        {
            m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["MemorizedPositionRollingBuffer2"].Attributes["Positions"].Value = m_memorizedPositionManager2.ConfigurationString;
        }

        /// <summary>
        /// This writes the third buffer into the MemorizedPositionRollingBuffer3 node, like the
        /// first buffer's handler.
        /// </summary>
        private void memorizedPositionManager3_Changed()
        {
            m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["MemorizedPositionRollingBuffer3"].Attributes["Positions"].Value = m_memorizedPositionManager3.ConfigurationString;
        }

        /// <summary>
        /// Pressing the left button jogs in the negative direction until the button is released.
        /// </summary>
        private void btLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // The velocity is written only when the slider differs from the device. It is then
            // read back before the move starts.
            if (slide1.Value != m_ConexDevice.Velocity)
                m_ConexDevice.SetVelocity(slide1.Value);

            // Rereading the velocity after a possible write keeps the device's Velocity, and the
            // velocity text box, in step with what the controller accepted.
            m_ConexDevice.UpdateVelocity();

            // get velocity from conex

            m_ConexDevice.MoveDirection("-");

            // The opposite button stays disabled until MouseUp, so only one direction can be held
            // at a time.
            btRight.Enabled = false;
        }

        /// <summary>
        /// Pressing the right button jogs in the positive direction, mirroring the left button.
        /// </summary>
        private void btRight_MouseDown(object sender, MouseEventArgs e)
        {
            // The velocity is written only when the slider differs from the device, as on the left
            // button.
            if (slide1.Value != m_ConexDevice.Velocity)
                m_ConexDevice.SetVelocity(slide1.Value);

            m_ConexDevice.UpdateVelocity();

            // The "+" direction is the counterpart of the "-" sent by the left button.
            m_ConexDevice.MoveDirection("+");

            // Disabling the left button keeps a second direction from being pressed during the
            // move.
            btLeft.Enabled = false;
        }

        /// <summary>
        /// Motion stops on button release only. If the release happens outside the button, Windows
        /// Forms still sends MouseUp to the button that captured the press.
        /// </summary>
        private void btLeft_MouseUp(object sender, MouseEventArgs e)
        {
            // Motion stops on release, and the other direction is allowed again.
            m_ConexDevice.StopMotion();
            btRight.Enabled = true;
        }

        private void btRight_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the right button stops the move in the same way as the left button.
            m_ConexDevice.StopMotion();
            btLeft.Enabled = true;
        }






        /// <summary>
        /// Jog enablement covers groupBox2, which holds the velocity slider and both direction
        /// buttons.
        /// </summary>
        private void SetEnabledJog(bool value)
        {
            // Jog enablement only touches groupBox2. The Init button and the memorize controls are
            // handled separately.
            SetGroupBox2Enable(value);
        }

        /// <summary>
        /// The jog velocity slider spans zero up to the controller's maximum. For example, a
        /// maximum of 2.5 gives the range string "0; 2.5".
        /// </summary>
        void m_ConexDevice_MaxVelocityChanged(int axis, double newValue)
        {
            slide1.Range = Range.Parse("0; " + newValue.ToString());
        }

        void m_ConexDevice_PositionChanged(int axis, double newPosition, string strFormat)
        {
            // The position slider follows every position event, which arrives through polling.
            slideCurrentPosition.Value = newPosition;
        }

        void m_ConexDevice_LimitChanged(int axis, double newLeftEndOfRun, double newRightEndOfRun)
        {
            // The position slider spans the two end-of-run limits. For example, limits -12.5 and
            // 12.5 give "-12.5; 12.5". The range is only replaced when the parsed range compares
            // unequal to the current one.
            string str = string.Format("{0}; {1}", newLeftEndOfRun,newRightEndOfRun);

            // Comparing first avoids resetting the range when polling reports the same limits
            // again.
            if (slideCurrentPosition.Range != Range.Parse(str))
                slideCurrentPosition.Range = Range.Parse(str);
        }

        /// <summary>
        /// The state argument is ignored and IsRemote is queried instead. In local mode the Init
        /// button is disabled too, but remote mode does not re-enable it; that button follows
        /// ButtonStateChanged.
        /// </summary>
        void m_ConexDevice_FrontPanelStateChanged(int newState)
        {
            // The remote state is queried again instead of decoding newState. Remote re-enables
            // jogging even for an axis marked Unknown.
            if (m_ConexDevice.IsRemote())
            {
                SetEnabledJog(true);
                SetMemorizedPositionListBox1Enable(true);
                SetMemorizedPositionListBox2Enable(true);              
                SetButtonMemorizeCurrentPositionEnable(true);
            }
            else
            {
                SetEnabledJog(false);
                // Only the local branch touches the Init button.
                SetButtonAction_JoggingEnable(false);
                SetMemorizedPositionListBox1Enable(false);
                SetMemorizedPositionListBox2Enable(false);
                SetButtonMemorizeCurrentPositionEnable(false);
            }
        }

        private void buttonMemorizeCurrentPosition_Click(object sender, EventArgs e)
        {
            // This button and the main control's MemorizeCurrentPosition event both end up in
            // OnMemorizeCurrentPosition.
            OnMemorizeCurrentPosition();
        }

        #endregion

        #region Parameters Tab

        /// <summary>
        /// This delegate is the marshalling callback for SetGroupBox2Enable below.
        /// </summary>
        private delegate void SetGroupBox2Callback(bool bEnabled);
        /// <summary>
        /// Each helper calls itself again on the UI thread when invoked from another thread, for
        /// example from a device event.
        /// </summary>
        private void SetButtonAction_JoggingEnable(bool bEnabled)
        {
            // InvokeRequired is true when the call comes from a thread other than the one that
            // created the control.
            if (buttonAction_Jogging.InvokeRequired)
            {
                SetButtonAction_JoggingEnableCallback d = new SetButtonAction_JoggingEnableCallback(SetButtonAction_JoggingEnable);
                // Control.Invoke blocks until the UI thread has run the call. A caller on a worker
                // thread therefore waits for the enable change.
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                buttonAction_Jogging.Enabled = bEnabled;
            }
        }

        private delegate void SetMemorizePositionListBox1Callback(bool bEnabled);
        /// <summary>
        /// This marshals to the UI thread in the same way as the other enable helpers, for the Main
        /// tab's position list.
        /// </summary>
        private void SetMemorizedPositionListBox1Enable(bool bEnabled)
        {
            if (memorizePositionListBox1.InvokeRequired)
            {
                SetMemorizePositionListBox1Callback d = new SetMemorizePositionListBox1Callback(SetMemorizedPositionListBox1Enable);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                memorizePositionListBox1.Enabled = bEnabled;
            }
        }

        private delegate void SetMemorizePositionListBox2Callback(bool bEnabled);
        /// <summary>
        /// This marshals to the UI thread in the same way as the other enable helpers, for the Jog
        /// tab's position list.
        /// </summary>
        private void SetMemorizedPositionListBox2Enable(bool bEnabled)
        {
            if (memorizePositionListBox2.InvokeRequired)
            {
                SetMemorizePositionListBox2Callback d = new SetMemorizePositionListBox2Callback(SetMemorizedPositionListBox2Enable);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                memorizePositionListBox2.Enabled = bEnabled;
            }
        }

        private delegate void SetButtonMemorizeCurrentPositionCallback(bool bEnabled);
        /// <summary>
        /// This marshals to the UI thread in the same way as the other enable helpers, for the Save
        /// Pos. button.
        /// </summary>
        private void SetButtonMemorizeCurrentPositionEnable(bool bEnabled)
        {
            if (buttonMemorizeCurrentPosition.InvokeRequired)
            {
                SetButtonMemorizeCurrentPositionCallback d = new SetButtonMemorizeCurrentPositionCallback(SetButtonMemorizeCurrentPositionEnable);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                buttonMemorizeCurrentPosition.Enabled = bEnabled;
            }
        }


        /// <summary>
        /// This delegate serves SetButtonAction_JoggingEnable, which is declared earlier.
        /// </summary>
        private delegate void SetButtonAction_JoggingEnableCallback(bool bEnabled);
        /// <summary>
        /// groupBox2 contains the velocity group, the slider and both direction buttons, so
        /// disabling it blocks all jog input at once.
        /// </summary>
        private void SetGroupBox2Enable(bool bEnabled)
        {
            if (groupBox2.InvokeRequired)
            {
                SetGroupBox2Callback d = new SetGroupBox2Callback(SetGroupBox2Enable);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                groupBox2.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// This walks the control tree recursively and reads each ParameterControl that has a
        /// command. A failed read skips the remaining controls at this level only, because every
        /// recursive call starts with its own success flag.
        /// </summary>
        private void GetAllParameters(Control parent)
        {
            // The flag is local to this call. A failure inside one group box stops only that box's
            // remaining reads.
            bool success = true;

            // Controls are visited in collection order. Labels, buttons and the check box have no
            // children and are skipped.
            foreach (Control ctrl in parent.Controls)
            {
                // The device state is rechecked for every control, so closing the device mid-walk
                // stops the remaining reads.
                if (m_ConexDevice != null && m_ConexDevice.IsOpened && success)
                {
                    if (ctrl is ParameterControl)
                    {
                        Pelrevan.ESP301.AppletToolBox.ParameterControl paramControl = ctrl as Pelrevan.ESP301.AppletToolBox.ParameterControl;

                        // A ParameterControl with an empty Command is neither read nor searched
                        // for children.
                        if (!String.IsNullOrEmpty(paramControl.Command))
                        {
                            string sValue = string.Empty;
                            // GetParam sends the control's command, such as "VA" or "KP", to the
                            // device's current axis.
                            success = m_ConexDevice.GetParam(paramControl.Command, out sValue);
                            if (success)
                            {
                                paramControl.CurrentValue = sValue;
                            }
                            else
                            {
                                // On a failed read the control shows an unknown value, and no
                                // further reads happen at this level.
                                paramControl.CurrentValueUnknown();
                            }
                            // The UI is pumped after every read so the form keeps repainting
                            // during a long series of parameter queries.
                            Application.DoEvents();
                        }
                    }
                    else if (ctrl.Controls.Count > 0)
                    {
                        // Recursion covers the group boxes on the Parameters tab. Nested
                        // containers are walked the same way.
                        GetAllParameters(ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// Only controls with a non-empty new value that differs from the current one are sent.
        /// After a successful set, the value is read back so the control shows what the controller
        /// actually holds. A failed set marks the control and skips the rest of this level.
        /// </summary>
        private void SetAllParameters(Control parent)
        {
            // As in GetAllParameters, a failure stops only the remaining controls of the current
            // container.
            bool success = true;
            foreach (Control ctrl in parent.Controls)
            {
                if (m_ConexDevice != null && m_ConexDevice.IsOpened && success)
                {
                    if (ctrl is ParameterControl)
                    {
                        Pelrevan.ESP301.AppletToolBox.ParameterControl paramControl = ctrl as Pelrevan.ESP301.AppletToolBox.ParameterControl;
                        if (!String.IsNullOrEmpty(paramControl.Command))
                        {
                            // For example, a current value of "10" and a new value of "12" sends
                            // one set. A new value of "10" or "" sends nothing.
                            if (!String.IsNullOrEmpty(paramControl.NewValue) && paramControl.NewValue != paramControl.CurrentValue)
                            {
                                // The new value is written with the control's own command to the
                                // device's current axis.
                                success = m_ConexDevice.SetParam(paramControl.Command, paramControl.NewValue);
                                if (success)
                                {
                                    string sValue = string.Empty;
                                    // A failed readback does not clear success. Only a failed set
                                    // stops the walk at this level.
                                    if (m_ConexDevice.GetParam(paramControl.Command, out sValue))
                                    {
                                        paramControl.CurrentValue = sValue;
                                    }
                                    else
                                    {
                                        paramControl.CurrentValueUnknown();
                                    }
                                    // Reset clears the pending edit after the readback, so the
                                    // control shows only the controller's value.
                                    paramControl.Reset();
                                }
                                else
                                {
                                    // The control is flagged and keeps its pending value. Controls
                                    // after it in this container are not sent.
                                    paramControl.Warning();
                                }
                            }
                            else
                            {
                                // An unchanged or empty new value sends nothing and just clears
                                // the pending edit.
                                paramControl.Reset();
                            }
                        }
                    }
                    else if (ctrl.Controls.Count > 0)
                    {
                        // Each group box is walked with its own success flag.
                        SetAllParameters(ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// Set walks the whole Parameters tab and then asks the device to store its settings.
        /// </summary>
        private void btSet_Click(object sender, EventArgs e)
        {
            // The walk sets parameters on the currently selected axis only.
            SetAllParameters(tabPageParameters);
            // This is the device's own save. It is called after the walk whether or not every
            // parameter was set.
            m_ConexDevice.SaveConfiguration();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer container is disposed in Dispose along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tabPageDiagnostics;
        private System.Windows.Forms.ListBox listBoxCommandHistory;
        private System.Windows.Forms.RichTextBox richTextBoxResponse;
        private System.Windows.Forms.TextBox textBoxCommand;
        private System.Windows.Forms.Label labelCmdhistotry;
        private System.Windows.Forms.Button buttonSendFileCmdsX;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Label labelResponse;
        private System.Windows.Forms.Label labelCommand;
        private System.Windows.Forms.TabPage tabPageMainX;
        /// <summary>
        /// This is the Main tab's control. Its Device property is what UpdateTabVisible checks.
        /// </summary>
        private MainControl m_mainU;
        private System.Windows.Forms.TabPage tabPageJog;
        /// <summary>
        /// The axis combo sits on the form itself, above the tabs, and raises SelectedAxisChanged
        /// on every axis switch.
        /// </summary>
        private Pelrevan.ESP301.AppletToolBox.AxisComboBox axisComboBox1;
        private Pelrevan.ESP301.AppletToolBox.MemorizePositionListBox memorizePositionListBox1;
        private System.Windows.Forms.Button btRight;
        private System.Windows.Forms.Button btLeft;
        private System.Windows.Forms.TabPage tabPageParameters;
        private System.Windows.Forms.Button btSet;
        private System.Windows.Forms.GroupBox groupBoxMaxParameters;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramAccelerationMax;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramSpeedMax;
        private System.Windows.Forms.GroupBox groupBoxStepperControlParameters;
        private System.Windows.Forms.CheckBox cbReg;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramPositionDeadband;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramUpdateInterval;
        private System.Windows.Forms.GroupBox groupBoxServoControlParameters;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramVelocityFF;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramIntegralLimit;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramDerivativeGain;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramIntegralGain;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramPropGain;
        private System.Windows.Forms.GroupBox groupBoxDefinedParameters;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramJerk;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramDeceleration;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramAcceleration;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramSpeedDef;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramAccelerationFF;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramError;
        private System.Windows.Forms.Label label2;
        private Pelrevan.ESP301.AppletToolBox.ParameterControl paramSpeedStartStop;
        /// <summary>
        /// groupBox2 is the Jog Motion box that SetEnabledJog toggles.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private Pelrevan.ESP301.AppletToolBox.MemorizePositionListBox memorizePositionListBox2;
        private Pelrevan.ESP301.AppletToolBox.VelocityTextBox textBoxVelocity_Jogging;
        private System.Windows.Forms.GroupBox groupBoxCPosition;
        private Pelrevan.ESP301.AppletToolBox.StateLed ledAppletStatus1_Jogging;
        /// <summary>
        /// This slider's range follows the device's end-of-run limits, and its value follows the
        /// position events.
        /// </summary>
        private Pelrevan.ESP301.AppletToolBox.Slide slideCurrentPosition;
        private Pelrevan.ESP301.AppletToolBox.PositionTextBox textBoxPosition_Jogging;
        private System.Windows.Forms.GroupBox groupBoxInit;
        private Pelrevan.ESP301.AppletToolBox.StateButton buttonAction_Jogging;
        private System.Windows.Forms.Button buttonMemorizeCurrentPosition;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// This slider's range follows the maximum velocity, and it supplies the jog velocity
        /// written on button press.
        /// </summary>
        private Pelrevan.ESP301.AppletToolBox.SlideVertical slide1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Exceptions during disposal are swallowed.
            try
            {
                // Only managed designer components are disposed here. The device is stopped
                // elsewhere, in FormClosed.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Because this call sits inside the try, an exception from the base disposal is
                // also swallowed.
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESP301Applet));
            this.tabPageDiagnostics = new System.Windows.Forms.TabPage();
            this.listBoxCommandHistory = new System.Windows.Forms.ListBox();
            this.richTextBoxResponse = new System.Windows.Forms.RichTextBox();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.labelCmdhistotry = new System.Windows.Forms.Label();
            this.buttonSendFileCmdsX = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.labelResponse = new System.Windows.Forms.Label();
            this.labelCommand = new System.Windows.Forms.Label();
            this.tabPageMainX = new System.Windows.Forms.TabPage();
            this.memorizePositionListBox1 = new Pelrevan.ESP301.AppletToolBox.MemorizePositionListBox();
            this.m_mainU = new MainControl();
            this.tabPageJog = new System.Windows.Forms.TabPage();
            this.memorizePositionListBox2 = new Pelrevan.ESP301.AppletToolBox.MemorizePositionListBox();
            this.groupBoxCPosition = new System.Windows.Forms.GroupBox();
            this.ledAppletStatus1_Jogging = new Pelrevan.ESP301.AppletToolBox.StateLed();
            this.slideCurrentPosition = new Pelrevan.ESP301.AppletToolBox.Slide();
            this.textBoxPosition_Jogging = new Pelrevan.ESP301.AppletToolBox.PositionTextBox();
            this.groupBoxInit = new System.Windows.Forms.GroupBox();
            this.buttonAction_Jogging = new Pelrevan.ESP301.AppletToolBox.StateButton();
            this.buttonMemorizeCurrentPosition = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxVelocity_Jogging = new Pelrevan.ESP301.AppletToolBox.VelocityTextBox();
            this.slide1 = new Pelrevan.ESP301.AppletToolBox.SlideVertical();
            this.btRight = new System.Windows.Forms.Button();
            this.btLeft = new System.Windows.Forms.Button();
            this.axisComboBox1 = new Pelrevan.ESP301.AppletToolBox.AxisComboBox();
            this.tabPageParameters = new System.Windows.Forms.TabPage();
            this.btSet = new System.Windows.Forms.Button();
            this.groupBoxMaxParameters = new System.Windows.Forms.GroupBox();
            this.paramAccelerationMax = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramSpeedMax = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.groupBoxStepperControlParameters = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.paramSpeedStartStop = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbReg = new System.Windows.Forms.CheckBox();
            this.paramPositionDeadband = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramUpdateInterval = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.groupBoxServoControlParameters = new System.Windows.Forms.GroupBox();
            this.paramError = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramAccelerationFF = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramVelocityFF = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramIntegralLimit = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramDerivativeGain = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramIntegralGain = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramPropGain = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.groupBoxDefinedParameters = new System.Windows.Forms.GroupBox();
            this.paramJerk = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramDeceleration = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramAcceleration = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.paramSpeedDef = new Pelrevan.ESP301.AppletToolBox.ParameterControl();
            this.tabPageAbout.SuspendLayout();
            this.tabPageSetUp.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageDiagnostics.SuspendLayout();
            this.tabPageMainX.SuspendLayout();
            this.tabPageJog.SuspendLayout();
            this.groupBoxCPosition.SuspendLayout();
            this.groupBoxInit.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageParameters.SuspendLayout();
            this.groupBoxMaxParameters.SuspendLayout();
            this.groupBoxStepperControlParameters.SuspendLayout();
            this.groupBoxServoControlParameters.SuspendLayout();
            this.groupBoxDefinedParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxStatus
            // 
            this.listBoxStatus.Location = new System.Drawing.Point(9, 390);
            // 
            // labelStatusBar
            // 
            this.labelStatusBar.Location = new System.Drawing.Point(9, 472);
            // 
            // buttonClearListBox
            // 
            this.buttonClearListBox.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClearListBox.Location = new System.Drawing.Point(444, 390);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Size = new System.Drawing.Size(450, 332);
            // 
            // tabPageSetUp
            // 
            this.tabPageSetUp.Size = new System.Drawing.Size(450, 332);
            // 
            // buttonSetupSave
            // 
            this.buttonSetupSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSetupSave.Location = new System.Drawing.Point(358, 304);
            this.buttonSetupSave.Click += new System.EventHandler(this.buttonSetupSave_Click);
            // 
            // panelSetUp
            // 
            this.panelSetUp.Size = new System.Drawing.Size(444, 295);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageMainX);
            this.tabControl.Controls.Add(this.tabPageJog);
            this.tabControl.Controls.Add(this.tabPageParameters);
            this.tabControl.Controls.Add(this.tabPageDiagnostics);
            this.tabControl.Location = new System.Drawing.Point(9, 31);
            this.tabControl.Size = new System.Drawing.Size(458, 358);
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            this.tabControl.Controls.SetChildIndex(this.tabPageDiagnostics, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageParameters, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageJog, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageMainX, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageAbout, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageSetUp, 0);
            // 
            // tabPageDiagnostics
            // 
            this.tabPageDiagnostics.BackColor = System.Drawing.Color.Transparent;
            this.tabPageDiagnostics.Controls.Add(this.listBoxCommandHistory);
            this.tabPageDiagnostics.Controls.Add(this.richTextBoxResponse);
            this.tabPageDiagnostics.Controls.Add(this.textBoxCommand);
            this.tabPageDiagnostics.Controls.Add(this.labelCmdhistotry);
            this.tabPageDiagnostics.Controls.Add(this.buttonSendFileCmdsX);
            this.tabPageDiagnostics.Controls.Add(this.buttonClear);
            this.tabPageDiagnostics.Controls.Add(this.buttonSend);
            this.tabPageDiagnostics.Controls.Add(this.labelResponse);
            this.tabPageDiagnostics.Controls.Add(this.labelCommand);
            this.tabPageDiagnostics.Location = new System.Drawing.Point(4, 22);
            this.tabPageDiagnostics.Name = "tabPageDiagnostics";
            this.tabPageDiagnostics.Size = new System.Drawing.Size(450, 332);
            this.tabPageDiagnostics.TabIndex = 2;
            this.tabPageDiagnostics.Text = "Diagnostics";
            this.tabPageDiagnostics.UseVisualStyleBackColor = true;
            // 
            // listBoxCommandHistory
            // 
            this.listBoxCommandHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxCommandHistory.FormattingEnabled = true;
            this.listBoxCommandHistory.HorizontalScrollbar = true;
            this.listBoxCommandHistory.Location = new System.Drawing.Point(12, 82);
            this.listBoxCommandHistory.Name = "listBoxCommandHistory";
            this.listBoxCommandHistory.Size = new System.Drawing.Size(400, 56);
            this.listBoxCommandHistory.TabIndex = 16;
            this.listBoxCommandHistory.Click += new System.EventHandler(this.listBoxCommandHistory_Click);
            // 
            // richTextBoxResponse
            // 
            this.richTextBoxResponse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxResponse.BackColor = System.Drawing.Color.White;
            this.richTextBoxResponse.Location = new System.Drawing.Point(12, 162);
            this.richTextBoxResponse.Name = "richTextBoxResponse";
            this.richTextBoxResponse.ReadOnly = true;
            this.richTextBoxResponse.Size = new System.Drawing.Size(400, 159);
            this.richTextBoxResponse.TabIndex = 15;
            this.richTextBoxResponse.Text = "";
            this.richTextBoxResponse.TextChanged += new System.EventHandler(this.richTextBoxResponse_TextChanged);
            // 
            // textBoxCommand
            // 
            this.textBoxCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCommand.Location = new System.Drawing.Point(74, 10);
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.Size = new System.Drawing.Size(355, 20);
            this.textBoxCommand.TabIndex = 1;
            this.textBoxCommand.TextChanged += new System.EventHandler(this.textBoxCommand_TextChanged);
            // 
            // labelCmdhistotry
            // 
            this.labelCmdhistotry.Location = new System.Drawing.Point(9, 66);
            this.labelCmdhistotry.Name = "labelCmdhistotry";
            this.labelCmdhistotry.Size = new System.Drawing.Size(100, 13);
            this.labelCmdhistotry.TabIndex = 14;
            this.labelCmdhistotry.Text = "Command History :";
            // 
            // buttonSendFileCmdsX
            // 
            this.buttonSendFileCmdsX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSendFileCmdsX.Location = new System.Drawing.Point(306, 36);
            this.buttonSendFileCmdsX.Name = "buttonSendFileCmdsX";
            this.buttonSendFileCmdsX.Size = new System.Drawing.Size(123, 23);
            this.buttonSendFileCmdsX.TabIndex = 8;
            this.buttonSendFileCmdsX.Text = "Send Command file";
            this.buttonSendFileCmdsX.UseVisualStyleBackColor = true;
            this.buttonSendFileCmdsX.Click += new System.EventHandler(this.buttonSendFileCmdsX_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClear.Location = new System.Drawing.Point(418, 82);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(24, 239);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.Text = "C\r\nL\r\nE\r\nA\r\nR";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Enabled = false;
            this.buttonSend.Location = new System.Drawing.Point(74, 36);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(50, 23);
            this.buttonSend.TabIndex = 5;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // labelResponse
            // 
            this.labelResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelResponse.Location = new System.Drawing.Point(9, 146);
            this.labelResponse.Name = "labelResponse";
            this.labelResponse.Size = new System.Drawing.Size(101, 13);
            this.labelResponse.TabIndex = 1;
            this.labelResponse.Text = "Response History : ";
            // 
            // labelCommand
            // 
            this.labelCommand.AutoSize = true;
            this.labelCommand.Location = new System.Drawing.Point(9, 10);
            this.labelCommand.Name = "labelCommand";
            this.labelCommand.Size = new System.Drawing.Size(63, 13);
            this.labelCommand.TabIndex = 0;
            this.labelCommand.Text = "Command : ";
            // 
            // tabPageMainX
            // 
            this.tabPageMainX.Controls.Add(this.memorizePositionListBox1);
            this.tabPageMainX.Controls.Add(this.m_mainU);
            this.tabPageMainX.Location = new System.Drawing.Point(4, 22);
            this.tabPageMainX.Name = "tabPageMainX";
            this.tabPageMainX.Size = new System.Drawing.Size(450, 332);
            this.tabPageMainX.TabIndex = 5;
            this.tabPageMainX.Text = "Main";
            this.tabPageMainX.UseVisualStyleBackColor = true;
            // 
            // memorizePositionListBox1
            // 
            this.memorizePositionListBox1.Location = new System.Drawing.Point(5, 308);
            this.memorizePositionListBox1.Name = "memorizePositionListBox1";
            this.memorizePositionListBox1.SelectedIndex = -1;
            this.memorizePositionListBox1.Size = new System.Drawing.Size(439, 24);
            this.memorizePositionListBox1.TabIndex = 1;
            // 
            // m_mainU
            // 
            this.m_mainU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainU.Location = new System.Drawing.Point(0, 0);
            this.m_mainU.Name = "m_mainU";
            this.m_mainU.Size = new System.Drawing.Size(450, 332);
            this.m_mainU.StatusVal = "";
            this.m_mainU.TabIndex = 0;
            this.m_mainU.MemorizeCurrentPosition += new AppletFormHandler.VoidHandler(this.OnMemorizeCurrentPosition);
            // 
            // tabPageJog
            // 
            this.tabPageJog.Controls.Add(this.memorizePositionListBox2);
            this.tabPageJog.Controls.Add(this.groupBoxCPosition);
            this.tabPageJog.Controls.Add(this.groupBoxInit);
            this.tabPageJog.Controls.Add(this.groupBox2);
            this.tabPageJog.Location = new System.Drawing.Point(4, 22);
            this.tabPageJog.Name = "tabPageJog";
            this.tabPageJog.Size = new System.Drawing.Size(450, 332);
            this.tabPageJog.TabIndex = 8;
            this.tabPageJog.Text = "Jog";
            this.tabPageJog.UseVisualStyleBackColor = true;
            // 
            // memorizePositionListBox2
            // 
            this.memorizePositionListBox2.Location = new System.Drawing.Point(5, 308);
            this.memorizePositionListBox2.Name = "memorizePositionListBox2";
            this.memorizePositionListBox2.SelectedIndex = -1;
            this.memorizePositionListBox2.Size = new System.Drawing.Size(439, 24);
            this.memorizePositionListBox2.TabIndex = 43;
            // 
            // groupBoxCPosition
            // 
            this.groupBoxCPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCPosition.Controls.Add(this.ledAppletStatus1_Jogging);
            this.groupBoxCPosition.Controls.Add(this.slideCurrentPosition);
            this.groupBoxCPosition.Controls.Add(this.textBoxPosition_Jogging);
            this.groupBoxCPosition.Location = new System.Drawing.Point(3, 50);
            this.groupBoxCPosition.Name = "groupBoxCPosition";
            this.groupBoxCPosition.Size = new System.Drawing.Size(441, 63);
            this.groupBoxCPosition.TabIndex = 38;
            this.groupBoxCPosition.TabStop = false;
            this.groupBoxCPosition.Text = "Current Position";
            // 
            // ledAppletStatus1_Jogging
            // 
            this.ledAppletStatus1_Jogging.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.ledAppletStatus1_Jogging.Location = new System.Drawing.Point(398, 19);
            this.ledAppletStatus1_Jogging.Name = "ledAppletStatus1_Jogging";
            this.ledAppletStatus1_Jogging.OffColor = System.Drawing.Color.Empty;
            this.ledAppletStatus1_Jogging.OnColor = System.Drawing.Color.Empty;
            this.ledAppletStatus1_Jogging.Size = new System.Drawing.Size(30, 30);
            this.ledAppletStatus1_Jogging.TabIndex = 41;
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
            this.slideCurrentPosition.Size = new System.Drawing.Size(298, 44);
            this.slideCurrentPosition.TabIndex = 29;
            this.slideCurrentPosition.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.slideCurrentPosition.Value = 0D;
            // 
            // textBoxPosition_Jogging
            // 
            this.textBoxPosition_Jogging.Location = new System.Drawing.Point(312, 24);
            this.textBoxPosition_Jogging.Name = "textBoxPosition_Jogging";
            this.textBoxPosition_Jogging.ReadOnly = true;
            this.textBoxPosition_Jogging.Size = new System.Drawing.Size(78, 20);
            this.textBoxPosition_Jogging.TabIndex = 39;
            // 
            // groupBoxInit
            // 
            this.groupBoxInit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInit.Controls.Add(this.buttonAction_Jogging);
            this.groupBoxInit.Controls.Add(this.buttonMemorizeCurrentPosition);
            this.groupBoxInit.Location = new System.Drawing.Point(3, 3);
            this.groupBoxInit.Name = "groupBoxInit";
            this.groupBoxInit.Size = new System.Drawing.Size(441, 45);
            this.groupBoxInit.TabIndex = 37;
            this.groupBoxInit.TabStop = false;
            this.groupBoxInit.Text = "Initialization and Configuration";
            // 
            // buttonAction_Jogging
            // 
            this.buttonAction_Jogging.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAction_Jogging.Enabled = false;
            this.buttonAction_Jogging.Location = new System.Drawing.Point(50, 16);
            this.buttonAction_Jogging.Name = "buttonAction_Jogging";
            this.buttonAction_Jogging.Size = new System.Drawing.Size(109, 23);
            this.buttonAction_Jogging.TabIndex = 40;
            this.buttonAction_Jogging.Text = "Init X";
            this.buttonAction_Jogging.UseVisualStyleBackColor = true;
            // 
            // buttonMemorizeCurrentPosition
            // 
            this.buttonMemorizeCurrentPosition.Location = new System.Drawing.Point(281, 16);
            this.buttonMemorizeCurrentPosition.Name = "buttonMemorizeCurrentPosition";
            this.buttonMemorizeCurrentPosition.Size = new System.Drawing.Size(109, 23);
            this.buttonMemorizeCurrentPosition.TabIndex = 4;
            this.buttonMemorizeCurrentPosition.Text = "Save Pos.";
            this.buttonMemorizeCurrentPosition.UseVisualStyleBackColor = true;
            this.buttonMemorizeCurrentPosition.Click += new System.EventHandler(this.buttonMemorizeCurrentPosition_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.btRight);
            this.groupBox2.Controls.Add(this.btLeft);
            this.groupBox2.Location = new System.Drawing.Point(3, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(441, 183);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Jog Motion";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxVelocity_Jogging);
            this.groupBox1.Controls.Add(this.slide1);
            this.groupBox1.Location = new System.Drawing.Point(25, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(108, 158);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Jog Velocity";
            // 
            // textBoxVelocity_Jogging
            // 
            this.textBoxVelocity_Jogging.Location = new System.Drawing.Point(16, 132);
            this.textBoxVelocity_Jogging.Name = "textBoxVelocity_Jogging";
            this.textBoxVelocity_Jogging.ReadOnly = true;
            this.textBoxVelocity_Jogging.Size = new System.Drawing.Size(75, 20);
            this.textBoxVelocity_Jogging.TabIndex = 42;
            // 
            // slide1
            // 
            this.slide1.CaptionBackColor = System.Drawing.Color.Empty;
            this.slide1.CursorEnabled = true;
            this.slide1.FillBackColor = System.Drawing.Color.Empty;
            this.slide1.FillColor = System.Drawing.Color.Empty;
            this.slide1.Location = new System.Drawing.Point(16, 15);
            this.slide1.MaxLimit = 10D;
            this.slide1.Name = "slide1";
            this.slide1.PointerColor = System.Drawing.Color.Empty;
            this.slide1.Size = new System.Drawing.Size(84, 111);
            this.slide1.TabIndex = 29;
            this.slide1.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.slide1.Value = 0D;
            this.slide1.ValueVisible = true;
            // 
            // btRight
            // 
            this.btRight.Font = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Bold);
            this.btRight.Location = new System.Drawing.Point(302, 51);
            this.btRight.Name = "btRight";
            this.btRight.Size = new System.Drawing.Size(88, 78);
            this.btRight.TabIndex = 33;
            this.btRight.Text = "\uF075";
            this.btRight.UseVisualStyleBackColor = true;
            this.btRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btRight_MouseDown);
            this.btRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btRight_MouseUp);
            // 
            // btLeft
            // 
            this.btLeft.Font = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Bold);
            this.btLeft.Location = new System.Drawing.Point(189, 51);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(88, 78);
            this.btLeft.TabIndex = 32;
            this.btLeft.Text = "\uF074";
            this.btLeft.UseVisualStyleBackColor = true;
            this.btLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseDown);
            this.btLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseUp);
            // 
            // axisComboBox1
            // 
            this.axisComboBox1.Location = new System.Drawing.Point(9, 6);
            this.axisComboBox1.Name = "axisComboBox1";
            this.axisComboBox1.Size = new System.Drawing.Size(458, 21);
            this.axisComboBox1.TabIndex = 14;
            this.axisComboBox1.SelectedAxisChanged += new System.EventHandler(this.axisComboBox1_SelectedAxisChanged);
            // 
            // tabPageParameters
            // 
            this.tabPageParameters.Controls.Add(this.btSet);
            this.tabPageParameters.Controls.Add(this.groupBoxMaxParameters);
            this.tabPageParameters.Controls.Add(this.groupBoxStepperControlParameters);
            this.tabPageParameters.Controls.Add(this.groupBoxServoControlParameters);
            this.tabPageParameters.Controls.Add(this.groupBoxDefinedParameters);
            this.tabPageParameters.Location = new System.Drawing.Point(4, 22);
            this.tabPageParameters.Name = "tabPageParameters";
            this.tabPageParameters.Size = new System.Drawing.Size(450, 332);
            this.tabPageParameters.TabIndex = 9;
            this.tabPageParameters.Text = "Parameters";
            this.tabPageParameters.UseVisualStyleBackColor = true;
            // 
            // btSet
            // 
            this.btSet.Location = new System.Drawing.Point(5, 302);
            this.btSet.Name = "btSet";
            this.btSet.Size = new System.Drawing.Size(82, 23);
            this.btSet.TabIndex = 6;
            this.btSet.Text = "Set";
            this.btSet.UseVisualStyleBackColor = true;
            this.btSet.Click += new System.EventHandler(this.btSet_Click);
            // 
            // groupBoxMaxParameters
            // 
            this.groupBoxMaxParameters.Controls.Add(this.paramAccelerationMax);
            this.groupBoxMaxParameters.Controls.Add(this.paramSpeedMax);
            this.groupBoxMaxParameters.Location = new System.Drawing.Point(5, 153);
            this.groupBoxMaxParameters.Name = "groupBoxMaxParameters";
            this.groupBoxMaxParameters.Size = new System.Drawing.Size(194, 76);
            this.groupBoxMaxParameters.TabIndex = 4;
            this.groupBoxMaxParameters.TabStop = false;
            this.groupBoxMaxParameters.Text = "Max parameters";
            // 
            // paramAccelerationMax
            // 
            this.paramAccelerationMax.Command = "AU";
            this.paramAccelerationMax.CurrentValue = "";
            this.paramAccelerationMax.DefaultValue = "";
            this.paramAccelerationMax.Label = "Acceleration";
            this.paramAccelerationMax.Location = new System.Drawing.Point(11, 45);
            this.paramAccelerationMax.Name = "paramAccelerationMax";
            this.paramAccelerationMax.Size = new System.Drawing.Size(172, 20);
            this.paramAccelerationMax.TabIndex = 3;
            // 
            // paramSpeedMax
            // 
            this.paramSpeedMax.Command = "VU";
            this.paramSpeedMax.CurrentValue = "";
            this.paramSpeedMax.DefaultValue = "";
            this.paramSpeedMax.Label = "Speed";
            this.paramSpeedMax.Location = new System.Drawing.Point(11, 19);
            this.paramSpeedMax.Name = "paramSpeedMax";
            this.paramSpeedMax.Size = new System.Drawing.Size(172, 20);
            this.paramSpeedMax.TabIndex = 2;
            // 
            // groupBoxStepperControlParameters
            // 
            this.groupBoxStepperControlParameters.Controls.Add(this.label2);
            this.groupBoxStepperControlParameters.Controls.Add(this.paramSpeedStartStop);
            this.groupBoxStepperControlParameters.Controls.Add(this.label4);
            this.groupBoxStepperControlParameters.Controls.Add(this.label3);
            this.groupBoxStepperControlParameters.Controls.Add(this.cbReg);
            this.groupBoxStepperControlParameters.Controls.Add(this.paramPositionDeadband);
            this.groupBoxStepperControlParameters.Controls.Add(this.paramUpdateInterval);
            this.groupBoxStepperControlParameters.Location = new System.Drawing.Point(205, 209);
            this.groupBoxStepperControlParameters.Name = "groupBoxStepperControlParameters";
            this.groupBoxStepperControlParameters.Size = new System.Drawing.Size(239, 120);
            this.groupBoxStepperControlParameters.TabIndex = 3;
            this.groupBoxStepperControlParameters.TabStop = false;
            this.groupBoxStepperControlParameters.Text = "Set Stepper Control Parameters";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(194, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 26);
            this.label2.TabIndex = 8;
            this.label2.Text = "counts\r\n/sec";
            // 
            // paramSpeedStartStop
            // 
            this.paramSpeedStartStop.Command = "VB";
            this.paramSpeedStartStop.CurrentValue = "";
            this.paramSpeedStartStop.DefaultValue = "";
            this.paramSpeedStartStop.Label = "Start/Stop speed";
            this.paramSpeedStartStop.Location = new System.Drawing.Point(9, 92);
            this.paramSpeedStartStop.Name = "paramSpeedStartStop";
            this.paramSpeedStartStop.Size = new System.Drawing.Size(185, 20);
            this.paramSpeedStartStop.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(194, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "ms";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(194, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "counts";
            // 
            // cbReg
            // 
            this.cbReg.AutoSize = true;
            this.cbReg.Location = new System.Drawing.Point(7, 18);
            this.cbReg.Name = "cbReg";
            this.cbReg.Size = new System.Drawing.Size(204, 17);
            this.cbReg.TabIndex = 4;
            this.cbReg.Text = "Enable closed loop position regulation";
            this.cbReg.UseVisualStyleBackColor = true;
            // 
            // paramPositionDeadband
            // 
            this.paramPositionDeadband.Command = "DB";
            this.paramPositionDeadband.CurrentValue = "";
            this.paramPositionDeadband.DefaultValue = "";
            this.paramPositionDeadband.Label = "Position deadband";
            this.paramPositionDeadband.Location = new System.Drawing.Point(5, 40);
            this.paramPositionDeadband.Name = "paramPositionDeadband";
            this.paramPositionDeadband.Size = new System.Drawing.Size(189, 20);
            this.paramPositionDeadband.TabIndex = 3;
            // 
            // paramUpdateInterval
            // 
            this.paramUpdateInterval.Command = "CL";
            this.paramUpdateInterval.CurrentValue = "";
            this.paramUpdateInterval.DefaultValue = "";
            this.paramUpdateInterval.Label = "Update Interval";
            this.paramUpdateInterval.Location = new System.Drawing.Point(12, 66);
            this.paramUpdateInterval.Name = "paramUpdateInterval";
            this.paramUpdateInterval.Size = new System.Drawing.Size(182, 20);
            this.paramUpdateInterval.TabIndex = 2;
            // 
            // groupBoxServoControlParameters
            // 
            this.groupBoxServoControlParameters.Controls.Add(this.paramError);
            this.groupBoxServoControlParameters.Controls.Add(this.paramAccelerationFF);
            this.groupBoxServoControlParameters.Controls.Add(this.paramVelocityFF);
            this.groupBoxServoControlParameters.Controls.Add(this.paramIntegralLimit);
            this.groupBoxServoControlParameters.Controls.Add(this.paramDerivativeGain);
            this.groupBoxServoControlParameters.Controls.Add(this.paramIntegralGain);
            this.groupBoxServoControlParameters.Controls.Add(this.paramPropGain);
            this.groupBoxServoControlParameters.Location = new System.Drawing.Point(205, 3);
            this.groupBoxServoControlParameters.Name = "groupBoxServoControlParameters";
            this.groupBoxServoControlParameters.Size = new System.Drawing.Size(239, 200);
            this.groupBoxServoControlParameters.TabIndex = 2;
            this.groupBoxServoControlParameters.TabStop = false;
            this.groupBoxServoControlParameters.Text = "Set Servo Control Parameters";
            // 
            // paramError
            // 
            this.paramError.Command = "FE";
            this.paramError.CurrentValue = "";
            this.paramError.DefaultValue = "";
            this.paramError.Label = "Following error";
            this.paramError.Location = new System.Drawing.Point(12, 174);
            this.paramError.Name = "paramError";
            this.paramError.Size = new System.Drawing.Size(182, 20);
            this.paramError.TabIndex = 8;
            // 
            // paramAccelerationFF
            // 
            this.paramAccelerationFF.Command = "AF";
            this.paramAccelerationFF.CurrentValue = "";
            this.paramAccelerationFF.DefaultValue = "";
            this.paramAccelerationFF.Label = "Acceleration FF";
            this.paramAccelerationFF.Location = new System.Drawing.Point(12, 149);
            this.paramAccelerationFF.Name = "paramAccelerationFF";
            this.paramAccelerationFF.Size = new System.Drawing.Size(182, 20);
            this.paramAccelerationFF.TabIndex = 7;
            // 
            // paramVelocityFF
            // 
            this.paramVelocityFF.Command = "VF";
            this.paramVelocityFF.CurrentValue = "";
            this.paramVelocityFF.DefaultValue = "";
            this.paramVelocityFF.Label = "velocity FF";
            this.paramVelocityFF.Location = new System.Drawing.Point(12, 123);
            this.paramVelocityFF.Name = "paramVelocityFF";
            this.paramVelocityFF.Size = new System.Drawing.Size(182, 20);
            this.paramVelocityFF.TabIndex = 6;
            // 
            // paramIntegralLimit
            // 
            this.paramIntegralLimit.Command = "KS";
            this.paramIntegralLimit.CurrentValue = "";
            this.paramIntegralLimit.DefaultValue = "";
            this.paramIntegralLimit.Label = "Integral limit";
            this.paramIntegralLimit.Location = new System.Drawing.Point(12, 97);
            this.paramIntegralLimit.Name = "paramIntegralLimit";
            this.paramIntegralLimit.Size = new System.Drawing.Size(182, 20);
            this.paramIntegralLimit.TabIndex = 5;
            // 
            // paramDerivativeGain
            // 
            this.paramDerivativeGain.Command = "KD";
            this.paramDerivativeGain.CurrentValue = "";
            this.paramDerivativeGain.DefaultValue = "";
            this.paramDerivativeGain.Label = "Derivative gain";
            this.paramDerivativeGain.Location = new System.Drawing.Point(12, 71);
            this.paramDerivativeGain.Name = "paramDerivativeGain";
            this.paramDerivativeGain.Size = new System.Drawing.Size(182, 20);
            this.paramDerivativeGain.TabIndex = 4;
            // 
            // paramIntegralGain
            // 
            this.paramIntegralGain.Command = "KI";
            this.paramIntegralGain.CurrentValue = "";
            this.paramIntegralGain.DefaultValue = "";
            this.paramIntegralGain.Label = "Integral gain";
            this.paramIntegralGain.Location = new System.Drawing.Point(12, 45);
            this.paramIntegralGain.Name = "paramIntegralGain";
            this.paramIntegralGain.Size = new System.Drawing.Size(182, 20);
            this.paramIntegralGain.TabIndex = 3;
            // 
            // paramPropGain
            // 
            this.paramPropGain.Command = "KP";
            this.paramPropGain.CurrentValue = "";
            this.paramPropGain.DefaultValue = "";
            this.paramPropGain.Label = "Prop. gain";
            this.paramPropGain.Location = new System.Drawing.Point(12, 19);
            this.paramPropGain.Name = "paramPropGain";
            this.paramPropGain.Size = new System.Drawing.Size(182, 20);
            this.paramPropGain.TabIndex = 2;
            // 
            // groupBoxDefinedParameters
            // 
            this.groupBoxDefinedParameters.Controls.Add(this.paramJerk);
            this.groupBoxDefinedParameters.Controls.Add(this.paramDeceleration);
            this.groupBoxDefinedParameters.Controls.Add(this.paramAcceleration);
            this.groupBoxDefinedParameters.Controls.Add(this.paramSpeedDef);
            this.groupBoxDefinedParameters.Location = new System.Drawing.Point(5, 20);
            this.groupBoxDefinedParameters.Name = "groupBoxDefinedParameters";
            this.groupBoxDefinedParameters.Size = new System.Drawing.Size(194, 127);
            this.groupBoxDefinedParameters.TabIndex = 1;
            this.groupBoxDefinedParameters.TabStop = false;
            this.groupBoxDefinedParameters.Text = "Defined parameters";
            // 
            // paramJerk
            // 
            this.paramJerk.Command = "JK";
            this.paramJerk.CurrentValue = "";
            this.paramJerk.DefaultValue = "";
            this.paramJerk.Label = "Jerk";
            this.paramJerk.Location = new System.Drawing.Point(11, 97);
            this.paramJerk.Name = "paramJerk";
            this.paramJerk.Size = new System.Drawing.Size(172, 20);
            this.paramJerk.TabIndex = 4;
            // 
            // paramDeceleration
            // 
            this.paramDeceleration.Command = "AG";
            this.paramDeceleration.CurrentValue = "";
            this.paramDeceleration.DefaultValue = "";
            this.paramDeceleration.Label = "Deceleration";
            this.paramDeceleration.Location = new System.Drawing.Point(11, 71);
            this.paramDeceleration.Name = "paramDeceleration";
            this.paramDeceleration.Size = new System.Drawing.Size(172, 20);
            this.paramDeceleration.TabIndex = 3;
            // 
            // paramAcceleration
            // 
            this.paramAcceleration.Command = "AC";
            this.paramAcceleration.CurrentValue = "";
            this.paramAcceleration.DefaultValue = "";
            this.paramAcceleration.Label = "Acceleration";
            this.paramAcceleration.Location = new System.Drawing.Point(11, 45);
            this.paramAcceleration.Name = "paramAcceleration";
            this.paramAcceleration.Size = new System.Drawing.Size(172, 20);
            this.paramAcceleration.TabIndex = 2;
            // 
            // paramSpeedDef
            // 
            this.paramSpeedDef.Command = "VA";
            this.paramSpeedDef.CurrentValue = "";
            this.paramSpeedDef.DefaultValue = "";
            this.paramSpeedDef.Label = "Speed";
            this.paramSpeedDef.Location = new System.Drawing.Point(11, 19);
            this.paramSpeedDef.Name = "paramSpeedDef";
            this.paramSpeedDef.Size = new System.Drawing.Size(172, 20);
            this.paramSpeedDef.TabIndex = 1;
            // 
            // ESP301Applet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 502);
            this.Controls.Add(this.axisComboBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ESP301Applet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConexESP301Applet_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConexESP301Applet_FormClosed);
            this.Load += new System.EventHandler(this.ConexESP301Applet_Load);
            this.Controls.SetChildIndex(this.axisComboBox1, 0);
            this.Controls.SetChildIndex(this.listBoxStatus, 0);
            this.Controls.SetChildIndex(this.labelStatusBar, 0);
            this.Controls.SetChildIndex(this.buttonClearListBox, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.tabPageSetUp.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageDiagnostics.ResumeLayout(false);
            this.tabPageDiagnostics.PerformLayout();
            this.tabPageMainX.ResumeLayout(false);
            this.tabPageJog.ResumeLayout(false);
            this.groupBoxCPosition.ResumeLayout(false);
            this.groupBoxCPosition.PerformLayout();
            this.groupBoxInit.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageParameters.ResumeLayout(false);
            this.groupBoxMaxParameters.ResumeLayout(false);
            this.groupBoxStepperControlParameters.ResumeLayout(false);
            this.groupBoxStepperControlParameters.PerformLayout();
            this.groupBoxServoControlParameters.ResumeLayout(false);
            this.groupBoxDefinedParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
