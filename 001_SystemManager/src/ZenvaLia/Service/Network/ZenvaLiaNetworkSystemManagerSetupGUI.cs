// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Network
{
    public class ZenvaLiaNetworkSystemManagerSetupGUI : UserControl
    {
        internal SystemManagerSetup AssociatedData { set { } }
        public void RefreshAll() { }
    }
}
