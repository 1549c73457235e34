/*
 * Exposes one read-only property of type DevicePermanentSetup for implementers to supply.
 */
namespace System_Manager.Parameters.Interfaces
{
    public interface IPermanentParameters
    {
        DevicePermanentSetup Permanent { get; }
    }
}
