namespace System_Manager.ADHB4Gen2Device.Network
{
    /// <summary>
    /// The IPv6 enable, address, gateway and netmask of the Gen 2, kept in its serialized
    /// EthernetSetup.
    /// </summary>
    internal class IPv6Setup
    {
        private ADHB4Gen2SerializedNetworkSetup _setup;

        public IPv6Setup(ADHB4Gen2SerializedNetworkSetup setup)
        {
            _setup = setup;
        }

        /// <summary>
        /// Copies the four values as they are stored.
        /// </summary>
        public void Copy(IPv6Setup setup)
        {
            _setup.EnableIPv6 = setup._setup.EnableIPv6;
            _setup.IPv6UnitIP = setup._setup.IPv6UnitIP;
            _setup.IPv6Gateway = setup._setup.IPv6Gateway;
            _setup.IPv6NetMask = setup._setup.IPv6NetMask;
        }
    }
}
