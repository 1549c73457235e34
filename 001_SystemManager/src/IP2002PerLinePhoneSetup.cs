/*
 * Supplies the shared per-line phone setup with the IP2002's register addresses and bit masks.
 * Each address getter looks up the word for the current line in the IP2002 memory map. The masks
 * pick the phone and radio-phone flags out of a word.
 */
namespace System_Manager
{
    public class IP2002PerLinePhoneSetup : DevicePerLinePhoneSetup
    {
        public IP2002PerLinePhoneSetup(int line, ConfigHandler inConfig) : base(line, inConfig) { }

        protected override ushort PhoneAndRadioPhoneAddress
        {
            get { return IP2002MemoryMap.PerLine.Phone.phoneAndRadioPhone[lineNumber]; }
        }

        /// <summary>
        /// 0x0080 is bit 7 and 0x0100 is bit 8, so the two flags never overlap.
        /// </summary>
        protected override ushort PhoneMask
        {
            get { return 0x0080; }
        }

        protected override ushort RadioPhoneMask
        {
            get { return 0x0100; }
        }

        protected override ushort LocalPhoneLineAddress
        {
            get { return IP2002MemoryMap.PerLine.Phone.localPhoneLine[lineNumber]; }
        }

        protected override ushort iDENPhoneLineAddress
        {
            get { return IP2002MemoryMap.PerLine.Phone.nextelPhoneLine[lineNumber]; }
        }
    }
}
