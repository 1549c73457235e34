/*
 * Gives the base pair entry its IP2002 values: the pair address comes from the memory map table
 * indexed by lineNumber, and the counts are fixed at four function tones and one pair.
 */
namespace System_Manager
{
    class IP2002PerLinePairSetupEntry : DevicePerLinePairSetupEntry
    {
        public IP2002PerLinePairSetupEntry(int line, int pair, ConfigHandler inConfig)
            : base(line, pair, inConfig)
        {
        }

        protected override ushort PairsAddress
        {
            get { return IP2002MemoryMap.PerLine.Pair.pair[lineNumber]; }
        }

        protected override ushort NumberOfFunctionTones
        {
            get { return 4; }
        }

        protected override ushort NumberOfPairs
        {
            get { return 1; }
        }
    }
}
