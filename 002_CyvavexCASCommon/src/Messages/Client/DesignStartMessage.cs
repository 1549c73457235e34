/*
 * Names the design file to start. Inside Message it travels under the element name Start, with
 * FileName as its only attribute.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class DesignStartMessage : MessageBase
    {
        [XmlAttribute(AttributeName = "FileName")]
        public string FileName;

        public DesignStartMessage() { }
    }
}
