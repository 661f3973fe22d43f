using System.IO;
using System.Xml.Serialization;

namespace Pelrevan.ESP301
{
    /// <summary>
    /// Holds the applet's configuration, read from the configuration file. One instance serves
    /// the whole program.
    /// </summary>
    public class ConfigurationManager
    {
        private static ConfigurationManager m_instance;

        public static ConfigurationManager GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new ConfigurationManager();
            }
            return m_instance;
        }

        public XSD.PelrevanESP301Configuration Config { get; private set; }

        /// <summary>Reads the configuration file; Config then holds its values.</summary>
        public void loadConfiguration(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                Config = (XSD.PelrevanESP301Configuration)new XmlSerializer(typeof(XSD.PelrevanESP301Configuration)).Deserialize(reader);
            }
        }
    }
}
