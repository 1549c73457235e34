using System.ComponentModel;
using System.Linq;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// Multicast setup of the IP-224, read from the MulticastSetup section of its settings: the
    /// audio streams of its lines.
    /// </summary>
    public class IP224MulticastSetup
    {
        /// <summary>
        /// The codec of an audio packet, which its byte 1 holds.
        /// </summary>
        public enum VocoderType : byte
        {
            [Description("Invalid")]
            Invalid = 0,
            [Description("Cyvavex 32K")]
            CYVAVEX32K = 1,
            [Description("G.726 16K")]
            G72616K = 2,
            [Description("G.726 32K")]
            G72632K = 3,
            [Description("G.711 64K")]
            G71164K = 4
        }

        public IP224MulticastSetup(IP224SerializedMulticastSetup setup)
        {
            LineMcast = new IP224MulticastLineMcastSetup(setup);
        }

        public IP224MulticastLineMcastSetup LineMcast { get; private set; }
    }

    /// <summary>
    /// The RX and TX streams of the two lines. A line that the section does not hold has no
    /// streams: address 0.0.0.0, port 0.
    /// </summary>
    public class IP224MulticastLineMcastSetup
    {
        public const int LineCount = 2;

        public IP224MulticastLineMcastSetup(IP224SerializedMulticastSetup setup)
        {
            IP224SerializedMulticastLineSetup[] lines = setup.Lines ?? new IP224SerializedMulticastLineSetup[0];
            Line = Enumerable.Range(0, LineCount)
                .Select(i => new IP224MulticastLineInfoEntry(i < lines.Length ? lines[i] : new IP224SerializedMulticastLineSetup()))
                .ToArray();
        }

        public IP224MulticastLineInfoEntry[] Line { get; private set; }
    }

    /// <summary>
    /// The group address and port of one line's RX and TX audio streams.
    /// </summary>
    public class IP224MulticastLineInfoEntry
    {
        private IP224SerializedMulticastLineSetup _setup;

        public IP224MulticastLineInfoEntry(IP224SerializedMulticastLineSetup setup)
        {
            _setup = setup;
        }

        public IPAddress LineRXMcast
        {
            get { return IPAddress.Parse(_setup.RXMulticast); }
        }

        public ushort LineRXPort
        {
            get { return _setup.RXPort; }
        }

        public IPAddress LineTXMcast
        {
            get { return IPAddress.Parse(_setup.TXMulticast); }
        }

        public ushort LineTXPort
        {
            get { return _setup.TXPort; }
        }
    }
}
