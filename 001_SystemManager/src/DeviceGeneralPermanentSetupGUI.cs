using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// What identifies a device and is not set by the user: its type, serial number and MAC
    /// address, read-only.
    /// </summary>
    public class DeviceGeneralPermanentSetupGUI : UserControl
    {
        private TSM.Definitions.DeviceType? _deviceType;
        private DeviceParameters _parameters;
        private GroupBox deviceGroupBox = new GroupBox();
        private TextBox deviceTypeTextBox = new TextBox();
        private TextBox serialNumberTextBox = new TextBox();
        private TextBox macAddressTextBox = new TextBox();

        public DeviceGeneralPermanentSetupGUI()
        {
            SuspendLayout();
            deviceGroupBox.Dock = DockStyle.Fill;
            deviceGroupBox.Text = "Device";
            AddRow("deviceTypeTextBox", "Device Type:", deviceTypeTextBox, 22);
            AddRow("serialNumberTextBox", "Serial Number:", serialNumberTextBox, 50);
            AddRow("macAddressTextBox", "MAC Address:", macAddressTextBox, 78);
            // Scaled as a whole by the page that holds it and sets its size, so the parts keep
            // within that size whatever the font.
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(deviceGroupBox);
            Size = new Size(218, 119);
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a right-aligned label and a read-only box at the given height of the group box.
        /// </summary>
        private void AddRow(string name, string text, TextBox textBox, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.SetBounds(3, top, 84, 20);
            textBox.Name = name;
            textBox.ReadOnly = true;
            textBox.SetBounds(90, top, 118, 20);
            deviceGroupBox.Controls.Add(label);
            deviceGroupBox.Controls.Add(textBox);
        }

        /// <summary>
        /// Shown at once, by its description; the type box is blank until this is set.
        /// </summary>
        public TSM.Definitions.DeviceType DeviceType
        {
            set
            {
                _deviceType = value;
                deviceTypeTextBox.Text = GeneralUtility.GetDescription(value);
            }
        }

        /// <summary>
        /// The serial number and MAC address come from its Permanent setup; without one they are
        /// blank.
        /// </summary>
        public DeviceParameters AssociatedData
        {
            set { _parameters = value; }
        }

        public void RefreshAll()
        {
            DevicePermanentSetup permanent = _parameters != null ? _parameters.Permanent : null;
            deviceTypeTextBox.Text = _deviceType.HasValue ? GeneralUtility.GetDescription(_deviceType.Value) : "";
            serialNumberTextBox.Text = permanent != null ? permanent.SerialNumber : "";
            macAddressTextBox.Text = permanent != null ? permanent.MacAddress : "";
        }
    }
}
