// Device stand-in: a small console program that plays one or more devices on this machine so
// that System Manager can be tried and tested without real devices. Each device has a type, a
// name and its own loopback address (127.0.0.x); it answers System Manager's discovery queries
// on UDP 7635 at that address, replying to the address and port that each query came from. The
// query and answer layout is the one described in System Manager's DeviceDetector.
//
// A device of a type whose configuration a device holds (NEO10, C6200, IP223, IP2002, IP1616,
// ADHB4, ADHB4Gen2, IP224, and the C-Soft console: ZenvaLiaService, Onyx, Onyx6432, Onyx248, SP2)
// also serves its configuration port, TCP 4245 at its address (see ConfigurationPort): it answers
// a read with its configuration when the login matches an account of that configuration, and
// keeps a recorded configuration, so a later read and the discovery answer (name, firmware
// version) show what was recorded. It starts from a configuration that System Manager's own
// classes make for its type (see Configurations.Create), or from FILE.
//
// A C-Soft console's configuration is its settings document (ZenvaLiaSerializedSettings): NAME is
// its position name, its one network adapter has the device's address, its TSM account is the
// --login account (a read or record must give that account's login as the document holds it, so
// a recorded password change takes effect), licensing is allowed, and an Onyx6432, Onyx248 or SP2
// has its hardware levels set. On the same port, over TLS, a console also answers the XML
// messages that System Manager's pages send (see ConsoleMessages): identify and restarts (a line
// each), logs (one made at start for each log type), the design that it holds (one made at
// start, or --design FILE), and the two licensing requests, which it always refuses.
//
//   mono DeviceStandIn.exe [--seconds N] [--login USER:PASSWORD] [--level DB] [--design FILE]
//                          TYPE:NAME@ADDRESS[=FILE] ...
//   e.g. mono DeviceStandIn.exe --login admin:Secret1! Onyx6432:Dispatch@127.0.0.5 SP2:Desk@127.0.0.6
//
// TYPE is a Device.Type name (NEO10, NetworkRecorder, Table, Onyx6432, ...) or a number; any
// number is announced as given, so a type that System Manager does not know can be played. FILE
// is a configuration as System Manager saves it, or the configuration alone; NAME then is not
// used. --login (default admin:admin): a fresh binary image gets PASSWORD for its account USER; a
// fresh console's TSM account is USER with PASSWORD. The other XML configurations hold no
// passwords: their single account, admin, has PASSWORD. An account with an empty password does
// not log in. The program prints one line per device, then "ready", one line per configuration
// port connection (and per console message), and runs until it is killed or N seconds have
// passed. An IP224 also sends audio on its lines' multicast streams (see AudioStreams), a tone
// at --level DB (dB of full scale, default -10).

using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Cyvavex.CAS.Common.Messages.Tsm;
using Cyvavex.CAS.Common.Utilities;
using System_Manager;

namespace DeviceStandIn
{
    internal class PlayedDevice
    {
        public const int DiscoveryPort = 7635;

        private static readonly byte[] Query = Encoding.ASCII.GetBytes("SMQUERY1");
        private const int AnswerLength = 53;
        private const int NameLength = 32;
        private const int FirmwareVersionLength = 16;
        private const string DefaultFirmwareVersion = "1.00";

        private readonly byte _type;
        private readonly IPAddress _address;
        private readonly UdpClient _socket;
        private readonly string _userName;
        private readonly string _password;
        private readonly object _lock = new object();
        private string _name;
        private string _firmwareVersion = DefaultFirmwareVersion;
        private byte[] _configuration;
        private bool _binary;

        /// <summary>
        /// configuration: the device's configuration, null to make one of its type; a type
        /// without one plays discovery only.
        /// </summary>
        public PlayedDevice(byte type, string name, IPAddress address, string userName, string password, byte[] configuration)
        {
            _type = type;
            _name = name;
            _address = address;
            _userName = userName;
            _password = password;
            if (configuration == null)
                configuration = Configurations.Create(Type, name, address, userName, password);
            if (configuration != null && !Keep(configuration, true))
                throw new ArgumentException("not a " + Type + " configuration: " + name);
            _socket = new UdpClient(new IPEndPoint(address, DiscoveryPort));
        }

        public Device.Type Type
        {
            get { return (Device.Type)_type; }
        }

        /// <summary>
        /// The configuration is a binary image (an old device); false for XML or none
        /// </summary>
        public bool Binary
        {
            get { lock (_lock) return _binary; }
        }

        public IPAddress Address
        {
            get { return _address; }
        }

