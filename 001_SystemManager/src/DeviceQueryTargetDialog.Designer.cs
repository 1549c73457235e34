namespace System_Manager
{
    partial class DeviceQueryTargetDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceQueryTargetDialog));
            this.okButton = new System.Windows.Forms.Button();
            this.manualEntryGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.addManualEPButton = new System.Windows.Forms.Button();
            this._deviceQueryTargetListView = new System.Windows.Forms.ListView();
            this.deviceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.queryTargetContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeEPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetGroupBox = new System.Windows.Forms.GroupBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.receivePortGroupBox = new System.Windows.Forms.GroupBox();
            this._receivePortListListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.rxPortContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeRxPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._addRxPortButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this._rxPortTextBox = new System_Manager.PortTextBox();
            this.manualEntryPortTextBox = new System_Manager.PortTextBox();
            this.manualIPTextBox = new System_Manager.IPTextBox();
            this.manualEntryGroupBox.SuspendLayout();
            this.queryTargetContextMenuStrip.SuspendLayout();
            this.targetGroupBox.SuspendLayout();
            this.receivePortGroupBox.SuspendLayout();
            this.rxPortContextMenuStrip.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(445, 266);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(70, 24);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // manualEntryGroupBox
            // 
            this.manualEntryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.manualEntryGroupBox.Controls.Add(this.label2);
            this.manualEntryGroupBox.Controls.Add(this.label1);
            this.manualEntryGroupBox.Controls.Add(this.manualEntryPortTextBox);
            this.manualEntryGroupBox.Controls.Add(this.manualIPTextBox);
            this.manualEntryGroupBox.Location = new System.Drawing.Point(6, 198);
            this.manualEntryGroupBox.Name = "manualEntryGroupBox";
            this.manualEntryGroupBox.Size = new System.Drawing.Size(290, 41);
            this.manualEntryGroupBox.TabIndex = 6;
            this.manualEntryGroupBox.TabStop = false;
            this.manualEntryGroupBox.Text = "Manual Entry";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(180, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Port";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "IP";
            // 
            // addManualEPButton
            // 
            this.addManualEPButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addManualEPButton.Image = global::System_Manager.Properties.Resources.greenPlus;
            this.addManualEPButton.Location = new System.Drawing.Point(301, 210);
            this.addManualEPButton.Name = "addManualEPButton";
            this.addManualEPButton.Size = new System.Drawing.Size(24, 24);
            this.addManualEPButton.TabIndex = 1;
            this.addManualEPButton.UseVisualStyleBackColor = true;
            this.addManualEPButton.Click += new System.EventHandler(this.addManualIPButton_Click);
            // 
            // _deviceQueryTargetListView
            // 
            this._deviceQueryTargetListView.AccessibleName = "";
            this._deviceQueryTargetListView.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this._deviceQueryTargetListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._deviceQueryTargetListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.deviceColumnHeader});
            this._deviceQueryTargetListView.ContextMenuStrip = this.queryTargetContextMenuStrip;
            this._deviceQueryTargetListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._deviceQueryTargetListView.HideSelection = false;
            this._deviceQueryTargetListView.LabelWrap = false;
            this._deviceQueryTargetListView.Location = new System.Drawing.Point(6, 19);
            this._deviceQueryTargetListView.MultiSelect = false;
            this._deviceQueryTargetListView.Name = "_deviceQueryTargetListView";
            this._deviceQueryTargetListView.Scrollable = false;
            this._deviceQueryTargetListView.ShowGroups = false;
            this._deviceQueryTargetListView.ShowItemToolTips = true;
            this._deviceQueryTargetListView.Size = new System.Drawing.Size(320, 173);
            this._deviceQueryTargetListView.TabIndex = 7;
            this._deviceQueryTargetListView.TileSize = new System.Drawing.Size(280, 10);
            this._deviceQueryTargetListView.UseCompatibleStateImageBehavior = false;
            this._deviceQueryTargetListView.View = System.Windows.Forms.View.Details;
            this._deviceQueryTargetListView.SelectedIndexChanged += new System.EventHandler(this._deviceQueryTargetListView_SelectedIndexChanged);
            // 
            // deviceColumnHeader
            // 
            this.deviceColumnHeader.Text = "";
            this.deviceColumnHeader.Width = 209;
            // 
            // queryTargetContextMenuStrip
            // 
            this.queryTargetContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeEPToolStripMenuItem});
            this.queryTargetContextMenuStrip.Name = "queryTargetContextMenuStrip";
            this.queryTargetContextMenuStrip.Size = new System.Drawing.Size(181, 48);
            // 
            // removeEPToolStripMenuItem
            // 
            this.removeEPToolStripMenuItem.Image = global::System_Manager.Properties.Resources.deleteIcon;
            this.removeEPToolStripMenuItem.Name = "removeEPToolStripMenuItem";
            this.removeEPToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.removeEPToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.removeEPToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.removeEPToolStripMenuItem.Text = "Remove";
            this.removeEPToolStripMenuItem.Click += new System.EventHandler(this.removeEPToolStripMenuItem_Click);
            // 
            // targetGroupBox
            // 
            this.targetGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.targetGroupBox.Controls.Add(this._deviceQueryTargetListView);
            this.targetGroupBox.Controls.Add(this.addManualEPButton);
            this.targetGroupBox.Controls.Add(this.manualEntryGroupBox);
            this.targetGroupBox.Location = new System.Drawing.Point(12, 12);
            this.targetGroupBox.Name = "targetGroupBox";
            this.targetGroupBox.Size = new System.Drawing.Size(332, 248);
            this.targetGroupBox.TabIndex = 8;
            this.targetGroupBox.TabStop = false;
            this.targetGroupBox.Text = "Target List";
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.refreshButton.Image = global::System_Manager.Properties.Resources.refreshIcon;
            this.refreshButton.Location = new System.Drawing.Point(12, 267);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(24, 23);
            this.refreshButton.TabIndex = 9;
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // receivePortGroupBox
            // 
            this.receivePortGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.receivePortGroupBox.Controls.Add(this._receivePortListListView);
            this.receivePortGroupBox.Controls.Add(this._addRxPortButton);
            this.receivePortGroupBox.Controls.Add(this.groupBox3);
            this.receivePortGroupBox.Location = new System.Drawing.Point(350, 12);
            this.receivePortGroupBox.Name = "receivePortGroupBox";
            this.receivePortGroupBox.Size = new System.Drawing.Size(170, 248);
            this.receivePortGroupBox.TabIndex = 10;
            this.receivePortGroupBox.TabStop = false;
            this.receivePortGroupBox.Text = "Receive Ports";
            // 
            // _receivePortListListView
            // 
            this._receivePortListListView.AccessibleName = "";
            this._receivePortListListView.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this._receivePortListListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._receivePortListListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._receivePortListListView.ContextMenuStrip = this.rxPortContextMenuStrip;
            this._receivePortListListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._receivePortListListView.HideSelection = false;
            this._receivePortListListView.LabelWrap = false;
            this._receivePortListListView.Location = new System.Drawing.Point(6, 19);
            this._receivePortListListView.MultiSelect = false;
            this._receivePortListListView.Name = "_receivePortListListView";
            this._receivePortListListView.Scrollable = false;
            this._receivePortListListView.ShowGroups = false;
            this._receivePortListListView.ShowItemToolTips = true;
            this._receivePortListListView.Size = new System.Drawing.Size(158, 173);
            this._receivePortListListView.TabIndex = 7;
            this._receivePortListListView.TileSize = new System.Drawing.Size(280, 10);
            this._receivePortListListView.UseCompatibleStateImageBehavior = false;
            this._receivePortListListView.View = System.Windows.Forms.View.Details;
            this._receivePortListListView.SelectedIndexChanged += new System.EventHandler(this._receivePortListListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 209;
            // 
            // rxPortContextMenuStrip
            // 
            this.rxPortContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeRxPortToolStripMenuItem});
            this.rxPortContextMenuStrip.Name = "queryTargetContextMenuStrip";
            this.rxPortContextMenuStrip.Size = new System.Drawing.Size(142, 26);
            // 
            // removeRxPortToolStripMenuItem
            // 
            this.removeRxPortToolStripMenuItem.Image = global::System_Manager.Properties.Resources.deleteIcon;
            this.removeRxPortToolStripMenuItem.Name = "removeRxPortToolStripMenuItem";
            this.removeRxPortToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.removeRxPortToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.removeRxPortToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.removeRxPortToolStripMenuItem.Text = "Remove";
            this.removeRxPortToolStripMenuItem.Click += new System.EventHandler(this.removeRxPortToolStripMenuItem_Click);
            // 
            // _addRxPortButton
            // 
            this._addRxPortButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._addRxPortButton.Image = global::System_Manager.Properties.Resources.greenPlus;
            this._addRxPortButton.Location = new System.Drawing.Point(139, 210);
            this._addRxPortButton.Name = "_addRxPortButton";
            this._addRxPortButton.Size = new System.Drawing.Size(24, 24);
            this._addRxPortButton.TabIndex = 1;
            this._addRxPortButton.UseVisualStyleBackColor = true;
            this._addRxPortButton.Click += new System.EventHandler(this._addRxPortButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this._rxPortTextBox);
            this.groupBox3.Location = new System.Drawing.Point(6, 198);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(127, 41);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Manual Entry";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Port";
            // 
            // _rxPortTextBox
            // 
            this._rxPortTextBox.Location = new System.Drawing.Point(46, 15);
            this._rxPortTextBox.Name = "_rxPortTextBox";
            this._rxPortTextBox.Size = new System.Drawing.Size(64, 20);
            this._rxPortTextBox.TabIndex = 10;
            this._rxPortTextBox.Text = "0";
            this._rxPortTextBox.Value = ((uint)(0u));
            // 
            // manualEntryPortTextBox
            // 
            this.manualEntryPortTextBox.Location = new System.Drawing.Point(209, 14);
            this.manualEntryPortTextBox.Name = "manualEntryPortTextBox";
            this.manualEntryPortTextBox.Size = new System.Drawing.Size(64, 20);
            this.manualEntryPortTextBox.TabIndex = 10;
            this.manualEntryPortTextBox.Text = "0";
            this.manualEntryPortTextBox.Value = ((uint)(0u));
            // 
            // manualIPTextBox
            // 
            this.manualIPTextBox.Location = new System.Drawing.Point(40, 15);
            this.manualIPTextBox.Name = "manualIPTextBox";
            this.manualIPTextBox.Size = new System.Drawing.Size(128, 22);
            this.manualIPTextBox.TabIndex = 0;
            this.manualIPTextBox.ToolTipText = "";
            this.manualIPTextBox.Value = System.Net.IPAddress.Parse("0.0.0.0");
            // 
            // DeviceQueryTargetDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 302);
            this.ContextMenuStrip = this.queryTargetContextMenuStrip;
            this.Controls.Add(this.receivePortGroupBox);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.targetGroupBox);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceQueryTargetDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Query Target List";
            this.manualEntryGroupBox.ResumeLayout(false);
            this.manualEntryGroupBox.PerformLayout();
            this.queryTargetContextMenuStrip.ResumeLayout(false);
            this.targetGroupBox.ResumeLayout(false);
            this.receivePortGroupBox.ResumeLayout(false);
            this.rxPortContextMenuStrip.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private IPTextBox manualIPTextBox;
        private System.Windows.Forms.GroupBox manualEntryGroupBox;
        private System.Windows.Forms.Button addManualEPButton;
        private System.Windows.Forms.ListView _deviceQueryTargetListView;
        private System.Windows.Forms.ColumnHeader deviceColumnHeader;
        private System.Windows.Forms.GroupBox targetGroupBox;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private PortTextBox manualEntryPortTextBox;
        private System.Windows.Forms.ContextMenuStrip queryTargetContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem removeEPToolStripMenuItem;
        private System.Windows.Forms.GroupBox receivePortGroupBox;
        private System.Windows.Forms.ListView _receivePortListListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button _addRxPortButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private PortTextBox _rxPortTextBox;
        private System.Windows.Forms.ContextMenuStrip rxPortContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem removeRxPortToolStripMenuItem;
    }
}
