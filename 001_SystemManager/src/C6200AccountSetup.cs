/*
 * Builds the C6200 account list inside the inherited entry array: a fixed admin entry, a fixed
 * user entry, then five custom slots read from configuration. Custom slots whose username is empty
 * are deleted during construction.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class C6200AccountSetup : BinaryDeviceAccountSetup
    {
        public C6200AccountSetup(ConfigHandler inConfig) : base(inConfig)
        {
            entry[0] = new C6200AccountAdminEntry(inConfig);
            entry[1] = new C6200AccountUserEntry(inConfig);
            // Entries 2 to 6 become custom indices 0 to 4.
            for (int i = 2; i < 7; i++)
            {
                entry[i] = new C6200AccountCustomEntry(i - 2, inConfig);
                if (entry[i].Username.Equals(""))
                    ((C6200AccountCustomEntry)entry[i]).Delete();
            }
        }

        /// <summary>
        /// Returns null here, as FindBlankCustomAccount does, and DeleteCustomAccount has an empty
        /// body.
        /// </summary>
        public override DeviceAccountGenericEntry AddCustomAccount(string name)
        {
            return null;
        }

        protected override DeviceAccountGenericEntry FindBlankCustomAccount()
        {
            return null;
        }

        public override void DeleteCustomAccount(string userName)
        {
        }
    }
}
