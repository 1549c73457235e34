/*
 * Address overrides for the two two-tone paging variants, 100 and 1000, each split into
 * diagonal-tone settings and tone timing settings. Diagonal fields step 0x32 per group, the same
 * 50-byte stride IP1616PagingSetup uses for slots whose type word sits at 0xdef4. In the 100
 * variant every tone and diagonal field is 2 bytes higher than in the 1000 variant.
 * Delay-before-first-tone and tone level stay at 0xdef6 and 0xdef8 in both variants.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace System_Manager
{
    public class IP1616PagingSetup2Tone1000MiscellaneousSetup : IP1616PagingSetup2ToneMiscellaneousSetup
	{
        public IP1616PagingSetup2Tone1000MiscellaneousSetup(ConfigHandler inData, int number)
			: base(inData, number)
		{
			
		}

		protected override ushort EnableDiagonalToneAddress
		{
			// Example: group 2 gives 0xdf16 + 0x64 = 0xdf7a, which is offset 0x22 into that
			// group's slot.
			get { return (ushort)(0xdf16+groupNumber*0x32); }

		}
		protected override ushort DiagonalToneLocationAddress
		{
			get { return (ushort)(0xdf18 + groupNumber * 0x32); }
		}

		protected override ushort DiagonalToneFrequencyAddress
		{
			get { return (ushort)(0xdf22 + groupNumber * 0x32); }
		}
		
	}
	
	public class IP1616PagingSetup2Tone1000ToneDelayLevelDurationSetup : IP1616PagingSetup2ToneToneDelayLevelDurationSetup
	{
        public IP1616PagingSetup2Tone1000ToneDelayLevelDurationSetup(ConfigHandler inData, int number)
			: base(inData, number)
		{
			
		}

		protected override ushort Tone1DurationAddress
		{
			// The duration fields run tone 1, gap, tone 2, then group tone in consecutive words
			// from 0xdf1a.
			get { return (ushort)(0xdf1a+entryNumber*recordSize); }
		}
		protected override ushort Tone2DurationAddress
		{
			get { return (ushort)(0xdf1e + entryNumber * recordSize); }
		}
		protected override ushort GapDurationAddress
		{
			get { return (ushort)(0xdf1c + entryNumber * recordSize); }
		}

		protected override ushort GroupToneDurationAddress
		{
			get { return (ushort)(0xdf20 + entryNumber * recordSize); }
		}
		protected override ushort DelayBeforeFirstToneAddress
		{
			get { return (ushort)(0xdef6 + entryNumber * recordSize); }
		}
		protected override ushort PageToneLevelAddress
		{
			get { return (ushort)(0xdef8 + entryNumber * recordSize); }
		}
		
	}

    public class IP1616PagingSetup2Tone100MiscellaneousSetup : IP1616PagingSetup2ToneMiscellaneousSetup, IDevicePagingSetup2ToneMiscellaneousSetup
	{
        public IP1616PagingSetup2Tone100MiscellaneousSetup(ConfigHandler inData, int number)
			: base(inData, number)
		{
			
		}

		protected override ushort EnableDiagonalToneAddress
		{
			// 0xdf18 here is the 1000 variant's location field, and 0xdf1a is its tone 1 duration.
			// The same bytes therefore mean different things depending on the slot's type.
			get { return (ushort)(0xdf18 + groupNumber * 0x32); }

		}
		protected override ushort DiagonalToneLocationAddress
		{
			get { return (ushort)(0xdf1a + groupNumber * 0x32); }
		}

		protected override ushort DiagonalToneFrequencyAddress
		{
			get { return (ushort)(0xdf24 + groupNumber * 0x32); }
		}
		
	}
	
	public class IP1616PagingSetup2Tone100ToneDelayLevelDurationSetup : IP1616PagingSetup2ToneToneDelayLevelDurationSetup
	{
        public IP1616PagingSetup2Tone100ToneDelayLevelDurationSetup(ConfigHandler inData, int number)
			: base(inData, number)
		{
			
		}

		protected override ushort Tone1DurationAddress
		{
			get { return (ushort)(0xdf1c+entryNumber*recordSize); }
		}
		protected override ushort Tone2DurationAddress
		{
			get { return (ushort)(0xdf20 + entryNumber * recordSize); }
		}
		protected override ushort GapDurationAddress
		{
			get { return (ushort)(0xdf1e + entryNumber * recordSize); }
		}

		protected override ushort GroupToneDurationAddress
		{
			get { return (ushort)(0xdf22 + entryNumber * recordSize); }
		}
		protected override ushort DelayBeforeFirstToneAddress
		{
			// Delay and level use the same offsets as in the 1000 variant.
			get { return (ushort)(0xdef6 + entryNumber * recordSize); }
		}
		protected override ushort PageToneLevelAddress
		{
			get { return (ushort)(0xdef8 + entryNumber * recordSize); }
		}
		
		
	}

    /// <summary>
    /// Common base for the paging setup entry classes. Each entry gets a page-name setup for its
    /// own slot number, and its PageTypeBaseAddress matches the 57076 used by IP1616PagingSetup.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class IP1616PagingSetupEntry : DevicePagingSetupEntry
	{
		public IP1616PagingSetupEntry(int number, ConfigHandler inConfig)
			: base(number, inConfig)
		{
			name = new IP1616PagingSetupPageNameSetup(number, inConfig);
		}
		public override ushort PageTypeBaseAddress
		{
			get { return 0xdef4; }
		}
    }
}
