using System;
using ImprovedSetup.Core.CommonTypes.Logger;

namespace ImprovedSetup.Core.Logger.WindowsLogger
{
    public class ConsoleLogger : BaseLogger
    {
        /// <summary>
        /// Exception and Error go to standard error; the other levels go to standard output.
        /// </summary>
        protected override void LogInner(
            object sender,
            string message,
            LogLevelType entryType)
        {
            if (entryType == LogLevelType.Exception || entryType == LogLevelType.Error)
                Console.Error.WriteLine(message);
            else
                Console.WriteLine(message);
        }
    }
}
