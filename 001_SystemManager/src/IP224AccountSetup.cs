/*
 * Keeps an account list with one slot, filled at construction with an admin entry. Lookups return
 * that entry, and copying, adding and deleting do nothing.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter( typeof( SubheadingObjectConverter ) )]
    internal class IP224AccountSetup : DeviceAccountSetup
    {
        public IP224AccountSetup( IP224SerializedSettings serializedSettings )
        {
            entry = new DeviceAccountGenericEntry[ 1 ];
            entry[ 0 ] = new IP224AccountAdminEntry();
        }

        public override void Copy( DeviceAccountSetup ap )
        { }

        /// <summary>
        /// userName is not compared, so any name, null included, returns the single entry.
        /// </summary>
        public override DeviceAccountGenericEntry FindAccount( string userName )
        {
            return entry[ 0 ];
        }

        public override DeviceAccountGenericEntry AddCustomAccount( string name )
        {
            // Custom accounts are never created, so callers always get null.
            return null;
        }

        public override void DeleteCustomAccount( string userName )
        { }
    }
}
