/*
 * Plain data classes describing network configuration. NetworkSettings holds a position name and a
 * list of AdapterInterface entries. Each entry holds identity strings and one IPv4 and one IPv6
 * settings object. Every address is kept as a string, with no parsing or validation here. The copy
 * constructors differ in how deep they copy, and CopyValidParameters merges another instance by
 * overwriting only the values that are present.
 */
using System.Collections.Generic;

namespace Cyvavex.CAS.Common.Network
{
    public class AdapterInterface
    {
        private string _adapterName;
        private string _macAddress;
        private string _adapterDescription;
        private string _adapterType;
        private IPv4AdapterInterface _ipv4Interface;
        private IPv6AdapterInterface _ipv6Interface;

        public string AdapterName
        {
            get { return _adapterName; }
            set { _adapterName = value; }
        }
        public string MACAddress 
        {
            get { return _macAddress; }
            set { _macAddress = value; }
        }
        public string AdapterDescription
        {
            get { return _adapterDescription; }
            set {  _adapterDescription = value; }
        }
        public string AdapterType
        {
            get { return _adapterType; }
            set { _adapterType = value; }
        }
        public IPv4AdapterInterface IPv4Interface 
        {
            get { return _ipv4Interface; }
            set { _ipv4Interface = value; }
        }
        public IPv6AdapterInterface IPv6Interface
        {
            get { return _ipv6Interface; }
            set { _ipv6Interface = value; }
        }

        /// <summary>
        /// Creates empty IPv4 and IPv6 objects so that IPv4Interface and IPv6Interface on a new
        /// adapter are not null until reassigned.
        /// </summary>
        public AdapterInterface()
        {
            this.IPv4Interface = new IPv4AdapterInterface();
            this.IPv6Interface = new IPv6AdapterInterface();
        }
        /// <summary>
        /// Copies the name and MAC, but shares the same IPv4 and IPv6 objects with info instead of
        /// copying them, so later edits through either adapter show in both. AdapterDescription and
        /// AdapterType are left null.
        /// </summary>
        public AdapterInterface(AdapterInterface info)
        {
            AdapterName = info.AdapterName;
            MACAddress = info.MACAddress;
            IPv4Interface = info.IPv4Interface;
            IPv6Interface = info.IPv6Interface;
        }
    }
    /// <summary>
    /// IPv4 settings for one adapter, held as strings exactly as they are set.
    /// </summary>
    public class IPv4AdapterInterface
    {
        private bool _dhcpEnable;
        private string _unitIpAddress;
        private string _subnetMask;
        private string _defaultGateway;
        private string _dns1;
        private string _dns2;
        private string _dns3;

        public bool DHCPEnable
        {
            get { return _dhcpEnable; }
            set { _dhcpEnable = value; }
        }
        public string SubnetMask
        {
            get { return _subnetMask; }
            set { _subnetMask = value; }
        }
        public string DefaultGateway
        {
            get { return _defaultGateway; }
            set { _defaultGateway = value; }
        }
        public string DNS1
        {
            get { return _dns1; }
            set { _dns1 = value; }
        }
        public string DNS2
        {
            get { return _dns2; }
            set { _dns2 = value; }
        }
        public string DNS3
        {
            get { return _dns3; }
            set { _dns3 = value; }
        }
        public string UnitIpAddress
        {
            get { return _unitIpAddress; }
            set { _unitIpAddress = value; }
        }
        public IPv4AdapterInterface()
        {
        }
        /// <summary>
        /// Copies every field; since strings are immutable, the new object does not change when
        /// info does.
        /// </summary>
        public IPv4AdapterInterface(IPv4AdapterInterface info)
        {
            DHCPEnable = info.DHCPEnable;
            UnitIpAddress = info.UnitIpAddress;
            SubnetMask = info.SubnetMask;
            DefaultGateway = info.DefaultGateway;
            DNS1 = info.DNS1;
            DNS2 = info.DNS2;
            DNS3 = info.DNS3;
        }

    }
    /// <summary>
    /// IPv6 settings for one adapter; SubnetPrefixLength is a string, like the addresses, not a
    /// number.
    /// </summary>
    public class IPv6AdapterInterface
    {
        private bool _ipv6Enable;
        private bool _dhcpEnable;
        private string _unitIpAddress;
        private string _defaultGateway;
        private string _localLinkAddress;
        private string _subnetPrefixLength;
        private string _dns1;
        private string _dns2;
        private string _dns3;

