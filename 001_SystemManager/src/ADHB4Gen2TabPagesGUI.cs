namespace System_Manager
{
    /// <summary>
    /// This class contains all of the ADHB4Gen2 tab pages
    /// </summary>
    public class ADHB4Gen2TabPagesGUI : NEO10TabPagesGUI
    {
        /// <summary>
        /// Only the General page is shown so far, and it does not depend on the permissions.
        /// </summary>
        public void InitializeAll(ADHB4Gen2Parameters inConfig, ADHB4Gen2AccountPermissions permissions)
        {
            InitializeAll(inConfig);
        }
    }
}
