/*
 * Message that reports a capability outcome as XML attributes: a short-backed result code, a
 * feedback string and a byte payload. Beyond what MessageBase supplies, it adds only data fields.
 */
using System.Xml;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Utilities;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class CapabilityRequest : MessageBase
    {
        #region "Constructor"
        public CapabilityRequest()
        {
        }
        #endregion
        #region Enums
        /// <summary>
        /// Because Success is 0, a newly constructed message's Error is Success until it is set;
        /// Unknown (-1) must be assigned explicitly.
        /// </summary>
        public enum CapabilityRequestResult : short
        {
            Unknown = -1,
            Success = 0,
            FailureForSomeReason = 1,
        }
        #endregion

        [XmlAttribute(AttributeName = "Error")]
        public CapabilityRequestResult Error;

        [XmlAttribute(AttributeName = "FeedbackText")]
        public string FeedbackText;

        [XmlAttribute(AttributeName = "Data")]
        public byte[] Data;
    }
}
