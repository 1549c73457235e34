/*
 * Holds one byte constant and shared enums, such as ZenvaliaRestartBehavior, which ShutdownRequest
 * uses; most enums give display text through Description attributes.
 */
using System.ComponentModel;

namespace Cyvavex.CAS.Common.Utilities {
    public static class Definitions {
        public const byte XmlValue = 0x3C;

        /// <summary>
        /// The explicit values 0 to 2 fix the position number of each name.
        /// </summary>
        public enum DeviceRequestIndexes {
            DeviceTypeIndex = 0,
            CommandIndex = 1,
            UserNamePasswordHashIndex = 2
        }

        /// <summary>
        /// Codes start at 11, so casting any other number, such as 5, gives an unnamed value rather
        /// than Invalid.
        /// </summary>
        public enum DeviceType {
            [Description("Invalid")]
            Invalid = 0,
            [Description("C-Soft")]
            ZenvaLia = 11,
            [Description("IP-3002")]
            IP3002 = 12,
            [Description("IP-3008")]
            IP3008 = 13,
            [Description("IP-3018")]
            IP3018 = 14,
        }

        /// <summary>
        /// Members without a value count up from None, so PromptForRestart is 1 and ForceRestart is
        /// 2.
        /// </summary>
        public enum ZenvaliaRestartBehavior {
            [Description("None")]
            None = 0,
            [Description("Prompt for Restart")]
            PromptForRestart,
            [Description("Force Restart")]
            ForceRestart
        }

        /// <summary>
        /// Members without a value count up, so RemoteDisconnect is 1 and CleanDisconnect is 2.
        /// </summary>
        public enum ClientConnectionState {
            [Description("Active")]
            Active = 0,
            [Description("Remote disconnected")]
            RemoteDisconnect,
            [Description("Client exited")]
            CleanDisconnect
        }

        public enum ServerConnectionState {
            [Description("Active")]
            Active = 0,
            [Description("SendFailure")]
            SendFailure,
            [Description("ManualShutdown")]
            ManualShutdown
        }

        /// <summary>
        /// This enum has no Description attributes, and its values run from Ok at 0 to Other at 6.
        /// </summary>
        public enum TsmBelvotoStatus {
            Ok = 0,
            AuthError,
            FileExists,
            WrongDevice,
            LicenseDoesNotSupportOperation,
            UsernameAndPasswordAreDefault,
            Other,
        }

        public enum HardwareDeviceType {
            [Description("Unknown")]
            Unknown = 0,
            [Description("Desktop")]
            Desktop,
            [Description("BeFREE07")]
            TiproBeFREE07,
            [Description("BeFREE22")]
            TiproBeFREE22
        }
    }
}
