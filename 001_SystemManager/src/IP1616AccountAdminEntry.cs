using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The fixed administrator account.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    class IP1616AccountAdminEntry : IP1616AccountGenericEntry
    {
        public IP1616AccountAdminEntry(ConfigHandler inData)
            : base(inData)
        {
            this.Permissions = new IP1616AccountAdminEntryPermissions();
        }

        /// <summary>
        /// The name is fixed; assignments are ignored.
        /// </summary>
        public override String Username
        {
            get { return "admin"; }
            set { }
        }

        public override AccountType Type
        {
            get { return AccountType.Admin; }
        }

        /// <summary>
        /// One 74-byte account record before the user password at 9639.
        /// </summary>
        protected override ushort PasswordAddress
        {
            get { return 9565; }
        }
    }

    /// <summary>
    /// The administrator holds every permission; the setters ignore writes.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    class IP1616AccountAdminEntryPermissions : IP1616AccountGenericEntryPermissions
    {
        public override bool EthernetSetup { get { return true; } set { } }
        public override bool Gain { get { return true; } set { } }
        public override bool Multicast { get { return true; } set { } }
        public override bool PerLineSetup { get { return true; } set { } }
        public override bool CloneConsole { get { return true; } set { } }
        public override bool Paging { get { return true; } set { } }
        public override bool SystemSetup { get { return true; } set { } }
        public override bool AccountManagement { get { return true; } set { } }
        public override bool MysteryValue { get { return true; } set { } }

        /// <summary>
        /// Read-only and false, as for the other families' administrators.
        /// </summary>
        public override bool Password { get { return false; } }
    }
}
