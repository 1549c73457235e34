/*
 * Exposes the resource folders and the crossmute entries of a DefaultDirectorySettings object as
 * properties. Nothing is stored in this class: each getter and setter reads or writes the settings
 * object passed to the constructor. Edits made here therefore change that object directly and are
 * seen by anything else that holds it.
 */
using System_Manager.ZenvaLia.Service.Serialization;

namespace System_Manager.ZenvaLia.Service.Directory
{
    /// <summary>
    /// The folders that the console looks in for its resources, and its crossmute file, read
    /// through to the DefaultDirectorySettings section.
    /// </summary>
    internal class DirectorySetup
    {
        private DefaultDirectorySettings _settings;

        public DirectorySetup(DefaultDirectorySettings settings)
        {
            _settings = settings;
        }

        public string AudioRecordingDirectory
        {
            get { return _settings.AudioRecordingDirectory; }
            set { _settings.AudioRecordingDirectory = value; }
        }

        public string ImageDirectory
        {
            get { return _settings.ImageDirectory; }
            set { _settings.ImageDirectory = value; }
        }

        public string SoundsDirectory
        {
            get { return _settings.SoundsDirectory; }
            set { _settings.SoundsDirectory = value; }
        }

        public string GpsDirectory
        {
            get { return _settings.GpsDirectory; }
            set { _settings.GpsDirectory = value; }
        }

        public string CrossmutePath
        {
            get { return _settings.CrossmutePath; }
            set { _settings.CrossmutePath = value; }
        }

        /// <summary>
        /// Kept apart from CrossmutePath; setting either one here leaves the other unchanged.
        /// </summary>
        public string CrossmuteFileContents
        {
            get { return _settings.CrossmuteFileContents; }
            set { _settings.CrossmuteFileContents = value; }
        }
    }
}
