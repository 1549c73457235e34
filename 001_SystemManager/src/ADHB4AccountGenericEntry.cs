using System;

namespace System_Manager
{
    /// <summary>
    /// This class contains an abstract user account entry.
    /// </summary>
    class ADHB4AccountGenericEntry : DeviceAccountGenericEntry
    {
        #region Methods

        /// <summary>
        /// This method is the class constructor.
        /// </summary>
        public ADHB4AccountGenericEntry()
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Gets the username/login name of the user account.
        /// </summary>
        override public string Username
        {
            get
            {
                // The base entry also reports a fixed admin name and ignores assignments.
                return("admin");
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets the password of the user account.
        /// </summary>
        override public string Password
        {
            get
            {
                // Always an empty password, and setting it has no effect; the admin entry
                // overrides this to store one.
                return("");
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets the type of this account based on its designated access levels.
        /// </summary>
        override public AccountType Type
        {
            get
            {
                // Every entry of this family is treated as an administrator.
                return(DeviceAccountGenericEntry.AccountType.Admin);
            }
        }

        #endregion
    }
}
