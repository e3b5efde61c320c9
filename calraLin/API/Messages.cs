using System.Threading;

namespace calraLin.API
{
    /// <summary>
    /// Message ids: Auto as a targetId lets the engine choose the target, and Next gives each new
    /// request its own requestId, from any thread.
    /// </summary>
    public static class MsgId
    {
        public const int Auto = -1;

        private static int s_nLastId = 0;

        public static int Next()
        {
            return Interlocked.Increment(ref s_nLastId);
        }
    }

    // The messages the engine sends. Each reads its own fields from the received XML; the
    // reflection writer of XMLObject writes them back in the same form.

    public class RegisterApplicationResponse : BaseResponse { }

    public class GetSettingsResponse : BaseResponse
    {
        public Parameter[] data;

        public override void DeserializeProperties(string sXML)
        {
            data = XMLFields.GetObjects<Parameter>(sXML, "data");
        }
    }

    /// <summary>
    /// Sent to every client when settings change; data holds only what changed.
    /// </summary>
    public class SettingsChangedEvent : BaseMessage
    {
        public Parameter[] data;

        public override void DeserializeProperties(string sXML)
        {
            data = XMLFields.GetObjects<Parameter>(sXML, "data");
        }
    }

    public class ApplyDialingRulesResponse : BaseResponse
    {
        public string number;

        public override void DeserializeProperties(string sXML)
        {
            number = GetElement(sXML, "number");
        }
    }

    public class SessionEvent : BaseMessage
    {
        public int connectionId;
        public SessionState.TYPE state;
        public string remoteAddress;
        public string remoteName;

        public override void DeserializeProperties(string sXML)
        {
            connectionId = GetElementAsInt(sXML, "connectionId");
            state = XMLFields.GetEnum(GetElement(sXML, "state"), state);
            remoteAddress = GetElement(sXML, "remoteAddress");
            remoteName = GetElement(sXML, "remoteName");
        }
    }

    public class CallHistoryEntryEvent : BaseMessage
    {
        public CallHistoryData entry;

        public override void DeserializeProperties(string sXML)
        {
            entry = XMLFields.GetObject<CallHistoryData>(sXML, "entry");
        }
    }

    public class InboundPresenceSubscriptionEvent : BaseMessage
    {
        public string userId;
        public string resourceURI;

        public override void DeserializeProperties(string sXML)
        {
            userId = GetElement(sXML, "userId");
            resourceURI = GetElement(sXML, "resourceURI");
        }
    }

    public class GetLoggerSettingsResponse : BaseResponse
    {
        public LoggerSettings[] loggerSettings;

        public override void DeserializeProperties(string sXML)
        {
            loggerSettings = XMLFields.GetObjects<LoggerSettings>(sXML, "loggerSettings");
        }
    }

    /// <summary>
    /// Pushed by the engine to set the log level and categories of the named components.
    /// </summary>
    public class SetLoggerComponentSettingsRequest : BaseRequest
    {
        public LoggerSettings[] loggerSettings;

        public override void DeserializeProperties(string sXML)
        {
            loggerSettings = XMLFields.GetObjects<LoggerSettings>(sXML, "loggerSettings");
        }
    }
}
