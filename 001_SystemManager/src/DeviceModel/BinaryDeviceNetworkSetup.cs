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

        /// <summary>
        /// The packets, SNTP and local console sections of the families that have them; the
        /// family's network setup creates them, and they stay null for the others.
        /// </summary>
        protected DeviceNetworkPacketsSetup packets;
        protected DeviceNetworkSNTPSetup sntp;
        protected DeviceNetworkLocalConsoleSetup local;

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

        public DeviceNetworkPacketsSetup Packets
        {
            get { return packets; }
        }

        public DeviceNetworkLocalConsoleSetup LocalConsole
        {
            get { return local; }
        }

        /// <summary>
        /// Copies the basic options, and the packets and local console sections where this family
        /// has them; a family with SNTP copies that itself.
        /// </summary>
        public override void Copy(DeviceNetworkSetup np)
        {
            BinaryDeviceNetworkSetup source = (BinaryDeviceNetworkSetup)np;
            basic.Copy(source.basic);
            if (packets != null)
            {
                packets.Copy(source.packets);
            }
            if (local != null)
            {
                local.Copy(source.local);
            }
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
