/*
 * Abstract base for C6200 account entries, adding only the property-grid converter to the
 * binary-device entry base.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class C6200AccountGenericEntry : BinaryDeviceAccountGenericEntry
    {
        public C6200AccountGenericEntry(ConfigHandler inData) : base(inData)
        {
        }
    }
}
