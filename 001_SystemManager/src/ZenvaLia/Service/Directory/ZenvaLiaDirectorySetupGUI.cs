// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Directory
{
    public class ZenvaLiaDirectorySetupGUI : UserControl
    {
        internal DirectorySetup AssociatedData { set { } }
        public void RefreshAll() { }
    }
}
