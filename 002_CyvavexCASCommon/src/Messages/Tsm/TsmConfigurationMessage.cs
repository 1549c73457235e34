/*
 * Builds the binary reply to a device configuration request. It writes a one-byte error code and
 * an unsigned length into the five-byte buffer inherited from TsmDeviceMessage.
 */
using System;
using Cyvavex.CAS.Common.Utilities;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class TsmConfigurationMessage : TsmDeviceMessage
    {
        /// <summary>
        /// Byte 0 holds the error code, the same slot as the base class's _errorCodeIndex; the
        /// length starts at byte 1.
        /// </summary>
        private const int _configurationErrorIndex = 0;
        private const int _configurationLengthIndex = 1;

        /// <summary>
        /// Backed by byte so every code fits in byte 0. Last names the highest defined code for
        /// range checks.
        /// </summary>
        public enum ErrorCode : byte
        {
            Success = 0,
            OtherFailure,
            DeviceTypesDoNotMatch,
            InvalidCredentials,
            DeviceBusy,
            DeviceBooting,
            WriteError,
            ChecksumError,
            PasswordIsDefault,
            NeedsElevatedPrivileges,
            UnrecognizedMessage,
            Last = UnrecognizedMessage
        }

        /// <summary>
        /// The int length is cast to uint before writing, so a negative value is stored as its
        /// two's-complement bit pattern (-1 becomes 0xFFFFFFFF).
        /// </summary>
        public TsmConfigurationMessage(ErrorCode error, int length = 0)
        {
            _data[_configurationErrorIndex] = (byte)error;
            Converter.SetUInt(_data, _configurationLengthIndex, (uint)length);
        }
    }
}