        public string Name
        {
            get { lock (_lock) return _name; }
        }

        /// <summary>
        /// The firmware version of the discovery answer (a console's software version)
        /// </summary>
        public string FirmwareVersion
        {
            get { lock (_lock) return _firmwareVersion; }
        }

        /// <summary>
        /// The configuration kept; null for a type without one
        /// </summary>
        public byte[] Configuration
        {
            get { lock (_lock) return _configuration; }
        }

        /// <summary>
        /// Keeps configuration when the family's classes read it; its name and firmware version
        /// become those of the discovery answer. An XML configuration recorded without its
        /// critical information takes what it leaves out from the one kept before; a console's
        /// settings document always does (System Manager's Serialize never writes its
        /// LicenseSettings and SerialNumber).
        /// </summary>
        public bool Keep(byte[] configuration, bool withCriticalInformation)
        {
            lock (_lock)
            {
                try
                {
                    DeviceParameters parameters = Configurations.Read(Type, configuration);
                    if ((!withCriticalInformation || Configurations.IsConsole(Type)) &&
                        !(parameters is BinaryDeviceParameters) && _configuration != null)
                    {
                        configuration = Configurations.KeepLeftOut(_configuration, configuration);
                        parameters = Configurations.Read(Type, configuration);
                    }
                    _name = parameters.ConsoleName ?? "";
                    _firmwareVersion = parameters.FirmwareVersion ?? "";
                    _binary = parameters is BinaryDeviceParameters;
                    _configuration = configuration;
                    return true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(_name + ": not a " + Type + " configuration: " + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// The password that logs in as userName: that of the account of the binary image or of
        /// the console's TSM account (its settings document holds it), or the --login password for
        /// the admin account of another XML configuration; null when there is no such account or
        /// its password is empty.
        /// </summary>
        private string PasswordOf(DeviceAccountSetup accounts, string userName)
        {
            if (userName == null)
                return null;
            DeviceAccountGenericEntry account = accounts.FindAccount(userName);
            if (account == null || account.Username != userName)
                return null;
            string password = _binary || Configurations.IsConsole(Type) ? account.Password : _password;
            return string.IsNullOrEmpty(password) ? null : password;
        }

        public bool LoginAccepted(string userName, string password)
        {
            string expected = PasswordOf(Configurations.Read(Type, Configuration).Account, userName);
            return expected != null && expected == password;
        }

        /// <summary>
        /// Whether a next-generation request that names type is for this device: its own type, or
        /// for a console also ZenvaLiaService, the console service's type (the only console type
        /// that 002's DeviceType names).
        /// </summary>
        public bool IsRequestFor(Device.Type type)
        {
            return type == Type || (Configurations.IsConsole(Type) && type == Device.Type.ZenvaLiaService);
        }

        /// <summary>
        /// The user name whose login the request carries (a CRC of "user:password"), tried for the
        /// --login user and each account of the configuration; null for none.
        /// </summary>
        public string LoginOf(TsmDeviceRequest request)
        {
            DeviceAccountSetup accounts = Configurations.Read(Type, Configuration).Account;
            foreach (string userName in new[] { _userName }.Concat(accounts.Accounts.Select(account => account.Username)))
            {
                string password = PasswordOf(accounts, userName);
                if (password != null && request.ValidateCredentials(userName, password))
                    return userName;
            }
            return null;
        }

        public override string ToString()
        {
            return "type " + _type + " '" + Name + "' at " + _address + ":" + DiscoveryPort +
                   (Configuration != null ? " and :" + ConfigurationPort.Port : "");
        }

        /// <summary>
        /// type (1 byte), IPv4 address (4), name (32, zero-padded ASCII), firmware version (16)
        /// </summary>
        public byte[] Answer()
        {
            byte[] answer = new byte[AnswerLength];
            answer[0] = _type;
            Converter.SetIPAddress(answer, 1, _address);
            lock (_lock)
            {
                Converter.SetString(answer, 5, _name, NameLength);
                Converter.SetString(answer, 37, _firmwareVersion, FirmwareVersionLength);
            }
            return answer;
        }

        public void Serve()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] datagram;
                try
                {
                    datagram = _socket.Receive(ref from);
                }
                catch (SocketException)
                {
                    // An ICMP error from an earlier reply; keep serving.
                    continue;
                }

                if (IsQuery(datagram))
                {
                    byte[] answer = Answer();
                    _socket.Send(answer, answer.Length, from);
                    Console.WriteLine(Name + ": answered " + from);
                }
            }
        }

        private static bool IsQuery(byte[] datagram)
        {
            if (datagram.Length != Query.Length)
                return false;
            for (int i = 0; i < Query.Length; i++)
            {
                if (datagram[i] != Query[i])
                    return false;
            }
            return true;
        }
    }

