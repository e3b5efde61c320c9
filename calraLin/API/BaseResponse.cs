/*
 * Carries the result of a request: the client and request ids it answers, a numeric status and a
 * reason text, written as header elements before the reflected properties and parsed back by tag
 * name. Equality uses these four header values and ignores any other fields.
 */
using System;
using System.Xml;
using System.IO;
using calraLin.Utils;

namespace calraLin.API
{
    public class BaseResponse : BaseMessage
	{
        public int clientId = -1;
        public int requestId = -1;
        /// <summary>
        /// Defaults to 0 on a new response, but Deserialize sets -1 when the element is missing or
        /// not a number.
        /// </summary>
        public int statusCode = 0;
        public string reason;

        public override bool Equals(object obj)
        {
            if (!(obj is BaseResponse))
                return false;

            BaseResponse bm = (BaseResponse)obj;

            if (clientId == bm.clientId &&
                requestId == bm.requestId &&
                statusCode == bm.statusCode &&
                reason == bm.reason)
                return true;

            return false;
        }

        public static bool operator ==(BaseResponse lhs, BaseResponse rhs)
        {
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

        public static bool operator !=(BaseResponse lhs, BaseResponse rhs)
        {
            return (!(lhs == rhs));
        }

        /// <summary>
        /// Taken from the numbers that Equals compares, so equal responses hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // reason is left out, so responses differing only in reason share a hash and Equals
            // tells them apart.
            return clientId ^ requestId ^ statusCode;
        }

		public override void Deserialize(string sXML)
		{
			clientId = GetElementAsInt(sXML, "clientId");
			requestId = GetElementAsInt(sXML, "requestId");
			statusCode = GetElementAsInt(sXML, "statusCode");
			// GetElement yields an empty string, not null, when reason is absent or written as an
			// empty element.
			reason = GetElement(sXML, "reason");
			DeserializeProperties(sXML);
		}

		public override void Serialize(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteStartDocument();

            xmlWriter.WriteStartElement(null, GetType().Name, m_sSchemaName);
            // clientId is skipped while -1, but requestId, statusCode and reason are always
            // written.
            if (clientId != -1)
            {
                xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
            }
			xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
			xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
			xmlWriter.WriteElementString("reason", reason);

			SerializeProperties(xmlWriter);

			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndDocument();
		}
	}
}
