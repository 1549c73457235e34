/*
 * Holds the four alert-tone entries in an array. The constructor allocates it with four null
 * slots, and subclasses fill them with concrete entries. The indexer is read-only. Copy calls Copy
 * on each entry for indexes 0 to 3, so all four slots must be filled in both objects first.
 */
using System.Drawing.Design;

namespace System_Manager
{
    public abstract class DeviceSystemSetupAlertToneSetup
    {
        #region Variable Declaration
        protected ConfigHandler config;
        protected const int numberofAlertTones = 4;
        protected DeviceSystemSetupAlertToneSetupEntry[] entry;
        #endregion


        #region Constructors
        public DeviceSystemSetupAlertToneSetup(ConfigHandler inConfig)
        {
            config = inConfig;
            entry = new DeviceSystemSetupAlertToneSetupEntry[DeviceSystemSetupAlertToneSetup.numberofAlertTones];

        }
        #endregion


        #region Copy
        public void Copy(DeviceSystemSetupAlertToneSetup ats)
        {
            for (int Counter = 0; Counter < numberofAlertTones; Counter++)
            {
                this.entry[Counter].Copy(ats.entry[Counter]);
            }
        }
        #endregion


        #region Properties
        public DeviceSystemSetupAlertToneSetupEntry this[int index]
        {
            get
            {
                return entry[index];
            }
        }
        #endregion
    }
}
