/*
 * Provides IP1616 addresses and bit masks for per-line phone settings. Each address is a fixed
 * base plus 1020 times the line number, so each line gets its own block.
 */
namespace System_Manager
{
    class IP1616PerLinePhoneSetup : DevicePerLinePhoneSetup
    {
        public IP1616PerLinePhoneSetup(int line, ConfigHandler inConfig):base(line, inConfig){}
        protected override ushort PhoneAndRadioPhoneAddress
        {
            get { return (ushort)(0xb548 + lineNumber*1020); }
        }

        protected override ushort PhoneMask
        {
            get { return (0x400); }
        }

        protected override ushort RadioPhoneMask
        {
            get { return (0x800); }
        }

        protected override ushort LocalPhoneLineAddress
        {
            get { return (ushort)(0xb542 + lineNumber*1020); }
        }

        protected override ushort iDENPhoneLineAddress
        {
            get { return (ushort)(0xb364 + lineNumber*1020); }
        }
    }
}
