/*
 * Presents the aux left and right input gains of a serialized gain setup in half-step units,
 * converting on each read and write through these properties.
 */
using System;
using System.Runtime.CompilerServices;

namespace System_Manager
{
    class ADHB4Gen2GainAudioInputGainSetup
    {
        /// <summary>
        /// For example, a stored value of 5 reads as 2.5, and setting 3.5 stores 7.
        /// </summary>
        private const double Increment = 0.5;

        public struct Input
        {
            public struct Boundaries
            {
                public const Int32 Minimum = -12;
                public const Int32 Maximum = 20;
            };
        };

        public ADHB4Gen2GainAudioInputGainSetup(ADHB4Gen2SerializedGainSetup setup)
        {
            _setup = setup;
        }

        /// <summary>
        /// Copies the values into this wrapper's own serialized setup through the setters, rather
        /// than sharing the source's object.
        /// </summary>
        public void Copy(ADHB4Gen2GainAudioInputGainSetup source)
        {
            AuxAudioLeftInput = source.AuxAudioLeftInput;
            AuxAudioRightInput = source.AuxAudioRightInput;
        }


        public Double AuxAudioLeftInput
        {
            get { return _setup.AuxAudioLeft * Increment; }
            set { _setup.AuxAudioLeft = value / Increment; }
        }

        public Double AuxAudioRightInput
        {
            get { return _setup.AuxAudioRight * Increment; }
            set { _setup.AuxAudioRight = value / Increment; }
        }

        ADHB4Gen2SerializedGainSetup _setup;
    }
}
