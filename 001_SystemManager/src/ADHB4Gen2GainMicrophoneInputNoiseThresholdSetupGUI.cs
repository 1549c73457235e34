/*
 * Binds five GainSlider controls to one ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup.
 * RefreshAll pushes its values into the sliders, and each slider's ValueChanged handler writes the
 * new value back through the matching property. AssociatedData must be assigned before RefreshAll
 * runs or any slider reports a change, because both paths dereference _setup and a null one throws
 * NullReferenceException.
 */
namespace System_Manager
{
    public partial class ADHB4Gen2GainMicrophoneInputNoiseThresholdSetupGUI
    {
        private ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup _setup;

        /// <summary>
        /// Write-only, and assigning it does not update the sliders, so call RefreshAll afterwards
        /// to show the new data.
        /// </summary>
        internal ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup AssociatedData { set { _setup = value; } }

        internal void RefreshAll()
        {
            headsetMicGainSlider.Value = _setup.HeadsetMicrophone;
            rhb1GainSlider.Value = _setup.RHB1Microphone;
            rhb2GainSlider.Value = _setup.RHB2Microphone;
            rj12DeskMicGainSlider.Value = _setup.RJ12DeskMicrophone;
            xlrDeskMicGainSlider.Value = _setup.XLRMicrophone;
            return;
        }

        private void rj12DeskMicGainSlider_ValueChanged(object sender, double newValue)
        {
            _setup.RJ12DeskMicrophone = newValue;
        }

        private void headsetMicGainSlider_ValueChanged(object sender, double newValue)
        {
            _setup.HeadsetMicrophone = newValue;
        }

        private void xlrDeskMicGainSlider_ValueChanged(object sender, double newValue)
        {
            _setup.XLRMicrophone = newValue;
        }

        private void rhb1GainSlider_ValueChanged(object sender, double newValue)
        {
            _setup.RHB1Microphone = newValue;
        }

        private void rhb2GainSlider_ValueChanged(object sender, double newValue)
        {
            _setup.RHB2Microphone = newValue;
        }

    }
}
