/*
 * Shared base for IP2002 accounts; it only passes the configuration handler on to the
 * binary-device account base.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class IP2002AccountGenericEntry : BinaryDeviceAccountGenericEntry
    {
        public IP2002AccountGenericEntry(ConfigHandler inData)
            : base(inData)
        {

        }
    }
}
