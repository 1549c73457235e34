namespace System_Manager
{
	public partial class ADHB4GainSetupGUI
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
			this.recorderOutput = new ADHB4GainRecorderOutputGainSetupGUI();
			this.nenaGain = new ADHB4GainNENAGainSetupGUI();
			this.microphoneInputGain = new ADHB4GainMicrophoneInputSetupGUI();
			this.microphoneInputNoiseThreshold = new System_Manager.ADHB4GainMicrophoneInputNoiseThresholdSetupGUI();
			this.SuspendLayout();
			// 
			// recorderOutput
			// 
			this.recorderOutput.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.recorderOutput.Location = new System.Drawing.Point(284, 229);
			this.recorderOutput.Name = "recorderOutput";
			this.recorderOutput.Size = new System.Drawing.Size(275, 108);
			this.recorderOutput.TabIndex = 2;
			// 
			// nenaGain
			// 
			this.nenaGain.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.nenaGain.Location = new System.Drawing.Point(3, 229);
			this.nenaGain.Name = "nenaGain";
			this.nenaGain.Size = new System.Drawing.Size(275, 108);
			this.nenaGain.TabIndex = 1;
			// 
			// microphoneInputGain
			// 
			this.microphoneInputGain.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.microphoneInputGain.Location = new System.Drawing.Point(3, 3);
			this.microphoneInputGain.Name = "microphoneInputGain";
			this.microphoneInputGain.Size = new System.Drawing.Size(275, 220);
			this.microphoneInputGain.TabIndex = 0;
			// 
			// microphoneInputNoiseThreshold
			// 
			this.microphoneInputNoiseThreshold.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.microphoneInputNoiseThreshold.Location = new System.Drawing.Point(284, 4);
			this.microphoneInputNoiseThreshold.Name = "microphoneInputNoiseThreshold";
			this.microphoneInputNoiseThreshold.Size = new System.Drawing.Size(275, 219);
			this.microphoneInputNoiseThreshold.TabIndex = 3;
			// 
			// ADHB4GainSetupGUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.microphoneInputNoiseThreshold);
			this.Controls.Add(this.recorderOutput);
			this.Controls.Add(this.nenaGain);
			this.Controls.Add(this.microphoneInputGain);
			this.Name = "ADHB4GainSetupGUI";
			this.Size = new System.Drawing.Size(563, 344);
			this.ResumeLayout(false);

		}

		#endregion

		private ADHB4GainMicrophoneInputSetupGUI microphoneInputGain;
		private ADHB4GainNENAGainSetupGUI nenaGain;
		private ADHB4GainRecorderOutputGainSetupGUI recorderOutput;
		private ADHB4GainMicrophoneInputNoiseThresholdSetupGUI microphoneInputNoiseThreshold;
	}
}
