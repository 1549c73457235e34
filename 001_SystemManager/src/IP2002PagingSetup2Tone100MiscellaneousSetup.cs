/*
 * Overrides the three diagonal tone locations for the 100 variant, each a fixed base plus 50 per
 * group number.
 */
namespace System_Manager
{
    public class IP2002PagingSetup2Tone100MiscellaneousSetup : IP2002PagingSetup2ToneMiscellaneousSetup
    {
        public IP2002PagingSetup2Tone100MiscellaneousSetup(ConfigHandler inData, int number)
            : base(inData, number)
        {
        }

        protected override ushort EnableDiagonalToneAddress
        {
            get
            {
                // For groupNumber 2 this gives 57112 + 100 = 57212. The other two locations sit 2
                // and 12 past it, and sums above 65535 wrap in the ushort cast.
                return (ushort)(57112 + groupNumber * 50);
            }
        }

        protected override ushort DiagonalToneAddress
        {
            get
            {
                return (ushort)(57114 + groupNumber * 50);
            }
        }

        protected override ushort DiagonalToneFrequencyAddress
        {
            get
            {
                return (ushort)(57124 + groupNumber * 50);
            }
        }
    }
}
