/*
 * A small fixed dialog that collects a user name and password in a CredentialsEntryGUI, exposes
 * both through read-only properties after it closes, and chooses which box has focus when it first
 * appears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TSM.GUI;

namespace System_Manager
{
    /// <summary>
    /// Asks for a user name and password (TSM's CredentialsEntryGUI) with OK and Cancel. OK is
    /// enabled while the user name is not empty.
    /// </summary>
    public class SimpleCredentialsEntryDialog : Form
    {
        private CredentialsEntryGUI credentialsEntry;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// focusPassword starts the dialog in the password box with its text selected, for a
        /// login that the device refused; otherwise it starts in the user name box.
        /// </summary>
        public SimpleCredentialsEntryDialog(string title, string userName, bool focusPassword, string password)
        {
            InitializeComponent();
            Text = title;
            credentialsEntry.UserName = userName ?? "";
            credentialsEntry.Password = password ?? "";
            // Sets the starting state from the initial name; the callback below then keeps OK in
            // step as the user types.
            okButton.Enabled = credentialsEntry.UserName.Length > 0;
            credentialsEntry.textEntered = delegate (bool containsText) { okButton.Enabled = containsText; };

            TextBox first = focusPassword ? credentialsEntry.PasswordTextBox : credentialsEntry.UserNameTextBox;
            // Focus is set on Shown, once the window is visible, because focusing a control before
            // the form is shown does not take effect.
            Shown += delegate
            {
                first.Focus();
                first.SelectAll();
            };
        }

        public string UserName
        {
            get { return credentialsEntry.UserName; }
        }

        public string Password
        {
            get { return credentialsEntry.Password; }
        }

        private void InitializeComponent()
        {
            this.credentialsEntry = new CredentialsEntryGUI();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // credentialsEntry
            // 
            this.credentialsEntry.Location = new Point(12, 12);
            this.credentialsEntry.Name = "credentialsEntry";
            this.credentialsEntry.Size = new Size(209, 78);
            this.credentialsEntry.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(65, 98);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(146, 98);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // SimpleCredentialsEntryDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(233, 133);
            this.Controls.Add(this.credentialsEntry);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleCredentialsEntryDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
