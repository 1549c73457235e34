/*
 * Answers a set-production-information request. The only payload is an error text, which is
 * omitted from the XML when null.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.ProductionUtility
{
    public class SetProductionInformationResponse : MessageBase
    {
        [XmlAttribute(AttributeName = "ErrorText")]
        public string ErrorText;

        public SetProductionInformationResponse() { }
    }
}
