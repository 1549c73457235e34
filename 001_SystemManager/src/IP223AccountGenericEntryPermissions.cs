using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// The permissions of an IP223 account: which setup pages it may change.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class IP223AccountGenericEntryPermissions
    {
        public abstract bool EthernetSetup { get; set; }
        public abstract bool Multicast { get; set; }
        public abstract bool PerLineSetup { get; set; }
        public abstract bool CloneConsole { get; set; }
        public abstract bool CrosspatchAndPinTable { get; set; }
        public abstract bool ToneFrequency { get; set; }
        public abstract bool AccountManagement { get; set; }
        public abstract bool MysteryValue { get; set; }
        public abstract bool Password { get; }
    }
}
