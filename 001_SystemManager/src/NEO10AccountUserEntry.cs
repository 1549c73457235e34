/*
 * Represents the single fixed user account. Its name is always "user", its type is User, and it
 * gets the user permission set. Its password sits at a fixed address, and an Enabled flag is kept
 * in the bit chosen by mask 32768 (bit 15) at the user account's enable address.
 */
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


        public Boolean Enabled
        {
            get
            {
                // Reads and writes use the same address and mask, so they act on one shared flag.
                return GeneralUtility.GetBoolean(config.RawData, NEO10MemoryMap.AccountSetup.UserAccount.enable, NEO10MemoryMap.AccountSetup.UserAccount.enableMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, NEO10MemoryMap.AccountSetup.UserAccount.enable, value, NEO10MemoryMap.AccountSetup.UserAccount.enableMask);
            }
        }

        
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
            get { return NEO10MemoryMap.AccountSetup.UserAccount.password; }
        }

    }
}
