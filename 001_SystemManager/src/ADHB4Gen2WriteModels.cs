using System.Xml.Serialization;

namespace System_Manager
{
    /// <summary>
    /// The Gen 2 EthernetSetup section has the same elements as the ADHB4's; the Misc section is
    /// read with ADHB4SerializedMiscellaneousSetup.
    /// </summary>
    [XmlRoot(ElementName = "EthernetSetup")]
    public class ADHB4Gen2SerializedNetworkSetup : ADHB4SerializedNetworkSetup
    {
    }
}
