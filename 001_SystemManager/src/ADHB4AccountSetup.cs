using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// This class contains the single administrator account for this device.
    /// It also provides interface functions to setup and use this administrator account.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class ADHB4AccountSetup : DeviceAccountSetup
    {
        #region Methods

        /// <summary>
        /// This method is the class constructor.  It creates the administrator account entry.
        /// </summary>
        public ADHB4AccountSetup(ADHB4SerializedSettings serializedSettings)
        {
            // Exactly one entry, so FindAccount can always index entry 0; the serialized settings
            // are not used to fill it.
            entry = new DeviceAccountGenericEntry[1];
            // The admin entry starts with an empty password.
            entry[0] = new ADHB4AccountAdminEntry();
        }

        /// <summary>
        /// This method does nothing, as the single administrator account has nothing to copy.
        /// </summary>
        /// <param name="ap">Account setup object</param>
        public override void Copy(DeviceAccountSetup ap)
        {
        }
        
        /// <summary>
        /// This method returns the administrator account, whatever username is given.
        /// </summary>
        /// <param name="userName">Username to search for</param>
        /// <returns>The administrator account entry</returns>
        public override DeviceAccountGenericEntry FindAccount(string userName)
        {
            // Any name, including null or an unknown one, returns the single admin entry, never
            // null.
            return entry[0];
        }

        /// <summary>
        /// This method adds no account, as only the administrator account is supported.
        /// </summary>
        /// <param name="name">GC user name</param>
        /// <returns>Always null</returns>
        public override DeviceAccountGenericEntry AddCustomAccount(string name)
        {
            // Callers must handle null, since no custom account can be added.
            return null;
        }

        /// <summary>
        /// This method removes no account, as only the administrator account is supported.
        /// </summary>
        /// <param name="userName">User name of the account to be deleted</param>
        public override void DeleteCustomAccount(string userName)
        {
        }
        #endregion

        
    }
}
