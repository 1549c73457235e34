/*
 * Tells the shared Tx/Rx block setup that the IP2002 has two lines, and where each line's receive
 * block, transmit block and receive-block time are stored in the IP2002 memory map.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002PerLineTxRxBlockSetup : DevicePerLineTxRxBlockSetup
    {
        public IP2002PerLineTxRxBlockSetup(int line, ConfigHandler inConfig) : base(line, inConfig) { }

        protected override UInt16 NumberOfLines
        {
            get { return 0x0002; }
        }

        /// <summary>
        /// Each table is indexed by lineNumber, which must lie inside that table's range.
        /// </summary>
        protected override ushort RxBlockAddress
        {
            get { return IP2002MemoryMap.PerLine.TxRxBlock.rxBlock[lineNumber]; }
        }

        protected override ushort TxBlockAddress
        {
            get { return IP2002MemoryMap.PerLine.TxRxBlock.txBlock[lineNumber]; }
        }

        protected override ushort RxBlockTimeAddress
        {
            get { return IP2002MemoryMap.PerLine.TxRxBlock.rxBlockTime[lineNumber]; }
        }
    }
}
