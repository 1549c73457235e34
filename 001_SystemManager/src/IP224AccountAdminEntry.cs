namespace System_Manager
{
    /// <summary>
    /// The single administrator account of the IP-224's configuration UI.
    /// </summary>
    internal class IP224AccountAdminEntry : IP224AccountGenericEntry
    {
        private string _adminPassword;

        public IP224AccountAdminEntry()
        {
            // The password starts empty; it is held only in this object, not in the settings.
            _adminPassword = "";
        }

        public override string Password
        {
            get { return _adminPassword; }
            set { _adminPassword = value; }
        }
    }
}
