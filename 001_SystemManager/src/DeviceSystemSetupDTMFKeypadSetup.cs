/*
 * Exposes keypad and sidetone settings: two flags, three unsigned timing values and two signed
 * line levels. They are properties that read and write config.RawData at addresses the subclass
 * supplies. The flag masks are fixed here, 0x0001 for KeypadEnable and 0x0010 for SidetoneEnable,
 * so both flags can share one word if a subclass gives them the same address. Copy transfers all
 * seven settings from another instance through the properties. The boundary structs list ranges
 * that nothing in this class applies.
 */
using System;
using System.Drawing.Design;

namespace System_Manager
{
    public abstract class DeviceSystemSetupDTMFKeypadSetup
    {
        #region Variable Declaration
        protected ConfigHandler config;
        #endregion

        #region Constructors
        public DeviceSystemSetupDTMFKeypadSetup(ConfigHandler inConfig)
        {
            config = inConfig;
        }
        #endregion

        #region Copy
        /// <summary>
        /// Every assignment reads dtmfks's buffer at its addresses and writes this instance's, so
        /// it also works between different layouts. It is not virtual, unlike Copy in the general
        /// and handset/mic sections.
        /// </summary>
        public void Copy(DeviceSystemSetupDTMFKeypadSetup dtmfks)
        {
            this.KeypadEnable = dtmfks.KeypadEnable;
            this.KeypadFlywheel = dtmfks.KeypadFlywheel;
            this.KeypadDigitOn = dtmfks.KeypadDigitOn;
            this.KeypadDigitOff = dtmfks.KeypadDigitOff;
            this.KeypadLineLevel = dtmfks.KeypadLineLevel;
            this.SidetoneEnable = dtmfks.SidetoneEnable;
            this.SidetoneLineLevel = dtmfks.SidetoneLineLevel;
        }
        #endregion


        #region Properties
        #region Boolean
        public bool KeypadEnable
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.KeypadEnableAddress, 0x0001);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.KeypadEnableAddress, value, 0x0001);
            }
        }
        public bool SidetoneEnable
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.SidetoneEnableAddress, 0x0010);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.SidetoneEnableAddress, value, 0x0010);
            }
        }
        #endregion

        #region UInt16
        /// <summary>
        /// Stored whole as an unsigned 16-bit value. FlywheelBoundary lists 0 to 2000.
        /// </summary>
        public UInt16 KeypadFlywheel
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.KeypadFlywheelAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.KeypadFlywheelAddress, value);
            }
        }
        /// <summary>
        /// Stored whole as UInt16. The setter applies no limit, so callers must keep values within
        /// their range.
        /// </summary>
        public UInt16 KeypadDigitOn
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.KeypadDigitOnAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.KeypadDigitOnAddress, value);
            }
        }
        public UInt16 KeypadDigitOff
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.KeypadDigitOffAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.KeypadDigitOffAddress, value);
            }
        }
        #endregion

        #region Short
        /// <summary>
        /// Signed 16-bit, so negative levels fit. LevelBoundary spans -60 to 12.
        /// </summary>
        public short KeypadLineLevel
        {
            get
            {
                return GeneralUtility.GetShort(config.RawData, this.KeypadLineLevelAddress);
            }
            set
            {
                GeneralUtility.SetShort(config.RawData, KeypadLineLevelAddress, value);
            }
        }
        public short SidetoneLineLevel
        {
            get
            {
                return GeneralUtility.GetShort(config.RawData, this.SidetoneLineLevelAddress);
            }
            set
            {
                GeneralUtility.SetShort(config.RawData, SidetoneLineLevelAddress, value);
            }
        }
        #endregion
        #endregion

        #region Address/Mask abstract declarations
        protected abstract UInt16 KeypadEnableAddress { get; }
        protected abstract UInt16 KeypadFlywheelAddress { get; }
        protected abstract UInt16 KeypadDigitOnAddress { get; }
        protected abstract UInt16 KeypadDigitOffAddress { get; }
        protected abstract UInt16 KeypadLineLevelAddress { get; }
        protected abstract UInt16 SidetoneEnableAddress { get; }
        protected abstract UInt16 SidetoneLineLevelAddress { get; }
        #endregion
        /// <summary>
        /// The lower bound is 50, not 0 as in the other ranges here.
        /// </summary>
        public struct DigitBoundary
        {
            public const int Min = 50;
            public const int Max = 500;
        }
        public struct FlywheelBoundary
        {
            public const int Min = 0;
            public const int Max = 2000;
        }
        public struct LevelBoundary
        {
            public const int Min = -60;
            public const int Max = 12;
        }
    }
}
