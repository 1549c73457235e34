/*
 * A panel for one line that pairs an RX half with a TX half. Its string properties pass address
 * and port text through to the halves. Rx and Tx expose the halves themselves, so IP224VuMeterGUI
 * can reach their bars and vocoder boxes.
 */
using System.Windows.Forms;
using System.Net;

namespace System_Manager
{
    public partial class VuMeterLineGUI : UserControl
    {
        private int _lineIndex;
        private string _rxIp;
        private string _txIp;
        private string _rxPort;
        private string _txPort;

        public VuMeterLineGUI()
        {
            _lineIndex = 0;
            _rxIp = IPAddress.Any.ToString();
            _txIp = IPAddress.Any.ToString();
            _rxPort = (0).ToString();
            _txPort = (0).ToString();

            InitializeComponent();

            // Set after InitializeComponent, because the halves exist only once it has run.
            _vuMeterHalfLineGUI_Rx.GroupBoxLabel = "RX";
            _vuMeterHalfLineGUI_Tx.GroupBoxLabel = "TX";
        }

        public int LineIndex
        {
            get { return _lineIndex; }
            set 
            { 
                _lineIndex = value;
                _groupBox.Text = "Line " + value;
            }
        }
        public string RxIp
        {
            // Reads back the half's text box, not the stored field, so it returns whatever that
            // box currently holds.
            get
            {
                return _vuMeterHalfLineGUI_Rx.Ip;
            }
            set
            {
                _rxIp = value; 
                _vuMeterHalfLineGUI_Rx.Ip = value;
            }
        }
        public string TxIp
        {
            get
            {
                return _vuMeterHalfLineGUI_Tx.Ip;
            }
            set
            {
                _txIp = value;
                _vuMeterHalfLineGUI_Tx.Ip = value;
            }
        }
        public string RxPort
        {
            get
            {
                return _vuMeterHalfLineGUI_Rx.Port;
            }
            set
            {
                _rxPort = value;
                _vuMeterHalfLineGUI_Rx.Port = value;
            }
        }
        public string TxPort
        {
            get
            {
                return _vuMeterHalfLineGUI_Tx.Port;
            }
            set
            {
                _txPort = value;
                _vuMeterHalfLineGUI_Tx.Port = value;
            }
        }
        public VuMeterHalfLineGUI Rx
        {
            get { return _vuMeterHalfLineGUI_Rx; }
            set { _vuMeterHalfLineGUI_Rx = value; }
        }
        public VuMeterHalfLineGUI Tx
        {
            get { return _vuMeterHalfLineGUI_Tx; }
            set { _vuMeterHalfLineGUI_Tx = value; }
        }

    }
}
