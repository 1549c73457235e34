/*
 * Tells the generic multicast base class where the phone multicast settings sit in the
 * configuration: the enable flag is bit 0 (mask 0x0001) at 0x0b1c, followed by the name, group
 * address, receive port and time-to-live offsets. The base is given entry number 0.
 */
using System.Windows.Forms;

namespace System_Manager
{
    class IP1616MulticastPhoneSetup : IP1616MulticastGenericEntry
    {
        public IP1616MulticastPhoneSetup(ConfigHandler inConfig)
            : base(0, inConfig)
        {
        }

        protected override ushort EnableAddress
        {
            get { return 0x0b1c; }
        }

        protected override ushort EnableMask
        {
            get { return 0x0001; }
        }

        protected override ushort NameAddress
        {
            get { return 0x0b9e; }
        }

        protected override ushort MulticastAddressAddress
        {
            get { return 0x0b20; }
        }

        protected override ushort RxPortAddress
        {
            get { return 0x0b24; }
        }

        protected override ushort TimeToLiveAddress
        {
            get { return 0x0b26; }
        }
    }
}
