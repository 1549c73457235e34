/*
 * Exposes one line's select-call settings, a 12-character string and a 16-bit open time, as
 * properties over the shared config.RawData buffer, at addresses the subclass supplies. Copy
 * transfers both from another instance through the properties.
 */
using System;

namespace System_Manager
{
    public abstract class DevicePerLineSelectCallSetup
    {
        #region Variable Declaration
        protected int lineNumber;
        private ConfigHandler config;
        #endregion


        #region Constructors
        public DevicePerLineSelectCallSetup(int line, ConfigHandler inConfig)
        {
            lineNumber = line;
            config = inConfig;
        }
        #endregion


        #region Copy
        public void Copy(DevicePerLineSelectCallSetup inConfig)
        {
            this.SelectCallString = inConfig.SelectCallString;
            this.SelectCallOpenTime = inConfig.SelectCallOpenTime;
        }
        #endregion


        #region Properties
        #region UInt16
        public string SelectCallString
        {
            get
            {
                // Twelve-character span; the same width 12 is used for reading and writing.
                return GeneralUtility.GetSpacedString(config.RawData, this.SelectCallStringAddress, 12);
            }
            set
            {
                GeneralUtility.SetSpacedString(config.RawData, this.SelectCallStringAddress, value, 12);
            }
        }
        /// <summary>
        /// Stored whole as an unsigned 16-bit value. TimeBoundary (0 to 60) is not applied by this
        /// setter.
        /// </summary>
        public UInt16 SelectCallOpenTime
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.SelectCallOpenTimeAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.SelectCallOpenTimeAddress, value);
            }
        }
        #endregion
        #endregion
        #region Address abstract declarations
        protected abstract UInt16 SelectCallStringAddress { get; }
        protected abstract UInt16 SelectCallOpenTimeAddress { get; }
        #endregion
        public struct TimeBoundary
        {
            public const int Min = 0;
            public const int Max = 60;
        }
    }
}
