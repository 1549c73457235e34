/*
 * Message carrying a file name together with a username and password, all as XML attributes.
 * ValidateCredentials compares the carried credentials with expected ones.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class ReadDesignRequest : MessageBase
    {
        #region "Constructor"
        public ReadDesignRequest()
        {
        }
        public ReadDesignRequest(string username, string password, string fileName)
        {
            Username = username;
            Password = password;
            FileName = fileName;
        }
        #endregion
        #region "Validation"
        /// <summary>
        /// Case-sensitive ordinal match of both Username and Password; FileName plays no part in
        /// the check.
        /// </summary>
        public bool ValidateCredentials(string username, string password)
        {
            return ((Username == username) && (Password == password));
        }
        #endregion
        #region "Xml Properties"

        [XmlAttribute(AttributeName = "FileName")]
        public string FileName;
        [XmlAttribute(AttributeName = "Username")]
        public string Username;
        [XmlAttribute(AttributeName = "Password")]
        public string Password;
        #endregion
    
    
    
    }
}
