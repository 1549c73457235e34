// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Management
{
    public class ManagementGUI : UserControl
    {
        public event EventHandler IdentifyButtonPressed;
        public event EventHandler RestartZenvaLiaButtonPressed;
        public event EventHandler RestartDeviceButtonPressed;
    }
}
