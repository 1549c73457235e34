using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DevicePerLineTxRxBlockSetup
    {
        #region Variable Declaration
        protected int lineNumber;
        private ConfigHandler config;
        #endregion


        #region Constructors
        public DevicePerLineTxRxBlockSetup(int line, ConfigHandler inConfig)
        {
            lineNumber = line;
            config = inConfig;
        }
        #endregion


        #region Copy
        public void Copy(DevicePerLineTxRxBlockSetup inConfig)
        {
            // The loop bound comes from this instance's NumberOfLines. Each line copies its Rx
            // bit, then its Tx bit, one bit at a time rather than as whole words.
            for (int lineCounter = 0; lineCounter < NumberOfLines; lineCounter++)
            {
                this.SetRxBlock(lineCounter, inConfig.GetRxBlock(lineCounter));
                this.SetTxBlock(lineCounter, inConfig.GetTxBlock(lineCounter));
            }
            this.RxBlockTime = inConfig.RxBlockTime;
        }
        #endregion


        #region Methods
        public void SetTxBlock(int line, bool value)
        {
            UInt16 selection = (UInt16)(1 << line);
            GeneralUtility.SetBoolean(config.RawData, this.TxBlockAddress, value, selection);
        }

        public void SetRxBlock(int line, bool value)
        {
            UInt16 selection = (UInt16)(1 << line);
            GeneralUtility.SetBoolean(config.RawData, this.RxBlockAddress, value, selection);
        }

        public bool GetTxBlock(int line)
        {
            UInt16 selection = (UInt16)(1 << line);
            return GeneralUtility.GetBoolean(config.RawData, this.TxBlockAddress, selection);

        }

        public bool GetRxBlock(int line)
        {
            UInt16 selection = (UInt16)(1 << line);
            return GeneralUtility.GetBoolean(config.RawData, this.RxBlockAddress, selection);
        }
        #endregion


        #region Properties
        /// <summary>
        /// Returns the line number given to the constructor; it is not read from the buffer.
        /// </summary>
        public int Line
        {
            get
            {
                return lineNumber;
            }
        }
        /// <summary>
        /// Stored whole as an unsigned 16-bit value with no mask.
        /// </summary>
        public UInt16 RxBlockTime
        {
            get
            {
                return GeneralUtility.GetUShort(config.RawData, this.RxBlockTimeAddress);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData, this.RxBlockTimeAddress, value);
            }
        }
        #endregion


        #region Abstract Declarations
        protected abstract UInt16 RxBlockAddress { get; }
        protected abstract UInt16 TxBlockAddress { get; }
        protected abstract UInt16 NumberOfLines { get; }
        protected abstract UInt16 RxBlockTimeAddress { get; }
        #endregion
    }
}
