using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using TSM.GUI;

namespace System_Manager.ZenvaLia.Service.Network
{
    /// <summary>
    /// How the console is found by the System Manager: the multicast address and incoming port it
    /// listens on for queries and the TTL, which are edited and written back when focus leaves
    /// their boxes; and the Enabled flag and outgoing port, which the console fixes, shown
    /// read-only.
    /// </summary>
    public class ZenvaLiaNetworkSystemManagerSetupGUI : UserControl
    {
        private SystemManagerSetup _setup;
        private GroupBox systemManagerGroupBox = new GroupBox();
        private IPTextBox multicastIPTextBox = new IPTextBox();
        private PortTextBox incomingPortTextBox = new PortTextBox();
        private PortTextBox outgoingPortTextBox = new PortTextBox();
        private NumberBox TTLNumberBox = new NumberBox();
        private CheckBox enabledCheckBox = new CheckBox();

        public ZenvaLiaNetworkSystemManagerSetupGUI()
        {
            SuspendLayout();
            systemManagerGroupBox.Dock = DockStyle.Fill;
            systemManagerGroupBox.Text = "System Manager";
            multicastIPTextBox.Name = "multicastIPTextBox";
            multicastIPTextBox.MaxLength = 15;
            multicastIPTextBox.LostFocus += new EventHandler(multicastIPTextBox_LostFocus);
            AddRow("Multicast Address:", 3, multicastIPTextBox, 100, 20, 120);
            incomingPortTextBox.Name = "incomingPortTextBox";
            incomingPortTextBox.MaxLength = 5;
            incomingPortTextBox.TextAlign = HorizontalAlignment.Center;
            incomingPortTextBox.LostFocus += new EventHandler(incomingPortTextBox_LostFocus);
            AddRow("Incoming Port:", 3, incomingPortTextBox, 100, 48, 48);
            outgoingPortTextBox.Name = "outgoingPortTextBox";
            outgoingPortTextBox.ReadOnly = true;
            outgoingPortTextBox.TextAlign = HorizontalAlignment.Center;
            outgoingPortTextBox.TabStop = false;
            AddRow("Outgoing Port:", 150, outgoingPortTextBox, 236, 48, 48);
            TTLNumberBox.Name = "TTLNumberBox";
            TTLNumberBox.MaxLength = 3;
            TTLNumberBox.TextAlign = HorizontalAlignment.Center;
            TTLNumberBox.LostFocus += new EventHandler(TTLNumberBox_LostFocus);
            AddRow("TTL:", 3, TTLNumberBox, 100, 76, 48);
            enabledCheckBox.Name = "enabledCheckBox";
            enabledCheckBox.AutoCheck = false;
            enabledCheckBox.Enabled = false;
            AddRow("Enabled:", 150, enabledCheckBox, 236, 76, 20);
            // Scaled as a whole by the page that holds it and sets its size, so the parts keep
            // within that size whatever the font.
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(systemManagerGroupBox);
            Size = new Size(291, 118);
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a right-aligned label ending just before the control, both at the given height.
        /// </summary>
        private void AddRow(string text, int labelLeft, Control control, int left, int top, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.SetBounds(labelLeft, top, left - labelLeft - 3, 20);
            control.SetBounds(left, top, width, 20);
            systemManagerGroupBox.Controls.Add(label);
            systemManagerGroupBox.Controls.Add(control);
        }

        /// <summary>
        /// Must be set before RefreshAll or any LostFocus handler runs.
        /// </summary>
        internal SystemManagerSetup AssociatedData
        {
            set { _setup = value; }
        }

        public void RefreshAll()
        {
            if (_setup == null)
                return;
            enabledCheckBox.Checked = _setup.Enabled;
            multicastIPTextBox.Value = _setup.IPAddress;
            incomingPortTextBox.Value = _setup.IncomingPort;
            outgoingPortTextBox.Value = _setup.OutgoingPort;
            TTLNumberBox.Value = _setup.TTL;
        }

        /// <summary>
        /// Only an IPv4 multicast address (224.0.0.0 to 239.255.255.255) is kept; anything else puts
        /// the stored address back in the box.
        /// </summary>
        private void multicastIPTextBox_LostFocus(object sender, EventArgs e)
        {
            if (_setup == null)
                return;
            IPAddress value = multicastIPTextBox.Value;
            if (!Cyvavex.CAS.Common.Utilities.Network.ValidateMulticastIp(value))
                value = _setup.IPAddress;
            multicastIPTextBox.Value = value;
            if (!value.Equals(_setup.IPAddress))
                _setup.IPAddress = value;
        }

        /// <summary>
        /// Ports 1 to 65535 are kept; 0, a larger number or no number puts the stored port back.
        /// </summary>
        private void incomingPortTextBox_LostFocus(object sender, EventArgs e)
        {
            if (_setup == null)
                return;
            uint value = incomingPortTextBox.Value;
            if (value == 0 || value > ushort.MaxValue)
                value = _setup.IncomingPort;
            incomingPortTextBox.Value = value;
            if (value != _setup.IncomingPort)
                _setup.IncomingPort = (ushort)value;
        }

        /// <summary>
        /// The TTL is brought within TTLLimits, and the box shows the value kept.
        /// </summary>
        private void TTLNumberBox_LostFocus(object sender, EventArgs e)
        {
            if (_setup == null)
                return;
            ushort value = TTLNumberBox.Value;
            if (value < DeviceNetworkSystemManagerSetup.TTLLimits.Min)
                value = DeviceNetworkSystemManagerSetup.TTLLimits.Min;
            if (value > DeviceNetworkSystemManagerSetup.TTLLimits.Max)
                value = DeviceNetworkSystemManagerSetup.TTLLimits.Max;
            TTLNumberBox.Value = value;
            if (value != _setup.TTL)
                _setup.TTL = value;
        }
    }
}
