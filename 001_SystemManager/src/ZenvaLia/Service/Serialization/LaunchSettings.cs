using System.Xml.Serialization;

namespace System_Manager.ZenvaLia.Service.Serialization
{
    /// <summary>
    /// Holder class for visual studio's Xml serialization/deserialization
    /// Containing the settings describing CS UI Client behavior at start up
    /// </summary>

    [XmlRoot(ElementName = "LaunchSettings")]
    public class LaunchSettings
    {
        /// <summary>
        /// If true the ZenvaLia UI client will get the loadPath and filename from the service
        /// Otherwise the ZenvaLia client will load the locally serialized loadPath and filename
        /// </summary>
        [XmlElement(ElementName = "UseService")]
        public bool UseService;

        /// <summary>
        /// The username is written on every serialization; only the password has a write condition.
        /// </summary>
        [XmlElement(ElementName = "Username")]
        public string CMSAutoLoginUsername;

        [XmlElement(ElementName = "Password")]
        public string CMSAutoLoginPassword;

        [XmlElement(ElementName = "AutoLogin")]
        public bool CMSAutoLogin;

        /// <summary>
        /// Not part of the XML, so it is false after deserialization and only Serialize sets it.
        /// </summary>
        [XmlIgnore]
        internal bool SerializePaths;

        [XmlElement(ElementName = "DefaultFile")]
        public string DefaultFile;

        [XmlElement(ElementName = "LastLaunchedFile")]
        public string LastLaunchedFile;

        [XmlElement(ElementName = "ExecutablePath")]
        public string ExecutablePath;

        /// <summary>
        /// Still read on deserialization, but ShouldSerializeLastWrittenDesignArchive always
        /// returns false, so it is never written.
        /// </summary>
        [XmlElement(ElementName = "LastWrittenDesignArchive")]
        public string LastWrittenDesignArchive;

        /// <summary>
        /// Behavior when the console launches but the server cannot be connected to
        /// </summary>
        [XmlElement(ElementName = "FailOverBehaviorSetting")]
        public int FailOverBehaviorSetting;

        /// <summary>
        /// Default constructor to provide reasonable defaults
        /// </summary>
        public LaunchSettings()
        {
            UseService = false;
            // Auto-login starts off with a preset username and an empty password.
            CMSAutoLoginUsername = "cms_client";
            CMSAutoLoginPassword = "";
            CMSAutoLogin = false;
            DefaultFile = "";
            LastLaunchedFile = "";
            LastWrittenDesignArchive = "";
            // 0 is LaunchSetup.FailOverBehavior.Block.
            FailOverBehaviorSetting = 0;//default is to Block
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="ls"></param>
        public LaunchSettings(LaunchSettings ls)
        {
            // SerializePaths is not copied, so a copy starts with path writing off.
            UseService = ls.UseService;
            CMSAutoLoginUsername = ls.CMSAutoLoginUsername;
            CMSAutoLoginPassword = ls.CMSAutoLoginPassword;
            CMSAutoLogin = ls.CMSAutoLogin;
            DefaultFile = ls.DefaultFile;
            LastLaunchedFile = ls.LastLaunchedFile;
            ExecutablePath = ls.ExecutablePath;
            LastWrittenDesignArchive = ls.LastWrittenDesignArchive;
            FailOverBehaviorSetting = ls.FailOverBehaviorSetting;
        }
        /// <summary>
        /// An empty password writes no element, so it reads back as the constructor default of "".
        /// </summary>
        public bool ShouldSerializeCMSAutoLoginPassword() { return string.IsNullOrEmpty(CMSAutoLoginPassword) == false; } // It is never desirable to transmit passwords over to a user's computer to save to a file that could be e-mailed to other users or stored in files
        /// <summary>
        /// Default file, last launched file and executable path are written only when
        /// SerializePaths is true.
        /// </summary>
        public bool ShouldSerializeDefaultFile() { return SerializePaths; }
        public bool ShouldSerializeLastLaunchedFile() { return SerializePaths; }
        public bool ShouldSerializeExecutablePath() { return SerializePaths; }
        public bool ShouldSerializeLastWrittenDesignArchive() { return false; }
    }
}
