// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.General
{
    public class ZenvaLiaGeneralFirmwareSetupGUI : UserControl
    {
        internal System_Manager.Parameters.Interfaces.IHardwareConsoleFirmwareParameters AssociatedData { set { } }
        public void RefreshAll() { }
    }
}
