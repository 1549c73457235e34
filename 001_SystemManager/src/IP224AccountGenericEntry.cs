/*
 * Describes one built-in account with a fixed username, password and admin type, and ignores any
 * value assigned to them.
 */
namespace System_Manager
{
    internal class IP224AccountGenericEntry : DeviceAccountGenericEntry
    {
        public IP224AccountGenericEntry()
        { }

        /// <summary>
        /// The empty setter drops assignments, so reads always return "admin".
        /// </summary>
        public override string Username { get { return "admin"; } set { } }
        public override string Password { get { return ""; } set { } }
        public override AccountType Type { get { return AccountType.Admin; } }
    }
}
