using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// One of the five custom accounts: a 74-byte record from 9696, with the 16-character name
    /// at its start, the password 17 bytes in and the permission word 34 bytes in.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616AccountCustomEntry : IP1616AccountGenericEntry
    {
        /// <summary>
        /// Length of a custom entry
        /// </summary>
        public const int customEntryLength = 74;

        private int accountNumber;

        /// <summary>
        /// Number is the slot, 0 to 4.
        /// </summary>
        public IP1616AccountCustomEntry(int number, ConfigHandler inData)
            : base(inData)
        {
            accountNumber = number;
            Permissions = new IP1616AccountCustomEntryPermissions(inData,
                (ushort)(9730 + customEntryLength * accountNumber));
        }

        public override String Username
        {
            get { return GeneralUtility.GetString(config.RawData, 9696 + customEntryLength * accountNumber, 16); }
            set { GeneralUtility.SetString(config.RawData, 9696 + customEntryLength * accountNumber, value, 16); }
        }

        /// <summary>
        /// An empty name marks a free slot; the password is cleared with it.
        /// </summary>
        public void Delete()
        {
            this.Username = "";
            this.Password = "";
        }

        public override AccountType Type
        {
            get { return AccountType.Custom; }
        }

        protected override ushort PasswordAddress
        {
            get { return (ushort)(9713 + customEntryLength * accountNumber); }
        }
    }
}
