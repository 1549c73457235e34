/*
 * Groups one IP2002 line's settings. The constructor stores the line number, then builds that
 * line's multicast and per-line setup objects on the same configuration handler. Copy passes the
 * work to the base class.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002LineParameters : DeviceLineParameters
    {
        public IP2002LineParameters(ushort lineNumber, ConfigHandler inData)
        {
            _lineNumber = lineNumber;
            Multicast = new IP2002MulticastLineParameters(lineNumber, inData);
            PerLineSetup = new IP2002PerLineSetup(lineNumber, inData);
        }
        public void Copy(IP2002LineParameters cp)
        {
            base.Copy((DeviceLineParameters)cp);
        }

    }
}
