using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Structure to represent a custom account of the 6200
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    internal class C6200AccountCustomEntry : C6200AccountGenericEntry
    {
        /// <summary>
        /// Length of a custom entry
        /// </summary>
        public const int customEntryLength = 74;

        /// <summary>
        /// Number of the account
        /// </summary>
        private int accountNumber;

        /// <summary>
        /// Number is the slot, 0 to 4. The slot selects a 74-byte record after the user record
        /// (user password at 9931), so slot n starts at 9988 + 74n and the last one ends at the
        /// user enable word (10358).
        /// </summary>
        public C6200AccountCustomEntry(int number, ConfigHandler inData)
            : base(inData)
        {
            accountNumber = number;
        }

        public override String Username
        {
            get
            {
                return GeneralUtility.GetString(config.RawData, 9988
                    + customEntryLength * accountNumber, 16);
            }
            set
            {
                GeneralUtility.SetString(config.RawData,
                9988 + customEntryLength * accountNumber, value, 16);
            }
        }

        /// <summary>
        /// Deletes the custom account
        /// </summary>
        public void Delete()
        {
            // An empty name marks a free slot, and the password is cleared with it.
            this.Username = "";
            this.Password = "";
        }

        public override AccountType Type
        {
            get { return AccountType.Custom; }
        }

        protected override ushort PasswordAddress
        {
            // The password sits 17 bytes after the name.
            get { return (ushort)(10005 + customEntryLength * accountNumber); }
        }
    }
}
