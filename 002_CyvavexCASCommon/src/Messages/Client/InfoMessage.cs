/*
 * Sends one status message: a category (Error or Information) plus a code from a fixed list. Both
 * are written as attributes by their enum member names. The two Text properties read the
 * Description attribute through General.GetDescription. They are get-only, so XmlSerializer skips
 * them and they never appear in the XML.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;
using Cyvavex.CAS.Common.Utilities;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class InfoMessage : MessageBase
    {
        public enum MessageType
        {
            [Description("Error")]
            Error,
            [Description("Information")]
            Information
        }

        [XmlAttribute(AttributeName = "MessageType")]
        public MessageType Type { get; set; }
        /// <summary>
        /// Derived on each read from Type, so it always matches the current category.
        /// </summary>
        public string MessageTypeText => General.GetDescription(Type);

        public enum MessageString
        {
            [Description("AdminError")]
            AdminError,
            [Description("NetworkSettingsApplied")]
            NetworkSettingsApplied,
            [Description("TsmCredentialReset")]
            TsmCredentialReset,
            [Description("DispatchProcessNotRunning")]
            DispatchProcessNotRunning
        }

        [XmlAttribute(AttributeName = "Message")]
        public MessageString Message { get; set; }
        /// <summary>
        /// Derived from Message in the same way; a new MessageString member needs a Description
        /// attribute to get its text.
        /// </summary>
        public string MessageStringText => General.GetDescription(Message);

        public InfoMessage() { }

        public InfoMessage(MessageType messageType, MessageString message)
        {
            Type = messageType;
            Message = message;
        }
    }
}
