using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace System_Manager
{
    /// <summary>
    /// The XML form of the ADHB4's saved settings. Misc, EthernetSetup and GainSetup are read into
    /// their classes; the other sections under WebpageSetup (system...) are kept as they were read,
    /// so that saving writes them back unchanged.
    /// </summary>
    [XmlRoot(ElementName = "WebpageSetup")]
    public class ADHB4SerializedSettings
    {
        [XmlElement(ElementName = "Misc")]
        public ADHB4SerializedMiscellaneousSetup Miscellaneous;

        [XmlElement(ElementName = "EthernetSetup")]
        public ADHB4SerializedNetworkSetup Network;

        [XmlElement(ElementName = "GainSetup")]
        public ADHB4SerializedGainSetup Gain;

        /// <summary>
        /// Sections that have no class here, in the order they were read.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] OtherSections;

        public ADHB4SerializedSettings()
        {
            // Sections missing from a document stay as these empty objects instead of null.
            Miscellaneous = new ADHB4SerializedMiscellaneousSetup();
            Network = new ADHB4SerializedNetworkSetup();
            Gain = new ADHB4SerializedGainSetup();
        }

        /// <summary>
        /// Reads a whole settings document from raw bytes.
        /// </summary>
        public static ADHB4SerializedSettings Deserialize(byte[] data)
        {
            MemoryStream stream = new MemoryStream(data);
            XmlSerializer serializer = new XmlSerializer(typeof(ADHB4SerializedSettings));
            return (ADHB4SerializedSettings)serializer.Deserialize(stream);
        }

        /// <summary>
        /// Builds the settings XML: EthernetSetup, Misc, GainSetup, then the other sections. When
        /// includeCriticalInformation is false, EthernetSetup keeps only the system manager enable
        /// and TTL, and Misc leaves out the versions, checksum, console name and serial number.
        /// This object is not changed.
        /// </summary>
        public byte[] Serialize(bool includeCriticalInformation)
        {
            return Serialize(this, OtherSections, includeCriticalInformation);
        }

        /// <summary>
        /// Serialize for the settings of either generation: both have the same sections.
        /// </summary>
        internal static byte[] Serialize(object settings, XmlElement[] otherSections, bool includeCriticalInformation)
        {
            XmlNode xmlNode = SerializeObjectToXmlNode(settings);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<?xml version='1.0' encoding='ISO-8859-1' standalone='no'?> <WebpageSetup></WebpageSetup>");
            XmlNode rootNode = doc.DocumentElement;

            XmlNode network = xmlNode.SelectSingleNode("/WebpageSetup/EthernetSetup");
            XmlNode miscellaneous = xmlNode.SelectSingleNode("/WebpageSetup/Misc");
            if (includeCriticalInformation)
            {
                rootNode.AppendChild(doc.ImportNode(network, true));
            }
            else
            {
                // Only the element itself is imported; the options that may be copied onto
                // another unit are added back below.
                XmlNode networkCopy = rootNode.AppendChild(doc.ImportNode(network, false));
                foreach (string name in new string[] { "TSM_Enable", "TSM_TTL" })
                {
                    XmlNode node = network.SelectSingleNode(name);
                    if (node != null)
                    {
                        networkCopy.AppendChild(doc.ImportNode(node, true));
                    }
                }

                // The removals change only the temporary tree, not this object.
                foreach (string name in new string[] { "KernelVersion", "FirmwareVersion", "ConsoleName", "firmware_checksum", "SerialNumber" })
                {
                    XmlNode node = miscellaneous.SelectSingleNode(name);
                    if (node != null)
                    {
                        miscellaneous.RemoveChild(node);
                    }
                }
            }
            rootNode.AppendChild(doc.ImportNode(miscellaneous, true));
            rootNode.AppendChild(doc.ImportNode(xmlNode.SelectSingleNode("/WebpageSetup/GainSetup"), true));

            if (otherSections != null)
            {
                foreach (XmlElement section in otherSections)
                {
                    rootNode.AppendChild(doc.ImportNode(section, true));
                }
            }

            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            byte[] xml = stream.ToArray();
            stream.Close();
            return xml;
        }

        /// <summary>
        /// Serializes obj and returns its root element, which belongs to a separate document.
        /// </summary>
        static XmlNode SerializeObjectToXmlNode(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("Argument cannot be null");
            }

            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, obj);
                stream.Position = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);
                return doc.DocumentElement;
            }
        }
    }
}
