/*
 * Builds the IP2002 alert tone table by filling each of the inherited NUMBER_OF_ENTRIES slots with
 * an IP2002 entry that knows its index.
 */
namespace System_Manager {
    public class IP2002SystemSetupAlertToneSetup : DeviceSystemSetupAlertToneSetup {
        public IP2002SystemSetupAlertToneSetup(ConfigHandler inConfig) :
            base(inConfig) {
            for (int i = 0; i < NUMBER_OF_ENTRIES; i++) {
                entry[i] = new IP2002SystemSetupAlertToneSetupEntry(i, inConfig);
            }
        }
    }
}
