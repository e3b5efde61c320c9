/*
 * Writes a time-stamped text log that any thread may use. Start opens the file afresh,
 * WriteLineTimeStamp appends lines that pass the level filter, and Stop closes the file, all under
 * one lock on the shared writer.
 */
using System;
using System.IO;

namespace calraLin.Utils
{
    /// <summary>
    /// A text log: each line is written with a time stamp when its level is at or below Level.
    /// Start keeps a copy of the previous run's file in the backup folder.
    /// </summary>
    public class LogFile
    {
        /// <summary>
        /// Ordered from most to least severe, so a Level of DEBUG keeps ERROR, NOTICE and DEBUG
        /// lines but drops DEBUGH.
        /// </summary>
        public enum LEVEL { ERROR, NOTICE, DEBUG, DEBUGH }

        private LEVEL m_level = LEVEL.ERROR;
        private StreamWriter m_writer = null;
        private readonly Object m_lock = new Object();

        public LEVEL Level
        {
            get { return m_level; }
            set { m_level = value; }
        }

        public void Start(String fileName, String title, String backupPath)
        {
            lock (m_lock)
            {
                // Closing first lets Start be called again without leaving the old writer open.
                Stop();
                String dir = Path.GetDirectoryName(fileName);
                if (!String.IsNullOrEmpty(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (File.Exists(fileName))
                {
                    Directory.CreateDirectory(backupPath);
                    // The old log is copied before the new writer truncates it, replacing any
                    // earlier backup of the same name.
                    File.Copy(fileName, Path.Combine(backupPath, Path.GetFileName(fileName)), true);
                }
                m_writer = new StreamWriter(fileName, false);
                m_writer.AutoFlush = true;
                m_writer.WriteLine(title + " - " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        public void Stop()
        {
            lock (m_lock)
            {
                if (m_writer != null)
                {
                    m_writer.Close();
                    m_writer = null;
                }
            }
        }

        public void WriteLineTimeStamp(LEVEL level, String text)
        {
            lock (m_lock)
            {
                // Before Start or after Stop, lines are silently dropped.
                if (m_writer != null && level <= m_level)
                {
                    m_writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [" + level + "] " + text);
                }
            }
        }
    }
}
