using System;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    /// <summary>
    /// Raised by C_HistoryLog after each entry is added. It is raised on the logging thread, so a
    /// form on another thread (F_HistoryLog) has to marshal onto its own thread.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static class E_HistoryLog
    {
        public static event EventHandler<LogEventEventArgs> HistoryLogEvent;

        public static void OnHistoryLogEvent(int EventNbr)
        {
            HistoryLogEvent?.Invoke(null, new LogEventEventArgs { EventNbr = EventNbr });
        }
    }
}
