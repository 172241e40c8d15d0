using System;
using ImprovedSetup.Core.CommonTypes.Logger;

namespace ImprovedSetup.Core.Logger.WindowsLogger
{
    public class ConsoleLogger : BaseLogger
    {
        /// <summary>
        /// Only Error goes to standard error; Exception-level messages still go to standard output.
        /// </summary>
        protected override void LogInner(
            object sender,
            string message,
            LogLevelType entryType)
        {
            if (entryType == LogLevelType.Error)
                Console.Error.WriteLine(message);
            else
                Console.WriteLine(message);
        }
    }
}
