/*
 * Maps the IP2002's per-line radio settings onto the shared radio setup. Each address getter picks
 * the current line's word from the IP2002 memory map, and the matching mask names the bit that
 * holds that flag.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002PerLineRadioSetup : DevicePerLineRadioSetup
    {
        public IP2002PerLineRadioSetup(int line, ConfigHandler inConfig) : base(line, inConfig) { }
        /// <summary>
        /// Takes the IP2002 type, so copies only come from the same device's radio setup, then
        /// defers entirely to the base Copy.
        /// </summary>
        public void Copy(IP2002PerLineRadioSetup inConfig) { base.Copy(inConfig); }

        /// <summary>
        /// lineNumber indexes each memory-map table, so it must fall inside that table's range.
        /// </summary>
        protected override ushort FleetIDAddress
        {
            get { return IP2002MemoryMap.PerLine.Radio.fleetID[lineNumber]; }
        }

        protected override ushort UnitIDAddress
        {
            get { return IP2002MemoryMap.PerLine.Radio.unitID[lineNumber]; }
        }

        protected override ushort ClearCodedTransmitAddress
        {
            get { return IP2002MemoryMap.PerLine.Radio.clearCodedTransmit[lineNumber]; }
        }

        /// <summary>
        /// The masks are bits 3, 5, 6 and 11 (0x0008, 0x0020, 0x0040, 0x0800), all distinct, so
        /// none of these flags clash if they share a word.
        /// </summary>
        protected override ushort ClearCodedTransmitMask
        {
            get { return 0x0008; }
        }

        protected override ushort EnableScanAddress
        {
            get { return IP2002MemoryMap.PerLine.Radio.enableScan[lineNumber]; }
        }

        protected override ushort EnableScanMask
        {
            get { return 0x0020; }
        }

        protected override ushort EnableTalkAroundAddress
        {
            get { return IP2002MemoryMap.PerLine.Radio.enableTalkAround[lineNumber]; }
        }

        protected override ushort EnableTalkAroundMask
        {
            get { return 0x0040; }
        }

        protected override ushort FleetsyncAckDisableAddress
        {
            get { return IP2002MemoryMap.PerLine.Radio.fleetsyncAckDisable[lineNumber]; }
        }

        protected override ushort FleetsyncAckDisableMask
        {
            get { return 0x0800; }
        }
    }

}
