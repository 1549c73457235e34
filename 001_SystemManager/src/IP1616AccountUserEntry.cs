/*
 * Describes the fixed "user" entry in the IP1616 account array. Its enabled flag is the 1 << 15
 * bit of the configuration word at offset 10066, read and written through GeneralUtility. Its name
 * and type are constant, and its password lives at offset 9639.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
namespace System_Manager
{
    /// <summary>
    /// An object within the IP1616 Account Array.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    class IP1616AccountUserEntry : IP1616AccountGenericEntry
    {
        public IP1616AccountUserEntry(ConfigHandler inData) : base(inData)
        {
            // The permissions object is built fresh in the constructor rather than read from the
            // configuration.
            this.Permissions = new IP1616AccountUserEntryPermissions();
        }
        public bool Enabled
        {
            // 1 << 15 is the mask 0x8000, so only the top bit of the 16-bit word at 10066 is read
            // or set.
            get{return GeneralUtility.GetBoolean(config.RawData, 10066, 1 << 15);}
            set{GeneralUtility.SetBoolean(config.RawData, 10066, value, 1 << 15);}
        }

        public override string Username
        {
            get
            {
                // The name is always "user", and the empty setter discards any rename.
                return "user";
            }
            set
            {
            }
        }

        public override DeviceAccountGenericEntry.AccountType Type
        {
            get
            {
                return AccountType.User;
            }
        }
        protected override ushort PasswordAddress
        {
            // Replaces the base class's password offset with 9639.
            get { return 9639; }
        }
    }
}
