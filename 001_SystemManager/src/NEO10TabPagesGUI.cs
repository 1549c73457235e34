using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;




namespace System_Manager
{
    /// <summary>
    /// This class contains all of the tab pages
    /// </summary>
    public class NEO10TabPagesGUI : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Nothing assigns this, so Dispose only reaches the base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl configViewerTabControl;
        private System.Windows.Forms.TabPage generalTabPage; // tab containing name & firmware version parameters
        private DeviceGeneralGUIPage general; // general page


        /// <summary>
        /// Class constructor
        /// </summary>
        public NEO10TabPagesGUI()
        {
            // This creates the General page, which GeneralPage and DeviceNameChanged rely on, so
            // neither is usable before construction.
            InitializeComponent();
        }

        /// <summary>
        /// Gets the main TabControl
        /// </summary>
        public TabControl ConfigTabControl
        {
            get { return this.configViewerTabControl; }
        }

        public void InitializeAll(DeviceParameters inConfig)
        {
            // Only the General page receives the configuration. ResumeLayout(false) does not force
            // an immediate layout pass.
            SuspendLayout();

            //
            // Initialize all the parameters to be displayed/stored
            //

            general.AssociatedData = inConfig;

            ResumeLayout(false);
        }

        public void RefreshAll()
        {
            this.general.RefreshAll();
        }

        /// <summary>
        /// Makes a tab page that holds one page control.
        /// </summary>
        protected static TabPage CreatePage(string text, Control content)
        {
            TabPage page = new TabPage(text);
            page.AutoScroll = true;
            page.UseVisualStyleBackColor = true;
            content.Location = new Point(3, 3);
            page.Controls.Add(content);
            return page;
        }

        /// <summary>
        /// Takes the page away, then adds it after the pages shown when show is true; called in
        /// the same order on each initialization, it keeps the pages in that order.
        /// </summary>
        protected void ShowPage(TabPage page, bool show)
        {
            this.configViewerTabControl.TabPages.Remove(page);
            if (show)
                this.configViewerTabControl.TabPages.Add(page);
        }


        /// <summary>
        /// Exposes the DeviceGeneralGUIPage for setting the source name parameter
        /// </summary>
        public DeviceGeneralGUIPage GeneralPage { get { return this.general; } }


        /// <summary>
        /// Raised when the device name is changed
        /// </summary>
        public event DeviceGeneralGUIPage.DeviceNameChangedEventHandler DeviceNameChanged
        {
            // Handlers attach directly to the General page, so removing one through this event
            // removes it from that page.
            add
            {
                this.general.DeviceNameChanged += value;
            }
            remove
            {
                this.general.DeviceNameChanged -= value;
            }
        }

        #region GenericComponents

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.configViewerTabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.general = new System_Manager.DeviceGeneralGUIPage();

            this.configViewerTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // configViewerTabControl
            // 
            this.configViewerTabControl.Controls.Add(this.generalTabPage);
            this.configViewerTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configViewerTabControl.Location = new System.Drawing.Point(0, 0);
            this.configViewerTabControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.configViewerTabControl.Name = "configViewerTabControl";
            this.configViewerTabControl.SelectedIndex = 0;
            this.configViewerTabControl.Size = new System.Drawing.Size(675, 550);
            this.configViewerTabControl.TabIndex = 3;
            // 
            // General Tab Page
            // 
            this.generalTabPage.AutoScroll = true;
            this.generalTabPage.Controls.Add(this.general);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(667, 524);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // general
            // 
            this.general.Location = new System.Drawing.Point(78, 20);
            this.general.Name = "general";
            this.general.Size = new System.Drawing.Size(510, 342);
            this.general.TabIndex = 0;
            // 
            // NEO10TabPagesGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configViewerTabControl);
            this.Name = "NEO10TabPagesGUI";
            this.Size = new System.Drawing.Size(675, 550);
            this.configViewerTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
