using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

namespace calraLin
{
    /// <summary>
    /// Helpers for the data folder shared with the engine, phone number keys and process checks.
    /// </summary>
    static class Utility
    {
        /// <summary>
        /// The folder holding the add-in's settings, index and logs, and the engine's config.xml;
        /// created when missing.
        /// </summary>
        public static String GetDataDirectoryPath()
        {
            String path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\calraLin";
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The text of the first element called name in the XML file, or null when the file or the
        /// element is missing or the file cannot be read.
        /// </summary>
        public static String GetParameterValueFromFile(String fileName, String name)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return null;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                XmlNodeList nodes = doc.GetElementsByTagName(name);
                return nodes.Count > 0 ? nodes[0].InnerText.Trim() : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps only the digits of a number (of the user part of a URI), so "+1 (555) 123-4567"
        /// and "sip:15551234567@host" both give "15551234567". Null gives "".
        /// </summary>
        public static String FormatNumber(String number)
        {
            StringBuilder sb = new StringBuilder();
            if (number != null)
            {
                int at = number.IndexOf('@');
                foreach (char c in (at >= 0 ? number.Substring(0, at) : number))
                {
                    if (Char.IsDigit(c))
                    {
                        sb.Append(c);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The last Config.MinDigitsToMatch digits of a formatted number, the key the contact index
        /// is kept under; shorter numbers are their own key.
        /// </summary>
        public static String StripToMinimumDigits(String number)
        {
            int digits = calraLin.Utils.Config.MinDigitsToMatch;
            return number.Length > digits ? number.Substring(number.Length - digits) : number;
        }

        public static bool IsProcessRunning(String processName)
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }
    }
}
