/*
 * Maps one function-tone entry of a line onto the shared raw buffer. Enable is the 0x8000 bit of
 * the word at EnableAddress, and AlphaNumeric is a 12-character spaced string; subclasses supply
 * both addresses. Copy writes the other entry's enable flag first, then its text, into this
 * entry's locations.
 */
namespace System_Manager
{
    public abstract class DevicePerLineFunctionToneEntry
    {
        protected int lineNumber;
		protected int entryNumber;
        private ConfigHandler config;

		public DevicePerLineFunctionToneEntry(int line, int entry, ConfigHandler inConfig)
        {
            this.lineNumber = line;
            this.entryNumber = entry;
            this.config = inConfig;
        }

		public void Copy(DevicePerLineFunctionToneEntry fte)
		{
			this.Enable = fte.Enable;
			this.AlphaNumeric = fte.AlphaNumeric;
		}
        
        public bool Enable
        {
			// Mask 0x8000 selects the top bit of the 16-bit word.
			get { return GeneralUtility.GetBoolean(this.config.RawData, EnableAddress, 0x8000); }
			set { GeneralUtility.SetBoolean(this.config.RawData, EnableAddress, value, 0x8000); }
        }

        public string AlphaNumeric
        {
            get { return GeneralUtility.GetSpacedString(this.config.RawData, AlphaNumericAddress, 12); }
            set { GeneralUtility.SetSpacedString(this.config.RawData, AlphaNumericAddress, value, 12); }
        }

		protected abstract ushort EnableAddress{ get; }
		protected abstract ushort AlphaNumericAddress{ get; }
    }
}
