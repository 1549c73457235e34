using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The configuration of a binary device: a view of its memory image. The checksum, console
    /// name and firmware version are read at the addresses that the family gives.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class BinaryDeviceParameters : DeviceParameters
    {
        /// <summary>
        /// Length of the console name field
        /// </summary>
        public const int ConsoleNameLength = 12;

        protected byte[] _rawData;

        public BinaryDeviceParameters(ref byte[] rawData)
        {
            _rawData = rawData;
        }

        protected abstract ushort ChecksumAddress { get; }

        protected abstract ushort ConsoleNameAddress { get; }

        protected abstract ushort FirmwareVersionAddress { get; }

        /// <summary>
        /// The 2-byte checksum, in hexadecimal
        /// </summary>
        public override string Checksum
        {
            get { return GeneralUtility.GetUShort(_rawData, ChecksumAddress).ToString("X4"); }
        }

        public override string ConsoleName
        {
            get { return GeneralUtility.GetString(_rawData, ConsoleNameAddress, ConsoleNameLength); }
            set { GeneralUtility.SetString(_rawData, ConsoleNameAddress, value, ConsoleNameLength); }
        }

        /// <summary>
        /// The 2-byte version: major number in the high byte, minor in the low byte.
        /// </summary>
        public override string FirmwareVersion
        {
            get
            {
                ushort version = GeneralUtility.GetUShort(_rawData, FirmwareVersionAddress);
                return (version >> 8) + "." + (version & 0xFF).ToString("D2");
            }
        }
    }
}
