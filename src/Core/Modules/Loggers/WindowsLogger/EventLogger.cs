using System.Diagnostics;
using ImprovedSetup.Core.CommonTypes.Logger;
using ImprovedSetup.Core.Logger.WindowsLogger;

namespace ImprovedSetup.Core.Modules.Loggers.WindowsLogger
{
    /// <summary>
    /// Writes each message as an entry of the given event log under the given source.
    /// </summary>
    public class EventLogger : BaseLogger
    {
        private string m_logName;
        private string m_logSource;

        public EventLogger(string logName, string logSource)
        {
            m_logName = logName;
            m_logSource = logSource;
            // The source is registered up front so that every entry lands in the named log.
            InitialiseLogger();
        }

        private void InitialiseLogger()
        {
            if (!EventLog.SourceExists(m_logSource))
            {
                EventLog.CreateEventSource(m_logSource, m_logName);
            }
        }

        protected override void LogInner(
            object sender,
            string message,
            LogLevelType type)
        {
            EventLog.WriteEntry(m_logSource, message, GetEntryType(type));
        }

        private static EventLogEntryType GetEntryType(LogLevelType type)
        {
            switch (type)
            {
                case LogLevelType.Exception:
                case LogLevelType.Error:
                    return EventLogEntryType.Error;
                case LogLevelType.Warning:
                    return EventLogEntryType.Warning;
                default:
                    return EventLogEntryType.Information;
            }
        }
    }
}
