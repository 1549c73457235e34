using System;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Shows the permissions of one account, a check box for each permission that the family's
    /// panel adds.
    /// </summary>
    public class DeviceAccountPermissionsSetupGUI : UserControl
    {
        private GroupBox permissionsGroupBox = new GroupBox();

        public DeviceAccountPermissionsSetupGUI()
        {
            permissionsGroupBox.Dock = DockStyle.Fill;
            permissionsGroupBox.Text = "Permissions";
            Controls.Add(permissionsGroupBox);
        }

        /// <summary>
        /// Adds a check box that shows what permission reads from an account's permissions.
        /// </summary>
        protected void AddPermission(string text, Func<object, bool> permission)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Text = text;
            checkBox.Tag = permission;
            checkBox.SetBounds(10, 20 + 25 * permissionsGroupBox.Controls.Count, 150, 20);
            permissionsGroupBox.Controls.Add(checkBox);
        }

        /// <summary>
        /// Shows the permissions of an account (its entry's Permissions).
        /// </summary>
        public object AssociatedData
        {
            set
            {
                foreach (CheckBox checkBox in permissionsGroupBox.Controls)
                {
                    checkBox.Checked = ((Func<object, bool>)checkBox.Tag)(value);
                }
            }
        }
    }
}
