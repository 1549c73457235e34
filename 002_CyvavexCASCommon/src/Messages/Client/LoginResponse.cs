/*
 * Reports the outcome of a login as one Result attribute, written by enum member name.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class LoginResponse : MessageBase
    {
        /// <summary>
        /// Success is the zero value, so a response deserialized without a Result attribute reads
        /// as Success.
        /// </summary>
        public enum AtlasLoginStatus
        {
            Success,
            InvalidCredentials,
            ConnectionFailure
        }

        [XmlAttribute(AttributeName = "Result")]
        public AtlasLoginStatus Result;

        public LoginResponse() { }

        public LoginResponse(AtlasLoginStatus result)
        {
            Result = result;
        }
    }
}
