namespace System_Manager
{
    /// <summary>
    /// MemoryMap of the settings found on the NEO
    /// </summary>
    internal class NEO10MemoryMap : DeviceMemoryMap
    {

        /// <summary>
        /// Locations of the console name and firmware version
        /// </summary>
        public static ushort ConsoleName { get { return 3050; } }
        /// <summary>
        /// The firmware version sits two bytes before the console name.
        /// </summary>
        public static ushort FirmwareVersion { get { return 3048; } }


        /// <summary>
        /// Locations of the checksum 
        /// </summary>
        public static ushort Checksum { get { return 3636; } }


        /// <summary>
        /// default constructor
        /// </summary>
        public NEO10MemoryMap()
            : base()
        {
        }

        /// <summary>
        /// This structure represents the memory map of the account setup
        /// </summary>
        public struct AccountSetup
        {
            public class UserAccount
            {
                public const ushort enable = 3624;
                public const ushort enableMask = 32768; // Bit 15 - 1000000000000000

                public const ushort password = 3197;
            }

            public class CustomAccount
            {
                /// <summary>
                /// This is the address of custom slot 0. Later slots add 74 bytes each
                /// (NEO10AccountCustomEntry.customEntryLength), and the password lies 17 bytes
                /// after the name.
                /// </summary>
                public const ushort name = 3254;
                public const ushort password = 3271;

                public class Permissions
                {
                    public Permissions()
                    {
                    }
                }
            }

            public struct AdminAccount
            {
                public const ushort password = 3123;
            }


        }

    }
}
