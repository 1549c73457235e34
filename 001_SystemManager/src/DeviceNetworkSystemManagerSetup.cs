using System.ComponentModel;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// The system manager part of a device's network setup: the multicast address and ports the
    /// device uses to talk to the System Manager, whether that is enabled, and the TTL of its
    /// messages.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DeviceNetworkSystemManagerSetup
    {
        /// <summary>
        /// Range of the multicast time-to-live.
        /// </summary>
        public static class TTLLimits
        {
            public const ushort Min = 1;
            public const ushort Max = 255;
        }

        public DeviceNetworkSystemManagerSetup()
        {
        }

        /// <summary>
        /// Copies the settings every device lets the user change, Enabled and TTL; devices whose
        /// address and ports can be written override this.
        /// </summary>
        public virtual void Copy(DeviceNetworkSystemManagerSetup systemManagerSetup)
        {
            this.Enabled = systemManagerSetup.Enabled;
            this.TTL = systemManagerSetup.TTL;
        }

        public abstract bool Enabled { get; set; }

        /// <summary>
        /// Address, incoming and outgoing ports are read-only on some devices, which override
        /// only the getters.
        /// </summary>
        public virtual IPAddress IPAddress { get; set; }

        public virtual ushort IncomingPort { get; set; }

        public virtual ushort OutgoingPort { get; set; }

        public abstract ushort TTL { get; set; }
    }
}
