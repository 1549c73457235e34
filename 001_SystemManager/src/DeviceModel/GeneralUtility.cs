/*
 * Forwards each read or write of a configuration byte image to the common library's Converter with
 * the same arguments, so field access elsewhere goes through these names. Callers pass the image
 * array and a byte offset, plus a mask, a shift or a fixed length where the field needs one. The
 * Set methods take the target array and return nothing. GetExtension is the one method with logic
 * of its own.
 */
using System;
using System.IO;
using System.Net;
using Cyvavex.CAS.Common.Utilities;

namespace System_Manager
{
    /// <summary>
    /// Reads and writes the fields of a configuration image. The byte work is done by the common
    /// library's Converter (multi-byte values are big-endian); this class keeps the program's own
    /// names for it.
    /// </summary>
    public static class GeneralUtility
    {
        /// <summary>
        /// The permission classes pass single-bit masks such as 0x0002 to read or write one flag in
        /// the word at offset.
        /// </summary>
        public static bool GetBoolean(byte[] source, int offset, ushort mask) { return Converter.GetBoolean(source, offset, mask); }
        public static void SetBoolean(byte[] destination, int offset, bool value, ushort mask) { Converter.SetBoolean(destination, offset, value, mask); }

        public static ushort GetUShort(byte[] source, int offset) { return Converter.GetUShort(source, offset); }
        public static void SetUShort(byte[] destination, int offset, ushort value) { Converter.SetUShort(destination, offset, value); }
        public static ushort GetUShort(byte[] source, int offset, ushort mask, ushort shift) { return Converter.GetUShort(source, offset, mask, shift); }
        public static void SetUShort(byte[] destination, int offset, ushort value, ushort mask, ushort shift) { Converter.SetUShort(destination, offset, value, mask, shift); }
        public static short GetShort(byte[] source, int offset) { return Converter.GetShort(source, offset); }
        public static void SetShort(byte[] destination, int offset, short value) { Converter.SetShort(destination, offset, value); }
        public static uint GetUInt(byte[] source, int offset) { return Converter.GetUInt(source, offset); }
        public static void SetUInt(byte[] destination, int offset, uint value) { Converter.SetUInt(destination, offset, value); }

        /// <summary>
        /// stringLength is the fixed field size; the IP-223 account names use 16.
        /// </summary>
        public static string GetString(byte[] source, int offset, int stringLength) { return Converter.GetString(source, offset, stringLength); }
        public static void SetString(byte[] destination, int offset, string value, int stringLength) { Converter.SetString(destination, offset, value, stringLength); }
        public static string GetSpacedString(byte[] source, int offset, int stringLength) { return Converter.GetSpacedString(source, offset, stringLength); }
        public static void SetSpacedString(byte[] destination, int offset, string value, int stringLength) { Converter.SetSpacedString(destination, offset, value, stringLength); }

        public static IPAddress GetIPAddress(byte[] source, int offset) { return Converter.GetIPAddress(source, offset); }
        public static void SetIPAddress(byte[] destination, int offset, IPAddress value) { Converter.SetIPAddress(destination, offset, value); }
        public static uint IPAddressToNumber(IPAddress ipAddress) { return Converter.IPAddressToNumber(ipAddress); }

        public static string GetDescription(Enum value) { return Cyvavex.CAS.Common.Utilities.General.GetDescription(value); }

        /// <summary>
        /// The extension of a file path in lower case, without its dot ("" when there is none).
        /// </summary>
        public static string GetExtension(string path)
        {
            // Path.GetExtension gives the last dot and what follows: "Unit.BIN" gives ".BIN",
            // which becomes "bin", and a path without a dot gives "". A null path makes
            // Path.GetExtension return null, so TrimStart throws NullReferenceException.
            // ToLowerInvariant gives the same result under every culture.
            return Path.GetExtension(path).TrimStart('.').ToLowerInvariant();
        }
    }
}
