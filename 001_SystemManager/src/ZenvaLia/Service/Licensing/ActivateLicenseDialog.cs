using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TSM.Communication;
using Cyvavex.CAS.Common.Messages.Common;
using Cyvavex.CAS.Common.Messages.Tsm;

namespace System_Manager.ZenvaLia.Service.Licensing
{
    /// <summary>
    /// Class implements the form that supports generating a capability request
    /// </summary>
    internal class ActivateLicenseDialog : Form
    {
        /// <summary>
        /// MAC address given at construction; when it is not empty it is appended to the suggested
        /// save file name.
        /// </summary>
        private string _deviceMAC;

        /// <summary>
        /// Field stores cApabilityResponse returned from CRU
        /// </summary>
        private byte[] _capabilityResponseData;

        /// <summary>
        /// Callback invoked when the generate capability request button is pressed
        /// </summary>
        public CapabilityRequestDelegate GenerateCapabilityRequestButtonPressed;

        /// <summary>
        /// Delegate used to submit a cApabilityRequest to the cru
        /// </summary>
        /// <param name="activationIDs"></param>
        /// <param name="logFeedback"></param>
        /// <param name="onComplete"></param>
        internal delegate void CapabilityRequestDelegate(string[] activationIDs, ZenvaLiaMessager.DisplayFeedbackDelegate logFeedback,ZenvaLiaMessager.OperationCompleteResponseDelegate onComplete);
        private IContainer components;
        private Button removeActivationIDButton;
        private Label label2;
        private Label label1;
        private TextBox addCapabilityTextBox;
        private ColumnHeader activationIDColumnHeader;
        private Button addActivationIDButton;
        private Button generateCapabilityRequestButton;
        private GroupBox activationGroupBox;
        private ListView capabilityRequestListView;
        private ColumnHeader activeColumnHeader;
        private ColumnHeader featureCountColumnHeader;
        private ColumnHeader featureNameColumnHeader;
        private TextBox feedbackTextBox;
        private SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label statusLabel;
        /// <summary>
        /// Null until the first response carrying data arrives, and the scroll handler skips it
        /// while it is null. Its Tag holds the location it was placed at, which scrolling uses as
        /// an offset from the first character.
        /// </summary>
        private LinkLabel saveLink;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActivateLicenseDialog(string deviceMACAddress)
        {
            //initialize form widgets
            this.InitializeComponent();

            //set mac
            _deviceMAC = deviceMACAddress;

            //set the width of the column so that it takes up all the space available, minus the borders
            this.capabilityRequestListView.Columns[0].Width = capabilityRequestListView.Width - 4 * SystemInformation.BorderSize.Width;
        }

        /// <summary>
        /// Event handler called when the text in the activationID text box changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addCapabilityTextBox_TextChanged(object sender, EventArgs e)
        {
            //Enable add button based on whether the entered text is valid
            this.addActivationIDButton.Enabled = ValidateActivationID(this.addCapabilityTextBox.Text);
        }

        /// <summary>
        /// method validates whether activation ID meets the format requirements
        /// </summary>
        /// <param name="activationID"></param>
        /// <returns></returns>
        private bool ValidateActivationID(string activationID)
        {
            //if the activation ID length is not 41, this is invalid
            if (activationID.Length != 41)
                return false;

            // Only the length is checked, so any 41-character text enables the Add button whatever
            // its characters are.
            return true;
        }

