// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Licensing
{
    public class LicensingSetupGUI : UserControl
    {
        internal ActivateLicenseDialog.CapabilityRequestDelegate GenerateCapabilityRequestButtonPressed;
        internal CapabilityResponseDialog.CapabilityResponseDelegate ProcessCapabilityResponseButtonPressed;
        internal LicensingSetup AssociatedData { set { } }
        public string DeviceMACAddress { set { } }
        public void RefreshAll() { }
    }
}
