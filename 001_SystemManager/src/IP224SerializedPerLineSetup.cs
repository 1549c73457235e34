/*
 * Declares plain classes that XmlSerializer maps to and from per-line setup XML: a PerLineSetup
 * root holding repeated line elements, an FToneInfo list of Ftone elements, an aniDecoder carrying
 * an id attribute and numeric Type and Format children, and a LocalIPInfo list of LocalCIP
 * entries.
 */
namespace System_Manager
{
    [System.Xml.Serialization.XmlRoot(ElementName = "PerLineSetup")]
    public class IP224SerializedPerLineSetup
    {
        /// <summary>
        /// XmlElement on an array writes each entry as a sibling line element directly under
        /// PerLineSetup, with no wrapping array element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "line")]
        public IP224SerializedPerLineLineSetup[] Line;
    }

    [System.Xml.Serialization.XmlRoot(ElementName = "FToneInfo")]
    public class IP224SerializedPerLineFToneIndexSetup
    {
        [System.Xml.Serialization.XmlElement(ElementName = "Ftone")]
        public IP224SerializedPerLineFtoneSetup[] FTones;
    }

    [System.Xml.Serialization.XmlRoot(ElementName = "aniDecoder")]
    public class IP224SerializedPerLineANIDecoderSetup
    {
        [System.Xml.Serialization.XmlAttribute("id")]
        public System.Int32 ID;

        /// <summary>
        /// Type and Format are UInt16, so their element text must parse as an unsigned 16-bit
        /// number when read back.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Type")]
        public System.UInt16 Type;

        [System.Xml.Serialization.XmlElement(ElementName = "Format")]
        public System.UInt16 Format;
    }

    [System.Xml.Serialization.XmlRoot(ElementName = "LocalIPInfo")]
    public class IP224SerializedPerLineLocalIPInfoSetup
    {
        [System.Xml.Serialization.XmlElement(ElementName = "LocalCIP")]
        public IP224SerializedPerLineLocalIPSetup[] LocalCIPs;
    }

    [System.Xml.Serialization.XmlRoot(ElementName = "LocalCIP")]
    public class IP224SerializedPerLineLocalIPSetup
    {
        [System.Xml.Serialization.XmlAttribute("id")]
        public System.Int32 ID;

        /// <summary>
        /// XmlText makes the address the element's inner text, so a LocalCIP carries its id as an
        /// attribute and its IP address as content.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public System.String IPAddress;
    }
}
