using Cyvavex.CAS.Common.Messages.Tsm;

namespace System_Manager
{
    /// <summary>
    /// A next-generation device's answer on the configuration port, as the System Manager reads
    /// it: the error code byte at index 0 and the length from index 1. It is the client side of
    /// 002's TsmConfigurationMessage, whose ErrorCode it uses, so both sides share the codes.
    /// </summary>
    public class NextGenerationDeviceConfigurationMessage : TsmConfigurationMessage
    {
        /// <summary>
        /// Wraps the bytes received; at least the error code byte.
        /// </summary>
        public NextGenerationDeviceConfigurationMessage(byte[] messageData)
            : base(ErrorCode.Success)
        {
            _data = messageData;
        }

        /// <summary>
        /// A byte with no name in ErrorCode reads as that number, which no case of the callers
        /// matches.
        /// </summary>
        public ErrorCode Error
        {
            get { return (ErrorCode)_data[_errorCodeIndex]; }
        }
    }
}
