/*
 * Asks for a device restart and carries the username and password that authorize it as attributes.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class RestartDeviceRequest : MessageBase
    {
        [XmlAttribute(AttributeName = "Username")]
        public string Username;

        [XmlAttribute(AttributeName = "Password")]
        public string Password;

        public RestartDeviceRequest() { }

        public RestartDeviceRequest(string username, string password)
        {
            Username = username;
            Password = password;
        }

        /// <summary>
        /// True only when both stored strings equal the expected ones under ordinal, case-sensitive
        /// comparison; null matches only null.
        /// </summary>
        public bool ValidateCredentials(string username, string password)
        {
            return (Username == username && Password == password);
        }
    }
}
