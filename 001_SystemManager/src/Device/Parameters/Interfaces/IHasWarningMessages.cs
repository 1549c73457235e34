namespace System_Manager.Device.Parameters.Interfaces
{
    internal interface IHasWarningMessages
    {
        /// <summary>
        /// Returns the warning text for these settings as one string.
        /// </summary>
        string GetWarningMessages();
    }
}
