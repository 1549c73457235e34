/*
 * Builds an account setup panel that puts a disabled permissions editor, 165 by 278 pixels at
 * (192, 74), into the inherited Permissions slot and onto the panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    public class IP223AccountSetupGUI : DeviceAccountSetupGUI
    {
        public IP223AccountSetupGUI()
        {
            Permissions = new IP223AccountPermissionsSetupGUI();
            this.Permissions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Permissions.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Permissions.Enabled = false;
            this.Permissions.Location = new System.Drawing.Point(192, 74);
            this.Permissions.Name = "permissions";
            this.Permissions.Size = new System.Drawing.Size(165, 278);
            this.Permissions.TabIndex = 1;
            // Adding the editor to Controls is what makes it display; assigning Permissions alone
            // does not show it.
            this.Controls.Add(Permissions);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IP223AccountSetupGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Enabled = false;
            this.Location = new System.Drawing.Point(190, 74);
            this.Name = "IP223AccountSetupGUI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
