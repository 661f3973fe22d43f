/*
 * Lets the user pick one ESP301 instrument from those found on the virtual COM ports and starts
 * the applet for it. The constructor works out the INI path as the parent of the executable's
 * folder plus \Config\, loads the file and reads the stored instrument key. The Discover handler
 * fills the checked list from VCPWrap.GetInstruments and pre-ticks that stored instrument. The
 * Launch handler requires exactly one ticked item, saves it back to the INI file, starts
 * ESP301Applet and hides this form. Closing the applet, or this form, disposes this form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Pelrevan.ESP301;
using Pelrevan.Communication.VCP;
using ESP301.StandAlone.Properties;

// LaunchApplet class
//
// This class is used to manage the form dedicated to the instrument selection.
// Then, a new class instance is used in order to run the applet.

namespace LaunchAppletEXE
{
    public partial class LaunchApplet : Form
    {
        /// <summary>
        /// Two name/value pairs go to StartApplet: the instrument key and the window caption.
        /// </summary>
        const int NB_PARAMETERS = 2;
        const int NB_DEVICES = 1;
        /// <summary>
        /// Upper bound on ticked items collected by the Launch handler; any ticks past 50 are
        /// neither stored nor counted.
        /// </summary>
        const int NB_CONNECTED_DEVICES = 50;

        private VCPWrap m_VCPCom;
        private ESP301Applet m_applet;
        private string[] m_paramName;       //to pass to ESP301Applet
        private string[] m_paramValue;      //to pass to ESP301Applet
        private string[] m_selectedDevices;
        private IniFile m_iniConfigFile;

        /// <summary>
        /// Position of the stored instrument in the discovered list, or -1 when it is not listed or
        /// nothing was stored.
        /// </summary>
        int m_index_ESP301 = -1;

        private string m_strAssemblyPath;
        private string m_configurationINIPath = string.Empty;
        private string m_configurationINIFullPath = string.Empty;
        private const string INI_FILE_NAME = "Pelrevan.ESP301.Configuration.ini";
        private const string SECTION_NAME = "ESP301 Applet";
        private const string INSTRUMENT_KEY = "InstrumentKey";  

        //************************** constructor ****************************
        /// <summary>
        /// Class constructor
        /// </summary>
        public LaunchApplet()
        {
            InitializeComponent();
            m_VCPCom = new VCPWrap();
            m_paramName = new string[NB_PARAMETERS];
            m_paramValue = new string[NB_PARAMETERS];

            for (int i = 0; i < NB_PARAMETERS; i++)
            {
                // default values for parameters
                m_paramName[i] = string.Empty;
                m_paramValue[i] = string.Empty;
            }

            // Any failure here is only shown to the user, so m_selectedDevices can stay null and
            // the Discover handler then pre-ticks nothing.
            try
            {
                m_iniConfigFile = new IniFile();
                // Goes one level above the executable's folder, so an executable in ...\App\bin
                // gives ...\App and the INI path ...\App\Config\Pelrevan.ESP301.Configuration.ini.
                m_strAssemblyPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
                m_configurationINIPath = @"\Config\";
                m_configurationINIFullPath = m_strAssemblyPath + m_configurationINIPath + INI_FILE_NAME;

                // The file must be loaded before GetKeyValue below can return the stored
                // instrument.
                ReadInitializationFile();

                // Only element 0 is ever read, by the Discover handler.
                m_selectedDevices = new string[NB_DEVICES];             
                m_selectedDevices[0] = m_iniConfigFile.GetKeyValue(SECTION_NAME, INSTRUMENT_KEY);                
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        // method for updating the number of discovered instruments from delegate
        //--------------------------------------------------------
        private void Loadlabel(string[] instrumentList)
        {
            //the labelInstrumentsNumber is created in the thread where the form is invoked,
            //if an other thread wants to modify the GUI, it should use a delegate and an invoke method.

            if (labelInstrumentsNumber.InvokeRequired)
            {
                // Runs Updatelabel on the thread that owns the label, via Invoke.
                LabelViewUpdate d = new LabelViewUpdate(Updatelabel);
                labelInstrumentsNumber.Invoke(d, new object[] { instrumentList });
            }
            else
            {
                // On the UI thread, UpdateInstruments is called directly.
                UpdateInstruments(instrumentList);
            }
        }
        /// <summary>
        /// Adds only non-null, non-empty names and shows their count, so {"A", "", null, "B"} lists
        /// two items and the label reads 2.
        /// </summary>
        private void UpdateInstruments(string[] instrumentList)
        {
            int nbItems = 0;
            foreach (string instrument in instrumentList)
            {
                if (!string.IsNullOrEmpty(instrument))
                {
                    DiscoveredInstrumentList.Items.Add(instrument);
                    nbItems++;
                }
            }
            labelInstrumentsNumber.Text = Convert.ToString(nbItems);
        }
        private delegate void LabelViewUpdate(string[] instrumentList);
        /// <summary>
        /// Adds every entry as given and shows the total number of entries.
        /// </summary>
        private void Updatelabel(string[] instrumentList)
        {
            int i = 0;
            foreach (string instrument in instrumentList)
            {
                DiscoveredInstrumentList.Items.Add(instrument);
                i++;
            }
            labelInstrumentsNumber.Text = Convert.ToString(i);
        }               

        // action when selecting and clicking LAUNCH button
        //--------------------------------------------------------
        private void buttonlaunch_Click(object sender, EventArgs e)
        {
            //relaunch with new device
            try
            {
                int SelectedDeviceCount = 0;
                string[] SelectedDevice = new string[NB_CONNECTED_DEVICES];

                // Walks the list in display order and keeps the names of ticked items in the order
                // they appear.
                for (int i = 0; i <= DiscoveredInstrumentList.Items.Count - 1; i++)
                {
                    if ((DiscoveredInstrumentList.GetItemCheckState(i) == CheckState.Checked) && SelectedDeviceCount < NB_CONNECTED_DEVICES)
                    {
                        SelectedDevice[SelectedDeviceCount] = DiscoveredInstrumentList.Items[i].ToString();
                        SelectedDeviceCount = SelectedDeviceCount + 1;
                    }
                }

                // An empty list is taken to mean no instrument driver is present, so the user is
                // pointed to the USB Driver folder under the application path.
                if (DiscoveredInstrumentList.Items.Count > 0)
                {
                    if (SelectedDeviceCount == 0)
                    {
                        MessageBox.Show(Resources.Error_SelectInstrument, Resources.Title);
                    }
                    else if (SelectedDeviceCount == 1)
                    {
                        m_applet = new ESP301Applet();
                        if (m_applet != null)
                        {
                            // Closing the applet then runs this form's closing handler, which
                            // disposes the hidden launcher form.
                            m_applet.FormClosing += this.applet_FormClosing;

                            m_paramName[0] = INSTRUMENT_KEY;
                            m_paramValue[0] = SelectedDevice[0];
                            // Puts the chosen instrument under the applet section in the in-memory
                            // INI data.
                            m_iniConfigFile.AddSection(SECTION_NAME).AddKey(INSTRUMENT_KEY).Value = m_paramValue[0];  
                                                      
                            // The caption parameter carries the same instrument name as the key
                            // parameter.
                            m_paramName[1] = "Caption";
                            m_paramValue[1] = m_paramValue[0];
                            // Writes the choice to disk, so the next Discover pre-ticks this
                            // instrument.
                            SaveNewConfiguration(SECTION_NAME, INSTRUMENT_KEY, m_paramValue[0]);

                            m_applet.StartApplet(m_paramName, m_paramValue);
                            m_applet.Show();

                            // The form is hidden rather than closed, so it stays alive until the
                            // applet's FormClosing disposes it.
                            this.Hide();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.Error_MultipleInstrumentSelected, Resources.Title);
                    }
                }
                else
                {
                    MessageBox.Show("Please install USB driver from Following path \n" + m_strAssemblyPath + "\\USB Driver", Resources.Title);
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                MessageBox.Show(Resources.Error_AppletLaunch + ex.Message, Resources.Title);
            }
            catch (SystemException ex)
            {
                MessageBox.Show(Resources.Error_AppletLaunch + ex.Message, Resources.Title);
            }
        }

        // action when clicking DISCOVER button
        //--------------------------------------------------------
        private void buttonDiscover_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first keeps repeated Discover clicks from duplicating entries.
                DiscoveredInstrumentList.Items.Clear();
                Loadlabel(VCPWrap.GetInstruments());
                // Exact string match against the stored name; -1 when the instrument is not
                // present.
                m_index_ESP301 = m_selectedDevices == null ? -1 : DiscoveredInstrumentList.Items.IndexOf(m_selectedDevices[0]);
                if (m_index_ESP301 != -1)
                {
                    DiscoveredInstrumentList.SetItemChecked(m_index_ESP301, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Title);
            }
        }

        /// <summary>
        ///  Event function describing what to do when the applet form is closing
        /// </summary>
        private void applet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Also wired to this form's own FormClosing; any exception from disposal is
                // ignored.
                Dispose();
            }
            catch (Exception)
            {
                // Nothing to do
            }
        }

        #region Program Settings
        /// <summary>
        /// A missing or unreadable file throws into the constructor's catch, leaving
        /// m_selectedDevices null.
        /// </summary>
        private void ReadInitializationFile()
        {
            // Load the settings out of the appropriate INI file
            m_iniConfigFile.Load(m_configurationINIFullPath);
        }

        /// <summary>
        /// Updates the key in memory, then rewrites the whole file at the path set in the
        /// constructor.
        /// </summary>
        private void SaveNewConfiguration(string sectionName, string keyName, string strValue)
        {            
            m_iniConfigFile.SetKeyValue(sectionName, keyName, strValue);                
            //Save the update
            m_iniConfigFile.Save(m_configurationINIFullPath);            
        }

        /// <summary>
        /// Removes the section in memory only; it reaches disk with the next SaveNewConfiguration.
        /// </summary>
        private void DeleteSection(string sectionName)
        {
            m_iniConfigFile.RemoveSection(sectionName);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            try
            {
                // components holds designer-created components; it stays null when the designer
                // created none.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Any exception from disposal is swallowed by the empty catch below.
                base.Dispose(disposing);

            }
            catch { }
        }
    }
}
