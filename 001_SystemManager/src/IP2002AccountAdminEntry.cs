/*
 * Models the IP2002's fixed administrator account. Its name always reads "admin" and cannot be
 * changed. It uses the admin permissions object and gives the base class a fixed password offset
 * into the raw configuration data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002AccountAdminEntry : IP2002AccountGenericEntry
    {
        public IP2002AccountAdminEntry(ConfigHandler inData)
            : base(inData)
        {
            Permissions = new IP2002AccountAdminEntryPermissions();
        }

        public override string Username
        {
            get
            {
                return "admin";
            }
            // Empty setter: assignments are discarded, so the getter keeps returning "admin".
            set
            {

            }
        }

        public override AccountType Type
        {
            get { return AccountType.Admin; }
        }

        protected override ushort PasswordAddress
        {
            get { return 33877; }
        }
    }
}
