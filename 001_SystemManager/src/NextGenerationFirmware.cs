using System;

namespace System_Manager
{
    /// <summary>
    /// Firmware next generation header message
    /// </summary>
    public class NextGenerationDeviceFirmwareHeaderMessage : NextGenerationDeviceHeaderMessage
    {
        // index for firmware version type
        private const int _firmwareUpgradeComponentIndex = 9;

        // index for firmware version number
        private const int _firmwareComponentVersionIndex = 10;

        /// <summary>
        /// The base constructor runs first, so _data already exists here. Size and checksum come
        /// from the component's file header.
        /// </summary>
        public NextGenerationDeviceFirmwareHeaderMessage(ErrorCode errorCode, NextGenerationFirmwareFileComponent component)
            :base(errorCode, component.Length, component.Checksum)
        {
            // Byte 9 holds the component type and bytes 10-14 hold up to 5 version characters, so
            // bytes 0-14 of the 64 are in use.
            _data[_firmwareUpgradeComponentIndex] = (byte)component.ComponentType;

            GeneralUtility.SetString(_data, _firmwareComponentVersionIndex, component.Version, 5);
        }
    }

    /// <summary>
    /// Encapsulates behavior and data for a firmware upgrade file for
    /// the next generation devices
    /// </summary>
    public class NextGenerationFirmwareFileComponent : FirmwareFileComponent
    {

        public NextGenerationFirmwareFileComponent(string filename)
            :base(filename)
        {

        }

        /// <summary>
        /// Reads the header of a firmware file
        /// </summary>
        /// <param name="fs">Open file stream where the header can be found</param>
        /// <returns>False if a problem occurred</returns>
        public override bool ReadHeader(System.IO.FileStream fs)
        {
            // Any read of at least one byte counts as success, even if fewer than 32 bytes arrive.
            // The position after the header is kept as the start of the section.
            int bytesRead = fs.Read(_buffer,0,32);
            _startingPosition = fs.Position;
            return (bytesRead > 0);
        }

        /// <summary>
        /// Gets the total length in bytes of the firmware section
        /// </summary>
        public override UInt32 Length
        {
            get
            {
                if (_buffer != null)
                {
                    // The section length sits at offset 10 of the 32-byte file header.
                    return (GeneralUtility.GetUInt(_buffer, 10));
                }
                else
                {
                    return 0;
                }
            }
        }

        public FirmwareNextGenerationNetworkIO.FirmwareComponent ComponentType
        {
            get
            {
                if (_buffer != null)
                {
                    // Byte 14 holds the component type, which is written into byte 9 of the
                    // outgoing header.
                    return (FirmwareNextGenerationNetworkIO.FirmwareComponent)_buffer[14];
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
