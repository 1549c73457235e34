/*
 * Shows live power levels for the receive and transmit multicast streams of each line. Four UDP
 * sockets feed the line panels: socket 2·i listens on line i's RX group and port, and socket 2·i+1
 * listens on its TX group and port. Each socket's callbacks find the matching half-panel by
 * comparing the socket's address and port with the multicast setup. They then post the level or
 * vocoder name to the UI thread. MulticastLineMcastSetup must be assigned before RefreshAll or
 * Active is used, since both dereference it.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

namespace System_Manager
{
    public partial class IP224VuMeterGUI : UserControl
    {
        private VUsocketUDP[] _vuSocket;
        private VuMeterLineGUI[] _vuMeterLineGUI;

        private IP224MulticastLineMcastSetup _multicastLineMcastSetup;
        private IP224MulticastLineInfoEntry[] _multicastLineInfo;

        public IP224VuMeterGUI()
        {
            InitializeComponent();

            _vuSocket = new VUsocketUDP[4]; // 4 sockets, 2 lines: line1 rx, line1 tx, line2 rx, line2 tx
            for (int i = 0; i < 4; i++)
            {
                _vuSocket[i] = new VUsocketUDP();
                // Every socket shares the same two handlers, and the socket instance passed to
                // them is what tells the streams apart.
                _vuSocket[i].OnReceivedPowerUpdate = new VUsocketUDP.OnReceivedPowerUpdateEvent(OnReceivedPowerUpdate);
                _vuSocket[i].OnReceivedVocoderTypeChanged = new VUsocketUDP.OnVocoderTypeChangedEvent(OnReceivedVocoderTypeUpdate);
            }

            // Slot i holds the panel for line i, the same i used for Line[i] of the setup and for
            // sockets 2·i and 2·i+1.
            _vuMeterLineGUI = new VuMeterLineGUI[IP224MulticastLineMcastSetup.LineCount];
            _vuMeterLineGUI[0] = _vuMeterLineGUI1;
            _vuMeterLineGUI[1] = _vuMeterLineGUI2;
        }

        public IP224MulticastLineMcastSetup MulticastLineMcastSetup { set { _multicastLineMcastSetup = value; } }
        public IP224MulticastLineInfoEntry[] MulticastLineInfo { set { _multicastLineInfo = value; } }

        /// <summary>
        /// Copies each line's RX and TX group and port into the panels as text; it changes only the
        /// display, not the sockets.
        /// </summary>
        public void RefreshAll()
        {
            for (int i = 0; i < IP224MulticastLineMcastSetup.LineCount; i++)
            {
                _vuMeterLineGUI[i].RxIp = _multicastLineMcastSetup.Line[i].LineRXMcast.ToString();
                _vuMeterLineGUI[i].RxPort = _multicastLineMcastSetup.Line[i].LineRXPort.ToString();

                _vuMeterLineGUI[i].TxIp = _multicastLineMcastSetup.Line[i].LineTXMcast.ToString();
                _vuMeterLineGUI[i].TxPort = _multicastLineMcastSetup.Line[i].LineTXPort.ToString();
            }
        }

        public bool Active
        {
            set
            {
                if (value)
                {
                    RefreshAll();

                    // Addresses are assigned before the sockets are started, so each socket
                    // listens on its line's current setup.
                    for (int i = 0; i < IP224MulticastLineMcastSetup.LineCount; i++)
                    {
                        _vuSocket[i * 2].MulticastIP = _multicastLineMcastSetup.Line[i].LineRXMcast;
                        _vuSocket[i * 2].Port = _multicastLineMcastSetup.Line[i].LineRXPort;

                        _vuSocket[i * 2 + 1].MulticastIP = _multicastLineMcastSetup.Line[i].LineTXMcast;
                        _vuSocket[i * 2 + 1].Port = _multicastLineMcastSetup.Line[i].LineTXPort;
                    }

                    foreach (VUsocketUDP vu in _vuSocket)
                    {
                        // A socket already started is not started again, but every socket gets
                        // SocketBeginReceive called.
                        if (!vu.SocketStarted) vu.SocketStart();
                        vu.SocketBeginReceive();
                    }
                }
                else
                {
                    foreach (VUsocketUDP vu in _vuSocket)
                    {
                        // Only sockets that report being started are closed.
                        if (vu.SocketStarted) vu.SocketClose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on whatever thread the socket raises it from; a socket matching no line in the
        /// current setup is ignored.
        /// </summary>
        private void OnReceivedVocoderTypeUpdate(VUsocketUDP socket, IP224MulticastSetup.VocoderType vocoderType)
        {
            VuMeterHalfLineGUI gui = MapSocketToGUI(socket);
            if (gui != null)
            {
                SetVocoderTypeSafely(gui, GeneralUtility.GetDescription(vocoderType));
            }
        }

        private void OnReceivedPowerUpdate(VUsocketUDP socket, Int16 newPower)
        {
            VuMeterHalfLineGUI gui = MapSocketToGUI(socket);
            if (gui != null)
            {
                SetBarSafely(gui.Bar, newPower);
            }
        }

        /// <summary>
        /// Checks each line's RX pair before its TX pair and returns the first match, so if RX and
        /// TX share a group and port the RX half gets every update. Returns null when nothing
        /// matches, for instance after the setup changes while sockets still hold older addresses.
        /// </summary>
        private VuMeterHalfLineGUI MapSocketToGUI(VUsocketUDP socket)
        {
            VuMeterHalfLineGUI gui = null;

            for (int i = 0; i < IP224MulticastLineMcastSetup.LineCount; i++)
            {
                if (socket.MulticastIP.Equals(_multicastLineMcastSetup.Line[i].LineRXMcast) && socket.Port == _multicastLineMcastSetup.Line[i].LineRXPort)
                {
                    gui = (_vuMeterLineGUI[i].Rx);
                    break;
                }
                else if (socket.MulticastIP.Equals(_multicastLineMcastSetup.Line[i].LineTXMcast) && socket.Port == _multicastLineMcastSetup.Line[i].LineTXPort)
                {
                    gui = (_vuMeterLineGUI[i].Tx);
                    break;
                }
            }

            return gui;
        }

        private void SetVocoderTypeSafely(VuMeterHalfLineGUI vuMeter, string vocoderText)
        {
            if (vuMeter.InvokeRequired)
            {
                MethodInvoker del = () => { vuMeter.Vocoder = vocoderText; };
                // BeginInvoke queues the change on this control's UI thread and returns at once,
                // so the socket thread does not wait.
                this.BeginInvoke(del);
            }
            else
            {
                vuMeter.Vocoder = vocoderText;
            }
        }

        /// <summary>
        /// Adds 37 so the decoder's -37 floor becomes bar value 0; a power of -18 shows as 19, and
        /// 0 shows as 37, the tick labelled 0. The value is written only when it changes.
        /// </summary>
        private void SetBarSafely(VUMeterBar bar, Int16 pow)
        {
            if (bar.Value != pow + 37)
            {
                if (bar.InvokeRequired)
                {
                    MethodInvoker del = () => { bar.Value = pow + 37; };
                    this.BeginInvoke(del);
                }
                else
                {
                    bar.Value = pow + 37;
                }
            }
        }

    }

}
