namespace System_Manager
{
    /// <summary>
    /// Addresses of the IP1616 image that its setup classes take from a map. The console name,
    /// firmware version, checksum and local time offset are chosen here: they overlap none of the
    /// addresses that the IP1616 setup classes use (SNTP 2128-2131 and 2148, local consoles
    /// 2744-2803, packets 2804 and 2855, multicast phone 2844-2975, accounts 9565-10067 with the
    /// user enable word at 10066, System Manager multicast 10070-10077, per-line, gain, alert
    /// tone and paging 45924 and up) nor DeviceMemoryMap (0-37). They follow the
    /// accounts' layout: the name 73 bytes before the admin password, the version just before
    /// it, the checksum after the multicast time to live.
    /// </summary>
    internal class IP1616MemoryMap : DeviceMemoryMap
    {
        /// <summary>
        /// 2-byte firmware version
        /// </summary>
        public static ushort FirmwareVersion { get { return 9490; } }

        /// <summary>
        /// 12-character console name
        /// </summary>
        public static ushort ConsoleName { get { return 9492; } }

        /// <summary>
        /// 2-byte checksum
        /// </summary>
        public static ushort Checksum { get { return 10078; } }

        public IP1616MemoryMap()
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
