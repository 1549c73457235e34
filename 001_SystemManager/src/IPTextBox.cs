using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using TSM.GUI;

namespace System_Manager
{
    /// <summary>
    /// A text box for an IPv4 address: only digits and dots can be typed.
    /// </summary>
    public class IPTextBox : CustomInputTextBox
    {
        private ToolTip _toolTip = new ToolTip();
        private string _toolTipText = "";

        public IPTextBox() { }

        /// <summary>
        /// Digits, dots, backspace and copy/cut are valid keys
        /// </summary>
        protected override bool ValidateKey(char key)
        {
            if (Char.IsDigit(key) || key == '.')
                return true;
            if (ModifierKeys == Keys.Control)
            {
                if (key == 24 || key == 3)
                    return true;
            }
            if (key == 8)
                return true;
            return false;
        }

        /// <summary>
        /// The address in the box; text that is not an IPv4 address reads as 0.0.0.0.
        /// </summary>
        public IPAddress Value
        {
            get
            {
                IPAddress address;
                if (IPAddress.TryParse(this.Text, out address) && address.AddressFamily == AddressFamily.InterNetwork)
                    return address;
                return IPAddress.Parse("0.0.0.0");
            }
            set { this.Text = value != null ? value.ToString() : "0.0.0.0"; }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value ?? "";
                _toolTip.SetToolTip(this, _toolTipText);
            }
        }
    }
}
