using System;
using System.Net;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace System_Manager
{
    /// <summary>
    /// A custom sorting class to sort the columns
    /// </summary>
    public class ListViewItemSorter : IComparer
    {

        /// <summary>
        /// The column number
        /// </summary>
        private int _columnToSort;

        /// <summary>
        /// The order of sorting
        /// </summary>
        private SortOrder _orderOfSort;

        /// <summary>
        /// The object that we can compare with
        /// </summary>
        private CaseInsensitiveComparer _objectCompare;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewItemSorter()
        {

            // Initialize the column to '0'
            _columnToSort = 0;

            // Initialize the sort order to 'none'
            _orderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object
            _objectCompare = new CaseInsensitiveComparer();

        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects
        /// passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            // Tags holding a Device or an IPAddress are sorted by address whatever column is
            // selected. Any other tag falls back to the text of the sort column.
            int compareResult;

            // The casts throw InvalidCastException if the list holds anything but ListViewItem.
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            IPAddress Xipaddress = null;
            IPAddress Yipaddress = null;
            
            if (itemX.Tag is Device)
            {
                Xipaddress = ((Device)itemX.Tag).IPAddress;
            }
            else if(itemX.Tag is IPAddress)
            {
                Xipaddress = (IPAddress)itemX.Tag;
            }

            if (itemY.Tag is Device)
            {
                Yipaddress = ((Device)itemY.Tag).IPAddress;
            }
            else if (itemY.Tag is IPAddress)
            {
                Yipaddress = (IPAddress)itemY.Tag;
            }
            

            // Both sides need an address. If only one has one, the pair is compared as text
            // instead.
            if ((Xipaddress != null) && (Yipaddress != null))
            {
                if (GeneralUtility.IPAddressToNumber(Xipaddress) > GeneralUtility.IPAddressToNumber(Yipaddress))
                {
                    compareResult = 1;
                }
                else if (GeneralUtility.IPAddressToNumber(Xipaddress) == GeneralUtility.IPAddressToNumber(Yipaddress))
                {
                    compareResult = 0;
                }
                else
                {
                    compareResult = -1;
                }
            }
            else
            {
                // Throws if SortColumn is past the last subitem of either row. The comparison
                // ignores case.
                compareResult = _objectCompare.Compare(itemX.SubItems[_columnToSort].Text, itemY.SubItems[_columnToSort].Text);
            }

            // With SortOrder.None (the default) every pair compares equal, so no ordering is
            // imposed.
            if (_orderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (_orderOfSort == SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                return 0;
            }            
        }


        /// <summary>
        /// Property that sets and gets the number of the column to which to
        /// apply the sorting operation (Defaults to '0')
        /// </summary>
        public int SortColumn
        {
            set
            {
                _columnToSort = value;
            }
            get
            {
                return _columnToSort;
            }
        }

        /// <summary>
        /// Property that sets and gets the order of sorting to apply
        /// (for example: 'Ascending' or 'Descending')
        /// </summary>
        public SortOrder Order
        {
            set
            {
                _orderOfSort = value;
            }
            get
            {
                return _orderOfSort;
            }
        }


    }

    /// <summary>
    /// Configuration class for Network I/O 1.0
    /// </summary>
    internal class NEO10 : BinaryDevice
    {

        /// <summary>
        /// GUI for the various tab pages
        /// </summary>
        private NEO10TabPagesGUI _configTabPages;

        /// <summary>
        /// The permissions of the current login
        /// </summary>
        private NEO10AccountPermissions permissions;

        /// <summary>
        /// The only tab pages are built here. InitializeGUI fills them once a configuration has
        /// been loaded.
        /// </summary>
        public NEO10()
        {
            _deviceType = Device.Type.NEO10;

            _configTabPages = new NEO10TabPagesGUI();
        }

        //
        //	Abstract base class overrides
        //

        public override void LoadConfiguration(byte[] rawConfiguration)
        {
            // The base runs first, then the same array is parsed into NEO10Parameters.
            // InitializeGUI casts Configuration to that type.
            base.LoadConfiguration(rawConfiguration);

            _processedData = new NEO10Parameters(ref rawConfiguration);
        }


        /// <summary>
        /// Initializes all the GUIs after reading a config from memory
        /// or file - should be implemented by the specific device class
        /// </summary>
        public override void InitializeGUI(DeviceAccountPermissions viewablePanes)
        {
            // Throws InvalidCastException unless the caller passes NEO10AccountPermissions.
            permissions = (NEO10AccountPermissions)viewablePanes;
            _configTabPages.GeneralPage.SourceName = Source;
            _configTabPages.GeneralPage.MaxDeviceNameLength = DeviceNameMaxLength;
            IPAddress ipaddress;
            // Re-downloading needs an address to fetch from, so any Source that does not parse as
            // an IP address disables the button.
            if (IPAddress.TryParse(Source, out ipaddress))
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = true;
                _configTabPages.GeneralPage.RedownloadHandler = ResetConfiguration;
            }
            else
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = false;
            }

            _configTabPages.InitializeAll((NEO10Parameters)Configuration);
            // Each call to InitializeGUI subscribes again.
            _configTabPages.DeviceNameChanged += new DeviceGeneralGUIPage.DeviceNameChangedEventHandler(_configTabPages_DeviceNameChanged);
            RefreshGUI();
        }

        /// <summary>
        /// Refresh the GUI based on the device specific configuration
        /// </summary>
        public override void RefreshGUI()
        {
            _configTabPages.RefreshAll();
        }


        /// <summary>
        /// Accesses the device specific TabControl
        /// - implementation for abstract class method
        /// </summary>
        public override TabControl ConfigurationTabControl
        {
            get { return _configTabPages.ConfigTabControl; }
        }

        /// <summary>
        /// Sets and gets the permissions of the user currently logged into the device.
        /// </summary>
        public override DeviceAccountPermissions CurrentLoginPermissions
        {
            get { return this.permissions; }
            // Same cast rule as InitializeGUI: other permission types throw.
            set { this.permissions = (NEO10AccountPermissions)value; }
        }

        private void _configTabPages_DeviceNameChanged(string newName)
        {
        }

        /// <summary>
        /// Property to distinguish different generations of composers.
        /// True is for NG
        /// False is older models.
        /// </summary>
        public override bool IsNextGenerationDevice
        {
            // False marks this as a first-generation device.
            get { return false; }
        }

    }

    /// <summary>
    /// The base NextGenerationDevice data message. 
    /// This is useful for combining messages together. All the messages 
    /// have an error code built in
    /// </summary>
    public class NextGenerationDeviceMessage
    {
        protected byte[] _data;
        protected const int _errorCodeIndex = 0;

        /// <summary>
        /// Stores the caller's array itself, and Data hands back that same array.
        /// </summary>
        public NextGenerationDeviceMessage(byte[] messageData)
        {
            _data = messageData;
        }

        public NextGenerationDeviceMessage()
        {
            
        }
        public byte[] Data { get { return _data; } }
    }

    /// <summary>
    /// Header message sent to the next generation device. This is useful when sending data to
    /// the next generation loader. The device knows the number of bytes to read from the stream
    /// It also checks the checksum. 
    /// </summary>
    public class NextGenerationDeviceHeaderMessage
    {
        // Data
        protected byte[] _data;

        // index for error code
        private const int _errorCodeIndex = 0;

        // index where the configuration size starts
        private const int _configurationSizeIndex = 1;

        // index for checksum
        private const int _checksumIndex = 5;

        // length is 64 bytes
        public const int Length=64;

        /// <summary>
        /// Error Codes that can be sent back to the next generation device
        /// </summary>
        public enum ErrorCode {Success = 0x00, FailureOrAbort = 0x01};

        /// <summary>
        /// Constructor for next generation configuration message
        /// </summary>
        /// <param name="errorCode">Error code of the command</param>
        /// <param name="configurationSize">Length of the configuration</param>
        /// <param name="checksum">The calculated checksum of the configuration file</param>
        public NextGenerationDeviceHeaderMessage(ErrorCode errorCode, uint configurationSize, uint checksum)
        {
            // The 64-byte layout is: byte 0 error code, bytes 1-4 size, bytes 5-8 checksum, and
            // the rest zero unless a subclass fills it.
            _data = new byte[Length];
            // set the error code
            _data[_errorCodeIndex] = (byte)errorCode;

            // set the configuration size
            GeneralUtility.SetUInt(_data, _configurationSizeIndex, configurationSize);

            // set the checksum
            GeneralUtility.SetUInt(_data, _checksumIndex, checksum);
        }


        public byte[] Data { get { return _data; } }
    }
}
