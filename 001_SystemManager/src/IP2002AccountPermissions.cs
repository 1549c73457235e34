namespace System_Manager
{
    /// <summary>
    /// Permission set for IP2002 logins; all behaviour comes from the base class.
    /// </summary>
    public class IP2002AccountPermissions : DeviceAccountPermissions
    {
        public IP2002AccountPermissions(string userName, string pass, bool defaultPermissionValue) : base(userName, pass, defaultPermissionValue)
        {
        }
    }
}
