namespace System_Manager
{
    /// <summary>
    /// Addresses of the IP2002 image that its setup classes take from a map. The console name,
    /// firmware version, checksum and local time offset are chosen here: they overlap none of the
    /// addresses that the IP2002 setup classes use (SNTP 2128-2131 and 2148, local consoles
    /// 2708-2767, packets 2768 and 2795, accounts 33877-34379 with the user enable word at 34378,
    /// System Manager multicast 34382-34389, paging 57078 and up) nor DeviceMemoryMap (0-37).
    /// They follow the accounts' layout: the name 73 bytes before the admin password, the
    /// version just before it, the checksum after the multicast time to live.
    /// </summary>
    internal class IP2002MemoryMap : DeviceMemoryMap
    {
        /// <summary>
        /// 2-byte firmware version
        /// </summary>
        public static ushort FirmwareVersion { get { return 33802; } }

        /// <summary>
        /// 12-character console name
        /// </summary>
        public static ushort ConsoleName { get { return 33804; } }

        /// <summary>
        /// 2-byte checksum
        /// </summary>
        public static ushort Checksum { get { return 34390; } }

        public IP2002MemoryMap()
            : base()
        {
        }

        public new struct Network
        {
            public struct SNTP
            {
                /// <summary>
                /// High and low byte of the local time offset, after the update interval
                /// </summary>
                public static readonly int[] localTimeOffset = { 2150, 2151 };
            }
        }
    }
}
