using System;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Modal dialog shown while a configuration goes to a device: a status line, a progress bar, a
    /// button for an extra action (such as the device's web page) and Cancel. A worker thread
    /// updates it through Invoke. A progress of 100 ends the operation: the dialog then closes by
    /// itself (FinishedBehavior.Close) or turns Cancel into OK and waits for the user
    /// (FinishedBehavior.WaitForUserToPressOK). After a failure the worker allows Cancel, which
    /// the user presses to close the dialog.
    /// </summary>
    public class WaitingDialog : Form
    {
        public delegate void genericButtonHandler();
        public delegate void cancelHandler();

        public enum FinishedBehavior
        {
            WaitForUserToPressOK,
            Close
        }

        private readonly genericButtonHandler _genericButtonHandler;
        private readonly cancelHandler _cancelHandler;
        private readonly FinishedBehavior _finishedBehavior;
        private bool _finished;

        private Label statusLabel;
        private ProgressBar progressBar;
        private Button genericButton;
        private Button cancelButton;

        public WaitingDialog(string title, string genericButtonText, genericButtonHandler genericHandler,
                             cancelHandler cancel, FinishedBehavior finishedBehavior)
        {
            InitializeComponent();
            Text = title;
            genericButton.Text = genericButtonText;
            _genericButtonHandler = genericHandler;
            _cancelHandler = cancel;
            _finishedBehavior = finishedBehavior;
            // The worker thread may Invoke before ShowDialog; the window exists from here on, so
            // its calls wait for the dialog's message loop.
            CreateHandle();
        }

        /// <summary>
        /// Runs method on the dialog's thread, as Control.Invoke does. A finished dialog may close
        /// itself while the worker still reports; a report that comes after it closed is dropped,
        /// instead of failing on the worker thread.
        /// </summary>
        public new object Invoke(Delegate method, params object[] args)
        {
            try
            {
                return base.Invoke(method, args);
            }
            catch (Exception ex) when ((ex is InvalidOperationException || ex is ObjectDisposedException) && (IsDisposed || !IsHandleCreated))
            {
                return null;
            }
        }

        public void UpdateStatus(string text)
        {
            statusLabel.Text = text;
        }

        public void UpdateProgress(int percent)
        {
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, percent));
            if (percent < 100 || _finished)
                return;

            _finished = true;
            if (_finishedBehavior == FinishedBehavior.Close)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                cancelButton.Text = "OK";
                cancelButton.Enabled = true;
            }
        }

        public void allowCancel(bool allow)
        {
            if (!_finished)
                cancelButton.Enabled = allow;
        }

        private void genericButton_Click(object sender, EventArgs e)
        {
            if (_genericButtonHandler != null)
                _genericButtonHandler();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (_finished)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            if (_cancelHandler != null)
                _cancelHandler();
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.statusLabel = new Label();
            this.progressBar = new ProgressBar();
            this.genericButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new Point(12, 9);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(396, 44);
            this.statusLabel.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 56);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(396, 20);
            this.progressBar.TabIndex = 1;
            // 
            // genericButton
            // 
            this.genericButton.Location = new Point(12, 88);
            this.genericButton.Name = "genericButton";
            this.genericButton.Size = new Size(150, 25);
            this.genericButton.TabIndex = 2;
            this.genericButton.Click += new EventHandler(this.genericButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(318, 88);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(90, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // WaitingDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 125);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.genericButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitingDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
