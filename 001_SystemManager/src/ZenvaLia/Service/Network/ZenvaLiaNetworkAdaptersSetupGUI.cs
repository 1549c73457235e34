using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System_Manager.General.Network;

namespace System_Manager.ZenvaLia.Service.Network
{
    /// <summary>
    /// The IPv4 settings of the console's network adapters. The adapter is picked by name; the
    /// page shows its MAC address, DHCP flag, address, subnet mask, gateway and DNS servers 1-3,
    /// and writes edits to that adapter: the DHCP flag as it is clicked, an address when focus
    /// leaves its box. With ReadOnly set everything is shown and nothing is written.
    /// </summary>
    public class ZenvaLiaNetworkAdaptersSetupGUI : UserControl
    {
        /// <summary>
        /// One address box and the adapter property it shows.
        /// </summary>
        private class AddressField
        {
            public IPTextBox Box;
            public Func<NetworkInterfaceSetup, IPAddress> Get;
            public Action<NetworkInterfaceSetup, IPAddress> Set;
        }

        private NetworkAdaptersSetup _adapters;
        private bool _readOnly;
        private bool _refreshing;
        private List<AddressField> _addressFields = new List<AddressField>();
        private GroupBox adaptersGroupBox = new GroupBox();
        private ComboBox adapterComboBox = new ComboBox();
        private TextBox macAddressTextBox = new TextBox();
        private CheckBox dhcpCheckBox = new CheckBox();

        public ZenvaLiaNetworkAdaptersSetupGUI()
        {
            SuspendLayout();
            adaptersGroupBox.Dock = DockStyle.Fill;
            adaptersGroupBox.Text = "Network Adapters";
            adapterComboBox.Name = "adapterComboBox";
            adapterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            adapterComboBox.SelectedIndexChanged += new EventHandler(adapterComboBox_SelectedIndexChanged);
            AddRow("Adapter:", adapterComboBox, 22);
            macAddressTextBox.Name = "macAddressTextBox";
            macAddressTextBox.ReadOnly = true;
            AddRow("MAC Address:", macAddressTextBox, 50);
            dhcpCheckBox.Name = "dhcpCheckBox";
            dhcpCheckBox.Text = "Enabled";
            dhcpCheckBox.CheckedChanged += new EventHandler(dhcpCheckBox_CheckedChanged);
            AddRow("DHCP:", dhcpCheckBox, 78);
            AddAddressRow("ipAddressTextBox", "IP Address:", 106, a => a.IPAddress, (a, v) => a.IPAddress = v);
            AddAddressRow("subnetMaskTextBox", "Subnet Mask:", 134, a => a.SubnetMask, (a, v) => a.SubnetMask = v);
            AddAddressRow("gatewayTextBox", "Gateway:", 162, a => a.Gateway, (a, v) => a.Gateway = v);
            AddAddressRow("dns1TextBox", "DNS 1:", 190, a => a.DNS1, (a, v) => a.DNS1 = v);
            AddAddressRow("dns2TextBox", "DNS 2:", 218, a => a.DNS2, (a, v) => a.DNS2 = v);
            AddAddressRow("dns3TextBox", "DNS 3:", 246, a => a.DNS3, (a, v) => a.DNS3 = v);
            // Scaled as a whole by the page that holds it and sets its size, so the parts keep
            // within that size whatever the font.
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(adaptersGroupBox);
            Size = new Size(262, 376);
            ResumeLayout(false);
            ShowSelectedAdapter();
        }

        /// <summary>
        /// Adds a right-aligned label and its control at the given height of the group box.
        /// </summary>
        private void AddRow(string text, Control control, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.SetBounds(6, top, 88, 21);
            control.SetBounds(100, top, 150, 21);
            adaptersGroupBox.Controls.Add(label);
            adaptersGroupBox.Controls.Add(control);
        }

        private void AddAddressRow(string name, string text, int top, Func<NetworkInterfaceSetup, IPAddress> get, Action<NetworkInterfaceSetup, IPAddress> set)
        {
            AddressField field = new AddressField { Box = new IPTextBox(), Get = get, Set = set };
            field.Box.Name = name;
            field.Box.MaxLength = 15;
            field.Box.LostFocus += (sender, e) => WriteAddress(field);
            _addressFields.Add(field);
            AddRow(text, field.Box, top);
        }

