/*
 * Supplies the per-line addresses of the select-call string and open time, each moved 1020 further
 * on per line number.
 */
namespace System_Manager
{
    public class IP1616PerLineSelectCallSetup : DevicePerLineSelectCallSetup
    {
        public IP1616PerLineSelectCallSetup(int line, ConfigHandler inConfig) : base(line, inConfig) { }
        protected override ushort SelectCallStringAddress
        {
            get { return (ushort)(46374 + lineNumber * 1020); }
        }

        protected override ushort SelectCallOpenTimeAddress
        {
            get { return (ushort)(46400 + 1020 * lineNumber); }
        }        
    }
}
