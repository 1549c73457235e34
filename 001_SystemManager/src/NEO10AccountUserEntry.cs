using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Structure to represent an user account
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    internal class NEO10AccountUserEntry : NEO10AccountGenericEntry
    {

        public NEO10AccountUserEntry(ConfigHandler inData)
            : base(inData)
        {
            this.Permissions = new IP1616AccountUserEntryPermissions();

        }


        /// <summary>
        /// The enabled flag is bit 15 (0x8000) of the value at 3624, the same address and mask as
        /// NEO10MemoryMap.
        /// </summary>
        public Boolean Enabled
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, 3624, 0x8000);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, 3624, value, 0x8000);
            }
        }

        
        /// <summary>
        /// The name is fixed; assignments are ignored.
        /// </summary>
        public override String Username
        {
            get
            {
                return "user";
            }
            set { }
        }



        public override AccountType Type
        {
            get { return AccountType.User; }
        }

        protected override ushort PasswordAddress
        {
            // Matches NEO10MemoryMap.AccountSetup.UserAccount.password.
            get { return 3197; }
        }

    }
}
