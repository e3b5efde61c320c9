/*
 * Holds the add-in's settings as static properties backed by an XML settings file in the data
 * directory. It also reads TCP keep-alive values from a second file, config.xml, in the same
 * directory. The static constructor loads both, so the first use of any member triggers the load.
 * Each file-backed getter parses its stored string while its initialized flag is false, and falls
 * back to a built-in default when the value is missing or unparsable. Each setter updates the
 * field and writes the text into the loaded file, which reaches disk only through Save or a
 * reload; the remaining settings live only in memory.
 */
using System;
using System.Globalization;
using System.Windows;
using Microsoft.Win32;

namespace calraLin.Utils
{
    static class Config
    {
        const String CONFIG_FILE_NAME = "OutlookIntegratorConfig.xml";

        /// <summary>
        /// Null until LoadConfigFile runs; while it is null GetValue returns null and SetValue does
        /// nothing, so every getter yields its default.
        /// </summary>
        static ConfigFile m_configFile = null;

        /// <summary>
        /// Each file-backed setting pairs a key name, a field whose initial value is the default,
        /// and a flag that the getter checks before reading the file.
        /// </summary>
        static String PARAM_LOG_LEVEL = "LogLevel";
        static LogFile.LEVEL m_logLevel = LogFile.LEVEL.ERROR;
        static Boolean m_bLogLevelInitialized = false;

        static String PARAM_JOURNAL_INCOMING = "JournalIncoming";
        static Boolean m_bJournalIncoming = true;
        static Boolean m_bJournIncInitialized = false;

        static String PARAM_JOURNAL_OUTGOING = "JournalOutgoing";
        static Boolean m_bJournalOutgoing = true;
        static Boolean m_bJournOutInitialized = false;

        public static String PARAM_SHOW_CALL_TOAST = "ShowCallToast";
        public static Boolean m_bShowCallToast = true;
        public static Boolean m_bShowCallToastInitialized = false;

        static String PARAM_CALL_TOAST_DURATION = "CallToastDuration";
        static int m_callToastDuration = 15;
        static Boolean m_bCallToastDurationInitialized = false;

        const String PARAM_SHOW_CONTACT_POPUP = "ShowContactPopup";
        static Boolean m_bShowContactPopup = false;
        static Boolean m_bShowContactPopupInitialized = false;

        static String PARAM_USE_BEST_MATCH = "UseBestMatchContact";
        static Boolean m_bUseBestMatchContact = true;
        static Boolean m_bUseBestMatchContactInitialized = false;

        static String PARAM_MIN_DIGITS_TO_MATCH = "MinDigitsToMatch";
        static int m_minDigitsToMatch = 4;
        static Boolean m_bMinDigitsToMatchInitialized = false;

        static String PARAM_LAST_INDEX = "LastIndex";
        /// <summary>
        /// Starts as the moment the class is initialized; the getter also falls back to the current
        /// time whenever the stored text fails to parse.
        /// </summary>
        static DateTime m_lastIndex = DateTime.Now;
        static Boolean m_bLastIndexInitialized = false;

        static String PARAM_REINDEX_DURATION = "ReIndexDuration";
        static int m_reIndexDuration = 10;
        static Boolean m_bReIndexDurationInitialized = false;

        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE that ApplicationPath opens to find the add-in's
        /// Manifest value.
        /// </summary>
        const String IO_REG_KEY = @"SOFTWARE\Microsoft\Office\Outlook\Addins\calraLin";

        static String PARAM_APPLICATION_VERSION = "ApplicationVersion";
        static String m_sAppVersion = "0.0.0.0";
        static Boolean m_bAppVersionInitialized = false;

        const String m_sHelpFile = "IntegratorforOutlook.chm";

        const string TCP_KEEP_ALIVE_TIME = "TcpKeepAliveTime";
        const int TCP_KEEP_ALIVE_TIME_DEF_VAL = 60 * 1000;  //60 secs default value - MilliSesconds
        const string TCP_KEEP_ALIVE_INTERVAL = "TcpKeepAliveInterval";
        const int TCP_KEEP_ALIVE_INTERVAL_DEF_VAL = 10 * 1000; //10 secs default value //MIlliSeconds
        const string TCP_KEEP_ALIVE_STATUS = "TcpKeepAliveStatus";
        const Boolean TCP_KEEP_ALIVE_STATUS_DEF_VAL = true; 

        const String OUTLOOK_INTEGRATOR_VERSION = "R6.1-SP10";

