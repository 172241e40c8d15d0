/*
 * Tests the file, console and factory loggers and the event log message format. FileLogger writes
 * tab-separated lines ending in sender type, level and message. ConsoleLogger sends Error and
 * Exception to standard error and the rest to standard output. The factory logger writes to a
 * file-backed event log that Mono keeps in a temp folder. Because these tests swap process-wide
 * state, the assembly attribute runs them one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ImprovedSetup.Core.Logger.WindowsLogger;
using Xunit;

// The tests change the registry, ServicePointManager, the console and the environment, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImprovedSetup.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void FileLoggerCreatesItsFolderAndAppendsOneLinePerMessage()
        {
            // A fresh GUID folder keeps runs apart and is deleted in finally; its logs subfolder
            // does not exist yet, which is what the constructor must create.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string path = Path.Combine(folder, "logs", "setup.log");
            try
            {
                FileLogger logger = new FileLogger(path);
                Assert.True(Directory.Exists(Path.GetDirectoryName(path)));

                logger.LogWarning(this, "first");
                logger.LogInformation(this, "second");

                string[] lines = File.ReadAllLines(path);
                Assert.Equal(2, lines.Length);
                // EndsWith leaves unchecked whatever comes before the first tab.
                Assert.EndsWith("\t" + typeof(LoggerTests).FullName + "\tWarning\tfirst", lines[0]);
                Assert.EndsWith("\t" + typeof(LoggerTests).FullName + "\tInformation\tsecond", lines[1]);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ConsoleLoggerPutsErrorAndExceptionOnStandardError()
        {
            // The original writers are restored in finally, so a failed assert cannot leave later
            // tests writing into these StringWriters.
            TextWriter output = Console.Out, error = Console.Error;
            StringWriter newOutput = new StringWriter(), newError = new StringWriter();
            Console.SetOut(newOutput);
            Console.SetError(newError);
            try
            {
                ConsoleLogger logger = new ConsoleLogger();
                logger.LogError(this, "error");
                logger.Log(this, "exception", Core.CommonTypes.Logger.LogLevelType.Exception);
                logger.LogWarning(this, "warning");
                logger.LogVerbose(this, "verbose");
            }
            finally
            {
                Console.SetOut(output);
                Console.SetError(error);
            }

            // Only Error and Exception reach standard error; Verbose goes to standard output
            // together with Warning.
            Assert.Equal(new[] { "error", "exception" }, Lines(newError));
            Assert.Equal(new[] { "warning", "verbose" }, Lines(newOutput));
        }

        [Fact]
        public void FactoryLoggerWritesMappedEntriesToTheSetupEventLog()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            // Mono's "local:" event log type stores entries as files under the given folder, so
            // the test starts from an empty log. The previous value is put back in finally, and a
            // null value removes the variable.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + folder);
            try
            {
                var logger = LoggerFactory.Create();
                logger.Log(this, "exception", Core.CommonTypes.Logger.LogLevelType.Exception);
                logger.LogError(this, "error");
                logger.LogWarning(this, "warning");
                logger.LogInformation(this, "information");
                logger.LogVerbose(this, "verbose");

                // "." is the local machine; this confirms the source is registered to the AASetup
                // log.
                Assert.Equal("AASetup", EventLog.LogNameFromSourceName("AASetupLogger", "."));
                using (EventLog log = new EventLog("AASetup"))
                {
                    // Sorting by Index restores write order, and the messages are trimmed so only
                    // their text is compared.
                    var entries = log.Entries.Cast<EventLogEntry>().OrderBy(e => e.Index).ToArray();
                    Assert.All(entries, e => Assert.Equal("AASetupLogger", e.Source));
                    Assert.Equal(new[] { "exception", "error", "warning", "information", "verbose" }, entries.Select(e => e.Message.Trim()));
                    // Exception and Error both map to Error, and Verbose falls to Information.
                    // This is the same mapping as EventLogger.GetEntryType.
                    Assert.Equal(new[] { EventLogEntryType.Error, EventLogEntryType.Error, EventLogEntryType.Warning, EventLogEntryType.Information, EventLogEntryType.Information },
                        entries.Select(e => e.EntryType).ToArray());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EventLogMessagesPadTheSerialAndStampOnA24HourClock()
        {
            // The exception is really thrown and caught so that its Source and stack trace are
            // filled, as in a logged failure.
            Exception exception;
            try
            {
                throw new InvalidOperationException("broken");
            }
            catch (InvalidOperationException e)
            {
                exception = e;
            }

            // The serial is padded to eight digits, so 42 becomes "00000042".
            Assert.StartsWith("00000042 Exception. Message: 'broken' Source: ", EventLogMessages.GetLoggerExceptionMessage(42, exception, "File.cs", "7"));

            string trace = EventLogMessages.GetTraceExceptionMessage(7, exception, "File.cs", "7");
            // The stamp starts after the eight-digit serial and a space, at index 9. It is 24
            // characters long: 4+1+3+1+2+1+2+1+2+1+2+1+3. HH means an afternoon stamp such as
            // 15:04 parses, which a 12-hour stamp would not.
            DateTime stamp = DateTime.ParseExact(trace.Substring(9, 24), "yyyy-MMM-dd HH:mm:ss.fff", null);
            Assert.StartsWith("00000007 ", trace);
            // The stamp is local time and must fall within the last minute.
            Assert.InRange(DateTime.Now - stamp, TimeSpan.Zero, TimeSpan.FromMinutes(1));
        }

        /// <summary>
        /// Empty entries are dropped, so the trailing newline adds no empty last line.
        /// </summary>
        private static string[] Lines(StringWriter writer)
        {
            return writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
