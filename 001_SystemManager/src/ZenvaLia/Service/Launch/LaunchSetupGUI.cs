// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Launch
{
    public class LaunchSetupGUI : UserControl
    {
        internal LaunchSetup AssociatedData { set { } }
        public void RefreshAll() { }
    }
}
