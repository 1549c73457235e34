/*
 * Binds five microphone noise-threshold sliders to one setup object in both directions. The
 * constructor gives every slider the same minimum and maximum. The caller must then set
 * AssociatedData, and only after that can RefreshAll push the five stored values into the sliders.
 * Each slider's ValueChanged handler writes its new value back into the matching field of that
 * same object.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager {
    public class ADHB4GainMicrophoneInputNoiseThresholdSetupGUI : UserControl {
        /// <summary>
        /// Null until AssociatedData is set. RefreshAll and every ValueChanged handler dereference
        /// it without a check.
        /// </summary>
        private ADHB4GainMicrophoneInputNoiseThresholdSetup _setup;
        private System.ComponentModel.IContainer components;
        private System_Manager.GainSlider rj12DeskMicGainSlider;
        private System_Manager.GainSlider headsetMicGainSlider;
        private System_Manager.GainSlider xlrDeskMicGainSlider;
        private System_Manager.GainSlider rhb1GainSlider;
        private System_Manager.GainSlider rhb2GainSlider;
        private System.Windows.Forms.GroupBox microphoneInputNoiseThresholdGroupBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        public ADHB4GainMicrophoneInputNoiseThresholdSetupGUI() {
            InitializeComponent();
            // Runs after InitializeComponent, so these ranges apply to sliders that already hold
            // their designer value of 0.
            headsetMicGainSlider.SetRange(ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Minimum, ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Maximum);
            rhb1GainSlider.SetRange(ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Minimum, ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Maximum);
            rhb2GainSlider.SetRange(ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Minimum, ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Maximum);
            rj12DeskMicGainSlider.SetRange(ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Minimum, ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Maximum);
            xlrDeskMicGainSlider.SetRange(ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Minimum, ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.Boundaries.Maximum);
        }

        /// <summary>
        /// Write-only, and setting it does not update the sliders, so a call to RefreshAll has to
        /// follow.
        /// </summary>
        internal ADHB4GainMicrophoneInputNoiseThresholdSetup AssociatedData {
            set => _setup = value;
        }

        /// <summary>
        /// Pairs each slider with its input by field (headset, RHB1, RHB2, RJ12 desk and XLR desk),
        /// in the same pairing the handlers below use.
        /// </summary>
        internal void RefreshAll() {
            headsetMicGainSlider.Value = _setup.HeadsetMicrophone;
            rhb1GainSlider.Value = _setup.RHB1Microphone;
            rhb2GainSlider.Value = _setup.RHB2Microphone;
            rj12DeskMicGainSlider.Value = _setup.RJ12DeskMicrophone;
            xlrDeskMicGainSlider.Value = _setup.XLRMicrophone;
        }

        /// <summary>
        /// Each handler overwrites just one field of _setup with the slider's value, with no range
        /// check of its own.
        /// </summary>
        private void rj12DeskMicGainSlider_ValueChanged(object sender, double newValue) {
            _setup.RJ12DeskMicrophone = newValue;
        }

        private void headsetMicGainSlider_ValueChanged(object sender, double newValue) {
            _setup.HeadsetMicrophone = newValue;
        }

        private void xlrDeskMicGainSlider_ValueChanged(object sender, double newValue) {
            _setup.XLRMicrophone = newValue;
        }

        private void rhb1GainSlider_ValueChanged(object sender, double newValue) {
            _setup.RHB1Microphone = newValue;
        }

        private void rhb2GainSlider_ValueChanged(object sender, double newValue) {
            _setup.RHB2Microphone = newValue;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each slider's Value is set to 0 before its ValueChanged handler is attached, so that
        /// initial value never reaches _setup, which is still null at this point.
        /// </summary>
        private void InitializeComponent() {
            this.rj12DeskMicGainSlider = new System_Manager.GainSlider();
            this.headsetMicGainSlider = new System_Manager.GainSlider();
            this.xlrDeskMicGainSlider = new System_Manager.GainSlider();
            this.rhb1GainSlider = new System_Manager.GainSlider();
            this.rhb2GainSlider = new System_Manager.GainSlider();
            this.microphoneInputNoiseThresholdGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.microphoneInputNoiseThresholdGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rj12DeskMicGainSlider
            // 
            this.rj12DeskMicGainSlider.Location = new System.Drawing.Point(100, 140);
            this.rj12DeskMicGainSlider.Name = "rj12DeskMicGainSlider";
            this.rj12DeskMicGainSlider.Size = new System.Drawing.Size(170, 34);
            this.rj12DeskMicGainSlider.TabIndex = 4;
            this.rj12DeskMicGainSlider.Value = 0D;
            this.rj12DeskMicGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.rj12DeskMicGainSlider_ValueChanged);
            // 
            // headsetMicGainSlider
            // 
            this.headsetMicGainSlider.Location = new System.Drawing.Point(100, 20);
            this.headsetMicGainSlider.Name = "headsetMicGainSlider";
            this.headsetMicGainSlider.Size = new System.Drawing.Size(170, 34);
            this.headsetMicGainSlider.TabIndex = 1;
            this.headsetMicGainSlider.Value = 0D;
            this.headsetMicGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.headsetMicGainSlider_ValueChanged);
            // 
            // xlrDeskMicGainSlider
            // 
            this.xlrDeskMicGainSlider.Location = new System.Drawing.Point(100, 180);
            this.xlrDeskMicGainSlider.Name = "xlrDeskMicGainSlider";
            this.xlrDeskMicGainSlider.Size = new System.Drawing.Size(170, 34);
            this.xlrDeskMicGainSlider.TabIndex = 5;
            this.xlrDeskMicGainSlider.Value = 0D;
            this.xlrDeskMicGainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.xlrDeskMicGainSlider_ValueChanged);
            // 
            // rhb1GainSlider
            // 
            this.rhb1GainSlider.Location = new System.Drawing.Point(100, 60);
            this.rhb1GainSlider.Name = "rhb1GainSlider";
            this.rhb1GainSlider.Size = new System.Drawing.Size(170, 34);
            this.rhb1GainSlider.TabIndex = 2;
            this.rhb1GainSlider.Value = 0D;
            this.rhb1GainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.rhb1GainSlider_ValueChanged);
            // 
            // rhb2GainSlider
            // 
            this.rhb2GainSlider.Location = new System.Drawing.Point(100, 100);
            this.rhb2GainSlider.Name = "rhb2GainSlider";
            this.rhb2GainSlider.Size = new System.Drawing.Size(170, 34);
            this.rhb2GainSlider.TabIndex = 3;
            this.rhb2GainSlider.Value = 0D;
            this.rhb2GainSlider.ValueChanged += new System_Manager.ValueChangedEventHandler(this.rhb2GainSlider_ValueChanged);
            // 
            // microphoneInputNoiseThresholdGroupBox
            // 
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.label4);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.label5);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.rhb2GainSlider);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.rhb1GainSlider);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.label3);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.xlrDeskMicGainSlider);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.label2);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.headsetMicGainSlider);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.label1);
            this.microphoneInputNoiseThresholdGroupBox.Controls.Add(this.rj12DeskMicGainSlider);
            this.microphoneInputNoiseThresholdGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.microphoneInputNoiseThresholdGroupBox.Location = new System.Drawing.Point(0, 0);
            this.microphoneInputNoiseThresholdGroupBox.Name = "microphoneInputNoiseThresholdGroupBox";
            this.microphoneInputNoiseThresholdGroupBox.Size = new System.Drawing.Size(275, 223);
            this.microphoneInputNoiseThresholdGroupBox.TabIndex = 1;
            this.microphoneInputNoiseThresholdGroupBox.TabStop = false;
            this.microphoneInputNoiseThresholdGroupBox.Text = "Microphone Input Noise Threshold";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 186);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "XLR Desk Mic";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "RJ12 Desk Mic";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "RHB 2 Mic";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "RHB 1 Mic";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Headset Mic";
            // 
            // ADHB4GainMicrophoneInputNoiseThresholdSetupGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.microphoneInputNoiseThresholdGroupBox);
            this.Name = "ADHB4GainMicrophoneInputNoiseThresholdSetupGUI";
            this.Size = new System.Drawing.Size(275, 223);
            this.microphoneInputNoiseThresholdGroupBox.ResumeLayout(false);
            this.microphoneInputNoiseThresholdGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
