/*
 * Implements the IP1616-style flags over one 16-bit permission word in a configuration image, at
 * an address fixed when the object is made. Each flag owns one bit, from 0x0001 for EthernetSetup
 * up to 0x0100 for MysteryValue. Every get or set goes through GeneralUtility to config.RawData,
 * so the flags always match the image. Password has no bit and reads true. For example, a word of
 * 0x0003 reads EthernetSetup and Gain true and every other flag false.
 */
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The permissions of a custom account: one bit each in the account's permission word.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616AccountCustomEntryPermissions : IP1616AccountGenericEntryPermissions
    {
        /// <summary>
        /// RawData is fetched on every access, so the flags follow whatever image the handler holds
        /// at the time.
        /// </summary>
        private ConfigHandler config;
        /// <summary>
        /// Byte offset of the permission word within RawData.
        /// </summary>
        private ushort address;

        public IP1616AccountCustomEntryPermissions(ConfigHandler inData, ushort permissionsAddress)
        {
            config = inData;
            address = permissionsAddress;
        }

        public override bool EthernetSetup
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0001); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0001); }
        }

        public override bool Gain
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0002); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0002); }
        }

        public override bool Multicast
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0004); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0004); }
        }

        public override bool PerLineSetup
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0008); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0008); }
        }

        public override bool CloneConsole
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0010); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0010); }
        }

        public override bool Paging
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0020); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0020); }
        }

        public override bool SystemSetup
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0040); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0040); }
        }

        public override bool AccountManagement
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0080); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0080); }
        }

        /// <summary>
        /// The ninth bit, 0x0100, is the highest one this class uses.
        /// </summary>
        public override bool MysteryValue
        {
            get { return GeneralUtility.GetBoolean(config.RawData, address, 0x0100); }
            set { GeneralUtility.SetBoolean(config.RawData, address, value, 0x0100); }
        }

        /// <summary>
        /// A custom account may change its own password, like the user account.
        /// </summary>
        public override bool Password
        {
            // Constant, so nothing in the permission word can change it.
            get { return true; }
        }

        /// <summary>
        /// Takes every permission away
        /// </summary>
        public void ClearAll()
        {
            // Only the nine masks above are written; Password has no bit and stays true.
            EthernetSetup = false;
            Gain = false;
            Multicast = false;
            PerLineSetup = false;
            CloneConsole = false;
            Paging = false;
            SystemSetup = false;
            AccountManagement = false;
            MysteryValue = false;
        }
    }
}
