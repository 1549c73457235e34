using System.Xml.Serialization;

namespace System_Manager {
    /// <summary>
    /// Deserialization expects the SystemMonitorOptions root, and so its elements, in Namespace.
    /// </summary>
    [XmlRoot("SystemMonitorOptions", Namespace = OptionsSettings.Namespace, IsNullable = false)]
    public class OptionsSettings
    {
        /// <summary>
        /// The namespace of the options file, which OptionsFileIO writes its root in.
        /// </summary>
        public const string Namespace = @"C:\code\System Manager\System Manager\OptionsXMLSchema.xsd";

        [XmlElement(@"Multicast")]
        public OptionsMulticastSettings multicast;

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsSettings"/> class.
        /// </summary>
        public OptionsSettings()
        {
            // multicast is never null on a new instance, even before deserializing.
            multicast = new OptionsMulticastSettings();
        }

    }

}
