/*
 * Reads a binary device request from its raw bytes. It decodes three fields (destination device
 * type, command and credential checksum) at the offsets DeviceRequestIndexes defines.
 * ValidateCredentials recomputes the checksum from a username and password and compares.
 * TsmMessageParser builds this only after checking that the buffer reaches the end of the checksum
 * field.
 */
using System;
using Cyvavex.CAS.Common.Utilities;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class TsmDeviceRequest
    {
        //    Byte 0: destination device type
        //    Byte 1: 1 = Get Configuration, 2 = Set Configuration
        //    Bytes 2-5: The sum of each individual char in the username, 
        //            plus the sum of each individual char in the password, 
        //            plus the char ':', all concatenated together (‘:’ is appended
        //            after the username when calculating the checksum) and then
        //            that entire sum passed through this: Cyvavex_Generate_Checksum
        public enum CommandOptions
        {
            /// <summary>
            /// The values are the raw command bytes; the constructor casts any byte, so an unknown
            /// command value is kept rather than rejected.
            /// </summary>
            ReadConfiguration = 1,
            WriteConfiguration = 2
        }

        private CommandOptions _commandOption;
        public CommandOptions CommandOption { get => _commandOption; set => _commandOption = value; }

        private DeviceType _deviceType;
        public DeviceType DeviceType { get => _deviceType; set => _deviceType = value; }

        private uint _checksum;
        public uint Checksum { get => _checksum; set => _checksum = value; }

        /// <summary>
        /// Trusts the caller for length; the checksum read needs sizeof(uint) bytes from its index
        /// onward, which the parser checks before constructing.
        /// </summary>
        public TsmDeviceRequest(byte[] data)
        {
            DeviceType = (DeviceType)data[(int)DeviceRequestIndexes.DeviceTypeIndex];
            CommandOption = (CommandOptions)data[(int)DeviceRequestIndexes.CommandIndex];
            Checksum = Converter.GetUInt(data, (int)DeviceRequestIndexes.UserNamePasswordHashIndex);
        }

        /// <summary>
        /// Fixed size of a device request packet in bytes.
        /// </summary>
        public const int Length = 128;

        /// <summary>
        /// Builds the text username:password into a byte array sized to its length (for ab and cd:
        /// 2 + 2 + 1 = 5 bytes). It runs ChecksumGenerator over exactly those bytes and compares
        /// the result with the received Checksum. A null password returns false without computing
        /// anything.
        /// </summary>
        public bool ValidateCredentials(string username, string password)
        {
            bool isValid = false;
            if (password != null)
            {
                int size = username.Length + password.Length + 1;
                byte[] combinedArray = new byte[size];
                Converter.SetString(combinedArray, 0, username + ":" + password, size);

                ChecksumGenerator generator = new ChecksumGenerator();
                if (generator.GenerateChecksum(combinedArray, (uint)size) == Checksum)
                    isValid = true;
            }
            return isValid;
        }
    }
}
