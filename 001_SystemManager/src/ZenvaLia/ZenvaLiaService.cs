using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Windows.Forms;
using System_Manager.ZenvaLia.DesignArchive;
using System_Manager.ZenvaLia.Service;
using System_Manager.ZenvaLia.Service.Serialization;
using TSM.Communication;

namespace System_Manager.ZenvaLia
{
    /// <summary>
    /// This class implements the device interface for a C-Soft console service, of any of the
    /// console types. Its configuration is the console's settings document, read and recorded on
    /// the configuration port like the other next-generation devices; its design is read from the
    /// same port with ZenvaLiaMessager.ReadDesign, and its pages send the console commands there.
    /// </summary>
    public class ZenvaLiaService : XmlDevice
    {
        private ZenvaLiaServiceTabPagesGUI _configTabPages;
        private DeviceAccountPermissions _permissions;
        private ZenvaLiaSerializedSettings _serializedSettings;
        private DesignParameters _design;

        /// <summary>
        /// The type is the console type that discovery reported; the pages show by it.
        /// </summary>
        public ZenvaLiaService(Device.Type type)
        {
            _deviceType = type;
            _configTabPages = new ZenvaLiaServiceTabPagesGUI();
            _configTabPages.EditDesignButtonPressed += new EventHandler(_configTabPages_EditDesignButtonPressed);
        }

        public override void LoadConfiguration(byte[] rawConfiguration)
        {
            _serializedSettings = ZenvaLiaSerializedSettings.Deserialize(rawConfiguration);
            _processedData = new ZenvaLiaParameters(_serializedSettings);
        }

        /// <summary>
        /// The settings document with its passwords; without the critical information, the
        /// network settings and the versions, checksum and serial number are left out.
        /// </summary>
        public override byte[] GetConfiguration(bool includeCriticalInformation)
        {
            return _serializedSettings.Serialize(includeCriticalInformation, true, includeCriticalInformation);
        }

        /// <summary>
        /// A device read from the network (Source is its address) is online: its design is read
        /// and the pages that talk to it show. The General page's Reread reads the configuration
        /// and the design again.
        /// </summary>
        public override void InitializeGUI(DeviceAccountPermissions viewablePanes)
        {
            _permissions = viewablePanes;
            ZenvaLiaParameters parameters = (ZenvaLiaParameters)_processedData;
            _configTabPages.GeneralPage.SourceName = Source;
            _configTabPages.GeneralPage.MaxDeviceNameLength = DeviceNameMaxLength;

            IPAddress address;
            bool online = IPAddress.TryParse(Source, out address);
            _configTabPages.GeneralPage.EnableRedownloadConfigurationButton = online;
            _configTabPages.GeneralPage.RereadHandler = ResetConfiguration;
            _design = null;
            if (online)
            {
                IPEndPoint endpoint = new IPEndPoint(address, _serializedSettings.TsmConnection.ConfigurationPort);
                _configTabPages.CommunicationEndpoint = endpoint;
                _design = ReadDesign(endpoint, parameters);
            }

            _configTabPages.InitializeAll(parameters, _design, (TSM.Definitions.DeviceType)_deviceType, online);
            RefreshGUI();
        }

        /// <summary>
        /// The console's design, or null when it holds none or does not answer.
        /// </summary>
        private static DesignParameters ReadDesign(IPEndPoint endpoint, ZenvaLiaParameters parameters)
        {
            DesignParameters design = new DesignParameters();
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.SendTimeout = (int)Properties.Settings.Default.DeviceConfigurationTimeout;
                    client.ReceiveTimeout = (int)Properties.Settings.Default.DeviceConfigurationTimeout;
                    client.Connect(endpoint);
                    // The console's certificate is its own, as for the configuration.
                    using (SslStream stream = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) => true))
                    {
                        stream.AuthenticateAsClient(endpoint.Address.ToString());
                        ZenvaLiaMessager.ReadDesign(stream, parameters.TSMAccount.Username, parameters.TSMAccount.Password, design);
                    }
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException || ex is AuthenticationException)
            {
                return null;
            }
            return design.HasDesign ? design : null;
        }

        /// <summary>
        /// Writes the design to a file of its name in the temporary folder and opens it in C-Soft
        /// Designer.
        /// </summary>
        private void _configTabPages_EditDesignButtonPressed(object sender, EventArgs e)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetFileName(_design.DesignName));
            using (Stream design = _design.OpenDesignStream())
            using (FileStream file = File.Create(path))
            {
                design.CopyTo(file);
            }
            ApplicationLauncher.LaunchZenvaLiaDesigner("\"" + path + "\"");
        }

        public override void RefreshGUI()
        {
            _configTabPages.RefreshAll();
        }

        public override TabControl ConfigurationTabControl
        {
            get { return _configTabPages.ConfigTabControl; }
        }

        public override DeviceAccountPermissions CurrentLoginPermissions
        {
            get { return _permissions; }
            set { _permissions = value; }
        }

        public override bool IsNextGenerationDevice
        {
            get { return true; }
        }
    }
}
