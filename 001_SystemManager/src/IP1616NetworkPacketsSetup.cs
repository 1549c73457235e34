/*
 * Points the shared packet settings at this device's configuration offsets: the delay before
 * playback at 0x0af4 and the QoS information at 0xb27. Both are public overrides, so other code
 * can read these offsets directly.
 */
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Showing settings related to packet generation and playback.
    /// </summary>
    public class IP1616NetworkPacketsSetup : DeviceNetworkPacketsSetup
    {
        public IP1616NetworkPacketsSetup(ConfigHandler inConfig)
            : base(inConfig)
        {
        }
        public override ushort PacketDelayBeforePlaybackAddress
        {
            get
            {
                return 0x0af4;
            }
        }
        public override ushort QosInfoAddress
        {
            get
            {
                return 0xb27;
            }
        }
    }
}
