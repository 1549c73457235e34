using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System_Manager.ZenvaLia.Service.Launch;

namespace System_Manager.ZenvaLia.Service.CMS
{
    /// <summary>
    /// The CMS that the console connects to: its address and its Atlas and Alias ports, written
    /// back on focus loss. It gets the launch settings too, but LaunchSetup exposes nothing of the
    /// CMS (the auto-login fields of LaunchSettings are not wrapped), so none of it is shown.
    /// </summary>
    public class ZenvaLiaCMSSetupGUI : UserControl
    {
        private CMSSetup _cms;
        private GroupBox cmsGroupBox = new GroupBox();
        private Label addressLabel = new Label();
        private IPTextBox cmsAddressTextBox = new IPTextBox();
        private Label atlasPortLabel = new Label();
        private PortTextBox atlasPortTextBox = new PortTextBox();
        private Label aliasPortLabel = new Label();
        private PortTextBox aliasPortTextBox = new PortTextBox();

        public ZenvaLiaCMSSetupGUI()
        {
            SuspendLayout();
            cmsGroupBox.Text = "CMS";
            cmsGroupBox.Dock = DockStyle.Top;
            cmsGroupBox.Height = 106;
            addressLabel.Text = "Address:";
            addressLabel.TextAlign = ContentAlignment.MiddleRight;
            addressLabel.SetBounds(6, 22, 80, 20);
            cmsAddressTextBox.Name = "cmsAddressTextBox";
            cmsAddressTextBox.MaxLength = 15;
            cmsAddressTextBox.SetBounds(92, 22, 120, 20);
            cmsAddressTextBox.LostFocus += new EventHandler(cmsAddressTextBox_LostFocus);
            atlasPortLabel.Text = "Atlas Port:";
            atlasPortLabel.TextAlign = ContentAlignment.MiddleRight;
            atlasPortLabel.SetBounds(6, 48, 80, 20);
            atlasPortTextBox.Name = "atlasPortTextBox";
            atlasPortTextBox.MaxLength = 5;
            atlasPortTextBox.SetBounds(92, 48, 60, 20);
            atlasPortTextBox.LostFocus += new EventHandler(atlasPortTextBox_LostFocus);
            aliasPortLabel.Text = "Alias Port:";
            aliasPortLabel.TextAlign = ContentAlignment.MiddleRight;
            aliasPortLabel.SetBounds(6, 74, 80, 20);
            aliasPortTextBox.Name = "aliasPortTextBox";
            aliasPortTextBox.MaxLength = 5;
            aliasPortTextBox.SetBounds(92, 74, 60, 20);
            aliasPortTextBox.LostFocus += new EventHandler(aliasPortTextBox_LostFocus);
            cmsGroupBox.Controls.AddRange(new Control[] { addressLabel, cmsAddressTextBox, atlasPortLabel, atlasPortTextBox, aliasPortLabel, aliasPortTextBox });
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(cmsGroupBox);
            Size = new Size(287, 319);
            ResumeLayout(false);
        }

        /// <summary>
        /// The CMS settings and the launch settings, as the tab pages hand them over. Must be set
        /// before RefreshAll or any focus loss.
        /// </summary>
        internal (CMSSetup, LaunchSetup) AssociatedData
        {
            set { _cms = value.Item1; }
        }

        public void RefreshAll()
        {
            cmsAddressTextBox.Text = _cms.CMSAddress;
            atlasPortTextBox.Text = _cms.AtlasPort.ToString();
            aliasPortTextBox.Text = _cms.AliasPort.ToString();
        }

        /// <summary>
        /// Takes an IPv4 address in four parts, or an empty box for no CMS; anything else puts back
        /// the stored address. (IPAddress.TryParse alone also takes short forms such as "10.1.2".)
        /// </summary>
        private void cmsAddressTextBox_LostFocus(object sender, EventArgs e)
        {
            IPAddress address;
            string text = cmsAddressTextBox.Text;
            if (text == "")
                _cms.CMSAddress = "";
            else if (text.Split('.').Length == 4 && IPAddress.TryParse(text, out address) && address.AddressFamily == AddressFamily.InterNetwork)
                _cms.CMSAddress = cmsAddressTextBox.Text = address.ToString();
            else
                cmsAddressTextBox.Text = _cms.CMSAddress;
        }

        private void atlasPortTextBox_LostFocus(object sender, EventArgs e)
        {
            _cms.AtlasPort = TakePort(atlasPortTextBox, _cms.AtlasPort);
        }

        private void aliasPortTextBox_LostFocus(object sender, EventArgs e)
        {
            _cms.AliasPort = TakePort(aliasPortTextBox, _cms.AliasPort);
        }

        /// <summary>
        /// The port in the box when it is 1 to 65535; otherwise the box gets the stored port back
        /// and that is returned.
        /// </summary>
        private static int TakePort(PortTextBox box, int storedPort)
        {
            uint port = box.Value;
            if (port >= 1 && port <= IPEndPoint.MaxPort)
            {
                box.Value = port;
                return (int)port;
            }
            box.Text = storedPort.ToString();
            return storedPort;
        }
    }
}
