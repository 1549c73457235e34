/*
 * Message carrying a username and a password, each written as an XML attribute with the same name.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Atlas
{
    public class LoginMessage : MessageBase
    {
        [XmlAttribute(AttributeName = "Username")]
        public string Username;

        [XmlAttribute(AttributeName = "Password")]
        public string Password;
    }
}
