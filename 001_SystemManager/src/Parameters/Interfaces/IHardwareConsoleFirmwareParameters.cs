/*
 * Exposes three read-only strings: the console software version, its checksum and a service
 * version.
 */
namespace System_Manager.Parameters.Interfaces
{
    internal interface IHardwareConsoleFirmwareParameters
    {
        string ConsoleSoftwareVersion { get; }
        string ConsoleSoftwareChecksum { get; }
        string ServiceVersion { get; }
    }
}
