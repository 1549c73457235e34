/*
 * Asks for new address settings on one or more network adapters. Each adapter is written as a
 * repeated Interface element directly inside the request, with its values stored as XML
 * attributes.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class ChangeNetworkSettingsRequest : MessageBase
    {
        /// <summary>
        /// Values for one adapter. MAC names the adapter, and UseDHCP sits beside the static IP,
        /// SubnetMask and DefaultGateway strings. A null string is left out of the XML, so the
        /// receiver can find any of them missing.
        /// </summary>
        public class NetworkInterface
        {
            [XmlAttribute(AttributeName = "MAC")]
            public string MAC { get; set; }

            [XmlAttribute(AttributeName = "UseDHCP")]
            public bool UseDHCP { get; set; }

            [XmlAttribute(AttributeName = "IP")]
            public string IP { get; set; }

            [XmlAttribute(AttributeName = "SubnetMask")]
            public string SubnetMask { get; set; }

            [XmlAttribute(AttributeName = "DefaultGateway")]
            public string DefaultGateway { get; set; }
        }
        
        [XmlElement(ElementName = "Interface")]
        public NetworkInterface[] Interface { get; set; }

        public ChangeNetworkSettingsRequest() { }
    }
}
