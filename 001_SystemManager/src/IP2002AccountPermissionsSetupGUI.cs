/*
 * Registers nine labelled rows on the DeviceAccountPermissionsSetupGUI base, each with a getter
 * that casts the object it is given to IP1616AccountGenericEntryPermissions and reads one flag.
 * The cast runs only when a getter is called, so an object of another type throws
 * InvalidCastException then, not at construction.
 */
namespace System_Manager
{
    /// <summary>
    /// The permissions of an IP2002 account, which are those of the IP1616-style accounts.
    /// </summary>
    public class IP2002AccountPermissionsSetupGUI : DeviceAccountPermissionsSetupGUI
    {
        public IP2002AccountPermissionsSetupGUI()
        {
            AddPermission("Ethernet Setup", permissions => ((IP1616AccountGenericEntryPermissions)permissions).EthernetSetup);
            AddPermission("Gain", permissions => ((IP1616AccountGenericEntryPermissions)permissions).Gain);
            AddPermission("Multicast", permissions => ((IP1616AccountGenericEntryPermissions)permissions).Multicast);
            AddPermission("Per Line Setup", permissions => ((IP1616AccountGenericEntryPermissions)permissions).PerLineSetup);
            AddPermission("Clone Console", permissions => ((IP1616AccountGenericEntryPermissions)permissions).CloneConsole);
            AddPermission("Paging", permissions => ((IP1616AccountGenericEntryPermissions)permissions).Paging);
            AddPermission("System Setup", permissions => ((IP1616AccountGenericEntryPermissions)permissions).SystemSetup);
            AddPermission("Account Management", permissions => ((IP1616AccountGenericEntryPermissions)permissions).AccountManagement);
            // Password is read-only, and MysteryValue has no row at all.
            AddPermission("Password", permissions => ((IP1616AccountGenericEntryPermissions)permissions).Password);
        }
    }
}
