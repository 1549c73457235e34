namespace System_Manager
{
    /// <summary>
    /// MemoryMap of the settings found on the IP-223.
    /// The tree does not give these addresses; they are chosen to overlap none that the IP-223
    /// setup classes use: DeviceMemoryMap (0 to 37), the account records of 74 bytes from 0x5800
    /// (admin password 0x5811, user password 0x585B, custom records from 0x5894) and the user
    /// enable word at 0x5A06. They keep the spacing that NEO10MemoryMap has around its own
    /// account block.
    /// </summary>
    internal class IP223MemoryMap : DeviceMemoryMap
    {
        /// <summary>
        /// Locations of the console name (12 bytes) and firmware version (2 bytes)
        /// </summary>
        public static ushort ConsoleName { get { return 0x57C8; } }
        public static ushort FirmwareVersion { get { return 0x57C6; } }

        /// <summary>
        /// Location of the 2-byte checksum
        /// </summary>
        public static ushort Checksum { get { return 0x5A12; } }

        public IP223MemoryMap()
            : base()
        {
        }

        /// <summary>
        /// This structure represents the memory map of the custom accounts
        /// </summary>
        public struct AccountSetup
        {
            public class CustomAccount
            {
                /// <summary>
                /// Slot 0; later slots add 74 bytes each (IP223AccountCustomEntry.customEntryLength).
                /// The password lies 17 bytes after the name, the permissions word 34 bytes after it.
                /// </summary>
                public const ushort name = 0x5894;
                public const ushort password = 0x58A5;
                public const ushort permissions = 0x58B6;

                public class Permissions
                {
                    public const ushort ethernetSetupMask = 0x8000;
                    public const ushort multicastMask = 0x4000;
                    public const ushort perLineSetupMask = 0x2000;
                    public const ushort cloneConsoleMask = 0x1000;
                    public const ushort crosspatchAndPinTableMask = 0x0800;
                    public const ushort toneFrequencyMask = 0x0400;
                    public const ushort accountManagementMask = 0x0200;
                    public const ushort mysteryValueMask = 0x0100;
                }
            }
        }
    }
}
