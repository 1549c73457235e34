namespace System_Manager
{
    /// <summary>
    /// This class contains account permissions set for the admin user.
    /// </summary>
    public class ADHB4AccountPermissions : DeviceAccountPermissions
    {
        #region Methods

        /// <summary>
        /// This method is the class constructor.  It initializes the permissions that correspond to
        /// a specific user account.
        /// </summary>
        /// <param name="userName">UserName of the account being logged in with</param>
        /// <param name="pass">Password of the account being logged in with</param>
        /// <param name="defaultPermissionValue">Default permissions for the account being logged in with</param>
        public ADHB4AccountPermissions(string userName, string pass, bool defaultPermissionValue) : base(userName, pass, defaultPermissionValue)
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Always granted; the constructor's default permission value does not affect this flag.
        /// </summary>
        internal bool System
        {
            get
            {
                return (true);
            }
        }

        /// <summary>
        /// Always granted, like System, whatever account is logged in.
        /// </summary>
        internal bool Gain
        {
            get
            {
                return (true);
            }
        }
        #endregion
        
    }
}
