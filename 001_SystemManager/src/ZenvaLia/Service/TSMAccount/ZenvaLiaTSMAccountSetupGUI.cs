using System;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.TSMAccount
{
    /// <summary>
    /// The console's TSM account: its username and password, written back on focus loss. A new
    /// password is taken only when TSMAccountSetup.IsValidPassword accepts it; otherwise the page
    /// says so and the old password stays.
    /// </summary>
    public class ZenvaLiaTSMAccountSetupGUI : UserControl
    {
        /// <summary>
        /// Shown under the password when a new one is refused; it restates the model's rule.
        /// </summary>
        internal const string PasswordRefusedText =
            "Password not changed: it needs 8 or more characters, with a digit, an upper-case and a lower-case letter, and a symbol.";

        private TSMAccountSetup _account;
        private GroupBox accountGroupBox = new GroupBox();
        private Label usernameLabel = new Label();
        private TextBox usernameTextBox = new TextBox();
        private Label passwordLabel = new Label();
        private TextBox passwordTextBox = new TextBox();
        private Label passwordRefusedLabel = new Label();

        public ZenvaLiaTSMAccountSetupGUI()
        {
            SuspendLayout();
            accountGroupBox.Text = "TSM Account";
            accountGroupBox.Dock = DockStyle.Fill;
            usernameLabel.Text = "Username:";
            usernameLabel.TextAlign = ContentAlignment.MiddleRight;
            usernameLabel.SetBounds(6, 19, 70, 20);
            usernameTextBox.Name = "usernameTextBox";
            usernameTextBox.MaxLength = TSMAccountSetup.UsernameMaxLength;
            usernameTextBox.SetBounds(82, 19, 150, 20);
            usernameTextBox.LostFocus += new EventHandler(usernameTextBox_LostFocus);
            passwordLabel.Text = "Password:";
            passwordLabel.TextAlign = ContentAlignment.MiddleRight;
            passwordLabel.SetBounds(6, 45, 70, 20);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.MaxLength = TSMAccountSetup.PasswordMaxLength;
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.SetBounds(82, 45, 150, 20);
            passwordTextBox.LostFocus += new EventHandler(passwordTextBox_LostFocus);
            passwordRefusedLabel.Name = "passwordRefusedLabel";
            passwordRefusedLabel.Text = PasswordRefusedText;
            passwordRefusedLabel.ForeColor = Color.Red;
            passwordRefusedLabel.Visible = false;
            passwordRefusedLabel.SetBounds(6, 69, 229, 42);
            accountGroupBox.Controls.AddRange(new Control[] { usernameLabel, usernameTextBox, passwordLabel, passwordTextBox, passwordRefusedLabel });
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(accountGroupBox);
            Size = new Size(241, 116);
            ResumeLayout(false);
        }

        /// <summary>
        /// May be null (the tab pages' designer sets it so): RefreshAll then empties the boxes and
        /// the edits go nowhere until an account is given.
        /// </summary>
        public TSMAccountSetup AssociatedData
        {
            set { _account = value; }
        }

        public void RefreshAll()
        {
            usernameTextBox.Text = _account?.Username;
            passwordTextBox.Text = _account?.Password;
            usernameTextBox.Enabled = passwordTextBox.Enabled = _account != null;
            passwordRefusedLabel.Visible = false;
        }

        private void usernameTextBox_LostFocus(object sender, EventArgs e)
        {
            if (_account != null)
                _account.Username = usernameTextBox.Text;
        }

        /// <summary>
        /// An unchanged box is left alone, so leaving an old password that breaks the rule (such as
        /// the empty default) raises no message.
        /// </summary>
        private void passwordTextBox_LostFocus(object sender, EventArgs e)
        {
            if (_account == null || passwordTextBox.Text == (_account.Password ?? ""))
                return;
            if (TSMAccountSetup.IsValidPassword(passwordTextBox.Text))
            {
                _account.Password = passwordTextBox.Text;
                passwordRefusedLabel.Visible = false;
            }
            else
            {
                passwordTextBox.Text = _account.Password;
                passwordRefusedLabel.Visible = true;
            }
        }
    }
}
