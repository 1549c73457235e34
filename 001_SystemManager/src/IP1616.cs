using System.Net;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Configuration class for the IP1616, a first-generation binary device
    /// </summary>
    internal class IP1616 : BinaryDevice
    {
        /// <summary>
        /// GUI for the various tab pages
        /// </summary>
        private IP1616TabPagesGUI _configTabPages;

        /// <summary>
        /// The permissions of the current login
        /// </summary>
        private IP1616AccountPermissions permissions;

        public IP1616()
        {
            _deviceType = Device.Type.IP1616;

            _configTabPages = new IP1616TabPagesGUI();
        }

        public override void LoadConfiguration(byte[] rawConfiguration)
        {
            base.LoadConfiguration(rawConfiguration);

            _processedData = new IP1616Parameters(ref rawConfiguration);
        }

        /// <summary>
        /// Fills the tab pages after a configuration has been read from a device or a file.
        /// </summary>
        public override void InitializeGUI(DeviceAccountPermissions viewablePanes)
        {
            // Throws InvalidCastException unless the caller passes IP1616AccountPermissions.
            permissions = (IP1616AccountPermissions)viewablePanes;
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

            _configTabPages.InitializeAll((IP1616Parameters)Configuration, permissions);
            _configTabPages.DeviceNameChanged += new DeviceGeneralGUIPage.DeviceNameChangedEventHandler(_configTabPages_DeviceNameChanged);
            RefreshGUI();
        }

        public override void RefreshGUI()
        {
            _configTabPages.RefreshAll();
        }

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
            set { this.permissions = (IP1616AccountPermissions)value; }
        }

        private void _configTabPages_DeviceNameChanged(string newName)
        {
        }

        /// <summary>
        /// False: the IP1616 uses the old-device record protocol.
        /// </summary>
        public override bool IsNextGenerationDevice
        {
            get { return false; }
        }
    }
}
