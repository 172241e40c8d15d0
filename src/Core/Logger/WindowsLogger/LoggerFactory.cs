/*
 * Creates the setup's logger as an EventLogger; the parameterless Create passes the fixed log name
 * AASetup and source AASetupLogger.
 */
using ImprovedSetup.Core.Logger;
using ImprovedSetup.Core.Modules.Loggers.WindowsLogger;

namespace ImprovedSetup.Core.Logger.WindowsLogger
{
    public class LoggerFactory
    {
        static string AA_SETUP_LOG_NAME = "AASetup";
        static string AA_SETUP_LOG_SOURCE = "AASetupLogger";

        public static ILogger Create()
        {
            return Create(AA_SETUP_LOG_NAME, AA_SETUP_LOG_SOURCE);
        }

        public static ILogger Create(string logName, string logSource)
        {
            return new EventLogger(logName, logSource);
        }
    }
}
