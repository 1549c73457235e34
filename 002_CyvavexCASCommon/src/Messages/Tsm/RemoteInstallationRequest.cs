/*
 * Asks the device to install a file and carries everything needed to check the request before
 * acting. This covers the file name, its byte length and checksum string, the restart behavior to
 * use afterwards, and the username and password. The receiver calls ValidateCredentials with its
 * own expected values.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class RemoteInstallationRequest : MessageBase
    {
        [XmlAttribute(AttributeName = "FileName")]
        public string FileName;

        [XmlAttribute(AttributeName = "Length")]
        public long Length;

        [XmlAttribute(AttributeName = "Checksum")]
        public string Checksum;

        [XmlAttribute(AttributeName = "Username")]
        public string Username;

        [XmlAttribute(AttributeName = "Password")]
        public string Password;

        [XmlAttribute(AttributeName = "RestartBehavior")]
        public ZenvaliaRestartBehavior RestartBehavior;

        public RemoteInstallationRequest() { }

        /// <summary>
        /// The parameter order (credentials first, then the file details) differs from the field
        /// order. Callers must follow the parameter list, since several arguments share the string
        /// type.
        /// </summary>
        public RemoteInstallationRequest(string username, string password, string fileName, long fileLength, string checksum, ZenvaliaRestartBehavior restartBehavior)
        {
            Username = username;
            Password = password;
            FileName = fileName;
            Length = fileLength;
            Checksum = checksum;
            RestartBehavior = restartBehavior;
        }

        /// <summary>
        /// Requires both stored strings to equal the expected ones under ordinal, case-sensitive
        /// equality; null matches only null.
        /// </summary>
        public bool ValidateCredentials(string username, string password)
        {
            return (Username == username && Password == password);
        }
    }
}
