/*
 * Describes one drive inside InformationResponse. DriveType comes from System.IO, and the two
 * sizes are longs. It has no XML attributes, so each property is written as a child element named
 * after the property.
 */
using System.IO;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class DiskInformation
    {
        public DiskInformation()
        {
        }

        public DiskInformation(string name, string volume, DriveType driveType, long totalSize, long availableFreeSpace)
        {
            Name = name;
            Volume = volume;
            DriveType = driveType;
            TotalSize = totalSize;
            AvailableFreeSpace = availableFreeSpace;
        }

        public string Name { get; set; }
        public string Volume { get; set; }
        public DriveType DriveType { get; set; }
        public long TotalSize { get; set; }
        public long AvailableFreeSpace { get; set; }
    }
}
