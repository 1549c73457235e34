using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    public partial class VuMeterHalfLineGUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VuMeterHalfLineGUI));
            this._groupBox = new System.Windows.Forms.GroupBox();
            this.vocoderTypeTextBox = new System.Windows.Forms.TextBox();
            this.labelVocoderType = new System.Windows.Forms.Label();
            this._IpTextBox = new System_Manager.IPTextBox();
            this._labelMulticastAddress = new System.Windows.Forms.Label();
            this._labelMulticastPort = new System.Windows.Forms.Label();
            this._PortTextBox = new System_Manager.PortTextBox();
            this._vuBar = new System_Manager.VUMeterBar();
            this._groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBox
            // 
            this._groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBox.Controls.Add(this.vocoderTypeTextBox);
            this._groupBox.Controls.Add(this.labelVocoderType);
            this._groupBox.Controls.Add(this._IpTextBox);
            this._groupBox.Controls.Add(this._labelMulticastAddress);
            this._groupBox.Controls.Add(this._labelMulticastPort);
            this._groupBox.Controls.Add(this._PortTextBox);
            this._groupBox.Controls.Add(this._vuBar);
            this._groupBox.Location = new System.Drawing.Point(3, 3);
            this._groupBox.Name = "_groupBox";
            this._groupBox.Size = new System.Drawing.Size(597, 82);
            this._groupBox.TabIndex = 46;
            this._groupBox.TabStop = false;
            this._groupBox.Text = "Rx/Tx";
            // 
            // vocoderTypeTextBox
            // 
            this.vocoderTypeTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.vocoderTypeTextBox.Enabled = false;
            this.vocoderTypeTextBox.Location = new System.Drawing.Point(406, 14);
            this.vocoderTypeTextBox.Name = "vocoderTypeTextBox";
            this.vocoderTypeTextBox.Size = new System.Drawing.Size(100, 20);
            this.vocoderTypeTextBox.TabIndex = 50;
            this.vocoderTypeTextBox.Text = "-";
            this.vocoderTypeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelVocoderType
            // 
            this.labelVocoderType.AutoSize = true;
            this.labelVocoderType.Location = new System.Drawing.Point(326, 16);
            this.labelVocoderType.Name = "labelVocoderType";
            this.labelVocoderType.Size = new System.Drawing.Size(77, 13);
            this.labelVocoderType.TabIndex = 51;
            this.labelVocoderType.Text = "Vocoder Type:";
            // 
            // _IpTextBox
            // 
            this._IpTextBox.Enabled = false;
            this._IpTextBox.Location = new System.Drawing.Point(100, 14);
            this._IpTextBox.Name = "_IpTextBox";
            this._IpTextBox.Size = new System.Drawing.Size(128, 18);
            this._IpTextBox.TabIndex = 42;
            this._IpTextBox.ToolTipText = "";
            this._IpTextBox.Value = System.Net.IPAddress.Parse("0.0.0.0");
            // 
            // _labelMulticastAddress
            // 
            this._labelMulticastAddress.AutoSize = true;
            this._labelMulticastAddress.Location = new System.Drawing.Point(6, 16);
            this._labelMulticastAddress.Name = "_labelMulticastAddress";
            this._labelMulticastAddress.Size = new System.Drawing.Size(93, 13);
            this._labelMulticastAddress.TabIndex = 37;
            this._labelMulticastAddress.Text = "Multicast Address:";
            // 
            // _labelMulticastPort
            // 
            this._labelMulticastPort.AutoSize = true;
            this._labelMulticastPort.Location = new System.Drawing.Point(234, 16);
            this._labelMulticastPort.Name = "_labelMulticastPort";
            this._labelMulticastPort.Size = new System.Drawing.Size(29, 13);
            this._labelMulticastPort.TabIndex = 39;
            this._labelMulticastPort.Text = "Port:";
            // 
            // _PortTextBox
            // 
            this._PortTextBox.Enabled = false;
            this._PortTextBox.Location = new System.Drawing.Point(266, 14);
            this._PortTextBox.Name = "_PortTextBox";
            this._PortTextBox.Size = new System.Drawing.Size(46, 20);
            this._PortTextBox.TabIndex = 44;
            this._PortTextBox.Text = "0";
            this._PortTextBox.Value = ((uint)(0u));
            // 
            // _vuBar
            // 
            this._vuBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vuBar.BackColor = System.Drawing.SystemColors.Window;
            this._vuBar.Location = new System.Drawing.Point(3, 41);
            this._vuBar.Maximum = 47;
            this._vuBar.MaxResetCounter = 64;
            this._vuBar.Name = "_vuBar";
            this._vuBar.Size = new System.Drawing.Size(568, 35);
            this._vuBar.TabIndex = 49;
            // 
            // VuMeterHalfLineGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._groupBox);
            this.Name = "VuMeterHalfLineGUI";
            this.Size = new System.Drawing.Size(601, 86);
            this._groupBox.ResumeLayout(false);
            this._groupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private GroupBox _groupBox;
        private IPTextBox _IpTextBox;
        private Label _labelMulticastAddress;
        private Label _labelMulticastPort;
        private PortTextBox _PortTextBox;
        private VUMeterBar _vuBar;
        private TextBox vocoderTypeTextBox;
        private Label labelVocoderType;
    }
}
