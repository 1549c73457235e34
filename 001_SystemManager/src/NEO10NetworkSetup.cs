namespace System_Manager
{
    /// <summary>
    /// Network Setup class for a BinaryDevice
    /// </summary>
    internal class NEO10NetworkSetup : BinaryDeviceNetworkSetup
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public NEO10NetworkSetup(ConfigHandler inConfig)
            : base(inConfig)
        {

        }

        /// <summary>
        /// Copies through the base; NEO10 adds no network fields.
        /// </summary>
        public override void Copy(DeviceNetworkSetup np)
        {
            base.Copy(np);
        }

    }
}
