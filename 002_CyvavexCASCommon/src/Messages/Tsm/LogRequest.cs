/*
 * Message asking for a log of a given kind, carrying credentials and the log kind as XML
 * attributes. ValidateCredentials checks the credentials against expected values.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Utilities;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class LogRequest : MessageBase
    {
        #region "Constructor"
        public LogRequest()
        {
        }
        public LogRequest(LogType type, string username, string password)
         {
            Username = username;
            Password = password;
            Type = type;
        }
        #endregion
        #region Enums
        /// <summary>
        /// Backed by short, with Unknown at -1, so a message built with the parameterless
        /// constructor has Type CAS (0), not Unknown.
        /// </summary>
        public enum LogType : short
        {
            Unknown = -1,
            CAS = 0,
            CASGUI = 1,
            ZenvaLia = 2,
        }
        #endregion
        #region "Validation"
        /// <summary>
        /// True only when Username and Password both equal the arguments exactly; the match is
        /// case-sensitive, and null matches only null.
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
        [XmlAttribute(AttributeName = "LogType")]
        public LogType Type;
        #endregion
    }
}
