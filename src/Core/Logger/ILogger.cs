/*
 * Defines the logging contract used by setup code: level-specific helpers, a generic Log taking a
 * LogLevelType, and ChangeLogLevel; sender identifies the calling object.
 */
using System;
using ImprovedSetup.Core.CommonTypes.Logger;

namespace ImprovedSetup.Core.Logger
{
    public interface ILogger
    {
        void LogVerbose(object sender, string message);

        void LogInformation(object sender, string message);

        void LogWarning(object sender, string message);

        void LogError(object sender, string message);

        void LogException(object sender, Exception exception);

        void LogException(object sender, string message, Exception exception);

        void Log(object sender, string message, LogLevelType type);

        void ChangeLogLevel(LogLevelType logLevel);
    }
}
