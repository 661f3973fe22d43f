/*
 * Maps the applet's XML configuration onto public fields that XmlSerializer fills: the root
 * element holds child elements for logging, polling, diagnostics, models and three rolling
 * buffers, each named after its field, and every setting inside them is an XML attribute.
 * AppletBaseForm.InitializeLog reads LoggingConfiguration.Level through ConfigurationManager and
 * passes its numeric value to the log manager as the logging level.
 */
namespace XSD
{
    // The configuration classes, in the form xsd generates them, with only the members the
    // applet reads. Pelrevan.ESP301.Configuration.xml is deserialized into them.

    [System.Xml.Serialization.XmlRootAttribute("PelrevanESP301Configuration", IsNullable = false)]
    public class PelrevanESP301Configuration
    {
        /// <summary>
        /// If a child element is absent from the file, its field stays null, and code that reads
        /// through it, as InitializeLog does here, throws.
        /// </summary>
        public PelrevanESP301ConfigurationLoggingConfiguration LoggingConfiguration;
        public PelrevanESP301ConfigurationInstrumentInformation InstrumentInformation;
        public PelrevanESP301ConfigurationDiagnostics Diagnostics;
        public PelrevanESP301ConfigurationModels Models;
        /// <summary>
        /// The three buffers share one type but are separate elements, named
        /// MemorizedPositionRollingBuffer1 to 3 after their fields.
        /// </summary>
        public PelrevanESP301ConfigurationMemorizedPositionRollingBuffer MemorizedPositionRollingBuffer1;
        public PelrevanESP301ConfigurationMemorizedPositionRollingBuffer MemorizedPositionRollingBuffer2;
        public PelrevanESP301ConfigurationMemorizedPositionRollingBuffer MemorizedPositionRollingBuffer3;
    }

    public class PelrevanESP301ConfigurationLoggingConfiguration
    {
        /// <summary>
        /// The attribute text must name a member of the Level enum, or deserialization fails;
        /// InitializeLog casts the member to int.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PelrevanESP301ConfigurationLoggingConfigurationLevel Level;
    }

    public class PelrevanESP301ConfigurationInstrumentInformation
    {
        /// <summary>Interval between two polls of the instrument, in milliseconds.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PollingFrequency;
    }

    public class PelrevanESP301ConfigurationDiagnostics
    {
        /// <summary>Pause between two commands of a command file, in milliseconds.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Delay;
    }

    public class PelrevanESP301ConfigurationModels
    {
        public PelrevanESP301ConfigurationModelsInstrumentInfo InstrumentInfo;
    }

    public class PelrevanESP301ConfigurationModelsInstrumentInfo
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InstrumentType;
    }

    public class PelrevanESP301ConfigurationMemorizedPositionRollingBuffer
    {
        /// <summary>
        /// A missing attribute leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BufferDepth;

        /// <summary>
        /// A missing attribute leaves null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Positions;
    }
}
