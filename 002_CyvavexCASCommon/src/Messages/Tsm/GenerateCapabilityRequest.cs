/*
 * Message carrying a username, a password and a set of activation IDs, all serialised as XML
 * attributes. ValidateCredentials compares the carried credentials with expected ones.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class GenerateCapabilityRequest : MessageBase
    {
        #region "Constructor"
        public GenerateCapabilityRequest()
        {
        }
        public GenerateCapabilityRequest(string username, string password, string[] activationIDs)
        {
            Username = username;
            Password = password;
            ActivationIDs = activationIDs;
        }
        #endregion
        #region "Validation"
        /// <summary>
        /// Ordinal, case-sensitive equality on both fields; the result is true only when both
        /// match, and a null field matches only a null argument.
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
        /// <summary>
        /// XmlSerializer writes an array marked XmlAttribute into the one ActivationID attribute as
        /// a space-separated list, so an ID containing a space would not read back as a single
        /// item.
        /// </summary>
        [XmlAttribute(AttributeName = "ActivationID")]
        public string[] ActivationIDs;
        #endregion
    
    
    }
}
