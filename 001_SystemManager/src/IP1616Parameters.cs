using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The configuration parameters of the IP1616: its permanent, account and network setup,
    /// all over one image.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616Parameters : BinaryDeviceParameters
    {
        public IP1616Parameters(ref byte[] rawData)
            : base(ref rawData)
        {
            // Building the accounts writes to the image: empty custom slots are cleared.
            ConfigHandler config = new ConfigHandler(Device.Type.IP1616, ref rawData);

            _permanent = new IP1616PermanentParameters(config);

            _account = new IP1616AccountSetup(config);

            _network = new IP1616NetworkSetup(config);
        }

        protected override ushort ChecksumAddress
        {
            get { return IP1616MemoryMap.Checksum; }
        }

        protected override ushort ConsoleNameAddress
        {
            get { return IP1616MemoryMap.ConsoleName; }
        }

        protected override ushort FirmwareVersionAddress
        {
            get { return IP1616MemoryMap.FirmwareVersion; }
        }
    }
}
