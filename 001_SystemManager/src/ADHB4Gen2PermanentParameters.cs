using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Contains permanent / non-rewritable parameters to be displayed to the user
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    [Description("Expand to see Permanent Settings")]
    public class ADHB4Gen2PermanentParameters : DevicePermanentSetup
    {
        private ADHB4Gen2SerializedSettings _serializedSettings;

        public ADHB4Gen2PermanentParameters(ADHB4Gen2SerializedSettings serializedSettings)
        {
            _serializedSettings = serializedSettings;
        }

        /// <summary>
        /// SerialNum of the console; "N/A" when the settings have none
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

        /// <summary>
        /// MAC Address of the console
        /// </summary>
        public override string MacAddress => _serializedSettings.Network.MacAddress;
    }
}
