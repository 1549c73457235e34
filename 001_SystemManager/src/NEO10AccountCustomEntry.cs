/*
 * Represents one of the numbered custom accounts stored in the raw configuration bytes. Each
 * account takes a 74-byte block, so its name and password addresses are the base offsets plus 74
 * times the account number. Name reads and writes go straight to that buffer, and deleting clears
 * both fields.
 */
using System;
using System.Text;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Structure to represent an user account
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    internal class NEO10AccountCustomEntry : NEO10AccountGenericEntry
    {
        /// <summary>
        /// Length of a custom entry
        /// </summary>
        public const int customEntryLength = 74;


        /// <summary>
        /// Number of the account
        /// </summary>
        private int accountNumber;

        public NEO10AccountCustomEntry(int number, ConfigHandler inData)
            : base(inData)
        {
            accountNumber = number;
        }

        public override String Username
        {
            get
            {
                // For example, account 2 reads 16 bytes starting at 3254 + 74 * 2 = 3402.
                return GeneralUtility.GetString(config.RawData, NEO10MemoryMap.AccountSetup.CustomAccount.name
                    + customEntryLength * accountNumber, 16);
            }
            set
            {
                GeneralUtility.SetString(config.RawData,
                NEO10MemoryMap.AccountSetup.CustomAccount.name + customEntryLength * accountNumber, value, 16);
            }
        }

        /// <summary>
        /// Deletes the custom account
        /// </summary>
        public void Delete()
        {
            // Both fields are cleared through their setters, so the blank name is written into the
            // raw data.
            this.Username = "";
            this.Password = "";
        }

        public override AccountType Type
        {
            get { return AccountType.Custom; }
        }

        protected override ushort PasswordAddress
        {
            // For example, account 1 gives a password address of 3271 + 74 = 3345.
            get { return (ushort)(NEO10MemoryMap.AccountSetup.CustomAccount.password + customEntryLength * accountNumber); }
        }
    }
}
