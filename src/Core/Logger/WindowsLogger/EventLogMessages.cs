/*
 * Builds fixed-layout exception strings for logging; serials are zero-padded to eight digits by
 * the D8 format, so serial 42 prints as 00000042. The trace variant adds a local timestamp after
 * the serial, and the plain-text variant has neither serial nor location.
 */
using System;

namespace ImprovedSetup.Core.Logger.WindowsLogger
{
    public static class EventLogMessages
    {
        private static string DateTimeFormat
        {
            // HH is the 24-hour clock, so 14:05 and 02:05 print apart.
            get { return "yyyy-MMM-dd HH:mm:ss.fff"; }
        }

        private static string TraceException
        {
            // Seven placeholders, filled in order by serial, timestamp, message, source, fileName,
            // lineNumber and stack trace; fileName is followed by lineNumber in parentheses.
            get { return "{0} {1} Exception. Message: '{2}' Source: '{3}' {4}({5}) Stack trace: {6}"; }
        }

        private static string LogException
        {
            get { return "{0} Exception. Message: '{1}' Source: '{2}' {3}({4}) Stack trace: {5}"; }
        }

        private static string ExceptionText
        {
            get { return "Exception. Message: '{0}' Source: '{1}' Stack trace: {2}"; }
        }

        public static string GetLoggerExceptionMessage(int logSerial, Exception e, string fileName, string lineNumber)
        {
            return string.Format(LogException, logSerial.ToString("D8"), e.Message, e.Source, fileName, lineNumber,
                e.StackTrace);
        }

        public static string GetTraceExceptionMessage(int traceSerial, Exception ex, string fileName, string lineNumber)
        {
            // DateTime.Now gives local time, and MMM uses the current culture's abbreviated month
            // name.
            return string.Format(TraceException, traceSerial.ToString("D8"), DateTime.Now.ToString(DateTimeFormat),
                ex.Message, ex.Source, fileName, lineNumber, ex.StackTrace);
        }

        public static string GetExceptionText(Exception e)
        {
            return string.Format(ExceptionText, e.Message, e.Source, e.StackTrace);
        }
    }
}
