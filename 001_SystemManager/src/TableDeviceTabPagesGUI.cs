/*
 * A two-tab control, General and Frequency, used by TableDevice. InitializeAll binds both pages to
 * one TableParameters. On the general page the source and console name boxes and the webpage
 * button are disabled. The frequency page is bound to data.FrequencyTable. RefreshAll passes the
 * refresh on to both pages. TableDevice sets the source name through GeneralPage before calling
 * InitializeAll.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
	public class TableDeviceTabPagesGUI : UserControl
	{

        #region Variables

		private IContainer components;
        private System.Windows.Forms.TabPage frequencyTableTabPage;
		private System.Windows.Forms.TabPage generalTabPage;
		private DeviceGeneralGUIPage _general;
		private System.Windows.Forms.TabControl configViewerTabControl;
        private TableDeviceFrequencyTableGUI _frequencyPage;

        #endregion
		//-------------------------------------------------------------------------------------------------
        #region Constructors + Class destructor

        public TableDeviceTabPagesGUI()
		{
			InitializeComponent();
		}
		#endregion
		//-------------------------------------------------------------------------------------------------
		#region Public functions


		public TabControl ConfigTabControl
		{
			get{ return configViewerTabControl; }
		}


		public void InitializeAll(TableParameters data)
		{
			// Layout is suspended while the pages are bound. ResumeLayout(false) then lets layout
			// resume without forcing an immediate pass.
			this.SuspendLayout();

			// General

			_general.EnableViewInWebpageConfigurationButton = false;
			_general.SourceTextBox.Enabled = false;
			_general.ConsoleNameTextBox.Enabled = false;
			_general.AssociatedData = data;

            // data.FrequencyTable must not be null, because its Row is read. If Create has not run
            // on it, the grid receives a null list.
            _frequencyPage.AssociatedData = data.FrequencyTable;

			this.ResumeLayout(false);
		}

		public void RefreshAll()
		{
			_general.RefreshAll();

            // The frequency page's RefreshAll is empty, so only the general page is actually
            // refreshed.
            _frequencyPage.RefreshAll();

		}

		public DeviceGeneralGUIPage GeneralPage
		{
			get { return _general; }
		}

		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Class destructor
		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		//-------------------------------------------------------------------------------------------------

        #region Windows Form Designer generated code

        ///<summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.frequencyTableTabPage = new System.Windows.Forms.TabPage();
            this._frequencyPage = new TableDeviceFrequencyTableGUI();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this._general = new System_Manager.DeviceGeneralGUIPage();
            this.configViewerTabControl = new System.Windows.Forms.TabControl();
            this.frequencyTableTabPage.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.configViewerTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // frequencyTableTabPage
            // 
            this.frequencyTableTabPage.Controls.Add(this._frequencyPage);
            this.frequencyTableTabPage.Location = new System.Drawing.Point(4, 22);
            this.frequencyTableTabPage.Name = "frequencyTableTabPage";
            this.frequencyTableTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.frequencyTableTabPage.Size = new System.Drawing.Size(684, 459);
            this.frequencyTableTabPage.TabIndex = 2;
            this.frequencyTableTabPage.Text = "Frequency";
            this.frequencyTableTabPage.UseVisualStyleBackColor = true;
            // 
            // _frequencyPage
            // 
            this._frequencyPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._frequencyPage.Location = new System.Drawing.Point(6, 29);
            this._frequencyPage.Name = "_frequencyPage";
            this._frequencyPage.Size = new System.Drawing.Size(672, 424);
            this._frequencyPage.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.AutoScroll = true;
            this.generalTabPage.Controls.Add(this._general);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(684, 459);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // _general
            // 
            this._general.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._general.Location = new System.Drawing.Point(6, 20);
            this._general.Name = "_general";
            this._general.Size = new System.Drawing.Size(672, 433);
            this._general.TabIndex = 0;
            // 
            // configViewerTabControl
            // 
            this.configViewerTabControl.Controls.Add(this.generalTabPage);
            this.configViewerTabControl.Controls.Add(this.frequencyTableTabPage);
            this.configViewerTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configViewerTabControl.Location = new System.Drawing.Point(0, 0);
            this.configViewerTabControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.configViewerTabControl.Name = "configViewerTabControl";
            this.configViewerTabControl.SelectedIndex = 0;
            this.configViewerTabControl.Size = new System.Drawing.Size(692, 485);
            this.configViewerTabControl.TabIndex = 4;
            // 
            // TableDeviceTabPagesGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configViewerTabControl);
            this.Name = "TableDeviceTabPagesGUI";
            this.Size = new System.Drawing.Size(692, 485);
            this.frequencyTableTabPage.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.configViewerTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
	}
}
