namespace System_Manager
{
    /// <summary>
    /// This class contains all of the ADHB4 tab pages
    /// </summary>
    public class ADHB4TabPagesGUI : NEO10TabPagesGUI
    {
        /// <summary>
        /// Only the General page is shown so far, and it does not depend on the permissions.
        /// </summary>
        public void InitializeAll(ADHB4Parameters inConfig, ADHB4AccountPermissions permissions)
        {
            InitializeAll(inConfig);
        }
    }
}
