/*
 * Main window holding the device list and a panel for the selected device's configuration pages,
 * plus the File menu's open, save, table import and exit. The constructor builds the designer
 * controls, installs the list's sorter, then appends the Device and Tools menus, an order the
 * other parts rely on because they use these controls. Every route that adds a row goes through
 * AddDevice, which tags the row with its device; selection changes swap the device's own
 * TabControl into the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Main window: the device list on the left, the selected device's configuration pages on the
    /// right.
    /// </summary>
    public partial class Main : Form
    {
        private IContainer components = null;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem importTableToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private SplitContainer mainSplitContainer;
        private ListView deviceListView;
        private ColumnHeader typeColumnHeader;
        private ColumnHeader nameColumnHeader;
        private ColumnHeader ipAddressColumnHeader;
        private ColumnHeader firmwareColumnHeader;
        private Panel configurationPanel;

        public Main()
        {
            // Must come first: the sorter and both menus use the controls it creates, and
            // RefreshDevices and AddDevice cast the sorter installed next.
            InitializeComponent();
            deviceListView.ListViewItemSorter = new ListViewItemSorter();
            InitializeDeviceMenu();
            InitializeToolsMenu();
        }

        private void InitializeToolsMenu()
        {
            ToolStripMenuItem optionsToolStripMenuItem = new ToolStripMenuItem("&Options...", null, new EventHandler(this.optionsToolStripMenuItem_Click));
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            ToolStripMenuItem toolsToolStripMenuItem = new ToolStripMenuItem("&Tools");
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.DropDownItems.Add(optionsToolStripMenuItem);
            this.mainMenuStrip.Items.Add(toolsToolStripMenuItem);
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OptionsDialog dialog = new OptionsDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        public ListView DeviceListView
        {
            get { return deviceListView; }
        }

        /// <summary>
        /// Sub-items follow the column order Type, Name, IP Address, Firmware; the Tag is what
        /// RemoveDevice and the selection properties look for.
        /// </summary>
        public void AddDevice(Device device)
        {
            ListViewItem item = new ListViewItem(GeneralUtility.GetDescription(device.DeviceType));
            item.SubItems.Add(device.Name);
            item.SubItems.Add(device.IPAddress != null ? device.IPAddress.ToString() : "");
            item.SubItems.Add(device.FirmwareVersion);
            item.Tag = device;
            deviceListView.Items.Add(item);

            // Selecting the new row alone raises SelectedIndexChanged, so a device with a
            // configuration shows its pages at once.
            deviceListView.SelectedItems.Clear();
            item.Selected = true;

            ListViewItemSorter sorter = (ListViewItemSorter)deviceListView.ListViewItemSorter;
            // Until a refresh or a column click sets an order, rows keep insertion order.
            if (sorter.Order != SortOrder.None)
                deviceListView.Sort();
        }

        private void deviceListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewItemSorter sorter = (ListViewItemSorter)deviceListView.ListViewItemSorter;
            // Clicking the sorted column again flips Ascending and Descending (None also goes to
            // Ascending); a new column always starts Ascending, so clicking Name twice gives
            // Ascending then Descending.
            if (e.Column == sorter.SortColumn)
            {
                if (sorter.Order == SortOrder.Ascending)
                    sorter.Order = SortOrder.Descending;
                else
                    sorter.Order = SortOrder.Ascending;
            }
            else
            {
                sorter.SortColumn = e.Column;
                sorter.Order = SortOrder.Ascending;
            }
            deviceListView.Sort();
        }

        /// <summary>
        /// Shows the selected device's pages once it has a configuration (read, or opened from a
        /// file): its pages read that configuration. Otherwise the panel is empty.
        /// </summary>
        private void deviceListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigurableDevice device = SelectedDevice;
            // The panel is cleared first so the previous device's pages are removed even when the
            // new selection shows none.
            configurationPanel.Controls.Clear();
            if (device != null && device.Configuration != null && device.ConfigurationTabControl != null)
            {
                // The TabControl belongs to the device and is reused on each selection, so its
                // pages keep their state between selections.
                TabControl tabControl = device.ConfigurationTabControl;
                tabControl.Dock = DockStyle.Fill;
                configurationPanel.Controls.Add(tabControl);
            }
        }

        /// <summary>
        /// Opens a configuration file, adds its device to the list and shows its pages with the
        /// permissions of the administrator account (a file carries no login). Returns null when the
        /// file is refused.
        /// </summary>
        public ConfigurableDevice OpenConfigurationFile(string path)
        {
            // LoadDataFromFile gives null for a refused file, and then nothing is added.
            ConfigurableDevice device = ConfigFileIO.LoadDataFromFile(path);
            if (device != null)
            {
                // InitializeGUI runs before AddDevice because selecting the new row runs the
                // handler that shows ConfigurationTabControl.
                device.InitializeGUI(ConfigurableDevice.CreateLoginPermissions(device.DeviceType, "admin", ""));
                AddDevice(device);
            }
            return device;
        }

        private ConfigurableDevice SelectedDevice
        {
            // Unlike the network properties, this doesn't require an address, so devices opened
            // from files count.
            get { return deviceListView.SelectedItems.Count == 1 ? deviceListView.SelectedItems[0].Tag as ConfigurableDevice : null; }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The first filter already matches every file, .kft included.
            dialog.Filter = "Configuration files (*.*)|*.*|Frequency tables (*.kft)|*.kft";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenConfigurationFile(dialog.FileName);
            }
        }

        /// <summary>
        /// Saves the selected device's configuration; a frequency table is exported to CSV or XML.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigurableDevice device = SelectedDevice;
            // The count is tested apart from the type so the two cases give different messages.
            if (deviceListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Select a device first.", "Save As", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (device == null || device.Configuration == null)
            {
                MessageBox.Show("The selected device has no configuration to save.", "Save As", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            // The filter follows the device type, and the same test picks the writer below.
            dialog.Filter = device is TableDevice ? "CSV files (*.csv)|*.csv|XML files (*.xml)|*.xml" : "Configuration files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                if (device is TableDevice)
                {
                    // A table's configuration is cast to TableParameters; only its FrequencyTable
                    // is written, to the file chosen.
                    TableFileIO.SaveDataToFile(((TableParameters)device.Configuration).FrequencyTable, dialog.FileName);
                }
                else
                {
                    ConfigFileIO.SaveBinaryDataToFile(dialog.FileName, device);
                }
            }
        }

        /// <summary>
        /// Reads the rows of a CSV or XML file into the selected frequency table.
        /// </summary>
        private void importTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TableDevice table = SelectedDevice as TableDevice;
            if (table == null)
            {
                MessageBox.Show("Select a frequency table first.", "Import Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "CSV files (*.csv)|*.csv|XML files (*.xml)|*.xml";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Rows load into the table's FrequencyTable; RefreshGUI then redraws the pages
                // from it.
                TableFileIO.LoadDataFromFile(((TableParameters)table.Configuration).FrequencyTable, dialog.FileName);
                table.RefreshGUI();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components starts null, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds only the File menu; the constructor appends Device and Tools after it. The split
        /// container is added before the menu strip because the last control added docks first,
        /// leaving the Fill area below the menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.importTableToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.mainSplitContainer = new SplitContainer();
            this.deviceListView = new ListView();
            this.typeColumnHeader = new ColumnHeader();
            this.nameColumnHeader = new ColumnHeader();
            this.ipAddressColumnHeader = new ColumnHeader();
            this.firmwareColumnHeader = new ColumnHeader();
            this.configurationPanel = new Panel();
            this.mainMenuStrip.SuspendLayout();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.mainMenuStrip.Location = new Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new Size(1000, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "mainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.importTableToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // importTableToolStripMenuItem
            // 
            this.importTableToolStripMenuItem.Name = "importTableToolStripMenuItem";
            this.importTableToolStripMenuItem.Text = "&Import Table...";
            this.importTableToolStripMenuItem.Click += new EventHandler(this.importTableToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(92, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = DockStyle.Fill;
            this.mainSplitContainer.Location = new Point(0, 24);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.deviceListView);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.configurationPanel);
            this.mainSplitContainer.Size = new Size(1000, 626);
            this.mainSplitContainer.SplitterDistance = 315;
            this.mainSplitContainer.TabIndex = 1;
            // 
            // deviceListView
            // 
            this.deviceListView.Columns.AddRange(new ColumnHeader[] {
            this.typeColumnHeader,
            this.nameColumnHeader,
            this.ipAddressColumnHeader,
            this.firmwareColumnHeader});
            this.deviceListView.Dock = DockStyle.Fill;
            this.deviceListView.FullRowSelect = true;
            this.deviceListView.HideSelection = false;
            this.deviceListView.Location = new Point(0, 0);
            this.deviceListView.Name = "deviceListView";
            this.deviceListView.Size = new Size(315, 626);
            this.deviceListView.TabIndex = 0;
            this.deviceListView.UseCompatibleStateImageBehavior = false;
            this.deviceListView.View = View.Details;
            this.deviceListView.ColumnClick += new ColumnClickEventHandler(this.deviceListView_ColumnClick);
            this.deviceListView.SelectedIndexChanged += new EventHandler(this.deviceListView_SelectedIndexChanged);
            // 
            // typeColumnHeader
            // 
            this.typeColumnHeader.Text = "Type";
            this.typeColumnHeader.Width = 70;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Name";
            this.nameColumnHeader.Width = 85;
            // 
            // ipAddressColumnHeader
            // 
            this.ipAddressColumnHeader.Text = "IP Address";
            this.ipAddressColumnHeader.Width = 90;
            // 
            // firmwareColumnHeader
            // 
            this.firmwareColumnHeader.Text = "Firmware";
            this.firmwareColumnHeader.Width = 65;
            // 
            // configurationPanel
            // 
            this.configurationPanel.Dock = DockStyle.Fill;
            this.configurationPanel.Location = new Point(0, 0);
            this.configurationPanel.Name = "configurationPanel";
            this.configurationPanel.Size = new Size(681, 626);
            this.configurationPanel.TabIndex = 0;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 650);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "Main";
            this.Text = "System Manager";
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
