/*
 * Models a device with one fixed admin account: the account classes pin the username to admin and
 * grant every permission, and ADHB4Gen2 moves the configuration between raw bytes and the tab-page
 * GUI. LoadConfiguration must run first, because it fills both the serialized settings that
 * GetConfiguration writes back and the parameters that InitializeGUI hands to the tab pages.
 * InitializeGUI then stores the login permissions, sets up the General page from Source, wires the
 * tab pages and refreshes all views.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace System_Manager
{
    class ADHB4Gen2AccountAdminEntry : ADHB4Gen2AccountGenericEntry
    {
        /// <summary>
        /// The only stored credential; it starts empty, while the username cannot vary.
        /// </summary>
        private string _adminPassword;

        public ADHB4Gen2AccountAdminEntry() : base()
        {
            _adminPassword = "";
        }

        /// <summary>
        /// Returns admin no matter what was assigned.
        /// </summary>
        public override string Username
        {
            get
            {
                return "admin";
            }
            set
            {
                // Make sure that this cannot be changed.
            }
        }

        public override string Password
        {
            get
            {
                return _adminPassword;
            }
            set
            {
                _adminPassword = value;
            }
        }

        public override DeviceAccountGenericEntry.AccountType Type
        {
            get
            {
                return AccountType.Admin;
            }
        }
    }

    /// <summary>
    /// Base entry whose username, empty password and Admin type are all fixed; the admin entry
    /// overrides only Password to make it settable.
    /// </summary>
    class ADHB4Gen2AccountGenericEntry : DeviceAccountGenericEntry
    {
        public ADHB4Gen2AccountGenericEntry() : base()
        {
        }

        public override string Username
        {
            get
            {
                return "admin";
            }
            set
            {
                // Make sure that this cannot be changed.
            }
        }

        public override string Password
        {
            get
            {
                return "";
            }
            set
            {
                // Make sure that this cannot be changed.
            }
        }

        public override DeviceAccountGenericEntry.AccountType Type
        {
            get
            {
                return AccountType.Admin;
            }
        }
    }

    public class ADHB4Gen2AccountPermissions : DeviceAccountPermissions
    {
        public ADHB4Gen2AccountPermissions(string userName, string pass, bool defaultPermissionValue)
            : base(userName, pass, defaultPermissionValue)
        {
        }

        /// <summary>
        /// System and Gain return true whatever defaultPermissionValue was passed to the
        /// constructor.
        /// </summary>
        internal bool System
        {
            get
            {
                return true;
            }
        }

        internal bool Gain
        {
            get
            {
                return true;
            }
        }
    }

    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class ADHB4Gen2AccountSetup : DeviceAccountSetup
    {
        /// <summary>
        /// serializedSettings is not read; the account list is always the single admin entry.
        /// </summary>
        public ADHB4Gen2AccountSetup(ADHB4Gen2SerializedSettings serializedSettings)
        {
            // There is only a single Administrator account
            entry = new DeviceAccountGenericEntry[1];
            entry[0] = new ADHB4Gen2AccountAdminEntry();
        }

        public override void Copy(DeviceAccountSetup ap)
        {
            // Don't need to copy anything
        }

        /// <summary>
        /// Returns that admin entry for any userName, including an unknown or null one.
        /// </summary>
        public override DeviceAccountGenericEntry FindAccount(string userName)
        {
            return entry[0];
        }

        /// <summary>
        /// Custom accounts are not supported: adding yields null and deleting does nothing.
        /// </summary>
        public override DeviceAccountGenericEntry AddCustomAccount(string name)
        {
            return null;
        }

        public override void DeleteCustomAccount(string userName)
        {
        }
    }

    public class ADHB4Gen2 : XmlDevice
    {
        private ADHB4Gen2TabPagesGUI _configTabPages;
        private ADHB4Gen2AccountPermissions _permissions;
        private ADHB4Gen2SerializedSettings _serializedSettings;

        public ADHB4Gen2()
        {
            _deviceType = Device.Type.ADHB4Gen2;
            _configTabPages = new ADHB4Gen2TabPagesGUI();
        }

        /// <summary>
        /// Keeps the deserialized settings for later serialization and builds the parameter view
        /// from them.
        /// </summary>
        public override void LoadConfiguration(byte[] rawConfiguration)
        {
            _serializedSettings = ADHB4Gen2SerializedSettings.Deserialize(rawConfiguration);
            _processedData = new ADHB4Gen2Parameters(_serializedSettings);
        }

        public override byte[] GetConfiguration(bool includeCriticalInformation)
        {
            // Needs a prior LoadConfiguration; the flag is passed through to decide whether
            // critical information is written.
            return _serializedSettings.Serialize(includeCriticalInformation);
        }

        public override void InitializeGUI(DeviceAccountPermissions viewablePanes)
        {
            // Throws InvalidCastException unless the permissions are ADHB4Gen2AccountPermissions.
            _permissions = (ADHB4Gen2AccountPermissions)viewablePanes;
            _configTabPages.GeneralPage.SourceName = Source;
            _configTabPages.GeneralPage.MaxDeviceNameLength = DeviceNameMaxLength;

            // If the Source is an IP address, then we have logged in via IP
            IPAddress ip;
            if (IPAddress.TryParse(Source, out ip))
            {
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = true;
                _configTabPages.GeneralPage.RedownloadHandler = new DeviceGeneralGUIPage.RedownloadDelegate(ResetConfiguration);
            }
            else
                _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = false;

            _configTabPages.InitializeAll((ADHB4Gen2Parameters)_processedData, _permissions);
            // Each call adds one more handler, so calling InitializeGUI twice subscribes twice.
            _configTabPages.DeviceNameChanged += new DeviceGeneralGUIPage.DeviceNameChangedEventHandler(_configTabPages_DeviceNameChanged);

            // Runs only after InitializeAll so the views show the loaded parameters.
            RefreshGUI();
        }

        private void _configTabPages_DeviceNameChanged(string newName)
        {
        }

        public override void RefreshGUI()
        {
            _configTabPages.RefreshAll();
        }

        public override TabControl ConfigurationTabControl
        {
            get
            {
                return _configTabPages.ConfigTabControl;
            }
        }

        /// <summary>
        /// The setter casts as well, so assigning another permissions type throws.
        /// </summary>
        public override DeviceAccountPermissions CurrentLoginPermissions
        {
            get
            {
                return _permissions;
            }
            set
            {
                _permissions = (ADHB4Gen2AccountPermissions)value;
            }
        }

        public override bool IsNextGenerationDevice
        {
            get
            {
                return true;
            }
        }
    }
}
