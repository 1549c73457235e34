using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Cyvavex.CAS.Common.Messages.Common;
using Cyvavex.CAS.Common.Messages.Tsm;

namespace System_Manager.ZenvaLia.Service.Logs
{
    /// <summary>
    /// Downloads a log of the console: the user chooses its type and presses Download, which raises
    /// DownloadLogs; the answer comes back through LogInformationReceived and is shown as text,
    /// which Save As writes to a file. One download is out at a time.
    /// </summary>
    public class LogGUI : UserControl
    {
        /// <summary>
        /// The log shown, as the console (or, on a failure, the messager) sent it; null before the
        /// first answer. Save As writes these bytes unchanged.
        /// </summary>
        private byte[] _log;
        /// <summary>
        /// The type last asked for; Unknown until the first Download.
        /// </summary>
        private LogRequest.LogType _requestedType = LogRequest.LogType.Unknown;
        private ComboBox logTypeComboBox = new ComboBox();
        private Button downloadButton = new Button();
        private Button saveButton = new Button();
        private TextBox logTextBox = new TextBox();
        private Label statusLabel = new Label();

        public LogGUI()
        {
            SuspendLayout();
            Label logTypeLabel = new Label();
            logTypeLabel.Text = "Log:";
            logTypeLabel.SetBounds(3, 8, 35, 15);
            logTypeComboBox.Name = "logTypeComboBox";
            logTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            logTypeComboBox.FormattingEnabled = true;
            logTypeComboBox.Format += new ListControlConvertEventHandler(logTypeComboBox_Format);
            logTypeComboBox.Items.AddRange(new object[] { LogRequest.LogType.CAS, LogRequest.LogType.CASGUI, LogRequest.LogType.ZenvaLia });
            logTypeComboBox.SelectedIndex = 0;
            logTypeComboBox.SetBounds(40, 4, 150, 21);
            downloadButton.Name = "downloadButton";
            downloadButton.Text = "Download";
            downloadButton.SetBounds(196, 3, 90, 23);
            downloadButton.Click += new EventHandler(downloadButton_Click);
            saveButton.Name = "saveButton";
            saveButton.Text = "Save As...";
            saveButton.Enabled = false;
            saveButton.SetBounds(292, 3, 90, 23);
            saveButton.Click += new EventHandler(saveButton_Click);
            logTextBox.Name = "logTextBox";
            logTextBox.Multiline = true;
            logTextBox.ReadOnly = true;
            logTextBox.WordWrap = false;
            logTextBox.ScrollBars = ScrollBars.Both;
            logTextBox.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            logTextBox.SetBounds(3, 32, 588, 350);
            logTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            statusLabel.Name = "statusLabel";
            statusLabel.SetBounds(3, 387, 588, 15);
            statusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.AddRange(new Control[] { logTypeLabel, logTypeComboBox, downloadButton, saveButton, logTextBox, statusLabel });
            Size = new Size(594, 406);
            ResumeLayout(false);
        }

        /// <summary>
        /// Occurs when the user asks for a log of the chosen type.
        /// </summary>
        public event EventHandler<LogRequest.LogType> DownloadLogs;

        /// <summary>
        /// Shows the answer to a download: a LogResponse whose Data is the log's text, or an error
        /// text. The messager calls this on a worker thread; it is handed to the page's thread.
        /// </summary>
        public void LogInformationReceived(MessageBase response)
        {
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new MethodInvoker(() => LogInformationReceived(response)));
                }
                catch (InvalidOperationException)
                {
                    // The page was closed while the request was out: nobody is left to show it to.
                }
                return;
            }
            if (IsDisposed)
                return;

            LogResponse log = response as LogResponse;
            _log = (log == null || log.Data == null) ? new byte[0] : log.Data;
            string text = Encoding.UTF8.GetString(_log);
            // A text box breaks lines only at CR LF; a log may end its lines with LF alone.
            logTextBox.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            statusLabel.Text = String.Format("{0}, {1:N0} bytes", _requestedType == LogRequest.LogType.Unknown ? "Log" : TypeName(_requestedType) + " log", _log.Length);
            downloadButton.Enabled = true;
            saveButton.Enabled = _log.Length > 0;
        }

        /// <summary>
        /// Writes the shown log to the file, as it was received; there must be one (Save As is
        /// enabled only then).
        /// </summary>
        internal void SaveLog(string path)
        {
            File.WriteAllBytes(path, _log);
        }

        /// <summary>
        /// The name that the page shows for a log type: ZenvaLia is C-Soft to the user.
        /// </summary>
        private static string TypeName(LogRequest.LogType type)
        {
            switch (type)
            {
                case LogRequest.LogType.CASGUI: return "CAS GUI";
                case LogRequest.LogType.ZenvaLia: return "C-Soft";
                default: return type.ToString();
            }
        }

        private void logTypeComboBox_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = TypeName((LogRequest.LogType)e.ListItem);
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            _requestedType = (LogRequest.LogType)logTypeComboBox.SelectedItem;
            _log = null;
            logTextBox.Clear();
            statusLabel.Text = "Downloading the " + TypeName(_requestedType) + " log...";
            downloadButton.Enabled = false;
            saveButton.Enabled = false;
            DownloadLogs?.Invoke(this, _requestedType);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Log files (*.log)|*.log|Text files (*.txt)|*.txt|All files (*.*)|*.*";
                if (_requestedType != LogRequest.LogType.Unknown)
                    dialog.FileName = TypeName(_requestedType).Replace(" ", "") + ".log";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SaveLog(dialog.FileName);
            }
        }
    }
}
