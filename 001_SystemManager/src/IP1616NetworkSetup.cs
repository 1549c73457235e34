using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Network settings for this device model, with its own packet, SNTP and local console
    /// sub-sections, all bound to the same config handler.
    /// </summary>
    [TypeConverterAttribute(typeof(SubheadingObjectConverter))]
    public class IP1616NetworkSetup : BinaryDeviceNetworkSetup
    {
        public IP1616NetworkSetup(ConfigHandler inConfig)
            : base(inConfig)
        {
            packets = new IP1616NetworkPacketsSetup(inConfig);
            sntp = new IP1616NetworkSNTPSetup(inConfig);
            local = new IP1616NetworkLocalConsoleSetup(inConfig);
        }

        public IP1616NetworkSNTPSetup SNTP
        {
            get { return (IP1616NetworkSNTPSetup)sntp; }
            set { sntp = value; }
        }

        /// <summary>
        /// Throws InvalidCastException if np is not an IP1616NetworkSetup. Base copy runs first,
        /// then the SNTP section is copied.
        /// </summary>
        public override void Copy(DeviceNetworkSetup np)
        {
            base.Copy(np);
            sntp.Copy(((IP1616NetworkSetup)np).sntp);
        }
    }
}