    internal static class Program
    {
        private const string Usage =
            "usage: DeviceStandIn.exe [--seconds N] [--login USER:PASSWORD] [--level DB] [--design FILE] TYPE:NAME@ADDRESS[=FILE] ...   " +
            "e.g. NEO10:Lobby@127.0.0.2 IP224:Gateway@127.0.0.3 Table:Freq@127.0.0.4 Onyx6432:Dispatch@127.0.0.5";

        private static int Main(string[] args)
        {
            int seconds = 0;
            string login = "admin:admin";
            double levelDb = -10;
            string designFile = null;
            List<string> deviceArguments = new List<string>();
            List<PlayedDevice> devices = new List<PlayedDevice>();
            Dictionary<PlayedDevice, ConsoleMessages> consoles = new Dictionary<PlayedDevice, ConsoleMessages>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == "--seconds" && i + 1 < args.Length)
                        seconds = int.Parse(args[++i]);
                    else if (args[i] == "--login" && i + 1 < args.Length)
                        login = args[++i];
                    else if (args[i] == "--design" && i + 1 < args.Length)
                        designFile = args[++i];
                    else if (args[i] == "--level" && i + 1 < args.Length)
                        levelDb = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
                    else
                        deviceArguments.Add(args[i]);
                }
                int colon = login.IndexOf(':');
                if (colon <= 0)
                    throw new ArgumentException("not USER:PASSWORD: " + login);
                foreach (string argument in deviceArguments)
                    devices.Add(Parse(argument, login.Substring(0, colon), login.Substring(colon + 1)));
                foreach (PlayedDevice device in devices)
                {
                    if (device.Configuration != null && Configurations.IsConsole(device.Type))
                        consoles[device] = new ConsoleMessages(device, designFile);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
            if (devices.Count == 0)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            foreach (PlayedDevice device in devices)
            {
                Thread thread = new Thread(device.Serve);
                thread.IsBackground = true;
                thread.Start();
                ConsoleMessages consoleMessages;
                consoles.TryGetValue(device, out consoleMessages);
                if (device.Configuration != null)
                {
                    thread = new Thread(new ConfigurationPort(device, consoleMessages).Serve);
                    thread.IsBackground = true;
                    thread.Start();
                }
                if (device.Type == Device.Type.IP224 && device.Configuration != null)
                {
                    PlayedDevice ip224 = device;
                    thread = new Thread(() => AudioStreams.Send(ip224, levelDb));
                    thread.IsBackground = true;
                    thread.Start();
                }
                Console.WriteLine(device + (consoleMessages != null
                                  ? ", console messages over TLS, design '" + consoleMessages.DesignName + "' (" + consoleMessages.DesignLength + " bytes)"
                                  : ""));
            }
            // Making the key and the first handshake take seconds under Mono: both are done before
            // "ready", so that a client's TLS handshake does not wait for them past its timeout.
            if (devices.Exists(device => device.Configuration != null && !device.Binary))
                ConfigurationPort.WarmUpTls();
            Console.WriteLine("ready");

            if (seconds > 0)
                Thread.Sleep(seconds * 1000);
            else
                Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// TYPE:NAME@ADDRESS[=FILE]; TYPE is a Device.Type name or a number.
        /// </summary>
        private static PlayedDevice Parse(string arg, string userName, string password)
        {
            string file = null;
            int equals = arg.IndexOf('=');
            if (equals >= 0)
            {
                file = arg.Substring(equals + 1);
                arg = arg.Substring(0, equals);
            }
            int colon = arg.IndexOf(':');
            int at = arg.LastIndexOf('@');
            if (colon <= 0 || at < colon)
                throw new ArgumentException("not TYPE:NAME@ADDRESS[=FILE]: " + arg);

            string typeText = arg.Substring(0, colon);
            string name = arg.Substring(colon + 1, at - colon - 1);
            IPAddress address = IPAddress.Parse(arg.Substring(at + 1));

            byte type;
            if (!byte.TryParse(typeText, out type))
                type = (byte)(Device.Type)Enum.Parse(typeof(Device.Type), typeText, true);
            byte[] configuration = file != null ? Configurations.FromFile((Device.Type)type, file) : null;
            return new PlayedDevice(type, name, address, userName, password, configuration);
        }
    }
}
