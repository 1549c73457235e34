using System;

using System.ComponentModel;



namespace System_Manager
{
    /// <summary>
    /// The configuration parameters for the NEO Composers (first generation)
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class NEO10Parameters : BinaryDeviceParameters
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public NEO10Parameters(ref byte[] rawData)
            : base(ref rawData)
        {
            // One ConfigHandler over the same raw array backs the permanent, account and network
            // sections. Building the accounts can already write to it, because empty custom slots
            // are cleared.
            ConfigHandler config = new ConfigHandler(Device.Type.NEO10, ref rawData);

            _permanent = new NEO10PermanentParameters(config);

            _account = new NEO10AccountSetup(config);

            _network = new NEO10NetworkSetup(config);

        }


        //  Methods that should be implemented by the abstract class
        //


        /// <summary>
        /// Address of the 2-byte checksum
        /// </summary>
        protected override ushort ChecksumAddress
        {
            // These NEO10 addresses tell the base where to read the checksum, console name and
            // firmware version.
            get { return NEO10MemoryMap.Checksum; }
        }

        protected override ushort ConsoleNameAddress
        {
            get { return NEO10MemoryMap.ConsoleName; }
        }

        protected override ushort FirmwareVersionAddress
        {
            get { return NEO10MemoryMap.FirmwareVersion; }
        }
    }
}