        public bool IsIPv6Enabled
        {
            get { return _ipv6Enable; }
            set { _ipv6Enable = value; }
        }
        public bool DHCPEnable
        {
            get { return _dhcpEnable; }
            set { _dhcpEnable = value; }
        }
        public string DefaultGateway
        {
            get { return _defaultGateway; }
            set { _defaultGateway = value; }
        }
        public string DNS1
        {
            get { return _dns1; }
            set { _dns1 = value; }
        }
        public string DNS2
        {
            get { return _dns2; }
            set { _dns2 = value; }
        }
        public string DNS3
        {
            get { return _dns3; }
            set { _dns3 = value; }
        }
        public string UnitIpAddress
        {
            get { return _unitIpAddress; }
            set { _unitIpAddress = value; }
        }
        public string LocalLinkAddress
        {
            get { return _localLinkAddress; }
            set { _localLinkAddress = value; }
        }
        public string SubnetPrefixLength
        {
            get { return _subnetPrefixLength; }
            set { _subnetPrefixLength = value; }
        }

        public IPv6AdapterInterface()
        {
        }
        /// <summary>
        /// Copies every field except IsIPv6Enabled, which keeps its default false in the new
        /// object.
        /// </summary>
        public IPv6AdapterInterface(IPv6AdapterInterface info)
        {
            DHCPEnable = info.DHCPEnable;
            UnitIpAddress = info.UnitIpAddress;
            SubnetPrefixLength = info.SubnetPrefixLength;
            LocalLinkAddress = info.LocalLinkAddress;
            DefaultGateway = info.DefaultGateway;
            DNS1 = info.DNS1;
            DNS2 = info.DNS2;
            DNS3 = info.DNS3;
        }
    }
    /// <summary>
    /// Top-level settings: a position name and the adapters listed under it.
    /// </summary>
    public class NetworkSettings
    {
        public List<AdapterInterface> AdapterInterfaces { get; set; }
        public string PositionName {get;set;}

        /// <summary>
        /// Empty Constructor for serialization.
        /// </summary>
        public NetworkSettings()
        {
            // Starts with an empty list so adapters can be added at once without a null check.
            AdapterInterfaces = new List<AdapterInterface>();
        }
        /// <summary>
        /// Takes only PositionName; the adapter list is set to null rather than copied, so it must
        /// be assigned before use.
        /// </summary>
        public NetworkSettings(NetworkSettings ns)
        {
            AdapterInterfaces = null;
            PositionName = ns.PositionName;
        }
        /// <summary>
        /// Sets only the name and leaves the adapter list null, like the copy constructor.
        /// </summary>
        public NetworkSettings(string positionName)
        {
            AdapterInterfaces = null;
            PositionName = positionName;
        }

        /// <summary>
        /// Merges settings into this instance, taking each value only when it carries data. For
        /// example, settings with 2 adapters and PositionName "" replaces this list but keeps the
        /// current name.
        /// </summary>
        public void CopyValidParameters(NetworkSettings settings)
        {
            if (settings.AdapterInterfaces != null && settings.AdapterInterfaces.Count > 0)
            {
                // The incoming list is assigned by reference, so both objects then share one list
                // and edits through either appear in both.
                AdapterInterfaces = settings.AdapterInterfaces;
            }
            // Null or empty names are ignored, so a merge can never clear the name.
            if (!string.IsNullOrEmpty(settings.PositionName))
            {
                PositionName = settings.PositionName;
            }
        }
    }
}
