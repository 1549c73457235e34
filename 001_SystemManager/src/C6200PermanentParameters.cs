/*
 * C6200 permanent-settings section, shown as an expandable property-grid node.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    [Description("Expand to see Permanent Settings")]
    class C6200PermanentParameters : BinaryDevicePermanentSetup
    {
        public C6200PermanentParameters(ConfigHandler inConfig)
            : base(inConfig)
        {
        }

        protected override ushort SerialNumberAddress
        {
            // Uses the common DeviceMemoryMap serial-number address rather than a C6200 map entry.
            get { return DeviceMemoryMap.SerialNumber; }
        }
    }
}
