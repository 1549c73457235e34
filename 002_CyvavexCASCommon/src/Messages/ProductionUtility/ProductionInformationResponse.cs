/*
 * Answers a production information request with an error text and a serial number, both as
 * optional attributes that are left out when null.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.ProductionUtility
{
    public class ProductionInformationResponse : MessageBase
    {
        [XmlAttribute(AttributeName = "ErrorText")]
        public string ErrorText;

        [XmlAttribute(AttributeName = "SerialNumber")]
        public string SerialNumber;

        public ProductionInformationResponse() { }
    }
}
