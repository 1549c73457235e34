/*
 * Passes the username, password and default permission value to the base permission set, and adds
 * four capability flags.
 */
namespace System_Manager
{
    public class IP224AccountPermissions : DeviceAccountPermissions
    {
        public IP224AccountPermissions( string userName, string pass, bool defaultPermissionValue ) :
            base( userName, pass, defaultPermissionValue )
        {
        }

        /// <summary>
        /// These four flags return true no matter which defaultPermissionValue the constructor
        /// received.
        /// </summary>
        internal bool System { get { return true; } }
        internal bool Gain { get { return true; } }
        internal bool Hardware { get { return true; } }
        internal bool ToneFrequency { get { return true; } }
    }
}
