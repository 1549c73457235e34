/*
 * Exposes one line's console options as typed properties that read and write directly in the
 * shared buffer config.RawData, with no cached copy. Each property passes an address to a
 * GeneralUtility getter or setter, and flags also pass a bit mask. A subclass supplies the
 * addresses and some of the masks through the abstract members, so the same logic serves different
 * layouts. Copy moves every option from another instance by reading its properties and assigning
 * them here, which writes into this instance's place in the buffer. The nested structs hold the
 * allowed ranges for values.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DevicePerLineConsoleOptionsSetup
    {
        #region Variable Declaration
        /// <summary>
        /// Line this instance describes; the base class only stores it.
        /// </summary>
        protected int lineNumber;
        /// <summary>
        /// Owner of RawData, the buffer every property works on; objects holding the same
        /// ConfigHandler see each other's writes at once.
        /// </summary>
        protected ConfigHandler config;
        #endregion


        #region Constructors
        /// <summary>
        /// Only stores its arguments. The abstract address members are read later, on each property
        /// access.
        /// </summary>
        public DevicePerLineConsoleOptionsSetup(int line, ConfigHandler inConfig)
        {
            lineNumber = line;
            config = inConfig;
        }
        #endregion


        #region Copy
        /// <summary>
        /// Each value is read from inConfig's buffer at inConfig's addresses and written at this
        /// instance's addresses, so this also works between subclasses with different layouts.
        /// Subclasses can override it to copy extra options.
        /// </summary>
        public virtual void Copy(DevicePerLineConsoleOptionsSetup inConfig)
        {
            this.DuplexEnable = inConfig.DuplexEnable;
            this.DisableMute = inConfig.DisableMute;
            this.TxEnabled = inConfig.TxEnabled;
            this.NotificationWithVol = inConfig.NotificationWithVol;
            this.PTTTimeout = inConfig.PTTTimeout;
            this.DisableLocaliDenTones = inConfig.DisableLocaliDenTones;
            this.CrosspatchOpenTimeSelect = inConfig.CrosspatchOpenTimeSelect;
            this.CrosspatchOpenTimeUnselect = inConfig.CrosspatchOpenTimeUnselect;
            this.MinimumMuteLevel = inConfig.MinimumMuteLevel;
        }
        #endregion


        #region Properties
        #region Boolean
        /// <summary>
        /// The mask 0x80 is fixed here, while the address comes from the subclass.
        /// </summary>
        public bool DuplexEnable
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.DuplexEnableAddress, 0x80);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.DuplexEnableAddress, value, 0x80);
            }
        }

        /// <summary>
        /// Fixed mask 0x200 keeps this flag apart from DuplexEnable (0x80) and TxEnabled (0x800) if
        /// a subclass gives all three the same address.
        /// </summary>
        public bool DisableMute
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.DisableMuteAddress, 0x200);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.DisableMuteAddress, value, 0x200);
            }
        }

        public bool TxEnabled
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.TxEnabledAddress, 0x800);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.TxEnabledAddress, value, 0x800);
            }
        }

        /// <summary>
        /// Both the address and the mask come from the subclass, unlike the three flags above whose
        /// masks are fixed here.
        /// </summary>
        public bool NotificationWithVol
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.NotificationWithVolumeAddress, this.NotificationWithVolumeMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.NotificationWithVolumeAddress, value, this.NotificationWithVolumeMask);
            }
        }

        public bool DisableLocaliDenTones
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.DisableLocaliDenTonesAddress, this.DisableLocaliDenTonesMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.DisableLocaliDenTonesAddress, value, this.DisableLocaliDenTonesMask);
            }
        }
        #endregion

        #region UInt16
        /// <summary>
        /// Stored whole as an unsigned 16-bit value with no mask or shift, so 0 to 65535 fit.
        /// </summary>
        public UInt16 PTTTimeout
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.PTTTimeoutAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.PTTTimeoutAddress, value);
            }
        }

        public UInt16 CrosspatchOpenTimeSelect
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.CrosspatchOpenTimeSelectAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.CrosspatchOpenTimeSelectAddress, value);
            }
        }

        public UInt16 CrosspatchOpenTimeUnselect
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.CrosspatchOpenTimeUnselectAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.CrosspatchOpenTimeUnselectAddress, value);
            }
        }
        #endregion

        #region Short
        /// <summary>
        /// Signed, unlike the time values, so negative levels down to MuteBoundary.Min (-60) fit.
        /// </summary>
        public short MinimumMuteLevel
        {
            get
            {
                return GeneralUtility.GetShort(config.RawData, this.MinimumMuteLevelAddress);
            }
            set
            {
                GeneralUtility.SetShort(config.RawData, this.MinimumMuteLevelAddress, value);
            }
        }
        #endregion

        #endregion


        #region Address/Mask abstract declarations
        /// <summary>
        /// Each subclass maps the options to its own layout by returning addresses and masks here.
        /// The properties query them on every access.
        /// </summary>
        protected abstract UInt16 DuplexEnableAddress { get; }
        protected abstract UInt16 DisableMuteAddress { get; }
        protected abstract UInt16 TxEnabledAddress { get; }
        protected abstract UInt16 NotificationWithVolumeAddress { get; }
        protected abstract UInt16 NotificationWithVolumeMask { get; }
        protected abstract UInt16 PTTTimeoutAddress { get; }
        protected abstract UInt16 DisableLocaliDenTonesAddress { get; }
        protected abstract UInt16 DisableLocaliDenTonesMask { get; }
        protected abstract UInt16 CrosspatchOpenTimeSelectAddress { get; }
        protected abstract UInt16 CrosspatchOpenTimeUnselectAddress { get; }
        protected abstract UInt16 MinimumMuteLevelAddress { get; }
        #endregion
        /// <summary>
        /// Allowed range -60 to 0. Nothing in this class applies it, so any check has to happen
        /// before a setter is called.
        /// </summary>
        public struct MuteBoundary
        {
            public const int Min = -60;
            public const int Max = 0;
        }
        /// <summary>
        /// Bounds 0 to 9999. The properties here do not check them either.
        /// </summary>
        public struct RxTxBlockBoundary
        {
            public const int Min = 0;
            public const int Max = 9999;
        }
        /// <summary>
        /// Bounds 0 to 60, likewise not applied by any setter here.
        /// </summary>
        public struct TimeBoundary
        {
            public const int Min = 0;
            public const int Max = 60;
        }
    }
}
