/*
 * Account setup form for the IP2002. The constructor creates the IP2002 permissions panel and sets
 * its anchor, scaling, size and position. It starts disabled and is added to the form's controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    public class IP2002AccountSetupGUI : DeviceAccountSetupGUI
    {
        public IP2002AccountSetupGUI()
            :
            base()
        {
            Permissions = new IP2002AccountPermissionsSetupGUI();
            Permissions.Anchor = AnchorStyles.Top;
            Permissions.AutoScaleDimensions = new SizeF(6, 13);
            Permissions.Enabled = false;
            Permissions.Location = new Point(192, 74);
            Permissions.Name = "permissions";
            Permissions.Size = new Size(165, 278);
            Permissions.TabIndex = 1;
            this.Controls.Add(Permissions);
        }

        /// <summary>
        /// Layout is suspended while the form's scaling, disabled state and location are set, then
        /// resumed and applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IP2002AccountSetupGUI
            // 
            this.AutoScaleDimensions = new SizeF(6, 13);
            this.Enabled = false;
            this.Location = new Point(190, 74);
            this.Name = "IP2002AccountSetupGUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
