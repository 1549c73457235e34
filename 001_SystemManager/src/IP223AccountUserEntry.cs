/*
 * Models a device's fixed user account on top of a shared raw configuration buffer. The enabled
 * flag is a single masked bit in that buffer, the username is fixed as "user", and the password
 * address is overridden with a device-specific offset. This account's permissions live in a
 * separate object. That object discards writes and denies every feature except the password.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP223AccountUserEntry : IP223AccountGenericEntry
    {
        public IP223AccountUserEntry(ConfigHandler inData)
            : base(inData)
        {
            // This runs after the base constructor, so the user-specific permissions object is the
            // one in place when construction finishes.
            Permissions = new IP223AccountUserEntryPermissions();
        }
        public bool Enabled
        {
            get
            {
                // Tests mask 0x8000 at address 0x5a06 of the raw data. The setter uses the same
                // pair, so both must change together.
                return GeneralUtility.GetBoolean(config.RawData, 0x5a06, 0x8000);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, 0x5a06, value, 0x8000);
            }
        }
        /// <summary>
        /// The setter ignores assignments, so this account's name always reads back as "user".
        /// </summary>
        public override string Username { get { return "user"; } set { } }
        public override DeviceAccountGenericEntry.AccountType Type { get { return DeviceAccountGenericEntry.AccountType.User; } }

        protected override ushort PasswordAddress
        {
            get
            {
                return 0x585b;
            }
        }
    }
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP223AccountUserEntryPermissions : IP223AccountGenericEntryPermissions
    {
        /// <summary>
        /// Each override below reports false and drops writes, so these rights cannot be granted
        /// through this object.
        /// </summary>
        public override bool EthernetSetup
        {
            get { return false; }
            set { }
        }
        public override bool Multicast
        {
            get { return false; }
            set { }
        }
        public override bool PerLineSetup
        {
            get { return false; }
            set { }
        }
        public override bool CloneConsole
        {
            get { return false; }
            set { }
        }
        public override bool CrosspatchAndPinTable
        {
            get { return false; }
            set { }
        }
        public override bool ToneFrequency
        {
            get { return false; }
            set { }
        }
        public override bool AccountManagement
        {
            get { return false; }
            set { }
        }
        public override bool MysteryValue
        {
            get { return false; }
            set { }
        }
        /// <summary>
        /// This property is read-only and always true, so the password permission stays granted for
        /// user accounts.
        /// </summary>
        public override bool Password
        {
            get { return true; }
        }
    }
}
