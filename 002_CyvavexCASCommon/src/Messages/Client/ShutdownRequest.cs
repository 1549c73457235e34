/*
 * Shutdown request carrying a restart behavior, which is serialized as the RestartBehavior XML
 * attribute.
 */
using System.Xml.Serialization;

using Cyvavex.CAS.Common.Messages.Common;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.Client {
    public class ShutdownRequest : MessageBase {
        [XmlAttribute(AttributeName = "RestartBehavior")]
        public ZenvaliaRestartBehavior RestartBehavior;

        /// <summary>
        /// Parameterless constructor that XmlSerializer requires; RestartBehavior stays None, the
        /// enum's zero value.
        /// </summary>
        public ShutdownRequest() { }

        public ShutdownRequest(ZenvaliaRestartBehavior restartBehavior) {
            RestartBehavior = restartBehavior;
        }
    }
}
