/*
 * Holds a device's network settings as three parts (interface, system manager and IPv6), each
 * built from the same serialized setup and copied part by part. The device's configuration address
 * is read from the interface part.
 */
using System.Net;
using System.Windows.Forms;

namespace System_Manager.ADHB4Gen2Device.Network
{
    /// <summary>
    /// Software interface for configuring device network settings (including interface and system manager settings)
    /// </summary>
    public class ADHB4Gen2NetworkSetup : DeviceNetworkSetup
    {
        internal ADHB4Gen2NetworkInterfaceSetup Interface
        {
            get;
            set;
        }
        internal ADHB4Gen2NetworkSystemManagerSetup SystemManager
        {
            get;
            set;
        }
        internal IPv6Setup IPv6
        {
            get;
            set;
        }

        public ADHB4Gen2NetworkSetup(ADHB4Gen2SerializedNetworkSetup setup)
        {
            Interface = new ADHB4Gen2NetworkInterfaceSetup(setup);
            SystemManager = new ADHB4Gen2NetworkSystemManagerSetup(setup);
            IPv6 = new IPv6Setup(setup);
        }

        /// <summary>
        /// The cast throws InvalidCastException if ns is another DeviceNetworkSetup type. Values
        /// are copied into the existing part objects, so the Interface, SystemManager and IPv6
        /// references stay the same.
        /// </summary>
        public override void Copy(DeviceNetworkSetup ns)
        {
            ADHB4Gen2NetworkSetup copyFrom = (ADHB4Gen2NetworkSetup)ns;
            Interface.Copy(copyFrom.Interface);
            SystemManager.Copy(copyFrom.SystemManager);
            IPv6.Copy(copyFrom.IPv6);
        }

        public override IPAddress DeviceConfigIP
        {
            get { return Interface.IPAddress; }
        }

    }
}
