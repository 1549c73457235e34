using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The configuration parameters of the ADHB4, read through to its serialized settings.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class ADHB4Parameters : XMLDeviceParameters
    {
        private ADHB4SerializedSettings _serializedSettings;

        /// <summary>
        /// Constructor. The sections below keep the settings object, so edits made through them
        /// are what the device serializes next.
        /// </summary>
        public ADHB4Parameters(ADHB4SerializedSettings serializedSettings)
        {
            _serializedSettings = serializedSettings;

            _permanent = new ADHB4PermanentParameters(serializedSettings);

            _account = new ADHB4AccountSetup(serializedSettings);

            _network = new ADHB4NetworkSetup(serializedSettings.Network);

            Gain = new ADHB4GeneralGainSetup(serializedSettings.Gain);
        }

        /// <summary>
        /// The gain setups, over the settings' GainSetup section
        /// </summary>
        public ADHB4GeneralGainSetup Gain { get; private set; }

        /// <summary>
        /// Checksum of the firmware, as the device reported it
        /// </summary>
        public override string Checksum
        {
            get { return _serializedSettings.Miscellaneous.FirmwareChecksum; }
        }

        public override string ConsoleName
        {
            get { return _serializedSettings.Miscellaneous.ConsoleName; }
            set { _serializedSettings.Miscellaneous.ConsoleName = value; }
        }

        public override string FirmwareVersion
        {
            get { return _serializedSettings.Miscellaneous.FirmwareVersion; }
        }
    }
}
