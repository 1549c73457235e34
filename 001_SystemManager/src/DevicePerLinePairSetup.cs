/*
 * Holds one line's pair entries in the entry array, which subclasses must fill because the base
 * constructor stores nothing. The indexer passes index straight to the array. Copy calls each
 * entry's Copy for indexes 0 to NumberOfPairs - 1, so both instances need at least that many
 * non-null slots.
 */
using System;

namespace System_Manager
{
    public abstract class DevicePerLinePairSetup
    {
        #region Variable Declaration
        protected DevicePerLinePairSetupEntry[] entry;
        #endregion


        #region Constructors
        public DevicePerLinePairSetup(int lineNumber, ConfigHandler inConfig)
        {
        }
        #endregion


        #region Properties
        public DevicePerLinePairSetupEntry this[int index]
        {
            get
            {
                return entry[index];
            }
            set
            {
                entry[index] = value;
            }
        }
        #endregion


        #region Copy
        public void Copy(DevicePerLinePairSetup plps)
        {
            for (int pairCounter = 0; pairCounter < NumberOfPairs; pairCounter++)
            {
                this.entry[pairCounter].Copy(plps.entry[pairCounter]);
            }
        }
        #endregion


        #region Abstract Properties
        protected abstract UInt16 NumberOfPairs { get; }
        protected abstract UInt16 NumberOfFunctionTones { get; }
        #endregion
    }
}
