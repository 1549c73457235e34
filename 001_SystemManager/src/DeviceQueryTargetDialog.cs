/*
 * Lets the user edit two lists used for device queries: target endpoints and receive ports. The
 * constructor seeds working lists from application settings, and each list view shows a fixed
 * default row from DeviceDetector followed by the custom entries. The add buttons validate input
 * and reject duplicates. The Remove menu items delete the selected row from both the list view and
 * the working list. The refresh button raises RefreshButtonPressed with a DeviceDetectorParameters
 * holding these same list objects, and OK writes them back to settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;

namespace System_Manager
{
    public partial class DeviceQueryTargetDialog : Form
    {
        #region Delegates

        /// <summary>
        /// Handlers receive parameters built from the dialog's custom lists only; the default
        /// endpoint and port are not included.
        /// </summary>
        public delegate void RefreshButtonPressedEventHandler(DeviceDetectorParameters deviceDetectorParams);

        #endregion // Delegates

        #region Attributes

        /// <summary>
        /// Working copy of the user-added endpoints. The default multicast endpoint appears in the
        /// list view but is never stored here.
        /// </summary>
        SerializableIPEndPointList _customQueryTargetList;
        SerializableNumberList _customRxPortList;

        #endregion // Attributes

        #region Events

        /// <summary>
        /// Backing delegate for RefreshButtonPressed; refreshButton_Click invokes it directly.
        /// </summary>
        private event RefreshButtonPressedEventHandler _onRefreshButtonPressed;

        #endregion // Events

        #region Construction

        /// <summary>
        /// InitializeComponent must run first because RefreshAll fills the list views it creates.
        /// The settings lists are copied into new instances with AddRange, so edits stay out of the
        /// settings until SaveAll assigns them.
        /// </summary>
        public DeviceQueryTargetDialog(DeviceDetector deviceDetector)
        {
            InitializeComponent();
            _customQueryTargetList = new SerializableIPEndPointList();
            _customQueryTargetList.AddRange(Properties.Settings.Default.DeviceQueryEndpointList);
            _customRxPortList = new SerializableNumberList();
            _customRxPortList.AddRange(Properties.Settings.Default.DeviceQueryReceivePortList);
            RefreshAll();
        }

        #endregion // Construction

        #region Private Helpers

        /// <summary>
        /// Appends rows without clearing, so it is meant to run once on empty list views. The
        /// default row always lands at index 0 in each view, ahead of the custom rows.
        /// </summary>
        private void RefreshAll()
        {
            ListViewItem item = new ListViewItem(DeviceDetector.DefaultMulticastEP.ToString() + " (default)");
            // Tagging the row with the same DefaultMulticastEP instance lets the selection handler
            // recognise it by reference.
            item.Tag = DeviceDetector.DefaultMulticastEP;
            _deviceQueryTargetListView.Items.Add(item);
            foreach (IPEndPoint ipEP in _customQueryTargetList)
            {
                item = new ListViewItem(ipEP.ToString());
                item.Tag = ipEP;
                _deviceQueryTargetListView.Items.Add(item);
            }

            // The default port is tagged as a uint, so the "is uint" checks and comparisons on
            // the receive-port list treat it like the custom rows.
            item = new ListViewItem(DeviceDetector.DefaultReceivePort.ToString() + " (default)");
            item.Tag = (uint)DeviceDetector.DefaultReceivePort;
            _receivePortListListView.Items.Add(item);
            foreach (uint rxPort in _customRxPortList)
            {
                item = new ListViewItem(rxPort.ToString());
                item.Tag = rxPort;
                _receivePortListListView.Items.Add(item);
            }
        }
        #endregion // Private Helpers

        #region Events Handlers

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // The same list instances the dialog keeps editing are handed over, not snapshots.
            _onRefreshButtonPressed(new DeviceDetectorParameters(_customQueryTargetList, _customRxPortList));
        }

        private void addManualIPButton_Click(object sender, EventArgs e)
        {
            IPAddress targetIP = manualIPTextBox.Value;
            if (targetIP.Equals(IPAddress.Parse("0.0.0.0")))
            {
                MessageBox.Show("IP Address 0.0.0.0 is not a valid IP.  Please enter a different IP.", "Invalid IP", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            uint targetPort = manualEntryPortTextBox.Value;
            // targetPort is unsigned, so "<= 0" only catches 0. Valid ports are 1 to 65535; for
            // example, 70000 is refused.
            if (targetPort <= 0 || targetPort > IPEndPoint.MaxPort)
            {
                MessageBox.Show("Port " + manualEntryPortTextBox.Value + " is not a valid port.  Please enter a different port.", "Invalid Port", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bool exists = false;
            IPEndPoint target = new IPEndPoint(targetIP, (int)targetPort);
            // The scan includes the default row, so entering the default multicast endpoint is
            // reported as a duplicate. IPEndPoint.Equals compares both address and port.
            foreach(ListViewItem item in _deviceQueryTargetListView.Items)
            {
                if (item.Tag is IPEndPoint && target.Equals(item.Tag))
                {
                    exists = true;
                    break;
                }
            }

            if (exists)
            {
                MessageBox.Show("Endpoint " + target.ToString() + " already exists in the Device Query Target List", "Query Target Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ListViewItem item = new ListViewItem(target.ToString());
                item.Tag = target;
                _deviceQueryTargetListView.Items.Add(item);
                // The view and the working list are updated together so removals can find the
                // endpoint in both.
                _customQueryTargetList.Add(target);
            }
        }

        private void _deviceQueryTargetListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool removeEnabled = false;
            // Remove is enabled only for custom rows. The != is a reference comparison, which
            // matches only the default row's tag. A custom row cannot hold an equal endpoint,
            // because the duplicate check blocks it.
            if( _deviceQueryTargetListView.SelectedItems.Count > 0 
            &&  _deviceQueryTargetListView.SelectedItems[0].Tag is IPEndPoint 
            && (IPEndPoint)_deviceQueryTargetListView.SelectedItems[0].Tag != DeviceDetector.DefaultMulticastEP)
            {
                removeEnabled = true;
            }

            removeEPToolStripMenuItem.Enabled = removeEnabled;
        }

        private void removeEPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is selected. The Tag is the endpoint object
            // that was added to the working list.
            foreach(ListViewItem item in _deviceQueryTargetListView.SelectedItems)
            {
                IPEndPoint ep = (IPEndPoint)item.Tag;
                _customQueryTargetList.Remove(ep);
                _deviceQueryTargetListView.Items.Remove(item);
            }
        }

        private void _receivePortListListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool removeEnabled = false;
            // Tags are boxed uint values, so they are type-checked and unboxed before being
            // compared with the default port.
            if (_receivePortListListView.SelectedItems.Count > 0
            && _receivePortListListView.SelectedItems[0].Tag is uint
            && (uint)_receivePortListListView.SelectedItems[0].Tag != DeviceDetector.DefaultReceivePort)
            {
                removeEnabled = true;
            }

            removeRxPortToolStripMenuItem.Enabled = removeEnabled;
        }

        private void _addRxPortButton_Click(object sender, EventArgs e)
        {
            uint port = _rxPortTextBox.Value;
            // 0 is the port box's initial value; the upper bound is IPEndPoint.MaxPort (65535).
            if (port == 0 || port > IPEndPoint.MaxPort)
            {
                MessageBox.Show("Port " + port + " is not valid.  Please enter a valid port number.", "Invalid Port", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bool exists = false;

            foreach (ListViewItem item in _receivePortListListView.Items)
            {
                // The default row is tagged as uint too, so typing the default port counts as a
                // duplicate.
                if (item.Tag is uint && _rxPortTextBox.Value == (uint)item.Tag)
                {
                    exists = true;
                    break;
                }
            }

            if (exists)
            {
                MessageBox.Show("Port " + _rxPortTextBox.Value + " already exists in the Receive Port List", "Receive port Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The value is read from the text box again rather than reused from the validated
                // local; the row text, tag and list entry all come from these reads.
                ListViewItem item = new ListViewItem(_rxPortTextBox.Value.ToString());
                item.Tag = _rxPortTextBox.Value;
                _receivePortListListView.Items.Add(item);
                _customRxPortList.Add(_rxPortTextBox.Value);
            }
        }

        private void removeRxPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in _receivePortListListView.SelectedItems)
            {
                // The unboxed value is removed from the working list by value, then the row is
                // removed from the view.
                uint rxPort = (uint)item.Tag;
                _customRxPortList.Remove(rxPort);
                _receivePortListListView.Items.Remove(item);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Persists both working lists; other ways of closing the dialog do not save.
            SaveAll();
        }
        #endregion // Events Handlers

        #region Public Methods

        /// <summary>
        /// Explicit accessors forward subscriptions to the private delegate that
        /// refreshButton_Click invokes.
        /// </summary>
        public event RefreshButtonPressedEventHandler RefreshButtonPressed
        {
            add { _onRefreshButtonPressed += value; }
            remove { _onRefreshButtonPressed -= value; }
        }

        #endregion

        #region Settings

        /// <summary>
        /// The settings properties are set to the dialog's own list instances, and Save then writes
        /// them out.
        /// </summary>
        private void SaveAll()
        {
            System_Manager.Properties.Settings.Default.DeviceQueryEndpointList = _customQueryTargetList;
            System_Manager.Properties.Settings.Default.DeviceQueryReceivePortList = _customRxPortList;
            System_Manager.Properties.Settings.Default.Save();
        }

        #endregion // Settings
    }

    /// <summary>
    /// Carries either a list controller or a target/port list pair, depending on which constructor
    /// is used. Whichever fields that constructor does not set stay null.
    /// </summary>
    public class DeviceDetectorParameters
    {
        DeviceListController _listController;

        SerializableIPEndPointList _targetEPList;
        SerializableNumberList _rxPortList;

        public DeviceDetectorParameters(DeviceListController listController)
        {
            ListController = listController;
        }

        public DeviceDetectorParameters(SerializableIPEndPointList targetEPList, SerializableNumberList rxPortNumberList)
        {
            TargetEPList = targetEPList;
            RxPortList = rxPortNumberList;
        }

        public DeviceListController ListController
        {
            get { return _listController; }
            set { _listController = value; }
        }

        public SerializableIPEndPointList TargetEPList
        {
            get { return _targetEPList; }
            set { _targetEPList = value; }
        }

        public SerializableNumberList RxPortList
        {
            get { return _rxPortList; }
            set { _rxPortList = value; }
        }
    }
}
