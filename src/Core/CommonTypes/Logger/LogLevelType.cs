/*
 * Logging severities numbered from Exception at 1 up to Verbose at 5.
 */
namespace ImprovedSetup.Core.CommonTypes.Logger
{
    public enum LogLevelType
    {
        Exception = 1,
        Error,
        Warning,
        Information,
        Verbose,
    }
}
