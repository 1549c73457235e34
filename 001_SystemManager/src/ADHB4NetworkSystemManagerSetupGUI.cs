/*
 * Edits the system manager network settings held in an ADHB4NetworkSystemManagerSetup object
 * through one group of controls. The owner assigns that object through AssociatedData, then calls
 * RefreshAll to copy its enabled flag, multicast address, ports and TTL into the controls. Only
 * the check box and the TTL box write back, each when it loses focus. The address and port boxes
 * are created disabled and only display their values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    public class ADHB4NetworkSystemManagerSetupGUI : UserControl
    {
        private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox systemManagerGroupBox;
	private PortTextBox incomingPortTextBox;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label1;
	private TSM.GUI.NumberBox TTLNumberBox;
	private PortTextBox outgoingPortTextBox;
	private System.Windows.Forms.Label label36;
	private System.Windows.Forms.Label label37;
	private System.Windows.Forms.Label label39;
	private System.Windows.Forms.Label label41;
	private System.Windows.Forms.CheckBox enabledCheckBox;
	private IPTextBox multicastIPTextBox;
        
        protected override void Dispose(bool disposing)
	{
	    if(disposing && (components != null))
	    {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADHB4NetworkSystemManagerSetupGUI));
	    this.systemManagerGroupBox = new System.Windows.Forms.GroupBox();
	    this.label7 = new System.Windows.Forms.Label();
	    this.label1 = new System.Windows.Forms.Label();
	    this.label36 = new System.Windows.Forms.Label();
	    this.label37 = new System.Windows.Forms.Label();
	    this.label39 = new System.Windows.Forms.Label();
	    this.label41 = new System.Windows.Forms.Label();
	    this.enabledCheckBox = new System.Windows.Forms.CheckBox();
	    this.incomingPortTextBox = new System_Manager.PortTextBox();
	    this.TTLNumberBox = new TSM.GUI.NumberBox();
	    this.outgoingPortTextBox = new System_Manager.PortTextBox();
	    this.multicastIPTextBox = new System_Manager.IPTextBox();
	    this.systemManagerGroupBox.SuspendLayout();
	    this.SuspendLayout();
	    // 
	    // systemManagerGroupBox
	    // 
	    this.systemManagerGroupBox.Controls.Add(this.incomingPortTextBox);
	    this.systemManagerGroupBox.Controls.Add(this.label7);
	    this.systemManagerGroupBox.Controls.Add(this.label1);
	    this.systemManagerGroupBox.Controls.Add(this.TTLNumberBox);
	    this.systemManagerGroupBox.Controls.Add(this.outgoingPortTextBox);
	    this.systemManagerGroupBox.Controls.Add(this.label36);
	    this.systemManagerGroupBox.Controls.Add(this.label37);
	    this.systemManagerGroupBox.Controls.Add(this.label39);
	    this.systemManagerGroupBox.Controls.Add(this.label41);
	    this.systemManagerGroupBox.Controls.Add(this.enabledCheckBox);
	    this.systemManagerGroupBox.Controls.Add(this.multicastIPTextBox);
	    this.systemManagerGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
	    this.systemManagerGroupBox.Location = new System.Drawing.Point(0, 0);
	    this.systemManagerGroupBox.Name = "systemManagerGroupBox";
	    this.systemManagerGroupBox.Size = new System.Drawing.Size(552, 72);
	    this.systemManagerGroupBox.TabIndex = 214;
	    this.systemManagerGroupBox.TabStop = false;
	    this.systemManagerGroupBox.Text = "System Manager";
	    // 
	    // label7
	    // 
	    this.label7.AutoSize = true;
	    this.label7.Location = new System.Drawing.Point(392, 16);
	    this.label7.Name = "label7";
	    this.label7.Size = new System.Drawing.Size(75, 13);
	    this.label7.TabIndex = 231;
	    this.label7.Text = "Outgoing Port:";
	    // 
	    // label1
	    // 
	    this.label1.AutoSize = true;
	    this.label1.Location = new System.Drawing.Point(314, 16);
	    this.label1.Name = "label1";
	    this.label1.Size = new System.Drawing.Size(72, 13);
	    this.label1.TabIndex = 227;
	    this.label1.Text = "Incoming Port";
	    // 
	    // label36
	    // 
	    this.label36.AutoSize = true;
	    this.label36.Location = new System.Drawing.Point(193, 16);
	    this.label36.Name = "label36";
	    this.label36.Size = new System.Drawing.Size(90, 13);
	    this.label36.TabIndex = 224;
	    this.label36.Text = "Multicast Address";
	    // 
	    // label37
	    // 
	    this.label37.AutoSize = true;
	    this.label37.Location = new System.Drawing.Point(492, 16);
	    this.label37.Name = "label37";
	    this.label37.Size = new System.Drawing.Size(27, 13);
	    this.label37.TabIndex = 223;
	    this.label37.Text = "TTL";
	    // 
	    // label39
	    // 
	    this.label39.AutoSize = true;
	    this.label39.Location = new System.Drawing.Point(6, 35);
	    this.label39.Name = "label39";
	    this.label39.Size = new System.Drawing.Size(86, 13);
	    this.label39.TabIndex = 222;
	    this.label39.Text = "System Manager";
	    // 
	    // label41
	    // 
	    this.label41.AutoSize = true;
	    this.label41.Location = new System.Drawing.Point(104, 16);
	    this.label41.Name = "label41";
	    this.label41.Size = new System.Drawing.Size(46, 13);
	    this.label41.TabIndex = 221;
	    this.label41.Text = "Enabled";
	    // 
	    // enabledCheckBox
	    // 
	    this.enabledCheckBox.AutoSize = true;
	    this.enabledCheckBox.Location = new System.Drawing.Point(122, 35);
	    this.enabledCheckBox.Name = "enabledCheckBox";
	    this.enabledCheckBox.Size = new System.Drawing.Size(15, 14);
	    this.enabledCheckBox.TabIndex = 214;
	    this.enabledCheckBox.UseVisualStyleBackColor = true;
	    this.enabledCheckBox.LostFocus += new System.EventHandler(this.enabledCheckBox_LostFocus);
	    // 
	    // incomingPortTextBox
	    // 
	    this.incomingPortTextBox.Enabled = false;
	    this.incomingPortTextBox.Location = new System.Drawing.Point(326, 32);
	    this.incomingPortTextBox.MaxLength = 6;
	    this.incomingPortTextBox.Name = "incomingPortTextBox";
	    this.incomingPortTextBox.Size = new System.Drawing.Size(48, 20);
	    this.incomingPortTextBox.TabIndex = 230;
	    this.incomingPortTextBox.Text = "0";
	    this.incomingPortTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
	    this.incomingPortTextBox.Value = ((uint)(0u));
	    this.incomingPortTextBox.WordWrap = false;
	    // 
	    // TTLNumberBox
	    // 
	    this.TTLNumberBox.AllowNegatives = false;
	    this.TTLNumberBox.IntValue = 0;
	    this.TTLNumberBox.Location = new System.Drawing.Point(482, 32);
	    this.TTLNumberBox.MaxLength = 3;
	    this.TTLNumberBox.Name = "TTLNumberBox";
	    this.TTLNumberBox.SignedValue = 0;
	    this.TTLNumberBox.Size = new System.Drawing.Size(48, 20);
	    this.TTLNumberBox.TabIndex = 219;
	    this.TTLNumberBox.Text = "0";
	    this.TTLNumberBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
	    this.TTLNumberBox.UIntValue = ((uint)(0u));
	    this.TTLNumberBox.Value = 0;
	    this.TTLNumberBox.WordWrap = false;
	    this.TTLNumberBox.LostFocus += new System.EventHandler(this.TTLNumberBox_LostFocus);
	    // 
	    // outgoingPortTextBox
	    // 
	    this.outgoingPortTextBox.Enabled = false;
	    this.outgoingPortTextBox.Location = new System.Drawing.Point(406, 32);
	    this.outgoingPortTextBox.MaxLength = 6;
	    this.outgoingPortTextBox.Name = "outgoingPortTextBox";
	    this.outgoingPortTextBox.Size = new System.Drawing.Size(48, 20);
	    this.outgoingPortTextBox.TabIndex = 218;
	    this.outgoingPortTextBox.Text = "0";
	    this.outgoingPortTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
	    this.outgoingPortTextBox.Value = ((uint)(0u));
	    this.outgoingPortTextBox.WordWrap = false;
	    // 
	    // multicastIPTextBox
	    // 
	    this.multicastIPTextBox.Enabled = false;
	    this.multicastIPTextBox.Location = new System.Drawing.Point(172, 33);
	    this.multicastIPTextBox.Name = "multicastIPTextBox";
	    this.multicastIPTextBox.Size = new System.Drawing.Size(130, 20);
	    this.multicastIPTextBox.TabIndex = 217;
	    this.multicastIPTextBox.ToolTipText = "";
	    this.multicastIPTextBox.Value = System.Net.IPAddress.Parse("0.0.0.0");
	    // 
	    // HB4NetworkSystemManagerSetupGUI
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.Controls.Add(this.systemManagerGroupBox);
	    this.Name = "HB4NetworkSystemManagerSetupGUI";
	    this.Size = new System.Drawing.Size(552, 72);
	    this.systemManagerGroupBox.ResumeLayout(false);
	    this.systemManagerGroupBox.PerformLayout();
	    this.ResumeLayout(false);
	}
	
        public ADHB4NetworkSystemManagerSetupGUI()
        {
            InitializeComponent();
        }

        private ADHB4NetworkSystemManagerSetup _data;
        internal ADHB4NetworkSystemManagerSetup AssociatedData { set { _data = value; } }

        /// <summary>
        /// Needs AssociatedData assigned first, because every line here reads _data.
        /// </summary>
        public void RefreshAll()
        {
            enabledCheckBox.Checked = _data.Enabled;
            multicastIPTextBox.Value = _data.IPAddress;
            incomingPortTextBox.Value = _data.IncomingPort;
            outgoingPortTextBox.Value = _data.OutgoingPort;
            TTLNumberBox.Value = _data.TTL;
        }

        private void enabledCheckBox_LostFocus(object sender, EventArgs e)
        {
            _data.Enabled = enabledCheckBox.Checked;
        }

        /// <summary>
        /// Clamps the entered TTL into TTLLimits before storing it, so an entry above Max is shown
        /// and saved as Max. After this runs, the box and _data hold the same value.
        /// </summary>
        private void TTLNumberBox_LostFocus(object sender, EventArgs e)
        {
            if (TTLNumberBox.Value < ADHB4NetworkSystemManagerSetup.TTLLimits.Min)
                TTLNumberBox.Value = ADHB4NetworkSystemManagerSetup.TTLLimits.Min;
            if (TTLNumberBox.Value > ADHB4NetworkSystemManagerSetup.TTLLimits.Max)
                TTLNumberBox.Value = ADHB4NetworkSystemManagerSetup.TTLLimits.Max;
            _data.TTL = TTLNumberBox.Value;
        }
    }
}
