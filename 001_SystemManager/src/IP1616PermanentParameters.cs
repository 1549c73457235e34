using System;
using System.ComponentModel;

namespace System_Manager
{
    /////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    //																											   //
    // Class:           IP1616PermanentParameters																   //
    // Description:     Handles Permanent Parameters Setup														   //
    //																											   //
    /////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    ///  Handles Permanent Parameters Setup
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    [Description("Expand to see Permanent Settings")]
    class IP1616PermanentParameters : BinaryDevicePermanentSetup
    {
        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="inConfig"></param>
        public IP1616PermanentParameters(ConfigHandler inConfig) : base(inConfig)
        {

        }

        /// <summary>
        /// Returns the Memory Map Address of the Serial Number
        /// </summary>
        protected override UInt16 SerialNumberAddress
        {
            get
            {
                // The serial number location comes from the shared memory map, unlike the alert
                // tone fields, whose addresses are fixed numbers for this model. The base setup
                // class reads and writes the serial number through this override, so it must point
                // at this model's own location.
                return DeviceMemoryMap.SerialNumber;
            }
        }
    }
}
