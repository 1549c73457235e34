/*
 * Builds or wraps a fixed 38-character handshake message. Slot 0 holds the command letter, slot 1
 * the device type as one character, slots 2–17 the user name, slots 18–35 the password, and slot
 * 36 a '1' or '0' flag for recording IP settings. Slots a field does not fill, including slot 37,
 * stay '\0'. Data turns the characters into ASCII bytes for sending, while Operation and
 * DeviceType read a received message back.
 */
using System;
using System.Text;

namespace System_Manager
{
    public class RecordConfigurationHandshake
    {
        private const int commandIndex = 0;
        private const int deviceTypeIndex = 1;
        private const int UserNameStartIndex = 2;
        private const int PasswordStartIndex = 18;
        private const int RecordIPConfigurationIndex = 36;
        public const int Length = 38;

        public enum Command
        {
            ReceiveInformation = 0,
            SendRequestToReceiveInformation = 1
        }
        private char[] handshakeData;

        public RecordConfigurationHandshake(Command op, Device.Type type, string username, string password, bool recordIPInfo)
        {
            // A new char array starts all '\0', so a short user name or password is padded with
            // '\0' up to its field end.
            handshakeData = new char[Length];
            handshakeData.Initialize();

            switch (op)
            {
                case Command.ReceiveInformation:
                    handshakeData[commandIndex] = 'C';
                    break;
                case Command.SendRequestToReceiveInformation:
                    handshakeData[commandIndex] = 'V';
                    break;
            }
            // The enum's numeric value is stored directly as one character, and DeviceType
            // reverses this cast.
            handshakeData[deviceTypeIndex] = (char)type;
            // User name has slots 2 to 17 (16 chars); a longer name is cut to its field.
            for (int i = 0; i < username.Length && i < PasswordStartIndex - UserNameStartIndex; i++)
            {
                handshakeData[UserNameStartIndex + i] = username[i];
            }
            // Password has slots 18 to 35 (18 chars) before the flag at 36; a longer one is cut.
            for (int i = 0; i < password.Length && i < RecordIPConfigurationIndex - PasswordStartIndex; i++)
            {
                handshakeData[PasswordStartIndex + i] = password[i];
            }
            if (recordIPInfo == true)
            {
                handshakeData[RecordIPConfigurationIndex] = '1';
            }
            else
            {
                handshakeData[RecordIPConfigurationIndex] = '0';
            }
        }

        /// <summary>
        /// The given array is used as is, with no length check; Operation and DeviceType read slots
        /// 0 and 1 from it.
        /// </summary>
        public RecordConfigurationHandshake(char[] data)
        {
            handshakeData = data;
        }

        public byte[] Data
        {
            get
            {
                // Encoding.ASCII turns any character above 127 into '?', so a non-ASCII name or
                // password is not sent exactly.
                return (Encoding.ASCII.GetBytes(handshakeData));
            }
        }

        public Command Operation
        {
            get
            {
                // Either letter case is accepted, and any other character falls back to
                // ReceiveInformation.
                if (handshakeData[commandIndex] == 'c' || handshakeData[commandIndex] == 'C')
                {
                    return (Command.ReceiveInformation);
                }
                else if (handshakeData[commandIndex] == 'v' || handshakeData[commandIndex] == 'V')
                {
                    return (Command.SendRequestToReceiveInformation);
                }
                return (Command.ReceiveInformation);
            }
        }

        public Device.Type DeviceType
        {
            get
            {
                return ((Device.Type)handshakeData[deviceTypeIndex]);
            }
        }
    }
}
