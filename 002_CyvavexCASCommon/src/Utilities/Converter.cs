using System.IO;
using System;
using System.Text;
using System.Net;
using NLog;

namespace Cyvavex.CAS.Common.Utilities
{
    /// <summary>
    /// Reads and writes big-endian (network order) fields in byte buffers. The buffer must hold the
    /// whole field past offset, or indexing throws.
    /// </summary>
    public class Converter
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Converts an 2 byte array to unsigned short (16 bit) starting at argument position.
        /// </summary>
        /// <param name="source">Array to get short from.</param>
        /// <returns>16-bit unsigned integer value.</returns>
        public static ushort GetUShort(byte[] source, int offset)
        {
            // BitConverter reads in host order, so the swap yields the big-endian value: bytes 12
            // 34 read as 0x1234.
            return (ushort)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(source, offset));
        }
        /// <summary>
        /// Overloaded. Converts an 2 byte array to unsigned short (16 bit) with a mask starting at argument position.
        /// </summary>
        /// <param name="source">Array to get short from.</param>
        /// <returns>16-bit unsigned integer value.</returns>
        public static ushort GetUShort(byte[] source, int offset, ushort mask, ushort shift)
        {
            // Extracts a bit field; for example mask 0x00F0 and shift 4 on 0x1234 give 3.
            int value = (GetUShort(source, offset) & mask) >> shift;
            // The masked and shifted value never exceeds 65535, so this conversion cannot
            // overflow.
            return Convert.ToUInt16(value);
        }
        /// <summary>
        /// Converts an unsigned short to 2 byte array.
        /// Does byte order conversion.
        /// </summary>
        /// <param name="destination">Destination array</param>
        /// <param name="offset">where to write into destination array</param>
        /// <param name="value">value to convert to array</param>
        public static void SetUShort(byte[] destination, int offset, ushort value)
        {
            byte[] valueArray;
            // The cast to short keeps the bit pattern, so values above 32767 are written
            // unchanged.
            valueArray = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)value));
            for (int count = 0; count < 2; count++)
            {
                destination[offset + count] = valueArray[count];
            }
        }
        /// <summary>
        /// Overloaded. Converts an unsigned short to 2 byte array with mask and shifting.
        /// Does byte order conversion.
        /// </summary>
        /// <param name="destination">Destination array</param>
        /// <param name="offset">where to write into destination array</param>
        /// <param name="value">value to convert to array</param>
        /// <param name="mask">Mask to restrict data</param>
        /// <param name="shift">Shift data left or right</param>
        public static void SetUShort(byte[] destination, int offset, ushort value, ushort mask, ushort shift)
        {
            // Replaces only the bits under mask. Example: word 0x1234, mask 0x00F0, shift 4, value
            // 7 gives 0x1204 after clearing, then 0x1274. Bits of value shifted outside mask are
            // dropped.
            ushort existingValue = GetUShort(destination, offset);
            // Remove the existing value
            ushort maskValue = GetUShort(destination, offset, mask, shift);
            // Subtracting the field's current bits clears exactly those bits, because every one of
            // them is set in existingValue.
            SetUShort(destination, offset, (ushort)(existingValue - (maskValue << shift)));
            // Add the new value
            byte[] addValue = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(value << shift)));
            byte[] MASK = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)mask));
            // Perform AND operation on values and MASK and add it 
            for (int count = 0; count < 2; count++)
            {
                // The cleared word is already back in destination, so OR merges the masked new
                // bits into it.
                destination[offset + count] = (byte)(addValue[count] & MASK[count] | destination[offset + count]);
            }
        }

        /// <summary>
        /// Converts an 2 byte array to signed short (16 bit) starting at argument position.
        /// </summary>
        /// <param name="source">Array to get short from.</param>
        /// <returns>16-bit signed integer value.</returns>
        public static short GetShort(byte[] source, int offset)
        {
            // Words from 0x8000 upward come out negative; bytes FF FE read as -2.
            return (short)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(source, offset));
        }
        /// <summary>
        /// Converts a signed short to 2 byte array.
        /// Does byte order conversion.
        /// </summary>
        /// <param name="destination">Destination array</param>
        /// <param name="offset">where to write into destination array</param>
        /// <param name="value">value to convert to array</param>
        public static void SetShort(byte[] destination, int offset, Int16 value)
        {
            byte[] valueArray;
            valueArray = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
            for (int count = 0; count < 2; count++)
            {
                destination[offset + count] = valueArray[count];
            }
        }

        /// <summary>
        /// Converts an 4 byte array to unsigned integer (32 bit) starting at argument position.
        /// </summary>
        /// <param name="source">Array to get int from.</param>
        /// <returns>32-bit unsigned integer value.</returns>
        public static uint GetUInt(byte[] source, int offset)
        {
            return (uint)IPAddress.NetworkToHostOrder((int)BitConverter.ToUInt32(source, offset));
        }
        /// <summary>
        /// Converts an unsigned int to 4 byte array.
        /// Does byte order conversion.
        /// </summary>
        /// <param name="destination">Destination array</param>
        /// <param name="offset">where to write into destination array</param>
        /// <param name="value">value to convert to array</param>
        public static void SetUInt(byte[] destination, int offset, uint value)
        {
            // The cast to int keeps the bits, so values above int.MaxValue are written unchanged.
            byte[] valueArray = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)value));
            for (int count = 0; count < 4; count++)
            {
                destination[offset + count] = valueArray[count];
            }
        }
  
        /// <summary>
        /// Converts a 4 byte array to signed integer (32 bit) starting at argument position.
        /// </summary>
        /// <param name="source">Array to get int from.</param>
        /// <returns>32-bit signed integer value.</returns>
        public static int GetInt(byte[] source, int offset)
        {
            return IPAddress.NetworkToHostOrder((int)BitConverter.ToUInt32(source, offset));
        }

        /// <summary>
        /// Converts a 4 byte stream to signed integer (32 bit) starting at argument position.
        /// </summary>
        /// <param name="source">stream to get int from.</param>
        /// <returns>32-bit signed integer value.</returns>
        public static int GetInt(Stream stream)
        {
            // The four bytes are taken in the host's own order with no byte-order swap. A short
            // read returns 0.
            int result = 0;
            byte[] buffer = new byte[4];
            if (stream.Read(buffer, 0, 4) == 4)
            {
                result = (int)BitConverter.ToUInt32(buffer, 0);
            }
            return result;
        }

        /// <summary>
        /// Converts a signed int to 4 byte array.
        /// Does byte order conversion.
        /// </summary>
        /// <param name="destination">Destination array</param>
        /// <param name="offset">where to write into destination array</param>
        /// <param name="value">value to convert to array</param>
        public static void SetInt(byte[] destination, int offset, int value)
        {
            byte[] valueArray = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
            for (int count = 0; count < 4; count++)
            {
                destination[offset + count] = valueArray[count];
            }
        }
        /// <summary>
        /// Gets an IPAddress from a 4 byte array
        /// </summary>
        /// <param name="source">4 byte array to get ip address from</param>
        /// <param name="offset">Offset where IP address begins</param>
        /// <returns>new IPAddress</returns>
        public static IPAddress GetIPAddress(byte[] source, int offset)
        {
            try
            {
                // On a little-endian host the four bytes become the octets in the same order, so
                // 0A 00 00 01 gives 10.0.0.1.
                return new IPAddress(BitConverter.ToUInt32(source, offset));
            }
            catch (ArgumentOutOfRangeException e)
            {
                Logger.Error(e.Message);
            }
            catch (ArgumentNullException e)
            {
                Logger.Error(e.Message);
            }
            return new IPAddress(0);

        }
        /// <summary>
        /// Sets 4 byte array from IPAddress
        /// </summary>
        /// <param name="destination">Destination array</param>
        /// <param name="offset">where to write IP address in destination array</param>
        /// <param name="value">IPAddress to convert to 4 byte array</param>
        public static void SetIPAddress(byte[] destination, int offset, IPAddress value)
        {
            // Writes 4 bytes for IPv4 and 16 for IPv6, so destination needs that much room after
            // offset.
            byte[] byteArray = value.GetAddressBytes();
            for (int count = 0; count < byteArray.Length; count++)
            {
                destination[offset + count] = byteArray[count];
            }
        }
        /// <summary>
        /// Given an IP address, calculates the numeric equivalent.
        /// Example, 192.168.50.055 == 3232238135
        /// </summary>
        /// <param name="ipAddress">IP address to calculate numeric value of.</param>
        /// <returns>Numeric value of IP address in argument.</returns>
        public static uint IPAddressToNumber(IPAddress ipAddress)
        {
            byte[] addr = ipAddress.GetAddressBytes();
            return (uint)((addr[0] << 24) + (addr[1] << 16) + (addr[2] << 8) + (addr[3]));

        }
        /// <summary>
        /// Gets a fixed length readable string of ascii characters
        /// from the argument array.
        /// </summary>
        /// <param name="source">Array containing string.</param>
        /// <param name="offset">Where in source array does string begin?</param>
        /// <param name="stringLength">Maximum length of string.</param>
        /// <returns>A string containing the ascii characters.</returns>
        public static string GetString(byte[] source, int offset, int stringLength)
        {
            // Each byte becomes the char with the same code (0 to 255). Reading stops at the first
            // zero byte or after stringLength bytes, whichever comes first.
            int count = 0;
            char[] readableString = new char[stringLength];
            // Search array until null terminator found
            while ((count < stringLength) && (source[offset + count] != 0))
            {
                readableString[count] = (char)source[offset + count];
                count++;
            }
            // Create string and remove \0
            return new string(readableString).Replace("\0", "");
        }

        /// <summary>
        /// Gets a fixed length readable string of ascii characters
        /// from the argument stream.
        /// </summary>
        /// <param name="stream">Stream containing string.</param>
        /// <param name="maxLength">Maximum length of string.</param>
        /// <returns>A string containing the ascii characters.</returns>
        public static string GetString(Stream stream, int maxLength)
        {
            // Returns an empty string unless maxLength bytes are read before the stream's end; a
            // stream may return fewer bytes in one Read.
            string result = "";

            byte[] buffer = new byte[maxLength];
            int read = 0, count;
            while (read < maxLength && (count = stream.Read(buffer, read, maxLength - read)) > 0)
                read += count;

            if (read == maxLength)
            {
                result = GetString(buffer, 0, maxLength);
            }

            return result;
        }

        /// <summary>
        /// Overloaded.  Converts any byte array to a fixed with string without ending nulls.
        /// </summary>
        /// <param name="destination">destination array</param>
        /// <param name="offset">Where in array should string be written</param>
        /// <param name="value">String to write</param>
        /// <param name="stringLength">Maximum length of string</param>
        public static void SetString(byte[] destination, int offset, string value, int stringLength)
        {
            // Always writes exactly stringLength bytes. Each char keeps only its low byte, and the
            // remainder is zero-filled. A value of stringLength chars or more leaves no zero
            // terminator, and any extra chars are dropped.
            for (int count = 0; count < stringLength; count++)
            {
                if (count < value.Length)
                {
                    destination[offset + count] = (byte)value[count];
                }
                else
                {
                    destination[offset + count] = 0x00;// NULL
                }
            }
        }
        /// <summary>
        /// Gets a fixed length readable string from array
        /// </summary>
        /// <param name="source">Source array</param>
        /// <param name="offset">Offset where string begins</param>
        /// <param name="stringLength">Size of string</param>
        /// <returns>Clean string</returns>
        public static string GetSpacedString(byte[] source, int offset, int stringLength)
        {
            // Text is stored two bytes per char, and only the second byte of each pair is read.
            // For example, 00 41 00 42 00 00 gives "AB".
            int count = 0;
            int dataOffset = 0;
            char[] readableString = new char[stringLength];
            // Search array until null terminator found
            while ((count < (2 * stringLength)))
            {
                if ((count % 2) == 1)
                {
                    readableString[dataOffset] = (char)source[offset + count];
                    if (readableString[dataOffset] == 0)
                    {
                        break;
                    }
                    dataOffset++;
                }
                count++;
            }
            // Create string and remove \0
            return new string(readableString).Replace("\0", "");
        }

        /// <summary>
        /// Overloaded.  Converts any byte array to a fixed with string without ending nulls.
        /// </summary>
        /// <param name="destination">destination array</param>
        /// <param name="offset">Where in array should string be written</param>
        /// <param name="value">String to write</param>
        /// <param name="stringLength">Maximum length of string</param>
        public static void SetSpacedString(byte[] destination, int offset, string value, int stringLength)
        {
            // Covers 2 * stringLength bytes but writes only the second byte of each pair, as
            // GetSpacedString reads them; the first bytes keep their old contents. Chars past the
            // end of value become zero.
            int dataOffset = 0;
            for (int count = 0; count < (2 * stringLength); count++)
            {
                if ((count % 2) == 1)
                {
                    if (dataOffset < value.Length)
                    {
                        destination[offset + count] = (byte)value[dataOffset];
                        dataOffset++;
                    }
                    else
                    {
                        destination[offset + count] = 0x00;// NULL
                    }
                }
            }
        }
        /// <summary>
        /// Gets a boolean value from a 2 byte array.
        /// Offset should be position from which to read  
        /// and mask should have a 1 in position of bool value.
        /// i.e. GetBoolean(source, 0, 0x0002) returns whether 2nd bit is
        /// != 0. (Counts from position 0)
        /// </summary>
        /// <param name="source">Source array containing boolean value</param>
        /// <param name="offset">Offset to read value from</param>
        /// <param name="mask">Mask containing a 1 for bit representing boolean value</param>
        /// <returns></returns>
        public static bool GetBoolean(byte[] source, int offset, ushort mask)
        {
            // The mask applies to the big-endian word, so mask 0x0002 tests bit 1 of the byte at
            // offset + 1.
            ushort convertedValue = (ushort)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(source, offset));
            return ((mask & convertedValue) != 0);
        }

        /// <summary>
        /// Sets a boolean value into a 2 byte array.
        /// Offset should be position from which to read  
        /// and mask should have a 1 in position of bool value.
        /// i.e. GetBoolean(source, 0, 0x0002) returns whether 2nd bit is
        /// != 0. (Counts from position 0)
        /// </summary>
        /// <param name="source">Source array containing boolean value</param>
        /// <param name="offset">Offset to read value from</param>
        /// <param name="mask">Mask containing a 1 for bit representing boolean value</param>
        /// <returns></returns>
        public static void SetBoolean(byte[] source, int offset, bool value, ushort mask)
        {
            // Read-modify-write: only the masked bits change, and every other bit in both bytes is
            // kept.
            ushort existingValue = (ushort)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(source, offset));

            if (value == true)
            {
                existingValue |= mask;
            }
            else
            {
                existingValue &= (ushort)((0xFFFF & ~mask));
            }

            byte[] convertedBytes = BitConverter.GetBytes(existingValue);
            // BitConverter gives host order; on a little-endian host the reversal produces the
            // big-endian layout that GetBoolean reads.
            Array.Reverse(convertedBytes);
            for (int count = 0; count < 2; count++)
            {
                source[offset + count] = convertedBytes[count];
            }
        }
    }
}
