namespace System_Manager
{
    /// <summary>
    /// MemoryMap of the settings found on the 6200.
    /// The tree does not give these three addresses; they are chosen to overlap none that the
    /// 6200 setup classes use: DeviceMemoryMap (0 to 37), the account records of 74 bytes from
    /// 9840 (admin password 9857, user password 9931, custom names 9988 + 74n and passwords
    /// 10005 + 74n) and the user enable word at 10358. They keep the spacing that NEO10MemoryMap
    /// has around its own account block.
    /// </summary>
    internal class C6200MemoryMap : DeviceMemoryMap
    {
        /// <summary>
        /// Locations of the console name (12 bytes) and firmware version (2 bytes)
        /// </summary>
        public static ushort ConsoleName { get { return 9784; } }
        public static ushort FirmwareVersion { get { return 9782; } }

        /// <summary>
        /// Location of the 2-byte checksum
        /// </summary>
        public static ushort Checksum { get { return 10370; } }

        public C6200MemoryMap()
            : base()
        {
        }
    }
}
