using System.ComponentModel;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// The list of local consoles: consecutive 4-byte IP addresses from the family's start
    /// address.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DeviceNetworkLocalConsoleSetup
    {
        private const int entryLength = 4;

        protected ConfigHandler config;

        public DeviceNetworkLocalConsoleSetup(ConfigHandler inConfig)
        {
            config = inConfig;
        }

        protected abstract ushort NumberOfLocalEntries { get; }

        protected abstract ushort LocalConsoleListStartAddress { get; }

        /// <summary>
        /// Setting writes as many entries as the array holds, up to the length of the list.
        /// </summary>
        public IPAddress[] LocalConsoleList
        {
            get
            {
                IPAddress[] list = new IPAddress[NumberOfLocalEntries];
                for (int i = 0; i < list.Length; i++)
                {
                    list[i] = GeneralUtility.GetIPAddress(config.RawData, LocalConsoleListStartAddress + entryLength * i);
                }
                return list;
            }
            set
            {
                for (int i = 0; i < value.Length && i < NumberOfLocalEntries; i++)
                {
                    GeneralUtility.SetIPAddress(config.RawData, LocalConsoleListStartAddress + entryLength * i, value[i]);
                }
            }
        }

        public void Copy(DeviceNetworkLocalConsoleSetup lcs)
        {
            LocalConsoleList = lcs.LocalConsoleList;
        }
    }
}
