/*
 * C6200 account permissions, which pass the name, password and default permission value unchanged
 * to the shared base.
 */
namespace System_Manager
{
    public class C6200AccountPermissions : DeviceAccountPermissions
    {
        public C6200AccountPermissions(string userName, string pass, bool defaultPermissionValue) : base(userName, pass, defaultPermissionValue)
        {
        }
    }
}
