namespace System_Manager
{
    /// <summary>
    /// The microphone input noise thresholds of the ADHB4: the same model as the Gen 2's, over the
    /// ADHB4's gain section.
    /// </summary>
    class ADHB4GainMicrophoneInputNoiseThresholdSetup : ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup
    {
        public ADHB4GainMicrophoneInputNoiseThresholdSetup(ADHB4SerializedGainSetup setup) : base(setup)
        {
        }
    }
}
