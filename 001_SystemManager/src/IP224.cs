using System.Net;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// This class implements the device interface for the IP-224 gateway, whose configuration is
    /// an XML document.
    /// </summary>
    public class IP224 : XmlDevice
    {
        private IP224TabPagesGUI _configTabPages;
        private IP224AccountPermissions _permissions;
        private IP224SerializedSettings _serializedSettings;

        #region Methods

        /// <summary>
        /// This class constructor sets the device type and creates the configuration tab pages.
        /// </summary>
        public IP224()
        {
            _deviceType = Device.Type.IP224;
            _configTabPages = new IP224TabPagesGUI();
        }

        /// <summary>
        /// This method loads the device configuration from a buffer into the device object.
        /// </summary>
        /// <param name="rawConfiguration">Raw configuration data</param>
        public override void LoadConfiguration(byte[] rawConfiguration)
        {
            // GetConfiguration serializes these same settings, so edits made through the
            // parameters are saved.
            _serializedSettings = IP224SerializedSettings.Deserialize(rawConfiguration);
            _processedData = new IP224Parameters(_serializedSettings);
        }

        /// <summary>
        /// This method returns the device object's configuration as raw device data.
        /// </summary>
        /// <returns>Raw configuration data</returns>
        public override byte[] GetConfiguration(bool includeCriticalInformation)
        {
            // Throws if no configuration has been loaded yet.
            return _serializedSettings.Serialize(includeCriticalInformation);
        }

        /// <summary>
        /// This method causes the GUI related to the device configuration to be initialized, as well
        /// as initializing the GUI views for all device members.
        /// </summary>
        /// <param name="viewablePanes">Permissions of logged-in user</param>
        public override void InitializeGUI(DeviceAccountPermissions viewablePanes)
        {
            // Throws InvalidCastException unless the caller passes IP224AccountPermissions.
            _permissions = (IP224AccountPermissions)viewablePanes;
            _configTabPages.GeneralPage.SourceName = this.Source;
            _configTabPages.GeneralPage.MaxDeviceNameLength = this.DeviceNameMaxLength;

            // The redownload button appears only when the source is an IP address.
            IPAddress address;
            if (IPAddress.TryParse(this.Source, out address))
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = true;
                _configTabPages.GeneralPage.RedownloadHandler = ResetConfiguration;
            }
            else
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = false;
            }

            _configTabPages.InitializeAll((IP224Parameters)_processedData);
            // Each call to InitializeGUI subscribes again.
            _configTabPages.DeviceNameChanged += _configTabPages_DeviceNameChanged;
            RefreshGUI();
        }

        /// <summary>
        /// Device name changes from the tabs are accepted but not acted on here.
        /// </summary>
        private void _configTabPages_DeviceNameChanged(string newName)
        {
        }

        /// <summary>
        /// This method causes the GUI to refresh all of its member views.
        /// </summary>
        public override void RefreshGUI()
        {
            _configTabPages.RefreshAll();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Gets the root of the TabPage hierarchy.
        /// </summary>
        public override TabControl ConfigurationTabControl
        {
            get { return _configTabPages.ConfigTabControl; }
        }

        /// <summary>
        /// Gets or sets the permissions associated with the current login attempt.
        /// </summary>
        public override DeviceAccountPermissions CurrentLoginPermissions
        {
            get { return _permissions; }
            // Same cast rule as InitializeGUI: other permission types throw.
            set { _permissions = (IP224AccountPermissions)value; }
        }

        /// <summary>
        /// Gets whether or not this is a next-generation device, using the new device assets and design elements.
        /// </summary>
        public override bool IsNextGenerationDevice
        {
            get { return true; }
        }

        #endregion
    }
}
