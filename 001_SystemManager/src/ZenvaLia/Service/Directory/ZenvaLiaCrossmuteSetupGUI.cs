/*
 * Edits the crossmute file path and file contents of a DirectorySetup. Attaching the data records
 * the starting path and contents. Changing the path to a different valid .txt file outside the
 * system folders blanks the stored contents and shows a notice in place of the data; returning to
 * the starting path brings the earlier text back. Path and contents reach the data object on
 * LostFocus.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Directory
{
    public class ZenvaLiaCrossmuteSetupGUI : UserControl
    {
        #region Fields

        private DirectorySetup _associatedData;
        private string _initialCrossmutesPath;
        /// <summary>
        /// Handlers compare the contents box text to this string to tell the notice apart from real
        /// file data.
        /// </summary>
        private const string CrossmutePathChangedText =
            "Crossmute path has been changed.\r\n\r\nPlease write and reread configuration to ensure an existing file is not overwritten before updating file contents.";
        private string _crossmuteFileContents;
        private IContainer components;
        private GroupBox crossmuteGroupBox;
        private TextBox crossmutePathTextBox;
        private Label label4;
        private TextBox crossmuteFileContentsTextBox;
        private Label importedDataLabel;

        #endregion

        internal DirectorySetup AssociatedData
        {
            set
            {
                _associatedData = value;
                // This is a snapshot taken at attach time; TextChanged compares the path box
                // against it to choose between showing the notice and restoring the stash. A null
                // value throws NullReferenceException here.
                _initialCrossmutesPath = value.CrossmutePath;
                _crossmuteFileContents = value.CrossmuteFileContents;
            }
        }

        #region Constructor
        public ZenvaLiaCrossmuteSetupGUI()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers

        public void RefreshAll()
        {
            crossmutePathTextBox.Text = _associatedData.CrossmutePath;
            // Stored line feeds become Environment.NewLine so the multiline box breaks lines; null
            // contents leave the box empty.
            string crossmuteFileContents = _associatedData.CrossmuteFileContents?.Replace("\n", System.Environment.NewLine);
            // Setting the path text above raises TextChanged, which may already have changed the
            // contents box; this line and the next reset its text and enabled state from the data.
            crossmuteFileContentsTextBox.Text = crossmuteFileContents;
            crossmuteFileContentsTextBox.Enabled = !string.IsNullOrEmpty(_associatedData.CrossmutePath);
        }

        private void crossmutePathTextBox_LostFocus(object sender, EventArgs e)
        {
            // The path is stored whatever its validation colour, including red or empty.
            _associatedData.CrossmutePath = crossmutePathTextBox.Text;
        }

        private void crossmutePathTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(crossmutePathTextBox.Text))
            {
                // This runs on every keystroke. A partial path such as C:\a.tx fails validation,
                // turns red and disables the contents box, but leaves its text in place for a
                // later stash.
                if (ValidateCrossmutesPath(crossmutePathTextBox.Text))
                {
                    crossmutePathTextBox.BackColor = System.Drawing.Color.White;
                    crossmuteFileContentsTextBox.Enabled = true;

                    // A new path stashes the box text, with stored "\n" line breaks, and clears the
                    // stored contents. It then shows the notice instead. Typing the original path
                    // again restores the stash.
                    if (crossmutePathTextBox.Text != _initialCrossmutesPath)
                    {
                        crossmuteFileContentsTextBox.Enabled = false;
                        // Example: the start path is C:\a.txt and the user types C:\b.txt. The
                        // original contents are stashed and the notice is shown. Later edits to
                        // other valid paths find the notice in the box and keep the earlier stash.
                        if (crossmuteFileContentsTextBox.Text != CrossmutePathChangedText)
                            _crossmuteFileContents = crossmuteFileContentsTextBox.Text.Replace(System.Environment.NewLine, "\n");
                        // While a new path is pending, the data object's contents stay blank and
                        // the stash lives only in this control.
                        _associatedData.CrossmuteFileContents = "";
                        crossmuteFileContentsTextBox.Text = CrossmutePathChangedText;
                    }
                    else
                    {
                        crossmuteFileContentsTextBox.Enabled = true;
                        crossmuteFileContentsTextBox.Text = _crossmuteFileContents?.Replace("\n", System.Environment.NewLine);
                    }
                }
                else
                {
                    crossmutePathTextBox.BackColor = System.Drawing.Color.Red;
                    crossmuteFileContentsTextBox.Enabled = false;
                }
            }
            else
            {
                crossmutePathTextBox.BackColor = System.Drawing.Color.White;
                crossmuteFileContentsTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Validates path to ensure it is a .txt file outside the system folders
        /// </summary>
        /// <param name="path">Path to crossmutes file</param>
        /// <returns>False if path has no .txt extension or lies in a system folder</returns>
        private bool ValidateCrossmutesPath(string path)
        {
            //File must have .txt extension and not be in system paths
            if (!string.Equals(Path.GetExtension(path), ".txt", StringComparison.OrdinalIgnoreCase))
            {
                // The comparison ignores case, so mutes.TXT passes, while mutes.csv or a name
                // without an extension fails.
                return false;
            }

            //Get the file's directory
            var fi = new FileInfo(path);
            // Lowercasing both sides makes the prefix test case-insensitive. For example,
            // C:\Windows\Temp\m.txt gives c:\windows\temp, which starts with the Windows folder
            // and is rejected.
            string directory = fi.Directory.ToString().ToLower();

            return !(directory.StartsWith(
                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows).ToLower()) ||
                    directory.StartsWith(
                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles).ToLower()) ||
                    directory.StartsWith(
                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86)
                            .ToLower()) ||
                    directory.StartsWith(
                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.System).ToLower()));
        }

        private void crossmuteFileContentsTextBox_LostFocus(object sender, EventArgs e)
        {
            // The notice is never stored as contents. Box text is stored as displayed, without
            // turning Environment.NewLine back into "\n".
            if (crossmuteFileContentsTextBox.Text != CrossmutePathChangedText)
            {
                _associatedData.CrossmuteFileContents = crossmuteFileContentsTextBox.Text;
            }
        }

        #endregion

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crossmuteGroupBox = new System.Windows.Forms.GroupBox();
            this.importedDataLabel = new System.Windows.Forms.Label();
            this.crossmuteFileContentsTextBox = new System.Windows.Forms.TextBox();
            this.crossmutePathTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.crossmuteGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // crossmuteGroupBox
            // 
            this.crossmuteGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.crossmuteGroupBox.Controls.Add(this.importedDataLabel);
            this.crossmuteGroupBox.Controls.Add(this.crossmuteFileContentsTextBox);
            this.crossmuteGroupBox.Controls.Add(this.crossmutePathTextBox);
            this.crossmuteGroupBox.Controls.Add(this.label4);
            this.crossmuteGroupBox.Location = new System.Drawing.Point(0, 0);
            this.crossmuteGroupBox.Name = "crossmuteGroupBox";
            this.crossmuteGroupBox.Size = new System.Drawing.Size(424, 298);
            this.crossmuteGroupBox.TabIndex = 0;
            this.crossmuteGroupBox.TabStop = false;
            this.crossmuteGroupBox.Text = "Crossmutes";
            // 
            // importedDataLabel
            // 
            this.importedDataLabel.AutoSize = true;
            this.importedDataLabel.Location = new System.Drawing.Point(24, 74);
            this.importedDataLabel.Name = "importedDataLabel";
            this.importedDataLabel.Size = new System.Drawing.Size(33, 13);
            this.importedDataLabel.TabIndex = 15;
            this.importedDataLabel.Text = "Data:";
            // 
            // crossmuteFileContentsTextBox
            // 
            this.crossmuteFileContentsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.crossmuteFileContentsTextBox.Location = new System.Drawing.Point(63, 71);
            this.crossmuteFileContentsTextBox.Multiline = true;
            this.crossmuteFileContentsTextBox.Name = "crossmuteFileContentsTextBox";
            this.crossmuteFileContentsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.crossmuteFileContentsTextBox.Size = new System.Drawing.Size(345, 212);
            this.crossmuteFileContentsTextBox.TabIndex = 14;
            this.crossmuteFileContentsTextBox.LostFocus += new System.EventHandler(this.crossmuteFileContentsTextBox_LostFocus);
            // 
            // crossmutePathTextBox
            // 
            this.crossmutePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.crossmutePathTextBox.Location = new System.Drawing.Point(63, 28);
            this.crossmutePathTextBox.Name = "crossmutePathTextBox";
            this.crossmutePathTextBox.Size = new System.Drawing.Size(345, 20);
            this.crossmutePathTextBox.TabIndex = 10;
            this.crossmutePathTextBox.TextChanged += new System.EventHandler(this.crossmutePathTextBox_TextChanged);
            this.crossmutePathTextBox.LostFocus += new System.EventHandler(this.crossmutePathTextBox_LostFocus);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "File:";
            // 
            // ZenvaLiaCrossmuteSetupGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crossmuteGroupBox);
            this.Name = "ZenvaLiaCrossmuteSetupGUI";
            this.Size = new System.Drawing.Size(427, 301);
            this.crossmuteGroupBox.ResumeLayout(false);
            this.crossmuteGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
