// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Network
{
    public class ZenvaLiaNetworkAdaptersSetupGUI : UserControl
    {
        internal NetworkAdaptersSetup AssociatedData { set { } }
        internal bool ReadOnly { set { } }
        public void RefreshAll() { }
    }
}
