using System;
using System.Xml;
using System.Reflection;

namespace calraLin.API
{
    /// <summary>
    /// Base for protocol objects. Subclasses override SerializeProperties and
    /// DeserializeProperties; the readers below find elements by string search, not by parsing XML.
    /// </summary>
    public class XMLObject
    {
        virtual public void DeserializeProperties(string sXML)
        {
        }

        virtual public void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // One reflection writer serves every message and data type (see XMLFields).
            XMLFields.Write(this, xmlWriter);
        }

        /// <summary>
        /// Any two XMLObject instances compare equal here; derived classes compare their own
        /// fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is XMLObject))
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes the lower-case literals that GetBoolValue and GetElementAsBool read back.
        /// </summary>
        protected void WriteBoolElement(XmlTextWriter xmlWriter, string sName, bool bVal)
        {
            string sVal;
            if (bVal)
            {
                sVal = "true";
            }
            else
            {
                sVal = "false";
            }
            xmlWriter.WriteElementString(sName, sVal);
        }

        /// <summary>
        /// Converts a string value to bool. A value is true if it equals the string "true", otherwise the value is false.
        /// </summary>
        protected bool GetBoolValue(string sVal)
        {
            // Lower-casing makes "TRUE" read as true. A null argument throws
            // NullReferenceException.
            sVal = sVal.ToLower();
            if (sVal == "true")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the the text between two ">" and "</" characters.  
        /// If the left angle bracket is followed immediately by the name followed by a space, the text between the " " and ">" is ignored.
        /// </summary>
        protected string GetElement(string sInput, string sName)
        {
            // Returns "" both for a missing and for an empty element; use the bFound overload to
            // tell them apart.
            bool bFound = false;
            return GetElement(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Returns the the text between two ">" and "</" characters.  
        /// If the left angle bracket is followed immediately by the name followed by a space, the text between the " " and ">" is ignored.
        /// </summary>
        protected string GetElement(string sInput, string sName, ref bool bFound)
        {
            bFound = false;
            int nStartPos, nEndPos;
            // The first of "<name " and "<name>" matches a tag with or without attributes, but
            // not longer names, e.g. "id" does not match "<idList>".
            string sTarget = "<" + sName + " ";
            nStartPos = sInput.IndexOf(sTarget);
            int nPlainPos = sInput.IndexOf("<" + sName + ">");
            if (nStartPos == -1 || (nPlainPos != -1 && nPlainPos < nStartPos))
            {
                sTarget = "<" + sName + ">";
                nStartPos = sInput.IndexOf(sTarget);
                if (nStartPos == -1)
                {
                    return "";
                }
            }
            nEndPos = sInput.IndexOf('>', nStartPos);
            if (nEndPos == -1)
            {
                return "";
            }
            // A self-closing tag such as "<name />" yields "" with bFound left false.
            if (sInput[nEndPos - 1] == '/')
            {
                return "";
            }
            nStartPos = nEndPos + 1;
            sTarget = "</" + sName + ">";
            // Takes the first closing tag, so a nested element of the same name cuts the text
            // short.
            nEndPos = sInput.IndexOf(sTarget, nStartPos);
            if (nEndPos == -1)
            {
                return "";
            }
            bFound = true;
            string sRet = sInput.Substring(nStartPos, nEndPos - nStartPos);
            // 9 is the length of "<![CDATA[" and 12 adds "]]>", e.g. "<![CDATA[a<b]]>" (15 chars)
            // gives Substring(9, 3) = "a<b". CDATA text is not unescaped.
            if (sRet.StartsWith("<![CDATA"))
            {
                sRet = sRet.Substring(9, sRet.Length - 12);
            }
            else
            {
                sRet = UnescapeString(sRet);
            }

            return sRet;
        }

        /// <summary>
        /// Returns the the text between two ">" and "</" characters.  
        /// If the left angle bracket is followed immediately by the name followed by a space, the text between the " " and ">" is ignored.
        /// </summary>
        protected string GetElement(string sInput, string sName, ref int nMsgStartPos)
        {
            int nStartPos, nEndPos;
            string sTarget = "<" + sName + " ";
            nStartPos = sInput.IndexOf(sTarget, nMsgStartPos);
            int nPlainPos = sInput.IndexOf("<" + sName + ">", nMsgStartPos);
            if (nStartPos == -1 || (nPlainPos != -1 && nPlainPos < nStartPos))
            {
                sTarget = "<" + sName + ">";
                nStartPos = sInput.IndexOf(sTarget, nMsgStartPos);
            }
            if (nStartPos == -1)
            {
                return "";
            }
            nEndPos = sInput.IndexOf('>', nStartPos);
            if (nEndPos == -1)
            {
                return "";
            }
            if (sInput[nEndPos - 1] == '/')
            {
                return "";
            }
            nStartPos = nEndPos + 1;
            sTarget = "</" + sName + ">";
            nEndPos = sInput.IndexOf(sTarget, nStartPos);
            if (nEndPos == -1)
            {
                return "";
            }
            // The next search starts at "</name>", which cannot match "<name", so it finds the
            // following element.
            nMsgStartPos = nEndPos;
            string sRet = sInput.Substring(nStartPos, nEndPos - nStartPos);
            if (sRet.StartsWith("<![CDATA"))
            {
                sRet = sRet.Substring(9, sRet.Length - 12);
            }
            else
            {
                sRet = UnescapeString(sRet);
            }

            return sRet;
        }

        /// <summary>
        /// Converts the string returned by GetElement into a int.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns -1 upon error.</returns>
        protected int GetElementAsInt(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsInt(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Converts the string returned by GetElement into a int.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns -1 upon error.</returns>
        protected int GetElementAsInt(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sVal = GetElement(sInput, sName, ref bFound);
                if (bFound && sVal.Length > 0)
                {
                    return Convert.ToInt32(sVal);
                }
                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Converts the string returned by GetElement into a uint.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns 0 upon error.</returns>
        protected uint GetElementAsUInt(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsUInt(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Converts the string returned by GetElement into a uint.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns 0 upon error.</returns>
        protected uint GetElementAsUInt(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sVal = GetElement(sInput, sName, ref bFound);
                if (bFound && sVal.Length > 0)
                {
                    // Negative text such as "-1" overflows and returns 0.
                    return Convert.ToUInt32(sVal);
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts the string returned by GetElement into a long.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns 0 upon error.</returns>
        protected long GetElementAsLong(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsLong(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Converts the string returned by GetElement into a long.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns 0 upon error.</returns>
        protected long GetElementAsLong(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sVal = GetElement(sInput, sName, ref bFound);
                if (bFound && sVal.Length > 0)
                {
                    return Convert.ToInt64(sVal);
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts the string returned by GetElement into a ulong.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns 0 upon error.</returns>
        protected ulong GetElementAsULong(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsULong(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Converts the string returned by GetElement into a ulong.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns 0 upon error.</returns>
        protected ulong GetElementAsULong(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sVal = GetElement(sInput, sName, ref bFound);
                if (bFound && sVal.Length > 0)
                {
                    return Convert.ToUInt64(sVal);
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts the string returned by GetElement into a bool.  The return value is true if the string is "true", otherwise the return value is false.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns false upon error.</returns>
        protected bool GetElementAsBool(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsBool(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Converts the string returned by GetElement into a bool.  The return value is true if the string is "true", otherwise the return value is false.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns false upon error.</returns>
        protected bool GetElementAsBool(string sInput, string sName, ref bool bFound)
        {
            // No length check is needed: "" is simply not "true".
            try
            {
                string sVal = GetElement(sInput, sName, ref bFound);
                sVal = sVal.ToLower();
                if (sVal == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Converts the string returned by GetElement into a byte.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns 0 upon error.</returns>
        protected byte GetElementAsByte(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsByte(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Converts the string returned by GetElement into a byte.
        /// </summary>
        /// <param name="bFound">Output, true if the element and its corresponding positions were found.</param>
        /// <returns>Returns 0 upon error.</returns>
        protected byte GetElementAsByte(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sVal = GetElement(sInput, sName, ref bFound);
                if (bFound && sVal.Length > 0)
                {
                    // Values above 255, e.g. "256", overflow and return 0.
                    return Convert.ToByte(sVal);
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Replaces all of the escape sequences for reserved characters and returns the 
        /// result.
        /// </summary>
        protected string UnescapeString(string sInput)
        {
            string s = sInput;
            s = s.Replace("&lt;", "<");
            s = s.Replace("&gt;", ">");
            s = s.Replace("&quot;", "\"");
            // Last, so that "&amp;lt;" gives "&lt;" and is not read once more as "<".
            s = s.Replace("&amp;", "&");
            return s;
        }

        /// <summary>
        /// MemberwiseClone copies every field shallowly; then only public fields holding an
        /// XMLObject are replaced by their own DeepClone. Private fields and lists or arrays of
        /// XMLObject stay shared with the source.
        /// </summary>
        public virtual XMLObject DeepClone()
        {
            XMLObject obj = (XMLObject)MemberwiseClone();
            
            Type type = obj.GetType();
            FieldInfo[] fields = type.GetFields();

            foreach (FieldInfo field in fields)
            {
                object value = field.GetValue(this);
                if (value is XMLObject)
                { 
                    XMLObject xo = (XMLObject) value;
                    field.SetValue(obj, xo.DeepClone());
                }
            }
            return obj;
        }
    }
}
