/*
 * Exposes a firmware version string and a checksum string as read-only properties.
 */
namespace System_Manager.Parameters.Interfaces
{
    public interface IFirmwareParameters
    {
        string FirmwareVersion { get; }
        string Checksum { get; }
    }
}
