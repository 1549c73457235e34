namespace System_Manager
{
    /// <summary>
    /// Shares one configuration image among the setup classes of a device: each reads and writes
    /// its fields in place, so a change made through one is seen by all.
    /// </summary>
    public class ConfigHandler
    {
        private byte[] _rawData;
        private Device.Type _deviceType;

        public ConfigHandler(Device.Type deviceType, ref byte[] rawData)
        {
            _deviceType = deviceType;
            _rawData = rawData;
        }

        public byte[] RawData
        {
            get { return _rawData; }
        }

        public Device.Type DeviceType
        {
            get { return _deviceType; }
        }
    }
}
