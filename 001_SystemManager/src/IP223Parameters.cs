using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The configuration parameters of the IP-223: permanent, account and network settings.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP223Parameters : BinaryDeviceParameters
    {
        public IP223Parameters(ref byte[] rawData)
            : base(ref rawData)
        {
            // One handler over the same array is shared by all sub-setups.
            ConfigHandler config = new ConfigHandler(Device.Type.IP223, ref rawData);

            _permanent = new IP223PermanentParameters(config);

            _account = new IP223AccountSetup(config);

            _network = new IP223NetworkSetup(config);
        }

        protected override ushort ChecksumAddress
        {
            get { return IP223MemoryMap.Checksum; }
        }

        protected override ushort ConsoleNameAddress
        {
            get { return IP223MemoryMap.ConsoleName; }
        }

        protected override ushort FirmwareVersionAddress
        {
            get { return IP223MemoryMap.FirmwareVersion; }
        }
    }
}
