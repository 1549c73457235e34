/*
 * Sorts an incoming raw buffer by its first byte. Device type bytes become a TsmDeviceRequest. A
 * leading XML byte is handed to Message.Deserialize, which yields a MessageBase.
 */
using System;
using System.IO;
using Cyvavex.CAS.Common.Messages.Common;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public static class TsmMessageParser
    {
        /// <summary>
        /// Returns a TsmDeviceRequest, a MessageBase or null, so callers must type-test the result.
        /// Null covers an empty buffer, an unknown first byte, a device request too short to hold
        /// its checksum, and XML that fails to deserialize.
        /// </summary>
        public static Object ParseTsmMessage(byte[] buffer)
        {
            Object retVal = null;

            if (buffer.Length > 0)
            {
                switch ((TsmMessageType)buffer[0])
                {
                    case TsmMessageType.TiproWebserver:
                    case TsmMessageType.BelvotoTower:
                    case TsmMessageType.BelvotoManager:
                    case TsmMessageType.EmfiiTower:
                        // Requires the buffer to reach past the four checksum bytes so the
                        // TsmDeviceRequest constructor never reads beyond the array; a shorter
                        // request is dropped as null.
                        if (buffer.Length >= (int)DeviceRequestIndexes.UserNamePasswordHashIndex + sizeof(uint))
                            retVal = new TsmDeviceRequest(buffer);
                        break;
                    case TsmMessageType.ZenvaliaMessage: //'<' is beginning of xml message
                        retVal = Message.Deserialize(new MemoryStream(buffer));
                        break;
                }
            }

            return retVal;
        }
    }
}
