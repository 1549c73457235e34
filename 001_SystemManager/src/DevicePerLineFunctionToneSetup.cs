/*
 * Groups one line's function-tone entries with its transmit and receive disable flags, all of them
 * views over the same raw configuration buffer. Subclasses fill the entry array and supply the
 * flag addresses and masks. One Copy overload clones another setup's flags and entries index by
 * index. The other pulls channel aliases from a frequency table, enabling only the entries whose
 * rows are marked for writing.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DevicePerLineFunctionToneSetup
    {
        protected int lineNumber;
        private ConfigHandler config;

        protected DevicePerLineFunctionToneEntry[] entry;

        public DevicePerLineFunctionToneSetup(int line, ConfigHandler inConfig)
        {
            this.lineNumber = line;
            this.config = inConfig;
        }

        public void Copy(DevicePerLineFunctionToneSetup inConfig)
        {
            this.RxFunctionToneDisable = inConfig.RxFunctionToneDisable;
            this.TxFunctionToneDisable = inConfig.TxFunctionToneDisable;
            // The loop runs over this array's length, so the source needs at least as many
            // entries, and both arrays must already be filled.
            for (int a = 0; a < entry.Length; a++)
            {
                this.entry[a].Copy(inConfig.entry[a]);
            }
        }

        public DevicePerLineFunctionToneEntry[] Table
        {
            get { return this.entry; }
        }

		public DevicePerLineFunctionToneEntry this[int index]
        {
            get { return this.entry[index]; }
        }
        
        public bool TxFunctionToneDisable
        {
            get { return GeneralUtility.GetBoolean(this.config.RawData, TxFunctionToneDisableAddress, TxFunctionToneDisableMask); }
			set { GeneralUtility.SetBoolean(this.config.RawData, TxFunctionToneDisableAddress, value, TxFunctionToneDisableMask); }
        }
        
        public bool RxFunctionToneDisable
        {
			get { return GeneralUtility.GetBoolean(this.config.RawData, RxFunctionToneDisableAddress, RxFunctionToneDisableMask); }
			set { GeneralUtility.SetBoolean(this.config.RawData, RxFunctionToneDisableAddress, value, RxFunctionToneDisableMask); }
        }

        public void Copy(TableDeviceFrequencySetup tdfs)
        {
            for (int a = 0; a < tdfs.Row.Length; a++)
            {
                FrequencyTableDeviceRow row = (FrequencyTableDeviceRow)tdfs.Row[a];
                if (row.WriteEntry == true)
                {
                    // Row indexes are 1-based, so a row with Index 3 writes entry[2]. Unmarked
                    // rows leave their entries untouched, and this method never disables an entry.
                    this.entry[row.Index - 1].Enable = true;
                    this.entry[row.Index-1].AlphaNumeric = row.ChannelAlias;
                }
            }
        }

        protected abstract ushort TxFunctionToneDisableAddress { get; }
        protected abstract ushort TxFunctionToneDisableMask { get; }

        protected abstract ushort RxFunctionToneDisableAddress { get; }
        protected abstract ushort RxFunctionToneDisableMask { get; }
    }
}
