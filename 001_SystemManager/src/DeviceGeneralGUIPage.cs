/*
 * Shows one device's console name, source, firmware version, checksum, serial number and MAC
 * address from the DeviceParameters set through AssociatedData. RefreshAll copies the
 * configuration into the boxes, and only the console name box takes edits. Each edit raises
 * DeviceNameChanged, and the text is stored back when the box loses focus. Redownload calls the
 * delegate the owner sets, and View in Web Browser opens the device's configuration IP. The owner
 * sets the data, the handler and the button states, then calls RefreshAll.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// General settings page of binary devices. It edits the console name on the associated
    /// configuration and raises DeviceNameChanged as the user types.
    /// </summary>
    public class DeviceGeneralGUIPage : UserControl
    {
        public delegate void DeviceNameChangedEventHandler(string newName);
        public delegate void RedownloadDelegate();
        public delegate void RereadDelegate();

        private DeviceParameters _config;
        /// <summary>
        /// Set by the owner and called with no argument by the redownload button.
        /// </summary>
        public RedownloadDelegate RedownloadHandler;
        private event DeviceNameChangedEventHandler onDeviceNameChanged;
        /// <summary>
        /// True only while RefreshAll loads values; the TextChanged handler checks it.
        /// </summary>
        private bool _initializing;

        private IContainer components = null;
        private Button redownloadButton;
        private Button viewInWebBrowserButton;
        private GroupBox nameGroupBox;
        private Label consoleNameLabel;
        private TextBox consoleNameTextBox;
        private Label sourceLabel;
        private TextBox sourceTextBox;
        private GroupBox deviceGroupBox;
        private Label firmwareVersionLabel;
        private TextBox firmwareVersionTextBox;
        private Label checksumLabel;
        private TextBox checksumTextBox;
        private Label serialNumberLabel;
        private TextBox serialNumberTextBox;
        private Label macAddressLabel;
        private TextBox macAddressTextBox;

        public DeviceGeneralGUIPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Write-only: setting it leaves the boxes unchanged until RefreshAll runs.
        /// </summary>
        public DeviceParameters AssociatedData
        {
            set
            {
                _config = value;
            }
        }

        /// <summary>
        /// Goes straight to the read-only source box and is not stored in the configuration.
        /// </summary>
        public string SourceName
        {
            set
            {
                this.sourceTextBox.Text = value;
            }
        }
        public TextBox SourceTextBox
        {
            get { return this.sourceTextBox; }
        }

        /// <summary>
        /// MaxLength limits only what the user types, so text set from code, as in RefreshAll, is
        /// not shortened.
        /// </summary>
        public int MaxDeviceNameLength
        {
            set
            {
                // Replaces the designer default of 12.
                consoleNameTextBox.MaxLength = value;
            }
        }

        private void redownloadConfigurationButton_Click(object sender, EventArgs e)
        {
            // RedownloadHandler must be set before the button is enabled. The button starts disabled.
            RedownloadHandler();
        }
        public bool EnableRedownloadConfigurationButton
        {
            set
            {
                redownloadButton.Enabled = value;
            }
        }

        private void viewInWebBrowserButton_Click(object sender, EventArgs e)
        {
            // Without a configuration or its network section, the click does nothing.
            if (_config != null && _config.Network != null)
                NetworkIO.OpenWebBrowser(_config.Network.DeviceConfigIP);
        }
        /// <summary>
        /// This button starts enabled, unlike the redownload button.
        /// </summary>
        public bool EnableViewInWebpageConfigurationButton
        {
            set
            {
                viewInWebBrowserButton.Enabled = value;
            }
        }

        public void RefreshAll()
        {
            // Suppresses DeviceNameChanged while the name is loaded from the configuration, so
            // only user edits raise it.
            _initializing = true;
            // With no configuration, the boxes keep whatever they showed before.
            if (_config != null)
            {
                this.consoleNameTextBox.Text = _config.ConsoleName;
                this.firmwareVersionTextBox.Text = _config.FirmwareVersion;
                this.checksumTextBox.Text = _config.Checksum;
                // Without a Permanent section, the two boxes are blanked rather than left holding
                // earlier values.
                if (_config.Permanent != null)
                {
                    this.serialNumberTextBox.Text = _config.Permanent.SerialNumber;
                    this.macAddressTextBox.Text = _config.Permanent.MacAddress;
                }
                else
                {
                    this.serialNumberTextBox.Text = "";
                    this.macAddressTextBox.Text = "";
                }
            }
            _initializing = false;
        }

        public event DeviceNameChangedEventHandler DeviceNameChanged
        {
            add { onDeviceNameChanged += value; }
            remove { onDeviceNameChanged -= value; }
        }

        public TextBox ConsoleNameTextBox
        {
            get { return consoleNameTextBox; }
        }
        /// <summary>
        /// If focus never leaves the box, edits reach listeners through TextChanged but never reach
        /// the configuration.
        /// </summary>
        private void consoleNameTextBox_LostFocus(object sender, EventArgs e)
        {
            // The name is written back to the configuration only when focus leaves, not on every
            // keystroke.
            if (_config != null)
            {
                _config.ConsoleName = consoleNameTextBox.Text;
            }
        }

        private void consoleNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Raised on every change, ahead of the write-back on focus loss.
            if (this.onDeviceNameChanged != null && !_initializing)
                this.onDeviceNameChanged(consoleNameTextBox.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out at fixed positions. The redownload button starts disabled, and
        /// every box except the console name is read-only. The console name's TextChanged and
        /// LostFocus handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.redownloadButton = new Button();
            this.viewInWebBrowserButton = new Button();
            this.nameGroupBox = new GroupBox();
            this.consoleNameLabel = new Label();
            this.consoleNameTextBox = new TextBox();
            this.sourceLabel = new Label();
            this.sourceTextBox = new TextBox();
            this.deviceGroupBox = new GroupBox();
            this.firmwareVersionLabel = new Label();
            this.firmwareVersionTextBox = new TextBox();
            this.checksumLabel = new Label();
            this.checksumTextBox = new TextBox();
            this.serialNumberLabel = new Label();
            this.serialNumberTextBox = new TextBox();
            this.macAddressLabel = new Label();
            this.macAddressTextBox = new TextBox();
            this.nameGroupBox.SuspendLayout();
            this.deviceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // redownloadButton
            // 
            this.redownloadButton.Anchor = AnchorStyles.Top;
            this.redownloadButton.Enabled = false;
            this.redownloadButton.Location = new Point(68, 19);
            this.redownloadButton.Name = "redownloadButton";
            this.redownloadButton.Size = new Size(181, 27);
            this.redownloadButton.TabIndex = 1;
            this.redownloadButton.Text = "Redownload Configuration";
            this.redownloadButton.UseVisualStyleBackColor = true;
            this.redownloadButton.Click += new EventHandler(this.redownloadConfigurationButton_Click);
            // 
            // viewInWebBrowserButton
            // 
            this.viewInWebBrowserButton.Anchor = AnchorStyles.Top;
            this.viewInWebBrowserButton.Location = new Point(261, 19);
            this.viewInWebBrowserButton.Name = "viewInWebBrowserButton";
            this.viewInWebBrowserButton.Size = new Size(181, 27);
            this.viewInWebBrowserButton.TabIndex = 2;
            this.viewInWebBrowserButton.Text = "View in Web Browser";
            this.viewInWebBrowserButton.UseVisualStyleBackColor = true;
            this.viewInWebBrowserButton.Click += new EventHandler(this.viewInWebBrowserButton_Click);
            // 
            // nameGroupBox
            // 
            this.nameGroupBox.Anchor = AnchorStyles.Top;
            this.nameGroupBox.Controls.Add(this.consoleNameLabel);
            this.nameGroupBox.Controls.Add(this.consoleNameTextBox);
            this.nameGroupBox.Controls.Add(this.sourceLabel);
            this.nameGroupBox.Controls.Add(this.sourceTextBox);
            this.nameGroupBox.Location = new Point(59, 64);
            this.nameGroupBox.Name = "nameGroupBox";
            this.nameGroupBox.Size = new Size(391, 88);
            this.nameGroupBox.TabIndex = 3;
            this.nameGroupBox.TabStop = false;
            // 
            // consoleNameLabel
            // 
            this.consoleNameLabel.Location = new Point(6, 22);
            this.consoleNameLabel.Name = "consoleNameLabel";
            this.consoleNameLabel.Size = new Size(94, 20);
            this.consoleNameLabel.TabIndex = 0;
            this.consoleNameLabel.Text = "Console Name:";
            this.consoleNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // consoleNameTextBox
            // 
            this.consoleNameTextBox.Location = new Point(106, 22);
            this.consoleNameTextBox.MaxLength = 12;
            this.consoleNameTextBox.Name = "consoleNameTextBox";
            this.consoleNameTextBox.Size = new Size(263, 20);
            this.consoleNameTextBox.TabIndex = 1;
            this.consoleNameTextBox.TextChanged += new EventHandler(this.consoleNameTextBox_TextChanged);
            this.consoleNameTextBox.LostFocus += new EventHandler(this.consoleNameTextBox_LostFocus);
            // 
            // sourceLabel
            // 
            this.sourceLabel.Location = new Point(6, 54);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new Size(94, 20);
            this.sourceLabel.TabIndex = 2;
            this.sourceLabel.Text = "Source:";
            this.sourceLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sourceTextBox
            // 
            this.sourceTextBox.Location = new Point(106, 54);
            this.sourceTextBox.Name = "sourceTextBox";
            this.sourceTextBox.ReadOnly = true;
            this.sourceTextBox.Size = new Size(263, 20);
            this.sourceTextBox.TabIndex = 3;
            // 
            // deviceGroupBox
            // 
            this.deviceGroupBox.Anchor = AnchorStyles.Top;
            this.deviceGroupBox.Controls.Add(this.firmwareVersionLabel);
            this.deviceGroupBox.Controls.Add(this.firmwareVersionTextBox);
            this.deviceGroupBox.Controls.Add(this.checksumLabel);
            this.deviceGroupBox.Controls.Add(this.checksumTextBox);
            this.deviceGroupBox.Controls.Add(this.serialNumberLabel);
            this.deviceGroupBox.Controls.Add(this.serialNumberTextBox);
            this.deviceGroupBox.Controls.Add(this.macAddressLabel);
            this.deviceGroupBox.Controls.Add(this.macAddressTextBox);
            this.deviceGroupBox.Location = new Point(59, 166);
            this.deviceGroupBox.Name = "deviceGroupBox";
            this.deviceGroupBox.Size = new Size(391, 140);
            this.deviceGroupBox.TabIndex = 4;
            this.deviceGroupBox.TabStop = false;
            this.deviceGroupBox.Text = "Device";
            // 
            // firmwareVersionLabel
            // 
            this.firmwareVersionLabel.Location = new Point(6, 22);
            this.firmwareVersionLabel.Name = "firmwareVersionLabel";
            this.firmwareVersionLabel.Size = new Size(94, 20);
            this.firmwareVersionLabel.TabIndex = 0;
            this.firmwareVersionLabel.Text = "Firmware Version:";
            this.firmwareVersionLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // firmwareVersionTextBox
            // 
            this.firmwareVersionTextBox.Location = new Point(106, 22);
            this.firmwareVersionTextBox.Name = "firmwareVersionTextBox";
            this.firmwareVersionTextBox.ReadOnly = true;
            this.firmwareVersionTextBox.Size = new Size(263, 20);
            this.firmwareVersionTextBox.TabIndex = 1;
            // 
            // checksumLabel
            // 
            this.checksumLabel.Location = new Point(6, 50);
            this.checksumLabel.Name = "checksumLabel";
            this.checksumLabel.Size = new Size(94, 20);
            this.checksumLabel.TabIndex = 2;
            this.checksumLabel.Text = "Checksum:";
            this.checksumLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // checksumTextBox
            // 
            this.checksumTextBox.Location = new Point(106, 50);
            this.checksumTextBox.Name = "checksumTextBox";
            this.checksumTextBox.ReadOnly = true;
            this.checksumTextBox.Size = new Size(263, 20);
            this.checksumTextBox.TabIndex = 3;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.Location = new Point(6, 78);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new Size(94, 20);
            this.serialNumberLabel.TabIndex = 4;
            this.serialNumberLabel.Text = "Serial Number:";
            this.serialNumberLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // serialNumberTextBox
            // 
            this.serialNumberTextBox.Location = new Point(106, 78);
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.ReadOnly = true;
            this.serialNumberTextBox.Size = new Size(263, 20);
            this.serialNumberTextBox.TabIndex = 5;
            // 
            // macAddressLabel
            // 
            this.macAddressLabel.Location = new Point(6, 106);
            this.macAddressLabel.Name = "macAddressLabel";
            this.macAddressLabel.Size = new Size(94, 20);
            this.macAddressLabel.TabIndex = 6;
            this.macAddressLabel.Text = "MAC Address:";
            this.macAddressLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // macAddressTextBox
            // 
            this.macAddressTextBox.Location = new Point(106, 106);
            this.macAddressTextBox.Name = "macAddressTextBox";
            this.macAddressTextBox.ReadOnly = true;
            this.macAddressTextBox.Size = new Size(263, 20);
            this.macAddressTextBox.TabIndex = 7;
            // 
            // DeviceGeneralGUIPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.deviceGroupBox);
            this.Controls.Add(this.nameGroupBox);
            this.Controls.Add(this.viewInWebBrowserButton);
            this.Controls.Add(this.redownloadButton);
            this.Name = "DeviceGeneralGUIPage";
            this.Size = new Size(510, 342);
            this.nameGroupBox.ResumeLayout(false);
            this.nameGroupBox.PerformLayout();
            this.deviceGroupBox.ResumeLayout(false);
            this.deviceGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
