using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The configuration parameters of the IP-224, read through to its serialized settings.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP224Parameters : XMLDeviceParameters
    {
        /// <summary>
        /// Every section works on this same settings object, which IP224.GetConfiguration
        /// serializes, so edits made here are saved.
        /// </summary>
        private IP224SerializedSettings _serializedSettings;

        public IP224Parameters(IP224SerializedSettings serializedSettings)
        {
            _serializedSettings = serializedSettings;

            _permanent = new IP224PermanentParameters(serializedSettings);

            _account = new IP224AccountSetup(serializedSettings);

            _network = new IP224NetworkSetup(serializedSettings.Network);

            MulticastSetup = new IP224MulticastSetup(serializedSettings.Multicast);
        }

        /// <summary>
        /// The multicast setup: the lines' audio streams
        /// </summary>
        public IP224MulticastSetup MulticastSetup { get; private set; }

        /// <summary>
        /// The firmware checksum, as the gateway reports it.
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
