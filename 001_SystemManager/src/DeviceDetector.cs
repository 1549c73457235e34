using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace System_Manager
{
    /// <summary>
    /// Finds devices on the network. A query is sent over UDP to the default multicast endpoint
    /// and to each endpoint of the target list; every device that hears it answers to the address
    /// and port that the query came from. The query is sent from the socket bound to the default
    /// receive port and from one bound to each extra receive port, so the answers come back to
    /// sockets that are listening. Each answer becomes a Device of the class its type names and is
    /// handed to the device list through the DeviceListController.
    ///
    /// Layout (multi-byte fields big-endian, strings ASCII, zero-padded, not terminated when full):
    ///   query:  the 8 ASCII bytes "SMQUERY1", nothing else.
    ///   answer: 53 bytes
    ///     offset  0, 1 byte:   device type (the Device.Type number)
    ///     offset  1, 4 bytes:  IPv4 address of the device, first octet first
    ///     offset  5, 32 bytes: device name
    ///     offset 37, 16 bytes: firmware version
    /// A datagram of another length, or with a type that maps to no device class, is dropped.
    /// </summary>
    public class DeviceDetector
    {
        #region Constants

        public static readonly IPEndPoint DefaultMulticastEP = new IPEndPoint(IPAddress.Parse("233.15.18.22"), 7635);
        public const int DefaultReceivePort = 7636;

        public static readonly byte[] Query = Encoding.ASCII.GetBytes("SMQUERY1");

        public const int AnswerTypeOffset = 0;
        public const int AnswerIPAddressOffset = 1;
        public const int AnswerNameOffset = 5;
        public const int AnswerNameLength = 32;
        public const int AnswerFirmwareVersionOffset = 37;
        public const int AnswerFirmwareVersionLength = 16;
        public const int AnswerLength = 53;

        /// <summary>
        /// How long answers are waited for after the query is sent, in milliseconds
        /// </summary>
        public const int AnswerWaitTime = 2000;

        #endregion // Constants

        #region Attributes

        private DeviceListController _listController;
        private IPEndPoint _multicastEP = DefaultMulticastEP;
        private readonly object _queryLock = new object();

        #endregion // Attributes

        #region Construction

        public DeviceDetector(DeviceDetectorParameters parameters)
        {
            _listController = parameters.ListController;
        }

        #endregion // Construction

        #region Properties

        /// <summary>
        /// The multicast endpoint that every query goes to; null sends the query to the target
        /// list only.
        /// </summary>
        internal IPEndPoint MulticastEP
        {
            get { return _multicastEP; }
            set { _multicastEP = value; }
        }

        #endregion // Properties

        #region Public Methods

        /// <summary>
        /// Starts a query on a background thread, to the target list and receive ports of the
        /// settings.
        /// </summary>
        public void Refresh()
        {
            Refresh(new DeviceDetectorParameters(Properties.Settings.Default.DeviceQueryEndpointList,
                                                 Properties.Settings.Default.DeviceQueryReceivePortList));
        }

        /// <summary>
        /// Starts a query on a background thread, to the target list and receive ports of the
        /// parameters. Queries run one after the other.
        /// </summary>
        public void Refresh(DeviceDetectorParameters parameters)
        {
            // The lists are copied here: the dialog keeps editing its own instances.
            List<IPEndPoint> targets = new List<IPEndPoint>(parameters.TargetEPList ?? new SerializableIPEndPointList());
            List<uint> rxPorts = new List<uint>(parameters.RxPortList ?? new SerializableNumberList());

            Thread queryThread = new Thread(delegate ()
            {
                try
                {
                    RunQuery(targets, rxPorts);
                }
                catch (SocketException ex)
                {
                    _listController.ShowError("Device query failed: " + ex.Message);
                }
                catch (InvalidOperationException)
                {
                    // The main window was closed during the query.
                }
            });
            queryThread.IsBackground = true;
            queryThread.Start();
        }

        /// <summary>
        /// Runs one query and waits for its answers (AnswerWaitTime). The devices found by the
        /// previous query are taken off the list first. Returns the number of devices found.
        /// Throws SocketException when a receive port cannot be bound.
        /// </summary>
        public int RunQuery(IEnumerable<IPEndPoint> targets, IEnumerable<uint> rxPorts)
        {
            lock (_queryLock)
            {
                List<Socket> sockets = new List<Socket>();
                try
                {
                    List<uint> ports = new List<uint>();
                    ports.Add(DefaultReceivePort);
                    foreach (uint port in rxPorts)
                    {
                        if (!ports.Contains(port))
                            ports.Add(port);
                    }
                    foreach (uint port in ports)
                    {
                        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                        sockets.Add(socket);
                        socket.Bind(new IPEndPoint(IPAddress.Any, (int)port));
                    }

                    List<IPEndPoint> destinations = new List<IPEndPoint>();
                    if (_multicastEP != null)
                        destinations.Add(_multicastEP);
                    destinations.AddRange(targets);

                    _listController.ClearDevices();

                    foreach (Socket socket in sockets)
                    {
                        foreach (IPEndPoint destination in destinations)
                        {
                            try
                            {
                                socket.SendTo(Query, destination);
                            }
                            catch (SocketException)
                            {
                                // An unreachable target does not stop the query to the others.
                            }
                        }
                    }

                    return ReceiveAnswers(sockets);
                }
                finally
                {
                    foreach (Socket socket in sockets)
                        socket.Close();
                }
            }
        }

        #endregion // Public Methods

        #region Private Helpers

        private int ReceiveAnswers(List<Socket> sockets)
        {
            HashSet<IPAddress> answered = new HashSet<IPAddress>();
            byte[] buffer = new byte[1500];
            DateTime end = DateTime.UtcNow.AddMilliseconds(AnswerWaitTime);

            while (true)
            {
                int remaining = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                if (remaining <= 0)
                    break;

                List<Socket> readable = new List<Socket>(sockets);
                Socket.Select(readable, null, null, remaining * 1000);
                foreach (Socket socket in readable)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int length;
                    try
                    {
                        length = socket.ReceiveFrom(buffer, ref from);
                    }
                    catch (SocketException)
                    {
                        // An ICMP port-unreachable from an earlier send is reported here.
                        continue;
                    }

                    byte[] answer = new byte[length];
                    Array.Copy(buffer, answer, length);
                    // The device classes build their tab pages when they are made, so the device
                    // is made on the thread that owns the list.
                    _listController.Invoke(delegate
                    {
                        Device device = CreateDevice(answer);
                        // A device that heard the query more than once (multicast and a target,
                        // or several receive ports) is listed once.
                        if (device != null && answered.Add(device.IPAddress))
                        {
                            _listController.AddDevice(device);
                        }
                    });
                }
            }
            return answered.Count;
        }

        /// <summary>
        /// Turns an answer into a device of the class that its type names; null when the answer
        /// is not AnswerLength bytes or its type maps to no class.
        /// </summary>
        internal static Device CreateDevice(byte[] answer)
        {
            if (answer.Length != AnswerLength)
                return null;

            Device device = CreateDevice((Device.Type)answer[AnswerTypeOffset]);
            if (device != null)
            {
                device.IPAddress = GeneralUtility.GetIPAddress(answer, AnswerIPAddressOffset);
                device.Name = GeneralUtility.GetString(answer, AnswerNameOffset, AnswerNameLength);
                device.FirmwareVersion = GeneralUtility.GetString(answer, AnswerFirmwareVersionOffset, AnswerFirmwareVersionLength);
                device.Source = device.IPAddress.ToString();
            }
            return device;
        }

        /// <summary>
        /// A new device of the class that a device type names; null for a type with no class.
        /// </summary>
        internal static Device CreateDevice(Device.Type type)
        {
            switch (type)
            {
                case Device.Type.NEO10:
                    return new NEO10();
                case Device.Type.NetworkRecorder:
                    return new NetworkRecorder();
                case Device.Type.Table:
                    return new TableDevice();
                case Device.Type.C6200:
                    return new C6200();
                case Device.Type.IP223:
                    return new IP223();
                case Device.Type.IP2002:
                    return new IP2002();
                case Device.Type.IP1616:
                    return new IP1616();
                case Device.Type.ADHB4:
                    return new ADHB4();
                case Device.Type.ADHB4Gen2:
                    return new ADHB4Gen2();
                case Device.Type.IP224:
                    return new IP224();
                case Device.Type.ZenvaLiaService:
                case Device.Type.Onyx:
                case Device.Type.Onyx6432:
                case Device.Type.Onyx248:
                case Device.Type.SP2:
                    return new ZenvaLia.ZenvaLiaService(type);
                default:
                    return null;
            }
        }

        #endregion // Private Helpers
    }
}
