namespace Cyvavex.CAS.Common.Utilities
{
    /// <summary>
    /// Table-driven CRC-32, most significant bit first, starting from zero with no reflection and
    /// no final XOR.
    /// </summary>
    public class ChecksumGenerator
    {
        /// <summary>
        /// CRC lookup table.
        /// </summary>
        private uint[] crcTable;
        /// <summary>
        /// CRC polynomial.
        /// </summary>
        private const uint polynomial = 0x04c11db7;
        /// <summary>
        /// CRC table size.
        /// </summary>
        private const int crcTableSize = 256;
        /// <summary>
        /// Generate CRC table.
        /// </summary>
        public ChecksumGenerator()
        {
            GenerateCRCTable();
        }
        /// <summary>
        /// Initializes the CRC lookup table. 
        /// </summary>
        private void GenerateCRCTable()
        {
            crcTable = new uint[crcTableSize];
            uint crc = 0;
            for (uint dividend = 0; dividend < crcTableSize; dividend++)
            {
                // Each entry is the remainder for one byte placed in the top eight bits; for
                // example entry 1 comes out as 0x04C11DB7.
                crc = dividend << 24;
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 0x80000000) != 0)
                    {
                        crc = (crc << 1) ^ polynomial;
                    }
                    else
                    {
                        crc <<= 1;
                    }
                }
                crcTable[dividend] = crc;
            }
        }
        /// <summary>
        /// Returns a 32bit checksum of input data.
        /// </summary>
        /// <param name="data">Data of WHICH to take CRC.</param>
        /// <param name="dataLength">Length of data.</param> 
        /// <returns>32 bit crc of input data.</returns>
        public uint GenerateChecksum(byte[] data, uint dataLength)
        {
            int dataIndex = 0;
            uint crctemp;
            uint crc = 0;
            // dataLength must not exceed data.Length or indexing throws; a length of zero returns
            // the starting value unchanged.
            for (int count = 0; count < dataLength; count++)
            {
                crctemp = (((crc >> 24) ^ data[dataIndex++]) & 0xff);
                crc = (crc << 8) ^ crcTable[crctemp];
            }
            return crc;
        }
        /// <summary>
        /// Continues a CRC across chunks: pass the previous return value as ongoingAccumulator.
        /// Passing 0 gives the same result as the two-argument overload.
        /// </summary>
        public uint GenerateChecksum(byte[] data, uint dataLength, uint ongoingAccumulator)
        {
            int dataIndex = 0;
            uint crctemp;
            uint crc = ongoingAccumulator;
            for (int count = 0; count < dataLength; count++)
            {
                crctemp = (((crc >> 24) ^ data[dataIndex++]) & 0xff);
                crc = (crc << 8) ^ crcTable[crctemp];
            }
            return crc;
        }
        public uint GenerateChecksum(byte[] data)
        {
            return GenerateChecksum(data, (uint)data.Length);
        }
    }
}
