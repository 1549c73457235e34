using System.ComponentModel;

namespace System_Manager
{
    #region PermanentSetup

    /// <summary>
    /// The permanent properties of a standard NEO
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    [Description("Expand to see Permanent Settings")]
    internal class NEO10PermanentParameters : BinaryDevicePermanentSetup
    {
        public NEO10PermanentParameters(ConfigHandler inConfig)
            : base(inConfig)
        {
        }


        /// <summary>
        /// Address of 4-byte serial number
        /// </summary>
        protected override ushort SerialNumberAddress
        {
            // The shared DeviceMemoryMap serial-number address is used; NEO10MemoryMap defines no
            // serial-number address of its own.
            get { return DeviceMemoryMap.SerialNumber; }
        }

    }



    #endregion
}
