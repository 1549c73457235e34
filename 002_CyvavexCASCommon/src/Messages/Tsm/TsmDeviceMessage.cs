/*
 * Holds the raw bytes of a binary device message and exposes them through Data. By default the
 * buffer is five zeroed bytes that subclasses fill in place. The byte[] constructor replaces it
 * with the caller's array itself, so later changes on either side are shared.
 */
namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class TsmDeviceMessage
    {
        protected const int _errorCodeIndex = 0;
        protected byte[] _data = new byte[5];

        public TsmDeviceMessage(byte[] messageData)
        {
            _data = messageData;
        }

        public TsmDeviceMessage()
        {

        }

        public byte[] Data => _data;
    }
}
