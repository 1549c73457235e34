using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Edits the gain of each microphone input on an associated setup object: the ADHB4's or the
    /// Gen 2's, whose models are the same.
    /// </summary>
    public class ADHB4GainMicrophoneInputSetupGUI : UserControl
    {
        private ADHB4Gen2GainMicrophoneInputSetup _setup;
        private GroupBox microphoneInputGainGroupBox = new GroupBox();
        private GainSlider headsetMicGainSlider;
        private GainSlider rhb1GainSlider;
        private GainSlider rhb2GainSlider;
        private GainSlider rj12DeskMicGainSlider;
        private GainSlider xlrDeskMicGainSlider;

        /// <summary>
        /// Laid out and scaled with the font as the designer-made gain panels beside it are.
        /// </summary>
        public ADHB4GainMicrophoneInputSetupGUI()
        {
            SuspendLayout();
            microphoneInputGainGroupBox.Dock = DockStyle.Fill;
            microphoneInputGainGroupBox.Text = "Microphone Input Gain";
            headsetMicGainSlider = AddSlider("headsetMicGainSlider", "Headset Mic", 20, (sender, newValue) => _setup.HeadsetMicrophone = newValue);
            rhb1GainSlider = AddSlider("rhb1GainSlider", "RHB 1 Mic", 60, (sender, newValue) => _setup.RHB1Microphone = newValue);
            rhb2GainSlider = AddSlider("rhb2GainSlider", "RHB 2 Mic", 100, (sender, newValue) => _setup.RHB2Microphone = newValue);
            rj12DeskMicGainSlider = AddSlider("rj12DeskMicGainSlider", "RJ12 Desk Mic", 140, (sender, newValue) => _setup.RJ12DeskMicrophone = newValue);
            xlrDeskMicGainSlider = AddSlider("xlrDeskMicGainSlider", "XLR Desk Mic", 180, (sender, newValue) => _setup.XLRMicrophone = newValue);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(microphoneInputGainGroupBox);
            Size = new Size(275, 220);
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a labelled slider over the gain range at the given height of the group box.
        /// </summary>
        private GainSlider AddSlider(string name, string text, int top, ValueChangedEventHandler valueChanged)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.SetBounds(3, top, 90, 34);
            GainSlider slider = new GainSlider();
            slider.Name = name;
            slider.Location = new Point(100, top);
            slider.SetRange(ADHB4Gen2GainMicrophoneInputSetup.Boundaries.Minimum, ADHB4Gen2GainMicrophoneInputSetup.Boundaries.Maximum);
            slider.ValueChanged += valueChanged;
            microphoneInputGainGroupBox.Controls.Add(label);
            microphoneInputGainGroupBox.Controls.Add(slider);
            return slider;
        }

        /// <summary>
        /// Must be set before RefreshAll or any slider change.
        /// </summary>
        internal ADHB4Gen2GainMicrophoneInputSetup AssociatedData
        {
            set { _setup = value; }
        }

        internal void RefreshAll()
        {
            headsetMicGainSlider.Value = _setup.HeadsetMicrophone;
            rhb1GainSlider.Value = _setup.RHB1Microphone;
            rhb2GainSlider.Value = _setup.RHB2Microphone;
            rj12DeskMicGainSlider.Value = _setup.RJ12DeskMicrophone;
            xlrDeskMicGainSlider.Value = _setup.XLRMicrophone;
        }
    }
}
