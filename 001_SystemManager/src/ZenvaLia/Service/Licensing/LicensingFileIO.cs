using System;
using System.IO;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Licensing
{
    /// <summary>
    /// Class implements common file I/O routines surrounding license files.
    /// </summary>
    internal class LicensingFileIO
    {
        public LicensingFileIO(string fileName)
        {
            // DataStream stays null unless the file exists and its name ends in ".bin", so callers
            // must check it before use.
            if (File.Exists(fileName) && fileName.EndsWith(".bin"))
                this.DataStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public FileStream DataStream { get; private set; }
    }
}
