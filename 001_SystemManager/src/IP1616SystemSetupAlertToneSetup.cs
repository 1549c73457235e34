/*
 * Maps each IP1616 alert tone entry onto fixed offsets in the shared raw configuration buffer, so
 * the base setup classes read and write the enable, mode, frequency and level fields through
 * per-entry addresses. The setup fills its entry array with IP1616 entries when built. Copying
 * then walks the entries index by index, and each entry also copies its delay time.
 */
using System.Windows.Forms;

namespace System_Manager
{
    public class IP1616SystemSetupAlertToneSetupEntry : DeviceSystemSetupAlertToneSetupEntry
    {
        public IP1616SystemSetupAlertToneSetupEntry(int number, ConfigHandler inConfig) : base(number, inConfig)
        {
        }

        public override void Copy(DeviceSystemSetupAlertToneSetupEntry inConfig)
        {
            base.Copy(inConfig);
            // Only an IP1616 entry has a delay time; from another model's entry it is kept.
            IP1616SystemSetupAlertToneSetupEntry source = inConfig as IP1616SystemSetupAlertToneSetupEntry;
            if (source != null)
                DelayTime = source.DelayTime;
        }

        #region Public Properties

        //	Time
        public ushort DelayTime
        {
            // Delay words sit two bytes apart, so entry 3 reads offset 54758 + 6 = 54764.
            get { return GeneralUtility.GetUShort(config.RawData, 54758 + 2 * entryNumber); }
            set { GeneralUtility.SetUShort(config.RawData, 54758 + 2 * entryNumber, value); }
        }

        protected override ushort EnableAddress
        {
            get
            {
                // Each entry owns an 8-byte block starting at 57044; enable and mode share its
                // first word, so entry 1 uses 57052 for both.
                return (ushort)(57044 + 8 * entryNumber);
            }
        }

        protected override ushort ModeAddress
        {
            get
            {
                return (ushort)(57044 + 8 * entryNumber);
            }
        }

        protected override ushort LowFrequencyAddress
        {
            get
            {
                // Low frequency lies 4 bytes into the block, after high frequency at 2 and before
                // level at 6.
                return (ushort)(57048 + 8 * entryNumber);
            }
        }

        protected override ushort HighFrequencyAddress
        {
            get
            {
                return (ushort)(57046 + 8 * entryNumber);
            }
        }

        protected override ushort LevelAddress
        {
            get { return (ushort)(57050 + 8 * entryNumber); }
        }

        #endregion	//	Public Properties
    }

    public class IP1616SystemSetupAlertToneSetup : DeviceSystemSetupAlertToneSetup
    {
        public IP1616SystemSetupAlertToneSetup(ConfigHandler inConfig) : base(inConfig)
        {
            // Every slot gets an IP1616 entry, which the cast in Copy depends on.
            for (int i = 0; i < numberofAlertTones; i++)
                entry[i] = new IP1616SystemSetupAlertToneSetupEntry(i, inConfig);
        }

        public void Copy(IP1616SystemSetupAlertToneSetup inConfig)
        {
            for (int i = 0; i < numberofAlertTones; i++)
                ((IP1616SystemSetupAlertToneSetupEntry)entry[i]).Copy(inConfig.entry[i]);
        }
    }
}
