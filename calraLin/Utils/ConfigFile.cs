/*
 * Holds the settings as an in-memory name-to-value map. Load fills the map from the XML file and
 * Save writes the whole map back, so values set with SetValue reach the disk only when Save is
 * called. The map is not locked, so calls are expected from one thread at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace calraLin.Utils
{
    /// <summary>
    /// Name/value settings kept in an XML file: &lt;Config&gt;&lt;Param name="..." value="..."/&gt;.
    /// A missing or unreadable file loads as empty; Save creates it.
    /// </summary>
    public class ConfigFile
    {
        private readonly String m_path;
        private readonly Dictionary<String, String> m_values = new Dictionary<String, String>();

        public ConfigFile(String path)
        {
            m_path = path;
        }

        public void Load()
        {
            // Cleared before reading, so a reload drops values set since the last Save, and a
            // missing file leaves the map empty.
            m_values.Clear();
            if (!File.Exists(m_path))
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(m_path);
                // Only Param elements count, at any depth under the root; a name seen twice keeps
                // its later value because the indexer overwrites.
                foreach (XmlElement param in doc.DocumentElement.GetElementsByTagName("Param"))
                {
                    m_values[param.GetAttribute("name")] = param.GetAttribute("value");
                }
            }
            catch (Exception e)
            {
                // A bad file is logged instead of thrown, and entries read before the error stay
                // in the map.
                DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, "ConfigFile.Load " + m_path + ": " + e.Message);
            }
        }

        public void Save()
        {
            String dir = Path.GetDirectoryName(m_path);
            // A bare file name has no directory part, so there is nothing to create.
            if (!String.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // The file is rebuilt from the map alone, so anything in it that Load did not read is
            // lost.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Config");
            doc.AppendChild(root);
            foreach (KeyValuePair<String, String> pair in m_values)
            {
                XmlElement param = doc.CreateElement("Param");
                param.SetAttribute("name", pair.Key);
                param.SetAttribute("value", pair.Value);
                root.AppendChild(param);
            }
            doc.Save(m_path);
        }

        /// <summary>
        /// Null when the name is not set.
        /// </summary>
        public String GetValue(String name)
        {
            String value;
            return m_values.TryGetValue(name, out value) ? value : null;
        }

        public void SetValue(String name, String value)
        {
            // Overwrites a name that is already set.
            m_values[name] = value;
        }
    }
}
