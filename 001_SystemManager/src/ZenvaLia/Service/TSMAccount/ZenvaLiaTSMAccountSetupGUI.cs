// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.TSMAccount
{
    public class ZenvaLiaTSMAccountSetupGUI : UserControl
    {
        internal TSMAccountSetup AssociatedData { set { } }
        public void RefreshAll() { }
    }
}
