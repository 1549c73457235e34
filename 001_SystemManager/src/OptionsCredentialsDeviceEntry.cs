/*
 * Holds up to twelve account entries for one device, together with a type string taken from the
 * description of its Device.Type and a source string. AddAccount fills the slots in order, and
 * Count reports how many it has filled.
 */
using System;

namespace System_Manager
{
    public class OptionsCredentialsDeviceEntry
    {
        OptionsCredentialsAccountEntry[] accounts;
        const int maxAccountsPerDevice = 12;
        string deviceType;
        string deviceSource;
        int accountCount;

        public OptionsCredentialsDeviceEntry(Device.Type type, string source)
        {
            deviceType = GeneralUtility.GetDescription(type);
            deviceSource = source;
            accounts = new OptionsCredentialsAccountEntry[maxAccountsPerDevice];
            accountCount = 0;
        }

        public void AddAccount(string user, string pass)
        {
            // Once twelve accounts are held, further calls are ignored without any error.
            if (accountCount < maxAccountsPerDevice)
            {
                accounts[accountCount] = new OptionsCredentialsAccountEntry(user, pass);
                accountCount++;
            }
        }

        /// <summary>
        /// The indexer reaches all twelve slots, and unfilled slots hold null. An index outside 0
        /// to 11 throws IndexOutOfRangeException. Setting a slot through the indexer does not
        /// change Count.
        /// </summary>
        public OptionsCredentialsAccountEntry this[int index]
        {
            get { return accounts[index]; }
            set { accounts[index] = value; }
        }

        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        public string DeviceSource
        {
            get { return deviceSource; }
            set { deviceSource = value; }
        }

        public int Count
        {
            get { return accountCount; }
        }


    }
}
