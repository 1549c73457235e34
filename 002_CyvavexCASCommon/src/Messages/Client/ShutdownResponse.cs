/*
 * Shutdown reply carrying one boolean, which is serialized as the Response XML attribute.
 */
using System.Xml.Serialization;

using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client {
    public class ShutdownResponse : MessageBase {
        [XmlAttribute(AttributeName = "Response")]
        public bool Response;

        /// <summary>
        /// Parameterless constructor that XmlSerializer requires; Response defaults to false.
        /// </summary>
        public ShutdownResponse() { }

        public ShutdownResponse(bool response) {
            Response = response;
        }
    }
}
