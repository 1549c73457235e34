/*
 * Binds the shared per-line console option logic to the IP2002 memory layout. Each address
 * property looks up this line's entry in an IP2002MemoryMap table, indexed by the lineNumber the
 * base class stores, and the two mask properties give fixed bit positions. The base class does the
 * reading and writing, while this class only says where the data lives.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP2002PerLineConsoleOptionsSetup : DevicePerLineConsoleOptionsSetup
    {
        public IP2002PerLineConsoleOptionsSetup(int line, ConfigHandler inConfig) : base(line, inConfig)
        {
        }

        /// <summary>
        /// This class holds no fields of its own, so the base copy does the whole job.
        /// </summary>
        public override void Copy(DevicePerLineConsoleOptionsSetup inConfig)
        {
            base.Copy(inConfig);
        }

        #region Memory Mapping
        /// <summary>
        /// The index is lineNumber, so a line past a table's length throws IndexOutOfRangeException
        /// on the first read of that property, not at construction.
        /// </summary>
        protected override ushort DuplexEnableAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.duplexEnable[lineNumber]; } }
        protected override ushort DisableMuteAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.disableMute[lineNumber]; } }
        protected override ushort TxEnabledAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.txEnable[lineNumber]; } }
        protected override ushort NotificationWithVolumeAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.notificationWithVol[lineNumber]; } }
        protected override ushort NotificationWithVolumeMask { get { return 0x4; } }
        protected override ushort CrosspatchOpenTimeSelectAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.crosspatchOpenTimeSelect[lineNumber]; } }
        protected override ushort CrosspatchOpenTimeUnselectAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.crosspatchOpenTimeUnselect[lineNumber]; } }
        protected override ushort MinimumMuteLevelAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.minMuteLevel[lineNumber]; } }
        protected override ushort PTTTimeoutAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.pttTimeout[lineNumber]; } }
        protected override ushort DisableLocaliDenTonesAddress { get { return IP2002MemoryMap.PerLine.ConsoleOptions.disableLocaliDenTones[lineNumber]; } }
        protected override ushort DisableLocaliDenTonesMask { get { return 0x0400; } }
        #endregion
    }
}
