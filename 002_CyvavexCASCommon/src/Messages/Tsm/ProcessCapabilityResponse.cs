/*
 * Message pairing a username and password with a byte payload, all as XML attributes.
 * ValidateCredentials checks the carried credentials against expected ones.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class ProcessCapabilityResponse : MessageBase
    {
        #region "Constructor"
        public ProcessCapabilityResponse()
        {
        }
        /// <summary>
        /// Stores the array reference as given, so later changes to the caller's array show up in
        /// Data.
        /// </summary>
        public ProcessCapabilityResponse(string username, string password, byte[] data)
        {
            Username = username;
            Password = password;
            Data = data;
        }
        #endregion
        #region "Validation"
        /// <summary>
        /// Both fields must match exactly and case-sensitively; a null field matches only a null
        /// argument.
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
        [XmlAttribute(AttributeName = "Data")]
        public byte[] Data { get; set; }
        #endregion
    
    
    
    }
}
