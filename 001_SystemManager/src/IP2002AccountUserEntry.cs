/*
 * Models the IP2002's fixed user account. Its name always reads "user" and renaming is ignored. It
 * uses the user permissions class and supplies a fixed password offset to the base. Unlike the
 * admin entry, it also exposes an Enabled flag held in the raw configuration data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002AccountUserEntry : IP2002AccountGenericEntry
    {
        public IP2002AccountUserEntry(ConfigHandler inData)
            :base(inData)
        {
            Permissions = new IP2002AccountUserEntryPermissions();
        }

        public bool Enabled
        {
            // The flag is the bit picked out by mask 32768 (1 << 15) at offset 34378 of the raw
            // data; get and set use the same offset and mask.
            set { GeneralUtility.SetBoolean(config.RawData, 34378, value, 32768); }
            get { return GeneralUtility.GetBoolean(config.RawData, 34378, 32768); }
        }

        public override string Username
        {
            get
            {
                return "user";
            }
            set
            {

            }
        }

        public override AccountType Type
        {
            get { return AccountType.User; }
        }

        protected override ushort PasswordAddress
        {
            get { return 33951; }
        }
    }
}
