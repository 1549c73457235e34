/*
 * Maps one console line's option settings onto fixed positions in the shared configuration data,
 * so each line's block starts 1020 further on per line number. The base class does the reading and
 * writing through the addresses and masks given here. InPTTEnable reads and writes its own flag
 * directly, and Copy takes the base settings and then that flag.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616PerLineConsoleOptionsSetup : DevicePerLineConsoleOptionsSetup
    {
        public IP1616PerLineConsoleOptionsSetup(int line, ConfigHandler inConfig) : base(line, inConfig) { }

        /// <summary>
        /// inConfig must be this same type; any other DevicePerLineConsoleOptionsSetup makes the
        /// cast throw InvalidCastException after base.Copy has already run.
        /// </summary>
        public override void Copy(DevicePerLineConsoleOptionsSetup inConfig)
        {
            base.Copy(inConfig);

            InPTTEnable = ((IP1616PerLineConsoleOptionsSetup)inConfig).InPTTEnable;
        }

        public bool InPTTEnable
        {
            get { return GeneralUtility.GetBoolean(config.RawData, 45924 + 1020 * lineNumber, 1024); }
            set { GeneralUtility.SetBoolean(config.RawData, 45924 + 1020 * lineNumber, value, 1024); }
        }

        protected override ushort DuplexEnableAddress 
        {
            get { return (ushort)(45924 + lineNumber * 1020); }
        }
        protected override ushort DisableMuteAddress
        {
            get { return (ushort)(45924 + 1020 * lineNumber); }
        }
        protected override ushort TxEnabledAddress
        {
            get { return (ushort)(45924 + 1020 * lineNumber); }
        }
        protected override ushort NotificationWithVolumeAddress
        {
            get { return (ushort)(45924 + 1020 * lineNumber); }
        }
        /// <summary>
        /// Bit value 8 tells this flag apart from the others that share offset 45924.
        /// </summary>
        protected override ushort NotificationWithVolumeMask
        {
            get { return 8; }
        }

        protected override ushort PTTTimeoutAddress
        {
            get { return (ushort)(46406 + 1020 * lineNumber); }
        }
        protected override ushort DisableLocaliDenTonesAddress
        {
            get { return (ushort)(46408 + 1020 * lineNumber); }
        }
        protected override ushort DisableLocaliDenTonesMask
        {
            get { return 16384; }
        }
             
        protected override ushort CrosspatchOpenTimeSelectAddress
        {
            get { return (ushort)(45946 + 1020 * lineNumber); }
        }
        protected override ushort CrosspatchOpenTimeUnselectAddress
        {
            get { return (ushort)(45944 + 1020 * lineNumber); }
        }
        protected override ushort MinimumMuteLevelAddress
        {
            get { return (ushort)(45930 + 1020 * lineNumber); }
        }
    }
}
