using System.Xml.Serialization;

namespace System_Manager {
    /// <summary>
    /// Deserialization expects the SystemMonitorOptions root in this namespace.
    /// </summary>
    [XmlRoot("SystemMonitorOptions", Namespace = @"C:\code\System Manager\System Manager\OptionsXMLSchema.xsd", IsNullable = false)]
    public class OptionsSettings
    {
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
