using System;
using System.Collections.Generic;
using System.Threading;
using calraLin.API;
using calraLin.Utils;
using SparkManager;

namespace calraLin
{
    /// <summary>
    /// Speaks to the engine through APIInterface: registers the add-in, keeps the engine's
    /// integration settings in Config, and passes the engine's call events to the observers.
    /// </summary>
    public class CallManager : Logable
    {
        /// <summary>
        /// How long ConvertNumber waits for the engine's answer.
        /// </summary>
        private const int DIALING_RULES_TIMEOUT_MS = 3000;

        /// <summary>
        /// Both names are resolved once, when the type is first used, and compared by exact string
        /// equality below.
        /// </summary>
        private static readonly String SETTING_ENABLE_OUTLOOK = SparkConfig.GetParamNameFromParamEnum(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_OUTLOOK_INTEGRATOR);
        private static readonly String SETTING_POPUP_ALERTS = SparkConfig.GetParamNameFromParamEnum(SparkConfig.etConfigParameter.eCONFIG_ENABLE_POPUP_ALERTS);

        private readonly List<ICallObserver> m_observers = new List<ICallObserver>();
        private readonly Dictionary<int, User> m_sessions = new Dictionary<int, User>();
        private readonly Object m_dialLock = new Object();
        private readonly AutoResetEvent m_dialingRulesAnswered = new AutoResetEvent(false);
        private String m_dialedNumber = null;
        private bool m_bStarted = false;

        public delegate void IntegrationModifiedEvent();
        public event IntegrationModifiedEvent Integration_Modified;

        public delegate void ConnectionClosedEvent();
        public event ConnectionClosedEvent Connection_Closed;

        public new void LogMessage(String logTxt)
        {
            base.LogMessage("CallManager:" + logTxt);
        }

        public new void LogError(String logTxt)
        {
            base.LogError("CallManager:" + logTxt);
        }

        public CallManager()
        {
            // These are static events, so every CallManager built adds its own handlers and each
            // one reacts to every message.
            APIInterface.MessageReceived += new APIInterface.MessageReceivedEventManager(APIInterface_MessageReceived);
            APIInterface.ConnectionClosed += new APIInterface.ConnectionClosedEventManager(APIInterface_ConnectionClosed);
        }

        public void Register(ICallObserver anObserver)
        {
            lock (m_observers)
            {
                // A second Register of the same observer is ignored, so each observer hears an
                // event once.
                if (!m_observers.Contains(anObserver))
                {
                    m_observers.Add(anObserver);
                }
            }
        }

        public void UnRegister(ICallObserver anObserver)
        {
            lock (m_observers)
            {
                m_observers.Remove(anObserver);
            }
        }

        /// <summary>
        /// True while the engine has accepted the add-in's registration.
        /// </summary>
        public bool IsRegistered()
        {
            return APIInterface.Connected;
        }

        public bool IsConnectedToOneXC()
        {
            return APIInterface.Connected;
        }

        /// <summary>
        /// The first call starts the link, which then retries every APIInterface.RetryTime until
        /// the engine answers; later calls reconnect a link that is down.
        /// </summary>
        public void ConnectToOneXC()
        {
            // When the link is already up, a later call does nothing.
            if (!m_bStarted)
            {
                m_bStarted = true;
                RegisterApplicationRequest req = new RegisterApplicationRequest();
                req.applicationName = DebugLog.LOG_COMPONENT_NAME;
                APIInterface.Start(req);
            }
            else if (!APIInterface.Connected)
            {
                APIInterface.ConnectAPIManager();
            }
        }

        public bool MakeCall(String sNumber)
        {
            if (!APIInterface.Connected)
            {
                LogError("MakeCall: not connected to the engine");
                return false;
            }
            MakeCallRequest req = new MakeCallRequest();
            req.number = sNumber;
            APIInterface.SendMessage(req);
            return true;
        }

