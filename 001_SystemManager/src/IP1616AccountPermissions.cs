namespace System_Manager
{
    /// <summary>
    /// Permission set for IP1616 logins; all behaviour comes from the base class.
    /// </summary>
    public class IP1616AccountPermissions : DeviceAccountPermissions
    {
        public IP1616AccountPermissions(string userName, string pass, bool defaultPermissionValue) : base(userName, pass, defaultPermissionValue)
        {
        }
    }
}
