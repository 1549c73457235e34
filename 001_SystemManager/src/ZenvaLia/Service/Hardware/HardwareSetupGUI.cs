/*
 * Edits a HardwareSetup object through a WinForms user control that has one key-combo checkbox and
 * three gain drop-downs. The handset speaker box uses one level table, and both microphone boxes
 * share a second. The owner sets AssociatedData and then calls RefreshAll. RefreshAll copies
 * stored values into the controls, shows or hides each gain row, and resizes the control. Edits
 * flow back only when a control loses focus: its LostFocus handler writes the checkbox state or
 * the selected item's Value into that same HardwareSetup instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Hardware
{
    /// <summary>
    /// Hardware settings to be implemented as part of the datastore
    /// </summary>
    public class HardwareSetupGUI : UserControl
    {
        /// <summary>
        /// Handset speaker levels
        /// </summary>
        private static DbLevelsComboBoxItem[] _handsetSpeakerLevels = new DbLevelsComboBoxItem[]
        {
            new DbLevelsComboBoxItem("-42", 10), new DbLevelsComboBoxItem("-36", 9), new DbLevelsComboBoxItem("-30", 8),
            new DbLevelsComboBoxItem("-24", 7), new DbLevelsComboBoxItem("-18", 6), new DbLevelsComboBoxItem("-12", 5),
            new DbLevelsComboBoxItem("-6", 4), new DbLevelsComboBoxItem("0", 3), new DbLevelsComboBoxItem("+3", 2),
            new DbLevelsComboBoxItem("+6", 1), new DbLevelsComboBoxItem("+9", 0),
        };

        /// <summary>
        /// Microphone levles
        /// </summary>
        private static DbLevelsComboBoxItem[] _microphoneLevels = new DbLevelsComboBoxItem[]
        {
            new DbLevelsComboBoxItem("-33", 30), new DbLevelsComboBoxItem("-30", 29), new DbLevelsComboBoxItem("-27", 28),
            new DbLevelsComboBoxItem("-24", 27), new DbLevelsComboBoxItem("-21", 26), new DbLevelsComboBoxItem("-18", 25),
            new DbLevelsComboBoxItem("-15", 24), new DbLevelsComboBoxItem("-12", 23), new DbLevelsComboBoxItem("-9", 22),
            new DbLevelsComboBoxItem("-6", 21), new DbLevelsComboBoxItem("-3", 20), new DbLevelsComboBoxItem("0", 19),
            new DbLevelsComboBoxItem("+3", 18), new DbLevelsComboBoxItem("+6", 17), new DbLevelsComboBoxItem("+9", 16),
        };

        /// <summary>
        /// HardwareSettings (datastore)
        /// </summary>
        internal HardwareSetup AssociatedData
        {
            // Set-only. It stores the instance that RefreshAll reads and the LostFocus handlers
            // write. It must be assigned before either runs, since the field starts null.
            set { this._hardwareSettings = value; }
        }

        /// <summary>
        /// The HardwareSetup object
        /// </summary>
        private HardwareSetup _hardwareSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="HardwareSetupGUI"/> class.
        /// </summary>
        public HardwareSetupGUI()
        {
            // InitializeComponent creates the combo boxes, so their item lists can only be filled
            // after this call.
            this.InitializeComponent();

            // Each item pairs dB text with a Value that falls as the dB rises, for example "-42"
            // maps to 10 and "+9" maps to 0.
            this.handsetSpeakerGainComboBox.Items.AddRange(HardwareSetupGUI._handsetSpeakerLevels);
            this.handsetMicGainComboBox.Items.AddRange(HardwareSetupGUI._microphoneLevels);
            // Both microphone boxes hold the same static item instances, and every
            // HardwareSetupGUI shares them.
            this.gooseneckMicrophoneGainComboBox.Items.AddRange(HardwareSetupGUI._microphoneLevels);
        }

        /// <summary>
        /// Refreshes all of the objects' values based on what's in the hardware settings object
        /// </summary>
        public void RefreshAll()
        {
            // Reads _hardwareSettings directly, so AssociatedData must already be set.
            this.consoleAdminServiceGUIKeyComboCheckBox.Checked = _hardwareSettings.LaunchConsoleAdministratorServiceGUIKeyComboEnabled;

            // A null level hides that row's caption, combo box and dB suffix together.
            var handsetSpeakerGainChecked = this._hardwareSettings.HandsetSpeakerLevel != null;
            this.handsetSpeakerGainLabel.Visible = handsetSpeakerGainChecked;
            this.handsetSpeakerGainComboBox.Visible = handsetSpeakerGainChecked;
            // Picks the item whose Value equals the stored level, so level 3 selects "0". A null
            // or unmatched level gives null from FirstOrDefault, and the box shows no selection.
            this.handsetSpeakerGainComboBox.SelectedItem = _handsetSpeakerLevels.Where(x => x.Value == this._hardwareSettings.HandsetSpeakerLevel).FirstOrDefault();
            this.handsetSpeakerDBLabel.Visible = handsetSpeakerGainChecked;

            var handsetMicGainChecked = this._hardwareSettings.HandsetMicrophoneLevel != null;
            this.handsetMicGainLabel.Visible = handsetMicGainChecked;
            this.handsetMicGainComboBox.Visible = handsetMicGainChecked;
            // Handset microphone level 19 selects "0", and level 30 selects "-33".
            this.handsetMicGainComboBox.SelectedItem = _microphoneLevels.Where(x => x.Value == this._hardwareSettings.HandsetMicrophoneLevel).FirstOrDefault();
            this.handsetMicDBLabel.Visible = handsetMicGainChecked;

            var gooseneckMicrophoneGainChecked = this._hardwareSettings.MicrophoneLevel != null;
            this.goosneckMicGainLabel.Visible = gooseneckMicrophoneGainChecked;
            this.gooseneckMicrophoneGainComboBox.Visible = gooseneckMicrophoneGainChecked;
            // Uses the same table as the handset microphone, so identical codes show identical dB
            // text.
            this.gooseneckMicrophoneGainComboBox.SelectedItem = _microphoneLevels.Where(x => x.Value == this._hardwareSettings.MicrophoneLevel).FirstOrDefault();
            this.goosneckMicDBLabel.Visible = gooseneckMicrophoneGainChecked;

            // Hidden controls keep their bounds, so the height depends only on whether any gain
            // row is shown.
            if (!handsetSpeakerGainChecked && !handsetMicGainChecked && !gooseneckMicrophoneGainChecked)
            {
                // With no gain rows shown, the control ends 20 pixels below the checkbox. The
                // group box docks Fill, so its width is the control's current width.
                this.Size = new Size(this.hardwareGroupBox.Width, this.consoleAdminServiceGUIKeyComboCheckBox.Bottom + 20);
            }
            else
            {
                // The gooseneck caption sits on the lowest row (y 114), so sizing to it fits all
                // three rows even if only some are visible.
                this.Size = new Size(this.hardwareGroupBox.Width, this.goosneckMicGainLabel.Bottom + 20);
            }
        }
        #region events 

        /// <summary>
        /// Handles the loss of focus for the Admin tool hotkey
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">execute event args</param>
        private void ConsoleAdminServiceGUIKeyComboCheckBox_LostFocus(object sender, EventArgs e)
        {
            // The checkbox state reaches the datastore only when the box loses focus. Toggling it
            // alone changes nothing until focus moves away.
            this._hardwareSettings.LaunchConsoleAdministratorServiceGUIKeyComboEnabled =
                this.consoleAdminServiceGUIKeyComboCheckBox.Checked;
        }

        /// <summary>
        /// Handles the loss of focus for the handset speaker gain combobox
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">execute event args</param>
        private void handsetSpeakerGainComboBox_LostFocus(object sender, EventArgs e)
        {
            // This handler is attached only to handsetSpeakerGainComboBox in InitializeComponent,
            // so the cast holds.
            var cb = (ComboBox) sender;

            // DropDownList style blocks typed text, so SelectedItem is null only when nothing is
            // chosen, for example after RefreshAll found no match. The stored level is then left
            // unchanged.
            if (cb.SelectedItem != null)
            {
                // Stores the table code, not the dB text, so choosing "+9" stores 0.
                this._hardwareSettings.HandsetSpeakerLevel = ((DbLevelsComboBoxItem) cb.SelectedItem).Value;
            }
        }

        /// <summary>
        /// Handles the loss of focus for the handset microphone gain combobox
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">execute event args</param>
        private void handsetMicGainComboBox_LostFocus(object sender, EventArgs e)
        {
            var cb = (ComboBox) sender;

            if (cb.SelectedItem != null)
            {
                // Choosing "-33" stores 30, and choosing "+9" stores 16.
                this._hardwareSettings.HandsetMicrophoneLevel = ((DbLevelsComboBoxItem)cb.SelectedItem).Value;
            }
        }

        /// <summary>
        /// Handles the loss of focus for the gooseneck microphone gain combobox
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">execute event args</param>
        private void gooseneckMicrophoneGainComboBox_LostFocus(object sender, EventArgs e)
        {
            var cb = (ComboBox) sender;

            if (cb.SelectedItem != null)
            {
                // Writes MicrophoneLevel, the field RefreshAll reads for the gooseneck row.
                this._hardwareSettings.MicrophoneLevel = ((DbLevelsComboBoxItem)cb.SelectedItem).Value;
            }
        }

        #endregion events

        #region Dispose Method
        /// <summary>
        /// Dispose Method
        /// </summary>
        /// <param name="disposing">true to dispose of resources</param>
        protected override void Dispose(bool disposing)
        {
            // components starts null, and the guard skips it while it stays so.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the group box and everything
            // inside it.
            base.Dispose(disposing);
        }
        #endregion

        #region control definitions

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hosts every other control. Its Fill dock makes its width track this control's width.
        /// </summary>
        private System.Windows.Forms.GroupBox hardwareGroupBox;
        private System.Windows.Forms.CheckBox consoleAdminServiceGUIKeyComboCheckBox;
        /// <summary>
        /// Items are DbLevelsComboBoxItem instances, which the LostFocus handlers cast back.
        /// </summary>
        private System.Windows.Forms.ComboBox handsetSpeakerGainComboBox;
        private System.Windows.Forms.ComboBox handsetMicGainComboBox;
        private System.Windows.Forms.Label handsetMicGainLabel;
        /// <summary>
        /// The name is spelled goosneck here and in RefreshAll's sizing. Renaming one requires
        /// renaming both.
        /// </summary>
        private System.Windows.Forms.Label goosneckMicGainLabel;
        private System.Windows.Forms.ComboBox gooseneckMicrophoneGainComboBox;
        /// <summary>
        /// Unit suffix labels, shown or hidden together with their rows.
        /// </summary>
        private System.Windows.Forms.Label handsetMicDBLabel;
        private System.Windows.Forms.Label goosneckMicDBLabel;
        private System.Windows.Forms.Label handsetSpeakerGainLabel;
        private System.Windows.Forms.Label handsetSpeakerDBLabel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hardwareGroupBox = new System.Windows.Forms.GroupBox();
            this.handsetSpeakerGainComboBox = new System.Windows.Forms.ComboBox();
            this.handsetMicGainComboBox = new System.Windows.Forms.ComboBox();
            this.handsetMicGainLabel = new System.Windows.Forms.Label();
            this.goosneckMicGainLabel = new System.Windows.Forms.Label();
            this.gooseneckMicrophoneGainComboBox = new System.Windows.Forms.ComboBox();
            this.handsetMicDBLabel = new System.Windows.Forms.Label();
            this.goosneckMicDBLabel = new System.Windows.Forms.Label();
            this.handsetSpeakerGainLabel = new System.Windows.Forms.Label();
            this.handsetSpeakerDBLabel = new System.Windows.Forms.Label();
            this.consoleAdminServiceGUIKeyComboCheckBox = new System.Windows.Forms.CheckBox();
            this.hardwareGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // hardwareGroupBox
            // 
            this.hardwareGroupBox.Controls.Add(this.handsetSpeakerGainComboBox);
            this.hardwareGroupBox.Controls.Add(this.handsetMicGainComboBox);
            this.hardwareGroupBox.Controls.Add(this.handsetMicGainLabel);
            this.hardwareGroupBox.Controls.Add(this.goosneckMicGainLabel);
            this.hardwareGroupBox.Controls.Add(this.gooseneckMicrophoneGainComboBox);
            this.hardwareGroupBox.Controls.Add(this.handsetMicDBLabel);
            this.hardwareGroupBox.Controls.Add(this.goosneckMicDBLabel);
            this.hardwareGroupBox.Controls.Add(this.handsetSpeakerGainLabel);
            this.hardwareGroupBox.Controls.Add(this.handsetSpeakerDBLabel);
            this.hardwareGroupBox.Controls.Add(this.consoleAdminServiceGUIKeyComboCheckBox);
            this.hardwareGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hardwareGroupBox.Location = new System.Drawing.Point(0, 0);
            this.hardwareGroupBox.Name = "hardwareGroupBox";
            this.hardwareGroupBox.Size = new System.Drawing.Size(270, 150);
            this.hardwareGroupBox.TabIndex = 0;
            this.hardwareGroupBox.TabStop = false;
            this.hardwareGroupBox.Text = "Hardware";
            // 
            // handsetSpeakerGainComboBox
            // 
            this.handsetSpeakerGainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.handsetSpeakerGainComboBox.FormattingEnabled = true;
            this.handsetSpeakerGainComboBox.Location = new System.Drawing.Point(159, 57);
            this.handsetSpeakerGainComboBox.Name = "handsetSpeakerGainComboBox";
            this.handsetSpeakerGainComboBox.Size = new System.Drawing.Size(80, 21);
            this.handsetSpeakerGainComboBox.TabIndex = 20;
            this.handsetSpeakerGainComboBox.LostFocus += new System.EventHandler(this.handsetSpeakerGainComboBox_LostFocus);
            // 
            // handsetMicGainComboBox
            // 
            this.handsetMicGainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.handsetMicGainComboBox.FormattingEnabled = true;
            this.handsetMicGainComboBox.Location = new System.Drawing.Point(159, 84);
            this.handsetMicGainComboBox.Name = "handsetMicGainComboBox";
            this.handsetMicGainComboBox.Size = new System.Drawing.Size(80, 21);
            this.handsetMicGainComboBox.TabIndex = 21;
            this.handsetMicGainComboBox.LostFocus += new System.EventHandler(this.handsetMicGainComboBox_LostFocus);
            // 
            // handsetMicGainLabel
            // 
            this.handsetMicGainLabel.AutoSize = true;
            this.handsetMicGainLabel.Location = new System.Drawing.Point(8, 87);
            this.handsetMicGainLabel.Name = "handsetMicGainLabel";
            this.handsetMicGainLabel.Size = new System.Drawing.Size(92, 13);
            this.handsetMicGainLabel.TabIndex = 23;
            this.handsetMicGainLabel.Text = "Handset Mic Gain";
            // 
            // goosneckMicGainLabel
            // 
            this.goosneckMicGainLabel.AutoSize = true;
            this.goosneckMicGainLabel.Location = new System.Drawing.Point(8, 114);
            this.goosneckMicGainLabel.Name = "goosneckMicGainLabel";
            this.goosneckMicGainLabel.Size = new System.Drawing.Size(146, 13);
            this.goosneckMicGainLabel.TabIndex = 24;
            this.goosneckMicGainLabel.Text = "Gooseneck Microphone Gain";
            // 
            // gooseneckMicrophoneGainComboBox
            // 
            this.gooseneckMicrophoneGainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gooseneckMicrophoneGainComboBox.FormattingEnabled = true;
            this.gooseneckMicrophoneGainComboBox.Location = new System.Drawing.Point(159, 111);
            this.gooseneckMicrophoneGainComboBox.Name = "gooseneckMicrophoneGainComboBox";
            this.gooseneckMicrophoneGainComboBox.Size = new System.Drawing.Size(80, 21);
            this.gooseneckMicrophoneGainComboBox.TabIndex = 22;
            this.gooseneckMicrophoneGainComboBox.LostFocus += new System.EventHandler(this.gooseneckMicrophoneGainComboBox_LostFocus);
            // 
            // handsetMicDBLabel
            // 
            this.handsetMicDBLabel.AutoSize = true;
            this.handsetMicDBLabel.Location = new System.Drawing.Point(245, 87);
            this.handsetMicDBLabel.Name = "handsetMicDBLabel";
            this.handsetMicDBLabel.Size = new System.Drawing.Size(20, 13);
            this.handsetMicDBLabel.TabIndex = 25;
            this.handsetMicDBLabel.Text = "dB";
            // 
            // goosneckMicDBLabel
            // 
            this.goosneckMicDBLabel.AutoSize = true;
            this.goosneckMicDBLabel.Location = new System.Drawing.Point(245, 114);
            this.goosneckMicDBLabel.Name = "goosneckMicDBLabel";
            this.goosneckMicDBLabel.Size = new System.Drawing.Size(20, 13);
            this.goosneckMicDBLabel.TabIndex = 26;
            this.goosneckMicDBLabel.Text = "dB";
            // 
            // handsetSpeakerGainLabel
            // 
            this.handsetSpeakerGainLabel.AutoSize = true;
            this.handsetSpeakerGainLabel.Location = new System.Drawing.Point(8, 60);
            this.handsetSpeakerGainLabel.Name = "handsetSpeakerGainLabel";
            this.handsetSpeakerGainLabel.Size = new System.Drawing.Size(115, 13);
            this.handsetSpeakerGainLabel.TabIndex = 27;
            this.handsetSpeakerGainLabel.Text = "Handset Speaker Gain";
            // 
            // handsetSpeakerDBLabel
            // 
            this.handsetSpeakerDBLabel.AutoSize = true;
            this.handsetSpeakerDBLabel.Location = new System.Drawing.Point(245, 60);
            this.handsetSpeakerDBLabel.Name = "handsetSpeakerDBLabel";
            this.handsetSpeakerDBLabel.Size = new System.Drawing.Size(20, 13);
            this.handsetSpeakerDBLabel.TabIndex = 28;
            this.handsetSpeakerDBLabel.Text = "dB";
            // 
            // consoleAdminServiceGUIKeyComboCheckBox
            // 
            this.consoleAdminServiceGUIKeyComboCheckBox.AutoSize = true;
            this.consoleAdminServiceGUIKeyComboCheckBox.Location = new System.Drawing.Point(25, 29);
            this.consoleAdminServiceGUIKeyComboCheckBox.Name = "consoleAdminServiceGUIKeyComboCheckBox";
            this.consoleAdminServiceGUIKeyComboCheckBox.Size = new System.Drawing.Size(167, 17);
            this.consoleAdminServiceGUIKeyComboCheckBox.TabIndex = 0;
            this.consoleAdminServiceGUIKeyComboCheckBox.Text = "Enable Device UI Key Combo";
            this.consoleAdminServiceGUIKeyComboCheckBox.UseVisualStyleBackColor = true;
            this.consoleAdminServiceGUIKeyComboCheckBox.LostFocus += new System.EventHandler(this.ConsoleAdminServiceGUIKeyComboCheckBox_LostFocus);
            // 
            // HardwareSetupGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hardwareGroupBox);
            this.Name = "HardwareSetupGUI";
            this.Size = new System.Drawing.Size(270, 150);
            this.hardwareGroupBox.ResumeLayout(false);
            this.hardwareGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
