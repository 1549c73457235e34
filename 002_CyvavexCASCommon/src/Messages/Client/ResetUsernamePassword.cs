/*
 * Carries no data; the message type alone asks for the username and password to be reset.
 */
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class ResetUsernamePassword : MessageBase
    {
        public ResetUsernamePassword()
        {

        }
    }
}
