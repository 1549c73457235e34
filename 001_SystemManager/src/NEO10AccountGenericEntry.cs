/*
 * Shared abstract base for the admin, user and custom NEO10 accounts; it adds nothing to its own
 * base.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class NEO10AccountGenericEntry : BinaryDeviceAccountGenericEntry
    {
        public NEO10AccountGenericEntry(ConfigHandler inData)
            : base(inData)
        {
        }
    }
}
