using System.ComponentModel;

namespace System_Manager
{
    /// <summary>
    /// One account of a device's configuration.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DeviceAccountGenericEntry
    {
        public enum AccountType
        {
            Admin,
            User,
            Custom
        }

        public DeviceAccountGenericEntry()
        {
        }

        public abstract string Username { get; set; }

        public abstract string Password { get; set; }

        public abstract AccountType Type { get; }

        /// <summary>
        /// The permissions of this account; each family has its own permissions class.
        /// </summary>
        public object Permissions { get; set; }
    }

    /// <summary>
    /// An account stored in a binary image: the password lives at the family's address.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class BinaryDeviceAccountGenericEntry : DeviceAccountGenericEntry
    {
        /// <summary>
        /// Length of the password field
        /// </summary>
        public const int PasswordLength = 16;

        protected ConfigHandler config;

        public BinaryDeviceAccountGenericEntry(ConfigHandler inData)
        {
            config = inData;
        }

        protected abstract ushort PasswordAddress { get; }

        public override string Password
        {
            get { return GeneralUtility.GetString(config.RawData, PasswordAddress, PasswordLength); }
            set { GeneralUtility.SetString(config.RawData, PasswordAddress, value, PasswordLength); }
        }
    }

    /// <summary>
    /// The accounts of a device's configuration.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DeviceAccountSetup
    {
        protected DeviceAccountGenericEntry[] entry;

        public DeviceAccountSetup()
        {
        }

        /// <summary>
        /// Every slot of the setup; a custom slot whose user name is empty is free.
        /// </summary>
        public DeviceAccountGenericEntry[] Accounts
        {
            get { return entry; }
        }

        /// <summary>
        /// The account with this user name, or null.
        /// </summary>
        public virtual DeviceAccountGenericEntry FindAccount(string userName)
        {
            foreach (DeviceAccountGenericEntry account in entry)
            {
                if (account != null && account.Username == userName)
                {
                    return account;
                }
            }
            return null;
        }

        public abstract DeviceAccountGenericEntry AddCustomAccount(string name);

        public abstract void DeleteCustomAccount(string userName);

        public abstract void Copy(DeviceAccountSetup ap);
    }

    /// <summary>
    /// The accounts of a binary image: admin, user and five custom slots.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class BinaryDeviceAccountSetup : DeviceAccountSetup
    {
        protected ConfigHandler config;

        public BinaryDeviceAccountSetup(ConfigHandler inConfig)
        {
            config = inConfig;
            entry = new DeviceAccountGenericEntry[7];
        }

        protected abstract DeviceAccountGenericEntry FindBlankCustomAccount();

        /// <summary>
        /// Copies the names and passwords slot by slot; the fixed names ignore the copy.
        /// </summary>
        public override void Copy(DeviceAccountSetup ap)
        {
            DeviceAccountGenericEntry[] source = ((BinaryDeviceAccountSetup)ap).entry;
            for (int i = 0; i < entry.Length; i++)
            {
                entry[i].Username = source[i].Username;
                entry[i].Password = source[i].Password;
            }
        }
    }

    /// <summary>
    /// Who is logged in to a device and what the tab pages show them.
    /// </summary>
    public class DeviceAccountPermissions
    {
        private string _userName;
        private string _password;
        private bool _defaultPermissionValue;

        public DeviceAccountPermissions(string userName, string pass, bool defaultPermissionValue)
        {
            _userName = userName;
            _password = pass;
            _defaultPermissionValue = defaultPermissionValue;
        }

        public string UserName
        {
            get { return _userName; }
        }

        public string Password
        {
            get { return _password; }
        }

        /// <summary>
        /// Whether a page that the login's account names no permission for is shown.
        /// </summary>
        public bool DefaultPermissionValue
        {
            get { return _defaultPermissionValue; }
        }
    }
}
