namespace System_Manager
{
    /// <summary>
    /// Permission set for IP-223 accounts; all behaviour comes from the base class.
    /// </summary>
    public class IP223AccountPermissions : DeviceAccountPermissions
    {
        public IP223AccountPermissions(string userName, string pass, bool defaultPermissionValue) : base(userName, pass, defaultPermissionValue)
        {
        }
    }
}
