/*
 * Builds the Device menu and handles its commands: refreshing the device list through
 * DeviceDetector, which is built around DeviceListController, and pinging, browsing to or opening
 * telnet on the single selected device. InitializeDeviceMenu creates the controller, the detector
 * and the menu items, then calls InitializeRecordMenu to append the record items to the same menu.
 * Each command first reads SelectedDeviceAddress, which is null unless exactly one row with an
 * addressed Device is selected, and the menu greys the commands out on opening when it is null.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// The main window's Device menu: discovery (Refresh, Query Targets...) and the commands on
    /// the selected device (Ping, Open in Web Browser, Telnet).
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// Timeout handed to NetworkIO.Ping for a single ping.
        /// </summary>
        private const int PingTimeout = 1000;

        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripMenuItem queryTargetsToolStripMenuItem;
        private ToolStripMenuItem pingToolStripMenuItem;
        private ToolStripMenuItem openInWebBrowserToolStripMenuItem;
        private ToolStripMenuItem telnetToolStripMenuItem;

        private DeviceListController _deviceListController;
        private DeviceDetector _deviceDetector;

        internal DeviceDetector DeviceDetector
        {
            get { return _deviceDetector; }
        }

        internal DeviceListController DeviceListController
        {
            get { return _deviceListController; }
        }

        private void InitializeDeviceMenu()
        {
            // The controller is created first because the detector's parameters are built from it.
            _deviceListController = new DeviceListController(this);
            _deviceDetector = new DeviceDetector(new DeviceDetectorParameters(_deviceListController));

            this.refreshToolStripMenuItem = new ToolStripMenuItem("&Refresh", null, new EventHandler(this.refreshToolStripMenuItem_Click));
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.queryTargetsToolStripMenuItem = new ToolStripMenuItem("&Query Targets...", null, new EventHandler(this.queryTargetsToolStripMenuItem_Click));
            this.queryTargetsToolStripMenuItem.Name = "queryTargetsToolStripMenuItem";
            this.pingToolStripMenuItem = new ToolStripMenuItem("&Ping", null, new EventHandler(this.pingToolStripMenuItem_Click));
            this.pingToolStripMenuItem.Name = "pingToolStripMenuItem";
            this.openInWebBrowserToolStripMenuItem = new ToolStripMenuItem("Open in &Web Browser", null, new EventHandler(this.openInWebBrowserToolStripMenuItem_Click));
            this.openInWebBrowserToolStripMenuItem.Name = "openInWebBrowserToolStripMenuItem";
            this.telnetToolStripMenuItem = new ToolStripMenuItem("&Telnet", null, new EventHandler(this.telnetToolStripMenuItem_Click));
            this.telnetToolStripMenuItem.Name = "telnetToolStripMenuItem";

            this.deviceToolStripMenuItem = new ToolStripMenuItem("&Device");
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.refreshToolStripMenuItem,
                this.queryTargetsToolStripMenuItem,
                new ToolStripSeparator(),
                this.pingToolStripMenuItem,
                this.openInWebBrowserToolStripMenuItem,
                this.telnetToolStripMenuItem});
            // Enables the device commands each time the menu opens, so they follow the current
            // selection without tracking selection changes.
            this.deviceToolStripMenuItem.DropDownOpening += new EventHandler(this.deviceToolStripMenuItem_DropDownOpening);
            this.mainMenuStrip.Items.Add(this.deviceToolStripMenuItem);
            // Must run last: it appends its items to deviceToolStripMenuItem, which exists only
            // from here on.
            InitializeRecordMenu();
        }

        /// <summary>
        /// Takes a device off the list.
        /// </summary>
        public void RemoveDevice(Device device)
        {
            // Matches by reference on the Tag set in AddDevice; the break after Remove ends the
            // foreach before it enumerates the changed collection again, and only the first
            // matching row goes.
            foreach (ListViewItem item in deviceListView.Items)
            {
                if (item.Tag == device)
                {
                    deviceListView.Items.Remove(item);
                    break;
                }
            }
        }

        /// <summary>
        /// Starts a query to the targets and receive ports of the parameters; the devices found
        /// replace those of the previous query, sorted by address.
        /// </summary>
        internal void RefreshDevices(DeviceDetectorParameters parameters)
        {
            // The cast relies on the constructor installing a ListViewItemSorter. With no order
            // chosen yet, ascending is set so that AddDevice sorts each device as it arrives; an
            // order chosen by a column click is kept.
            ListViewItemSorter sorter = (ListViewItemSorter)deviceListView.ListViewItemSorter;
            if (sorter.Order == SortOrder.None)
                sorter.Order = SortOrder.Ascending;
            _deviceDetector.Refresh(parameters);
        }

        /// <summary>
        /// The address of the selected device; null when no device with an address is selected.
        /// </summary>
        private IPAddress SelectedDeviceAddress
        {
            get
            {
                // None or several selected rows both count as no selection.
                if (deviceListView.SelectedItems.Count != 1)
                    return null;
                // A Tag that isn't a Device, or a Device without an address, gives null.
                Device device = deviceListView.SelectedItems[0].Tag as Device;
                return device != null ? device.IPAddress : null;
            }
        }

        private void deviceToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool enabled = SelectedDeviceAddress != null;
            pingToolStripMenuItem.Enabled = enabled;
            openInWebBrowserToolStripMenuItem.Enabled = enabled;
            telnetToolStripMenuItem.Enabled = enabled;
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // F5 queries the targets and receive ports saved in the settings, without the dialog.
            RefreshDevices(new DeviceDetectorParameters(Properties.Settings.Default.DeviceQueryEndpointList,
                                                        Properties.Settings.Default.DeviceQueryReceivePortList));
        }

        private void queryTargetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (DeviceQueryTargetDialog dialog = new DeviceQueryTargetDialog(_deviceDetector))
            {
                // The dialog's Refresh button runs RefreshDevices with the parameters it builds;
                // the using block disposes the dialog once ShowDialog returns.
                dialog.RefreshButtonPressed += new DeviceQueryTargetDialog.RefreshButtonPressedEventHandler(RefreshDevices);
                dialog.ShowDialog(this);
            }
        }

        private void pingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IPAddress address = SelectedDeviceAddress;
            if (address == null)
                return;

            // Ping blocks this thread until a reply or the timeout, so the wait cursor covers that
            // time.
            Cursor = Cursors.WaitCursor;
            bool replied = NetworkIO.Ping(address, PingTimeout);
            Cursor = Cursors.Default;
            if (replied)
                MessageBox.Show(this, "Reply from " + address + ".", "Ping", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(this, "No reply from " + address + ".", "Ping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void openInWebBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IPAddress address = SelectedDeviceAddress;
            // The same guard as Ping: nothing happens without a single addressed device.
            if (address != null)
                NetworkIO.OpenWebBrowser(address);
        }

        private void telnetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IPAddress address = SelectedDeviceAddress;
            if (address != null)
                NetworkIO.OpenTelnetWindow(address);
        }
    }
}
