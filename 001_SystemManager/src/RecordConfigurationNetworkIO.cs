/*
 * Base for classes that send a configuration to a device over the network.
 * RecordConfigurationToDevice checks the configured network interface and pings the destination.
 * It then builds a WaitingDialog and binds delegates to the dialog's status, progress and
 * cancel-allowed methods. The waitingForConnection flag is shared state: the dialog's cancel
 * button, the dialog closing, and EndWaitForConnection all clear it. EndWaitForConnection also
 * stores the final result in operationResult.
 */
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TSM.Utility;

namespace System_Manager
{
    public abstract class RecordConfigurationNetworkIO
    {
        #region Subclasses
        public enum RecordResult
        {
            DeviceFailedToRespondToPing = 0,
            Timeout = 1,
            ConnectionError = 2,
            NetworkDisconnected = 3,
            DeviceTypesDoNotMatch = 4,
            InvalidCredentials = 5,
            PasswordIsDefault = 6,
            DeviceBusy = 7,
            Success = 8,
            Cancelled = 9
        };
        /// <summary>
        /// The handler signature matches ShowCredentialsDialog, so it can be passed to a control's
        /// Invoke.
        /// </summary>
        protected delegate void ShowCredentialsDialogHandler(SimpleCredentialsEntryDialog dialog, Form parentForm);
        public delegate void CancelAllowedChangedEventHandler(bool allowCancel);
        protected delegate void StatusTextUpdatedEventHandler(string newText);
        #endregion

        #region Protected Member Variables
        protected bool waitingForConnection;
        protected RecordResult operationResult;
        protected IPAddress webBrowserTargetIP;
        protected WaitingDialog waitDialog;
        protected StatusTextUpdatedEventHandler onUpdateStatusText;
        protected CancelAllowedChangedEventHandler onCancelAllowedChanged;
        protected ProgressBarUpdatedEventHandler onProgressUpdated;
        #endregion

        #region Protected Constants
        protected const int WaitForConnectionTimeout = 150;
        public const short DevicePortNumber = 4245;
        #endregion

        #region Virtual Methods
        public virtual RecordConfigurationNetworkIO.RecordResult RecordConfigurationToDevice(ConfigNetworkIORecordParameters parameters)
        {
            // The network interface is checked before the ping, so an unplugged adapter reports
            // NetworkDisconnected rather than a failed ping.
            if (NetworkInterfaceUtility.ValidateNetworkConnection(Properties.Settings.Default.NetworkInterface, false) == false)
            {
                return RecordResult.NetworkDisconnected;
            }
            if (NetworkIO.Ping(parameters.DestinationIP, 1000) == false)
            {
                return (RecordResult.DeviceFailedToRespondToPing);
            }
            // The target IP is stored so the dialog's "View in Web Browser" button, through
            // OpenWebBrowser, opens the same device.
            webBrowserTargetIP = parameters.DestinationIP;
            WaitingDialog.FinishedBehavior fb = WaitingDialog.FinishedBehavior.WaitForUserToPressOK;
            // With AutoContinue set, the dialog closes itself when finished instead of waiting for
            // the user to press OK.
            if (parameters.AutoContinue == true)
            {
                fb = WaitingDialog.FinishedBehavior.Close;
            }
            waitDialog = new WaitingDialog("Saving Configuration to " + parameters.DestinationIP.ToString(), "View in Web Browser", new WaitingDialog.genericButtonHandler(OpenWebBrowser), new WaitingDialog.cancelHandler(CancelWait), fb);
            waitDialog.StartPosition = FormStartPosition.CenterParent;
            // Closing the dialog clears waitingForConnection, the same effect as the cancel
            // handler.
            waitDialog.FormClosing += new FormClosingEventHandler(waitDialog_FormClosing);
            waitDialog.UpdateStatus("Initializing communications...");

            // The dialog's methods are held in delegates so a caller on another thread can run
            // them through waitDialog.Invoke, as EndWaitForConnection does.
            onUpdateStatusText = new StatusTextUpdatedEventHandler(waitDialog.UpdateStatus);
            onProgressUpdated = new ProgressBarUpdatedEventHandler(waitDialog.UpdateProgress);
            onCancelAllowedChanged = new CancelAllowedChangedEventHandler(waitDialog.allowCancel);
            // Success here means only that the checks passed and the dialog is built; the dialog
            // has not been shown.
            return RecordResult.Success;
        }
        #endregion

        #region Protected Methods
        protected void OpenWebBrowser()
        {
            NetworkIO.OpenWebBrowser(webBrowserTargetIP);
        }

        protected void CancelWait()
        {
            waitingForConnection = false;
        }

        protected void waitDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            waitingForConnection = false;
        }

        protected void ShowCredentialsDialog(SimpleCredentialsEntryDialog credDiag, Form parentForm)
        {
            credDiag.ShowDialog(parentForm);
        }

        protected void EndWaitForConnection(string text, bool cancelAllowed, RecordResult result)
        {
            // The dialog is touched only when it is still alive and the call comes from a thread
            // other than its own. Called on the UI thread, the text and cancel state are not
            // applied.
            if (waitDialog.IsDisposed == false)
            {
                if (waitDialog.InvokeRequired == true)
                {
                    // An empty text leaves the current status line as it is.
                    if (text != "")
                    {
                        waitDialog.Invoke(onUpdateStatusText, new object[] { text });
                    }
                    waitDialog.Invoke(onCancelAllowedChanged, new object[] { cancelAllowed });
                }
            }

            // The result and flag are set even when the dialog was disposed, so the outcome is
            // always recorded.
            operationResult = result;
            waitingForConnection = false;
        }
        #endregion
    }
}
