using System.ComponentModel;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// Network setup of the IP-224, read from the EthernetSetup section of its settings.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    internal class IP224NetworkSetup : DeviceNetworkSetup
    {
        private IP224SerializedNetworkSetup _setup;

        public IP224NetworkSetup(IP224SerializedNetworkSetup setup)
        {
            _setup = setup;
        }

        /// <summary>
        /// The unit's address; parsed on each read, so text that is not an address throws a
        /// FormatException.
        /// </summary>
        public override IPAddress DeviceConfigIP
        {
            get { return IPAddress.Parse(_setup.UnitIP); }
        }

        /// <summary>
        /// The unit's own address is never copied to another unit, so nothing is copied.
        /// </summary>
        public override void Copy(DeviceNetworkSetup np)
        {
        }
    }
}
