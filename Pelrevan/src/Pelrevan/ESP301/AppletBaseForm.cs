using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Diagnostics.Logging.Applet;
using Pelrevan.ESP301.AppletFormInterface;

namespace Pelrevan.ESP301
{
    /// <summary>
    /// Base of the applet windows: the tab control with its About and Setup pages, the status
    /// list and the status bar, the log and the configuration paths.
    /// </summary>
    public partial class AppletBaseForm : Form, IAppletBaseForm
    {
        public delegate void SetListboxStatusValue(string text);

        protected string m_configurationXML = string.Empty;
        protected string m_errorXML = string.Empty;
        protected string m_configurationPath = string.Empty;
        protected XmlViewer.XmlGrid m_xmlGridsetup;
        protected SetListboxStatusValue m_setListBoxDelegate;

        public AppletBaseForm()
        {
            InitializeComponent();
            // Device events arrive on the polling thread, which can start before the window is
            // shown; with its handle made here, they are marshalled to the window's thread.
            CreateHandle();
        }

        public Log ConexLog { get; set; }

        public string LogSource
        {
            get { return GetType().Name; }
        }

        /// <summary>Shows the text in the status bar; may be set from any thread.</summary>
        public string StatusBarText
        {
            set
            {
                if (labelStatusBar.InvokeRequired)
                {
                    labelStatusBar.BeginInvoke(new SetListboxStatusValue(text => labelStatusBar.Text = text), value);
                }
                else
                {
                    labelStatusBar.Text = value;
                }
            }
        }

        /// <summary>Adds the text to the status list through m_setListBoxDelegate; may be called from any thread.</summary>
        public void InsertTextInStatusListBox(string msgString)
        {
            SetListboxStatusValue update = m_setListBoxDelegate ?? UpdateStatusListbox;
            if (listBoxStatus.InvokeRequired)
            {
                listBoxStatus.BeginInvoke(update, msgString);
            }
            else
            {
                update(msgString);
            }
        }

        /// <summary>Adds the text to the status list and shows it; call on the window's thread.</summary>
        public void UpdateStatusListbox(string status)
        {
            listBoxStatus.Items.Add(status);
            listBoxStatus.TopIndex = listBoxStatus.Items.Count - 1;
        }

        /// <summary>
        /// Sets up the log manager so that the applet's log is written to &lt;root&gt;/Log at the
        /// level the configuration names.
        /// </summary>
        protected void InitializeLog()
        {
            string rootPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            LogManager manager = LogManager.Instance;
            manager.SetBaseProperty(FileLoggingMethod.LOG_FILE_PATH_PROPERTY, Path.Combine(rootPath, "Log") + Path.DirectorySeparatorChar);
            manager.SetBaseProperty(LogManager.PROPERTY_APPLICATION_NAME, "ESP301");
            manager.SetBaseProperty(LogManager.PROPERTY_APPLICATION_VERSION, GetType().Assembly.GetName().Version.ToString());
            manager.SetBaseProperty(LogManager.PROPERTY_LOGGING_LEVEL,
                ((int)ConfigurationManager.GetInstance().Config.LoggingConfiguration.Level).ToString());
        }

        public virtual void StartApplet(string[] parameterName, string[] parameterValue)
        {
        }

        public virtual string GetString(string text)
        {
            return null;
        }

        public virtual void SetAppletActiveTab(string appletTab)
        {
        }

        private void buttonClearListBox_Click(object sender, EventArgs e)
        {
            listBoxStatus.Items.Clear();
        }
    }
}
