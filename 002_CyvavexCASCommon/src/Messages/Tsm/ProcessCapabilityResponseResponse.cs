/*
 * Message carrying a short-backed result code and an error text as XML attributes.
 */
using System.Xml;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Utilities;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class ProcessCapabilityResponseResponse : MessageBase
    {
        #region "Constructor"
        public ProcessCapabilityResponseResponse()
        {
        }
        #endregion
        #region Enums
        public enum CapabilityResponseResult : short
        {
            Unknown = -1,
            Success = 0,
            FailureForSomeReason = 1,
        }
        #endregion

        /// <summary>
        /// This field is named Error in code but is written under the attribute name Result. Its
        /// default is Success (0).
        /// </summary>
        [XmlAttribute(AttributeName = "Result")]
        public CapabilityResponseResult Error;

        [XmlAttribute(AttributeName = "ErrorText")]
        public string ErrorText;
    }
}
