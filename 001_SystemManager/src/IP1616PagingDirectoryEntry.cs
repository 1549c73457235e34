/*
 * Locates the fields of one paging directory entry. Records are 76 bytes apart starting at 0xe0e8,
 * and each getter adds 76 × entryNumber to a fixed field offset.
 */
using System.Windows.Forms;



namespace System_Manager
{
	public class IP1616PagingDirectoryEntry : DevicePagingDirectoryEntry
	{
		public IP1616PagingDirectoryEntry(int number, ConfigHandler inData, DevicePagingSetup setup): base(number, inData, setup)
		{
			
		}
		public override ushort PersonNameAddress
		{
			get
			{
				// Example: entry 2 gives 0xe0e8 + 152 = 0xe180. For the last entry, 99, every
				// field still stays below 0x10000, so the ushort cast does not wrap.
				return (ushort)(0xe0e8 + 76 * entryNumber);
			}
		}
		public override ushort PageFormatAddress
		{
			get
			{
				return (ushort)(0xe104 + 76 * entryNumber);
			}
		}
		public override ushort LineAddress
		{
			get
			{
				return (ushort)(0xe130 + 76 * entryNumber);
			}
		}
		
		public override ushort FrequencyAddress
		{
			get
			{
				return (ushort)(0xe132 + 76 * entryNumber);
			}
		}

		public override ushort TalkTimeAddress
		{
			get
			{
				return (ushort)(0xe102 + 76 * entryNumber);
			}
		}
		public override ushort PageStringAddress
		{
			get
			{
				return (ushort)(0xe106 + 76 * entryNumber);
			}
		}
	}
}
