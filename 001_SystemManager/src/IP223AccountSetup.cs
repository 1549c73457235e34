/*
 * Builds a fixed set of seven IP223 device accounts from the configuration: an admin entry, a user
 * entry and five custom slots. A custom slot with an empty username counts as free. Adding claims
 * the first free slot, and deleting resets a named slot.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP223AccountSetup : BinaryDeviceAccountSetup
    {
        public IP223AccountSetup(ConfigHandler inData)
            : base(inData)
        {
            entry[0] = new IP223AccountAdminEntry(inData);
            entry[1] = new IP223AccountUserEntry(inData);
            // Slots 2 to 6 map to custom indices 0 to 4, so entry[4] is custom entry 2.
            for (int i = 2; i < 7; i++)
            {
                entry[i] = new IP223AccountCustomEntry(i - 2, inData);
                // An empty username marks a free slot, so Delete is called to put it in the
                // deleted state.
                if (entry[i].Username.Equals(""))
                    ((IP223AccountCustomEntry)entry[i]).Delete();
            }
        }

        public override void DeleteCustomAccount(string userName)
        {
            IP223AccountCustomEntry account = (IP223AccountCustomEntry)FindAccount(userName);

            if (account != null)
                account.Delete();
        }

        public override DeviceAccountGenericEntry AddCustomAccount(string name)
        {
            // Gives null when all five custom slots have usernames, and then only the warning
            // below is printed.
            IP223AccountCustomEntry account = (IP223AccountCustomEntry)FindBlankCustomAccount();
            if (account != null)
            {
                account.Username = name;
                account.Password = "";
                ((IP223AccountCustomEntryPermissions)account.Permissions).ClearAll();
            }
            else
                Console.WriteLine("Warning: Unable to add new account.");

            return account;
        }
        protected override DeviceAccountGenericEntry FindBlankCustomAccount()
        {
            for (int i = 2; i < 7; i++)
                if (entry[i].Username.Equals(""))
                {
                    ((IP223AccountCustomEntry)entry[i]).Delete();
                    return (IP223AccountCustomEntry)entry[i];
                }
            Console.WriteLine("Warning: Unable to find a blank account");
            return null;
        }
    }
}
