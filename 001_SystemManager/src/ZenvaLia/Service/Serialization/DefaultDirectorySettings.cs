using System.Xml.Serialization;

namespace System_Manager.ZenvaLia.Service.Serialization
{
    /// <summary>
    /// Holder class for visual studio's Xml serialization/deserialization
    /// Containing the settings describing where the editor can look for user preference
    /// files, such as audio files, image files, Gps, etc.
    /// </summary>

    [XmlRoot(ElementName = "DefaultDirectorySettings")]
    public class DefaultDirectorySettings
    {
        /// <summary>
        /// Folder names are written as given; nothing here checks that they exist.
        /// </summary>
        [XmlElement(ElementName = "AudioRecordingDirectory")]
        public string AudioRecordingDirectory;

        [XmlElement(ElementName = "ImageDirectory")]
        public string ImageDirectory;

        [XmlElement(ElementName = "SoundsDirectory")]
        public string SoundsDirectory;

        [XmlElement(ElementName = "GpsDirectory")]
        public string GpsDirectory;

        /// <summary>
        /// The two crossmute values get no default, so a fresh instance leaves them null and
        /// XmlSerializer writes neither element.
        /// </summary>
        [XmlElement(ElementName = "CrossmutePath")]
        public string CrossmutePath;

        [XmlElement(ElementName = "CrossmuteFileContents")]
        public string CrossmuteFileContents;

        /// <summary>
        /// Default constructor to provide reasonable defaults
        /// </summary>
        public DefaultDirectorySettings()
        {
            // The four folder strings start empty rather than null, so each is always written,
            // even when unset.
            AudioRecordingDirectory = "";
            ImageDirectory = "";
            SoundsDirectory = "";
            GpsDirectory = "";
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="dds"></param>
        public DefaultDirectorySettings(DefaultDirectorySettings dds)
        {
            // Copies all six fields, including the two crossmute values that the default
            // constructor leaves null.
            AudioRecordingDirectory = dds.AudioRecordingDirectory;
            ImageDirectory = dds.ImageDirectory;
            SoundsDirectory = dds.SoundsDirectory;
            GpsDirectory = dds.GpsDirectory;
            CrossmutePath = dds.CrossmutePath;
            CrossmuteFileContents = dds.CrossmuteFileContents;
        }
    }
}