        /// <summary>
        /// The number as the engine's dialing rules would dial it, or null when the engine does not
        /// answer in time.
        /// </summary>
        public String ConvertNumber(String sNumber)
        {
            // The lock allows one request at a time. The answer carries nothing to match it by,
            // and there is only one m_dialedNumber slot, so two callers would read each other's
            // numbers.
            lock (m_dialLock)
            {
                // Reset drops a Set left by a late answer to an earlier request that timed out.
                // Without it, WaitOne would return at once with that stale number.
                m_dialedNumber = null;
                m_dialingRulesAnswered.Reset();
                APIInterface.RequestApplyDialingRules(sNumber);
                // The wait lasts 3000 ms. A null returned here cannot be told apart from an answer
                // whose number is itself null.
                if (!m_dialingRulesAnswered.WaitOne(DIALING_RULES_TIMEOUT_MS))
                {
                    LogError("ConvertNumber: no answer from the engine");
                    return null;
                }
                return m_dialedNumber;
            }
        }

        public void RequestGetLoggerSettings()
        {
            APIInterface.RequestGetLoggerSettings();
        }

        public void RequestSetLoggerSettings()
        {
            APIInterface.RequestSetLoggerSettings(new LoggerSettings[] { DebugLog.GetLoggerSettings() });
        }

        /// <summary>
        /// A copy is taken so observers can Register or UnRegister inside a callback without
        /// changing the list being enumerated, and so the lock is not held during callbacks.
        /// </summary>
        private List<ICallObserver> Observers()
        {
            lock (m_observers)
            {
                return new List<ICallObserver>(m_observers);
            }
        }

        private void APIInterface_MessageReceived(object message)
        {
            try
            {
                if (message is RegisterApplicationResponse)
                {
                    if ((ReturnCode)((RegisterApplicationResponse)message).statusCode == ReturnCode.OK)
                    {
                        // The settings and logger settings arrive later as separate messages,
                        // handled below.
                        APIInterface.RequestGetSettings(new String[] { SETTING_ENABLE_OUTLOOK, SETTING_POPUP_ALERTS });
                        APIInterface.RequestGetLoggerSettings();
                    }
                    else
                    {
                        LogError("Registration refused: " + ((RegisterApplicationResponse)message).reason);
                    }
                }
                else if (message is GetSettingsResponse)
                {
                    ApplySettings(((GetSettingsResponse)message).data);
                }
                else if (message is SettingsChangedEvent)
                {
                    // The changed values are asked for again, as after registration.
                    foreach (Parameter p in ((SettingsChangedEvent)message).data ?? new Parameter[0])
                    {
                        if (p.name == SETTING_ENABLE_OUTLOOK || p.name == SETTING_POPUP_ALERTS)
                        {
                            APIInterface.RequestGetSettings(new String[] { SETTING_ENABLE_OUTLOOK, SETTING_POPUP_ALERTS });
                            break;
                        }
                    }
                }
                else if (message is ApplyDialingRulesResponse)
                {
                    // The number is stored before Set, so the woken caller never reads the value
                    // from before the answer.
                    m_dialedNumber = ((ApplyDialingRulesResponse)message).number;
                    m_dialingRulesAnswered.Set();
                }
                else if (message is SessionEvent)
                {
                    OnSessionEvent((SessionEvent)message);
                }
                else if (message is CallHistoryEntryEvent)
                {
                    foreach (ICallObserver observer in Observers())
                    {
                        observer.CallHistoryEvent(((CallHistoryEntryEvent)message).entry);
                    }
                }
                else if (message is GetLoggerSettingsResponse)
                {
                    DebugLog.ProcessLoggerSettings(((GetLoggerSettingsResponse)message).loggerSettings, false);
                }
                else if (message is SetLoggerComponentSettingsRequest)
                {
                    DebugLog.ProcessLoggerSettings(((SetLoggerComponentSettingsRequest)message).loggerSettings, true);
                }
            }
            catch (Exception exc)
            {
                // Any exception drops the rest of this message. If an observer throws, the
                // observers after it in the loop miss that event.
                LogError(exc.ToString());
            }
        }

