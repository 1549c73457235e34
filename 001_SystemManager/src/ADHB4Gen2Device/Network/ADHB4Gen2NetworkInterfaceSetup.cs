namespace System_Manager.ADHB4Gen2Device.Network
{
    /// <summary>
    /// Address, mask, gateway, DNS servers and DHCP flag of the Gen 2, read through to its
    /// serialized EthernetSetup like the ADHB4's.
    /// </summary>
    internal class ADHB4Gen2NetworkInterfaceSetup : ADHB4NetworkBasicSetup
    {
        public ADHB4Gen2NetworkInterfaceSetup(ADHB4Gen2SerializedNetworkSetup setup)
            : base(setup)
        {
        }
    }
}
