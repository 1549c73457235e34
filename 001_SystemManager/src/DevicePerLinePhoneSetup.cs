/*
 * Exposes one line's phone settings as typed properties backed by the shared configuration buffer,
 * and each derived device class supplies the addresses and masks for its own memory layout. Every
 * getter and setter goes straight to config.RawData through GeneralUtility, so nothing is cached
 * and changes land in the buffer at once. Phone and RadioPhone share one address and differ only
 * by mask.
 */
using System.ComponentModel;
namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DevicePerLinePhoneSetup
    {
        protected int lineNumber;

        private ConfigHandler config;

        /// <summary>
        /// Phone and RadioPhone both live at this address, so if their masks overlapped, setting
        /// one flag would also change the other.
        /// </summary>
        protected abstract ushort PhoneAndRadioPhoneAddress { get; }
        protected abstract ushort PhoneMask { get; }
        protected abstract ushort RadioPhoneMask { get; }
        protected abstract ushort iDENPhoneLineAddress { get; }
        protected abstract ushort LocalPhoneLineAddress { get; }

        public DevicePerLinePhoneSetup(int line, ConfigHandler inConfig)
        {
            lineNumber = line;
            config = inConfig;
        }

        /// <summary>
        /// Copies through this object's setters, so the values are written into this object's own
        /// config buffer at this class's addresses, not the source's.
        /// </summary>
        public void Copy(DevicePerLinePhoneSetup plps)
        {
            this.Phone = plps.Phone;
            this.RadioPhone = plps.RadioPhone;
            this.iDENPhoneLine = plps.iDENPhoneLine;
            this.LocalPhoneLine = plps.LocalPhoneLine;
        }

        public bool PhoneAndRadioPhone
        {
            // This is read-only and true only when both bits are set; it has to be changed through
            // Phone and RadioPhone.
            get { return ((Phone) && (RadioPhone)); }
        }

        public bool Phone
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.PhoneAndRadioPhoneAddress, this.PhoneMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.PhoneAndRadioPhoneAddress, value, this.PhoneMask);
            }
        }

        public bool RadioPhone
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.PhoneAndRadioPhoneAddress, RadioPhoneMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.PhoneAndRadioPhoneAddress, value, RadioPhoneMask);
            }
        }

        public bool iDENPhoneLine
        {
            get
            {
                // The mask is fixed here rather than supplied by a derived class, so every device
                // keeps this flag at bit 0x0020 of its own address.
                return GeneralUtility.GetBoolean(config.RawData, this.iDENPhoneLineAddress, 0x0020);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.iDENPhoneLineAddress, value, 0x0020);
            }
        }

        public ushort LocalPhoneLine
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.LocalPhoneLineAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.LocalPhoneLineAddress, value);
            }
        }
    }
}
