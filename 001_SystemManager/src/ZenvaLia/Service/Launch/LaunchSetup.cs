using System;
using System.ComponentModel;

using System.Xml;
using System.Xml.Serialization;

using System_Manager.ZenvaLia.Service.Serialization;

namespace System_Manager.ZenvaLia.Service.Launch
{
  /// <summary>
  /// Wrapper for the LaunchSettings serialized class produced in the XML file, so that we can work with the direct properties.
  /// </summary>
    // Note: We do not want to enforce the idea to developers that adding new members or shuffling away from, or around these seetings is going to change much.
    // As such this should remain internal only, and for software that wants to reference these members, it should be able to know 
    // statically the location on the disk that the configuration settings are stored.
    internal class LaunchSetup
    {
        /// <summary>
        /// Backer
        /// </summary>
        private LaunchSettings _settings;

        /// <summary>
        /// Wraps the given LaunchSettings without copying it; the getters always read its current
        /// values.
        /// </summary>
        public LaunchSetup(LaunchSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// FailOverBehavior
        /// </summary>
        internal enum FailOverBehavior : short
        {
            /// <summary>
            /// Console will display an error dialog
            /// </summary>
            [Description("Block")]
            Block = 0,

            /// <summary>
            /// Console will load the file that is specified in the DefaultFile property
            /// after an error dialog is displayed
            /// </summary>
            [Description("Load last used design")]
            LoadLastUsedDesignFromUser = 1,

            /// <summary>
            /// Console will load the local file browser
            /// after an error dialog is displayed
            /// </summary>
            [Description("Choose from local designs")]
            ChooseFromLocalDesigns = 2
        };

        /// <summary>
        /// Wrapper idea for XmlAttribute DefaultFile
        /// </summary>
        public string DefaultDesign
        {
            get { return _settings.DefaultFile; }
            // Setter is empty: assigning DefaultDesign leaves the settings unchanged.
            set { }
        }

        /// <summary>
        /// Wrapper idea for the XmlAttribute LastLaunchedFile
        /// </summary>
        public string LastLaunchedDesign
        {
            get { return _settings.LastLaunchedFile; }
            // Assignments are discarded, as with DefaultDesign.
            set { }
        }

        public string LastWrittenDesignArchive
        {
            get { return _settings.LastWrittenDesignArchive; }
            // Read-only in practice: the setter does nothing.
            set { }
        }

        /// <summary>
        /// Wrapper idea for the XmlAttribute of ExecutablePath
        /// </summary>
        public string Executable
        {
            get { return _settings.ExecutablePath; }
            // Assignments are discarded.
            set { }
        }

        /// <summary>
        /// Wrapper for enum type
        /// </summary>
        public FailOverBehavior FailOverBehaviorSetting
        {
            // Values outside 0 to 2 still cast without error and come back as unnamed enum values.
            get { return (FailOverBehavior)_settings.FailOverBehaviorSetting; }
            // Writes straight into the wrapped LaunchSettings, so the change appears in its next
            // serialization.
            set { _settings.FailOverBehaviorSetting = (short)value; }
        }

        /// <summary>
        /// Used for making a copy.
        /// This way we can set the behavior before it is copied
        /// </summary>
        /// <param name="launchSetup">will have its FailOverBehavior member copied to this object</param>
        internal void Copy(LaunchSetup launchSetup)
        {
            // Only the failover behaviour is copied; the path properties have empty setters and
            // would change nothing.
            FailOverBehaviorSetting = launchSetup.FailOverBehaviorSetting;
        }
    }
}
