/*
 * Abstract base for entries in the device list, holding the identity and load state that every
 * device shares: type, name, IP address, firmware version, source and configuration state. Derived
 * classes set the protected type and name fields and supply IsNextGenerationDevice, while callers
 * fill the other properties through their setters. AutoToolTip joins the type, name and address
 * into multi-line hover text.
 */
using System;
using System.ComponentModel;
using System.Net;

namespace System_Manager
{
    /// <summary>
    /// A device in the device list: found on the network or opened from a file.
    /// </summary>
    public abstract class Device
    {
        /// <summary>
        /// The device type numbers go on the wire and into files; they are those of
        /// TSM.Definitions.DeviceType.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Members have no explicit values, so they count from 0 in declaration order (Invalid
            /// 0, C6200 1, IP223 2). Inserting or reordering a member changes the numbers that go
            /// on the wire and into files.
            /// </summary>
            [Description("Invalid")]
            Invalid,
            [Description("C-6200")]
            C6200,
            [Description("IP-223")]
            IP223,
            [Description("IP-1616")]
            IP1616,
            [Description("NEO-10")]
            NEO10,
            [Description("IP-2002")]
            IP2002,
            /// <summary>
            /// ZenvaLia and ZenvaLiaService share this description, so text built from the
            /// description alone cannot tell them apart.
            /// </summary>
            [Description("C-Soft")]
            ZenvaLia,
            [Description("Net Rec")]
            NetworkRecorder,
            [Description("ADHB-4")]
            ADHB4,
            [Description("IP-224")]
            IP224,
            [Description("ADHB-4 Gen 2")]
            ADHB4Gen2,
            [Description("C-Soft")]
            ZenvaLiaService,
            [Description("IP-3002")]
            IP3002,
            [Description("IP-3008")]
            IP3008,
            [Description("IP-3018")]
            IP3018,
            [Description("Frequency Table")]
            Table,
            [Description("Design Archive")]
            ZenvaLiaDesignArchive,
            [Description("Installer")]
            ZenvaLiaInstaller,
            [Description("")]
            MAX_ENUM,
            [Description("Onyx")]
            Onyx,
            [Description("Onyx 6432")]
            Onyx6432,
            [Description("Onyx 248")]
            Onyx248,
            [Description("SP2")]
            SP2
        }

        public enum StateOptions
        {
            NoConfigurationData,
            ConfigurationLoaded
        }

        /// <summary>
        /// Protected and exposed through a getter only, so only derived classes can change the
        /// type.
        /// </summary>
        protected Type _deviceType;
        protected string _name = "";
        protected StateOptions _state;
        /// <summary>
        /// Left null until a caller assigns it; string concatenation in AutoToolTip turns a null
        /// address into empty text.
        /// </summary>
        private IPAddress _ipAddress;
        private string _firmwareVersion = "";
        private string _source = "";

        /// <summary>
        /// A new device starts as Invalid with no configuration data until a derived class or
        /// loader sets otherwise.
        /// </summary>
        public Device()
        {
            _deviceType = Type.Invalid;
            _state = StateOptions.NoConfigurationData;
        }

        public Type DeviceType
        {
            get { return _deviceType; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public IPAddress IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
            set { _firmwareVersion = value; }
        }

        /// <summary>
        /// Where the configuration came from: the device's IP address or a file path.
        /// </summary>
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public StateOptions State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// True for the devices that use the next-generation record protocol.
        /// </summary>
        public abstract bool IsNextGenerationDevice { get; }

        public virtual string AutoToolTip
        {
            get
            {
                // Each part begins with a newline, so the tooltip opens with an empty line,
                // followed by three labelled lines.
                return "\nDeviceType: " + GeneralUtility.GetDescription(_deviceType) +
                       "\nName: " + _name +
                       "\nIP Address: " + _ipAddress;
            }
        }
    }
}
