using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Settings fixed at manufacture, which the user does not change.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DevicePermanentSetup
    {
        public DevicePermanentSetup()
        {
        }

        public abstract string SerialNumber { get; }

        public abstract string MacAddress { get; }
    }

    /// <summary>
    /// The permanent settings of a binary device, read from its image.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class BinaryDevicePermanentSetup : DevicePermanentSetup
    {
        protected ConfigHandler config;

        public BinaryDevicePermanentSetup(ConfigHandler inConfig)
        {
            config = inConfig;
        }

        /// <summary>
        /// Address of the 4-byte serial number
        /// </summary>
        protected abstract ushort SerialNumberAddress { get; }

        public override string SerialNumber
        {
            get { return GeneralUtility.GetUInt(config.RawData, SerialNumberAddress).ToString(); }
        }

        public override string MacAddress
        {
            get
            {
                byte[] mac = new byte[6];
                System.Array.Copy(config.RawData, DeviceMemoryMap.MacAddress, mac, 0, 6);
                return System.BitConverter.ToString(mac).Replace('-', ':');
            }
        }
    }
}
