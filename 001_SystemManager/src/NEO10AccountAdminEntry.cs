/*
 * Represents the fixed administrator account. Its name is always "admin", its type is Admin and
 * its permission set grants everything. Only its password comes from the configuration data, at a
 * fixed address given to the base class.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Structure to represent an administrator account
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class NEO10AccountAdminEntry : NEO10AccountGenericEntry
    {


        public NEO10AccountAdminEntry(ConfigHandler inData)
            : base(inData)
        {
            //the Admin always has all permissions
            this.Permissions = new NEO10AccountAdminEntryPermissions();
        }

        public override String Username
        {
            get
            {
                return "admin";
            }
            // Writes are ignored, so renaming the administrator has no effect.
            set { }
        }


        public override AccountType Type
        {
            get { return AccountType.Admin; }
        }

        protected override ushort PasswordAddress
        {
            get { return NEO10MemoryMap.AccountSetup.AdminAccount.password; }
        }
    }
}
