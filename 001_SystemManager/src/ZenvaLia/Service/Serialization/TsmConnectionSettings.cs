using System.Xml.Serialization;

namespace System_Manager.ZenvaLia.Service.Serialization
{
    /// <summary>
	/// Holder class for visual studio's Xml serialization/deserialization
    /// Containing the settings describing the communciation mechanisms between the Service and system assets
	/// </summary>

    [XmlRoot(ElementName = "TsmConnectionSettings")]
    public class TsmConnectionSettings
    {
        /// <summary>
        /// These defaults apply when an element is absent from the XML being read.
        /// </summary>
        [XmlElement(ElementName = "PingMcastIP")]
        public string PingMulticastIP;

        /// <summary>
        /// The ports and TTL are ushort, so XML values outside 0 to 65535 fail deserialization.
        /// </summary>
        [XmlElement(ElementName = "PingPort")]
        public ushort PingPort;

        [XmlElement(ElementName = "PingResponseTTL")]
        public ushort PingTTL;

        [XmlElement(ElementName = "TcpPort")]
        public ushort ConfigurationPort;

        /// <summary>
        /// Username and Password use the same element names as LaunchSettings, each inside its own
        /// section element.
        /// </summary>
        [XmlElement(ElementName = "Username")]
        public string Username;

        [XmlElement(ElementName = "Password")]
        public string Password;

        /// <summary>
        /// Default constructor to provide reasonable defaults
        /// </summary>
        public TsmConnectionSettings()
        {
            // A fresh instance gets these multicast, port and login defaults with an empty
            // password.
            PingMulticastIP = "233.15.18.22";
            PingPort = 7635;
            PingTTL = 6;
            ConfigurationPort = 4245;
            Username = "admin";
            Password = "";
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="tcs"></param>
        public TsmConnectionSettings(TsmConnectionSettings tcs)
        {
            PingMulticastIP = tcs.PingMulticastIP;
            PingPort = tcs.PingPort;
            PingTTL = tcs.PingTTL;
            ConfigurationPort = tcs.ConfigurationPort;
            Username = tcs.Username;
            Password = tcs.Password;
        }

        /// <summary>
        /// An empty or null password writes no Password element.
        /// </summary>
        public bool ShouldSerializePassword() { return string.IsNullOrEmpty(Password) == false; } // It is never desirable to transmit passwords over to a user's computer to save to a file that could be e-mailed to other users or stored in files
    }
}