        /// <summary>
        /// These two flags and the keep-alive values below are kept in memory only; their setters
        /// never call SetValue.
        /// </summary>
        static Boolean userEnableOutlook = false;  // by default it is disabled
        static Boolean enablePopupAlerts = false; // by default it is disabled
        static int tcpKeepAliveTime = TCP_KEEP_ALIVE_TIME_DEF_VAL;
        static int tcpKeepAliveInterval = TCP_KEEP_ALIVE_INTERVAL_DEF_VAL;
        static Boolean tcpKeepAliveStatus = TCP_KEEP_ALIVE_STATUS_DEF_VAL;

        /// <summary>
        /// Runs Initialize before the first access to any Config member; an exception thrown there
        /// surfaces as a TypeInitializationException on every later use of the class.
        /// </summary>
        static Config()
        {
            Initialize();
        }

        /// <summary>
        /// Loads the settings file first, then reads each keep-alive parameter from config.xml. A
        /// parameter that is absent (null) leaves the current value untouched, while one that fails
        /// to parse is logged and reset to its default.
        /// </summary>
        public static void Initialize()
        {
            String fileName = Utility.GetDataDirectoryPath() + "\\" + CONFIG_FILE_NAME;
            Initialize(fileName);

            String oneXCConfigFilePath = Utility.GetDataDirectoryPath() + "\\config.xml";

            String strParamValue = Utility.GetParameterValueFromFile(oneXCConfigFilePath, TCP_KEEP_ALIVE_TIME);
            if (strParamValue != null)
            {
                try
                {
                    // config.xml gives seconds and the property holds milliseconds: a stored 30
                    // becomes 30000.
                    TcpKeepAliveTime = Int32.Parse(strParamValue) * 1000;
                }
                catch (Exception e)
                {
                    DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, e.Message);
                    TcpKeepAliveTime = TCP_KEEP_ALIVE_TIME_DEF_VAL;
                }

                strParamValue = null;
            }

            strParamValue = Utility.GetParameterValueFromFile(oneXCConfigFilePath, TCP_KEEP_ALIVE_INTERVAL);
            if (strParamValue != null)
            {
                try
                {
                    // Same seconds-to-milliseconds conversion: a stored 5 gives an interval of
                    // 5000.
                    TcpKeepAliveInterval = Int32.Parse(strParamValue) * 1000;
                }
                catch (Exception e)
                {
                    DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, e.Message);
                    TcpKeepAliveInterval = TCP_KEEP_ALIVE_INTERVAL_DEF_VAL;
                }

                strParamValue = null;
            }

