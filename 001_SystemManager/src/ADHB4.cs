using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// This class implements the device interface for the ADH controllers.
    /// </summary>
    public class ADHB4 : XmlDevice
    {
        private ADHB4TabPagesGUI _configTabPages;
        private ADHB4AccountPermissions _permissions;
        private ADHB4SerializedSettings _serializedSettings;

        #region Methods

        /// <summary>
        /// This class constructor sets the device type and creates the configuration tab pages.
        /// </summary>
        public ADHB4()
        {
            _deviceType = Device.Type.ADHB4;
            _configTabPages = new ADHB4TabPagesGUI();
        }

        /// <summary>
        /// This method loads the device configuration from a buffer into the device object.
        /// </summary>
        /// <param name="rawConfiguration">Raw configuration data</param>
        public override void LoadConfiguration(byte[] rawConfiguration)
        {
            // The deserialized settings are kept because GetConfiguration serializes from them, so
            // this must run before any save; the parameters object is built from the same
            // settings.
            _serializedSettings = ADHB4SerializedSettings.Deserialize(rawConfiguration);
            _processedData = new ADHB4Parameters(_serializedSettings);
        }

        /// <summary>
        /// This method returns the device object's configuration as raw device data.
        /// </summary>
        /// <returns>Raw configuration data</returns>
        public override byte[] GetConfiguration(bool includeCriticalInformation)
        {
            // Throws if no configuration has been loaded yet, since the settings object is only
            // created in LoadConfiguration.
            return(_serializedSettings.Serialize(includeCriticalInformation));
        }

        /// <summary>
        /// This method causes the GUI related to the device configuration to be initialized, as well
        /// as initializing the GUI views for all device members.
        /// </summary>
        /// <param name="viewablePanes">Permissions of logged-in user</param>
        public override void InitializeGUI(DeviceAccountPermissions viewablePanes)
        {
            // The cast throws if permissions from another device type are passed in; later getters
            // return this stored value.
            _permissions = (ADHB4AccountPermissions)viewablePanes;
            _configTabPages.GeneralPage.SourceName = this.Source;
            _configTabPages.GeneralPage.MaxDeviceNameLength = this.DeviceNameMaxLength;

            // If user is logged in remotely via IP, add a Configuration Redownload button and associated event to the General tab
            IPAddress address;
            // The redownload button appears only when the source parses as an IP address; any
            // other source string hides it.
            if(IPAddress.TryParse(this.Source, out address))
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = true;
                _configTabPages.GeneralPage.RedownloadHandler = ResetConfiguration;
            }
            else
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = false;
            }

            // Tab pages are initialized from the parameters built by LoadConfiguration, so that
            // must have run first or the cast gets null.
            _configTabPages.InitializeAll((ADHB4Parameters)(_processedData), _permissions);
            // Each call adds the handler again, so calling InitializeGUI twice subscribes twice.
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
            get
            {
                return(_configTabPages.ConfigTabControl);
            }
        }

        /// <summary>
        /// Gets or sets the permissions associated with the current login attempt.
        /// </summary>
        public override DeviceAccountPermissions CurrentLoginPermissions
        {
            get
            {
                return (_permissions);
            }

            set
            {
                // Setting permissions of another type throws an invalid cast exception rather than
                // being ignored.
                _permissions = (ADHB4AccountPermissions)value;
            }
        }

        /// <summary>
        /// Gets whether or not this is a next-generation device, using the new device assets and design elements.
        /// </summary>
        public override bool IsNextGenerationDevice
        {
            get
            {
                // Always true for this model, so the newer assets and design elements are used.
                return(true);
            }
        }

        #endregion
    }
}
