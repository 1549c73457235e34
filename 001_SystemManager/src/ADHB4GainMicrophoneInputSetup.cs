namespace System_Manager
{
    /// <summary>
    /// The microphone input gains of the ADHB4: the same model as the Gen 2's, over the ADHB4's
    /// gain section.
    /// </summary>
    class ADHB4GainMicrophoneInputSetup : ADHB4Gen2GainMicrophoneInputSetup
    {
        public ADHB4GainMicrophoneInputSetup(ADHB4SerializedGainSetup setup) : base(setup)
        {
        }
    }
}
