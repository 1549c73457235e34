/*
 * Message carrying one file name, which is serialized as the XML attribute FileName.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Atlas {
    public class DesignRequestMessage : MessageBase {
        [XmlAttribute(AttributeName = "FileName")]
        public string FileName;
    }
}
