/*
 * Plain field classes and enums that the messages nest. XMLFields writes each public field as a
 * child element. In this group only Parameter, RemoteUser and CallHistoryData read their fields
 * back here, each from the inner XML of one element. Enum members travel as their names, so those
 * names are the wire vocabulary.
 */
namespace calraLin.API
{
    // Data types carried inside messages. They have no serialization code of their own: the
    // reflection writer of XMLObject writes their public fields (see XMLFields).

    public class ASTFeature : XMLObject { public string fnu; public string address; public ASTFeatureAttribute[] attributeList; }
    /// <summary>
    /// With no public fields, an attribute goes out as an element without children, and
    /// attributeList repeats one such element per item.
    /// </summary>
    public class ASTFeatureAttribute : XMLObject { }

    /// <summary>
    /// id is an int, so it is always written, 0 included; a null details is left out, and
    /// numberList repeats a numberList element per ContactNumber, each holding its own data
    /// element.
    /// </summary>
    public class Contact : XMLObject
    {
        public int id;
        public string firstName;
        public string lastName;
        public string displayName;
        public string group;
        public ContactDetails details;
        public ContactNumber[] numberList;
    }

    /// <summary>
    /// All fields are strings, so only those that are set go out; a details object with every field
    /// null still writes an empty details element.
    /// </summary>
    public class ContactDetails : XMLObject
    {
        public string company;
        public string street;
        public string city;
        public string state;
        public string zipCode;
        public string country;
        public string middleInitials;
        public string nickName;
    }

    public class ContactNumber : XMLObject { public string data; }

    public class UserAddress : XMLObject { public string id; public string addressString; public string label; }
    public class UserACLEntry : XMLObject { public string id; public string accessName; public string accessLevel; public string watcherUserId; public string watcherUserURI; }

    public class PersonPresence : XMLObject { public string status; public string note; public string systemMessage; }
    public class DevicePresence : XMLObject { }
    public class PresenceData : XMLObject { }

    public class Property : XMLObject { }
    public class SearchDirectory : XMLObject { }
    public class InstantMessage : XMLObject { }

    /// <summary>
    /// One named setting, e.g. &lt;data&gt;&lt;name&gt;..&lt;/name&gt;&lt;value&gt;..&lt;/value&gt;&lt;/data&gt;.
    /// </summary>
    public class Parameter : XMLObject
    {
        public string name;
        public string value;

        /// <summary>
        /// sXML is the content inside one data element, as GetObjects passes it, so name and value
        /// are looked up among that element's children.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            name = GetElement(sXML, "name");
            value = GetElement(sXML, "value");
        }
    }

    public class RemoteUser : XMLObject
    {
        public string name;
        public string farEndAddress;

        public override void DeserializeProperties(string sXML)
        {
            name = GetElement(sXML, "name");
            farEndAddress = GetElement(sXML, "farEndAddress");
        }
    }

    /// <summary>
    /// One finished session; duration is the connected time in seconds.
    /// </summary>
    public class CallHistoryData : XMLObject
    {
        public RemoteUser[] remoteUsers;
        public bool incoming;
        public bool missed;
        public double duration;

        public override void DeserializeProperties(string sXML)
        {
            // Gives an empty array, not null, when there is no remoteUsers element.
            remoteUsers = XMLFields.GetObjects<RemoteUser>(sXML, "remoteUsers");
            incoming = GetElementAsBool(sXML, "incoming");
            missed = GetElementAsBool(sXML, "missed");
            // Parsed with the invariant culture to match the writer, so 12.5 reads back as 12.5 on
            // any machine. Text that does not parse leaves duration at 0, since TryParse sets its
            // result to zero on failure.
            double.TryParse(GetElement(sXML, "duration"), System.Globalization.NumberStyles.Float,
                            System.Globalization.CultureInfo.InvariantCulture, out duration);
        }
    }

    // The enums of the messages, each nested as TYPE in a small class.

    public class FeatureAction { public enum TYPE { INVOKE, ACTIVATE, DEACTIVATE, SELECT } }
    /// <summary>
    /// A field of these types goes out as the member name, e.g. CSV, and GetEnum reads it back by
    /// name or number. Renaming a member changes the text on the wire, and a field left unset sends
    /// the first member.
    /// </summary>
    public class ImportExportType { public enum TYPE { VCF, CSV, OUTLOOK } }
    public class VMMMessageFlagType { public enum TYPE { READ, URGENT, SAVED } }
    public class StationMode { public enum TYPE { COMPUTER, DESK_PHONE, OTHER_PHONE } }
    public class MediaAction { public enum TYPE { MUTE, UNMUTE } }
    public class AudioDeviceType { public enum TYPE { PLAYBACK, RECORD, RINGER } }
    public class MediaType { public enum TYPE { AUDIO, VIDEO } }
    public class MetricSubFrequency { public enum TYPE { ONCE, EVERY_SECOND, EVERY_5_SECONDS, EVERY_10_SECONDS } }
    public class LocationMode { public enum TYPE { AUTOMATIC, OFFICE, HOME, MOBILE } }
    public class PresenceState { public enum TYPE { AVAILABLE, BUSY, AWAY, DO_NOT_DISTURB, OFFLINE, UNKNOWN } }
    public class HandleSubtype { public enum TYPE { SIP, TEL, XMPP, EMAIL } }
    public class InstantMessageSessionState { public enum TYPE { ACTIVE, COMPOSING, IDLE, CLOSED } }
    public class CallBlock { public enum TYPE { NONE, ANONYMOUS, ALL } }
    public class SessionState { public enum TYPE { INCOMING, OUTGOING, CONNECTED, HELD, UPDATED, DISCONNECTED } }

    /// <summary>
    /// NUM_0 .. NUM_POUND must stay one contiguous run: APIInterface keeps digits out of its log
    /// by a range test on it.
    /// </summary>
    public class Button
    {
        public enum TYPE
        {
            NUM_0, NUM_1, NUM_2, NUM_3, NUM_4, NUM_5, NUM_6, NUM_7, NUM_8, NUM_9, NUM_STAR, NUM_POUND,
            /// <summary>
            /// Members after NUM_POUND lie outside the digit run: NUM_POUND is 11 and HOLD is 12,
            /// so new non-digit buttons belong in this row.
            /// </summary>
            HOLD, TRANSFER, CONFERENCE, DROP, REDIAL, MUTE, SPEAKER, VOLUME_UP, VOLUME_DOWN
        }
    }
}
