namespace System_Manager
{
    /// <summary>
    /// Addresses that every binary configuration image shares. The family maps add their own.
    /// The serial number and the network block sit at the start of the image, below every
    /// address that the family setup classes use.
    /// </summary>
    public class DeviceMemoryMap
    {
        /// <summary>
        /// 4-byte serial number
        /// </summary>
        public static ushort SerialNumber { get { return 0; } }

        /// <summary>
        /// 6-byte MAC address
        /// </summary>
        public static ushort MacAddress { get { return 4; } }

        /// <summary>
        /// Basic network options: five 4-byte addresses and the DHCP flag word
        /// </summary>
        public struct Network
        {
            public const ushort ipAddress = 12;
            public const ushort subnetMask = 16;
            public const ushort gateway = 20;
            public const ushort dns1 = 24;
            public const ushort dns2 = 28;
            public const ushort dns3 = 32;
            public const ushort dhcpEnable = 36;
            public const ushort dhcpEnableMask = 0x8000;
        }

        public DeviceMemoryMap()
        {
        }
    }
}
