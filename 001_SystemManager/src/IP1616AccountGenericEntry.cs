using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Common base for the IP1616 account entries; it adds no behaviour.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class IP1616AccountGenericEntry : BinaryDeviceAccountGenericEntry
    {
        public IP1616AccountGenericEntry(ConfigHandler inData)
            : base(inData)
        {
        }
    }
}
