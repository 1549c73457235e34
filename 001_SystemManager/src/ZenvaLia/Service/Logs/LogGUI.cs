// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Logs
{
    public class LogGUI : UserControl
    {
        public event EventHandler<Cyvavex.CAS.Common.Messages.Tsm.LogRequest.LogType> DownloadLogs;
        public void LogInformationReceived(Cyvavex.CAS.Common.Messages.Common.MessageBase response) { }
    }
}
