using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    [Description("Expand to see Permanent Settings")]
    class IP223PermanentParameters : BinaryDevicePermanentSetup
    {
        public IP223PermanentParameters(ConfigHandler inConfig)
            : base(inConfig)
        {
        }

        /// <summary>
        /// The serial number uses the generic device map rather than the IP-223 map.
        /// </summary>
        protected override ushort SerialNumberAddress
        {
            get { return DeviceMemoryMap.SerialNumber; }
        }
    }
}
