namespace System_Manager
{
	public partial class ADHB4GainRecorderOutputGainSetupGUI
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
			this.recorderOutputGroupBox = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.unselectRecordVolumeGainSlider = new System_Manager.GainSlider();
			this.label1 = new System.Windows.Forms.Label();
			this.commonRecorderVolumeGainSlider = new System_Manager.GainSlider();
			this.recorderOutputGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// recorderOutputGroupBox
			// 
			this.recorderOutputGroupBox.Controls.Add(this.label2);
			this.recorderOutputGroupBox.Controls.Add(this.unselectRecordVolumeGainSlider);
			this.recorderOutputGroupBox.Controls.Add(this.label1);
			this.recorderOutputGroupBox.Controls.Add(this.commonRecorderVolumeGainSlider);
			this.recorderOutputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.recorderOutputGroupBox.Location = new System.Drawing.Point(0, 0);
			this.recorderOutputGroupBox.Name = "recorderOutputGroupBox";
			this.recorderOutputGroupBox.Size = new System.Drawing.Size(275, 106);
			this.recorderOutputGroupBox.TabIndex = 0;
			this.recorderOutputGroupBox.TabStop = false;
			this.recorderOutputGroupBox.Text = "Recorder Output Gains";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 34);
			this.label2.TabIndex = 11;
			this.label2.Text = "Unselect Record Vol";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// unselectRecordVolumeGainSlider
			// 
			this.unselectRecordVolumeGainSlider.Location = new System.Drawing.Point(100, 59);
			this.unselectRecordVolumeGainSlider.Name = "unselectRecordVolumeGainSlider";
			this.unselectRecordVolumeGainSlider.Size = new System.Drawing.Size(170, 34);
			this.unselectRecordVolumeGainSlider.TabIndex = 10;
			this.unselectRecordVolumeGainSlider.Value = 0D;
			this.unselectRecordVolumeGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.unselectRecordVolumeGainSlider_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 34);
			this.label1.TabIndex = 9;
			this.label1.Text = "Common Record Vol";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// commonRecorderVolumeGainSlider
			// 
			this.commonRecorderVolumeGainSlider.Location = new System.Drawing.Point(100, 19);
			this.commonRecorderVolumeGainSlider.Name = "commonRecorderVolumeGainSlider";
			this.commonRecorderVolumeGainSlider.Size = new System.Drawing.Size(170, 34);
			this.commonRecorderVolumeGainSlider.TabIndex = 8;
			this.commonRecorderVolumeGainSlider.Value = 0D;
			this.commonRecorderVolumeGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.commonRecorderVolumeGainSlider_ValueChanged);
			// 
			// ADHB4GainRecorderOutputGainSetupGUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.recorderOutputGroupBox);
			this.Name = "ADHB4GainRecorderOutputGainSetupGUI";
			this.Size = new System.Drawing.Size(275, 106);
			this.recorderOutputGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private ADHB4GainRecorderOutputGainSetup _setup;
		private System.Windows.Forms.GroupBox recorderOutputGroupBox;
		private System.Windows.Forms.Label label2;
		private GainSlider unselectRecordVolumeGainSlider;
		private System.Windows.Forms.Label label1;
		private GainSlider commonRecorderVolumeGainSlider;

	}
}
