using System.Drawing;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Network
{
    /// <summary>
    /// The IPv6 group of the network page. The page creates it disabled and gives it no data, so
    /// it is an empty group that holds no settings and writes nothing.
    /// </summary>
    public class IPv6SetupGUI : UserControl
    {
        private GroupBox ipv6GroupBox = new GroupBox();
        private Label notAvailableLabel = new Label();

        public IPv6SetupGUI()
        {
            SuspendLayout();
            ipv6GroupBox.Dock = DockStyle.Fill;
            ipv6GroupBox.Text = "IPv6";
            notAvailableLabel.Text = "IPv6 settings are not available.";
            notAvailableLabel.SetBounds(12, 24, 260, 20);
            ipv6GroupBox.Controls.Add(notAvailableLabel);
            // Scaled as a whole by the page that holds it and sets its size, so the parts keep
            // within that size whatever the font.
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(ipv6GroupBox);
            Size = new Size(291, 136);
            ResumeLayout(false);
        }
    }
}
