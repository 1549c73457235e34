using System;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Tells the new value of a GainSlider.
    /// </summary>
    public delegate void ValueChangedEventHandler(object sender, double newValue);

    /// <summary>
    /// A gain set with a track bar in steps of 0.5, the step of the gain models, and shown as a
    /// number beside it. A value outside the range is kept as it is, as the models keep it; the
    /// bar then stands at the nearer end.
    /// </summary>
    public class GainSlider : UserControl
    {
        private const double Increment = 0.5;
        private TrackBar trackBar = new TrackBar();
        private Label valueLabel = new Label();
        private double _value;

        /// <summary>
        /// Raised when Value changes, whether the user moved the bar or the code set it.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        public GainSlider()
        {
            trackBar.AutoSize = false;
            trackBar.TickStyle = TickStyle.None;
            trackBar.Dock = DockStyle.Fill;
            trackBar.Scroll += new EventHandler(trackBar_Scroll);
            valueLabel.Dock = DockStyle.Right;
            valueLabel.Width = 40;
            valueLabel.TextAlign = ContentAlignment.MiddleRight;
            Controls.Add(trackBar);
            Controls.Add(valueLabel);
            Size = new Size(170, 34);
            ShowValue();
        }

        /// <summary>
        /// Sets the range of the bar, in the same units as Value.
        /// </summary>
        public void SetRange(int min, int max)
        {
            trackBar.SetRange((int)(min / Increment), (int)(max / Increment));
            ShowValue();
        }

        public double Value
        {
            get { return _value; }
            set
            {
                if (value == _value)
                    return;
                _value = value;
                ShowValue();
                if (ValueChanged != null)
                    ValueChanged(this, value);
            }
        }

        private void ShowValue()
        {
            int position = (int)Math.Round(_value / Increment);
            trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, position));
            valueLabel.Text = _value.ToString("0.0");
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            Value = trackBar.Value * Increment;
        }
    }
}
