using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service
{
    /// <summary>
    /// The control of the console tab pages' Password tab page, which is never added to their tab
    /// control; nothing uses a member of it, so it is an empty page.
    /// </summary>
    public class DeviceChangePasswordPage : UserControl
    {
    }
}
