using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The permissions of an IP2002 custom account: the same permission word as the IP1616's.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002AccountCustomEntryPermissions : IP1616AccountCustomEntryPermissions
    {
        public IP2002AccountCustomEntryPermissions(ConfigHandler inData, ushort permissionsAddress)
            : base(inData, permissionsAddress)
        {
        }
    }
}
