/*
 * Instances fill the account slots that OptionsCredentialsDeviceEntry.AddAccount creates.
 */
namespace System_Manager
{
    public class OptionsCredentialsAccountEntry
    {
        public OptionsCredentialsAccountEntry(string username, string password)
        {
            return;
        }
    }
}
