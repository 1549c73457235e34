/*
 * Maps one IP2002 line's multicast settings onto the raw configuration data. Each property reads
 * or writes through GeneralUtility at an offset chosen by the line number. Some offsets come from
 * IP2002MemoryMap tables indexed by line; others are a fixed base plus a per-line stride. The
 * protected address overrides give the generic multicast base the locations of the fields it
 * handles. Copy first copies those base fields, then the line type, transmit port and base IP.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002MulticastLineParameters : IP2002MulticastGenericEntry
    {
        public IP2002MulticastLineParameters(ushort line, ConfigHandler inData)
            :
            base(line, inData)
        {
        }

        public override void Copy(DeviceMulticastGenericEntry mge)
        {
            base.Copy(mge);
            // The cast requires mge to be an IP2002MulticastLineParameters; any other type throws
            // InvalidCastException.
            IP2002MulticastLineParameters mLine = (IP2002MulticastLineParameters)mge;
            Type = mLine.Type;
            TxPort = mLine.TxPort;
            BaseIP = mLine.BaseIP;
        }

        public DeviceLineParameters.LineType Type
        {
            get
            {
                // The stored 16-bit value is cast straight to LineType, with no check that it is a
                // defined member.
                return (DeviceLineParameters.LineType)
                    GeneralUtility.GetUShort(config.RawData,
                    IP2002MemoryMap.Multicast.lineType[this.lineNumber]);
            }
            set
            {
                GeneralUtility.SetUShort(config.RawData,
                    IP2002MemoryMap.Multicast.lineType[this.lineNumber],
                    (ushort)value);
            }
        }

        public IPAddress BaseIP
        {
            set
            {
                GeneralUtility.SetIPAddress(config.RawData,
                    IP2002MemoryMap.Multicast.baseIP[(int)lineNumber], value);
            }
            get
            {
                return GeneralUtility.GetIPAddress(config.RawData,
                    IP2002MemoryMap.Multicast.baseIP[(int)lineNumber]);
            }
        }

        public UInt16 TxPort
        {
            set
            {
                GeneralUtility.SetUShort(config.RawData,
                    2774 + (lineNumber * 2), value);
            }
            get
            {
                return GeneralUtility.GetUShort(config.RawData,
                    2774 + (lineNumber * 2));
            }
        }

        protected override ushort MulticastAddressAddress
        {
            // 2692 and 2696: the IP2002 has two lines.
            get { return (ushort)(2692 + (lineNumber * 4)); }
        }

        protected override ushort EnableAddress
        {
            get { return 0xADE; }
        }

        protected override ushort EnableMask
        {
            get { return (ushort)(1 << lineNumber); }
        }

        protected override ushort NameAddress
        {
            get { return (ushort)(IP2002MemoryMap.Multicast.lineName[0] + (lineNumber * 13)); }
        }

        protected override ushort RxPortAddress
        {
            get { return (ushort)(2770 + (lineNumber * 2)); }
        }

        protected override ushort TimeToLiveAddress
        {
            get { return (ushort)(2702 + (lineNumber * 2)); }
        }
    }
}
