using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The parameters of one line of a multi-line device.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DeviceLineParameters
    {
        protected ushort _lineNumber;

        public DeviceLineParameters()
        {
        }
    }
}
