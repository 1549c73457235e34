/*
 * Edits the packet delay and two QoS fields of a DeviceNetworkPacketsSetup object. RefreshAll
 * copies the object's values into three number boxes. Each box's LostFocus handler clamps the
 * entered value into its range, writes the clamped value back into the box, and stores it in the
 * object. AssociatedData must be assigned before either path runs, since both read the data field
 * without a check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    public class DeviceNetworkPacketsSetupGUI : UserControl
    {
        //class members
        private DeviceNetworkPacketsSetup data;

	    private System.ComponentModel.IContainer components;

	    private TSM.GUI.NumberBox qosPrecedenceNumberBox;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.Label label2;
	    private TSM.GUI.NumberBox packetDelayNumberBox;
	    private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.GroupBox packetsSetupGroupBox;
	    private TSM.GUI.NumberBox qosDTRNumberBox;
	
	public DeviceNetworkPacketsSetupGUI()
	{
	    InitializeComponent();
	}

	public DeviceNetworkPacketsSetup AssociatedData 
	{ 
	    set {data = value;}
	}
	
	/// <summary>
	/// Setting Value here stores nothing back; data changes only through the LostFocus handlers.
	/// </summary>
	public void RefreshAll()
	{
	    packetDelayNumberBox.Value = data.PacketDelayBeforePlayback;
	    qosPrecedenceNumberBox.Value = data.QosPrecendenceBits;
	    qosDTRNumberBox.Value = data.QosDTRBits;
	}
	
	private void packetDelayNumberBox_LostFocus(object sender, EventArgs e)
	{
	    // temp keeps the value as entered, so both range checks test that value rather than one
	    // the first check may already have replaced.
	    ushort temp = packetDelayNumberBox.Value;
	    if(temp < DeviceNetworkPacketsSetup.packetDelayRange.min) packetDelayNumberBox.Value = DeviceNetworkPacketsSetup.packetDelayRange.min;
	    if(temp > DeviceNetworkPacketsSetup.packetDelayRange.max) packetDelayNumberBox.Value = DeviceNetworkPacketsSetup.packetDelayRange.max;
	    
	    //little ackward, but taking advantage of previous lines
	    data.PacketDelayBeforePlayback = packetDelayNumberBox.Value;
	}
	
	private void qosPrecedenceNumberBox_LostFocus(object sender, EventArgs e)
	{
	    // The precedence box and the D, T, R box share qosBitRange. Their one-digit MaxLength,
	    // with negatives disallowed, limits typing to 0 through 9 before clamping.
	    ushort temp = qosPrecedenceNumberBox.Value;
	    if(temp < DeviceNetworkPacketsSetup.qosBitRange.min) qosPrecedenceNumberBox.Value = DeviceNetworkPacketsSetup.qosBitRange.min;
	    if(temp > DeviceNetworkPacketsSetup.qosBitRange.max) qosPrecedenceNumberBox.Value = DeviceNetworkPacketsSetup.qosBitRange.max;
	    
	    //little ackward, but taking advantage of previous lines
	    data.QosPrecendenceBits = qosPrecedenceNumberBox.Value;
	}
	
	private void qosDTRNumberBox_LostFocus(object sender, EventArgs e)
	{
	    ushort temp = qosDTRNumberBox.Value;
	    if(temp < DeviceNetworkPacketsSetup.qosBitRange.min) qosDTRNumberBox.Value = DeviceNetworkPacketsSetup.qosBitRange.min;
	    if(temp > DeviceNetworkPacketsSetup.qosBitRange.max) qosDTRNumberBox.Value = DeviceNetworkPacketsSetup.qosBitRange.max;
	    
	    //little ackward, but taking advantage of previous lines
	    data.QosDTRBits = qosDTRNumberBox.Value;
	}

	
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
	    this.qosPrecedenceNumberBox = new TSM.GUI.NumberBox();
	    this.label3 = new System.Windows.Forms.Label();
	    this.label2 = new System.Windows.Forms.Label();
	    this.packetDelayNumberBox = new TSM.GUI.NumberBox();
	    this.label1 = new System.Windows.Forms.Label();
	    this.packetsSetupGroupBox = new System.Windows.Forms.GroupBox();
	    this.qosDTRNumberBox = new TSM.GUI.NumberBox();
	    this.packetsSetupGroupBox.SuspendLayout();
	    this.SuspendLayout();
	    // 
	    // qosPrecedenceNumberBox
	    // 
	    this.qosPrecedenceNumberBox.AllowNegatives = false;
	    this.qosPrecedenceNumberBox.IntValue = 0;
	    this.qosPrecedenceNumberBox.Location = new System.Drawing.Point(165, 45);
	    this.qosPrecedenceNumberBox.MaxLength = 1;
	    this.qosPrecedenceNumberBox.Name = "qosPrecedenceNumberBox";
	    this.qosPrecedenceNumberBox.SignedValue = 0;
	    this.qosPrecedenceNumberBox.Size = new System.Drawing.Size(31, 20);
	    this.qosPrecedenceNumberBox.TabIndex = 1;
	    this.qosPrecedenceNumberBox.Text = "0";
	    this.qosPrecedenceNumberBox.UIntValue = ((uint)(0u));
	    this.qosPrecedenceNumberBox.Value = 0;
	    this.qosPrecedenceNumberBox.LostFocus += new System.EventHandler(this.qosPrecedenceNumberBox_LostFocus);
	    // 
	    // label3
	    // 
	    this.label3.AutoSize = true;
	    this.label3.Location = new System.Drawing.Point(47, 74);
	    this.label3.Name = "label3";
	    this.label3.Size = new System.Drawing.Size(112, 13);
	    this.label3.TabIndex = 28;
	    this.label3.Text = "QOS: D, T, and R Bits";
	    // 
	    // label2
	    // 
	    this.label2.AutoSize = true;
	    this.label2.Location = new System.Drawing.Point(45, 48);
	    this.label2.Name = "label2";
	    this.label2.Size = new System.Drawing.Size(114, 13);
	    this.label2.TabIndex = 27;
	    this.label2.Text = "QOS: Precedence Bits";
	    // 
	    // packetDelayNumberBox
	    // 
	    this.packetDelayNumberBox.AllowNegatives = false;
	    this.packetDelayNumberBox.IntValue = 0;
	    this.packetDelayNumberBox.Location = new System.Drawing.Point(165, 19);
	    this.packetDelayNumberBox.MaxLength = 2;
	    this.packetDelayNumberBox.Name = "packetDelayNumberBox";
	    this.packetDelayNumberBox.SignedValue = 0;
	    this.packetDelayNumberBox.Size = new System.Drawing.Size(31, 20);
	    this.packetDelayNumberBox.TabIndex = 0;
	    this.packetDelayNumberBox.Text = "0";
	    this.packetDelayNumberBox.UIntValue = ((uint)(0u));
	    this.packetDelayNumberBox.Value = 0;
	    this.packetDelayNumberBox.LostFocus += new System.EventHandler(this.packetDelayNumberBox_LostFocus);
	    // 
	    // label1
	    // 
	    this.label1.AutoSize = true;
	    this.label1.Location = new System.Drawing.Point(8, 22);
	    this.label1.Name = "label1";
	    this.label1.Size = new System.Drawing.Size(151, 13);
	    this.label1.TabIndex = 0;
	    this.label1.Text = "Packet Delay before Playback";
	    // 
	    // packetsSetupGroupBox
	    // 
	    this.packetsSetupGroupBox.Controls.Add(this.qosDTRNumberBox);
	    this.packetsSetupGroupBox.Controls.Add(this.qosPrecedenceNumberBox);
	    this.packetsSetupGroupBox.Controls.Add(this.label3);
	    this.packetsSetupGroupBox.Controls.Add(this.label2);
	    this.packetsSetupGroupBox.Controls.Add(this.packetDelayNumberBox);
	    this.packetsSetupGroupBox.Controls.Add(this.label1);
	    this.packetsSetupGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
	    this.packetsSetupGroupBox.Location = new System.Drawing.Point(0, 0);
	    this.packetsSetupGroupBox.Name = "packetsSetupGroupBox";
	    this.packetsSetupGroupBox.Size = new System.Drawing.Size(208, 104);
	    this.packetsSetupGroupBox.TabIndex = 3;
	    this.packetsSetupGroupBox.TabStop = false;
	    this.packetsSetupGroupBox.Text = "Packets Setup";
	    // 
	    // qosDTRNumberBox
	    // 
	    this.qosDTRNumberBox.AllowNegatives = false;
	    this.qosDTRNumberBox.IntValue = 0;
	    this.qosDTRNumberBox.Location = new System.Drawing.Point(165, 71);
	    this.qosDTRNumberBox.MaxLength = 1;
	    this.qosDTRNumberBox.Name = "qosDTRNumberBox";
	    this.qosDTRNumberBox.SignedValue = 0;
	    this.qosDTRNumberBox.Size = new System.Drawing.Size(31, 20);
	    this.qosDTRNumberBox.TabIndex = 2;
	    this.qosDTRNumberBox.Text = "0";
	    this.qosDTRNumberBox.UIntValue = ((uint)(0u));
	    this.qosDTRNumberBox.Value = 0;
	    this.qosDTRNumberBox.LostFocus += new System.EventHandler(this.qosDTRNumberBox_LostFocus);
	    // 
	    // DeviceNetworkPacketsSetupGUI
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.Controls.Add(this.packetsSetupGroupBox);
	    this.Name = "DeviceNetworkPacketsSetupGUI";
	    this.Size = new System.Drawing.Size(208, 104);
	    this.packetsSetupGroupBox.ResumeLayout(false);
	    this.packetsSetupGroupBox.PerformLayout();
	    this.ResumeLayout(false);
	}
    }
}
