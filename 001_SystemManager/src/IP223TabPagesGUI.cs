using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// This class contains all of the IP-223 tab pages: General and Accounts.
    /// </summary>
    public class IP223TabPagesGUI : NEO10TabPagesGUI
    {
        private IP223AccountSetupGUI accounts = new IP223AccountSetupGUI();
        private TabPage accountsTabPage;

        public IP223TabPagesGUI()
        {
            accountsTabPage = CreatePage("Accounts", accounts);
        }

        /// <summary>
        /// The Accounts page shows when the logged-in account's permissions allow it.
        /// </summary>
        public void InitializeAll(IP223Parameters inConfig, IP223AccountPermissions permissions)
        {
            InitializeAll(inConfig);
            accounts.AssociatedData = inConfig.Account;
            IP223AccountGenericEntryPermissions allowed = (IP223AccountGenericEntryPermissions)inConfig.Account.FindAccount(permissions.UserName).Permissions;
            ShowPage(accountsTabPage, allowed.AccountManagement);
        }

        public new void RefreshAll()
        {
            base.RefreshAll();
            accounts.RefreshAll();
        }
    }
}
