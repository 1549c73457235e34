/*
 * Gives the shared SNTP settings this device's configuration offsets. The two local time offset
 * addresses are elements 0 and 1 of the memory map's SNTP table. The SNTP address (0x0850) and the
 * update interval (0x0864) are written out here as literals.
 */
using System.Windows.Forms;

namespace System_Manager
{
    public class IP1616NetworkSNTPSetup : DeviceNetworkSNTPSetup
    {
        public IP1616NetworkSNTPSetup(ConfigHandler inConfig)
            : base(inConfig)
        {
        }

        public override int LocalTimeOffsetMemoryAddress1
        {
            get
            {
                return IP1616MemoryMap.Network.SNTP.localTimeOffset[0];
            }
        }
        public override int LocalTimeOffsetMemoryAddress2
        {
            get
            {
                return IP1616MemoryMap.Network.SNTP.localTimeOffset[1];
            }
        }
        public override ushort SNTPAddressMemoryAddress
        {
            get
            {
                return 0x0850;
            }
        }
        public override int UpdateIntervalSNTPMemoryAddress
        {
            get
            {
                return 0x0864;
            }
        }
    }
}
