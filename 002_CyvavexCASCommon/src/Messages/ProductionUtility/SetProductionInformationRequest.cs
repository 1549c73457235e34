/*
 * Asks to set the device serial number. It carries the credentials that authorize the change as
 * attributes next to the new value.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.ProductionUtility
{
    public class SetProductionInformationRequest : MessageBase
    {
        [XmlAttribute(AttributeName = "Username")]
        public string Username;

        [XmlAttribute(AttributeName = "Password")]
        public string Password;

        [XmlAttribute(AttributeName = "SerialNumber")]
        public string SerialNumber;

        public SetProductionInformationRequest() { }

        public SetProductionInformationRequest(string username, string password, string serialNumber)
        {
            Username = username;
            Password = password;
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Compares both stored strings with the caller's expected values using ordinal,
        /// case-sensitive equality. Both must match; a null stored value matches only a null
        /// expected value.
        /// </summary>
        public bool ValidateCredentials(string username, string password)
        {
            return (Username == username && Password == password);
        }
    }
}
