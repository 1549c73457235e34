/*
 * Pairs a read-only flag that permits writing to the device with a method returning
 * write-to-device messages.
 */
namespace System_Manager.Parameters.Interfaces
{
    internal interface IHasWriteToDeviceWarningMessages
    {
        bool AllowWriteToDevice { get; }
        string GetWriteToDeviceMessages();
    }
}