        /// <summary>
        /// Must be set before RefreshAll; its adapter list may be null, which shows no adapter.
        /// </summary>
        internal NetworkAdaptersSetup AssociatedData
        {
            set { _adapters = value; }
        }

        /// <summary>
        /// When set, the settings can be looked at (any adapter can still be picked) but not changed.
        /// </summary>
        internal bool ReadOnly
        {
            set
            {
                _readOnly = value;
                UpdateEditable();
            }
        }

        /// <summary>
        /// Lists the adapters by name, keeping the picked one where it still exists, and shows it.
        /// </summary>
        public void RefreshAll()
        {
            List<NetworkInterfaceSetup> adapters = _adapters != null ? _adapters.Interface : null;
            int selected = adapterComboBox.SelectedIndex;
            _refreshing = true;
            adapterComboBox.BeginUpdate();
            adapterComboBox.Items.Clear();
            if (adapters != null)
            {
                for (int i = 0; i < adapters.Count; i++)
                    adapterComboBox.Items.Add(AdapterName(adapters[i], i));
            }
            adapterComboBox.EndUpdate();
            if (adapterComboBox.Items.Count > 0)
                adapterComboBox.SelectedIndex = selected >= 0 && selected < adapterComboBox.Items.Count ? selected : 0;
            _refreshing = false;
            ShowSelectedAdapter();
        }

        /// <summary>
        /// The name the console reports, or "Adapter n" for an adapter without one.
        /// </summary>
        private static string AdapterName(NetworkInterfaceSetup adapter, int index)
        {
            NetworkAdapterSetup named = adapter as NetworkAdapterSetup;
            return named != null && !string.IsNullOrEmpty(named.Name) ? named.Name : "Adapter " + (index + 1);
        }

        private NetworkInterfaceSetup SelectedAdapter
        {
            get
            {
                List<NetworkInterfaceSetup> adapters = _adapters != null ? _adapters.Interface : null;
                int index = adapterComboBox.SelectedIndex;
                return adapters != null && index >= 0 && index < adapters.Count ? adapters[index] : null;
            }
        }

        private void ShowSelectedAdapter()
        {
            NetworkInterfaceSetup adapter = SelectedAdapter;
            NetworkAdapterSetup named = adapter as NetworkAdapterSetup;
            _refreshing = true;
            macAddressTextBox.Text = named != null ? named.MacAddress ?? "" : "";
            dhcpCheckBox.Checked = adapter != null && adapter.DHCPEnable;
            foreach (AddressField field in _addressFields)
                field.Box.Text = adapter != null ? field.Get(adapter).ToString() : "";
            _refreshing = false;
            UpdateEditable();
        }

        /// <summary>
        /// The fields are greyed when there is no adapter to show, and locked when ReadOnly is set.
        /// </summary>
        private void UpdateEditable()
        {
            bool hasAdapter = SelectedAdapter != null;
            adapterComboBox.Enabled = adapterComboBox.Items.Count > 0;
            macAddressTextBox.Enabled = hasAdapter;
            dhcpCheckBox.Enabled = hasAdapter && !_readOnly;
            foreach (AddressField field in _addressFields)
            {
                field.Box.Enabled = hasAdapter;
                field.Box.ReadOnly = _readOnly;
            }
        }

        private void adapterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_refreshing)
                ShowSelectedAdapter();
        }

        private void dhcpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            NetworkInterfaceSetup adapter = SelectedAdapter;
            if (_refreshing || _readOnly || adapter == null)
                return;
            adapter.DHCPEnable = dhcpCheckBox.Checked;
        }

        /// <summary>
        /// Text that is not an address reads as 0.0.0.0 (the model's reading of an address not set);
        /// the box is rewritten to show what is kept, and the adapter is written only on a change,
        /// so passing through a box leaves an unset address unset.
        /// </summary>
        private void WriteAddress(AddressField field)
        {
            NetworkInterfaceSetup adapter = SelectedAdapter;
            if (_refreshing || _readOnly || adapter == null)
                return;
            IPAddress value = field.Box.Value;
            field.Box.Value = value;
            if (!value.Equals(field.Get(adapter)))
                field.Set(adapter, value);
        }
    }
}
