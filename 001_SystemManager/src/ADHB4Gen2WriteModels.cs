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

    /// <summary>
    /// The Gen 2 GainSetup section: the ADHB4's gains and the two aux audio input gains, all in
    /// half steps.
    /// </summary>
    [XmlRoot(ElementName = "GainSetup")]
    public class ADHB4Gen2SerializedGainSetup : ADHB4SerializedGainSetup
    {
        [XmlElement(ElementName = "AuxAudioLeft")]
        public double AuxAudioLeft;
        [XmlElement(ElementName = "AuxAudioRight")]
        public double AuxAudioRight;
    }
}
