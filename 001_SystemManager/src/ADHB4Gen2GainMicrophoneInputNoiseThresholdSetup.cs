/*
 * Exposes the five microphone input noise threshold fields of a wrapped ADHB4SerializedGainSetup
 * as displayed values, storing nothing itself, so every read and write goes straight to that
 * setup. Each getter multiplies the stored value by Increment and each setter divides by it, so a
 * displayed 3.5 is stored as 7 and read back as 3.5.
 */
namespace System_Manager
{
    class ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup
    {
        private const double Increment = 0.5;

        /// <summary>
        /// Limits in displayed units, which the GUI constructor applies to each of its sliders;
        /// values in this range are stored as 0 to 20.
        /// </summary>
        public struct Boundaries
        {
            public const int Minimum = 0;
            public const int Maximum = 10;
        }

        private ADHB4SerializedGainSetup _setup;

        public ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup(ADHB4SerializedGainSetup setup)
        {
            _setup = setup;
        }

        /// <summary>
        /// Works through the properties, so each value is halved when read from source and doubled
        /// again when written, leaving the stored count unchanged on the target setup.
        /// </summary>
        public void Copy(ADHB4Gen2GainMicrophoneInputNoiseThresholdSetup source)
        {
            HeadsetMicrophone = source.HeadsetMicrophone;
            RHB1Microphone = source.RHB1Microphone;
            RHB2Microphone = source.RHB2Microphone;
            RJ12DeskMicrophone = source.RJ12DeskMicrophone;
            XLRMicrophone = source.XLRMicrophone;

        }

        public double RJ12DeskMicrophone
        {
            get { return (_setup.DeskMicrophoneInputNoiseThreshold * Increment); }
            set { _setup.DeskMicrophoneInputNoiseThreshold = value / Increment; }
        }

        public double HeadsetMicrophone
        {
            get { return (_setup.HeadsetMicrophoneInputNoiseThreshold * Increment); }
            set { _setup.HeadsetMicrophoneInputNoiseThreshold = value / Increment; }
        }

        public double RHB1Microphone
        {
            get { return (_setup.RHB1MicrophoneInputNoiseThreshold * Increment); }
            set { _setup.RHB1MicrophoneInputNoiseThreshold = value / Increment; }
        }

        public double RHB2Microphone
        {
            get { return (_setup.RHB2MicrophoneInputNoiseThreshold * Increment); }
            set { _setup.RHB2MicrophoneInputNoiseThreshold = value / Increment; }
        }

        public double XLRMicrophone
        {
            get { return (_setup.XLRMicrophoneInputNoiseThreshold * Increment); }
            set { _setup.XLRMicrophoneInputNoiseThreshold = value / Increment; }
        }

    }
}
