using System.Xml.Serialization;

namespace System_Manager.ZenvaLia.Service.Serialization
{
    /// <summary>
	/// Holder class for visual studio's Xml serialization/deserialization
    /// Containing the settings describing the communciation mechanisms between the service and CMS
	/// </summary>
	[XmlRoot(ElementName = "CmsConnectionSettings")]
    public class CmsConnectionSettings
    {
        /// <summary>
        /// The address of the CMS to communicate with
        /// </summary>
        [XmlElement(ElementName = "ConnectionIP")]
        public string CMSAddress;

        /// <summary>
        /// CMS connection port
        /// </summary>
        [XmlElement(ElementName = "AtlasPort")]
        public int AtlasPort;
        /// <summary>
        /// No default-constructor value is kept here: the defaults below apply only when an element
        /// is missing from the XML.
        /// </summary>
        [XmlElement(ElementName = "AliasPort")]
        public int AliasPort;

        /// <summary>
        /// Default constructor to provide reasonable defaults
        /// </summary>
        public CmsConnectionSettings()
        {
            // Address starts empty, so a fresh instance names no CMS until one is read from XML or
            // set.
            CMSAddress = "";
            AtlasPort = 5987;
            AliasPort = 7554;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="cms"></param>
        public CmsConnectionSettings(CmsConnectionSettings cms)
        {
            // Strings and ints are assigned directly; the copy shares the address string, which is
            // immutable.
            CMSAddress = cms.CMSAddress;
            AtlasPort = cms.AtlasPort;
            AliasPort = cms.AliasPort;
        }
    }
}
