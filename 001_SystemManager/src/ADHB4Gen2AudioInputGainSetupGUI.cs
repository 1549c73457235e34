/*
 * Shows the left and right aux audio input gains as two sliders and writes each slider change
 * straight into an attached ADHB4Gen2GainAudioInputGainSetup. The caller assigns AssociatedData
 * and then calls RefreshAll to load the current values. Both RefreshAll and the slider handlers
 * dereference the attached setup, so neither works before it is assigned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace System_Manager
{
    public partial class ADHB4Gen2AudioInputGainSetupGUI : UserControl
    {
        #region Construction

        public ADHB4Gen2AudioInputGainSetupGUI()
        {
            InitializeComponent();

            // Both sliders share the -12 to 20 range declared on the setup class, in the same
            // units its gain properties read and write.
            leftInputGainSlider.SetRange(
                    ADHB4Gen2GainAudioInputGainSetup.Input.Boundaries.Minimum,
                    ADHB4Gen2GainAudioInputGainSetup.Input.Boundaries.Maximum);
            rightInputGainSlider.SetRange(
                    ADHB4Gen2GainAudioInputGainSetup.Input.Boundaries.Minimum,
                    ADHB4Gen2GainAudioInputGainSetup.Input.Boundaries.Maximum);
        }

        #endregion

        #region External Methods and Properties

        internal ADHB4Gen2GainAudioInputGainSetup AssociatedData
        {
            set { _setup = value; }
        }

        internal void RefreshAll()
        {
            leftInputGainSlider.Value = _setup.AuxAudioLeftInput;
            rightInputGainSlider.Value = _setup.AuxAudioRightInput;
        }

        #endregion

        #region Internal Events and Methods

        private void leftInputGainSlider_ValueChanged(Object sender, Double newValue)
        {
            _setup.AuxAudioLeftInput = newValue;
        }

        private void rightInputGainSlider_ValueChanged(object sender, Double newValue)
        {
            _setup.AuxAudioRightInput = newValue;
        }

        #endregion

        #region Private Parts

        ADHB4Gen2GainAudioInputGainSetup _setup;

        #endregion
    }
}
