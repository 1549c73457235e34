/*
 * Wraps an AdapterInterface and presents its IPv4 strings as IPAddress values for the
 * NetworkInterfaceSetup base. Nothing is cached: each getter parses the adapter's current string,
 * and each setter writes the address's text form back. Name and MacAddress are read-only.
 */
using System.Net;
using Cyvavex.CAS.Common.Network;

namespace System_Manager.General.Network
{
    /// <summary>
    /// The IPv4 settings of one network adapter, read through to its AdapterInterface. An address
    /// that is not set, or is not an address, reads as 0.0.0.0.
    /// </summary>
    public class NetworkAdapterSetup : NetworkInterfaceSetup
    {
        /// <summary>
        /// Every property reads or writes this one object, and it is never replaced after
        /// construction.
        /// </summary>
        private AdapterInterface _adapter;

        public NetworkAdapterSetup(AdapterInterface adapter)
        {
            _adapter = adapter;
        }

        /// <summary>
        /// The adapter's name, as the console reports it
        /// </summary>
        public string Name
        {
            get { return _adapter.AdapterName; }
        }

        public string MacAddress
        {
            get { return _adapter.MACAddress; }
        }

        private static IPAddress Parse(string address)
        {
            IPAddress parsed;
            return IPAddress.TryParse(address, out parsed) ? parsed : IPAddress.Any;
        }

        public override IPAddress IPAddress
        {
            get { return Parse(_adapter.IPv4Interface.UnitIpAddress); }
            set { _adapter.IPv4Interface.UnitIpAddress = value.ToString(); }
        }

        public override IPAddress SubnetMask
        {
            get { return Parse(_adapter.IPv4Interface.SubnetMask); }
            set { _adapter.IPv4Interface.SubnetMask = value.ToString(); }
        }

        public override IPAddress Gateway
        {
            get { return Parse(_adapter.IPv4Interface.DefaultGateway); }
            set { _adapter.IPv4Interface.DefaultGateway = value.ToString(); }
        }

        public override IPAddress DNS1
        {
            get { return Parse(_adapter.IPv4Interface.DNS1); }
            set { _adapter.IPv4Interface.DNS1 = value.ToString(); }
        }

        public override IPAddress DNS2
        {
            get { return Parse(_adapter.IPv4Interface.DNS2); }
            set { _adapter.IPv4Interface.DNS2 = value.ToString(); }
        }

        public override IPAddress DNS3
        {
            get { return Parse(_adapter.IPv4Interface.DNS3); }
            set { _adapter.IPv4Interface.DNS3 = value.ToString(); }
        }

        public override bool DHCPEnable
        {
            get { return _adapter.IPv4Interface.DHCPEnable; }
            set { _adapter.IPv4Interface.DHCPEnable = value; }
        }
    }
}
