/*
 * Asks for a restart with a given behavior, optionally naming a design file.
 */
using System.Xml.Serialization;
using static Cyvavex.CAS.Common.Utilities.Definitions;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class RestartRequest : MessageBase
    {
        [XmlAttribute(AttributeName = "RestartBehavior")]
        public ZenvaliaRestartBehavior Behavior;

        [XmlAttribute(AttributeName = "DesignFile")]
        public string DesignFile;

        public RestartRequest() { }

        /// <summary>
        /// Leaves DesignFile null; XmlSerializer then omits the DesignFile attribute, so a receiver
        /// sees no attribute rather than an empty one.
        /// </summary>
        public RestartRequest(ZenvaliaRestartBehavior restartBehavior)
        {
            Behavior = restartBehavior;
        }
        public RestartRequest(ZenvaliaRestartBehavior restartBehavior, string design)
        {
            Behavior = restartBehavior;
            DesignFile = design;
        }
    }
}
