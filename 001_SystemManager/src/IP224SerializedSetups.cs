using System.Xml;
using System.Xml.Serialization;

namespace System_Manager
{
    // The sections of IP224SerializedSettings. Element names must match the gateway's XML exactly,
    // including case. Only the elements that the program reads or that
    // IP224SerializedSettings.Serialize picks by name are fields; every other element and
    // attribute of a section is kept, in order, in its Other* arrays, so that a loaded file is
    // saved again without losing the settings that the program does not read.

    [XmlRoot(ElementName = "Misc")]
    public class IP224SerializedMiscellaneousSetup
    {
        [XmlElement(ElementName = "kernel_checksum")]
        public string KernelChecksum;
        [XmlElement(ElementName = "firmware_checksum")]
        public string FirmwareChecksum;
        /// <summary>
        /// Kept by Serialize(false), unlike the other checksums.
        /// </summary>
        [XmlElement(ElementName = "rMem_xmlchecksum")]
        public string XmlChecksum;
        [XmlElement(ElementName = "FirmwareVersion")]
        public string FirmwareVersion;
        [XmlElement(ElementName = "ConsoleName")]
        public string ConsoleName;
        [XmlElement(ElementName = "SerialNumber")]
        public string SerialNumber;

        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    [XmlRoot(ElementName = "EthernetSetup")]
    public class IP224SerializedNetworkSetup
    {
        [XmlElement(ElementName = "MAC")]
        public string MacAddress;
        /// <summary>
        /// Kept as text and parsed into an IPAddress only when DeviceConfigIP is read.
        /// </summary>
        [XmlElement(ElementName = "UnitIP")]
        public string UnitIP;
        /// <summary>
        /// Flags are stored as ushort 0/1, matching the gateway's numeric XML.
        /// </summary>
        [XmlElement(ElementName = "TSM_Enable")]
        public ushort SystemManagerEnabled;
        [XmlElement(ElementName = "TSM_TTL")]
        public ushort SystemManagerTTL;
        [XmlElement(ElementName = "packetDelay")]
        public ushort PacketDelay;
        [XmlElement(ElementName = "QOS_preBits")]
        public ushort QosPrecedenceBits;
        [XmlElement(ElementName = "QOS_DTRBits")]
        public ushort QosDTRBits;
        [XmlElement(ElementName = "SNMP_Enable")]
        public ushort SNMPEnabled;
        [XmlElement(ElementName = "SNMP_UserName")]
        public string SNMPUserName;
        [XmlElement(ElementName = "SNMP_AuthPassword")]
        public string SNMPAuthPassword;
        [XmlElement(ElementName = "SNMP_PrivacyPassword")]
        public string SNMPPrivacyPassword;
        [XmlElement(ElementName = "SNMP_TrapEnable1")]
        public ushort SNMPTrapEnable1;
        [XmlElement(ElementName = "SNMP_TrapTarget1")]
        public string SNMPTrapTarget1;
        [XmlElement(ElementName = "SNMP_TrapEnable2")]
        public ushort SNMPTrapEnable2;
        [XmlElement(ElementName = "SNMP_TrapTarget2")]
        public string SNMPTrapTarget2;
        [XmlElement(ElementName = "SNMP_TrapEnable3")]
        public ushort SNMPTrapEnable3;
        [XmlElement(ElementName = "SNMP_TrapTarget3")]
        public string SNMPTrapTarget3;
        [XmlElement(ElementName = "AutoFailover")]
        public ushort AutoFailover;
        [XmlElement(ElementName = "PingAddress1")]
        public string PingAddress1;
        [XmlElement(ElementName = "Ping_Count1")]
        public ushort PingCount1;
        [XmlElement(ElementName = "Ping_Timeout1")]
        public uint PingTimeout1;
        [XmlElement(ElementName = "Time_Between_Pings1")]
        public uint TimeBetweenPings1;
        [XmlElement(ElementName = "PingAddress2")]
        public string PingAddress2;
        [XmlElement(ElementName = "Ping_Count2")]
        public ushort PingCount2;
        [XmlElement(ElementName = "Ping_Timeout2")]
        public uint PingTimeout2;
        [XmlElement(ElementName = "Time_Between_Pings2")]
        public uint TimeBetweenPings2;

        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    // The program reads no member of the sections below; their content is kept as it was
    // loaded.

    [XmlRoot(ElementName = "AdditionalFeatures")]
    public class IP224SerializedAdditionalFeatures
    {
        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    [XmlRoot(ElementName = "CRPSetup")]
    public class IP224SerializedCRPSetup
    {
        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    [XmlRoot(ElementName = "CRPPINTableSetup")]
    public class IP224SerializedCRPPINTableSetup
    {
        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    [XmlRoot(ElementName = "GainSetup")]
    public class IP224SerializedGainSetup
    {
        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    [XmlRoot(ElementName = "HardwareSetup")]
    public class IP224SerializedHardwareSetup
    {
        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    [XmlRoot(ElementName = "MulticastSetup")]
    public class IP224SerializedMulticastSetup
    {
        /// <summary>
        /// The audio streams of each line, line 1 first.
        /// </summary>
        [XmlElement(ElementName = "Line")]
        public IP224SerializedMulticastLineSetup[] Lines;
        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    /// <summary>
    /// One &lt;Line&gt; of IP224SerializedMulticastSetup: the group address and port of the
    /// line's RX and TX audio streams.
    /// </summary>
    [XmlRoot(ElementName = "Line")]
    public class IP224SerializedMulticastLineSetup
    {
        [XmlElement(ElementName = "RXMcast")]
        public string RXMulticast = "0.0.0.0";
        [XmlElement(ElementName = "RXPort")]
        public ushort RXPort;
        [XmlElement(ElementName = "TXMcast")]
        public string TXMulticast = "0.0.0.0";
        [XmlElement(ElementName = "TXPort")]
        public ushort TXPort;
    }

    /// <summary>
    /// One &lt;line&gt; of IP224SerializedPerLineSetup.
    /// </summary>
    [XmlRoot(ElementName = "line")]
    public class IP224SerializedPerLineLineSetup
    {
        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }

    /// <summary>
    /// One &lt;Ftone&gt; of IP224SerializedPerLineFToneIndexSetup.
    /// </summary>
    [XmlRoot(ElementName = "Ftone")]
    public class IP224SerializedPerLineFtoneSetup
    {
        [XmlAnyElement]
        public XmlElement[] OtherElements;
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes;
    }
}
