/*
 * The paging setup is created first because the directory constructor takes it as an argument.
 */
namespace System_Manager
{
	public class IP1616PagingParameters : DevicePagingParameters
	{
		public IP1616PagingParameters(ConfigHandler inData)
		{
			setup = new IP1616PagingSetup(inData);
			directory = new IP1616PagingDirectorySetup(inData, setup);
		}
	}
}
