// Part of the device stand-in: the audio that a played IP-224 sends on its lines' multicast
// streams, to the groups and ports that the MulticastSetup section of its configuration names
// (the one kept now, so a recorded change of a group is followed). Each of the four streams
// (line 1 RX, line 1 TX, line 2 RX, line 2 TX) carries a 1 kHz tone at the level given with
// --level, in its own codec (see Codecs), one packet of 20 ms every 20 ms (TonePackets).

using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System_Manager;

namespace DeviceStandIn
{
    internal static class AudioStreams
    {
        /// <summary>
        /// The codec of each stream: line 1 RX, line 1 TX, line 2 RX, line 2 TX
        /// </summary>
        private static readonly IP224MulticastSetup.VocoderType[] Codecs =
        {
            IP224MulticastSetup.VocoderType.CYVAVEX32K, IP224MulticastSetup.VocoderType.G72632K,
            IP224MulticastSetup.VocoderType.G72616K, IP224MulticastSetup.VocoderType.G71164K
        };

        /// <summary>
        /// The lines of a fresh configuration: groups 239.224.N.1 to 239.224.N.4, where N is the
        /// last byte of the device's address, on ports 6001 to 6004.
        /// </summary>
        public static IP224SerializedMulticastLineSetup[] Lines(IPAddress address)
        {
            string group = "239.224." + address.GetAddressBytes()[3] + ".";
            return Enumerable.Range(0, 2).Select(line => new IP224SerializedMulticastLineSetup
            {
                RXMulticast = group + (2 * line + 1), RXPort = (ushort)(6001 + 2 * line),
                TXMulticast = group + (2 * line + 2), TXPort = (ushort)(6002 + 2 * line)
            }).ToArray();
        }

        /// <summary>
        /// Sends the device's streams until the program ends.
        /// </summary>
        public static void Send(PlayedDevice device, double levelDb)
        {
            UdpClient socket = new UdpClient();
            TonePackets[] tones = Codecs.Select(codec => new TonePackets(codec, levelDb)).ToArray();
            byte[] configuration = null;
            IPEndPoint[] streams = null;
            while (true)
            {
                if (configuration != device.Configuration)
                {
                    configuration = device.Configuration;
                    IP224MulticastLineInfoEntry[] lines = ((IP224Parameters)Configurations.Read(device.Type, configuration)).MulticastSetup.LineMcast.Line;
                    streams = lines.SelectMany(line => new[]
                    {
                        new IPEndPoint(line.LineRXMcast, line.LineRXPort), new IPEndPoint(line.LineTXMcast, line.LineTXPort)
                    }).ToArray();
                }
                for (int i = 0; i < streams.Length; i++)
                {
                    byte[] packet = tones[i].Next();
                    if (streams[i].Port != 0)
                        socket.Send(packet, packet.Length, streams[i]);
                }
                Thread.Sleep(20);
            }
        }
    }
}
