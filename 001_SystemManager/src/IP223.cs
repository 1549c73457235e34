using System.Net;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Configuration class for the IP-223
    /// </summary>
    internal class IP223 : BinaryDevice
    {
        /// <summary>
        /// GUI for the various tab pages
        /// </summary>
        private IP223TabPagesGUI _configTabPages;

        /// <summary>
        /// The permissions of the current login
        /// </summary>
        private IP223AccountPermissions permissions;

        public IP223()
        {
            _deviceType = Device.Type.IP223;

            _configTabPages = new IP223TabPagesGUI();
        }

        //
        //	Abstract base class overrides
        //

        public override void LoadConfiguration(byte[] rawConfiguration)
        {
            base.LoadConfiguration(rawConfiguration);

            _processedData = new IP223Parameters(ref rawConfiguration);
        }

        /// <summary>
        /// Initializes all the GUIs after reading a config from memory
        /// or file
        /// </summary>
        public override void InitializeGUI(DeviceAccountPermissions viewablePanes)
        {
            permissions = (IP223AccountPermissions)viewablePanes;
            _configTabPages.GeneralPage.SourceName = Source;
            _configTabPages.GeneralPage.MaxDeviceNameLength = DeviceNameMaxLength;
            IPAddress ipaddress;
            // Re-downloading needs an address to fetch from.
            if (IPAddress.TryParse(Source, out ipaddress))
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = true;
                _configTabPages.GeneralPage.RedownloadHandler = ResetConfiguration;
            }
            else
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = false;
            }

            _configTabPages.InitializeAll((IP223Parameters)Configuration, permissions);
            _configTabPages.DeviceNameChanged += new DeviceGeneralGUIPage.DeviceNameChangedEventHandler(_configTabPages_DeviceNameChanged);
            RefreshGUI();
        }

        /// <summary>
        /// Refresh the GUI based on the device specific configuration
        /// </summary>
        public override void RefreshGUI()
        {
            _configTabPages.RefreshAll();
        }

        /// <summary>
        /// Accesses the device specific TabControl
        /// </summary>
        public override TabControl ConfigurationTabControl
        {
            get { return _configTabPages.ConfigTabControl; }
        }

        /// <summary>
        /// Sets and gets the permissions of the user currently logged into the device.
        /// </summary>
        public override DeviceAccountPermissions CurrentLoginPermissions
        {
            get { return this.permissions; }
            set { this.permissions = (IP223AccountPermissions)value; }
        }

        private void _configTabPages_DeviceNameChanged(string newName)
        {
        }

        /// <summary>
        /// The IP-223 is an older model: it records with the old-device protocol.
        /// </summary>
        public override bool IsNextGenerationDevice
        {
            get { return false; }
        }
    }
}
