/*
 * These classes are plain models that XmlSerializer maps to and from the console's XML setup
 * sections: gain levels, identity and version strings, and Ethernet and system manager settings.
 * Each public field is bound by its XmlElement name. Changing an ElementName changes the XML that
 * is read and written, while renaming the C# field does not. ADHB4NetworkSystemManagerSetup wraps
 * the network model and ADHB4PermanentParameters reads values from the serial number and MAC
 * fields.
 */
using System.Xml.Serialization;

namespace System_Manager
{
    #region General Write Models
    /// <summary>
    /// XmlRoot takes effect only when this type is serialized as the document root. When it is
    /// nested inside another type, the element name comes from that member's own attribute.
    /// </summary>
    [XmlRoot(ElementName = "GainSetup")]
    public class ADHB4SerializedGainSetup
    {
        /// <summary>
        /// Gains and thresholds are doubles, while the speaker, headset and RHB volumes below are
        /// ushort. The XML text for those volumes must therefore be a whole number from 0 to 65535,
        /// or deserialization fails.
        /// </summary>
        [XmlElement(ElementName = "Deskmic")]
        public double DeskMicrophone;
        [XmlElement(ElementName = "HeadsetMic")]
        public double HeadsetMicrophone;
        [XmlElement(ElementName = "RHB1Mic")]
        public double RHB1Microphone;
        [XmlElement(ElementName = "RHB2Mic")]
        public double RHB2Microphone;
        /// <summary>
        /// Element matching is case-sensitive, so the lower-case "xlr" prefix must appear exactly
        /// as written.
        /// </summary>
        [XmlElement(ElementName = "xlrMic")]
        public double XLRMicrophone;
        [XmlElement(ElementName = "DeskmicNoiseThreshold")]
        public double DeskMicrophoneInputNoiseThreshold;
        [XmlElement(ElementName = "HeadsetMicNoiseThreshold")]
        public double HeadsetMicrophoneInputNoiseThreshold;
        [XmlElement(ElementName = "RHB1MicNoiseThreshold")]
        public double RHB1MicrophoneInputNoiseThreshold;
        [XmlElement(ElementName = "RHB2MicNoiseThreshold")]
        public double RHB2MicrophoneInputNoiseThreshold;
        [XmlElement(ElementName = "xlrMicNoiseThreshold")]
        public double XLRMicrophoneInputNoiseThreshold;
        [XmlElement(ElementName = "NenaInput")]
        public double NENAInput;
        [XmlElement(ElementName = "SPK1")]
        public ushort Speaker1;
        [XmlElement(ElementName = "SPK2")]
        public ushort Speaker2;
        [XmlElement(ElementName = "SPK3")]
        public ushort Speaker3;
        [XmlElement(ElementName = "SPK4")]
        public ushort Speaker4;
        [XmlElement(ElementName = "SPK5")]
        public ushort Speaker5;
        [XmlElement(ElementName = "SPK6")]
        public ushort Speaker6;
        [XmlElement(ElementName = "HeadsetVol")]
        public ushort HeadsetVolume;
        [XmlElement(ElementName = "NenaTXVol")]
        public double NENATxVolume;
        [XmlElement(ElementName = "RHB1SelectVol")]
        public ushort RHB1SelectVolume;
        [XmlElement(ElementName = "RHB1UnselectVol")]
        public ushort RHB1UnselectVolume;
        [XmlElement(ElementName = "RHB2SelectVol")]
        public ushort RHB2SelectVolume;
        [XmlElement(ElementName = "RHB2UnselectVol")]
        public ushort RHB2UnselectVolume;
        [XmlElement(ElementName = "CommonRecorderVol")]
        public double CommonRecorderVolume;
        [XmlElement(ElementName = "UnselRecorderVol")]
        public double UnselRecorderVolume;
    }

    [XmlRoot(ElementName = "Misc")]
    public class ADHB4SerializedMiscellaneousSetup
    {
        [XmlElement(ElementName = "KernelVersion")]
        public string KernelVersion;
        [XmlElement(ElementName = "FirmwareVersion")]
        public string FirmwareVersion;
        [XmlElement(ElementName = "ConsoleName")]
        public string ConsoleName;
        [XmlElement(ElementName = "firmware_checksum")]
        public string FirmwareChecksum;
        /// <summary>
        /// A reference-type field stays null when its element is absent. ADHB4PermanentParameters
        /// then shows "N/A" for the serial number.
        /// </summary>
        [XmlElement(ElementName = "SerialNumber")]
        public string SerialNumber;
    }

    [XmlRoot(ElementName = "EthernetSetup")]
    public class ADHB4SerializedNetworkSetup
    {
        [XmlElement(ElementName = "MAC")]
        public string MacAddress;
        [XmlElement(ElementName = "DHCPEnable")]
        public ushort DHCPEnable;
        [XmlElement(ElementName = "UnitIP")]
        public string UnitIP;
        [XmlElement(ElementName = "SubnetMask")]
        public string SubnetMask;
        [XmlElement(ElementName = "Gateway")]
        public string Gateway;
        [XmlElement(ElementName = "DNS1")]
        public string DNS1;
        [XmlElement(ElementName = "DNS2")]
        public string DNS2;
        [XmlElement(ElementName = "DNS3")]
        public string DNS3;
        [XmlElement(ElementName = "SNTPAddress")]
        public string SNTPAddress;
        [XmlElement(ElementName = "SNTPUpdateInterval")]
        public ushort SNTPUpdateInterval;
        [XmlElement(ElementName = "SNTPTimeOffset")]
        public ushort SNTPTimeOffset;
        /// <summary>
        /// ADHB4NetworkSystemManagerSetup treats only 1 as enabled and writes back either 0 or 1.
        /// </summary>
        [XmlElement(ElementName = "TSM_Enable")]
        public ushort SystemManagerEnabled;
        /// <summary>
        /// The address is stored as text and parsed with IPAddress.Parse on every read by the
        /// wrapper. A missing or malformed value throws there, not during deserialization.
        /// </summary>
        [XmlElement(ElementName = "TSM_Mcast")]
        public string SystemManagerMulticast;
        [XmlElement(ElementName = "TSM_RXPort")]
        public ushort SystemManagerRxPort;
        [XmlElement(ElementName = "TSM_TXPort")]
        public ushort SystemManagerTxPort;
        /// <summary>
        /// The raw value may lie outside TTLLimits. The wrapper clamps it to Min or Max when it is
        /// read or set, storing the clamped value back.
        /// </summary>
        [XmlElement(ElementName = "TSM_TTL")]
        public ushort SystemManagerTTL;
        [XmlElement(ElementName = "Ipv6Enable")]
        public ushort EnableIPv6;
        [XmlElement(ElementName = "Ipv6UnitIp")]
        public string IPv6UnitIP;
        [XmlElement(ElementName = "Ipv6Gateway")]
        public string IPv6Gateway;
        [XmlElement(ElementName = "Ipv6Netmask")]
        public string IPv6NetMask;
        
        /// <summary>
        /// Namespaces added to this collection are written as declarations on the EthernetSetup
        /// element.
        /// </summary>
        [XmlNamespaceDeclarations()] public XmlSerializerNamespaces xmlns;

        public ADHB4SerializedNetworkSetup()
        {
            // The collection is created empty so that the field is never null on a new instance.
            xmlns = new XmlSerializerNamespaces();
        }
    }

    #endregion
}
