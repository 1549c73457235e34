/*
 * Message carrying a username and password as XML attributes, with a check that both equal
 * expected values.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class IdentifyRequest : MessageBase
    {
        #region "Constructor"
        public IdentifyRequest()
        {
        }
        public IdentifyRequest(string username, string password)
        {
            Username = username;
            Password = password;
        }
        #endregion
        #region "Validation"
        /// <summary>
        /// Case-sensitive ordinal comparison of both strings; null equals only null, so an unset
        /// field fails against any non-null expected value.
        /// </summary>
        public bool ValidateCredentials(string username, string password)
        {
            return ((Username == username) && (Password == password));
        }
        #endregion
        #region "Xml Properties"

        [XmlAttribute(AttributeName = "Username")]
        public string Username;
        [XmlAttribute(AttributeName = "Password")]
        public string Password;
        #endregion
    }
}
