/*
 * Adapts a serialized network record, which keeps addresses as strings and DHCP as a number, to
 * the NetworkInterfaceSetup properties. It converts on every get and set and caches nothing.
 */
namespace System_Manager
{
	internal class ADHB4NetworkBasicSetup : NetworkInterfaceSetup
	{
		public ADHB4NetworkBasicSetup(ADHB4SerializedNetworkSetup setup)
		{
			_setup = setup;
		}

		public override System.Net.IPAddress IPAddress
		{
			// Parses on each read, so a malformed stored string throws FormatException here and a
			// null one throws ArgumentNullException.
			get { return System.Net.IPAddress.Parse(_setup.UnitIP); }
			set { _setup.UnitIP = value.ToString(); }
		}

		public override System.Net.IPAddress SubnetMask
		{
			get { return System.Net.IPAddress.Parse(_setup.SubnetMask); }
			set { _setup.SubnetMask = value.ToString(); }
		}

		public override System.Net.IPAddress Gateway
		{
			get { return System.Net.IPAddress.Parse(_setup.Gateway); }
			set { _setup.Gateway = value.ToString(); }
		}

		public override System.Net.IPAddress DNS1
		{
			get { return System.Net.IPAddress.Parse(_setup.DNS1); }
			set { _setup.DNS1 = value.ToString(); }
		}

		public override System.Net.IPAddress DNS2
		{
			get { return System.Net.IPAddress.Parse(_setup.DNS2); }
			set { _setup.DNS2 = value.ToString(); }
		}

		public override System.Net.IPAddress DNS3
		{
			get { return System.Net.IPAddress.Parse(_setup.DNS3); }
			set { _setup.DNS3 = value.ToString(); }
		}

		public override bool DHCPEnable
		{
			// Only 1 counts as enabled, and any other stored number reads as false. The setter
			// writes just 1 or 0.
			get { return _setup.DHCPEnable == 1; }
			set
			{ 
				if(value)
				{
					_setup.DHCPEnable = 1;
				}
				else
				{
					_setup.DHCPEnable = 0;
				}
			}
		}

		private ADHB4SerializedNetworkSetup _setup;
	}
}
