/*
 * Supplies IP2002 locations for the SNTP settings of the base DeviceNetworkSNTPSetup: two are
 * fixed constants, and the two local time offset locations are the first and second entries of the
 * IP2002MemoryMap SNTP table.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverterAttribute(typeof(SubheadingObjectConverter))]
    public class IP2002NetworkSNTPSetup : DeviceNetworkSNTPSetup
    {
        /// <summary>
        /// All state stays in the base class; this type only overrides locations.
        /// </summary>
        public IP2002NetworkSNTPSetup(ConfigHandler inConfig) : base(inConfig) { }

        public override ushort SNTPAddressMemoryAddress
        {
            get
            {
                return 2128;
            }
        }

        public override int UpdateIntervalSNTPMemoryAddress
        {
            get
            {
                return 2148;
            }
        }

        public override int LocalTimeOffsetMemoryAddress1
        {
            get
            {
                return IP2002MemoryMap.Network.SNTP.localTimeOffset[0];
            }
        }

        public override int LocalTimeOffsetMemoryAddress2
        {
            get
            {
                return IP2002MemoryMap.Network.SNTP.localTimeOffset[1];
            }
        }
    }
}
