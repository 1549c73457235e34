// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.CMS
{
    public class ZenvaLiaCMSSetupGUI : UserControl
    {
        internal (CMSSetup, Launch.LaunchSetup) AssociatedData { set { } }
        public void RefreshAll() { }
    }
}