        /// <summary>
        /// Event handler called when the add activation ID button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addActivationIDButton_Click(object sender, EventArgs e)
        {
            //check that the activation ID doesn't already exist
            //iterate through all items in listview
            foreach(ListViewItem item in this.capabilityRequestListView.Items)
            {
                //display error message
                if(item.Text == this.addCapabilityTextBox.Text)
                {
                    // The comparison is exact and case-sensitive, so two IDs that differ only in
                    // letter case are both accepted.
                    MessageBox.Show("The entered ActivationID already exists in the Capability Request's Activation List", "Duplicate ActivationID", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                
            }

            //create list view item
            ListViewItem viewItem = new ListViewItem(this.addCapabilityTextBox.Text);

            //add the item entered by the user to the list of items
            this.capabilityRequestListView.Items.Add(viewItem);

            //enable generate capability button
            this.generateCapabilityRequestButton.Enabled = true;
        }

        /// <summary>
        /// Event handler called when the selected index in the list view changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void capabilityRequestListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            //enable delete only when item is selected
            this.removeActivationIDButton.Enabled = (this.capabilityRequestListView.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Event handler called when the remove activation ID button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void removeActivationIDButton_Click(object sender, EventArgs e)
        {
            //get items that are selected
            ListView.SelectedListViewItemCollection items = this.capabilityRequestListView.SelectedItems;

            //remove selected items
            for (int item = items.Count - 1; item >= 0; --item)
            {
                //remove item
                this.capabilityRequestListView.Items.Remove(items[item]);
            }

            //enable generate capability button if there are items in the listview
            this.generateCapabilityRequestButton.Enabled = (this.capabilityRequestListView.Items.Count > 0);
        }

        /// <summary>
        /// Event handler called when the generate capability request button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void generateCapabilityRequestButton_Click(object sender, EventArgs e)
        {
            //reset capability response data every time we generate a new request
            _capabilityResponseData = null;

            //reset feedback window
            this.feedbackTextBox.ResetText();

            //stores activation IDs from listview to create request
            string[] activationIDs = new string[capabilityRequestListView.Items.Count];

            //iterate through all items in listview
            for (int i=0; i<capabilityRequestListView.Items.Count; i++)
            {
                //update all capabilities to update
                activationIDs[i] = this.capabilityRequestListView.Items[i].Text;
            }

            //generate capability request
            this.GenerateCapabilityRequestButtonPressed(activationIDs, LogFeedback, OnOperationComplete);
        }

        /// <summary>
        /// method that logs feedback in the status window
        /// </summary>
        /// <param name="text"></param>
        private void LogFeedback(string text)
        {
            // Callbacks can arrive on a worker thread, and the text box may only be touched on the
            // UI thread. The call is reposted there and this thread returns without waiting.
            if (this.feedbackTextBox.InvokeRequired)
            {
                // BeginInvoke queues calls on the UI thread in the order they are posted, so log
                // lines keep their sending order.
                this.feedbackTextBox.BeginInvoke(new ZenvaLiaMessager.DisplayFeedbackDelegate(LogFeedback), new object[] { text });
                return;
            }

            //write text to log window
            this.feedbackTextBox.AppendText(text);

            //add a newline if end of text doesn't ends with a new line
            if (!text.EndsWith(Environment.NewLine))
            {
                // Every message ends on its own line. Text that already ends in a newline gets no
                // extra blank line.
                this.feedbackTextBox.AppendText(Environment.NewLine);
            }
        }

        /// <summary>
        /// Callback method that is invoked when an operation receives a response of type MessageBase
        /// </summary>
        /// <param name="response"></param>
        private void OnOperationComplete(MessageBase response)
        {
            // The response may arrive off the UI thread, so it is marshalled the same way as
            // LogFeedback before the link control is created.
            if (this.feedbackTextBox.InvokeRequired)
            {
                this.feedbackTextBox.BeginInvoke(new ZenvaLiaMessager.OperationCompleteResponseDelegate(OnOperationComplete), new object[] { response });
                return;
            }

            //cast to a capability Response
            CapabilityRequest req = (CapabilityRequest)response;

            //store capability response data
            this._capabilityResponseData = req.Data;

            //add link to view the file
            if (req.Data != null)
            {
                //display feedback
                this.AddTextAsLink("Click here to save file");
            }
        }

        /// <summary>
        /// Event handler called when the capability feedback text box scrolls
        /// This is called to make sure the save link moves with the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FeedbackTextBox_VScroll(object sender, EventArgs e)
        {
            //get tag which will be a y location
            if (this.saveLink != null)
            {
                //get offset that's associated with link
                Point locationOffset = (Point)this.saveLink.Tag;

                //add offset to move link link within the same position in the text box
                this.saveLink.Top = this.feedbackTextBox.GetPositionFromCharIndex(0).Y + locationOffset.Y;
            }
        }

        /// <summary>
        /// method that adds text as a clickable link
        /// </summary>
        /// <param name="linkText"></param>
        private void AddTextAsLink(string linkText)
        {
            //add a newline to ensure our new text is on a different line
            feedbackTextBox.AppendText("\r\n");

            // saveLink always refers to the most recently added link, and that is the one the
            // scroll handler moves.
            saveLink = new LinkLabel();
            saveLink.Text = linkText;
            saveLink.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);

            LinkLabel.Link l = new LinkLabel.Link();

            saveLink.Links.Add(l);
            // AutoSize keeps the label only as large as its text, so it covers as little of the
            // feedback text as possible.
            saveLink.AutoSize = true;
            // Place it at the position of the last character in the text box.
            saveLink.Location = this.feedbackTextBox.GetPositionFromCharIndex(this.feedbackTextBox.TextLength - 1);

            // Add the link label to the text box, so it appears on top of the text box.
            this.feedbackTextBox.Controls.Add(saveLink);

            //save location as a tag so we can track position when a user scrolls
            //note point location will update EVERY time we append text to our textbox
            saveLink.Tag = saveLink.Location;
        }

        /// <summary>
        /// Event handler called when the 'save link' is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //initialize save file dialog
            if (this._capabilityResponseData != null)
            {
                //generate name based on MAC address
                this.saveFileDialog.FileName = "CapabilityRequest";

                // The suggested name is "CapabilityRequest" or, with a MAC, for example
                // "CapabilityRequest_001122334455". The dialog's *.bin filter supplies the
                // extension.
                if(this._deviceMAC != "")
                {
                    this.saveFileDialog.FileName += "_" + _deviceMAC;
                }

                //open save file dialog
                this.saveFileDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Event handler called when the OK button in the save file dialog is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // FileOk runs before the dialog closes. FileMode.Create truncates an existing file, so
            // a shorter response never leaves bytes from an earlier save.
            BinaryWriter writer = new BinaryWriter(new FileStream(this.saveFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite));
            // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix, so the file
            // holds exactly the response data.
            writer.Write(this._capabilityResponseData);

            //close current stream
            writer.Close();

            // The full path is logged so the user knows where to pick the file up in the response
            // dialog.
            LogFeedback("File written to " + this.saveFileDialog.FileName);
        }

        /// <summary>
        /// override of Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.removeActivationIDButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.addCapabilityTextBox = new System.Windows.Forms.TextBox();
            this.activationIDColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.addActivationIDButton = new System.Windows.Forms.Button();
            this.generateCapabilityRequestButton = new System.Windows.Forms.Button();
            this.activationGroupBox = new System.Windows.Forms.GroupBox();
            this.capabilityRequestListView = new System.Windows.Forms.ListView();
            this.activeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.featureCountColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.featureNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.feedbackTextBox = new System.Windows.Forms.TextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.statusLabel = new System.Windows.Forms.Label();
            this.activationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // removeActivationIDButton
            // 
            this.removeActivationIDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeActivationIDButton.Enabled = false;
            this.removeActivationIDButton.Location = new System.Drawing.Point(468, 69);
            this.removeActivationIDButton.Name = "removeActivationIDButton";
            this.removeActivationIDButton.Size = new System.Drawing.Size(84, 23);
            this.removeActivationIDButton.TabIndex = 6;
            this.removeActivationIDButton.Text = "Remove";
            this.removeActivationIDButton.UseVisualStyleBackColor = true;
            this.removeActivationIDButton.Click += new System.EventHandler(this.removeActivationIDButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-1, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Activation List";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Activation ID";
            // 
            // addCapabilityTextBox
            // 
            this.addCapabilityTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addCapabilityTextBox.Location = new System.Drawing.Point(75, 24);
            this.addCapabilityTextBox.Name = "addCapabilityTextBox";
            this.addCapabilityTextBox.Size = new System.Drawing.Size(387, 20);
            this.addCapabilityTextBox.TabIndex = 3;
            this.addCapabilityTextBox.TextChanged += new System.EventHandler(this.addCapabilityTextBox_TextChanged);
            // 
            // activationIDColumnHeader
            // 
            this.activationIDColumnHeader.Text = "Activation ID";
            this.activationIDColumnHeader.Width = 436;
            // 
            // addActivationIDButton
            // 
            this.addActivationIDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addActivationIDButton.Enabled = false;
            this.addActivationIDButton.Location = new System.Drawing.Point(468, 21);
            this.addActivationIDButton.Name = "addActivationIDButton";
            this.addActivationIDButton.Size = new System.Drawing.Size(84, 23);
            this.addActivationIDButton.TabIndex = 2;
            this.addActivationIDButton.Text = "Add";
            this.addActivationIDButton.UseVisualStyleBackColor = true;
            this.addActivationIDButton.Click += new System.EventHandler(this.addActivationIDButton_Click);
            // 
            // generateCapabilityRequestButton
            // 
            this.generateCapabilityRequestButton.Enabled = false;
            this.generateCapabilityRequestButton.Location = new System.Drawing.Point(390, 211);
            this.generateCapabilityRequestButton.Name = "generateCapabilityRequestButton";
            this.generateCapabilityRequestButton.Size = new System.Drawing.Size(162, 23);
            this.generateCapabilityRequestButton.TabIndex = 0;
            this.generateCapabilityRequestButton.Text = "Generate Capability Request";
            this.generateCapabilityRequestButton.UseVisualStyleBackColor = true;
            this.generateCapabilityRequestButton.Click += new System.EventHandler(this.generateCapabilityRequestButton_Click);
            // 
            // activationGroupBox
            // 
            this.activationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.activationGroupBox.Controls.Add(this.removeActivationIDButton);
            this.activationGroupBox.Controls.Add(this.label2);
            this.activationGroupBox.Controls.Add(this.label1);
            this.activationGroupBox.Controls.Add(this.generateCapabilityRequestButton);
            this.activationGroupBox.Controls.Add(this.addCapabilityTextBox);
            this.activationGroupBox.Controls.Add(this.addActivationIDButton);
            this.activationGroupBox.Controls.Add(this.capabilityRequestListView);
            this.activationGroupBox.Location = new System.Drawing.Point(12, 12);
            this.activationGroupBox.Name = "activationGroupBox";
            this.activationGroupBox.Size = new System.Drawing.Size(558, 243);
            this.activationGroupBox.TabIndex = 3;
            this.activationGroupBox.TabStop = false;
            this.activationGroupBox.Text = "Activation";
            // 
            // capabilityRequestListView
            // 
            this.capabilityRequestListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.capabilityRequestListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.activationIDColumnHeader});
            this.capabilityRequestListView.FullRowSelect = true;
            this.capabilityRequestListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.capabilityRequestListView.HideSelection = false;
            this.capabilityRequestListView.Location = new System.Drawing.Point(75, 69);
            this.capabilityRequestListView.Name = "capabilityRequestListView";
            this.capabilityRequestListView.Size = new System.Drawing.Size(387, 136);
            this.capabilityRequestListView.TabIndex = 1;
            this.capabilityRequestListView.UseCompatibleStateImageBehavior = false;
            this.capabilityRequestListView.View = System.Windows.Forms.View.Details;
            this.capabilityRequestListView.SelectedIndexChanged += new System.EventHandler(this.capabilityRequestListView_SelectedIndexChanged);
            // 
            // activeColumnHeader
            // 
            this.activeColumnHeader.Text = "Active";
            this.activeColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.activeColumnHeader.Width = 61;
            // 
            // featureCountColumnHeader
            // 
            this.featureCountColumnHeader.Text = "Count";
            this.featureCountColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // featureNameColumnHeader
            // 
            this.featureNameColumnHeader.Text = "Feature";
            this.featureNameColumnHeader.Width = 194;
            // 
            // feedbackTextBox
            // 
            this.feedbackTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.feedbackTextBox.Location = new System.Drawing.Point(90, 274);
            this.feedbackTextBox.Multiline = true;
            this.feedbackTextBox.Name = "feedbackTextBox";
            this.feedbackTextBox.ReadOnly = true;
            this.feedbackTextBox.Size = new System.Drawing.Size(480, 161);
            this.feedbackTextBox.TabIndex = 22;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Binary files|*.bin";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(47, 274);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(37, 13);
            this.statusLabel.TabIndex = 23;
            this.statusLabel.Text = "Status";
            // 
            // ActivateLicenseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 447);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.feedbackTextBox);
            this.Controls.Add(this.activationGroupBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateLicenseDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activate License";
            this.TopMost = true;
            this.activationGroupBox.ResumeLayout(false);
            this.activationGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion     
    }
}
