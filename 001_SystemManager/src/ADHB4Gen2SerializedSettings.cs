using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace System_Manager
{
    /// <summary>
    /// The XML form of the ADHB4 Gen 2's saved settings. Misc, EthernetSetup and GainSetup are read
    /// into their classes; the other sections under WebpageSetup (system...) are kept as they were read,
    /// so that saving writes them back unchanged.
    /// </summary>
    [XmlRoot(ElementName = "WebpageSetup")]
    public class ADHB4Gen2SerializedSettings
    {
        [XmlElement(ElementName = "Misc")]
        public ADHB4SerializedMiscellaneousSetup Miscellaneous;

        [XmlElement(ElementName = "EthernetSetup")]
        public ADHB4Gen2SerializedNetworkSetup Network;

        [XmlElement(ElementName = "GainSetup")]
        public ADHB4Gen2SerializedGainSetup Gain;

        /// <summary>
        /// Sections that have no class here, in the order they were read.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] OtherSections;

        public ADHB4Gen2SerializedSettings()
        {
            // Sections missing from a document stay as these empty objects instead of null.
            Miscellaneous = new ADHB4SerializedMiscellaneousSetup();
            Network = new ADHB4Gen2SerializedNetworkSetup();
            Gain = new ADHB4Gen2SerializedGainSetup();
        }

        /// <summary>
        /// Reads a whole settings document from raw bytes.
        /// </summary>
        public static ADHB4Gen2SerializedSettings Deserialize(byte[] data)
        {
            MemoryStream stream = new MemoryStream(data);
            XmlSerializer serializer = new XmlSerializer(typeof(ADHB4Gen2SerializedSettings));
            return (ADHB4Gen2SerializedSettings)serializer.Deserialize(stream);
        }

        /// <summary>
        /// Builds the settings XML as the ADHB4's does (ADHB4SerializedSettings.Serialize).
        /// </summary>
        public byte[] Serialize(bool includeCriticalInformation)
        {
            return ADHB4SerializedSettings.Serialize(this, OtherSections, includeCriticalInformation);
        }
    }
}
