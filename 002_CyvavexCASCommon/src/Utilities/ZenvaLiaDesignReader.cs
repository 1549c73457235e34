/*
 * Reads three header fields from a design stream: a 4-byte version, a 20-byte version string, and
 * a 20-byte console name. The console name is found by seeking to a fixed absolute offset.
 */
using System.IO;

namespace Cyvavex.CAS.Common.Utilities
{
    public class ZenvaLiaDesignReader
    {
        private const int LastSavedInZenvaLiaVersionLength = 20;
        public int FileVersion { get; set; }
        public string LastSavedInZenvaLiaVersion { get; set; }
        private const int ConsoleNameLength = 20;
        private const long ConsoleNamePosition = 11724100;
        public string ConsoleName { get; set; }

        public ZenvaLiaDesignReader(Stream ms)
        {
            FileVersion = Converter.GetInt(ms);
            LastSavedInZenvaLiaVersion = Converter.GetString(ms, LastSavedInZenvaLiaVersionLength);
            // The stream must support seeking. ConsoleName stays null if the seek lands elsewhere,
            // and it becomes "" if fewer than 20 bytes follow.
            if (ms.Seek(ConsoleNamePosition, SeekOrigin.Begin) == ConsoleNamePosition)
            {
                ConsoleName = Converter.GetString(ms, ConsoleNameLength);
            }
        }
    }
}
