/*
 * Maps one custom account slot of the IP-223 configuration image. The entry gives the addresses of
 * its name and password fields and its Type, and a separate class gives the bits of its permission
 * word. Each address is the memory map's base for that field plus 74 times the slot, so slot 0
 * uses the base addresses and slot 2 lies 148 bytes further on. The entry makes its permissions
 * object once in the constructor, using the shifted address. Both classes read and write
 * config.RawData on every access. Delete frees a slot by clearing the name and password, and
 * ClearAll removes the permissions.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Structure to represent a custom account of the IP-223
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP223AccountCustomEntry : IP223AccountGenericEntry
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
        /// Number is the slot, 0 to 4. The slot selects a 74-byte record.
        /// </summary>
        public IP223AccountCustomEntry(int number, ConfigHandler inData)
            : base(inData)
        {
            // The slot is stored once and used in every address; slot 3 shifts each field by 3 ×
            // 74 = 222 bytes.
            accountNumber = number;
            // The permissions object gets its address here and keeps it, so it always refers to
            // this slot.
            Permissions = new IP223AccountCustomEntryPermissions(inData,
                (ushort)(IP223MemoryMap.AccountSetup.CustomAccount.permissions + customEntryLength * accountNumber));
        }

        public override String Username
        {
            get
            {
                // The name is a fixed 16-byte field at the same shifted address the setter writes.
                return GeneralUtility.GetString(config.RawData,
                    IP223MemoryMap.AccountSetup.CustomAccount.name + customEntryLength * accountNumber, 16);
            }
            set
            {
                GeneralUtility.SetString(config.RawData,
                    IP223MemoryMap.AccountSetup.CustomAccount.name + customEntryLength * accountNumber, value, 16);
            }
        }

        /// <summary>
        /// Deletes the custom account
        /// </summary>
        public void Delete()
        {
            // An empty name marks a free slot, and the password is cleared with it.
            this.Username = "";
            // Permission bits are left as they are; ClearAll on the permissions object clears
            // those.
            this.Password = "";
        }

        public override AccountType Type
        {
            // The same for every slot.
            get { return AccountType.Custom; }
        }

        protected override ushort PasswordAddress
        {
            // Read by the base for the password field; slot 4 gives the map's password base plus
            // 296.
            get { return (ushort)(IP223MemoryMap.AccountSetup.CustomAccount.password + customEntryLength * accountNumber); }
        }
    }

    /// <summary>
    /// The permissions of a custom account: one bit each in the word at the given address.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP223AccountCustomEntryPermissions : IP223AccountGenericEntryPermissions
    {
        private ConfigHandler config;
        /// <summary>
        /// Address of this slot's permission word, already shifted by the entry.
        /// </summary>
        private ushort address;

        /// <summary>
        /// The caller supplies the address already shifted for its slot, and the constructor stores
        /// it as given.
        /// </summary>
        public IP223AccountCustomEntryPermissions(ConfigHandler inData, ushort permissionsAddress)
        {
            config = inData;
            address = permissionsAddress;
        }

        /// <summary>
        /// Each mask comes from IP223MemoryMap, so the bit layout is set there rather than here.
        /// </summary>
        public override bool EthernetSetup
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.ethernetSetupMask); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.ethernetSetupMask); }
        }

        public override bool Multicast
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.multicastMask); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.multicastMask); }
        }

        public override bool PerLineSetup
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.perLineSetupMask); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.perLineSetupMask); }
        }

        public override bool CloneConsole
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.cloneConsoleMask); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.cloneConsoleMask); }
        }

        /// <summary>
        /// CrosspatchAndPinTable and ToneFrequency have no IP1616 counterpart, and this class
        /// overrides no Gain, Paging or SystemSetup flag.
        /// </summary>
        public override bool CrosspatchAndPinTable
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.crosspatchAndPinTableMask); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.crosspatchAndPinTableMask); }
        }

        public override bool ToneFrequency
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.toneFrequencyMask); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.toneFrequencyMask); }
        }

        public override bool AccountManagement
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.accountManagementMask); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.accountManagementMask); }
        }

        public override bool MysteryValue
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.mysteryValueMask); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, IP223MemoryMap.AccountSetup.CustomAccount.Permissions.mysteryValueMask); }
        }

        /// <summary>
        /// Like the user account, a custom account may always change its own password.
        /// </summary>
        public override bool Password
        {
            get { return true; }
        }

        /// <summary>
        /// Takes every permission away (a new account starts with none).
        /// </summary>
        public void ClearAll()
        {
            // Writes the eight masked flags; Password has no bit and stays true.
            EthernetSetup = false;
            Multicast = false;
            PerLineSetup = false;
            CloneConsole = false;
            CrosspatchAndPinTable = false;
            ToneFrequency = false;
            AccountManagement = false;
            MysteryValue = false;
        }
    }
}
