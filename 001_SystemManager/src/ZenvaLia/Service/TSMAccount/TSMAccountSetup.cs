namespace System_Manager.ZenvaLia.Service.TSMAccount
{
    using System;
    using System.Text.RegularExpressions;
    using System_Manager.ZenvaLia.Service.Serialization;

    /// <summary>
    /// Holds the TSM account credentials of a device.
    /// </summary>
    public class TSMAccountSetup
    {
        #region data

        /// <summary>
        /// Username and Password read and write straight through to this object, so changes are
        /// seen by every holder of the same settings instance, and a null instance makes both
        /// properties throw.
        /// </summary>
        private TsmConnectionSettings _settings;

        #endregion

        #region construction

        public TSMAccountSetup(TsmConnectionSettings settings)
        {
            this._settings = settings;
        }

        #endregion


        #region methods
        internal void Copy(TSMAccountSetup tSMAccount)
        {
            // Copies values into the current settings object rather than replacing it, so other
            // holders of that object see the new credentials.
            Username = tSMAccount.Username;
            Password = tSMAccount.Password;
        }

        #endregion


        #region properties

        /// <summary>
        /// Username maximum length in digits.
        /// </summary>
        public const Int32 UsernameMaxLength = 20;

        /// <summary>
        /// Password maximum length in digits.
        /// </summary>
        public const Int32 PasswordMaxLength = 20;

        /// <summary>
        /// The username.
        /// </summary>
        public String Username
        {
            get
            {
                return _settings.Username;
            }
            set
            {
                _settings.Username = value;
            }
        }

        /// <summary>
        /// The password.
        /// </summary>
        public String Password
        {
            get
            {
                return _settings.Password;
            }
            set
            {
                _settings.Password = value;
            }
        }

        /// <summary>
        /// Returns true if the TSM account is using the default password.
        /// </summary>
        public Boolean IsUsingDefaultPassword
        {
            // Case-sensitive comparison, so "Admin" is not treated as a default. A null password
            // returns false.
            get { return Password == "admin" || Password == "password" || Password == "cyvavex"; }
        }

        /// <summary>
        /// Checks if the new password complies with the password criteria.
        /// </summary>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        public static Boolean IsValidPassword(String newPassword)
        {
            // Password should be at least 8 characters long and contain a digit, an upper case letter,
            // a lower case letter and a character that is not alpha-numeric
            Regex wRegEx = new Regex(@"^(.{0,7}|[^0-9]*|[^A-Z]*|[^a-z]*|[a-zA-Z0-9]*)$");

            // The pattern matches any password that breaks at least one rule, so the negation is
            // true only when all rules hold. "Abcdef1!" passes; "Abcdefg1" fails because it is all
            // letters and digits. The letter rules only count A–Z and a–z, while any other
            // character, including a space or "é", counts as the non-alphanumeric one. A null
            // argument throws.
            return !wRegEx.IsMatch(newPassword);
        }
        #endregion


    }
}
