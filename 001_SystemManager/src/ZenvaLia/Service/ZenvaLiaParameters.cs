/*
 * Wraps a ZenvaLiaSerializedSettings document as device parameters. The constructor hands each
 * section of the document to its own setup object. Those objects, like the name and version
 * properties here, read and write the document itself rather than copies, so Settings always
 * reflects every edit. Several interface members are answered from the same fields: ConsoleName
 * and Name both use the network settings' PositionName, and the firmware and console software
 * version and checksum pairs return the same values.
 */
using System.Linq;
using System_Manager.General.Network;
using System_Manager.Parameters.Interfaces;
using System_Manager.ZenvaLia.Service.CMS;
using System_Manager.ZenvaLia.Service.Directory;
using System_Manager.ZenvaLia.Service.Hardware;
using System_Manager.ZenvaLia.Service.Launch;
using System_Manager.ZenvaLia.Service.Licensing;
using System_Manager.ZenvaLia.Service.Network;
using System_Manager.ZenvaLia.Service.Serialization;
using System_Manager.ZenvaLia.Service.TSMAccount;

namespace System_Manager.ZenvaLia.Service
{
    /// <summary>
    /// The configuration of a C-Soft console: its settings document (ZenvaLiaSerializedSettings),
    /// read and written through one setup object per section, so edits are what the console is
    /// sent next. The position name is the network settings' PositionName.
    /// </summary>
    public class ZenvaLiaParameters : XMLDeviceParameters, IContainsName, IHardwareConsoleFirmwareParameters, IHasWarningMessages
    {
        private ZenvaLiaSerializedSettings _settings;

        public ZenvaLiaParameters(ZenvaLiaSerializedSettings settings)
        {
            _settings = settings;
            // _network is the base class's field; assigning a NetworkSetup here is what lets the
            // Network property's cast succeed.
            _network = new NetworkSetup(settings.Hardware, settings.TsmConnection);
            TSMAccount = new TSMAccountSetup(settings.TsmConnection);
            // Must follow the TSMAccount assignment, because the account setup is built on that
            // object.
            _account = new ZenvaLiaAccountSetup(TSMAccount);
            // Receives this object while it is still being constructed; its properties read
            // _settings and Network only when called, so they work once the constructor has
            // finished.
            _permanent = new ZenvaLiaPermanentSetup(this);
            CMS = new CMSSetup(settings.CmsConnection);
            Launch = new LaunchSetup(settings.Launch);
            Directory = new DirectorySetup(settings.DefaultDirectory);
            Hardware = new HardwareSetup(settings.Hardware);
            Licensing = new LicensingSetup(settings.Licensing);
        }

        /// <summary>
        /// The settings document that these parameters read and write
        /// </summary>
        public ZenvaLiaSerializedSettings Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Hides the base Network with the concrete type, so callers reach NetworkSetup members
        /// without casting.
        /// </summary>
        public new NetworkSetup Network
        {
            get { return (NetworkSetup)_network; }
        }

        public TSMAccountSetup TSMAccount { get; private set; }

        internal CMSSetup CMS { get; private set; }

        internal LaunchSetup Launch { get; private set; }

        internal DirectorySetup Directory { get; private set; }

        internal HardwareSetup Hardware { get; private set; }

        internal LicensingSetup Licensing { get; private set; }

        public override string Checksum
        {
            get { return _settings.ZenvaLiaChecksum; }
        }

        public override string FirmwareVersion
        {
            get { return _settings.ZenvaLiaVersion; }
        }

        public override string ConsoleName
        {
            get { return _settings.Hardware.NetworkSettings.PositionName; }
            set { _settings.Hardware.NetworkSettings.PositionName = value; }
        }

        public string Name
        {
            get { return ConsoleName; }
            set { ConsoleName = value; }
        }

        public string ConsoleSoftwareVersion
        {
            get { return _settings.ZenvaLiaVersion; }
        }

        public string ConsoleSoftwareChecksum
        {
            get { return _settings.ZenvaLiaChecksum; }
        }

        public string ServiceVersion
        {
            get { return _settings.ZenvaLiaServiceVersion; }
        }

        /// <summary>
        /// Warns when the TSM account still has a default password.
        /// </summary>
        public string GetWarningMessages()
        {
            // An empty string, not null, means there is nothing to warn about.
            return TSMAccount.IsUsingDefaultPassword ? "The TSM account uses a default password; change it on the TSM Account page." : "";
        }

        /// <summary>
        /// The serial number of the settings and the MAC address of the first adapter.
        /// </summary>
        private class ZenvaLiaPermanentSetup : DevicePermanentSetup
        {
            private ZenvaLiaParameters _parameters;

            public ZenvaLiaPermanentSetup(ZenvaLiaParameters parameters)
            {
                _parameters = parameters;
            }

            public override string SerialNumber
            {
                get { return _parameters._settings.SerialNumber; }
            }

            public override string MacAddress
            {
                get
                {
                    // A null interface collection becomes an empty sequence, OfType skips
                    // interfaces that are not adapters, and when no adapter exists the result is
                    // an empty string.
                    NetworkAdapterSetup adapter = (_parameters.Network.Interface.Interface ?? Enumerable.Empty<NetworkInterfaceSetup>()).OfType<NetworkAdapterSetup>().FirstOrDefault();
                    return adapter == null ? "" : adapter.MacAddress;
                }
            }
        }
    }
}
