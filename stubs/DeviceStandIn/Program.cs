// Device stand-in: a small console program that plays one or more devices on this machine so
// that System Manager can be tried and tested without real devices. Each device has a type, a
// name and its own loopback address (127.0.0.x); it answers System Manager's discovery queries
// on UDP 7635 at that address, replying to the address and port that each query came from. The
// query and answer layout is the one described in System Manager's DeviceDetector.
//
//   mono DeviceStandIn.exe [--seconds N] TYPE:NAME@ADDRESS ...
//
// TYPE is a Device.Type name (NEO10, NetworkRecorder, Table, ...) or a number; any number is
// announced as given, so a type that System Manager does not know can be played. The program
// prints one line per device, then "ready", and runs until it is killed or N seconds have passed.

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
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
        private const string FirmwareVersion = "1.00";

        private readonly byte _type;
        private readonly string _name;
        private readonly IPAddress _address;
        private readonly UdpClient _socket;

        public PlayedDevice(byte type, string name, IPAddress address)
        {
            _type = type;
            _name = name;
            _address = address;
            _socket = new UdpClient(new IPEndPoint(address, DiscoveryPort));
        }

        public override string ToString()
        {
            return "type " + _type + " '" + _name + "' at " + _address + ":" + DiscoveryPort;
        }

        /// <summary>
        /// type (1 byte), IPv4 address (4), name (32, zero-padded ASCII), firmware version (16)
        /// </summary>
        public byte[] Answer()
        {
            byte[] answer = new byte[AnswerLength];
            answer[0] = _type;
            Converter.SetIPAddress(answer, 1, _address);
            Converter.SetString(answer, 5, _name, NameLength);
            Converter.SetString(answer, 37, FirmwareVersion, FirmwareVersionLength);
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
                    Console.WriteLine(_name + ": answered " + from);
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
        private static int Main(string[] args)
        {
            int seconds = 0;
            List<PlayedDevice> devices = new List<PlayedDevice>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == "--seconds" && i + 1 < args.Length)
                    {
                        seconds = int.Parse(args[++i]);
                        continue;
                    }
                    devices.Add(Parse(args[i]));
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: DeviceStandIn.exe [--seconds N] TYPE:NAME@ADDRESS ...   e.g. NEO10:Lobby@127.0.0.2 Table:Freq@127.0.0.3");
                return 2;
            }
            if (devices.Count == 0)
            {
                Console.Error.WriteLine("usage: DeviceStandIn.exe [--seconds N] TYPE:NAME@ADDRESS ...   e.g. NEO10:Lobby@127.0.0.2 Table:Freq@127.0.0.3");
                return 2;
            }

            foreach (PlayedDevice device in devices)
            {
                Thread thread = new Thread(device.Serve);
                thread.IsBackground = true;
                thread.Start();
                Console.WriteLine(device);
            }
            Console.WriteLine("ready");

            if (seconds > 0)
                Thread.Sleep(seconds * 1000);
            else
                Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// TYPE:NAME@ADDRESS; TYPE is a Device.Type name or a number.
        /// </summary>
        private static PlayedDevice Parse(string arg)
        {
            int colon = arg.IndexOf(':');
            int at = arg.LastIndexOf('@');
            if (colon <= 0 || at < colon)
                throw new ArgumentException("not TYPE:NAME@ADDRESS: " + arg);

            string typeText = arg.Substring(0, colon);
            string name = arg.Substring(colon + 1, at - colon - 1);
            IPAddress address = IPAddress.Parse(arg.Substring(at + 1));

            byte type;
            if (!byte.TryParse(typeText, out type))
                type = (byte)(Device.Type)Enum.Parse(typeof(Device.Type), typeText, true);
            return new PlayedDevice(type, name, address);
        }
    }
}
