using System;
using System.Xml.Serialization;
using System.Net;

namespace System_Manager {

    /// <summary>
    /// Serialized form of the Multicast element. IPAtt and portAtt hold the raw text of its
    /// children.
    /// </summary>
    public class OptionsMulticastSettings {

        static IPAddress defaultIP = IPAddress.Parse("233.15.18.22");
        const ushort defaultPort = 7635;

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsMulticastSettings"/> class.
        /// </summary>
        public OptionsMulticastSettings() {
        }

        [XmlElement("MulticastIP")]
        public string IPAtt;

        /// <summary>
        /// The getter always returns defaultIP and the setter discards its value. IPAtt is not
        /// parsed here. XmlSerializer cannot make an IPAddress, so it is not serialized.
        /// </summary>
        [XmlIgnore]
        public IPAddress IP {
            get {
                return defaultIP;
            }
            set {
                return;
            }
        }

        [XmlElement("MulticastPort")]
        public string portAtt;

        /// <summary>
        /// Likewise always 7635, and assignments are discarded.
        /// </summary>
        public UInt16 Port {
            get {
                return defaultPort;
            }
            set {
                return;
            }
        }

    }
}
