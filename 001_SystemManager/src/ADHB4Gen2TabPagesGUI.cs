/*
 * Adds a Gain page and an Ethernet page to the tab pages of NEO10TabPagesGUI, and builds both once
 * in the constructor. The Gain page holds five gain panels in a flow panel, and the Ethernet page
 * holds the system manager network panel. InitializeAll runs the inherited setup, points each
 * panel at its part of the configuration, then chooses which pages show. RefreshAll redraws the
 * inherited pages and then each panel from that data.
 */
using System.Windows.Forms;
using System_Manager.ADHB4Gen2Device.Network;

namespace System_Manager
{
    /// <summary>
    /// This class contains all of the ADHB4Gen2 tab pages: General, Gain and Ethernet.
    /// </summary>
    public class ADHB4Gen2TabPagesGUI : NEO10TabPagesGUI
    {
        /// <summary>
        /// The panels are created with the object, so the constructor can place them on pages
        /// before any configuration exists.
        /// </summary>
        private ADHB4GainMicrophoneInputSetupGUI microphoneInputGain = new ADHB4GainMicrophoneInputSetupGUI();
        private ADHB4Gen2GainMicrophoneInputNoiseThresholdSetupGUI microphoneInputNoiseThreshold = new ADHB4Gen2GainMicrophoneInputNoiseThresholdSetupGUI();
        private ADHB4GainNENAGainSetupGUI nenaGain = new ADHB4GainNENAGainSetupGUI();
        private ADHB4GainRecorderOutputGainSetupGUI recorderOutput = new ADHB4GainRecorderOutputGainSetupGUI();
        private ADHB4Gen2AudioInputGainSetupGUI audioInputGain = new ADHB4Gen2AudioInputGainSetupGUI();
        private ADHB4NetworkSystemManagerSetupGUI systemManager = new ADHB4NetworkSystemManagerSetupGUI();
        private TabPage gainTabPage;
        private TabPage ethernetTabPage;

        /// <summary>
        /// The Gain page holds the gain panels side by side, as many in a row as fit.
        /// </summary>
        public ADHB4Gen2TabPagesGUI()
        {
            FlowLayoutPanel gainPanels = new FlowLayoutPanel();
            gainPanels.Dock = DockStyle.Fill;
            gainPanels.AutoScroll = true;
            // Panels flow in this order and wrap to a new row when the page is too narrow;
            // AutoScroll adds scroll bars when they still do not fit.
            gainPanels.Controls.AddRange(new Control[] { microphoneInputGain, microphoneInputNoiseThreshold, nenaGain, recorderOutput, audioInputGain });
            gainTabPage = CreatePage("Gain", gainPanels);
            ethernetTabPage = CreatePage("Ethernet", systemManager);
        }

        /// <summary>
        /// The Gain page shows when the login's permissions allow it.
        /// </summary>
        public void InitializeAll(ADHB4Gen2Parameters inConfig, ADHB4Gen2AccountPermissions permissions)
        {
            InitializeAll(inConfig);
            microphoneInputGain.AssociatedData = inConfig.Gain.MicrophoneInputGain;
            microphoneInputNoiseThreshold.AssociatedData = inConfig.Gain.MicrophoneInputNoiseThreshold;
            nenaGain.AssociatedData = inConfig.Gain.NENAGain;
            recorderOutput.AssociatedData = inConfig.Gain.RecorderOutputGain;
            audioInputGain.AssociatedData = inConfig.Gain.InputGain;
            // Network is cast to ADHB4Gen2NetworkSetup, so a network section of any other type
            // throws InvalidCastException before either page is shown.
            systemManager.AssociatedData = ((ADHB4Gen2NetworkSetup)inConfig.Network).SystemManager;
            // The Gain page follows the account's Gain flag, while the Ethernet page always shows.
            ShowPage(gainTabPage, permissions.Gain);
            ShowPage(ethernetTabPage, true);
        }

        /// <summary>
        /// Declared with new, so a call made through a NEO10TabPagesGUI reference runs only the
        /// base version and skips these panels.
        /// </summary>
        public new void RefreshAll()
        {
            base.RefreshAll();
            microphoneInputGain.RefreshAll();
            microphoneInputNoiseThreshold.RefreshAll();
            nenaGain.RefreshAll();
            recorderOutput.RefreshAll();
            audioInputGain.RefreshAll();
            systemManager.RefreshAll();
        }
    }
}
