namespace System_Manager
{
	public partial class ADHB4GainNENAGainSetupGUI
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
			this.nenaGainGroupBox = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.nenaOutputGainSlider = new System_Manager.GainSlider();
			this.nenaInputGainSlider = new System_Manager.GainSlider();
			this.nenaGainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// nenaGainGroupBox
			// 
			this.nenaGainGroupBox.Controls.Add(this.label2);
			this.nenaGainGroupBox.Controls.Add(this.nenaOutputGainSlider);
			this.nenaGainGroupBox.Controls.Add(this.label1);
			this.nenaGainGroupBox.Controls.Add(this.nenaInputGainSlider);
			this.nenaGainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nenaGainGroupBox.Location = new System.Drawing.Point(0, 0);
			this.nenaGainGroupBox.Name = "nenaGainGroupBox";
			this.nenaGainGroupBox.Size = new System.Drawing.Size(275, 106);
			this.nenaGainGroupBox.TabIndex = 0;
			this.nenaGainGroupBox.TabStop = false;
			this.nenaGainGroupBox.Text = "NENA Gains";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "NENA Output";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "NENA Input";
			// 
			// nenaOutputGainSlider
			// 
			this.nenaOutputGainSlider.Location = new System.Drawing.Point(100, 59);
			this.nenaOutputGainSlider.Name = "nenaOutputGainSlider";
			this.nenaOutputGainSlider.Size = new System.Drawing.Size(170, 34);
			this.nenaOutputGainSlider.TabIndex = 6;
			this.nenaOutputGainSlider.Value = 0D;
			this.nenaOutputGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.nenaOutputGainSlider_ValueChanged);
			// 
			// nenaInputGainSlider
			// 
			this.nenaInputGainSlider.Location = new System.Drawing.Point(100, 19);
			this.nenaInputGainSlider.Name = "nenaInputGainSlider";
			this.nenaInputGainSlider.Size = new System.Drawing.Size(170, 34);
			this.nenaInputGainSlider.TabIndex = 4;
			this.nenaInputGainSlider.Value = 0D;
			this.nenaInputGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.nenaInputGainSlider_ValueChanged);
			// 
			// ADHB4GainNENAGainSetupGUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.nenaGainGroupBox);
			this.Name = "ADHB4GainNENAGainSetupGUI";
			this.Size = new System.Drawing.Size(275, 106);
			this.nenaGainGroupBox.ResumeLayout(false);
			this.nenaGainGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private ADHB4GainNENAGainSetup _setup;
		private System.Windows.Forms.GroupBox nenaGainGroupBox;
		private System.Windows.Forms.Label label2;
		private GainSlider nenaOutputGainSlider;
		private System.Windows.Forms.Label label1;
		private GainSlider nenaInputGainSlider;
	}
}
