/*
 * Root of the message hierarchy: Serialize wraps whatever SerializeProperties writes in one root
 * element named after the runtime type and qualified by m_sSchemaName, and Deserialize hands the
 * raw XML string to DeserializeProperties. Subclasses override both to put their own header fields
 * first.
 */
using System.Xml;
using calraLin.Utils;

namespace calraLin.API
{
    public class BaseMessage : XMLObject
    {
        public string m_sSchemaName = "http://www.galdevia.com/schemas/UISchema.xsd";

        public BaseMessage()
        {

        }

        public override bool Equals(object obj)
        {
            // Any two BaseMessage instances compare equal here; subclasses override this with
            // their own field checks.
            if (!(obj is BaseMessage))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        virtual public void Deserialize(string sXML)
        {
            DeserializeProperties(sXML);
        }

        virtual public void Serialize(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartDocument();

            xmlWriter.WriteStartElement(null, GetType().Name, m_sSchemaName);
            SerializeProperties(xmlWriter);

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
        }

        // This function to allow changing of schema name when needed to add new possible settings without increasing the version
        public void SetSchemaName(string SchemaName)
        {
            m_sSchemaName = SchemaName;
        }
    }
}
