using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The permissions of an IP2002 account: which setup pages it may change. They are those of
    /// the IP1616-style accounts.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class IP2002AccountGenericEntryPermissions : IP1616AccountGenericEntryPermissions
    {
    }
}
