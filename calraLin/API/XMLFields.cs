using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace calraLin.API
{
    /// <summary>
    /// The wire rules shared by all messages and data types. Public instance fields declared below
    /// XMLObject, BaseMessage, BaseRequest and BaseResponse are written in declaration order, each
    /// as a child element named as the field. Null values are skipped, and a bool "xxxSpecified"
    /// field is never written but, when false, leaves out the field "xxx". Lists repeat the
    /// element once per item, and a nested XMLObject writes its own fields by the same rules.
    /// </summary>
    public static class XMLFields
    {
        private static readonly Type[] s_baseTypes = { typeof(object), typeof(XMLObject), typeof(BaseMessage), typeof(BaseRequest), typeof(BaseResponse) };

        public static void Write(object obj, XmlTextWriter xmlWriter)
        {
            Type type = obj.GetType();
            foreach (FieldInfo fi in GetFields(type))
            {
                if (fi.FieldType == typeof(bool) && fi.Name.EndsWith("Specified"))
                {
                    continue;
                }
                FieldInfo spec = type.GetField(fi.Name + "Specified");
                if (spec != null && spec.FieldType == typeof(bool) && !(bool)spec.GetValue(obj))
                {
                    continue;
                }
                WriteValue(xmlWriter, fi.Name, fi.GetValue(obj));
            }
        }

        /// <summary>
        /// Base class fields first; within one class the metadata order is the declaration order.
        /// </summary>
        private static List<FieldInfo> GetFields(Type type)
        {
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; Array.IndexOf(s_baseTypes, t) < 0; t = t.BaseType)
            {
                FieldInfo[] own = t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                Array.Sort(own, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
                list.InsertRange(0, own);
            }
            return list;
        }

        private static void WriteValue(XmlTextWriter xmlWriter, string sName, object val)
        {
            if (val == null)
            {
                return;
            }
            if (val is string)
            {
                xmlWriter.WriteElementString(sName, (string)val);
            }
            else if (val is bool)
            {
                xmlWriter.WriteElementString(sName, (bool)val ? "true" : "false");
            }
            else if (val is XMLObject)
            {
                xmlWriter.WriteStartElement(sName);
                ((XMLObject)val).SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            else if (val is IEnumerable)
            {
                foreach (object item in (IEnumerable)val)
                {
                    WriteValue(xmlWriter, sName, item);
                }
            }
            else
            {
                // Enums give their member name, numbers the invariant form.
                xmlWriter.WriteElementString(sName, Convert.ToString(val, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// The raw (still escaped) content of each element named sName, in document order; "" for
        /// an empty or self-closing element. Like GetElement this is a plain text search.
        /// </summary>
        public static List<string> GetElements(string sXML, string sName)
        {
            List<string> list = new List<string>();
            int nPos = 0;
            while ((nPos = sXML.IndexOf("<" + sName, nPos)) >= 0)
            {
                int nAfter = nPos + sName.Length + 1;
                if (nAfter >= sXML.Length || " />\t\r\n".IndexOf(sXML[nAfter]) < 0)
                {
                    nPos = nAfter;
                    continue;
                }
                int nEnd = sXML.IndexOf('>', nPos);
                if (nEnd < 0)
                {
                    break;
                }
                if (sXML[nEnd - 1] == '/')
                {
                    list.Add("");
                    nPos = nEnd;
                    continue;
                }
                int nClose = sXML.IndexOf("</" + sName + ">", nEnd);
                if (nClose < 0)
                {
                    break;
                }
                list.Add(sXML.Substring(nEnd + 1, nClose - nEnd - 1));
                nPos = nClose + 1;
            }
            return list;
        }

        /// <summary>
        /// Text of each element named sName; never null.
        /// </summary>
        public static string[] GetStrings(string sXML, string sName)
        {
            return GetElements(sXML, sName).ConvertAll(s => Unescape(s)).ToArray();
        }

        /// <summary>
        /// One object per element named sName, each read by its own DeserializeProperties; never
        /// null.
        /// </summary>
        public static T[] GetObjects<T>(string sXML, string sName) where T : XMLObject, new()
        {
            return GetElements(sXML, sName).ConvertAll(s => { T obj = new T(); obj.DeserializeProperties(s); return obj; }).ToArray();
        }

        /// <summary>
        /// The first element named sName as an object, or null when there is none.
        /// </summary>
        public static T GetObject<T>(string sXML, string sName) where T : XMLObject, new()
        {
            T[] objs = GetObjects<T>(sXML, sName);
            return objs.Length > 0 ? objs[0] : null;
        }

        /// <summary>
        /// The member of that name (or number), else the default given.
        /// </summary>
        public static T GetEnum<T>(string sVal, T def) where T : struct
        {
            T val;
            if (Enum.TryParse(sVal, out val) && Enum.IsDefined(typeof(T), val))
            {
                return val;
            }
            return def;
        }

        public static string Unescape(string sVal)
        {
            if (sVal.StartsWith("<![CDATA[") && sVal.EndsWith("]]>"))
            {
                return sVal.Substring(9, sVal.Length - 12);
            }
            return sVal.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
        }
    }
}
