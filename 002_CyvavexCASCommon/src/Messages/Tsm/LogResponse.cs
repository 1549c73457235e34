/*
 * Message whose only content is a byte payload carried in the Data XML attribute.
 */
using System.Xml;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Utilities;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class LogResponse : MessageBase
    {
        #region "Constructor"
        public LogResponse()
        {
        }
        #endregion
        #region "Xml Properties"

        [XmlAttribute(AttributeName = "Data")]
        public byte[] Data { get; set; }
        #endregion
    }
}
