using System.IO;
using TSM.Device.Interfaces;

namespace System_Manager.ZenvaLia.DesignArchive
{
    /// <summary>
    /// The design that a console holds, as ZenvaLiaMessager.ReadDesign reads it: its name and its
    /// archive's bytes. It has no design until one is read.
    /// </summary>
    public class DesignParameters : IDeviceHasDesign
    {
        private byte[] _data;

        public bool HasDesign
        {
            get { return _data != null; }
        }

        public string DesignName { get; set; }

        public byte[] DesignData
        {
            set { _data = value; }
        }

        public Stream OpenDesignStream()
        {
            return new MemoryStream(_data, false);
        }

        public long DesignLength
        {
            get { return _data == null ? 0 : _data.Length; }
        }
    }
}
