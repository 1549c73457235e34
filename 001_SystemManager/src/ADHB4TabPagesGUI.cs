using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// This class contains all of the ADHB4 tab pages: General, Gain and Ethernet.
    /// </summary>
    public class ADHB4TabPagesGUI : NEO10TabPagesGUI
    {
        private ADHB4GainSetupGUI gain = new ADHB4GainSetupGUI();
        private ADHB4NetworkSystemManagerSetupGUI systemManager = new ADHB4NetworkSystemManagerSetupGUI();
        private TabPage gainTabPage;
        private TabPage ethernetTabPage;

        public ADHB4TabPagesGUI()
        {
            gainTabPage = CreatePage("Gain", gain);
            ethernetTabPage = CreatePage("Ethernet", systemManager);
        }

        /// <summary>
        /// The Gain page shows when the login's permissions allow it.
        /// </summary>
        public void InitializeAll(ADHB4Parameters inConfig, ADHB4AccountPermissions permissions)
        {
            InitializeAll(inConfig);
            gain.AssociatedData = inConfig.Gain;
            systemManager.AssociatedData = ((ADHB4NetworkSetup)inConfig.Network).SystemManager;
            ShowPage(gainTabPage, permissions.Gain);
            ShowPage(ethernetTabPage, true);
        }

        public new void RefreshAll()
        {
            base.RefreshAll();
            gain.RefreshAll();
            systemManager.RefreshAll();
        }
    }
}
