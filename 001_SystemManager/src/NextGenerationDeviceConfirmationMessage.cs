using System;

namespace System_Manager
{
    /// <summary>
    /// Represents the confirmation messages from the NG device, does not hold much data
    /// Confirmation message is the simple message received back after sending a status request
    /// or a download file request.
    /// </summary>
    public class NextGenerationDeviceConfirmationMessage
    {
        /// <summary>
        /// One byte at index 0 of the message. The defined values 0x00 to 0x08 are contiguous, and
        /// any other byte is reported as UnexpectedResponse.
        /// </summary>
        public enum ErrorCode : byte
        {
            //Successful marks beginning of valid error codes
            Success = 0x00,

            OtherFailure = 0x01,
            DeviceTypesDoNotMatch = 0x02,
            InvalidCredentials = 0x03,

            //responses during DNLOAD
            DeviceResetting = 0x04,
            DeviceRunningNFS = 0x05,
            DeviceBooting = 0x06,

            SocketException = 0x07,

            //Unexpected Response marks the end of valid error codes.
            UnexpectedResponse = 0x08
        }

        /// <summary>
        /// Defines the location of the Error code's index.
        /// </summary>
        private const int _errorCodeIndex = 0;

        /// <summary>
        /// Define a size for a standard confirmation message which all other extensions
        /// of NextGenerationDeviceConfirmationMessage should be able to fit in
        /// </summary>
        public const int Length = 64;

        protected byte[] _data;

        /// <summary>
        /// Basic constructor which wraps the given message bytes
        /// </summary>
        public NextGenerationDeviceConfirmationMessage(byte[] confirmationMessage)
        {
            // The array is kept as given, not copied, so the caller's later changes show through
            // Data. Error reads index 0, so the array must be non-null and non-empty.
            _data = confirmationMessage;
        }

        /// <summary>
        /// Blank constructor, which creates a new blank message of Length bytes
        /// </summary>
        public NextGenerationDeviceConfirmationMessage()
        {
            _data = new byte[Length];
        }

        /// <summary>
        /// Provide access to the data of the message
        /// </summary>
        public byte[] Data 
        {
            get { return _data; }
        }

        /// <summary>
        /// Access to the index which contains the error code
        /// </summary>
        public ErrorCode Error
        {
            // A byte with no matching name, such as 0x09 or 0xFF, reads as UnexpectedResponse, so
            // callers never see an unnamed enum value.
            get 
            {
                //if the byte is a valid ErrorCode return it, otherwise return an UnexpectedResponse
                if (Enum.IsDefined(typeof(ErrorCode), _data[_errorCodeIndex]))
                    return (ErrorCode)_data[_errorCodeIndex];
                else
                    return ErrorCode.UnexpectedResponse;
            }
            // An undefined value, such as (ErrorCode)0x20, is ignored and leaves the stored byte
            // unchanged, without an error.
            set 
            {
                //And if it is a valid ErrorCode we can set it successfully
                if(Enum.IsDefined(typeof(ErrorCode), value))
                    _data[_errorCodeIndex] = (byte)value;
            }
        }
    }
}
