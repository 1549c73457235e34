/*
 * Holds the licensing section. Serialize in ZenvaLiaSerializedSettings sets it to null on its
 * copy, so that method never writes it.
 */
using System.Xml.Serialization;

namespace System_Manager.ZenvaLia.Service.Serialization
{
    [XmlRoot(ElementName = "LicenseSettings")]
    public class LicenseSettings
    {
        [XmlElement(ElementName = "Product")]
        public string Product { get; set; }

        [XmlElement(ElementName = "AllowLicenseOperations")]
        public bool AllowLicenseOperations { get; set; }
    }
}
