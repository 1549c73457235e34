/*
 * Abstract holders for network settings: NetworkInterfaceSetup declares one interface's address,
 * subnet mask, gateway, three DNS servers and DHCP flag, and its Copy moves all seven values
 * through the subclass setters. DeviceNetworkSetup leaves both copying and the configuration
 * address to subclasses, and is displayed through a custom type converter.
 */
using System.Net;

namespace System_Manager
{
    public abstract class NetworkInterfaceSetup
    {
        public abstract IPAddress IPAddress { get; set; }

        public abstract IPAddress SubnetMask { get; set; }

        public abstract IPAddress Gateway { get; set; }

        public abstract IPAddress DNS1 { get; set; }

        public abstract IPAddress DNS2 { get; set; }

        public abstract IPAddress DNS3 { get; set; }

        public abstract bool DHCPEnable { get; set; }

        public void Copy(NetworkInterfaceSetup ns)
        {
            this.IPAddress = ns.IPAddress;
            this.SubnetMask = ns.SubnetMask;
            this.Gateway = ns.Gateway;
            this.DNS1 = ns.DNS1;
            this.DNS2 = ns.DNS2;
            this.DNS3 = ns.DNS3;
            this.DHCPEnable = ns.DHCPEnable;
        }
    }

    [System.ComponentModel.TypeConverter(typeof(System_Manager.SubheadingObjectConverter))]
    public abstract class DeviceNetworkSetup
    {
        public abstract IPAddress DeviceConfigIP { get; }

        public abstract void Copy(DeviceNetworkSetup ns);
    }

}
