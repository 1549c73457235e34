/*
 * Declares one method that returns an object's warning messages as a single string.
 */
namespace System_Manager.Parameters.Interfaces
{
    internal interface IHasWarningMessages
    {
        string GetWarningMessages();
    }
}
