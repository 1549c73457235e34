using System.Windows.Forms;

using System_Manager.ZenvaLia.Service.Serialization;

namespace System_Manager.ZenvaLia.Service.Licensing
{
    /// <summary>
    /// This class encapsulates licensing settings.
    /// </summary>
    internal class LicensingSetup
    {
        /// <summary>
        /// Null when constructed with null, and every property falls back to a default in that
        /// case.
        /// </summary>
        private LicenseSettings _licensingSettings = null;

        public LicensingSetup(LicenseSettings ls)
        {
            this._licensingSettings = ls;
        }

        #region Properties

        /// <summary>
        /// Property to provide a string that can be used to begin exported file naming.
        /// </summary>
        public string LicensedProduct
        {
            // Gives an empty string when no settings were supplied, so file-name building never
            // receives null.
            get { return (this._licensingSettings != null) ? this._licensingSettings.Product : ""; }
        }

        /// <summary>
        /// Property indiciates whether various start-up validations have passed to allow a license generation operation.
        /// </summary>
        public bool AllowLicenseOperations
        {
            // False when no settings were supplied, so a missing settings object blocks license
            // operations.
            get { return (this._licensingSettings != null) && this._licensingSettings.AllowLicenseOperations; }
        }

        #endregion

        #region Interface implementation

        internal void Copy(System_Manager.ZenvaLia.Service.Licensing.LicensingSetup ls)
        {
        }

        #endregion
    }
}
