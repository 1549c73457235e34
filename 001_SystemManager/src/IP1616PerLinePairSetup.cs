/*
 * Provides the IP1616 version of per-line pair setup. The constructor fills the inherited entry
 * array with one IP1616PerLinePairSetupEntry per pair. The overrides fix the counts at 4 pairs and
 * 16 function tones.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616PerLinePairSetup:DevicePerLinePairSetup
    {
        public IP1616PerLinePairSetup(int line, ConfigHandler inConfig):base(line, inConfig)
        {
            // NumberOfPairs is overridden to 4, so four entries, indexed 0 to 3, are built for
            // this line.
            entry = new IP1616PerLinePairSetupEntry[NumberOfPairs];
            for (int i = 0; i < NumberOfPairs; ++i)
            {
                entry[i] = new IP1616PerLinePairSetupEntry(line, i, inConfig);
            }
        }

        protected override ushort NumberOfFunctionTones
        {
            get { return 16; }
        }

        protected override ushort NumberOfPairs
        {
            get { return 4; }
        }
    }
}
