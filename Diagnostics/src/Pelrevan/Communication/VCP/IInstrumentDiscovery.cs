using System.Management;
using System.Windows.Forms;

namespace Pelrevan.Communication.VCP
{
    /// <summary>
    /// Options for the type of port
    /// </summary>
    public enum ePortType {
        VCP,
        /// <summary>
        /// Kept last so its value equals the count of real port kinds; any new kind goes above it
        /// to keep that count correct.
        /// </summary>
        MaxPorts       
    }
    /// <summary>
    /// Used to gather data about a discovered instrument
    /// </summary>
    public interface IInstrumentDiscovery
    {
        string CommunicationChannel { get; set; }
        string ComPort { get; set; }
        /// <summary>
        /// Spelled "Instument" here, so implementers must use this exact name.
        /// </summary>
        string InstumentKey { get; set; }
        string InstumentType { get; set; }
        string PluginName { get; set; }
        string Serialnumber { get; set; }
    }
}
