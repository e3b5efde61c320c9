// Stand-in for the maker's logging library (namespace OneXLogger), which cannot be had: a small
// working file logger with the members the engine link calls. Levels and categories filter; the
// file rolls over at FileSizeLimit (KB) keeping LogRollMaximumFiles old files in BackupPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace OneXLogger
{
    public enum LEVEL { NONE, ERROR, NOTICE, DEBUG, DEBUGH }

    public enum etLogWriteStyle { FLUSH, BUFFERED }

    public class LogComponentNames
    {
        public string SparkManager { get { return "SparkManager"; } }
    }

    public class LogFile
    {
        private readonly object m_lock = new object();
        private StreamWriter m_writer;

        public string ComponentTitle = "";
        public bool IsHeaderLogged;
        public bool IsThreadIdLogged;
        public etLogWriteStyle WriteStyle = etLogWriteStyle.FLUSH;
        public bool UseLogRolling;
        public int LogRollMaximumFiles = 1;
        public string BackupPath;
        public long FileSizeLimit = 2048;
        public LEVEL LogLevel = LEVEL.ERROR;
        public string FilePrefix = "";
        public string FilePath = "";

        public string FileName
        {
            get { return Path.Combine(FilePath ?? "", FilePrefix + ComponentTitle + ".log"); }
        }

        public void Open()
        {
            lock (m_lock)
            {
                if (m_writer != null)
                {
                    m_writer.Close();
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
                m_writer = new StreamWriter(FileName, true);
                m_writer.AutoFlush = WriteStyle == etLogWriteStyle.FLUSH;
                if (IsHeaderLogged)
                {
                    m_writer.WriteLine("==== " + ComponentTitle + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
        }

        public void Write(LEVEL level, string category, string text)
        {
            lock (m_lock)
            {
                if (m_writer == null || level == LEVEL.NONE || level > LogLevel)
                {
                    return;
                }
                m_writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + level + " " + category
                    + (IsThreadIdLogged ? " [" + Thread.CurrentThread.ManagedThreadId + "]" : "") + " " + text);
                if (UseLogRolling && m_writer.BaseStream.Length >= FileSizeLimit * 1024)
                {
                    Roll();
                }
            }
        }

        /// <summary>
        /// Moves the full file to FileName.1 (in BackupPath when set), shifting older ones up and
        /// dropping the oldest past LogRollMaximumFiles.
        /// </summary>
        private void Roll()
        {
            m_writer.Close();
            string baseName = Path.Combine(String.IsNullOrEmpty(BackupPath) ? Path.GetDirectoryName(Path.GetFullPath(FileName)) : BackupPath,
                                           Path.GetFileName(FileName));
            Directory.CreateDirectory(Path.GetDirectoryName(baseName));
            File.Delete(baseName + "." + LogRollMaximumFiles);
            for (int i = LogRollMaximumFiles - 1; i >= 1; i--)
            {
                if (File.Exists(baseName + "." + i))
                {
                    File.Move(baseName + "." + i, baseName + "." + (i + 1));
                }
            }
            File.Move(FileName, baseName + ".1");
            m_writer = new StreamWriter(FileName, false);
            m_writer.AutoFlush = WriteStyle == etLogWriteStyle.FLUSH;
        }
    }

    public class Logger<T> where T : struct
    {
        public static readonly LogFile LogFileInstance = new LogFile();
        public static List<T> SelectedLogCategories = new List<T>();
        public static List<T> AvailableLogCategories = new List<T>((T[])Enum.GetValues(typeof(T)));

        private readonly T m_defaultCategory;

        public Logger(T defaultCategory)
        {
            m_defaultCategory = defaultCategory;
        }

        public static void Initialize()
        {
            LogFileInstance.Open();
        }

        public void LogDebug(string format, params object[] args)
        {
            Log(LEVEL.DEBUG, format, args);
        }

        private void Log(LEVEL level, string format, object[] args)
        {
            if (SelectedLogCategories.Contains(m_defaultCategory))
            {
                LogFileInstance.Write(level, m_defaultCategory.ToString(), args.Length > 0 ? String.Format(format, args) : format);
            }
        }
    }
}
