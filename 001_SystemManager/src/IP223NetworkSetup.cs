namespace System_Manager
{
    /// <summary>
    /// IP-223 network settings; the stored layout comes from the base class.
    /// </summary>
    class IP223NetworkSetup : BinaryDeviceNetworkSetup
    {
        public IP223NetworkSetup(ConfigHandler inConfig) : base(inConfig)
        {
        }

        public override void Copy(DeviceNetworkSetup np)
        {
            base.Copy(np);
        }
    }
}