        /// <summary>
        /// "1" or "true" switch a setting on. Integration_Modified follows when either value came.
        /// </summary>
        private void ApplySettings(Parameter[] data)
        {
            bool bModified = false;
            foreach (Parameter p in data ?? new Parameter[0])
            {
                // Only "1" exactly, or "true" in any case, switch a setting on. "TRUE" is on;
                // "yes", "on" and null are off.
                bool bOn = p.value == "1" || "true".Equals(p.value, StringComparison.OrdinalIgnoreCase);
                if (p.name == SETTING_ENABLE_OUTLOOK)
                {
                    Config.UserEnableOutlook = bOn;
                    // bModified is set whenever the name is present, even with an unchanged value,
                    // so every answer holding either setting raises Integration_Modified.
                    bModified = true;
                }
                else if (p.name == SETTING_POPUP_ALERTS)
                {
                    Config.EnablePopupAlerts = bOn;
                    bModified = true;
                }
            }
            if (bModified)
            {
                LogMessage("Integration " + (Config.UserEnableOutlook ? "enabled" : "disabled"));
                // The event is copied to a local first, so an unsubscribe between the null check
                // and the call cannot make the call throw.
                IntegrationModifiedEvent modified = Integration_Modified;
                if (modified != null)
                {
                    modified();
                }
            }
        }

        private void OnSessionEvent(SessionEvent se)
        {
            User user;
            lock (m_sessions)
            {
                // An unknown connectionId gets a new User even for a DISCONNECTED event; that
                // entry is removed a few lines below.
                if (!m_sessions.TryGetValue(se.connectionId, out user))
                {
                    user = new User();
                    user.m_connectionId = se.connectionId;
                    m_sessions[se.connectionId] = user;
                }
                // Empty values never overwrite an address or name already known for the session.
                if (!String.IsNullOrEmpty(se.remoteAddress))
                {
                    user.m_sUri = se.remoteAddress;
                }
                if (!String.IsNullOrEmpty(se.remoteName))
                {
                    user.m_sName = se.remoteName;
                }
                if (se.state == SessionState.TYPE.DISCONNECTED)
                {
                    // The entry leaves the map, but the local user is still passed to observers
                    // below.
                    m_sessions.Remove(se.connectionId);
                }
            }

            foreach (ICallObserver observer in Observers())
            {
                switch (se.state)
                {
                    case SessionState.TYPE.INCOMING:
                        user.callType = User.CallType.Incoming;
                        user.lineState = User.LineState.Ringing;
                        observer.CallIncoming(se.connectionId, user);
                        break;
                    case SessionState.TYPE.OUTGOING:
                        user.callType = User.CallType.Outgoing;
                        user.lineState = User.LineState.Delivered;
                        observer.CallOutgoing(se.connectionId, user);
                        break;
                    case SessionState.TYPE.CONNECTED:
                        user.lineState = User.LineState.Connected;
                        observer.CallConnected(se.connectionId, user);
                        break;
                    // HELD leaves lineState unchanged and passes no user.
                    case SessionState.TYPE.HELD:
                        observer.CallOnHold(se.connectionId);
                        break;
                    case SessionState.TYPE.UPDATED:
                        observer.CallUpdated(se.connectionId, user);
                        break;
                    case SessionState.TYPE.DISCONNECTED:
                        user.lineState = User.LineState.Idle;
                        observer.CallDisconnected(se.connectionId);
                        break;
                }
            }
        }

        private void APIInterface_ConnectionClosed()
        {
            LogMessage("Connection to the engine closed");
            lock (m_sessions)
            {
                // Clearing the map means a reconnect starts with no sessions kept from before.
                m_sessions.Clear();
            }
            foreach (ICallObserver observer in Observers())
            {
                observer.ConnectionClosed();
            }
            ConnectionClosedEvent closed = Connection_Closed;
            if (closed != null)
            {
                closed();
            }
        }
    }
}
