/*
 * Answers a design read with a status code, the design name and the raw design bytes.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class ReadDesignResponse : MessageBase
    {
        [XmlAttribute(AttributeName = "ErrorCode")]
        public TsmBelvotoStatus ErrorCode;

        [XmlAttribute(AttributeName = "Name")]
        public string Name;

        /// <summary>
        /// XmlSerializer writes a byte array attribute as base64 text, so a large design makes one
        /// very long attribute. A null array omits the attribute.
        /// </summary>
        [XmlAttribute(AttributeName = "Data")]
        public byte[] Data;

        public ReadDesignResponse()
        {

        }

        /// <summary>
        /// The defaults let an error reply pass only the status, leaving Name empty and Data null.
        /// </summary>
        public ReadDesignResponse(TsmBelvotoStatus errorCode, string designName = "", byte[] designData = null)
        {
            ErrorCode = errorCode;
            Name = designName;
            Data = designData;
        }
    }
}
