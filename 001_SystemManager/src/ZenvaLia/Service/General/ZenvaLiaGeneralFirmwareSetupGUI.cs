using System.Drawing;
using System.Windows.Forms;
using System_Manager.Parameters.Interfaces;

namespace System_Manager.ZenvaLia.Service.General
{
    /// <summary>
    /// The console's software version, its checksum and the service version, read-only.
    /// </summary>
    public class ZenvaLiaGeneralFirmwareSetupGUI : UserControl
    {
        private IHardwareConsoleFirmwareParameters _firmware;
        private GroupBox firmwareGroupBox = new GroupBox();
        private TextBox consoleSoftwareVersionTextBox = new TextBox();
        private TextBox consoleSoftwareChecksumTextBox = new TextBox();
        private TextBox serviceVersionTextBox = new TextBox();

        public ZenvaLiaGeneralFirmwareSetupGUI()
        {
            SuspendLayout();
            firmwareGroupBox.Dock = DockStyle.Fill;
            firmwareGroupBox.Text = "Firmware";
            AddRow("consoleSoftwareVersionTextBox", "Console Software:", consoleSoftwareVersionTextBox, 22);
            AddRow("consoleSoftwareChecksumTextBox", "Checksum:", consoleSoftwareChecksumTextBox, 50);
            AddRow("serviceVersionTextBox", "Service Version:", serviceVersionTextBox, 78);
            // Scaled as a whole by the page that holds it and sets its size, so the parts keep
            // within that size whatever the font.
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(firmwareGroupBox);
            Size = new Size(245, 119);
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
            label.SetBounds(3, top, 100, 20);
            textBox.Name = name;
            textBox.ReadOnly = true;
            textBox.SetBounds(106, top, 130, 20);
            firmwareGroupBox.Controls.Add(label);
            firmwareGroupBox.Controls.Add(textBox);
        }

        /// <summary>
        /// The page stays blank until this is set.
        /// </summary>
        internal IHardwareConsoleFirmwareParameters AssociatedData
        {
            set { _firmware = value; }
        }

        public void RefreshAll()
        {
            consoleSoftwareVersionTextBox.Text = _firmware != null ? _firmware.ConsoleSoftwareVersion : "";
            consoleSoftwareChecksumTextBox.Text = _firmware != null ? _firmware.ConsoleSoftwareChecksum : "";
            serviceVersionTextBox.Text = _firmware != null ? _firmware.ServiceVersion : "";
        }
    }
}
