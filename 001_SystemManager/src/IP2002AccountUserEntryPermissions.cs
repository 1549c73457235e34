/*
 * Pins the IP2002 user account's permissions. Every feature permission overridden here reads false
 * and silently ignores writes, so nothing can grant it to the user account. Password is the one
 * permission that reads true, and this class declares no setter for it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002AccountUserEntryPermissions : IP2002AccountGenericEntryPermissions
    {
        public override bool AccountManagement
        {
            get
            {
                return false;
            }
            // Each empty setter in this class discards the assigned value, so the matching getter
            // keeps reporting false whatever an editor or copy step writes.
            set
            {

            }
        }

        public override bool CloneConsole
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        public override bool EthernetSetup
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        public override bool Gain
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        public override bool Multicast
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        /// <summary>
        /// Follows the same always-false, write-ignoring pattern as the other permissions.
        /// </summary>
        public override bool MysteryValue
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        public override bool Paging
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        public override bool PerLineSetup
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        public override bool SystemSetup
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        /// <summary>
        /// Getter-only override that always reports true.
        /// </summary>
        public override bool Password
        {
            get { return true; }
        }
    }
}
