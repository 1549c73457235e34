/*
 * Carries no data; the message type alone requests a disk cleanup.
 */
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class DiskCleanupRequest : MessageBase
    {
        public DiskCleanupRequest()
        {

        }
    }
}
