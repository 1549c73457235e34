/*
 * Gives the base select call setup its IP2002 addresses: the select call string and the open time
 * are each read from a memory map table indexed by lineNumber.
 */
namespace System_Manager
{
    public class IP2002PerLineSelectCallSetup : DevicePerLineSelectCallSetup
    {
        public IP2002PerLineSelectCallSetup(int line, ConfigHandler inConfig)
            : base(line, inConfig)
        {
        }

        protected override ushort SelectCallStringAddress
        {
            get { return IP2002MemoryMap.PerLine.SelectCall.selectCallString[lineNumber]; }
        }

        protected override ushort SelectCallOpenTimeAddress
        {
            get { return IP2002MemoryMap.PerLine.SelectCall.selectCallOpenTime[lineNumber]; }
        }
    }
}
