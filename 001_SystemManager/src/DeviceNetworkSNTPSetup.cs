using System.ComponentModel;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// The SNTP server, how often the device asks it for the time, and the local time offset, at
    /// the addresses that the family gives. The offset is one 16-bit value whose high byte is
    /// kept at the first offset address and its low byte at the second.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DeviceNetworkSNTPSetup
    {
        protected ConfigHandler config;

        public DeviceNetworkSNTPSetup(ConfigHandler inConfig)
        {
            config = inConfig;
        }

        public abstract ushort SNTPAddressMemoryAddress { get; }

        public abstract int UpdateIntervalSNTPMemoryAddress { get; }

        public abstract int LocalTimeOffsetMemoryAddress1 { get; }

        public abstract int LocalTimeOffsetMemoryAddress2 { get; }

        public IPAddress SNTPAddress
        {
            get { return GeneralUtility.GetIPAddress(config.RawData, SNTPAddressMemoryAddress); }
            set { GeneralUtility.SetIPAddress(config.RawData, SNTPAddressMemoryAddress, value); }
        }

        public ushort UpdateInterval
        {
            get { return GeneralUtility.GetUShort(config.RawData, UpdateIntervalSNTPMemoryAddress); }
            set { GeneralUtility.SetUShort(config.RawData, UpdateIntervalSNTPMemoryAddress, value); }
        }

        public ushort LocalTimeOffset
        {
            get
            {
                return (ushort)((config.RawData[LocalTimeOffsetMemoryAddress1] << 8)
                    | config.RawData[LocalTimeOffsetMemoryAddress2]);
            }
            set
            {
                config.RawData[LocalTimeOffsetMemoryAddress1] = (byte)(value >> 8);
                config.RawData[LocalTimeOffsetMemoryAddress2] = (byte)(value & 0xFF);
            }
        }

        public void Copy(DeviceNetworkSNTPSetup ss)
        {
            SNTPAddress = ss.SNTPAddress;
            UpdateInterval = ss.UpdateInterval;
            LocalTimeOffset = ss.LocalTimeOffset;
        }
    }
}
