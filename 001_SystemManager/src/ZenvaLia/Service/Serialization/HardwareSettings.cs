/*
 * Holds the hardware section of the settings XML: network settings, a key-combination flag and
 * four optional audio levels. Its copy constructor is used when the whole settings tree is copied
 * before writing.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Network;

namespace System_Manager.ZenvaLia.Service.Serialization
{
    [XmlRoot(ElementName = "HardwareSettings")]
    public class HardwareSettings
    {
        [XmlElement(ElementName = "NetworkSettings")]
        public NetworkSettings NetworkSettings;

        [XmlElement(ElementName = "LaunchConsoleAdministratorServiceGUIKeyComboEnabled")]
        public bool LaunchConsoleAdministratorServiceGUIKeyComboEnabled { get; set; }

        [XmlElement(ElementName = "SpeakerLevel")]
        public int? SpeakerLevel { get; set; }

        /// <summary>
        /// XmlSerializer calls this method by name. Returning false for a null level leaves the
        /// element out instead of writing it as nil, and a missing element reads back as null. The
        /// three methods below work the same way.
        /// </summary>
        public bool ShouldSerializeSpeakerLevel() { return SpeakerLevel.HasValue; }

        [XmlElement(ElementName = "HandsetSpeakerLevel")]
        public int? HandsetSpeakerLevel { get; set; }

        public bool ShouldSerializeHandsetSpeakerLevel() { return HandsetSpeakerLevel.HasValue; }

        [XmlElement(ElementName = "MicrophoneLevel")]
        public int? MicrophoneLevel { get; set; }

        public bool ShouldSerializeMicrophoneLevel() { return MicrophoneLevel.HasValue; }

        [XmlElement(ElementName = "HandsetMicrophoneLevel")]
        public int? HandsetMicrophoneLevel { get; set; }

        public bool ShouldSerializeHandsetMicrophoneLevel() { return HandsetMicrophoneLevel.HasValue; }

        public HardwareSettings() { }

        public HardwareSettings(HardwareSettings hs)
        {
            // The copy gets its own NetworkSettings built from the source's, and
            // CopyValidParameters is then applied from the source. A null hs throws here.
            NetworkSettings = new NetworkSettings(hs.NetworkSettings);
            NetworkSettings.CopyValidParameters(hs.NetworkSettings);
            LaunchConsoleAdministratorServiceGUIKeyComboEnabled = hs.LaunchConsoleAdministratorServiceGUIKeyComboEnabled;
            SpeakerLevel = hs.SpeakerLevel;
            HandsetSpeakerLevel = hs.HandsetSpeakerLevel;
            MicrophoneLevel = hs.MicrophoneLevel;
            HandsetMicrophoneLevel = hs.HandsetMicrophoneLevel;
        }
    }
}
