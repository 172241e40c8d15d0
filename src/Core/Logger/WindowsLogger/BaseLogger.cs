/*
 * Implements ILogger by routing every public method through Log to the abstract LogInner, so
 * subclasses only decide where the text goes; no level filtering happens here.
 */
using System;
using ImprovedSetup.Core.CommonTypes.Logger;

namespace ImprovedSetup.Core.Logger.WindowsLogger
{
    public abstract class BaseLogger : ILogger
    {
        public void LogVerbose(object sender, string message)
        {
            Log(sender, message, LogLevelType.Verbose);
        }

        public void LogInformation(object sender, string message)
        {
            Log(sender, message, LogLevelType.Information);
        }

        public void LogWarning(object sender, string message)
        {
            Log(sender, message, LogLevelType.Warning);
        }

        public void LogError(object sender, string message)
        {
            Log(sender, message, LogLevelType.Error);
        }

        /// <summary>
        /// Exceptions are logged at Error level, not Exception; the Exception level is reached only
        /// by passing it to Log directly.
        /// </summary>
        public void LogException(object sender, Exception ex)
        {
            Log(sender, ex.ToString(), LogLevelType.Error);
        }

        public void LogException(object sender, string message, Exception exception)
        {
            // The message and exception text are joined with no separator, so "Copy failed" with
            // an IOException gives "Copy failedSystem.IO.IOException: ...".
            Log(sender, message + exception.ToString(), LogLevelType.Error);
        }

        public void Log(object sender, string message, LogLevelType type)
        {
            LogInner(sender, message, type);
        }

        /// <summary>
        /// Does nothing by default; only subclasses that override it change behaviour.
        /// </summary>
        public virtual void ChangeLogLevel(LogLevelType logLevel)
        {
        }

        protected abstract void LogInner(object sender, string message, LogLevelType type);
    }
}
