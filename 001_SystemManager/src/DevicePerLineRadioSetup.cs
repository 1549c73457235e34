/*
 * Exposes one line's radio identity and radio flags as properties that work directly on the shared
 * config.RawData buffer. FleetID and UnitID are fixed-width character fields handled by the
 * spaced-string helpers, with widths 3 and 4. The four flags each take an address and a mask from
 * the subclass. Copy moves all six values from another instance through its properties.
 */
using System;

namespace System_Manager
{
    public abstract class DevicePerLineRadioSetup
    {
        #region Variable Declaration
        protected int lineNumber;
        protected ConfigHandler config;
        #endregion


        #region Constructors
        public DevicePerLineRadioSetup(int line, ConfigHandler inConfig)
        {
            lineNumber = line;
            config = inConfig;
        }
        #endregion


        #region Copy
        /// <summary>
        /// Reads each of the six values from inConfig and writes it here, so a source and target
        /// with different address maps still copy correctly. Subclasses with more settings can
        /// override it.
        /// </summary>
        public virtual void Copy(DevicePerLineRadioSetup inConfig)
        {
            this.FleetID = inConfig.FleetID;
            this.UnitID = inConfig.UnitID;
            this.ClearCodedTransmit = inConfig.ClearCodedTransmit;
            this.EnableTalkAround = inConfig.EnableTalkAround;
            this.FleetsyncAckDisable = inConfig.FleetsyncAckDisable;
            this.EnableScan = inConfig.EnableScan;
        }
        #endregion


        #region Properties
        #region UInt16
        /// <summary>
        /// Three-character field starting at FleetIDAddress. The getter and setter must pass the
        /// same width 3, or they would cover different spans.
        /// </summary>
        public string FleetID
        {
            get
            {
                return GeneralUtility.GetSpacedString(config.RawData, this.FleetIDAddress, 3);
            }
            set
            {
                GeneralUtility.SetSpacedString(config.RawData, this.FleetIDAddress, value, 3);
            }
        }

        /// <summary>
        /// Four-character field at UnitIDAddress, with width 4 on both sides.
        /// </summary>
        public string UnitID
        {
            get
            {
                return GeneralUtility.GetSpacedString(config.RawData, this.UnitIDAddress, 4);
            }
            set
            {
                GeneralUtility.SetSpacedString(config.RawData, this.UnitIDAddress, value, 4);
            }
        }
        #endregion

        #region Boolean
        /// <summary>
        /// Address and mask both come from the subclass, so this class does not decide the flag's
        /// bit position.
        /// </summary>
        public bool ClearCodedTransmit
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.ClearCodedTransmitAddress, this.ClearCodedTransmitMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.ClearCodedTransmitAddress, value, this.ClearCodedTransmitMask);
            }
        }

        public bool EnableTalkAround
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.EnableTalkAroundAddress, this.EnableTalkAroundMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.EnableTalkAroundAddress, value, EnableTalkAroundMask);
            }
        }

        public bool EnableScan
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.EnableScanAddress, this.EnableScanMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.EnableScanAddress, value, this.EnableScanMask);
            }
        }

        public bool FleetsyncAckDisable
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.FleetsyncAckDisableAddress, this.FleetsyncAckDisableMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.FleetsyncAckDisableAddress, value, this.FleetsyncAckDisableMask);
            }
        }
        #endregion

        #endregion

        #region Address/Mask abstract declarations
        /// <summary>
        /// Subclasses supply one address per value and one mask per flag. The two strings need no
        /// mask because they cover whole character spans.
        /// </summary>
        protected abstract UInt16 FleetIDAddress { get; }
        protected abstract UInt16 UnitIDAddress { get; }
        protected abstract UInt16 EnableTalkAroundAddress { get; }
        protected abstract UInt16 EnableTalkAroundMask { get; }
        protected abstract UInt16 ClearCodedTransmitAddress { get; }
        protected abstract UInt16 ClearCodedTransmitMask { get; }
        protected abstract UInt16 EnableScanAddress { get; }
        protected abstract UInt16 EnableScanMask { get; }
        protected abstract UInt16 FleetsyncAckDisableAddress { get; }
        protected abstract UInt16 FleetsyncAckDisableMask { get; }
        #endregion
    }
}
