using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Contains permanent / non-rewritable parameters to be displayed to the user
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    [Description("Expand to see Permanent Settings")]
    public class ADHB4PermanentParameters : DevicePermanentSetup
    {
        /// <summary>
        /// Values are read through to the serialized settings on each access, so later reloads of
        /// the same object show up here.
        /// </summary>
        private ADHB4SerializedSettings _serializedSettings;

        public ADHB4PermanentParameters(ADHB4SerializedSettings serializedSettings)
        {
            _serializedSettings = serializedSettings;
        }

        /// <summary>
        /// SerialNum of the console
        /// </summary>
        public override string SerialNumber
        {
            get
            {
                // A missing SerialNumber element deserializes to null and is shown as "N/A". An
                // empty string is returned unchanged.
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
