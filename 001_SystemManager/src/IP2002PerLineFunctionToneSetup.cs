/*
 * Supplies the IP2002 details for one line's function tone setup. The constructor fills the
 * inherited entry array with IP2002 entries for that line. The properties give the base class this
 * line's transmit and receive disable addresses from the IP2002 memory map, each with a fixed bit
 * mask.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002PerLineFunctionToneSetup : DevicePerLineFunctionToneSetup
    {
        public IP2002PerLineFunctionToneSetup(int line, ConfigHandler inConfig) : base(line, inConfig)
        {
            // Holds 100 entries, indexed 0 to 99, and each one gets the same line and config
            // handler.
            entry = new IP2002PerLineFunctionToneEntry[100];
            for (int i = 0; i < 100; i++)
            {
                entry[i] = new IP2002PerLineFunctionToneEntry(line, i, inConfig);
            }
        }

        protected override ushort TxFunctionToneDisableAddress
        {
            get { return IP2002MemoryMap.PerLine.ConsoleOptions.txFToneDisable[lineNumber]; }
        }

        protected override ushort TxFunctionToneDisableMask
        {
            // Transmit disable is bit 13 (0x2000), while receive disable uses bit 12 (0x1000).
            get { return 0x2000; }
        }

        protected override ushort RxFunctionToneDisableAddress
        {
            get { return IP2002MemoryMap.PerLine.ConsoleOptions.rxFToneDisable[lineNumber]; }
        }

        protected override ushort RxFunctionToneDisableMask
        {
            get { return 0x1000; }
        }

    }
}
