using System;

namespace System_Manager
{
    /// <summary>
    /// One pair's function-tone selections, packed as one bit per tone in a single word at
    /// PairsAddress.
    /// </summary>
    public abstract class DevicePerLinePairSetupEntry
    {
        #region Variable Declaration
        protected int lineNumber;
        protected int pairNumber;
        private ConfigHandler config;
        #endregion


        #region Constructors
        public DevicePerLinePairSetupEntry(int line, int pair, ConfigHandler inConfig)
        {
            lineNumber = line;
            pairNumber = pair;
            config = inConfig;
        }
        #endregion


        #region Properties
        /// <summary>
        /// Bit n of the stored word maps to element n. For example, with four tones a stored 0x0009
        /// reads as {true, false, false, true}.
        /// </summary>
        public bool[] Pair
        {
            get
            {
                bool[] bPair = new bool[NumberOfFunctionTones];
                UInt16 value = GeneralUtility.GetUShort(config.RawData, this.PairsAddress);
                UInt16 counter;
                for (int nFunctionTone = 0; nFunctionTone < NumberOfFunctionTones; nFunctionTone++)
                {
                    counter = (UInt16)(1 << nFunctionTone);
                    bPair[nFunctionTone] = (counter & value) != 0;
                }

                return bPair;
            }
            set
            {
                // Builds the whole word from scratch, so any bits above NumberOfFunctionTones end
                // up cleared. The value array must have at least NumberOfFunctionTones elements.
                UInt16 result = 0;
                UInt16 counter;

                //value is typically a 4-digit binary number such as "1001" 
                //to find the current decimal value of this function use the following equation:
                //sum( (1 to nth digit of value) * 2 ^ nth element in associated array) 

                //to find the new value to set the string to, use the following equation:
                //for every element ONLY assign to result if value = 1
                //result = sum( 2 ^ nFunctionTone )
                for (int nFunctionTone = 0; nFunctionTone < NumberOfFunctionTones; nFunctionTone++)
                {
                    counter = (UInt16)(1 << nFunctionTone);
                    if (value[nFunctionTone]) result += counter;
                }

                GeneralUtility.SetUShort(config.RawData, this.PairsAddress, result);
            }
        }

        /// <summary>
        /// Sets the desired index of the pair line.
        /// </summary>
        /// <param name="functionTone">The desired function tone 0-3.</param>
        /// <param name="bEnabled">Determines whether or not the pair is set
        /// to this index.</param>
        public void SetPairOnFunctionTone(int functionTone, bool bEnabled)
        {
            // Clear bit by default
            UInt16 result = 0;

            // Get function tone that boolean value mask will be applied to
            UInt16 counter = (UInt16)(1 << functionTone);

            // Assign to result if desired value is true
            if (bEnabled)
            {
                result += counter;
            }

            // Set tone to new value specified
            GeneralUtility.SetUShort(config.RawData, this.PairsAddress, result, counter, 0);
        }
        #endregion

        #region Copy
        /// <summary>
        /// Copies the whole bit set in one word write through the Pair setter.
        /// </summary>
        public void Copy(DevicePerLinePairSetupEntry inConfig)
        {
            this.Pair = inConfig.Pair;
        }
        #endregion


        #region Abstract Properties
        protected abstract UInt16 PairsAddress { get; }
        protected abstract UInt16 NumberOfFunctionTones { get; }
        protected abstract UInt16 NumberOfPairs { get; }
        #endregion
    }
}
