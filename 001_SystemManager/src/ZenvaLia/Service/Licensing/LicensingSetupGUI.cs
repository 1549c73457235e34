using System;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Licensing
{
    /// <summary>
    /// Licensing of a console: its licensed product and MAC address, and the two steps of an
    /// activation, each in its own dialog: ActivateLicenseDialog generates a capability request
    /// for activation IDs, CapabilityResponseDialog sends the response file back to the console.
    /// The dialogs' requests go through this page's two delegates, which the tab pages set.
    /// </summary>
    public class LicensingSetupGUI : UserControl
    {
        private LicensingSetup _licensing;
        private string _macAddress = "";
        private GroupBox licensingGroupBox = new GroupBox();
        private Label productLabel = new Label();
        private Label macAddressLabel = new Label();
        private Button activateLicenseButton = new Button();
        private Button processCapabilityResponseButton = new Button();

        /// <summary>
        /// Called, through the activate license dialog, to have the console generate a capability
        /// request.
        /// </summary>
        internal ActivateLicenseDialog.CapabilityRequestDelegate GenerateCapabilityRequestButtonPressed;

        /// <summary>
        /// Called, through the capability response dialog, to send a capability response to the
        /// console.
        /// </summary>
        internal CapabilityResponseDialog.CapabilityResponseDelegate ProcessCapabilityResponseButtonPressed;

        public LicensingSetupGUI()
        {
            SuspendLayout();
            licensingGroupBox.SetBounds(0, 0, 520, 190);
            licensingGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            licensingGroupBox.Text = "Licensing";
            AddLabel("Product:", 15, 28, 110, 15);
            productLabel.Name = "productLabel";
            productLabel.SetBounds(130, 28, 370, 15);
            AddLabel("MAC address:", 15, 50, 110, 15);
            macAddressLabel.Name = "macAddressLabel";
            macAddressLabel.SetBounds(130, 50, 370, 15);
            activateLicenseButton.Name = "activateLicenseButton";
            activateLicenseButton.Text = "Activate License...";
            activateLicenseButton.SetBounds(15, 85, 180, 23);
            activateLicenseButton.Click += new EventHandler(activateLicenseButton_Click);
            AddLabel("1. Generate a capability request for the activation IDs, and save it to a file.", 205, 89, 300, 30);
            processCapabilityResponseButton.Name = "processCapabilityResponseButton";
            processCapabilityResponseButton.Text = "Process Capability Response...";
            processCapabilityResponseButton.SetBounds(15, 135, 180, 23);
            processCapabilityResponseButton.Click += new EventHandler(processCapabilityResponseButton_Click);
            AddLabel("2. Send the capability response file (.bin) received for that request to the console, which activates the licenses.", 205, 139, 300, 45);
            licensingGroupBox.Controls.AddRange(new Control[] { productLabel, macAddressLabel,
                activateLicenseButton, processCapabilityResponseButton });
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(licensingGroupBox);
            Size = new Size(520, 389);
            ResumeLayout(false);
        }

        /// <summary>
        /// The console's licensing settings. Shown by RefreshAll; while none are set, or they do
        /// not allow license operations, the two buttons are disabled.
        /// </summary>
        internal LicensingSetup AssociatedData
        {
            set { _licensing = value; }
        }

        /// <summary>
        /// The console's MAC address, as the tab pages give it (twelve hex digits, no dashes). The
        /// activate license dialog adds it to the name it suggests for the request file.
        /// </summary>
        public string DeviceMACAddress
        {
            set { _macAddress = value ?? ""; }
        }

        public void RefreshAll()
        {
            bool allowed = _licensing != null && _licensing.AllowLicenseOperations;
            productLabel.Text = _licensing == null ? "" : _licensing.LicensedProduct;
            macAddressLabel.Text = _macAddress;
            activateLicenseButton.Enabled = allowed;
            processCapabilityResponseButton.Enabled = allowed;
        }

        private void AddLabel(string text, int left, int top, int width, int height)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(left, top, width, height);
            licensingGroupBox.Controls.Add(label);
        }

        private void activateLicenseButton_Click(object sender, EventArgs e)
        {
            using (ActivateLicenseDialog dialog = new ActivateLicenseDialog(_macAddress))
            {
                dialog.GenerateCapabilityRequestButtonPressed = (activationIDs, feedback, complete) =>
                    GenerateCapabilityRequestButtonPressed(activationIDs,
                        text => WhileOpen(dialog, () => feedback(text)),
                        response => WhileOpen(dialog, () => complete(response)));
                dialog.ShowDialog(this);
            }
        }

        private void processCapabilityResponseButton_Click(object sender, EventArgs e)
        {
            using (CapabilityResponseDialog dialog = new CapabilityResponseDialog())
            {
                dialog.ProcessCapabilityResponseButtonPressed = (responseData, feedback) =>
                    ProcessCapabilityResponseButtonPressed(responseData, text => WhileOpen(dialog, () => feedback(text)));
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs a dialog's callback on this page's thread, and only while the dialog exists. The
        /// messager calls back on a worker thread, and may do so after the user has closed the
        /// dialog; its controls are disposed by then, and touching them would throw on that thread.
        /// </summary>
        private void WhileOpen(Form dialog, MethodInvoker callback)
        {
            try
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    if (!dialog.IsDisposed)
                        callback();
                }));
            }
            catch (InvalidOperationException)
            {
                // This page is gone as well: there is nothing left to show the answer on.
            }
        }
    }
}
