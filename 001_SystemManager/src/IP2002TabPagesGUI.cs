/*
 * Builds the IP2002 tabs on top of the inherited pages: a Network packets page and an Accounts
 * page, each bound to its part of an IP2002Parameters and hidden unless the logged-in account's
 * permission bits allow it.
 */
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// This class contains all of the IP2002 tab pages: General, Network (packets) and Accounts.
    /// </summary>
    public class IP2002TabPagesGUI : NEO10TabPagesGUI
    {
        private DeviceNetworkPacketsSetupGUI packets = new DeviceNetworkPacketsSetupGUI();
        private IP2002AccountSetupGUI accounts = new IP2002AccountSetupGUI();
        private TabPage networkTabPage;
        private TabPage accountsTabPage;

        public IP2002TabPagesGUI()
        {
            networkTabPage = CreatePage("Network", packets);
            accountsTabPage = CreatePage("Accounts", accounts);
        }

        /// <summary>
        /// Each page shows when the logged-in account's permissions allow it.
        /// </summary>
        public void InitializeAll(IP2002Parameters inConfig, IP2002AccountPermissions permissions)
        {
            InitializeAll(inConfig);
            packets.AssociatedData = ((BinaryDeviceNetworkSetup)inConfig.Network).Packets;
            accounts.AssociatedData = inConfig.Account;
            // IP2002 account permissions derive from the IP1616 ones, so this cast reads the same
            // EthernetSetup and AccountManagement bits.
            IP1616AccountGenericEntryPermissions allowed = (IP1616AccountGenericEntryPermissions)inConfig.Account.FindAccount(permissions.UserName).Permissions;
            ShowPage(networkTabPage, allowed.EthernetSetup);
            ShowPage(accountsTabPage, allowed.AccountManagement);
        }

        /// <summary>
        /// Because this hides rather than overrides, a call through a NEO10TabPagesGUI reference
        /// skips refreshing these two pages.
        /// </summary>
        public new void RefreshAll()
        {
            base.RefreshAll();
            packets.RefreshAll();
            accounts.RefreshAll();
        }
    }
}
