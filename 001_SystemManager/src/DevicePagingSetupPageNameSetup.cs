/*
 * Reads and writes a paging group's name as a 12-character field through GetSpacedString in the
 * shared raw buffer, at an address supplied by the subclass; Copy moves only the name text from
 * another instance.
 */
namespace System_Manager
{
	public abstract class DevicePagingSetupPageNameSetup : IDevicePagingSetupPageNameSetup
	{
		protected ConfigHandler config;
		protected const int entryLength = 50;
		protected int groupNumber;

		public DevicePagingSetupPageNameSetup(int number, ConfigHandler inConfig)
		{
			this.config = inConfig;
			this.groupNumber = number;
		}

		public string Name
		{
			get { return GeneralUtility.GetSpacedString(this.config.RawData, this.NameAddress, 12); }
			set { GeneralUtility.SetSpacedString(this.config.RawData, this.NameAddress, value, 12); }
		}

		public void Copy(IDevicePagingSetupPageNameSetup pspns)
		{
			this.Name = pspns.Name;
		}

		public abstract ushort NameAddress { get; }
	}
}
