/*
 * Serves as the root of the settings XML and converts it to and from bytes with XmlSerializer. It
 * holds six settings sections plus four device-specific strings. Serialize trims a copy rather
 * than this instance. It then serializes that copy to an element without namespace declarations
 * and saves it after an ISO-8859-1 declaration. Through the ShouldSerialize methods, the copy's
 * private flag decides whether the version, checksum and serial strings are written, and the
 * Launch section's SerializePaths decides the same for its path elements.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System;

namespace System_Manager.ZenvaLia.Service.Serialization
{
    /// <summary>
    /// The settings serializer and deserializer class.
    /// </summary>
    [XmlRoot(ElementName = "ZenvaLiaClientSettings")]
    public class ZenvaLiaSerializedSettings
    {
        /// <summary>
        /// Set only in Serialize, and only on its copy. It is false on every other instance,
        /// including deserialized ones.
        /// </summary>
        [XmlIgnore]
        private bool SerializeSerialNumbersAndChecksums;

        [XmlElement(ElementName = "CmsConnectionSettings")]
        public CmsConnectionSettings CmsConnection;

        [XmlElement(ElementName = "TsmConnectionSettings")]
        public TsmConnectionSettings TsmConnection;

        [XmlElement(ElementName = "LaunchSettings")]
        public LaunchSettings Launch;

        [XmlElement(ElementName = "DefaultDirectorySettings")]
        public DefaultDirectorySettings DefaultDirectory;

        [XmlElement(ElementName = "HardwareSettings")]
        public HardwareSettings Hardware;

        [XmlElement(ElementName = "LicenseSettings")]
        public LicenseSettings Licensing;

        /// <summary>
        /// XmlSerializer needs this constructor. It leaves every section null, so any section
        /// absent from the XML stays null. The copy constructor reads from all five sections other
        /// than Licensing, so each of them must be set before it or Serialize runs.
        /// </summary>
        public ZenvaLiaSerializedSettings() { }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="settings"></param>
        public ZenvaLiaSerializedSettings(ZenvaLiaSerializedSettings settings)
        {
            CmsConnection = new CmsConnectionSettings(settings.CmsConnection);
            TsmConnection = new TsmConnectionSettings(settings.TsmConnection);
            Launch = new LaunchSettings(settings.Launch);
            DefaultDirectory = new DefaultDirectorySettings(settings.DefaultDirectory);
            Hardware = new HardwareSettings(settings.Hardware);
            // Licensing is not copied, so a copy starts with it null.
            SerialNumber = settings.SerialNumber;
            ZenvaLiaVersion = settings.ZenvaLiaVersion;
            ZenvaLiaChecksum = settings.ZenvaLiaChecksum;
            ZenvaLiaServiceVersion = settings.ZenvaLiaServiceVersion;
        }

        [XmlElement(ElementName = "ZenvaLiaVersion")]
        public string ZenvaLiaVersion { get; set; }

        public bool ShouldSerializeZenvaLiaVersion() { return SerializeSerialNumbersAndChecksums; }

        [XmlElement(ElementName = "ZenvaLiaChecksum")]
        public string ZenvaLiaChecksum { get; set; }

        public bool ShouldSerializeZenvaLiaChecksum() { return SerializeSerialNumbersAndChecksums; }

        [XmlElement(ElementName = "SerialNumber")]
        public string SerialNumber { get; set; }

        public bool ShouldSerializeSerialNumber() { return SerializeSerialNumbersAndChecksums; }

        [XmlElement(ElementName = "ZenvaLiaServiceVersion")]
        public string ZenvaLiaServiceVersion { get; set; }

        public bool ShouldSerializeZenvaLiaServiceVersion() { return SerializeSerialNumbersAndChecksums; }

        /// <summary>
        /// Converts a xml string to an ZenvaLiaSerializedSettings data instance
        /// </summary>
        /// <param name="data">The xml stream</param>
        /// <returns>The data instance created from the xml string</returns>
        public static ZenvaLiaSerializedSettings Deserialize(byte[] data)
        {
            // The bytes must hold a root element named ZenvaLiaClientSettings. Malformed or
            // mismatched XML makes XmlSerializer throw InvalidOperationException.
            var stream = new MemoryStream(data);

            var serializer = new XmlSerializer(typeof(ZenvaLiaSerializedSettings));
            return (ZenvaLiaSerializedSettings)serializer.Deserialize(stream);
        }

        /// <summary>
        /// Converts the ZenvaLiaSerializedSettings instance to a Xml serialized string
        /// </summary>
        /// <param name="copyNetworkSettings">Copy the network settings</param>
        /// <param name="includePasswords"></param>
        /// <param name="includeDeviceSpecificParameters"></param>
        /// <returns>An Xml document string containing this data object serialized to Xml</returns>
        public byte[] Serialize(bool copyNetworkSettings, bool includePasswords, bool includeDeviceSpecificParameters)
        {
            var xmlDoc = new XmlDocument();
            //Add the xml declaration header
            XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "ISO-8859-1", null);
            // DocumentElement is still null here, so InsertBefore places the declaration as the
            // first child. The root appended below follows it, and Save writes the bytes in the
            // declared encoding.
            xmlDoc.InsertBefore(xmlDeclaration, xmlDoc.DocumentElement);

            // Each flag trims the copy. For example, Serialize(false, false, false) drops
            // NetworkSettings and both passwords and leaves out the version, checksum, serial and
            // path elements. Licensing is always dropped, and LastWrittenDesignArchive is never
            // written whatever the flags.
            ZenvaLiaSerializedSettings settings = new ZenvaLiaSerializedSettings(this);
            settings.SerializeSerialNumbersAndChecksums = includeDeviceSpecificParameters;
            settings.Launch.SerializePaths = includeDeviceSpecificParameters;
            if (copyNetworkSettings == false) settings.Hardware.NetworkSettings = null;
            settings.Licensing = null;// Never want license info in version file
            if (includePasswords == false)
            {
                // Null makes the password ShouldSerialize methods return false, so those elements
                // are omitted. An empty password is also left out even when passwords are
                // included.
                settings.TsmConnection.Password = null;
                settings.Launch.CMSAutoLoginPassword = null;
            }

            // The element belongs to the serializer's own document, so it must be imported deep
            // before it can be appended here.
            var serialNode = xmlDoc.ImportNode(SerializeObjectToXmlNode(settings), true);
            xmlDoc.AppendChild(serialNode);

            MemoryStream docStream = new MemoryStream();
            xmlDoc.Save(docStream);
            var xmlBytes = docStream.ToArray();
            docStream.Close();

            return xmlBytes;
        }

        private static XmlNode SerializeObjectToXmlNode(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("Argument cannot be null");
            }

            XmlNode node = null;
            //First serialize as usual
            var serializer = new XmlSerializer(obj.GetType());
            var xmlnsEmpty = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops the serializer adding xmlns:xsi
            // and xmlns:xsd to the root.
            xmlnsEmpty.Add("", "");
            using (var memoryStream = new MemoryStream())
            {
                try
                {
                    serializer.Serialize(memoryStream, obj, xmlnsEmpty);
                }
                catch (InvalidOperationException)
                {
                    // A serialization failure yields null instead of an exception.
                    return null;
                }

                // Serialize leaves the position at the end, so rewinding lets Load read the whole
                // output.
                memoryStream.Position = 0;
                var doc = new XmlDocument();
                doc.Load(memoryStream);
                //Extract the node we want out of the output doc
                node = doc.DocumentElement;
            }

            return node;
        }
    }
}
