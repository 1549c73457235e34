using System.Net;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// A device whose configuration can be read, shown in tab pages, saved and recorded.
    /// </summary>
    public abstract class ConfigurableDevice : Device
    {
        protected DeviceParameters _processedData;

        public ConfigurableDevice() : base()
        {
        }

        public DeviceParameters Configuration
        {
            get { return _processedData; }
        }

        public abstract void LoadConfiguration(byte[] rawConfiguration);

        public abstract byte[] GetConfiguration();

        /// <summary>
        /// Fills the tab pages from the loaded configuration for the given login.
        /// </summary>
        public abstract void InitializeGUI(DeviceAccountPermissions viewablePanes);

        public abstract void RefreshGUI();

        public abstract TabControl ConfigurationTabControl { get; }

        public abstract DeviceAccountPermissions CurrentLoginPermissions { get; set; }

        protected virtual int DeviceNameMaxLength
        {
            get { return BinaryDeviceParameters.ConsoleNameLength; }
        }

        /// <summary>
        /// The permissions of a login to a device of this type; null for a type that has no
        /// permissions class. The one place that maps a device type to its permissions class.
        /// </summary>
        public static DeviceAccountPermissions CreateLoginPermissions(Type type, string userName, string password)
        {
            switch (type)
            {
                case Type.NEO10:
                    return new NEO10AccountPermissions(userName, password, true);
                case Type.C6200:
                    return new C6200AccountPermissions(userName, password, true);
                case Type.IP223:
                    return new IP223AccountPermissions(userName, password, true);
                case Type.ADHB4:
                    return new ADHB4AccountPermissions(userName, password, true);
                case Type.ADHB4Gen2:
                    return new ADHB4Gen2AccountPermissions(userName, password, true);
                case Type.IP224:
                    return new IP224AccountPermissions(userName, password, true);
                case Type.Table:
                    return new TableDeviceAccountPermissions();
                case Type.IP2002:
                    return new IP2002AccountPermissions(userName, password, true);
                case Type.IP1616:
                    return new IP1616AccountPermissions(userName, password, true);
                case Type.ZenvaLiaService:
                case Type.Onyx:
                case Type.Onyx6432:
                case Type.Onyx248:
                case Type.SP2:
                    return new DeviceAccountPermissions(userName, password, true);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Loads a configuration read from the device at source and opens the pages for the login:
        /// the name and firmware version come from the configuration, Source becomes the address.
        /// False, and nothing shown, when the configuration has no account of that user name.
        /// </summary>
        public bool LoadFromDevice(IPAddress source, byte[] rawConfiguration, string userName, string password)
        {
            LoadConfiguration(rawConfiguration);
            DeviceAccountGenericEntry account = Configuration.Account.FindAccount(userName);
            if (account == null)
                return false;

            Name = Configuration.ConsoleName;
            FirmwareVersion = Configuration.FirmwareVersion;
            Source = source.ToString();
            InitializeGUI(CreateLoginPermissions(DeviceType, account.Username, password));
            return true;
        }

        /// <summary>
        /// Downloads the configuration again from the device that Source names, with the current
        /// login, loads it and refreshes the pages. Failures are shown in a message box.
        /// </summary>
        public void ResetConfiguration()
        {
            IPAddress address;
            DeviceAccountPermissions login = CurrentLoginPermissions;
            if (login == null || !IPAddress.TryParse(Source, out address))
                return;

            ReadConfigurationFromDeviceNetworkIO reader = new ReadConfigurationFromDeviceNetworkIO();
            string failure = null;
            if (reader.ReadConfigurationFromDevice(this, address, login.UserName, login.Password) !=
                RecordConfigurationNetworkIO.RecordResult.Success)
            {
                failure = reader.StatusText;
            }
            else if (!LoadFromDevice(address, reader.Configuration, login.UserName, login.Password))
            {
                failure = "The configuration read has no account " + login.UserName + ".";
            }
            if (failure != null)
            {
                MessageBox.Show(failure, "Redownload Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
