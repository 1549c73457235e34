namespace System_Manager
{
    /// <summary>
    /// A device whose configuration is an XML document.
    /// </summary>
    public abstract class XmlDevice : ConfigurableDevice
    {
        public XmlDevice() : base()
        {
        }

        /// <summary>
        /// The configuration; the critical information (serial numbers, checksums) is left out
        /// when the flag is false.
        /// </summary>
        public abstract byte[] GetConfiguration(bool includeCriticalInformation);

        public override byte[] GetConfiguration()
        {
            return GetConfiguration(true);
        }
    }
}
