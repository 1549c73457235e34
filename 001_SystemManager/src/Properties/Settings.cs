using System.Configuration;

namespace System_Manager.Properties
{
    /// <summary>
    /// The program's user settings. They are kept per user in user.config; Save() writes them there.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Endpoints that device queries go to besides DeviceDetector.DefaultMulticastEP.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public SerializableIPEndPointList DeviceQueryEndpointList
        {
            get
            {
                // No stored value and no default: the list starts empty.
                if (this["DeviceQueryEndpointList"] == null)
                    this["DeviceQueryEndpointList"] = new SerializableIPEndPointList();
                return (SerializableIPEndPointList)this["DeviceQueryEndpointList"];
            }
            set { this["DeviceQueryEndpointList"] = value; }
        }

        /// <summary>
        /// UDP ports that device answers are heard on besides DeviceDetector.DefaultReceivePort.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public SerializableNumberList DeviceQueryReceivePortList
        {
            get
            {
                if (this["DeviceQueryReceivePortList"] == null)
                    this["DeviceQueryReceivePortList"] = new SerializableNumberList();
                return (SerializableNumberList)this["DeviceQueryReceivePortList"];
            }
            set { this["DeviceQueryReceivePortList"] = value; }
        }

        /// <summary>
        /// Description of the network adapter that configurations are recorded through. Where the
        /// user has chosen none, it is SessionNetworkInterface, which is not saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string NetworkInterface
        {
            get
            {
                string chosen = (string)this["NetworkInterface"];
                return string.IsNullOrEmpty(chosen) ? SessionNetworkInterface : chosen;
            }
            set { this["NetworkInterface"] = value; }
        }

        /// <summary>
        /// The adapter that this session uses where the user has chosen none; it is not a setting.
        /// </summary>
        public string SessionNetworkInterface { get; set; } = "";

        /// <summary>
        /// Send and receive timeout of a configuration transfer, in milliseconds.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("5000")]
        public uint DeviceConfigurationTimeout
        {
            get { return (uint)this["DeviceConfigurationTimeout"]; }
            set { this["DeviceConfigurationTimeout"] = value; }
        }

        /// <summary>
        /// Receive timeout of a firmware transfer, in seconds.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("60")]
        public int DeviceFirmwareTimeout
        {
            get { return (int)this["DeviceFirmwareTimeout"]; }
            set { this["DeviceFirmwareTimeout"] = value; }
        }

        /// <summary>
        /// Path of the C-Soft Designer program; empty means its default install location.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DesignerFilePath
        {
            get { return (string)this["DesignerFilePath"]; }
            set { this["DesignerFilePath"] = value; }
        }
    }
}
