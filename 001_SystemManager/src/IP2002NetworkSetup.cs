/*
 * Fills the base class's packets, SNTP and local console fields with IP2002 versions that share
 * one ConfigHandler, and extends Copy to also copy SNTP.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverterAttribute(typeof(SubheadingObjectConverter))]
    public class IP2002NetworkSetup : BinaryDeviceNetworkSetup
    {
        public IP2002NetworkSetup(ConfigHandler inConfig)
            : base(inConfig)
        {
            packets = new IP2002NetworkPacketsSetup(inConfig);
            sntp = new IP2002NetworkSNTPSetup(inConfig);
            local = new IP2002NetworkLocalConsoleSetup(inConfig);
        }

        public IP2002NetworkSNTPSetup SNTP
        {
            // This cast holds as long as sntp keeps the IP2002NetworkSNTPSetup type the
            // constructor gives it.
            get { return (IP2002NetworkSNTPSetup)sntp; }
            set { sntp = value; }
        }

        public override void Copy(DeviceNetworkSetup np)
        {
            base.Copy(np);
            // np must be an IP2002NetworkSetup, or this cast throws InvalidCastException.
            sntp.Copy(((IP2002NetworkSetup)np).sntp);
        }
    }
}
