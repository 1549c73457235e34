using System;
using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// This class represents the accounts available on the NEO
    /// This class controls the accounts and methods
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class NEO10AccountSetup : BinaryDeviceAccountSetup
    {

        /// <summary>
        /// Setup the accounts
        /// </summary>
        /// <param name="inConfig"></param>
        public NEO10AccountSetup(ConfigHandler inConfig)
            : base(inConfig)
        {

            // Slots 0 and 1 are the fixed admin and user accounts. Slots 2-6 map to custom slots
            // 0-4, so the base array needs at least 7 entries.
            this.entry[0] = new NEO10AccountAdminEntry(inConfig);
            this.entry[1] = new NEO10AccountUserEntry(inConfig);

            for (int i = 2; i < 7; ++i)
            {
                this.entry[i] = new NEO10AccountCustomEntry(i - 2, inConfig);

                // This writes to the loaded configuration. Every nameless custom slot also has its
                // password cleared as soon as the accounts are built.
                if (this.entry[i].Username.Equals(""))
                {
                    ((NEO10AccountCustomEntry)this.entry[i]).Delete();
                }
            }
        }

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
