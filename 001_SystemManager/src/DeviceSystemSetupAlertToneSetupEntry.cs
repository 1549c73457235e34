/*
 * Exposes one alert tone's enable flag, mode, two frequencies and level as properties over
 * config.RawData. The subclass supplies the addresses, and the masks for Enable and Mode are fixed
 * here. Mode is a two-bit field packed inside a word, while the frequencies and the level use
 * whole 16-bit values. Copy transfers all five through the properties.
 */
using System;

namespace System_Manager
{
    public abstract class DeviceSystemSetupAlertToneSetupEntry
    {
        #region Variable Declaration
        protected ConfigHandler config;
        /// <summary>
        /// Index of this tone; the base class only stores it.
        /// </summary>
        protected int entryNumber;
        #endregion


        #region Constructors
        public DeviceSystemSetupAlertToneSetupEntry(int number, ConfigHandler inConfig)
        {
            config = inConfig;
            entryNumber = number;
        }
        #endregion


        #region Copy
        public virtual void Copy(DeviceSystemSetupAlertToneSetupEntry inConfig)
        {
            this.Enable = inConfig.Enable;
            this.Mode = inConfig.Mode;
            this.LowFrequency = inConfig.LowFrequency;
            this.HighFrequency = inConfig.HighFrequency;
            this.Level = inConfig.Level;
        }
        #endregion


        #region Properties
        #region Boolean
        public bool Enable
        {
            get
            {
                // Top bit of the word, mask 0x8000.
                return GeneralUtility.GetBoolean(config.RawData, this.EnableAddress, 0x8000);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.EnableAddress, value, 0x8000);
            }
        }
        #endregion

        #region UInt16
        public ModeOption Mode
        {
            get
            {
                // Mask 0x1800 covers bits 11 and 12, and shift 11 moves them down to give 0 to 3.
                // For example, a raw word 0x1800 reads as 3, HiLo.
                return (ModeOption)GeneralUtility.GetUShort(config.RawData, this.ModeAddress, 0x1800, 11);
            }
            set
            {
                // The enum value is shifted up by 11 into the same two bits. For example,
                // PulsedTone (1) becomes 0x0800 under the mask.
                GeneralUtility.SetUShort(config.RawData, this.ModeAddress, (UInt16)value, 0x1800, 11);
            }
        }
        public UInt16 LowFrequency
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.LowFrequencyAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.LowFrequencyAddress, value);
            }
        }
        public UInt16 HighFrequency
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.HighFrequencyAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.HighFrequencyAddress, value);
            }
        }
        #endregion

        #region Short
        /// <summary>
        /// Signed, so levels down to LevelBoundary.Min (-60) fit.
        /// </summary>
        public short Level
        {
            get
            {
                return GeneralUtility.GetShort(config.RawData, this.LevelAddress);
            }
            set
            {
                GeneralUtility.SetShort(config.RawData, this.LevelAddress, value);
            }
        }
        /// <summary>
        /// Values are the two-bit codes held in the field; code 2 has no named member.
        /// </summary>
        public enum ModeOption
        {
            Tone = 0,
            PulsedTone = 1,
            HiLo = 3,
        }
        #endregion

        #endregion

        #region Address/Mask abstract declaration
        protected abstract UInt16 EnableAddress { get; }
        protected abstract UInt16 ModeAddress { get; }
        protected abstract UInt16 LowFrequencyAddress { get; }
        protected abstract UInt16 HighFrequencyAddress { get; }
        protected abstract UInt16 LevelAddress { get; }
        #endregion
        public struct FrequencyBoundary
        {
            public const int Min = 0;
            public const int Max = 3000;
        }
        public struct LevelBoundary
        {
            public const int Min = -60;
            public const int Max = 12;
        }
    }
}
