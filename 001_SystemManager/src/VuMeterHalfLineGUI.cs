/*
 * One half of a line panel, either RX or TX, that shows a multicast address, port, vocoder name
 * and level bar inside a titled group box. The properties only read or write those child controls.
 * Callers on other threads must marshal to the UI thread, as IP224VuMeterGUI does.
 */
using System.Windows.Forms;

namespace System_Manager
{
    public partial class VuMeterHalfLineGUI : UserControl
    {
        public VuMeterHalfLineGUI()
        {
            InitializeComponent();
        }

        public string GroupBoxLabel
        {
            set
            {
                _groupBox.Text = value;
            }
        }
        public VUMeterBar Bar
        {
            get
            {
                return _vuBar;
            }
            // Changes only the field's reference; the bar that InitializeComponent placed in the
            // group box stays the one on screen.
            set
            {
                _vuBar = value;
            }
        }
        public string Ip
        {
            get
            {
#pragma warning disable CA1303 // Do not pass literals as localized parameters
                return _IpTextBox.Text;
#pragma warning restore CA1303 // Do not pass literals as localized parameters
            }
            set
            {
                _IpTextBox.Text = value;
            }
        }
        public string Port
        {
            get
            {
                return _PortTextBox.Text;
            }
            set
            {
                _PortTextBox.Text = value;
            }
        }

        /// <summary>
        /// IP224VuMeterGUI writes the vocoder name here for each packet it decodes; the designer
        /// starts the box at "-".
        /// </summary>
        public string Vocoder
        {
            get
            {
#pragma warning disable CA1303 // Do not pass literals as localized parameters
                return vocoderTypeTextBox.Text;
#pragma warning restore CA1303 // Do not pass literals as localized parameters
            }
            set
            {
                vocoderTypeTextBox.Text = value;
            }
        
        }
    }

}
