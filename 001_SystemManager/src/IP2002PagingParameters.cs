/*
 * Builds the paging configuration for one device type and supplies the per-group register
 * addresses that base setup classes read through overridden properties. The parameters object
 * creates a general setup first, then a directory of 100 entries that all share that setup. The
 * two-tone subclasses only choose addresses: each group or entry number selects a block spaced 50
 * apart from a fixed base, so the same base logic can read and write any group.
 */
namespace System_Manager
{
    public class IP2002PagingParameters : DevicePagingParameters
    {
        public IP2002PagingParameters(ConfigHandler inData)
        {       
            // The setup must exist before the directory, because the directory constructor hands
            // it to every entry.
            setup = new IP2002PagingSetup(inData);
            directory = new IP2002PagingDirectorySetup(inData, setup);
        }
    }

    public class IP2002PagingDirectorySetup : DevicePagingDirectorySetup
    {
        public IP2002PagingDirectorySetup(ConfigHandler inConfig, DevicePagingSetup setup)
            : base(inConfig)
        {
            // The array size comes from the NumberOfEntries override, which returns a constant, so
            // it is already correct while the base constructor is still running.
            entry = new IP2002PagingDirectoryEntry[NumberOfEntries];
            for (int directoryIndex = 0; directoryIndex < NumberOfEntries; directoryIndex++)
            {
                // Each entry receives its own zero-based index together with the one shared setup
                // object.
                entry[directoryIndex] = new IP2002PagingDirectoryEntry(directoryIndex, inConfig, setup);
            }
        }

        public override int NumberOfEntries
        {
            get { return 100;  }
        }
    }

    public class IP2002PagingSetup2Tone1000MiscellaneousSetup : IP2002PagingSetup2ToneMiscellaneousSetup
    {
        public IP2002PagingSetup2Tone1000MiscellaneousSetup(ConfigHandler inData, int number) : base(inData, number) {}

        protected override ushort EnableDiagonalToneAddress
        {
            // For example, group 2 maps to 57110 + 2 * 50 = 57210, and the diagonal tone and
            // frequency addresses follow at +2 and +12 within the same block.
            get { return (ushort)(57110 + groupNumber * 50); }
        }

        protected override ushort DiagonalToneAddress
        {
            get { return (ushort)(57112 + groupNumber * 50); }
        }

        protected override ushort DiagonalToneFrequencyAddress
        {
            get { return (ushort)(57122 + groupNumber * 50); }
        }
    }

    public class IP2002PagingSetup2Tone1000ToneDelayLevelDurationSetup : IP2002PagingSetup2ToneToneDelayLevelDurationSetup
    {
        public IP2002PagingSetup2Tone1000ToneDelayLevelDurationSetup(ConfigHandler inData, int number) : base(inData, number) {}

        protected override ushort Tone1DurationAddress
        {
            // Within each 50-wide block this variant orders the durations as tone 1 at +114, gap
            // at +116, tone 2 at +118 and group tone at +120 from 57000.
            get { return (ushort)(57114 + entryNumber * 50); }
        }

        protected override ushort Tone2DurationAddress
        {
            get { return (ushort)(57118 + entryNumber * 50); }
        }

        protected override ushort GapDurationAddress
        {
            get { return (ushort)(57116 + entryNumber * 50); }
        }

        protected override ushort GroupToneDurationAddress
        {
            get { return (ushort)(57120 + entryNumber * 50); }
        }

        protected override ushort DelayBeforeFirstToneAddress
        {
            get { return (ushort)(57078 + entryNumber * 50); }
        }

        protected override ushort PageToneLevelAddress
        {
            get { return (ushort)(57080 + entryNumber * 50); }
        }
    }

    public class IP2002PagingSetup2Tone100ToneDelayLevelDurationSetup : IP2002PagingSetup2ToneToneDelayLevelDurationSetup
    {
        public IP2002PagingSetup2Tone100ToneDelayLevelDurationSetup(ConfigHandler inData, int number) : base(inData, number) { }

        protected override ushort Tone1DurationAddress
        {
            // This variant shifts each of the four durations up by 2 compared with the variant
            // above, so tone 1 lands where that variant keeps its gap.
            get { return (ushort)(57116 + entryNumber * 50); }
        }

        protected override ushort Tone2DurationAddress
        {
            get { return (ushort)(57120 + entryNumber * 50); }
        }

        protected override ushort GapDurationAddress
        {
            get { return (ushort)(57118 + entryNumber * 50); }
        }

        protected override ushort GroupToneDurationAddress
        {
            get { return (ushort)(57122 + entryNumber * 50); }
        }

        protected override ushort DelayBeforeFirstToneAddress
        {
            // The delay and tone level addresses are identical in both variants, so only the
            // duration layout differs between them.
            get { return (ushort)(57078 + entryNumber * 50); }
        }

        protected override ushort PageToneLevelAddress
        {
            get { return (ushort)(57080 + entryNumber * 50); }
        }
    }
}
