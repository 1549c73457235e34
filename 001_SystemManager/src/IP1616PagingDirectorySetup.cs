/*
 * Builds the paging directory as 100 entries, numbered 0 to 99, that all share one configuration
 * and one paging setup.
 */
using System.Windows.Forms;


namespace System_Manager
{
	public class IP1616PagingDirectorySetup : DevicePagingDirectorySetup
	{
		public IP1616PagingDirectorySetup(ConfigHandler inConfig, DevicePagingSetup setup)
			: base(inConfig)
		{
			entry = new IP1616PagingDirectoryEntry[NumberOfEntries];
			for (int i = 0; i < NumberOfEntries; i++)
			{
				entry[i] = new IP1616PagingDirectoryEntry(i, inConfig, setup);
			}
		}
		public override int NumberOfEntries
		{
			get { return 100; }
		}
	}
}
