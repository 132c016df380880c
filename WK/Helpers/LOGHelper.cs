namespace WK.Helpers
{
    using System.Diagnostics;

    /// <summary>Writes to the system's event log (under Mono, the store MONO_EVENTLOG_TYPE names).</summary>
    public static class LOGHelper
    {
        public static void WriteEventLog(string mensagem, string origem, EventLogEntryType tipo)
        {
            if (!EventLog.SourceExists(origem))
                EventLog.CreateEventSource(origem, "Application");
            EventLog.WriteEntry(origem, mensagem, tipo);
        }
    }
}
