namespace System_Manager.ZenvaLia.Service.TSMAccount
{
    /// <summary>
    /// The accounts of a console: its one TSM account, which a login must name.
    /// </summary>
    internal class ZenvaLiaAccountSetup : DeviceAccountSetup
    {
        public ZenvaLiaAccountSetup(TSMAccountSetup account)
        {
            entry = new DeviceAccountGenericEntry[] { new TSMAccountEntry(account) };
        }

        public override DeviceAccountGenericEntry AddCustomAccount(string name)
        {
            // The console has no custom accounts.
            return null;
        }

        public override void DeleteCustomAccount(string userName)
        {
        }

        public override void Copy(DeviceAccountSetup ap)
        {
        }

        /// <summary>
        /// The TSM account as a device account, read through to its settings.
        /// </summary>
        private class TSMAccountEntry : DeviceAccountGenericEntry
        {
            private TSMAccountSetup _account;

            public TSMAccountEntry(TSMAccountSetup account)
            {
                _account = account;
            }

            public override string Username
            {
                get { return _account.Username; }
                set { _account.Username = value; }
            }

            public override string Password
            {
                get { return _account.Password; }
                set { _account.Password = value; }
            }

            public override AccountType Type
            {
                get { return AccountType.Admin; }
            }
        }
    }
}
