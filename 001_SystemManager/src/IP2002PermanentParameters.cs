/*
 * Supplies the IP2002 permanent settings by reusing the shared binary-device permanent setup and
 * giving it only the serial number address.
 */
using System;

namespace System_Manager {
    [System.ComponentModel.TypeConverter(typeof(SubheadingObjectConverter))]
    [System.ComponentModel.Description("Expand to see Permanent Settings")]
    public class IP2002PermanentParameters : BinaryDevicePermanentSetup {
        public IP2002PermanentParameters(ConfigHandler inConfig) :
            base(inConfig) {
        }

        protected override UInt16 SerialNumberAddress { get { return DeviceMemoryMap.SerialNumber; } }
    }
}
