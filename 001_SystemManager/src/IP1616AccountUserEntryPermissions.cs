/*
 * Pins the user account's permissions to fixed values. Each overridden flag from AccountManagement
 * through SystemSetup reads false, and its empty setter drops any assignment. Password is the only
 * flag here that reads true, and this class gives it no setter. Because nothing touches the
 * configuration data, changing a permission for this account has no effect.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
namespace System_Manager
{
    /// <summary>
    /// An object within the IP1616 Account Array.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    class IP1616AccountUserEntryPermissions : IP1616AccountGenericEntryPermissions
    {
        public override bool AccountManagement
        {
            // The empty setter means an attempt to grant account management is silently ignored,
            // and the getter still returns false afterwards.
            get{return false; }
            set{}
        }
        public override bool CloneConsole 
        { 
            get{ return false; }
            set {}
        }
        public override bool EthernetSetup 
        { 
            get{ return false; }
            set{ }
        }
        public override bool Gain 
        { 
            get { return false;}
            set { }
        }
        public override bool Multicast 
        { 
            get{return false; }
            set { }
        }
        /// <summary>
        /// MysteryValue follows the same pattern: it is always false and writes are ignored.
        /// </summary>
        public override bool MysteryValue 
        { 
            get{return false; }
            set{ }
        }
        public override bool Paging 
        { 
            get { return false; }
            set { }
        }
        public override bool PerLineSetup 
        {
            get { return false; }
            set { }
        }
        public override bool SystemSetup 
        { 
            get{return false; }
            set{}
        }
        public override bool Password
        {
            // This is the only permission reported as granted to the user account.
            get{return true;}

        }
    }
}
