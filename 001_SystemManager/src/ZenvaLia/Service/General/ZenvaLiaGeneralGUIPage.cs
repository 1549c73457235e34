/*
 * Shows and edits a device's general settings: a caller sets AssociatedData, which stores the
 * parameters and passes them to the permanent-setup and firmware sub-controls, then calls
 * RefreshAll to load the name and warnings into the controls. Name edits go back into the
 * parameters only when the name box loses focus. Each text change raises DeviceNameChanged, except
 * while RefreshAll is writing the text itself. The reread button forwards its click to the
 * caller-supplied RereadHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static TSM.Definitions;


using System_Manager.Parameters.Interfaces;


namespace System_Manager.ZenvaLia.Service.General
{
    public class ZenvaLiaGeneralGUIPage : UserControl
    {
        /// <summary>
        /// Parameters set through AssociatedData; the name and warning code use it only through
        /// interface checks, so a type lacking IContainsName or IHasWarningMessages simply skips
        /// those parts.
        /// </summary>
        private DeviceParameters _config;
        /// <summary>
        /// Called with no null check when the reread button is clicked, so it must be assigned
        /// before EnableRedownloadConfigurationButton turns the button on.
        /// </summary>
        public DeviceGeneralGUIPage.RereadDelegate RereadHandler;
        private event DeviceGeneralGUIPage.DeviceNameChangedEventHandler onDeviceNameChanged;
        /// <summary>
        /// True only inside RefreshAll, so text written into the name box by code does not raise
        /// DeviceNameChanged.
        /// </summary>
        private bool _initializing;

        private IContainer components;
        private DeviceGeneralPermanentSetupGUI permanent;
        private TextBox sourceTextBox;
        private Label label44;
        private SafeInputTextBox consoleNameTextBox;
        private Button rereadButton;
        private GroupBox groupBox1;
        private Label positionNameLabel;
        private GroupBox alertGroupBox;
        private RichTextBox alertsRichTextBox;
        private ZenvaLiaGeneralFirmwareSetupGUI firmware;

        public ZenvaLiaGeneralGUIPage()
        {
            this.InitializeComponent();
			// Runs after InitializeComponent, so it overrides the designer's AllowEmpty = true.
			consoleNameTextBox.AllowEmpty = false;
        }

        public DeviceType DeviceType
        {
            set
            {
                permanent.DeviceType = value;
            }
        }
        public DeviceParameters AssociatedData
        {
            set
            {
                _config = value;
                permanent.AssociatedData = value;
                // The firmware control is only updated when the value implements the firmware
                // interface; otherwise it keeps whatever it was given before.
                if (value is IHardwareConsoleFirmwareParameters)
                    firmware.AssociatedData = (IHardwareConsoleFirmwareParameters)value;
            }
        }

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


        private void rereadConfigurationButton_Click(object sender, EventArgs e)
        {
            RereadHandler();
        }
        public bool EnableRedownloadConfigurationButton
        {
            set
            {
                rereadButton.Enabled = value;
            }
        }
        internal string RereadButtonText
        {
            set
            {
                rereadButton.Text = value;
            }
        }
        public int MaxDeviceNameLength
        {
            set
            {
                consoleNameTextBox.MaxLength = value;
            }
        }

        private void viewInWebBrowserButton_Click(object sender, EventArgs e)
        {
            NetworkIO.OpenWebBrowser(_config.Network.DeviceConfigIP);
        }

        public void RefreshAll()
        {
            this.permanent.RefreshAll();
            this.firmware.RefreshAll();
            // Set before the name is written, so the TextChanged handler that this assignment
            // fires sees the flag and stays silent.
            _initializing = true;
            if (_config is IContainsName)
            {
                this.consoleNameTextBox.Text = ((IContainsName)_config).Name;
            }
            RefreshWarnings();
            _initializing = false;

        }

        /// <summary>
        /// May run off the UI thread; in that case the update is queued with BeginInvoke and
        /// happens later, not before this method returns.
        /// </summary>
        public void RefreshWarnings()
        {
           IHasWarningMessages hasMsgs = _config as IHasWarningMessages;
            if (hasMsgs != null)
            {
            string warningMessages = hasMsgs.GetWarningMessages();
                if (alertGroupBox.InvokeRequired)
                {
                    alertGroupBox.BeginInvoke(new MethodInvoker(() =>
                    {
                        alertGroupBox.Visible = (warningMessages != "");
                        alertsRichTextBox.Text = warningMessages;
                    }));
                }
                else
                {
                    alertGroupBox.Visible = (warningMessages != "");
                    alertsRichTextBox.Text = warningMessages;
                }
            }
        }

        /// <summary>
        /// Explicit accessors over the private event, so the TextChanged handler can check it for
        /// subscribers and raise it directly.
        /// </summary>
        public event DeviceGeneralGUIPage.DeviceNameChangedEventHandler DeviceNameChanged
        {
            add { onDeviceNameChanged += value; }
            remove { onDeviceNameChanged -= value; }
        }

        public string ConsoleNameLabel
        {
            set { positionNameLabel.Text = value; }
        }
        public TextBox ConsoleNameTextBox
        {
            get { return consoleNameTextBox; }
        }
        /// <summary>
        /// The parameters receive the typed name only here, not on each keystroke.
        /// </summary>
        private void consoleNameTextBox_LostFocus(object sender, EventArgs e)
        {
            if (_config is IContainsName)
            {
                ((IContainsName)_config).Name = consoleNameTextBox.Text;
            }
        }

        /// <summary>
        /// Listeners get every intermediate text, not only the committed value.
        /// </summary>
        private void consoleNameTextBox_TextChanged(object sender, EventArgs e)
        {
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
        /// Designer layout; the name box's MaxLength of 12 is only a default that
        /// MaxDeviceNameLength can replace, and the alerts group starts hidden until
        /// RefreshWarnings finds text.
        /// </summary>
        private void InitializeComponent()
        {
            this.sourceTextBox = new TextBox();
            this.label44 = new Label();
            this.rereadButton = new Button();
            this.groupBox1 = new GroupBox();
            this.positionNameLabel = new Label();
            this.consoleNameTextBox = new SafeInputTextBox();
            this.alertGroupBox = new GroupBox();
            this.alertsRichTextBox = new RichTextBox();
            this.permanent = new DeviceGeneralPermanentSetupGUI();
            this.firmware = new ZenvaLiaGeneralFirmwareSetupGUI();
            this.groupBox1.SuspendLayout();
            this.alertGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // sourceTextBox
            // 
            this.sourceTextBox.Location = new Point(106, 57);
            this.sourceTextBox.Name = "sourceTextBox";
            this.sourceTextBox.ReadOnly = true;
            this.sourceTextBox.Size = new Size(263, 20);
            this.sourceTextBox.TabIndex = 13;
            // 
            // label44
            // 
            this.label44.Location = new Point(9, 57);
            this.label44.Name = "label44";
            this.label44.Size = new Size(91, 20);
            this.label44.TabIndex = 15;
            this.label44.Text = "Source:";
            this.label44.TextAlign = ContentAlignment.MiddleRight;
            // 
            // rereadButton
            // 
            this.rereadButton.Anchor = AnchorStyles.Top;
            this.rereadButton.Enabled = false;
            this.rereadButton.Location = new Point(164, 19);
            this.rereadButton.Name = "rereadButton";
            this.rereadButton.Size = new Size(181, 27);
            this.rereadButton.TabIndex = 1;
            this.rereadButton.Text = "Reread Configuration and Design";
            this.rereadButton.UseVisualStyleBackColor = true;
            this.rereadButton.Click += new EventHandler(this.rereadConfigurationButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.sourceTextBox);
            this.groupBox1.Controls.Add(this.positionNameLabel);
            this.groupBox1.Controls.Add(this.consoleNameTextBox);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Location = new Point(59, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(391, 98);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // positionNameLabel
            // 
            this.positionNameLabel.ImageAlign = ContentAlignment.MiddleRight;
            this.positionNameLabel.Location = new Point(6, 22);
            this.positionNameLabel.Name = "positionNameLabel";
            this.positionNameLabel.Size = new Size(94, 20);
            this.positionNameLabel.TabIndex = 13;
            this.positionNameLabel.Text = "Postition Name:";
            this.positionNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // consoleNameTextBox
            // 
            this.consoleNameTextBox.AllowEmpty = true;
            this.consoleNameTextBox.Location = new Point(106, 22);
            this.consoleNameTextBox.MaxLength = 12;
            this.consoleNameTextBox.Name = "consoleNameTextBox";
            this.consoleNameTextBox.Size = new Size(263, 20);
            this.consoleNameTextBox.TabIndex = 11;
            this.consoleNameTextBox.TextChanged += new EventHandler(this.consoleNameTextBox_TextChanged);
            this.consoleNameTextBox.LostFocus += new EventHandler(this.consoleNameTextBox_LostFocus);
            // 
            // alertGroupBox
            // 
            this.alertGroupBox.Anchor = AnchorStyles.Top;
            this.alertGroupBox.Controls.Add(this.alertsRichTextBox);
            this.alertGroupBox.Location = new Point(45, 321);
            this.alertGroupBox.Name = "alertGroupBox";
            this.alertGroupBox.Size = new Size(419, 78);
            this.alertGroupBox.TabIndex = 22;
            this.alertGroupBox.TabStop = false;
            this.alertGroupBox.Text = "Alerts";
            this.alertGroupBox.Visible = false;
            // 
            // alertsRichTextBox
            // 
            this.alertsRichTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.alertsRichTextBox.ForeColor = Color.Red;
            this.alertsRichTextBox.Location = new Point(6, 19);
            this.alertsRichTextBox.Name = "alertsRichTextBox";
            this.alertsRichTextBox.ReadOnly = true;
            this.alertsRichTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.alertsRichTextBox.Size = new Size(407, 53);
            this.alertsRichTextBox.TabIndex = 0;
            this.alertsRichTextBox.Text = "";
            // 
            // permanent
            // 
            this.permanent.Anchor = AnchorStyles.Top;
            this.permanent.Location = new Point(19, 196);
            this.permanent.Name = "permanent";
            this.permanent.Size = new Size(218, 119);
            this.permanent.TabIndex = 20;
            // 
            // firmware
            // 
            this.firmware.Anchor = AnchorStyles.Top;
            this.firmware.Location = new Point(245, 196);
            this.firmware.Name = "firmware";
            this.firmware.Size = new Size(245, 119);
            this.firmware.TabIndex = 23;
            // 
            // ZenvaLiaGeneralGUIPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.firmware);
            this.Controls.Add(this.alertGroupBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rereadButton);
            this.Controls.Add(this.permanent);
            this.Name = "ZenvaLiaGeneralGUIPage";
            this.Size = new Size(509, 418);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.alertGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
