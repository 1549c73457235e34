namespace System_Manager
{
    /// <summary>
    /// Defines appropriate parameters and ranges for system manager network setup
    /// </summary>
    public class ADHB4NetworkSystemManagerSetup : DeviceNetworkSystemManagerSetup
    {
        private ADHB4SerializedNetworkSetup _setup;

        public ADHB4NetworkSystemManagerSetup(ADHB4SerializedNetworkSetup setup)
        {
            _setup = setup;
        }

        /// <summary>
        /// Current enable status of the system manager functionality
        /// </summary>
        public override bool Enabled
        {
            // Any stored value other than 1 reads as disabled, so a file holding 2 reports the
            // system manager as off.
            get => _setup.SystemManagerEnabled == 1;
            set 
            {
                if (value)
                {
                    _setup.SystemManagerEnabled = 1;
                }
                else
                {
                    _setup.SystemManagerEnabled = 0;
                }
            }
        }

        /// <summary>
        /// Current multicast IP address of the system manager
        /// </summary>
        public override System.Net.IPAddress IPAddress => System.Net.IPAddress.Parse(_setup.SystemManagerMulticast);

        /// <summary>
        /// Current port console uses to listen for system manager messages
        /// </summary>
        public override ushort IncomingPort => _setup.SystemManagerRxPort;

        /// <summary>
        /// Current port console uses to broadcast messages to system manager
        /// </summary>
        public override ushort OutgoingPort => _setup.SystemManagerTxPort;

        /// <summary>
        /// Current TTL setting of the system manager
        /// </summary>
        public override ushort TTL 
        { 
            get
            {
                // The getter clamps the stored value and writes it back, so reading TTL alone
                // changes what is serialized next.
                if (_setup.SystemManagerTTL < DeviceNetworkSystemManagerSetup.TTLLimits.Min)
                {
                    _setup.SystemManagerTTL = DeviceNetworkSystemManagerSetup.TTLLimits.Min;
                }
                if (_setup.SystemManagerTTL > DeviceNetworkSystemManagerSetup.TTLLimits.Max)
                {
                    _setup.SystemManagerTTL = DeviceNetworkSystemManagerSetup.TTLLimits.Max;
                }
                return _setup.SystemManagerTTL;
            }
            set
            {
                // Out-of-range input is clamped silently rather than rejected. A value above
                // TTLLimits.Max is stored as Max.
                var ttl = value;
                if (ttl < DeviceNetworkSystemManagerSetup.TTLLimits.Min)
                {
                    ttl = DeviceNetworkSystemManagerSetup.TTLLimits.Min;
                }
                if (ttl > DeviceNetworkSystemManagerSetup.TTLLimits.Max)
                {
                    ttl = DeviceNetworkSystemManagerSetup.TTLLimits.Max;
                }
                _setup.SystemManagerTTL = ttl;
            } 
        }
    }
}
