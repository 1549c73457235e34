namespace System_Manager
{
    partial class ADHB4Gen2AudioInputGainSetupGUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.audioInputGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rightInputGainSlider = new System_Manager.GainSlider();
            this.leftInputGainSlider = new System_Manager.GainSlider();
            this.audioInputGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // audioInputGroupBox
            // 
            this.audioInputGroupBox.Controls.Add(this.label2);
            this.audioInputGroupBox.Controls.Add(this.label1);
            this.audioInputGroupBox.Controls.Add(this.rightInputGainSlider);
            this.audioInputGroupBox.Controls.Add(this.leftInputGainSlider);
            this.audioInputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.audioInputGroupBox.Location = new System.Drawing.Point(0, 0);
            this.audioInputGroupBox.Name = "audioInputGroupBox";
            this.audioInputGroupBox.Size = new System.Drawing.Size(275, 106);
            this.audioInputGroupBox.TabIndex = 0;
            this.audioInputGroupBox.TabStop = false;
            this.audioInputGroupBox.Text = "Aux Audio Input Gains";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 34);
            this.label2.TabIndex = 11;
            this.label2.Text = "Aux Audio Right Input";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 34);
            this.label1.TabIndex = 10;
            this.label1.Text = "Aux Audio Left Input";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightInputGainSlider
            // 
            this.rightInputGainSlider.Location = new System.Drawing.Point(100, 59);
            this.rightInputGainSlider.Name = "rightInputGainSlider";
            this.rightInputGainSlider.Size = new System.Drawing.Size(170, 34);
            this.rightInputGainSlider.TabIndex = 6;
            this.rightInputGainSlider.Value = 0D;
            this.rightInputGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.rightInputGainSlider_ValueChanged);
            // 
            // leftInputGainSlider
            // 
            this.leftInputGainSlider.Location = new System.Drawing.Point(100, 19);
            this.leftInputGainSlider.Name = "leftInputGainSlider";
            this.leftInputGainSlider.Size = new System.Drawing.Size(170, 34);
            this.leftInputGainSlider.TabIndex = 4;
            this.leftInputGainSlider.Value = 0D;
            this.leftInputGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.leftInputGainSlider_ValueChanged);
            // 
            // ADHB4Gen2AudioInputGainSetupGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.audioInputGroupBox);
            this.Name = "ADHB4Gen2AudioInputGainSetupGUI";
            this.Size = new System.Drawing.Size(275, 106);
            this.audioInputGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox audioInputGroupBox;
        private GainSlider rightInputGainSlider;
        private GainSlider leftInputGainSlider;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
