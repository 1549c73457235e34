/*
 * Gives all messages a common abstract base so Message can hold any of them, and MessageEventArgs
 * hands one received message to event handlers.
 */
using System;


namespace Cyvavex.CAS.Common.Messages.Common
{
    public abstract class MessageBase
    {
        public MessageBase() { }
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageBase Message { get; set; }

        public MessageEventArgs() { }

        public MessageEventArgs(MessageBase message)
        {
            Message = message;
        }
    }
}
