/*
 * Answers a design write with one status attribute. The parameterless constructor leaves it at the
 * enum's zero value.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.Tsm
{ 
    public class WriteDesignResponse : MessageBase
    {
        [XmlAttribute(AttributeName = "ErrorCode")]
        public TsmBelvotoStatus ErrorCode;

        public WriteDesignResponse()
        {

        }

        public WriteDesignResponse(TsmBelvotoStatus error)
        {
            ErrorCode = error;
        }
    }
}
