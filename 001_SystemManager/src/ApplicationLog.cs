using NLog;

namespace System_Manager
{
    /// <summary>
    /// The program's log, written through NLog as the common library logs.
    /// </summary>
    internal static class ApplicationLog
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public static void Write(string message)
        {
            Logger.Info(message);
        }
    }
}
