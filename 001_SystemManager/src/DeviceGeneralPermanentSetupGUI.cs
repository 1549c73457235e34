// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager
{
    public class DeviceGeneralPermanentSetupGUI : UserControl
    {
        public TSM.Definitions.DeviceType DeviceType { set { } }
        public DeviceParameters AssociatedData { set { } }
        public void RefreshAll() { }
    }
}
