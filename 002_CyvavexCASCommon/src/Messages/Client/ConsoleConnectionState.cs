/*
 * Reports whether the console is connected, as one boolean attribute. Inside Message it travels
 * under the element name ConsoleConnectedState.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class ConsoleConnectionState : MessageBase
    {
        [XmlAttribute(AttributeName = "Console Connected")]
        public bool ConsoleConnected;

        public ConsoleConnectionState() { }

        public ConsoleConnectionState(bool consoleConnected)
        {
            ConsoleConnected = consoleConnected;
        }
    }
}
