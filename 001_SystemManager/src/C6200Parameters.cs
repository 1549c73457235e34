/*
 * Ties a C6200 configuration image to its sections and memory-map addresses. The base class uses
 * the address overrides to locate the checksum, console name and firmware version.
 */
namespace System_Manager
{
    public class C6200Parameters : BinaryDeviceParameters
    {
        public C6200Parameters(ref byte[] data) : base(ref data)
        {
            // All three sections share this one handler, so they read and write the same
            // configuration buffer.
            ConfigHandler eConfigHandler = new ConfigHandler(Device.Type.C6200, ref data);
            _permanent = new C6200PermanentParameters(eConfigHandler);
            _account = new C6200AccountSetup(eConfigHandler);
            _network = new C6200NetworkSetup(eConfigHandler);
        }

        protected override ushort ChecksumAddress
        {
            get { return C6200MemoryMap.Checksum; }
        }

        protected override ushort ConsoleNameAddress
        {
            get { return C6200MemoryMap.ConsoleName; }
        }

        protected override ushort FirmwareVersionAddress
        {
            get { return C6200MemoryMap.FirmwareVersion; }
        }
    }
}
