using System.ComponentModel;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// Network setup of a binary device; its basic options live in the image.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class BinaryDeviceNetworkSetup : DeviceNetworkSetup
    {
        protected ConfigHandler config;
        private BinaryNetworkInterfaceSetup basic;

        public BinaryDeviceNetworkSetup(ConfigHandler inConfig)
        {
            config = inConfig;
            basic = new BinaryNetworkInterfaceSetup(inConfig);
        }

        public NetworkInterfaceSetup BasicOptions
        {
            get { return basic; }
        }

        public override IPAddress DeviceConfigIP
        {
            get { return basic.IPAddress; }
        }

        public override void Copy(DeviceNetworkSetup np)
        {
            basic.Copy(((BinaryDeviceNetworkSetup)np).basic);
        }
    }

    /// <summary>
    /// The address, mask, gateway, DNS servers and DHCP flag at DeviceMemoryMap.Network.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class BinaryNetworkInterfaceSetup : NetworkInterfaceSetup
    {
        private ConfigHandler config;

        public BinaryNetworkInterfaceSetup(ConfigHandler inConfig)
        {
            config = inConfig;
        }

        public override IPAddress IPAddress
        {
            get { return GeneralUtility.GetIPAddress(config.RawData, DeviceMemoryMap.Network.ipAddress); }
            set { GeneralUtility.SetIPAddress(config.RawData, DeviceMemoryMap.Network.ipAddress, value); }
        }

        public override IPAddress SubnetMask
        {
            get { return GeneralUtility.GetIPAddress(config.RawData, DeviceMemoryMap.Network.subnetMask); }
            set { GeneralUtility.SetIPAddress(config.RawData, DeviceMemoryMap.Network.subnetMask, value); }
        }

        public override IPAddress Gateway
        {
            get { return GeneralUtility.GetIPAddress(config.RawData, DeviceMemoryMap.Network.gateway); }
            set { GeneralUtility.SetIPAddress(config.RawData, DeviceMemoryMap.Network.gateway, value); }
        }

        public override IPAddress DNS1
        {
            get { return GeneralUtility.GetIPAddress(config.RawData, DeviceMemoryMap.Network.dns1); }
            set { GeneralUtility.SetIPAddress(config.RawData, DeviceMemoryMap.Network.dns1, value); }
        }

        public override IPAddress DNS2
        {
            get { return GeneralUtility.GetIPAddress(config.RawData, DeviceMemoryMap.Network.dns2); }
            set { GeneralUtility.SetIPAddress(config.RawData, DeviceMemoryMap.Network.dns2, value); }
        }

        public override IPAddress DNS3
        {
            get { return GeneralUtility.GetIPAddress(config.RawData, DeviceMemoryMap.Network.dns3); }
            set { GeneralUtility.SetIPAddress(config.RawData, DeviceMemoryMap.Network.dns3, value); }
        }

        public override bool DHCPEnable
        {
            get { return GeneralUtility.GetBoolean(config.RawData, DeviceMemoryMap.Network.dhcpEnable, DeviceMemoryMap.Network.dhcpEnableMask); }
            set { GeneralUtility.SetBoolean(config.RawData, DeviceMemoryMap.Network.dhcpEnable, value, DeviceMemoryMap.Network.dhcpEnableMask); }
        }
    }
}
