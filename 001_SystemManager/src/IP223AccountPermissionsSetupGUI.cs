/*
 * Registers one labelled entry per IP-223 permission with the base account-setup GUI; each entry
 * pairs its label with a getter that reads that flag from the account's permissions object.
 */
namespace System_Manager
{
    /// <summary>
    /// The permissions of an IP-223 account.
    /// </summary>
    public class IP223AccountPermissionsSetupGUI : DeviceAccountPermissionsSetupGUI
    {
        public IP223AccountPermissionsSetupGUI()
        {
            // Every getter casts its argument, so the permissions object handed to these getters
            // must be an IP223AccountGenericEntryPermissions; any other type throws
            // InvalidCastException when the getter runs.
            AddPermission("Ethernet Setup", permissions => ((IP223AccountGenericEntryPermissions)permissions).EthernetSetup);
            AddPermission("Multicast", permissions => ((IP223AccountGenericEntryPermissions)permissions).Multicast);
            AddPermission("Per Line Setup", permissions => ((IP223AccountGenericEntryPermissions)permissions).PerLineSetup);
            AddPermission("Clone Console", permissions => ((IP223AccountGenericEntryPermissions)permissions).CloneConsole);
            AddPermission("Crosspatch/PIN Table", permissions => ((IP223AccountGenericEntryPermissions)permissions).CrosspatchAndPinTable);
            AddPermission("Tone Frequency", permissions => ((IP223AccountGenericEntryPermissions)permissions).ToneFrequency);
            AddPermission("Account Management", permissions => ((IP223AccountGenericEntryPermissions)permissions).AccountManagement);
            AddPermission("Password", permissions => ((IP223AccountGenericEntryPermissions)permissions).Password);
        }
    }
}
