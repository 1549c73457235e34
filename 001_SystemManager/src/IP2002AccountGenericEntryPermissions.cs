using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The permissions of an IP2002 account: which setup pages it may change.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class IP2002AccountGenericEntryPermissions
    {
        public abstract bool EthernetSetup { get; set; }
        public abstract bool Gain { get; set; }
        public abstract bool Multicast { get; set; }
        public abstract bool PerLineSetup { get; set; }
        public abstract bool CloneConsole { get; set; }
        public abstract bool Paging { get; set; }
        public abstract bool SystemSetup { get; set; }
        public abstract bool AccountManagement { get; set; }
        public abstract bool MysteryValue { get; set; }
        public abstract bool Password { get; }
    }
}