            strParamValue = Utility.GetParameterValueFromFile(oneXCConfigFilePath, TCP_KEEP_ALIVE_STATUS);
            if (strParamValue != null)
            {
                try
                {
                    // Only the integer 1 turns keep-alive on; 0 or 2 turn it off, and text such as
                    // true fails to parse, so the catch block restores the default, which is on.
                    TcpKeepAliveStatus = (Int32.Parse(strParamValue) == 1);
                }
                catch (Exception e)
                {
                    DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, e.Message);
                    TcpKeepAliveStatus = TCP_KEEP_ALIVE_STATUS_DEF_VAL;
                }
            }
        }

        /// <summary>
        /// Can be called again to switch to another file; LoadConfigFile saves the current one
        /// first.
        /// </summary>
        public static void Initialize(String filePath)
        {
            LoadConfigFile(filePath);
        }

        public static void Save()
        {
            SaveConfigFile();
        }


        /// <summary>
        /// Saves any file already loaded before replacing it, so changes made through SetValue are
        /// written out rather than lost; the new file is then read in.
        /// </summary>
        static void LoadConfigFile(String filePath)
        {
            if (m_configFile != null)
            {
                m_configFile.Save();
                m_configFile = null;
            }

            m_configFile = new ConfigFile(filePath);
            m_configFile.Load();
        }
        /// <summary>
        /// Does nothing when no file has been loaded, so setters used before loading leave nothing
        /// to save.
        /// </summary>
        static void SaveConfigFile()
        {
            if (m_configFile != null)
            {
                m_configFile.Save();
            }
        }

        /// <summary>
        /// Returns null when no file is loaded; the parsing getters treat null like any unparsable
        /// text and use their defaults.
        /// </summary>
        static String GetValue(String name)
        {
            String val = null;

            if (m_configFile != null)
            {
                val = m_configFile.GetValue(name);
            }
            return val;
        }

        static void SetValue(String name, String value)
        {
            if (m_configFile != null)
            {
                m_configFile.SetValue(name, value);
            }
        }

        public static LogFile.LEVEL LogLevel
        {
            get
            {
                if (!m_bLogLevelInitialized)
                {
                    String val = GetValue(PARAM_LOG_LEVEL);
                
                    int valInt;

                    // TryParse fails on null or non-numeric text and the current level stays; any
                    // integer is cast to the enum, even one that names no defined level.
                    if (Int32.TryParse(val, out valInt))
                    {
                        m_logLevel = (LogFile.LEVEL)valInt;
                    }
                }
                return m_logLevel;
            }

            set
            {
                m_logLevel = value;
                SetValue(PARAM_LOG_LEVEL, ((int)m_logLevel).ToString());
            }
        }

        ///Journal settings
        public static Boolean JournalIncoming
        {
            get
            {
                if (!m_bJournIncInitialized)
                {
                    String val = GetValue(PARAM_JOURNAL_INCOMING);
                    // On failure TryParse writes false into the out field, so this explicit reset
                    // is what restores the default of true.
                    if( !Boolean.TryParse(val, out m_bJournalIncoming) )
                    {
                        m_bJournalIncoming = true;
                    }
                }
                return m_bJournalIncoming;
            }

            set
            {
                m_bJournalIncoming = value;
                // Stored as True or False, which Boolean.TryParse reads back regardless of case.
                SetValue(PARAM_JOURNAL_INCOMING, value.ToString());
            }
        }

        public static Boolean JournalOutgoing
        {
            get
            {
                if (!m_bJournOutInitialized)
                {
                    String val = GetValue(PARAM_JOURNAL_OUTGOING);
                    if (!Boolean.TryParse(val, out m_bJournalOutgoing))
                    {
                        m_bJournalOutgoing = true;
                    }
                }
                return m_bJournalOutgoing;
            }

            set
            {
                m_bJournalOutgoing = value;
                SetValue(PARAM_JOURNAL_OUTGOING, value.ToString());
            }
        }

        ///Call Toast
        public static Boolean ShowCallToast
        {
            get
            {
                if (!m_bShowCallToastInitialized)
                {
                    String val = GetValue(PARAM_SHOW_CALL_TOAST);
                    if (!Boolean.TryParse(val, out m_bShowCallToast))
                    {
                        m_bShowCallToast = true;
                    }
                }

                return m_bShowCallToast;
            }

            set
            {
                m_bShowCallToast = value;
                SetValue(PARAM_SHOW_CALL_TOAST, value.ToString());
            }
        }

        public static int CallToastDuration
        {
            get
            {
                if (!m_bCallToastDurationInitialized)
                {
                    String val = GetValue(PARAM_CALL_TOAST_DURATION);
                    // A failed parse leaves 0 in the field, hence the reset to the default of 15.
                    if (!Int32.TryParse(val, out m_callToastDuration))
                    {
                        m_callToastDuration = 15;
                    }
                }

                return m_callToastDuration;
            }

            set
            {
                m_callToastDuration = value;
                SetValue(PARAM_CALL_TOAST_DURATION, value.ToString());
            }
        }

        /// Call Info popup
        public static Boolean ShowContactPopup
        {
            get
            {
                if (!m_bShowContactPopupInitialized)
                {
                    String val = GetValue(PARAM_SHOW_CONTACT_POPUP);
                    if (!Boolean.TryParse(val, out m_bShowContactPopup))
                    {
                        m_bShowContactPopup = false;
                    }
                }

                return m_bShowContactPopup;
            }

            set
            {
                m_bShowContactPopup = value;
                SetValue(PARAM_SHOW_CONTACT_POPUP, value.ToString());
            }
        }

        /// Best match contacts
        public static Boolean UseBestMatchContact
        {
            get
            {
                if (!m_bUseBestMatchContactInitialized)
                {
                    String val = GetValue(PARAM_USE_BEST_MATCH);
                    if (!Boolean.TryParse(val, out m_bUseBestMatchContact))
                    {
                        m_bUseBestMatchContact = true;
                    }
                }

                return m_bUseBestMatchContact;
            }

            set
            {
                m_bUseBestMatchContact = value;
                SetValue(PARAM_USE_BEST_MATCH, value.ToString());
            }
        }

        public static int MinDigitsToMatch
        {
            get
            {
                if (!m_bMinDigitsToMatchInitialized)
                {
                    String val = GetValue(PARAM_MIN_DIGITS_TO_MATCH);

                    // A failed parse leaves 0 here; the reset restores the default of 4.
                    if (!Int32.TryParse(val, out m_minDigitsToMatch))
                    {
                        m_minDigitsToMatch = 4;
                    }
                }

                return m_minDigitsToMatch;
            }

            set
            {
                m_minDigitsToMatch = value;
                SetValue(PARAM_MIN_DIGITS_TO_MATCH, value.ToString());
            }
        }

        //Last re-index time
        public static DateTime LastIndex
        {
            get
            {
                if (!m_bLastIndexInitialized)
                {
                    // Parsed with the invariant culture to match the setter, so text written under
                    // one regional setting reads back under another.
                    Boolean result = DateTime.TryParse(GetValue(PARAM_LAST_INDEX), 
                                                       CultureInfo.InvariantCulture.DateTimeFormat, 
                                                       System.Globalization.DateTimeStyles.None, 
                                                       out m_lastIndex);
                    if (!result)
                    {
                        m_lastIndex = DateTime.Now; //Not valid, default to now
                    }
                }

                return m_lastIndex;
            }

            set
            {
                m_lastIndex = value;
                // Written in the invariant culture's general format, month before day with a
                // 24-hour time, which the getter parses back.
                SetValue(PARAM_LAST_INDEX, value.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// re-index delay duration
        public static int ReIndexDuration
        {
            get
            {
                if (!m_bReIndexDurationInitialized)
                {
                    String val = GetValue(PARAM_REINDEX_DURATION);

                    // A failed parse leaves 0, so the default of 10 is set back explicitly.
                    if (!Int32.TryParse(val, out m_reIndexDuration))
                    {
                        m_reIndexDuration = 10;
                    }
                }

                return m_reIndexDuration;
            }

            set
            {
                m_reIndexDuration = value;
                SetValue(PARAM_REINDEX_DURATION, value.ToString());
                // Assigning the duration also restarts the contact manager's re-index timer, so
                // this setter has an effect beyond the settings file.
                ContactManager.Instance.StartReIndexTimer();
            }
        }

        /// <summary>
        /// Reads the Manifest path from the add-in's registry key and cuts it at the last
        /// backslash, returning the folder without a trailing separator: folder\file.manifest gives
        /// folder. The registry is read again on every access.
        /// </summary>
        public static String ApplicationPath
        {
            get
            {
                RegistryKey rk = null;
                rk = Registry.LocalMachine.OpenSubKey(IO_REG_KEY);

                // The as cast yields null when the value is absent or not a string, and the next
                // lines then throw a NullReferenceException.
                String manifestFilePath = rk.GetValue("Manifest") as string;
                rk.Close();

                // With no backslash LastIndexOf returns -1, and Substring then throws
                // ArgumentOutOfRangeException.
                int lastSlash = manifestFilePath.LastIndexOf(@"\");
                return manifestFilePath.Substring(0, lastSlash);
                
            }
        }

        public static String HelpFile
        {
            get
            {
                return ApplicationPath + "\\" + m_sHelpFile;
            }
        }

        public static String ApplicationVersion
        {
            get
            {
                if (!m_bAppVersionInitialized)
                {
                    String val = GetValue(PARAM_APPLICATION_VERSION);
                    if (val != null)
                    {
                        m_sAppVersion = val;
                    }
                }

                return m_sAppVersion;
            }
            set
            {
                m_sAppVersion = value;
                SetValue(PARAM_APPLICATION_VERSION, value);
            }
        }

        public static String OutlookIntegratorVersion
        {
            get
            {
                return OUTLOOK_INTEGRATOR_VERSION;
            }
        }

        public static Boolean UserEnableOutlook
        {
            get
            {
                return userEnableOutlook;
            }
            set
            {
                userEnableOutlook = value;
            }
        }

        public static Boolean EnablePopupAlerts
        {
            get
            {
                return enablePopupAlerts;
            }
            set
            {
                enablePopupAlerts = value;
            }
        }

        /// <summary>
        /// Holds milliseconds, filled from config.xml during Initialize and never written back to
        /// either file.
        /// </summary>
        public static int TcpKeepAliveTime
        {
            get
            {
                return tcpKeepAliveTime;
            }
            set
            {
                tcpKeepAliveTime = value;
            }
        }

        public static int TcpKeepAliveInterval
        {
            get
            {
                return tcpKeepAliveInterval;
            }
            set
            {
                tcpKeepAliveInterval = value;
            }
        }

        public static Boolean TcpKeepAliveStatus
        {
            get
            {
                return tcpKeepAliveStatus;
            }
            set
            {
                tcpKeepAliveStatus = value;
            }
        }
    }
}
