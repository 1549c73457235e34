/*
 * Fixes every administrator permission flag to true and ignores any assignment, so copying or
 * editing permissions cannot take rights away from the administrator. Only Password reports false.
 */
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// Structure to represent an administrator account's permissions
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class NEO10AccountAdminEntryPermissions : IP1616AccountGenericEntryPermissions
    {
        public override bool EthernetSetup { get { return true; } set { } }

        public override bool Gain { get { return true; } set { } }

        public override bool Multicast { get { return true; } set { } }

        public override bool PerLineSetup { get { return true; } set { } }
        public override bool CloneConsole { get { return true; } set { } }
        public override bool Paging { get { return true; } set { } }
        public override bool SystemSetup { get { return true; } set { } }
        public override bool AccountManagement { get { return true; } set { } }
        /// <summary>
        /// Like the flags above, this one is always granted, and its empty setter throws away any
        /// write.
        /// </summary>
        public override bool MysteryValue { get { return true; } set { } }

        /// <summary>
        /// Admin does not have a password
        /// </summary>
        public override bool Password { get { return false; } }
    }
}
