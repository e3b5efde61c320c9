/*
 * Defines event arguments that carry a return code, and a logger for one named component with a
 * shared static instance. GetLogSettings turns the logger's level and categories into strings.
 * ProcessLogSettings takes the settings entry whose component name matches, parses those strings
 * back into the level and categories, and then raises LoggingSettingsUpdatedEvent.
 */
using System;
using OneXLogger;
using calraLin.API;
using System.Collections.Generic;

namespace SparkManager
{ 
    public class ConfigurationEventArgs : EventArgs
    {
        public SparkManager.ReturnCode ReturnCode
        {
            get
            {
                return this.returnCode;
            }
        }

        private SparkManager.ReturnCode returnCode = SparkManager.ReturnCode.RC_FAILED;

        public ConfigurationEventArgs(SparkManager.ReturnCode returnCode)
        {
            this.returnCode = returnCode;
        }
    }

    public class APILogger : Logger<etSparkManagerLogCat>
    {
        /// <summary>
        /// Must stay above LoggerInstance: static initializers run in text order, and building
        /// LoggerInstance reads names for componentName.
        /// </summary>
        private static readonly LogComponentNames names = new LogComponentNames();

        public static readonly APILogger LoggerInstance = new APILogger(etSparkManagerLogCat.GENERAL);

        /// <summary>
        /// Written into GetLogSettings output and matched against incoming entries in
        /// ProcessLogSettings.
        /// </summary>
        private string componentName = names.SparkManager;

        /// <summary>
        /// Constructor - create logger
        /// </summary>
        public APILogger(etSparkManagerLogCat eDefaultLogCategory)
            : base(eDefaultLogCategory)
        {
        }

        // Fire this event to notify listeners about the new setting
        public delegate void LoggingSettingUpdated(LEVEL level, String[] categories);
        public event LoggingSettingUpdated LoggingSettingsUpdatedEvent;

        public string ComponentName { get => componentName; set => componentName = value; }

        /// <summary>
        /// To retrieve the logging settings of the log component
        /// </summary>
        public LoggerSettings GetLogSettings()
        {
            LoggerSettings eachLogComponentSetting = new LoggerSettings();
            eachLogComponentSetting.componentName = componentName;
            // Categories are stored as enum names, so ProcessLogSettings can parse them back with
            // Enum.Parse.
            eachLogComponentSetting.availableLogCategories = new string[AvailableLogCategories.Count];
            for (int i = 0; i < AvailableLogCategories.Count; i++)
            {
                eachLogComponentSetting.availableLogCategories[i] = AvailableLogCategories[i].ToString();
            }
            eachLogComponentSetting.selectedLogCategories = new string[SelectedLogCategories.Count];
            for (int i = 0; i < SelectedLogCategories.Count; i++)
            {
                eachLogComponentSetting.selectedLogCategories[i] = SelectedLogCategories[i].ToString();
            }
            // Converts by name, so the current level's name must also exist in LogLevel.TYPE, or
            // Enum.Parse throws ArgumentException.
            eachLogComponentSetting.selectedLogLevel =
                (LogLevel.TYPE)System.Enum.Parse(typeof(LogLevel.TYPE), LogFileInstance.LogLevel.ToString());
            return eachLogComponentSetting;
        }

        public void ProcessLogSettings(LoggerSettings[] loggerSettings)
        {
            List<LoggerSettings> settingsToProcess = new List<LoggerSettings>(loggerSettings);
            List<etSparkManagerLogCat> selectedLogCategory;
            List<String> selectedLogCategoryTextList;
            foreach (LoggerSettings logSetting in loggerSettings)
            {
                // Entries for other components are skipped. An entry with a null componentName
                // throws here.
                if (logSetting.componentName.Equals(componentName))
                {
                    // The level is applied before the categories are parsed, so a bad category
                    // name below leaves the new level set but the old categories in place.
                    LogFileInstance.LogLevel =
                        (LEVEL)System.Enum.Parse(typeof(LEVEL), logSetting.selectedLogLevel.ToString());
                    selectedLogCategory = new List<etSparkManagerLogCat>();
                    selectedLogCategoryTextList = new List<string>();
                    if (logSetting.selectedLogCategories != null)
                    {
                        foreach (string logCat in logSetting.selectedLogCategories)
                        {
                            // An unknown name throws, and no event is raised.
                            selectedLogCategory.Add(
                                (etSparkManagerLogCat)System.Enum.Parse(typeof(etSparkManagerLogCat), logCat));
                            selectedLogCategoryTextList.Add(logCat);
                        }
                        SelectedLogCategories = selectedLogCategory;
                    }
                    else
                    {
                        // A null category list clears the selection, and listeners then receive an
                        // empty array.
                        SelectedLogCategories.Clear();
                    }
                    if (LoggingSettingsUpdatedEvent != null)
                        LoggingSettingsUpdatedEvent(LogFileInstance.LogLevel, selectedLogCategoryTextList.ToArray());
                    // Only the first entry with a matching name is applied; later duplicates are
                    // ignored.
                    break;
                }
            }
        }
    }
}
