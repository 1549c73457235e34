using System.Net;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// What a record of a configuration to a device needs: the device's address, the device whose
    /// configuration is sent, the login, and how the progress dialog behaves.
    /// </summary>
    public class ConfigNetworkIORecordParameters
    {
        public IPAddress DestinationIP { get; set; }

        /// <summary>
        /// The device whose configuration is sent; its type goes into the request.
        /// </summary>
        public ConfigurableDevice SourceDevice { get; set; }

        /// <summary>
        /// The login; the record classes replace them with what the user enters when the device
        /// refuses them.
        /// </summary>
        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Also record the device's network (IP) settings: the flag of the old handshake, and on
        /// the next-generation devices the critical information (name, firmware, serial number,
        /// checksums, addresses) that is otherwise left out of the XML.
        /// </summary>
        public bool RecordIPConfiguration { get; set; }

        /// <summary>
        /// When true the progress dialog closes by itself once the configuration is sent, instead
        /// of waiting for the user to press OK.
        /// </summary>
        public bool AutoContinue { get; set; }

        /// <summary>
        /// The window that the credentials dialog is shown over when the device refuses the login.
        /// </summary>
        public Form ParentForm { get; set; }
    }
}
