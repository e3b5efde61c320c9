/*
 * Routes log text to two process-wide log files, one for the integrator and one for its API, and
 * converts their levels to and from the settings format exchanged with an external logger. Each
 * Logable method writes a timestamped line to the integrator log at its own fixed level. DebugLog
 * owns both LogFile instances; Start opens them as files in a single folder. Applying incoming
 * settings changes their levels and, for async updates, raises LogSettingsChanged.
 */
using System;

namespace calraLin.Utils
{
    public class Logable
    {
        public void LogMessage(String logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.NOTICE, logTxt);
        }

        public void LogDebug(String logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUG, logTxt);
        }

        public void LogError(String logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, logTxt);
        }

        public void Log(String logTxt)
        {
            // Writes at DEBUGH, the level that enabling DebugLoggingEnabled selects.
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUGH, logTxt);
        }
    }

    static class DebugLog
    {
        public delegate void LogSettingsChangedEvent();

        /// <summary>
        /// The log component name.
        /// </summary>
        public const string LOG_COMPONENT_NAME = "OutlookIntegrator";

        /// <summary>
        /// The log category of the integrator.
        /// </summary>
        public const string LOG_CATEGORY_OI = "onexc::oi";

        /// <summary>
        /// The log category of the API.
        /// </summary>
        public const string LOG_CATEGORY_OI_API = "onexc::oiapi";

        private static LogFile m_oiLog = new LogFile();

        private static LogFile m_apiLog = new LogFile();

        public static LogFile OI
        {
            get { return m_oiLog; }
        }

        public static LogFile API
        {
            get { return m_apiLog; }
        }

        public static bool DebugLoggingEnabled
        {
            get
            {
                // Reads only the integrator log's level, although the setter changes both logs.
                return (DebugLog.OI.Level > LogFile.LEVEL.DEBUG);
            }
            set
            {
                // Moves both logs together: DEBUGH when enabled, ERROR when disabled.
                if (value == true)
                {
                    DebugLog.OI.Level = LogFile.LEVEL.DEBUGH;
                    DebugLog.API.Level = LogFile.LEVEL.DEBUGH;
                }
                else
                {
                    DebugLog.OI.Level = LogFile.LEVEL.ERROR;
                    DebugLog.API.Level = LogFile.LEVEL.ERROR;
                }
            }
        }

        static public event LogSettingsChangedEvent LogSettingsChanged = null;

        static public void Start(String path, String backupPath)
        {
            // If either path is null, neither log is started.
            if(path != null && backupPath != null)
            {
                DebugLog.m_oiLog.Start(path + "\\OutlookIntegratorLog.txt", "Outlook Integrator Log", backupPath);
                DebugLog.m_apiLog.Start(path + "\\OutlookIntegratorAPILog.txt", "Outlook Integrator API Log", backupPath);
            }
        }

        static public void Stop()
        {
            DebugLog.m_oiLog.Stop();
            DebugLog.m_apiLog.Stop();
        }

        static public calraLin.API.LoggerSettings GetLoggerSettings()
        {
            calraLin.API.LoggerSettings settings = new calraLin.API.LoggerSettings();

            settings.componentName = LOG_COMPONENT_NAME;
            // The API level enum runs one above LogFile.LEVEL, so a LEVEL of 2 is sent as 3, and
            // ProcessLoggerSettings subtracts the 1 again. Only the integrator log's level is
            // reported.
            settings.selectedLogLevel = (calraLin.API.LogLevel.TYPE)((int)(DebugLog.m_oiLog.Level) + 1);

            String[] categories = new String[] { LOG_CATEGORY_OI, LOG_CATEGORY_OI_API };

            settings.availableLogCategories = categories;
            // Both categories are reported as available and as selected, and the two fields share
            // one array.
            settings.selectedLogCategories = categories;

            return settings;
        }

        static public void ProcessLoggerSettings(calraLin.API.LoggerSettings[] settings, bool async)
        {
            if (settings != null)
            {
                foreach (calraLin.API.LoggerSettings setting in settings)
                {                    
                    // Entries for other components are skipped. If several entries match, the last
                    // one processed sets the level.
                    if (setting.componentName.Equals(LOG_COMPONENT_NAME))
                    {
                        // Each selected category sets the level of its own log; unknown categories
                        // change nothing.
                        foreach(String category in setting.selectedLogCategories)
                        {
                            if (category.Equals(LOG_CATEGORY_OI))
                            {
                                DebugLog.m_oiLog.Level = (LogFile.LEVEL)((int)(setting.selectedLogLevel) - 1);
                            }
                            else if (category.Equals(LOG_CATEGORY_OI_API))
                            {
                                DebugLog.m_apiLog.Level = (LogFile.LEVEL)((int)(setting.selectedLogLevel) - 1);
                            }
                        }                        
                    }
                }

                // The event fires once, after every entry has been applied, even when none
                // matched. It fires only for async updates that have a subscriber.
                if(async == true && LogSettingsChanged != null)
                {
                    LogSettingsChanged();
                }
            }
        }
    }
}
