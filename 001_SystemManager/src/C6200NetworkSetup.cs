/*
 * C6200 network section, where construction and Copy both defer entirely to the binary-device
 * base.
 */
namespace System_Manager
{
    class C6200NetworkSetup : BinaryDeviceNetworkSetup
    {
        public C6200NetworkSetup(ConfigHandler inConfig) : base(inConfig)
        {
        }

        public override void Copy(DeviceNetworkSetup np)
        {
            base.Copy(np);
        }
    }
}
