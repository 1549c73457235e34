/*
 * Builds one line's IP2002 pair setup by filling the base entry array with one entry per pair,
 * each bound to the line, its pair index and the shared config.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002PerLinePairSetup : DevicePerLinePairSetup
    {
        public IP2002PerLinePairSetup(int line, ConfigHandler inConfig) : base(line, inConfig)
        {
            // The array is sized by NumberOfPairs, which is 1 here, so the loop creates only
            // entry[0].
            this.entry = new IP2002PerLinePairSetupEntry[NumberOfPairs];

            for (int i = 0; i < NumberOfPairs; i++)
            {
                entry[i] = new IP2002PerLinePairSetupEntry(line, i, inConfig);
            }
        }

        protected override ushort NumberOfFunctionTones
        {
            get
            {
                return 4;
            }
        }
        protected override ushort NumberOfPairs
        {
            get
            {
                return 1;
            }
        }
    }
}
