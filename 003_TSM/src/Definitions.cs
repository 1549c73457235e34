/*
 * Lists the device kinds the program tells apart, each carrying display text in a Description
 * attribute.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Cyvavex.CAS.Common.Utilities;

namespace TSM
{
    public static class Definitions
    {

        /// <summary>
        /// The values are implicit and count up from Invalid at 0, so inserting a member shifts
        /// every later value. MAX_ENUM is 18, and Onyx, Onyx6432, Onyx248 and SP2 follow it at 19
        /// to 22.
        /// </summary>
        public enum DeviceType
        {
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
            /// ZenvaLia and ZenvaLiaService carry the same description, so that text does not
            /// identify a single member.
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
    }
}
