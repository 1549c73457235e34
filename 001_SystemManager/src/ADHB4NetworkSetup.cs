using System.ComponentModel;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// Software interface for configuring device network settings (interface and system manager
    /// settings), both read through to the serialized EthernetSetup.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class ADHB4NetworkSetup : DeviceNetworkSetup
    {
        internal ADHB4NetworkBasicSetup Interface
        {
            get;
            set;
        }

        internal ADHB4NetworkSystemManagerSetup SystemManager
        {
            get;
            set;
        }

        /// <summary>
        /// Both parts are built from the same serialized setup.
        /// </summary>
        public ADHB4NetworkSetup(ADHB4SerializedNetworkSetup setup)
        {
            Interface = new ADHB4NetworkBasicSetup(setup);
            SystemManager = new ADHB4NetworkSystemManagerSetup(setup);
        }

        public override void Copy(DeviceNetworkSetup ns)
        {
            // The cast throws if ns is another DeviceNetworkSetup type.
            ADHB4NetworkSetup copyFrom = (ADHB4NetworkSetup)ns;
            Interface.Copy(copyFrom.Interface);
            SystemManager.Copy(copyFrom.SystemManager);
        }

        /// <summary>
        /// The device configuration address is the interface address.
        /// </summary>
        public override IPAddress DeviceConfigIP
        {
            get { return Interface.IPAddress; }
        }
    }
}
