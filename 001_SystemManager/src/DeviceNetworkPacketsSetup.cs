using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Packet delay before playback and the QoS bits of the packets a device sends, at the
    /// addresses that the family gives. The QoS byte holds the precedence bits (7-5) and the
    /// D, T and R bits (4-2) of the IP type-of-service byte.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DeviceNetworkPacketsSetup
    {
        /// <summary>
        /// Lowest and highest value that a setting accepts
        /// </summary>
        public struct Range
        {
            public ushort min;
            public ushort max;

            public Range(ushort inMin, ushort inMax)
            {
                min = inMin;
                max = inMax;
            }
        }

        /// <summary>
        /// The packet delay box takes two digits.
        /// </summary>
        public static readonly Range packetDelayRange = new Range(0, 99);

        /// <summary>
        /// Both QoS fields are three bits wide.
        /// </summary>
        public static readonly Range qosBitRange = new Range(0, 7);

        private const int precedenceShift = 5;
        private const int dtrShift = 2;
        private const int qosFieldMask = 0x07;

        protected ConfigHandler config;

        public DeviceNetworkPacketsSetup(ConfigHandler inConfig)
        {
            config = inConfig;
        }

        public abstract ushort PacketDelayBeforePlaybackAddress { get; }

        /// <summary>
        /// Address of the single QoS byte; it may be odd, so it is read and written as a byte.
        /// </summary>
        public abstract ushort QosInfoAddress { get; }

        public ushort PacketDelayBeforePlayback
        {
            get { return GeneralUtility.GetUShort(config.RawData, PacketDelayBeforePlaybackAddress); }
            set { GeneralUtility.SetUShort(config.RawData, PacketDelayBeforePlaybackAddress, value); }
        }

        public ushort QosPrecendenceBits
        {
            get { return GetQosField(precedenceShift); }
            set { SetQosField(precedenceShift, value); }
        }

        public ushort QosDTRBits
        {
            get { return GetQosField(dtrShift); }
            set { SetQosField(dtrShift, value); }
        }

        public void Copy(DeviceNetworkPacketsSetup ps)
        {
            PacketDelayBeforePlayback = ps.PacketDelayBeforePlayback;
            QosPrecendenceBits = ps.QosPrecendenceBits;
            QosDTRBits = ps.QosDTRBits;
        }

        private ushort GetQosField(int shift)
        {
            return (ushort)((config.RawData[QosInfoAddress] >> shift) & qosFieldMask);
        }

        private void SetQosField(int shift, ushort value)
        {
            int qos = config.RawData[QosInfoAddress] & ~(qosFieldMask << shift);
            config.RawData[QosInfoAddress] = (byte)(qos | ((value & qosFieldMask) << shift));
        }
    }
}
