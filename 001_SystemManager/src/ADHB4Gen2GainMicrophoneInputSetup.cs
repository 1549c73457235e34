/*
 * Exposes the five microphone input gain fields of a wrapped ADHB4SerializedGainSetup in decibels,
 * storing nothing itself. Each getter multiplies the stored count by Increment and each setter
 * divides by it, so 6 dB is stored as 12 and -1.5 dB as -3.
 */
namespace System_Manager
{
    /// <summary>
    /// Uses the same serialized gain setup type as the noise threshold class, but it reads
    /// and writes the gain fields instead.
    /// </summary>
    class ADHB4Gen2GainMicrophoneInputSetup
    {
        private const double Increment = 0.5;       //  dB

        /// <summary>
        /// Values in this range are stored as counts from -24 to 40 after division by the 0.5 dB
        /// step.
        /// </summary>
        public struct Boundaries
        {
            public const int Minimum = -12;        //  dB
            public const int Maximum = 20;         //  dB
        }

        private ADHB4SerializedGainSetup _setup;

        public ADHB4Gen2GainMicrophoneInputSetup(ADHB4SerializedGainSetup setup)
        {
            _setup = setup;
        }

        /// <summary>
        /// Goes through the properties, so each dB value read from source is converted back into a
        /// stored count on this object's setup.
        /// </summary>
        public void Copy(ADHB4Gen2GainMicrophoneInputSetup source)
        {
            HeadsetMicrophone = source.HeadsetMicrophone;
            RHB1Microphone = source.RHB1Microphone;
            RHB2Microphone = source.RHB2Microphone;
            RJ12DeskMicrophone = source.RJ12DeskMicrophone;
            XLRMicrophone = source.XLRMicrophone;

        }

        public double RJ12DeskMicrophone
        {
            get { return (_setup.DeskMicrophone * Increment); }
            set { _setup.DeskMicrophone = value / Increment; }
        }

        public double HeadsetMicrophone
        {
            get { return (_setup.HeadsetMicrophone * Increment); }
            set { _setup.HeadsetMicrophone = value / Increment; }
        }

        public double RHB1Microphone
        {
            get { return (_setup.RHB1Microphone * Increment); }
            set { _setup.RHB1Microphone = value / Increment; }
        }

        public double RHB2Microphone
        {
            get { return (_setup.RHB2Microphone * Increment); }
            set { _setup.RHB2Microphone = value / Increment; }
        }

        public double XLRMicrophone
        {
            get { return (_setup.XLRMicrophone * Increment); }
            set { _setup.XLRMicrophone = value / Increment; }
        }

    }
}
