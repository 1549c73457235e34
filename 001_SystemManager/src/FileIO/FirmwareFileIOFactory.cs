/*
 * Picks a firmware reader for a file by its extension: an embedded-device reader for ".tfb", an
 * installer reader for ".tri", and null when the file is missing or has any other ending. The
 * async variant runs the same checks and construction on a pool thread and hands back the value
 * captured by the lambda.
 */
using System;
using System.IO;
using System.Security.Policy;
using System.Threading.Tasks;

namespace System_Manager.FileIO
{
    class FirmwareFileIOFactory
    {
        public static FirmwareFileIO Create(string fileName)
        {
            if (File.Exists(fileName))
            {
                // EndsWith here is case-sensitive, so a name ending in ".TFB" falls through and
                // gets null.
                if (fileName.EndsWith(".tfb"))
                    return new EmbeddedDeviceFirmwareFileIO(fileName);

                if (fileName.EndsWith(".tri"))
                    return new InstallerFileIO(fileName);
            }

            return null; // Caller checks for null
        }

        public static async Task<FirmwareFileIO> CreateAsync(string fileName)
        {
            FirmwareFileIO firmwareFileIO = null;

            await Task.Run(() =>
            {
                if (File.Exists(fileName))
                {
                    if (fileName.EndsWith(".tfb"))
                    {
                        firmwareFileIO = new EmbeddedDeviceFirmwareFileIO(fileName);
                        return;
                    }
                    
                    if (fileName.EndsWith(".tri"))
                    {
                        firmwareFileIO = new InstallerFileIO(fileName);
                    }
                }

                return;
            });

            return firmwareFileIO; // Caller checks for null
        }
    }
}
