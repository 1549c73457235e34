using System;
using System.Windows.Forms;

namespace TSM.GUI
{
    /// <summary>
    /// Custom Controller for setting Connection Info
    /// </summary>
    public partial class CredentialsEntryGUI : UserControl
    {
        public delegate void userNameContainsTextHandler(bool containsText);
        /// <summary>
        /// Public delegate field, so any caller may replace or clear it. It is invoked on every
        /// edit of the login name with whether that name is non-empty.
        /// </summary>
        public userNameContainsTextHandler textEntered;

        public delegate void EnterPressedDelegate();
        private EnterPressedDelegate enterHandler;

        /// <summary>
        /// Constructor
        /// </summary>
        public CredentialsEntryGUI()
        {
            InitializeComponent();
            // Both boxes share one handler, so Enter in either field triggers the same action.
            loginNameTextBox.KeyPress += new KeyPressEventHandler(enterPressed);
            passwordTextBox.KeyPress += new KeyPressEventHandler(enterPressed);
        }

        /// <summary>
        /// Assigns the Enter Key event handler
        /// </summary>
        public EnterPressedDelegate EnterPressed
        {
            set
            {
                // Write-only and single-valued: setting replaces any earlier handler, and null
                // turns the Enter action off.
                enterHandler = value;
            }
        }

        /// <summary>
        /// Event handler to fire when the Enter key (carriage return) is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void enterPressed(object sender, KeyPressEventArgs e)
        {
            // KeyPress reports the Enter key as a carriage return.
            if (e.KeyChar == '\r' && enterHandler != null)
            {
                enterHandler();
            }
        }

        /// <summary>
        /// Make the username accessible to allow stored account technology
        /// </summary>
        public TextBox UserNameTextBox
        {
            get { return loginNameTextBox; }
        }

        /// <summary>
        /// Make the password accessible to allow stored account technology
        /// </summary>
        public TextBox PasswordTextBox
        {
            get { return passwordTextBox; }
        }
        
        /// <summary>
        /// User name getter/setter
        /// </summary>
        public string UserName
        {
            get
            {
                return loginNameTextBox.Text;
            }
            set
            {
                // MaxLength of 20 limits typing only. Text assigned here or through Password is
                // not truncated.
                loginNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Password getter/setter
        /// </summary>
        public string Password
        {
            get
            {
                return passwordTextBox.Text;
            }
            set
            {
                passwordTextBox.Text = value;
            }
        }


        /// <summary>
        /// Notify listeners whether the user name contains text - can't have a blank login name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userNameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (textEntered != null)
            {
                textEntered(loginNameTextBox.Text.Length > 0);
            }
        }
    }
}
