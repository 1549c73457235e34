/*
 * Permissions for table devices. The constructor passes two empty strings and true to the base
 * constructor, and the class adds nothing further.
 */
namespace System_Manager
{
    public class TableDeviceAccountPermissions : DeviceAccountPermissions
    {

        #region Class fields

        #endregion
        //-------------------------------------------------------------------------------------------------

        #region Constructors
        public TableDeviceAccountPermissions()
            : base("", "", true)
        {

        }
        #endregion
    }
}
