/*
 * Adds Read Configuration and Record Configuration to the Device menu and runs them against the
 * single selected networked device. Reading loops over a login dialog until the device accepts the
 * credentials or the user cancels, then loads the result into the device and rebuilds its pages.
 * Recording reuses the login from the last read when there is one, picks a recorder by device
 * generation and reports only a failed ping. Both first call ChooseNetworkInterface so the network
 * classes have an adapter to bind to.
 */
using System;
using System.Net;
using System.Windows.Forms;
using TSM.Utility;

namespace System_Manager
{
    /// <summary>
    /// The main window's Read Configuration (also a double click on a device) and Record
    /// Configuration, in the Device menu.
    /// </summary>
    public partial class Main
    {
        private ToolStripMenuItem readConfigurationToolStripMenuItem;
        private ToolStripMenuItem recordConfigurationToolStripMenuItem;

        /// <summary>
        /// Called at the end of InitializeDeviceMenu, after deviceToolStripMenuItem and
        /// deviceListView exist; a double click on a row runs the same handler as the menu item.
        /// </summary>
        private void InitializeRecordMenu()
        {
            this.readConfigurationToolStripMenuItem = new ToolStripMenuItem("Read &Configuration...", null, new EventHandler(this.readConfigurationToolStripMenuItem_Click));
            this.readConfigurationToolStripMenuItem.Name = "readConfigurationToolStripMenuItem";
            this.recordConfigurationToolStripMenuItem = new ToolStripMenuItem("Rec&ord Configuration...", null, new EventHandler(this.recordConfigurationToolStripMenuItem_Click));
            this.recordConfigurationToolStripMenuItem.Name = "recordConfigurationToolStripMenuItem";
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripSeparator(),
                this.readConfigurationToolStripMenuItem,
                this.recordConfigurationToolStripMenuItem});
            // A second DropDownOpening handler beside the one in InitializeDeviceMenu; both run
            // each time the menu opens.
            this.deviceToolStripMenuItem.DropDownOpening += new EventHandler(this.recordMenu_DropDownOpening);
            this.deviceListView.DoubleClick += new EventHandler(this.readConfigurationToolStripMenuItem_Click);
        }

        /// <summary>
        /// The selected device when it has an address and a configuration that a device holds (a
        /// frequency table has none); otherwise null.
        /// </summary>
        private ConfigurableDevice SelectedNetworkConfigurableDevice
        {
            get
            {
                // Same single-row rule as SelectedDeviceAddress.
                if (deviceListView.SelectedItems.Count != 1)
                    return null;
                ConfigurableDevice device = deviceListView.SelectedItems[0].Tag as ConfigurableDevice;
                // Table devices and devices without an address are excluded, so neither command is
                // offered for them.
                if (device == null || device is TableDevice || device.IPAddress == null)
                    return null;
                return device;
            }
        }

        private void recordMenu_DropDownOpening(object sender, EventArgs e)
        {
            ConfigurableDevice device = SelectedNetworkConfigurableDevice;
            readConfigurationToolStripMenuItem.Enabled = device != null;
            // Record also needs a configuration, which exists only after a read or an opened file.
            recordConfigurationToolStripMenuItem.Enabled = device != null && device.Configuration != null;
        }

        /// <summary>
        /// The record and read classes bind to the adapter that Settings.NetworkInterface names;
        /// when none is named, the first Up Ethernet or Wi-Fi adapter is used for this session.
        /// </summary>
        private static void ChooseNetworkInterface()
        {
            // A named adapter always wins; SessionNetworkInterface is filled only when none is
            // named, and stays as it was when no default adapter is found.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.NetworkInterface))
                return;
            System.Net.NetworkInformation.NetworkInterface adapter = NetworkInterfaceUtility.GetDefaultNetworkInterface();
            if (adapter != null)
                Properties.Settings.Default.SessionNetworkInterface = adapter.Description;
        }

        private void readConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigurableDevice device = SelectedNetworkConfigurableDevice;
            if (device != null)
                ReadConfiguration(device);
        }

        /// <summary>
        /// Asks for a login, reads the device's configuration and shows its pages. A refused login
        /// asks again; Cancel ends.
        /// </summary>
        private void ReadConfiguration(ConfigurableDevice device)
        {
            ChooseNetworkInterface();
            // Kept across attempts so the dialog comes back filled with the last user name and
            // password, and flagged as refused after a rejected login.
            string userName = "";
            string password = "";
            bool refused = false;
            while (true)
            {
                using (SimpleCredentialsEntryDialog dialog = new SimpleCredentialsEntryDialog("Login", userName, refused, password))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    userName = dialog.UserName;
                    password = dialog.Password;
                }

                // A new reader per attempt, so StatusText and Configuration always belong to this
                // attempt.
                ReadConfigurationFromDeviceNetworkIO reader = new ReadConfigurationFromDeviceNetworkIO();
                Cursor = Cursors.WaitCursor;
                RecordConfigurationNetworkIO.RecordResult result =
                    reader.ReadConfigurationFromDevice(device, device.IPAddress, userName, password);
                Cursor = Cursors.Default;

                // Only a credentials refusal loops; the message is a warning and the dialog
                // returns marked refused.
                if (result == RecordConfigurationNetworkIO.RecordResult.InvalidCredentials)
                {
                    MessageBox.Show(this, reader.StatusText, "Read Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    refused = true;
                    continue;
                }
                // Any other failure shows the reader's status and ends before LoadFromDevice is
                // called.
                if (result != RecordConfigurationNetworkIO.RecordResult.Success)
                {
                    MessageBox.Show(this, reader.StatusText, "Read Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A false result is reported as the configuration having no account for this user
                // name.
                if (!device.LoadFromDevice(device.IPAddress, reader.Configuration, userName, password))
                {
                    MessageBox.Show(this, "The configuration read has no account " + userName + ".", "Read Configuration",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ShowReadDevice(device);
                return;
            }
        }

        /// <summary>
        /// Updates the device's row (name, firmware) and shows its pages when it is selected.
        /// </summary>
        private void ShowReadDevice(ConfigurableDevice device)
        {
            // Every row tagged with this device is updated, with no break; SubItems 1 and 3 are
            // the Name and Firmware columns, in the order AddDevice builds them.
            foreach (ListViewItem item in deviceListView.Items)
            {
                if (item.Tag == device)
                {
                    item.SubItems[1].Text = device.Name;
                    item.SubItems[3].Text = device.FirmwareVersion;
                }
            }
            // Called directly because the selection hasn't changed, so no SelectedIndexChanged
            // event fires to show the new pages.
            deviceListView_SelectedIndexChanged(deviceListView, EventArgs.Empty);
        }

        private void recordConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigurableDevice device = SelectedNetworkConfigurableDevice;
            if (device == null || device.Configuration == null)
                return;

            // The General page writes the device name back when its box loses the focus.
            ActiveControl = deviceListView;
            ChooseNetworkInterface();

            // The parameters are filled after the focus move above, so SourceDevice carries the
            // name just written back.
            ConfigNetworkIORecordParameters parameters = new ConfigNetworkIORecordParameters();
            parameters.DestinationIP = device.IPAddress;
            parameters.SourceDevice = device;
            parameters.ParentForm = this;
            // A configuration read from this very device holds its own network settings, so they
            // are recorded with it; one from elsewhere leaves the device's settings alone.
            parameters.RecordIPConfiguration = device.Source == device.IPAddress.ToString();
            // A login kept from the last read is reused without asking; otherwise the dialog asks,
            // and Cancel records nothing.
            DeviceAccountPermissions login = device.CurrentLoginPermissions;
            if (login != null && !string.IsNullOrEmpty(login.UserName))
            {
                parameters.Username = login.UserName;
                parameters.Password = login.Password;
            }
            else
            {
                using (SimpleCredentialsEntryDialog dialog = new SimpleCredentialsEntryDialog("Login", "", false, ""))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    parameters.Username = dialog.UserName;
                    parameters.Password = dialog.Password;
                }
            }

            RecordConfigurationNetworkIO recorder;
            // The device's generation picks the recorder; both are used through the
            // RecordConfigurationNetworkIO base.
            if (device.IsNextGenerationDevice)
                recorder = new RecordConfigurationToNextGenerationDeviceNetworkIO();
            else
                recorder = new RecordConfigurationToOldDeviceNetworkIO();
            RecordConfigurationNetworkIO.RecordResult result = recorder.RecordConfigurationToDevice(parameters);

            // Only a ping failure gets a message here; other results show nothing from this
            // method.
            if (result == RecordConfigurationNetworkIO.RecordResult.DeviceFailedToRespondToPing)
            {
                MessageBox.Show(this, "The device at " + device.IPAddress + " does not answer a ping.", "Record Configuration",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
