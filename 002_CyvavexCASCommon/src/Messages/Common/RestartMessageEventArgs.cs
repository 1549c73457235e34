/*
 * Event data for a restart. It pairs a restart behavior with an optional design path.
 */
using System;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.Common
{
    public class RestartMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to ForceRestart, so handlers built with the parameterless constructor get a
        /// forced restart unless the property is set.
        /// </summary>
        public ZenvaliaRestartBehavior RestartBehavior { get; set; } = ZenvaliaRestartBehavior.ForceRestart;
        public string DesignPath { get; set; }

        public RestartMessageEventArgs() { }

        public RestartMessageEventArgs(ZenvaliaRestartBehavior restartBehavior, string designPath)
        {
            RestartBehavior = restartBehavior;
            DesignPath = designPath;
        }
    }
}
