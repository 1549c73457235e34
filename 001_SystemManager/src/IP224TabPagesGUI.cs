using System;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// This class contains all of the IP-224 tab pages: General and VU Meter. The VU meters listen
    /// to the lines' audio streams while their tab is shown, and stop when another tab is chosen
    /// or the pages are taken off the screen.
    /// </summary>
    public class IP224TabPagesGUI : NEO10TabPagesGUI
    {
        private IP224VuMeterGUI vuMeter = new IP224VuMeterGUI();
        private TabPage vuMeterTabPage;
        private bool listening;

        public IP224TabPagesGUI()
        {
            vuMeterTabPage = CreatePage("VU Meter", vuMeter);
            ShowPage(vuMeterTabPage, true);
            ConfigTabControl.SelectedIndexChanged += new EventHandler(ListenWhileShown);
            ConfigTabControl.ParentChanged += new EventHandler(ListenWhileShown);
        }

        /// <summary>
        /// The meters take the line streams of this configuration, also while they listen.
        /// </summary>
        public void InitializeAll(IP224Parameters inConfig)
        {
            base.InitializeAll(inConfig);
            Listen(false);
            vuMeter.MulticastLineMcastSetup = inConfig.MulticastSetup.LineMcast;
            ListenWhileShown(this, EventArgs.Empty);
        }

        public new void RefreshAll()
        {
            base.RefreshAll();
            vuMeter.RefreshAll();
        }

        private void ListenWhileShown(object sender, EventArgs e)
        {
            Listen(ConfigTabControl.Parent != null && ConfigTabControl.SelectedTab == vuMeterTabPage);
        }

        private void Listen(bool listen)
        {
            if (listen != listening)
            {
                listening = listen;
                vuMeter.Active = listen;
            }
        }
    }
}
