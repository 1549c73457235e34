/*
 * Provides the IP1616 addresses and bit masks for per-line radio settings to
 * DevicePerLineRadioSetup through property overrides. Each address is a base value plus 1020 per
 * line, the same stride the phone setup uses. Several settings share one word and are separated
 * only by their masks.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616PerLineRadioSetup : DevicePerLineRadioSetup
    {
        public IP1616PerLineRadioSetup(int line, ConfigHandler inConfig):base(line, inConfig){}

        /// <summary>
        /// Only forwards to the base Copy, so only what the base copies is transferred.
        /// </summary>
        public void Copy(IP1616PerLineRadioSetup inConfig)
        {
            base.Copy(inConfig);
        }

        protected override ushort FleetIDAddress
        {
            get { return (ushort)(0xb54c + 1020 * lineNumber); }
        }

        protected override ushort UnitIDAddress
        {
            get { return (ushort)(0xb554 + 1020 * lineNumber); }
        }

        protected override ushort ClearCodedTransmitAddress
        {
            // This is the same word the phone setup uses for its iDEN phone line address.
            // Clear/coded transmit takes bit 0x4 of it.
            get { return (ushort)(0xb364 + 1020 * lineNumber); }
        }

        protected override ushort ClearCodedTransmitMask
        {
            get { return (0x4); }
        }

        protected override ushort FleetsyncAckDisableAddress
        {
            // FleetSync ack disable, talk-around and scan all use the word at 0xb548 + 1020 *
            // line, with masks 0x2000, 0x8000 and 0x200.
            get { return (ushort)(0xb548 + 1020 * lineNumber); }
        }

        protected override ushort FleetsyncAckDisableMask
        {
            get { return (0x2000); }
        }

        protected override ushort EnableTalkAroundMask
        {
            get { return (0x8000); }
        }

        protected override ushort EnableTalkAroundAddress
        {
            get { return (ushort)(0xb548 + 1020 * lineNumber); }
        }

        protected override ushort EnableScanAddress
        {
            get { return (ushort)(0xb548 + 1020 * lineNumber); }
        }

        protected override ushort EnableScanMask
        {
            get { return (0x200); }
        }
    }
}
