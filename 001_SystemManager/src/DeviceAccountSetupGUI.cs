using System;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// The accounts of a device: the list of its accounts, the user name and password of the
    /// selected one, and the family's permissions panel (Permissions), which a subclass places.
    /// Custom accounts can be added, renamed and deleted; the fixed accounts keep their names.
    /// </summary>
    public class DeviceAccountSetupGUI : UserControl
    {
        private DeviceAccountSetup _accounts;
        private Label accountsLabel = new Label();
        private ListBox accountsListBox = new ListBox();
        private Button addButton = new Button();
        private Button deleteButton = new Button();
        private Label userNameLabel = new Label();
        private TextBox userNameTextBox = new TextBox();
        private Label passwordLabel = new Label();
        private TextBox passwordTextBox = new TextBox();

        public DeviceAccountSetupGUI()
        {
            accountsLabel.Text = "Accounts";
            accountsLabel.SetBounds(3, 3, 180, 15);
            accountsListBox.Name = "accountsListBox";
            accountsListBox.DisplayMember = "Username";
            accountsListBox.SetBounds(3, 20, 180, 280);
            accountsListBox.SelectedIndexChanged += new EventHandler(accountsListBox_SelectedIndexChanged);
            addButton.Name = "addButton";
            addButton.Text = "Add";
            addButton.SetBounds(3, 305, 87, 23);
            addButton.Click += new EventHandler(addButton_Click);
            deleteButton.Name = "deleteButton";
            deleteButton.Text = "Delete";
            deleteButton.SetBounds(96, 305, 87, 23);
            deleteButton.Click += new EventHandler(deleteButton_Click);
            userNameLabel.Text = "User Name:";
            userNameLabel.SetBounds(192, 6, 68, 15);
            userNameTextBox.Name = "userNameTextBox";
            userNameTextBox.MaxLength = BinaryDeviceAccountGenericEntry.PasswordLength;
            userNameTextBox.SetBounds(262, 3, 95, 20);
            userNameTextBox.LostFocus += new EventHandler(userNameTextBox_LostFocus);
            passwordLabel.Text = "Password:";
            passwordLabel.SetBounds(192, 32, 68, 15);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.MaxLength = BinaryDeviceAccountGenericEntry.PasswordLength;
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.SetBounds(262, 29, 95, 20);
            passwordTextBox.LostFocus += new EventHandler(passwordTextBox_LostFocus);
            Controls.AddRange(new Control[] { accountsLabel, accountsListBox, addButton, deleteButton,
                userNameLabel, userNameTextBox, passwordLabel, passwordTextBox });
            Size = new Size(360, 360);
        }

        /// <summary>
        /// The family's panel that shows the selected account's permissions.
        /// </summary>
        public DeviceAccountPermissionsSetupGUI Permissions { get; protected set; }

        /// <summary>
        /// Must be set before RefreshAll.
        /// </summary>
        public DeviceAccountSetup AssociatedData
        {
            set { _accounts = value; }
        }

        /// <summary>
        /// Lists the accounts in use and selects the first.
        /// </summary>
        public void RefreshAll()
        {
            accountsListBox.Items.Clear();
            foreach (DeviceAccountGenericEntry account in _accounts.Accounts)
            {
                if (account.Username != "")
                    accountsListBox.Items.Add(account);
            }
            accountsListBox.SelectedIndex = 0;
        }

        private DeviceAccountGenericEntry SelectedAccount
        {
            get { return (DeviceAccountGenericEntry)accountsListBox.SelectedItem; }
        }

        private void accountsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeviceAccountGenericEntry account = SelectedAccount;
            if (account == null)
                return;
            bool custom = account.Type == DeviceAccountGenericEntry.AccountType.Custom;
            userNameTextBox.Text = account.Username;
            userNameTextBox.Enabled = custom;
            deleteButton.Enabled = custom;
            passwordTextBox.Text = account.Password;
            Permissions.AssociatedData = account.Permissions;
        }

        /// <summary>
        /// Renames the selected custom account; an empty name, which would free its slot, and a
        /// name that another account has are not taken.
        /// </summary>
        private void userNameTextBox_LostFocus(object sender, EventArgs e)
        {
            DeviceAccountGenericEntry account = SelectedAccount;
            if (account == null || !userNameTextBox.Enabled || userNameTextBox.Text == account.Username)
                return;
            if (userNameTextBox.Text == "" || _accounts.FindAccount(userNameTextBox.Text) != null)
            {
                userNameTextBox.Text = account.Username;
                return;
            }
            account.Username = userNameTextBox.Text;
            accountsListBox.Items[accountsListBox.SelectedIndex] = account;
        }

        private void passwordTextBox_LostFocus(object sender, EventArgs e)
        {
            DeviceAccountGenericEntry account = SelectedAccount;
            if (account != null)
                account.Password = passwordTextBox.Text;
        }

        /// <summary>
        /// Adds a custom account under a name not in use, and selects it; the model refuses it when
        /// every custom slot is taken.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            string name;
            int number = 1;
            do
            {
                name = "Account " + number++;
            }
            while (_accounts.FindAccount(name) != null);

            DeviceAccountGenericEntry account = _accounts.AddCustomAccount(name);
            if (account == null)
            {
                MessageBox.Show("All custom accounts are in use.", "Add Account", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            RefreshAll();
            accountsListBox.SelectedItem = account;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            _accounts.DeleteCustomAccount(SelectedAccount.Username);
            RefreshAll();
        }
    }
}
