/*
 * Computes SHA-256 digests of a file or a stream. The result is the 32-byte hash, or null when the
 * path names no existing file.
 */
using System.IO;
using System.Security.Cryptography;

namespace Cyvavex.CAS.Common.Utilities
{
    public class File
    {
        public static byte[] CalculateChecksum(string filePath) 
        {
            if (!System.IO.File.Exists(filePath))
            {
                return null;
            }

            using (FileStream stream = System.IO.File.OpenRead(filePath))
            {
                return CalculateChecksum(stream);
            }
        }
        /// <summary>
        /// Hashes from the stream's current position to its end and leaves the stream open for the
        /// caller.
        /// </summary>
        public static byte[] CalculateChecksum(Stream stream)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(stream);
            }
        }
    }
}
