using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using TSM.Communication;
using System.Drawing;

namespace System_Manager.ZenvaLia.Service.Licensing
{
    /// <summary>
    /// Class implements the form that supports processing a cApabilityAdd
    /// </summary>
    internal class CapabilityResponseDialog : Form
    {
        /// <summary>
        /// Callback invoked when the process capability response button is pressed
        /// </summary>
        internal CapabilityResponseDelegate ProcessCapabilityResponseButtonPressed;

        /// <summary>
        /// Delegate used to submit a cApabilityAdd to the CRU
        /// </summary>
        /// <param name="responseData"></param>
        /// <param name="feedbackLogger"></param>
        internal delegate void CapabilityResponseDelegate(Stream responseData, ZenvaLiaMessager.DisplayFeedbackDelegate feedbackLogger);
        private IContainer components;
        /// <summary>
        /// Holds the response file path. Its Text, typed or chosen, is what gets validated and
        /// opened. The Process handler closes the opened stream as soon as the callback returns, so
        /// any reading after that finds it closed.
        /// </summary>
        private ComboBox fileChooserComboBox;
        private Label label3;
        private Button browseButton;
        private Button processCapabilityResponseButton;
        private OpenFileDialog openFileDialog;
        private Label label1;
        private TextBox feedbackTextBox;
        private GroupBox activationGroupBox;

        /// <summary>
        /// Constructor
        /// </summary>
        public CapabilityResponseDialog()
        {
            //initialize form widgets
            this.InitializeComponent();
        }

        /// <summary>
        /// Event handler called when the browse button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void browseButton_Click(object sender, EventArgs e)
        {
            // The chosen file is handled in openFileDialog_FileOk, which runs only when OK is
            // pressed. Cancel leaves the combo box unchanged.
            this.openFileDialog.ShowDialog();
        }

        /// <summary>
        /// Event handler called when the text in the file chooser combo box changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fileChooserComboBox_TextChanged(object sender, EventArgs e)
        {
            //get current text in box
            string fileName = this.fileChooserComboBox.Text;

            //disable unless we find a valid text
            bool enableButton = false;

            //if the textbox is not empty and the file exists
            if (fileName != "" && File.Exists(fileName))
            {
                //check the file extension
                if (Path.GetExtension(fileName) == ".bin")
                    enableButton = true;
            }

            // The button is enabled only for an existing file whose extension is exactly ".bin".
            // The comparison is case-sensitive, so "resp.BIN" keeps it disabled.
            this.processCapabilityResponseButton.Enabled = enableButton;
        }

        /// <summary>
        /// Event handler called when the OK button of the file explorer is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            //if there's no file with this name in the combo box, we'll add this to our list
            if (!this.fileChooserComboBox.Items.Contains(this.openFileDialog.FileName))
            {
                //add text to combo box
                this.fileChooserComboBox.Items.Add(this.openFileDialog.FileName);
            }

            //store the text in the file dialog
            this.fileChooserComboBox.Text = this.openFileDialog.FileName;

            //manually call the text changed method in case the user typed the file in manually and didn't change the combo box
            fileChooserComboBox_TextChanged(null, null);
        }

        /// <summary>
        /// Event handler called when the process capability response button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void processCapabilityResponseButton_Click(object sender, EventArgs e)
        {
            //reset window
            this.feedbackTextBox.ResetText();

            //create licensing steup based on file name 
            LicensingFileIO licenseIO = new LicensingFileIO(this.fileChooserComboBox.Text);

            //check if license file is valid
            if (licenseIO.DataStream != null)
            {
                //print message to feedback 
                this.feedbackTextBox.Text += "Initiating activation request process\r\n";

                //notify callback
                this.ProcessCapabilityResponseButtonPressed(licenseIO.DataStream, LogFeedback);

                //close stream
                licenseIO.DataStream.Close();
            }
        }

        /// <summary>
        /// method that logs feedback in the status window
        /// </summary>
        /// <param name="text"></param>
        private void LogFeedback(string text)
        {
            // Feedback can come from another thread. BeginInvoke posts it to the UI thread and
            // returns at once, so messages may show up after the caller has moved on.
            if (this.feedbackTextBox.InvokeRequired)
            {
                this.feedbackTextBox.BeginInvoke(new ZenvaLiaMessager.DisplayFeedbackDelegate(LogFeedback), new object[] { text });
                return;
            }

            //write text to log window
            this.feedbackTextBox.AppendText(text + "\r\n");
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
            this.fileChooserComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.processCapabilityResponseButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.feedbackTextBox = new System.Windows.Forms.TextBox();
            this.activationGroupBox = new System.Windows.Forms.GroupBox();
            this.activationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileChooserComboBox
            // 
            this.fileChooserComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileChooserComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.fileChooserComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.fileChooserComboBox.Location = new System.Drawing.Point(39, 19);
            this.fileChooserComboBox.MaxLength = 250;
            this.fileChooserComboBox.Name = "fileChooserComboBox";
            this.fileChooserComboBox.Size = new System.Drawing.Size(455, 21);
            this.fileChooserComboBox.TabIndex = 18;
            this.fileChooserComboBox.TextChanged += new System.EventHandler(this.fileChooserComboBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "File";
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.Image = global::System_Manager.Properties.Resources.openIcon;
            this.browseButton.Location = new System.Drawing.Point(500, 18);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(23, 21);
            this.browseButton.TabIndex = 20;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // processCapabilityResponseButton
            // 
            this.processCapabilityResponseButton.Enabled = false;
            this.processCapabilityResponseButton.Location = new System.Drawing.Point(361, 46);
            this.processCapabilityResponseButton.Name = "processCapabilityResponseButton";
            this.processCapabilityResponseButton.Size = new System.Drawing.Size(162, 23);
            this.processCapabilityResponseButton.TabIndex = 17;
            this.processCapabilityResponseButton.Text = "Process Capability Response";
            this.processCapabilityResponseButton.UseVisualStyleBackColor = true;
            this.processCapabilityResponseButton.Click += new System.EventHandler(this.processCapabilityResponseButton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Capability Response (*.bin)|*.bin";
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Status";
            // 
            // feedbackTextBox
            // 
            this.feedbackTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.feedbackTextBox.Location = new System.Drawing.Point(51, 108);
            this.feedbackTextBox.Multiline = true;
            this.feedbackTextBox.Name = "feedbackTextBox";
            this.feedbackTextBox.ReadOnly = true;
            this.feedbackTextBox.Size = new System.Drawing.Size(490, 189);
            this.feedbackTextBox.TabIndex = 24;
            // 
            // activationGroupBox
            // 
            this.activationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.activationGroupBox.Controls.Add(this.label3);
            this.activationGroupBox.Controls.Add(this.processCapabilityResponseButton);
            this.activationGroupBox.Controls.Add(this.browseButton);
            this.activationGroupBox.Controls.Add(this.fileChooserComboBox);
            this.activationGroupBox.Location = new System.Drawing.Point(12, 12);
            this.activationGroupBox.Name = "activationGroupBox";
            this.activationGroupBox.Size = new System.Drawing.Size(529, 80);
            this.activationGroupBox.TabIndex = 25;
            this.activationGroupBox.TabStop = false;
            this.activationGroupBox.Text = "Select File";
            // 
            // CapabilityResponseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 309);
            this.Controls.Add(this.activationGroupBox);
            this.Controls.Add(this.feedbackTextBox);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CapabilityResponseDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Process Capability Response";
            this.TopMost = true;
            this.activationGroupBox.ResumeLayout(false);
            this.activationGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

      

        #endregion          
    }

}
