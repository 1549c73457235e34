/*
 * Defines the fixed administrator account for IP223 devices and the administrator permission sets
 * for IP223 and IP2002 devices. The admin entry pins its username and account type and supplies a
 * constant PasswordAddress. Its constructor fills Permissions with the IP223 admin set. In both
 * permission sets every settable flag reads true and ignores writes, so admin rights cannot be
 * switched off through these properties.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP223AccountAdminEntry : IP223AccountGenericEntry
    {
        public IP223AccountAdminEntry(ConfigHandler inData) : base(inData)
        {
            // Assigned after the base constructor runs, so the admin entry starts with the IP223
            // set in which every settable flag reads true.
            Permissions = new IP223AccountAdminEntryPermissions();
        }

        public override String Username
        {
            get { return "admin"; }
            // The setter drops the assigned value, so Username keeps returning "admin" whatever a
            // caller writes.
            set { }
        }

        public override AccountType Type
        {
            get { return AccountType.Admin; }
        }

        protected override ushort PasswordAddress
        {
            // Fixed value that the admin entry returns through the PasswordAddress override.
            get { return 0x5811; }
        }
    }

    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002AccountAdminEntryPermissions : IP2002AccountGenericEntryPermissions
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
        /// Getter only, and it returns false, unlike the settable flags in this class, which all
        /// read true.
        /// </summary>
        public override bool Password { get { return false; } }

        public IP2002AccountAdminEntryPermissions() { }
    }

    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP223AccountAdminEntryPermissions : IP223AccountGenericEntryPermissions
    {
        public override bool EthernetSetup { get { return true; } set { } }

        public override bool Multicast { get { return true; } set { } }

        public override bool PerLineSetup { get { return true; } set { } }

        public override bool CloneConsole { get { return true; } set { } }

        public override bool CrosspatchAndPinTable { get { return true; } set { } }

        public override bool ToneFrequency { get { return true; } set { } }

        public override bool AccountManagement { get { return true; } set { } }

        public override bool MysteryValue { get { return true; } set { } }

        /// <summary>
        /// Same as the IP2002 set: Password has no setter and reads false.
        /// </summary>
        public override bool Password { get { return false; } }

        public IP223AccountAdminEntryPermissions() { }
    }

    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class IP223AccountGenericEntry : BinaryDeviceAccountGenericEntry
    {
        public IP223AccountGenericEntry(ConfigHandler inData) : base(inData) { }
    }
}
