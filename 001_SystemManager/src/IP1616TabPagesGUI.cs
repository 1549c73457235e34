using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// This class contains all of the IP1616 tab pages: General and Network (packets).
    /// </summary>
    public class IP1616TabPagesGUI : NEO10TabPagesGUI
    {
        private DeviceNetworkPacketsSetupGUI packets = new DeviceNetworkPacketsSetupGUI();
        private TabPage networkTabPage;

        public IP1616TabPagesGUI()
        {
            networkTabPage = CreatePage("Network", packets);
        }

        /// <summary>
        /// The Network page shows when the logged-in account's permissions allow it.
        /// </summary>
        public void InitializeAll(IP1616Parameters inConfig, IP1616AccountPermissions permissions)
        {
            InitializeAll(inConfig);
            packets.AssociatedData = ((BinaryDeviceNetworkSetup)inConfig.Network).Packets;
            IP1616AccountGenericEntryPermissions allowed = (IP1616AccountGenericEntryPermissions)inConfig.Account.FindAccount(permissions.UserName).Permissions;
            ShowPage(networkTabPage, allowed.EthernetSetup);
        }

        public new void RefreshAll()
        {
            base.RefreshAll();
            packets.RefreshAll();
        }
    }
}
