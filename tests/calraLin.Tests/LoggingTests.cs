/*
 * Tests the file-based DebugLog and the APILogger directly, without the engine. It checks level
 * filtering in the written file, how LoggerSettings map to log file levels, and which settings
 * entry each logger applies. The assembly attribute below turns off test parallelization for the
 * whole test assembly, because these loggers hold static state that other test classes also
 * change.
 */
using System;
using System.IO;
using calraLin.API;
using calraLin.Utils;
using SparkManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace calraLin.Tests
{
    public class LoggingTests
    {
        static LoggerSettings Setting(string component, LogLevel.TYPE level, params string[] categories)
        {
            return new LoggerSettings { componentName = component, selectedLogLevel = level, selectedLogCategories = categories };
        }

        [Fact]
        public void DebugLogWritesOnlyUpToItsLevel()
        {
            // A fresh temporary directory means the log file holds only this test's lines.
            string dir = Path.Combine(Path.GetTempPath(), "oilog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            DebugLog.Start(dir, Path.Combine(dir, "Backup"));
            // With debug logging off, the error line is written and the debug line is dropped.
            // Turning it back on sets the API log to DEBUGH, as asserted next.
            DebugLog.DebugLoggingEnabled = false;
            Assert.False(DebugLog.DebugLoggingEnabled);
            new Logable().LogError("error line");
            new Logable().LogDebug("hidden line");
            DebugLog.DebugLoggingEnabled = true;
            Assert.Equal(LogFile.LEVEL.DEBUGH, DebugLog.API.Level);
            new Logable().Log("debugh line");
            DebugLog.Stop();
            // The file is read only after Stop, and is checked for both kept lines and the one
            // dropped line.
            string text = File.ReadAllText(Path.Combine(dir, "OutlookIntegratorLog.txt"));
            Assert.Contains("error line", text);
            Assert.DoesNotContain("hidden line", text);
            Assert.Contains("debugh line", text);
        }

        [Fact]
        public void LoggerSettingsAreOneLevelAboveTheLogFileAndOnlyAsyncUpdatesAreAnnounced()
        {
            DebugLog.OI.Level = LogFile.LEVEL.NOTICE;
            Assert.Equal(LogLevel.TYPE.NOTICE, DebugLog.GetLoggerSettings().selectedLogLevel);

            int told = 0;
            DebugLog.LogSettingsChangedEvent handler = () => told++;
            DebugLog.LogSettingsChanged += handler;
            try
            {
                // Entries for other components are ignored. The OI_API category changes only the
                // API log, so the OI level stays NOTICE. Passing false means the change is not
                // announced.
                DebugLog.ProcessLoggerSettings(new[] {
                    Setting("OtherComponent", LogLevel.TYPE.ERROR, DebugLog.LOG_CATEGORY_OI),
                    Setting(DebugLog.LOG_COMPONENT_NAME, LogLevel.TYPE.DEBUGH, DebugLog.LOG_CATEGORY_OI_API) }, false);
                Assert.Equal(LogFile.LEVEL.NOTICE, DebugLog.OI.Level);
                Assert.Equal(LogFile.LEVEL.DEBUGH, DebugLog.API.Level);
                Assert.Equal(0, told);

                // Passing true marks the update as pushed, so exactly one LogSettingsChanged is
                // raised.
                DebugLog.ProcessLoggerSettings(new[] { Setting(DebugLog.LOG_COMPONENT_NAME, LogLevel.TYPE.DEBUG, DebugLog.LOG_CATEGORY_OI) }, true);
                Assert.Equal(LogFile.LEVEL.DEBUG, DebugLog.OI.Level);
                Assert.Equal(1, told);
            }
            finally
            {
                DebugLog.LogSettingsChanged -= handler;
            }
        }

        [Fact]
        public void ApiLoggerAppliesTheFirstMatchingEntry()
        {
            APILogger logger = APILogger.LoggerInstance;
            string me = logger.ComponentName;
            // When several entries match this component, the first one wins: DEBUGH with GENERAL,
            // not the later NOTICE entry.
            logger.ProcessLogSettings(new[] {
                Setting("Other", LogLevel.TYPE.ERROR, "GENERAL"),
                Setting(me, LogLevel.TYPE.DEBUGH, "GENERAL"),
                Setting(me, LogLevel.TYPE.NOTICE) });
            LoggerSettings got = logger.GetLogSettings();
            Assert.Equal(LogLevel.TYPE.DEBUGH, got.selectedLogLevel);
            Assert.Equal(new[] { "GENERAL" }, got.selectedLogCategories);

            // An entry with no categories leaves an empty category list, not null.
            logger.ProcessLogSettings(new[] { new LoggerSettings { componentName = me, selectedLogLevel = LogLevel.TYPE.ERROR } });
            Assert.Empty(logger.GetLogSettings().selectedLogCategories);

            // An unknown category throws, but the test expects the NOTICE level from that same
            // entry to have been applied anyway.
            Assert.Throws<ArgumentException>(() => logger.ProcessLogSettings(new[] { Setting(me, LogLevel.TYPE.NOTICE, "NoSuchCategory") }));
            Assert.Equal(LogLevel.TYPE.NOTICE, logger.GetLogSettings().selectedLogLevel);
        }
    }
}
