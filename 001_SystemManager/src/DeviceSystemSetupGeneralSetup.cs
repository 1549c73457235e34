/*
 * Exposes general system-wide settings as properties that read and write config.RawData at
 * addresses supplied by a subclass. The flags use masks fixed here, except DisableCallList, whose
 * mask the subclass also provides. Timeouts and delays are whole unsigned 16-bit values.
 * NetworkPhoneRingType converts between a zero-based stored value and a one-based public value.
 * Copy transfers eight of the settings through the properties.
 */
using System;

namespace System_Manager
{
    public abstract class DeviceSystemSetupGeneralSetup
    {
        #region Variable Declaration
        protected ConfigHandler config;
        #endregion

        #region Constructors
        public DeviceSystemSetupGeneralSetup(ConfigHandler inConfig)
        {
            config = inConfig;
        }
        #endregion

        #region Copy
        /// <summary>
        /// Reads from inConfig's layout and writes into this one's, so the two can be different
        /// subclasses. Subclasses can override it to copy more.
        /// </summary>
        public virtual void Copy(DeviceSystemSetupGeneralSetup inConfig)
        {
            this.SupervisorEnable = inConfig.SupervisorEnable;
            this.AutoMonitorEnable = inConfig.AutoMonitorEnable;
            this.DisableCallList = inConfig.DisableCallList;
            this.MuteUnselWithPTT = inConfig.MuteUnselWithPTT;
            this.SupervisorTimeout = inConfig.SupervisorTimeout;
            this.CRPTimeout = inConfig.CRPTimeout;
            this.CRPDelay = inConfig.CRPDelay;
            this.TxDelay = inConfig.TxDelay;
        }
        #endregion


        #region Properties
        #region Boolean
        public bool SupervisorEnable
        {
            get
            {
                // SupervisorEnable and AutoMonitorEnable both use mask 0x8000. They need different
                // addresses to stay independent, because the same address would give them the same
                // bit.
                return GeneralUtility.GetBoolean(config.RawData, this.SupervisorEnableAddress, 0x8000);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.SupervisorEnableAddress, value, 0x8000);
            }
        }

        public bool AutoMonitorEnable
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.AutoMonitorEnableAddress, 0x8000);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.AutoMonitorEnableAddress, value, 0x8000);
            }
        }

        public bool DisableCallList
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.DisableCallListAddress, this.DisableCallListMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.DisableCallListAddress, value, this.DisableCallListMask);
            }
        }
        public bool MuteUnselWithPTT
        {
            get
            {
                // Mask 0x1000 selects bit 12.
                return GeneralUtility.GetBoolean(config.RawData, this.MuteUnselWithPTTAddress, 0x1000);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.MuteUnselWithPTTAddress, value, 0x1000);
            }
        }
        #endregion

        #region UInt16
        /// <summary>
        /// Stored whole as UInt16. TimeoutBoundary allows 0 to 3600.
        /// </summary>
        public UInt16 SupervisorTimeout
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.SupervisorTimeoutAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.SupervisorTimeoutAddress, value);
            }
        }

        public UInt16 CRPTimeout
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.CRPTimeoutAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.CRPTimeoutAddress, value);
            }
        }
        public UInt16 CRPDelay
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.CRPDelayAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.CRPDelayAddress, value);
            }
        }
        public UInt16 TxDelay
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.TxDelayAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.TxDelayAddress, value);
            }
        }


        public UInt16 NetworkPhoneRingType
        {
            get
            {
                // Adds 1 to the stored value, so a stored 0 reads as 1 and a stored 2 reads as 3.
                return (UInt16)(GeneralUtility.GetUShort(config.RawData, this.NetworkPhoneRingTypeAddress) + 1);
            }
            set
            {
                // Subtracts 1 before storing, so setting 3 writes 2. Only values of at least 1
                // have a stored counterpart.
                GeneralUtility.SetUShort(config.RawData, this.NetworkPhoneRingTypeAddress, (UInt16)(value - 1));
            }
        }


        #endregion
        #endregion


        #region Address/Mask abstract declarations
        protected abstract UInt16 SupervisorEnableAddress { get; }
        protected abstract UInt16 AutoMonitorEnableAddress { get; }
        protected abstract UInt16 DisableCallListAddress { get; }
        protected abstract UInt16 DisableCallListMask { get; }
        protected abstract UInt16 MuteUnselWithPTTAddress { get; }
        protected abstract UInt16 SupervisorTimeoutAddress { get; }
        protected abstract UInt16 CRPTimeoutAddress { get; }
        protected abstract UInt16 CRPDelayAddress { get; }
        protected abstract UInt16 TxDelayAddress { get; }
        protected abstract UInt16 NetworkPhoneRingTypeAddress { get; }
        #endregion
        /// <summary>
        /// The ranges 0 to 1000, 0 to 60 and 0 to 3600 are not applied by any setter in this class.
        /// </summary>
        public struct DelayBoundary
        {
            public const int Min = 0;
            public const int Max = 1000;
        }
        public struct TimeBoundary
        {
            public const int Min = 0;
            public const int Max = 60;
        }
        public struct TimeoutBoundary
        {
            public const int Min = 0;
            public const int Max = 3600;
        }
    }
}
