/*
 * Gives the shared local-console setup this device's table: 15 entries starting at configuration
 * offset 0x0ab8. It is shown under a subheading through its type converter.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616NetworkLocalConsoleSetup : DeviceNetworkLocalConsoleSetup
    {
        public IP1616NetworkLocalConsoleSetup(ConfigHandler inConfig)
            : base(inConfig)
        {
        }

        protected override ushort NumberOfLocalEntries
        {
            get { return 15; }
        }
        protected override ushort LocalConsoleListStartAddress
        {
            get { return 0x0ab8; }
        }
    }
}
