namespace System_Manager.ADHB4Gen2Device.Network
{
    /// <summary>
    /// System manager settings of the Gen 2, read through to its serialized EthernetSetup like the
    /// ADHB4's; only Enabled and TTL can be written.
    /// </summary>
    public class ADHB4Gen2NetworkSystemManagerSetup : ADHB4NetworkSystemManagerSetup
    {
        public ADHB4Gen2NetworkSystemManagerSetup(ADHB4Gen2SerializedNetworkSetup setup)
            : base(setup)
        {
        }
    }
}
