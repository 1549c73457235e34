using System;

namespace Cyvavex.CAS.Common.Messages.Atlas
{
    /// <summary>
    /// A design file kept on the archive: the entries of a design list are made from these.
    /// </summary>
    public class AtlasFileInfo
    {
        public string DesignName { get; set; }

        public string FileName { get; set; }

        public DateTime DateUploaded { get; set; }
    }
}
