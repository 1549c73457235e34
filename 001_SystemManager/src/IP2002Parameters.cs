using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The configuration parameters of the IP2002: its permanent, account and network setup,
    /// all over one image.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002Parameters : BinaryDeviceParameters
    {
        public IP2002Parameters(ref byte[] rawData)
            : base(ref rawData)
        {
            // Building the accounts writes to the image: empty custom slots are cleared.
            ConfigHandler config = new ConfigHandler(Device.Type.IP2002, ref rawData);

            _permanent = new IP2002PermanentParameters(config);

            _account = new IP2002AccountSetup(config);

            _network = new IP2002NetworkSetup(config);
        }

        protected override ushort ChecksumAddress
        {
            get { return IP2002MemoryMap.Checksum; }
        }

        protected override ushort ConsoleNameAddress
        {
            get { return IP2002MemoryMap.ConsoleName; }
        }

        protected override ushort FirmwareVersionAddress
        {
            get { return IP2002MemoryMap.FirmwareVersion; }
        }
    }
}
