/*
 * Builds the seven IP1616 accounts over one ConfigHandler: slot 0 is the administrator, slot 1 the
 * user and slots 2 to 6 the custom accounts. A custom slot counts as free while its name is empty.
 * Adding an account claims the first free slot and clears its password and permissions. Deleting
 * one empties its name and password.
 */
using System;
using System.ComponentModel;


namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616AccountSetup : BinaryDeviceAccountSetup
    {
        public IP1616AccountSetup(ConfigHandler inData)
            : base(inData)
        {
            // Account 0 is the administator account
            entry[0] = new IP1616AccountAdminEntry(inData);

            // Account 1 is the user account
            entry[1] = new IP1616AccountUserEntry(inData);

            // Accounts 2 through 6 are custom accounts
            for (int loop = 2; loop < 7; loop++)
            {
                // Entries 2 to 6 map to custom slots 0 to 4, so the record of slot n starts at
                // 9696 + 74 * n.
                entry[loop] = new IP1616AccountCustomEntry(loop - 2, inData);
                // A free slot is deleted so that a leftover password is cleared with its empty
                // name.
                if (entry[loop].Username.Equals(""))
                {
                    ((IP1616AccountCustomEntry)entry[loop]).Delete();
                }
            }
        }

        public override void DeleteCustomAccount(string userName)
        {
            // If the account found is not a custom one, this cast throws InvalidCastException.
            IP1616AccountCustomEntry custom = (IP1616AccountCustomEntry)FindAccount(userName);
            if (custom != null)
            {
                custom.Delete();
            }
        }

        public override DeviceAccountGenericEntry AddCustomAccount(string name)
        {
            IP1616AccountCustomEntry blank = (IP1616AccountCustomEntry)FindBlankCustomAccount();
            if (blank != null)
            {
                blank.Username = name;
                blank.Password = "";
                ((IP1616AccountCustomEntryPermissions)blank.Permissions).ClearAll();
            }
            else
            {
                Console.WriteLine("Warning: Unable to add new account.");
            }
            // Null when all five custom slots hold a name.
            return blank;
        }

        protected override DeviceAccountGenericEntry FindBlankCustomAccount()
        {
            for (int loop = 2; loop < 7; loop++)
            {
                if (entry[loop].Username.Equals(""))
                {
                    ((IP1616AccountCustomEntry)entry[loop]).Delete();
                    return (IP1616AccountCustomEntry)entry[loop];
                }
            }
            Console.WriteLine("Warning: Unable to find a blank account");
            return null;
        }

    }
}
