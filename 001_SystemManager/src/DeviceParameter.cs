/*
 * Typed views over a raw configuration buffer. Each DeviceParameter subclass holds a ConfigHandler
 * and a fixed address, and its Value property goes through GeneralUtility on every access. Nothing
 * is cached, so changes land in the buffer at once. DeviceRingSetupParameters stands apart as a
 * plain in-memory record of a named ring cadence with on and off times.
 */
namespace System_Manager
{
    /// <summary>
    /// Base for parameters bound to an address, whose subclasses choose the value type and width.
    /// </summary>
    public abstract class DeviceParameter
    {
        protected ConfigHandler _rawConfig;
        protected ushort _address;


        public DeviceParameter(ConfigHandler rawConfig, ushort address)
        {
            _rawConfig = rawConfig;
            _address = address;
        }
    }

    /// <summary>
    /// Keeps its values in fields only and never reads from or writes to configuration.
    /// </summary>
    public class DeviceRingSetupParameters
    {
        private string _name;
        private ushort _ringCadence;
        private ushort _ringOn;
        private ushort _ringOff;

        public DeviceRingSetupParameters(string name, ushort ringCadence, ushort ringOn, ushort ringOff)
        {
            _name = name;
            _ringCadence = ringCadence;
            _ringOn = ringOn;
            _ringOff = ringOff;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public ushort RingCadence
        {
            get { return _ringCadence; }
            set { _ringCadence = value; }
        }

        public ushort RingOn
        {
            get { return _ringOn; }
            set { _ringOn = value; }
        }

        public ushort RingOff
        {
            get { return _ringOff; }
            set { _ringOff = value; }
        }

        /// <summary>
        /// Returns the name so that lists and drop-downs display it.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }

    class DeviceShortParameter : DeviceParameter
    {
        public DeviceShortParameter(ConfigHandler inConfig, ushort address) : base(inConfig, address)
        {
        }

        /// <summary>
        /// Uses the GeneralUtility short helpers at _address, with no range check here.
        /// </summary>
        public short Value
        {
            get { return GeneralUtility.GetShort(_rawConfig.RawData, _address); }
            set { GeneralUtility.SetShort(_rawConfig.RawData, _address, value); }
        }
    }

    class DeviceStringParameter : DeviceParameter
    {
        /// <summary>
        /// The same length is passed on both get and set, so reads and writes cover the same span
        /// of bytes.
        /// </summary>
        private ushort _stringLength;

        public DeviceStringParameter(ConfigHandler inConfig, ushort address, ushort stringLength) : base(inConfig, address)
        {
            _stringLength = stringLength;
        }

        public string Value
        {
            get { return GeneralUtility.GetString(_rawConfig.RawData, _address, _stringLength); }
            set { GeneralUtility.SetString(_rawConfig.RawData, _address, value, _stringLength); }
        }
    }

    class DeviceUnsignedShortParameter : DeviceParameter
    {
        public DeviceUnsignedShortParameter(ConfigHandler inConfig, ushort address) : base(inConfig, address)
        {
        }

        public ushort Value
        {
            get { return GeneralUtility.GetUShort(_rawConfig.RawData, _address); }
            set { GeneralUtility.SetUShort(_rawConfig.RawData, _address, value); }
        }
    }
}
