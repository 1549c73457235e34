/*
 * Fixed "user" account for the C6200, with a constant name and type. Its enabled flag is one
 * masked bit in the raw configuration, and PasswordAddress gives the location of its password.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    class C6200AccountUserEntry : C6200AccountGenericEntry
    {
        public C6200AccountUserEntry(ConfigHandler inData) : base(inData)
        {
            Permissions = new IP1616AccountUserEntryPermissions();
        }

        public bool Enabled
        {
            // Reads and writes only the bits under mask 32768 at address 10358, through
            // GeneralUtility.
            get { return GeneralUtility.GetBoolean(config.RawData, 10358, 32768); }
            set { GeneralUtility.SetBoolean(config.RawData, 10358, value, 32768); }
        }

        public override string Username
        {
            get { return "user"; }
            // The setter discards writes, so this entry always reports "user".
            set { }
        }

        public override AccountType Type
        {
            get { return AccountType.User; }
        }

        protected override ushort PasswordAddress
        {
            get { return 9931; }
        }
    }
}
