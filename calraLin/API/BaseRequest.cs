/*
 * Adds the client and request ids that tie a request to its reply, writing them ahead of the
 * reflected properties and reading them back by tag name. -1 marks an id as unset: clientId is
 * left out of the XML while it is -1, and a missing or unparsable element reads back as -1 because
 * GetElementAsInt returns that on failure.
 */
using System;
using System.Xml;
using System.IO;
using calraLin.Utils;

namespace calraLin.API
{
    public class BaseRequest : BaseMessage
    {
        public int clientId = -1;
        public int requestId = -1;

        /// <summary>
        /// Each new request takes a fresh id; Deserialize replaces it with the one received.
        /// </summary>
        public BaseRequest()
        {
            requestId = MsgId.Next();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is BaseRequest))
                return false;

            BaseRequest bm = (BaseRequest)obj;

            if (clientId == bm.clientId &&
                requestId == bm.requestId)
                return true;

            return false;
        }

        public static bool operator ==(BaseRequest lhs, BaseRequest rhs)
        {
            // Casting to object compares references, so these null checks do not call this
            // operator again and recurse.
            if ((object)lhs == null && (object)rhs == null)
            {
                return true;
            }

            if ((object)lhs == null || (object)rhs == null)
            {
                return false;
            }
            else
            {
                return lhs.Equals(rhs);
            }
        }

        public static bool operator !=(BaseRequest lhs, BaseRequest rhs)
        {
            return (!(lhs == rhs));
        }

        /// <summary>
        /// Taken from the two ids that Equals compares, so equal requests hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return clientId ^ requestId;
        }

        public override void Deserialize(string sXML)
        {
            clientId = GetElementAsInt(sXML, "clientId");
            requestId = GetElementAsInt(sXML, "requestId");

            DeserializeProperties(sXML);
        }

        public override void Serialize(XmlTextWriter xmlWriter)
        {
            // A null writer makes this a no-op rather than throwing.
            if (xmlWriter != null)
            {
                xmlWriter.WriteStartDocument();

                xmlWriter.WriteStartElement(null, this.GetType().Name, m_sSchemaName);
                // Example: clientId -1 writes only requestId; Deserialize then finds no clientId
                // element and sets -1 again, so the round trip keeps it unset.
                if (clientId != -1)
                {
                    xmlWriter.WriteElementString("clientId", Convert.ToString(this.clientId));
                }
                xmlWriter.WriteElementString("requestId", Convert.ToString(this.requestId));

                this.SerializeProperties(xmlWriter);

                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
            }
        }
    }
}
