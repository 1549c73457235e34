/*
 * NEO10 login permissions; the constructor hands name, password and default flag straight to the
 * base class.
 */
namespace System_Manager
{
    public class NEO10AccountPermissions : DeviceAccountPermissions
    {

        public NEO10AccountPermissions(string userName, string pass, bool defaultPermissionValue)
            : base(userName, pass, defaultPermissionValue)
        {
           
        }



    }
}
