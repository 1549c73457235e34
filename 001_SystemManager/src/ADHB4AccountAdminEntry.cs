using System;

namespace System_Manager
{
    /// <summary>
    /// This device object is the default administrator account for the device's configuration UI.
    /// </summary>
    class ADHB4AccountAdminEntry : ADHB4AccountGenericEntry
    {
        private string _adminPassword;

        #region Methods

        /// <summary>
        /// This method is the class constructor.  It initializes the account password.
        /// </summary>
        public ADHB4AccountAdminEntry()
        {
            // The password starts empty until set; it is held only in this object.
            _adminPassword = "";
        }

        #endregion
        
        #region Fields

        /// <summary>
        /// Gets the name of the user account.
        /// </summary>
        override public string Username
        {
            get
            {
                // The username is fixed; assignments are ignored so the account cannot be renamed.
                return("admin");
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the password of the user account.
        /// </summary>
        override public string Password
        {
            get
            {
                return(_adminPassword);
            }

            set
            {
                _adminPassword = value;
            }
        }

        /// <summary>
        /// Gets the type of this account based on its designated access levels.
        /// </summary>
        override public AccountType Type
        {
            get
            {
                // Always reports the admin type regardless of the password held.
                return(AccountType.Admin);
            }
        }

        #endregion
    }
}
