/*
 * Models a device with one fixed admin account. The generic entry always reports the same username
 * and password, and the account setup holds only that entry and supports no custom accounts.
 * Permissions pass straight through to the base class.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace System_Manager.Account
{
    #region Account For Media Manager Single Admin

    #region Account For Media Manager Single Admin

    class SingleAccountGenericEntry : DeviceAccountGenericEntry
    {
        #region Methods

        public SingleAccountGenericEntry()
        {
        }

        #endregion

        #region Properties

        public override string Username
        {
            get
            {
                return "admin";
            }
            // Assignments are dropped, so a read after any set still returns the fixed username;
            // Password below behaves the same way.
            set
            {
            }
        }
        public override string Password
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        public override AccountType Type
        {
            get
            {
                return AccountType.Admin;
            }
        }

        #endregion
    }
    class SingleAccountAdminEntry : SingleAccountGenericEntry
    {
        #region Methodss
        /// <summary>
        /// These assignments reach the auto-properties overridden below, not the no-op setters of
        /// the base class, so this entry keeps whatever is set on it later.
        /// </summary>
        public SingleAccountAdminEntry()
        {
            Username = "admin";
            Password = "";
        }
        #endregion

        #region Properties

        public override string Username
        {
            get;
            set;
        }
        public override string Password
        {
            get;
            set;
        }
        public override AccountType Type
        {
            get
            {
                return AccountType.Admin;
            }
        }

        #endregion
    }
    public class SingleAccountPermissions : DeviceAccountPermissions
    {
        #region Methods

        public SingleAccountPermissions(string userName, string pass, bool defaultPermissionValue)
            : base(userName, pass, defaultPermissionValue)
        {
        }

        #endregion

    }
    class SingleAccountSetup : DeviceAccountSetup
    {
        #region Methods

        public SingleAccountSetup()
        {
            // The array always has length one, which is why the lookup below can index slot 0
            // directly.
            entry = new DeviceAccountGenericEntry[1];
            entry[0] = new SingleAccountAdminEntry();
        }
        /// <summary>
        /// Any userName, including null or an unknown name, yields the single admin entry.
        /// </summary>
        public override DeviceAccountGenericEntry FindAccount(string userName)
        {
            return entry[0];
        }
        /// <summary>
        /// Returns null for every name, so callers must handle a null entry. Delete and Copy below
        /// leave the single entry unchanged.
        /// </summary>
        public override DeviceAccountGenericEntry AddCustomAccount(string name)
        {
            return null;
        }
        public override void DeleteCustomAccount(string userName)
        {
        }
        public override void Copy(DeviceAccountSetup ap)
        {
        }

        #endregion
    }
    #endregion
    #endregion AuthenticationSetup For Single Admin
}
