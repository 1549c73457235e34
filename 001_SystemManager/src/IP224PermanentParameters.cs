using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Contains permanent / non-rewritable parameters to be displayed to the user
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    [Description("Expand to see Permanent Settings")]
    internal class IP224PermanentParameters : DevicePermanentSetup
    {
        private IP224SerializedSettings _serializedSettings;

        public IP224PermanentParameters(IP224SerializedSettings serializedSettings)
        {
            _serializedSettings = serializedSettings;
        }

        /// <summary>
        /// A missing SerialNumber element is shown as "N/A".
        /// </summary>
        public override string SerialNumber
        {
            get
            {
                if (_serializedSettings.Miscellaneous.SerialNumber != null)
                {
                    return _serializedSettings.Miscellaneous.SerialNumber;
                }

                return "N/A";
            }
        }

        public override string MacAddress
        {
            get { return _serializedSettings.Network.MacAddress; }
        }
    }
}
