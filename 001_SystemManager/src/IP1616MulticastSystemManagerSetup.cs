using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace System_Manager
{
    public class IP1616MulticastSystemManagerSetup : IP1616MulticastGenericEntry
    {
        public IP1616MulticastSystemManagerSetup(ConfigHandler inData)
            : base(0, inData)
        {
        }
        /// <summary>
        /// Copies just the two configurable fields. The name, address and port need no copying
        /// because every instance returns the same constants for them.
        /// </summary>
        public void Copy(IP1616MulticastSystemManagerSetup msmp)
        {
            Enabled = msmp.Enabled;
            TimeToLive = msmp.TimeToLive;
        }
        public string Name
        {
            set
            {
            }
            get
            {
                return "System Manager";
            }

        }
        [TypeConverter(typeof(IPAddressObjectConverter))]
        public IPAddress MulticastAddress
        {
            set
            { }
            get
            {
                return IPAddress.Parse("233.15.18.22");
            }
        }
        public ushort RxPort
        {
            set
            { }
            get
            { return 7635; }
        }

        protected override ushort EnableAddress
        {
            get { return 0x2756; }
        }

        protected override ushort EnableMask
        {
            get { return 0x0001; }
        }

        protected override ushort TimeToLiveAddress
        {
            get { return (0x275c); }
        }

        /// <summary>
        /// The public name, address and port properties above return constants rather than reading
        /// these offsets, which are all 0.
        /// </summary>
        protected override ushort NameAddress
        {
            get { return (0); }
        }

        protected override ushort MulticastAddressAddress
        {
            get { return (0); }
        }

        protected override ushort RxPortAddress
        {
            get { return (0); }
        }
    }
}
