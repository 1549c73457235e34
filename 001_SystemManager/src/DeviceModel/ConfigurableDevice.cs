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
        /// Downloads the configuration again from the device it came from.
        /// </summary>
        public void ResetConfiguration()
        {
        }
    }
}
