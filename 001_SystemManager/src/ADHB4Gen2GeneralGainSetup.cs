namespace System_Manager
{
    /// <summary>
    /// The gain setups of the ADHB4 Gen 2. All of them are views over its one serialized gain
    /// section; the NENA and recorder output gains are the ADHB4's.
    /// </summary>
    public class ADHB4Gen2GeneralGainSetup
    {
        public ADHB4Gen2GeneralGainSetup(ADHB4Gen2SerializedGainSetup setup)
        {
            InputGain = new ADHB4Gen2GainAudioInputGainSetup(setup);
            MicrophoneInputGain = new ADHB4Gen2GainMicrophoneInputSetup(setup);
            MicrophoneInputNoiseThreshold = new ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup(setup);
            NENAGain = new ADHB4GainNENAGainSetup(setup);
            RecorderOutputGain = new ADHB4GainRecorderOutputGainSetup(setup);
        }

        internal ADHB4Gen2GainAudioInputGainSetup InputGain { get; private set; }

        internal ADHB4Gen2GainMicrophoneInputSetup MicrophoneInputGain { get; private set; }

        internal ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup MicrophoneInputNoiseThreshold { get; private set; }

        internal ADHB4GainNENAGainSetup NENAGain { get; private set; }

        internal ADHB4GainRecorderOutputGainSetup RecorderOutputGain { get; private set; }
    }
}
