/*
 * Lets messaging code set and read a device's design name and design bytes; the bytes are read
 * back as a stream.
 */
using System.IO;

namespace TSM.Device.Interfaces
{
    public interface IDeviceHasDesign
    {
        bool HasDesign { get; }
        string DesignName { get; set; }
        byte[] DesignData { set; }
        Stream OpenDesignStream();
        long DesignLength { get; }
    }
}
