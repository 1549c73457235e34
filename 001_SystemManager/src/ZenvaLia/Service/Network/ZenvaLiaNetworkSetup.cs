/*
 * Adapts hardware and connection settings objects to the device-network setup types the GUI edits.
 * SystemManagerSetup reads and writes the ping values of a TsmConnectionSettings directly, with
 * Enabled and OutgoingPort fixed. NetworkAdaptersSetup wraps each adapter interface, and
 * NetworkSetup combines the two and supplies the configuration IP. ZenvaLiaNetworkSetupGUI passes
 * these parts to its sub-controls, and RefreshAll reloads them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Cyvavex.CAS.Common.Network;

using System_Manager.General.Network;
using System_Manager.ZenvaLia.Service.Serialization;
using System_Manager.ZenvaLia.Service.TSMAccount;

namespace System_Manager.ZenvaLia.Service.Network
{
	/// <summary>
	/// Holds no copy of its own; every property reads or writes the shared settings object passed
	/// in.
	/// </summary>
	internal class SystemManagerSetup : DeviceNetworkSystemManagerSetup
	{
		TsmConnectionSettings _settings;

		public SystemManagerSetup(TsmConnectionSettings settings)
		{
			_settings = settings;
		}

		/// <summary>
		/// Goes through this class's setters, so the source's Enabled and OutgoingPort are ignored,
		/// while address, incoming port and TTL are written into _settings.
		/// </summary>
		public override void Copy(DeviceNetworkSystemManagerSetup systemManagerSetup)
		{
			this.Enabled = systemManagerSetup.Enabled;
			this.IPAddress = systemManagerSetup.IPAddress;
			this.IncomingPort = systemManagerSetup.IncomingPort;
			this.OutgoingPort = systemManagerSetup.OutgoingPort;
			this.TTL = systemManagerSetup.TTL;
		}
	
		public override bool Enabled
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public override IPAddress IPAddress
		{
			get
			{
				IPAddress ipaddr;
				if (!IPAddress.TryParse(_settings.PingMulticastIP, out ipaddr))
					ipaddr = IPAddress.Any;
				return ipaddr;
			}
			set
			{
				_settings.PingMulticastIP = value.ToString();
			}
		}

		public override ushort IncomingPort
		{
			get
			{
				return _settings.PingPort;
			}
			set
			{
				_settings.PingPort = value;
			}
		}

		public override ushort OutgoingPort
		{
			get
			{
				return 7636;
			}
			set
			{				
			}
		}

		public override ushort TTL
		{
			get
			{
				return _settings.PingTTL;
			}
			set
			{
				_settings.PingTTL = value;
			}
		}

	}

	public class NetworkAdaptersSetup
	{
		public NetworkAdaptersSetup(NetworkSettings setup)
		{
			// Interface stays null when the settings or their adapter list are null;
			// DeviceConfigIP checks for that.
			if (setup != null && setup.AdapterInterfaces != null)
			{
				Interface = new List<NetworkInterfaceSetup>(setup.AdapterInterfaces.Count);
				foreach (AdapterInterface adapterInterface in setup.AdapterInterfaces)
				{
					Interface.Add(new NetworkAdapterSetup(adapterInterface));
				}
			}
		}

		public void Copy(NetworkAdaptersSetup adaptersSetup)
		{
			// Shares the other object's list instance, so later changes to either list show in
			// both.
			this.Interface = adaptersSetup.Interface;
		}

		public List<NetworkInterfaceSetup> Interface { get; set; }
	}

	public class NetworkSetup : DeviceNetworkSetup
	{
		public NetworkSetup(HardwareSettings setup, TsmConnectionSettings tsmSettings)
		{
			Interface = new NetworkAdaptersSetup(setup.NetworkSettings);
			SystemManager = new SystemManagerSetup(tsmSettings);
		}

		public override void Copy(DeviceNetworkSetup ns)
		{
			// The argument must be a NetworkSetup; any other DeviceNetworkSetup makes this cast
			// throw.
			NetworkSetup cns = (NetworkSetup)ns;

			// Copies into the existing sub-objects rather than replacing them, so references
			// already passed to GUI controls stay attached.
			this.Interface.Copy(cns.Interface);
			this.SystemManager.Copy(cns.SystemManager);

			this.PositionName = cns.PositionName;
		}

		public string PositionName { get; set; }
		internal NetworkAdaptersSetup Interface { get; set; }
		internal SystemManagerSetup SystemManager { get; set; }

		public override IPAddress DeviceConfigIP
		{
			get
			{
				// Uses the first adapter's address; with no adapters it returns IPAddress.Any.
				return Interface.Interface != null && Interface.Interface.Count > 0 ? Interface.Interface[0].IPAddress : IPAddress.Any;
			}
		}
	}

	public class ZenvaLiaNetworkSetupGUI : UserControl
	{
		private IContainer components;
		private ZenvaLiaNetworkAdaptersSetupGUI networkInterfaces;
		private IPv6SetupGUI IPv6Setup;
		private ZenvaLiaNetworkSystemManagerSetupGUI systemManager;

		public ZenvaLiaNetworkSetupGUI()
		{
			InitializeComponent();
		}

		NetworkAdaptersSetup _networkAdapters;
		/// <summary>
		/// Expects a non-null value, since it reads Interface and SystemManager from it at once.
		/// </summary>
		internal NetworkSetup AssociatedData
		{
			set
			{
				_networkAdapters = value.Interface;
				networkInterfaces.AssociatedData = value.Interface;
				systemManager.AssociatedData = value.SystemManager;
			}
		}

		internal bool ReadOnlyAdapterSettings
		{
			set
			{
				networkInterfaces.ReadOnly = value;
			}
		}

		TSMAccountSetup _tsmAccount;
		internal TSMAccountSetup AccountData
		{
			set
			{
				_tsmAccount = value;
			}
		}

		/// <summary>
		/// Only the adapter and system manager controls are reloaded; the IPv6 control is created
		/// disabled and is not refreshed here.
		/// </summary>
		public void RefreshAll()
		{
			networkInterfaces.RefreshAll();
			systemManager.RefreshAll();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.systemManager = new ZenvaLiaNetworkSystemManagerSetupGUI();
			this.IPv6Setup = new IPv6SetupGUI();
			this.networkInterfaces = new ZenvaLiaNetworkAdaptersSetupGUI();
			this.SuspendLayout();
			// 
			// systemManager
			// 
			this.systemManager.Location = new Point(272, 189);
			this.systemManager.Name = "systemManager";
			this.systemManager.Size = new Size(291, 118);
			this.systemManager.TabIndex = 5;
			// 
			// IPv6Setup
			// 
			this.IPv6Setup.Enabled = false;
			this.IPv6Setup.Location = new Point(272, 24);
			this.IPv6Setup.Name = "IPv6Setup";
			this.IPv6Setup.Size = new Size(291, 136);
			this.IPv6Setup.TabIndex = 4;
			// 
			// networkInterfaces
			// 
			this.networkInterfaces.Location = new Point(4, 0);
			this.networkInterfaces.Name = "networkInterfaces";
			this.networkInterfaces.Size = new Size(262, 376);
			this.networkInterfaces.TabIndex = 1;
			// 
			// ZenvaLiaNetworkSetupGUI
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.systemManager);
			this.Controls.Add(this.IPv6Setup);
			this.Controls.Add(this.networkInterfaces);
			this.Name = "ZenvaLiaNetworkSetupGUI";
			this.Size = new Size(588, 452);
			this.ResumeLayout(false);
		}
	}
}
