using System;
using System.Net;
using System.Net.Sockets;

namespace System_Manager
{
    /// <summary>
    /// Listens to one multicast audio stream of an IP-224 line: it joins the group on Port, gives
    /// each packet to its own Vocoder, and reports the power of each packet, and the vocoder type
    /// when it changes. The reports come on a socket thread.
    /// </summary>
    public class VUsocketUDP
    {
        public delegate void OnReceivedPowerUpdateEvent(VUsocketUDP socket, short newPower);

        public delegate void OnVocoderTypeChangedEvent(VUsocketUDP socket, IP224MulticastSetup.VocoderType vocoderType);

        public OnReceivedPowerUpdateEvent OnReceivedPowerUpdate;

        public OnVocoderTypeChangedEvent OnReceivedVocoderTypeChanged;

        private UdpClient _client;
        private Vocoder _vocoder = new Vocoder();
        private IP224MulticastSetup.VocoderType _vocoderType = IP224MulticastSetup.VocoderType.Invalid;

        public IPAddress MulticastIP { get; set; }

        public ushort Port { get; set; }

        public bool SocketStarted { get; private set; }

        /// <summary>
        /// Binds to Port, shared with other listeners of the port, and joins MulticastIP.
        /// </summary>
        public void SocketStart()
        {
            _client = new UdpClient();
            _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _client.Client.Bind(new IPEndPoint(IPAddress.Any, Port));
            _client.JoinMulticastGroup(MulticastIP);
            SocketStarted = true;
        }

        public void SocketBeginReceive()
        {
            _client.BeginReceive(new AsyncCallback(Received), _client);
        }

        public void SocketClose()
        {
            SocketStarted = false;
            _client.Close();
        }

        private void Received(IAsyncResult result)
        {
            UdpClient client = (UdpClient)result.AsyncState;
            IPEndPoint sender = null;
            byte[] packet;
            try
            {
                packet = client.EndReceive(result, ref sender);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException)
            {
                // The socket was closed while the receive was pending.
                return;
            }

            IP224MulticastSetup.VocoderType vocoderType;
            short power = _vocoder.GetPower(packet, packet.Length, out vocoderType);
            if (vocoderType != _vocoderType)
            {
                _vocoderType = vocoderType;
                if (OnReceivedVocoderTypeChanged != null)
                    OnReceivedVocoderTypeChanged(this, vocoderType);
            }
            if (OnReceivedPowerUpdate != null)
                OnReceivedPowerUpdate(this, power);

            try
            {
                client.BeginReceive(new AsyncCallback(Received), client);
            }
            catch (ObjectDisposedException)
            {
                // Closed while this packet was handled.
            }
        }
    }
}
