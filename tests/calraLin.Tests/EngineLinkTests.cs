/*
 * Runs the add-in against a scripted engine from the shared AddIn fixture. Each test types a
 * command into the engine or calls the add-in's API, then polls with AddInFixture.WaitFor until
 * the expected event, state or printed output appears. Handlers and an Observer are attached to
 * the CallStateManager singleton and removed in finally blocks, because the singleton and the
 * engine are shared by every test in the collection. Tests that replace the engine end by waiting
 * for the connection again, so the next test starts connected. The last tests drive a
 * CommunicationManager against a local TcpListener and round-trip logger settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using calraLin.API;
using calraLin.Utils;
using Microsoft.Office.Interop.Outlook;
using SparkManager;
using Xunit;

namespace calraLin.Tests
{
    /// <summary>
    /// Shares one AddInFixture with the other AddIn classes. With parallelization disabled for the
    /// assembly, only one test touches the shared engine and singletons at a time.
    /// </summary>
    [Collection("AddIn")]
    public class EngineLinkTests
    {
        private readonly AddInFixture m_addIn;

        public EngineLinkTests(AddInFixture addIn)
        {
            m_addIn = addIn;
            // xUnit builds a new instance for each test, so every test first blocks until the
            // add-in is connected, even right after an earlier test restarted the engine.
            AddInFixture.WaitConnected();
        }

        /// <summary>
        /// Records what the call manager tells an observer.
        /// </summary>
        class Observer : ICallObserver
        {
            /// <summary>
            /// Callbacks may arrive on another thread while the test polls Has, so Add and Has both
            /// lock the list itself.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            void Add(string s) { lock (Calls) Calls.Add(s); }
            public bool Has(string s) { lock (Calls) return Calls.Contains(s); }
            public void Notify(object anObject) { }
            public void CallConnected(int id, User u) { Add("connected " + id); }
            public void CallOnHold(int id) { Add("held " + id); }
            public void CallIncoming(int id, User u) { Add("incoming " + id + " " + u.m_sUri + " " + u.m_sName); }
            public void CallOutgoing(int id, User u) { Add("outgoing " + id + " " + u.m_sUri); }
            public void CallDisconnected(int id) { Add("disconnected " + id); }
            public void CallUpdated(int id, User u) { Add("updated " + id + " " + u.m_sUri); }
            /// <summary>
            /// Records only the first remote user's far-end address.
            /// </summary>
            public void CallHistoryEvent(CallHistoryData data) { Add("history " + data.remoteUsers[0].farEndAddress); }
            public void Error(string s) { }
            public void ConnectionClosed() { Add("closed"); }
        }

        private void RestartEngine()
        {
            // Disposing the running engine drops the add-in's link. Its replacement listens on the
            // same APIInterface.Port, which is where the add-in reconnects, and is stored back on
            // the fixture so later tests drive the new engine.
            m_addIn.Engine.Dispose();
            m_addIn.Engine = new Engine(APIInterface.Port);
        }

        [Fact]
        public void RegistersAndFollowsTheIntegrationSetting()
        {
            // These lines were printed when the add-in registered at connect time, so they are
            // already in Output before the test acts.
            Assert.Contains("RegisterApplicationRequest: requestId=", m_addIn.Engine.Output);
            Assert.Contains("applicationName=OutlookIntegrator", m_addIn.Engine.Output);
            Assert.Contains("RegisterLoggerRequest", m_addIn.Engine.Output);
            int modified = 0;
            CallManager.IntegrationModifiedEvent handler = () => modified++;
            // The handler counts Integration_Modified events and is removed in finally because the
            // CallManager outlives this test.
            CallStateManager.GetInstance().CallManager.Integration_Modified += handler;
            try
            {
                // The setting is sent first as 0 and then as true, so both forms must be read as a
                // boolean. The second wait needs modified > 1, so a second event is required, not
                // just a recheck of the first.
                m_addIn.Engine.Type("set UserEnableOutlookIntegrator 0");
                Assert.True(AddInFixture.WaitFor(() => !Config.UserEnableOutlook && modified > 0));
                m_addIn.Engine.Type("set UserEnableOutlookIntegrator true");
                Assert.True(AddInFixture.WaitFor(() => Config.UserEnableOutlook && modified > 1));
            }
            finally
            {
                CallStateManager.GetInstance().CallManager.Integration_Modified -= handler;
            }
        }

        /// <summary>
        /// Within two retries, before the monitor (5 s at least) would reconnect.
        /// </summary>
        [Fact]
        public void ReconnectsWhenTheEngineComesBackWithRecoverSet()
        {
            // With Recover set, APIInterface itself retries after the link drops.
            APIInterface.Recover = true;
            try
            {
                RestartEngine();
                // The timeout is two retry periods, so a reconnect that came only from the slower
                // monitor would fail this wait.
                Assert.True(AddInFixture.WaitFor(() => m_addIn.Engine.Output.Contains("RegisterApplicationResponse") && APIInterface.Connected, 2 * APIInterface.RetryTime));
                // Waits for the full connected state so the next test does not start during
                // registration.
                AddInFixture.WaitConnected();
            }
            finally
            {
                // Recover is reset in finally so other tests see the default behaviour even if an
                // assertion failed.
                APIInterface.Recover = false;
            }
        }

        [Fact]
        public void StopsAndTheMonitorReconnectsWhileTheEngineRuns()
        {
            // Stop drops the link while the engine keeps running. The second wait allows 20000 for
            // the monitor to notice and reconnect.
            APIInterface.Stop();
            Assert.True(AddInFixture.WaitFor(() => !APIInterface.Connected));
            Assert.True(AddInFixture.WaitFor(() => APIInterface.Connected, 20000));
        }

        [Fact]
        public void ConnectionLossIsToldAndTheIndexComesBackWithTheEngine()
        {
            // Loading the fixture's contacts first means the index holds 5550110 before the engine
            // goes away.
            ContactManager.Instance.AddFolder(m_addIn.Contacts);
            Assert.NotEmpty(ContactManager.Instance.FindContact("5550110"));
            Observer observer = new Observer();
            // Counts closing events from CallStateManager and from CallManager separately; exactly
            // one of each is expected.
            int closed = 0, managerClosed = 0;
            CallStateManager.ConnectionClosedEvent onClosed = s => closed++;
            CallManager.ConnectionClosedEvent onManagerClosed = () => managerClosed++;
            CallStateManager.GetInstance().Register(observer);
            CallStateManager.GetInstance().ConnectionClosed += onClosed;
            CallStateManager.GetInstance().CallManager.Connection_Closed += onManagerClosed;
            // Finds the add-in's command bar button by its tag. While connected, selecting a
            // contact enables it.
            Microsoft.Office.Core.CommandBarButton call = (Microsoft.Office.Core.CommandBarButton)m_addIn.Explorer.CommandBars.FindControl(Type.Missing, Type.Missing, "GaldeviaCall", Type.Missing);
            m_addIn.Explorer.SelectItems(m_addIn.Contacts.Items[1]);
            Assert.True(call.Enabled);
            try
            {
                RestartEngine();
                // Waits until the close reached all three listeners before checking what the loss
                // cleared.
                Assert.True(AddInFixture.WaitFor(() => closed == 1 && managerClosed == 1 && observer.Has("closed")));
                Assert.Empty(ContactManager.Instance.FindContact("5550110"));
                Assert.False(call.Enabled);
                // While no engine is connected, number conversion is expected to give null.
                Assert.Null(CallStateManager.GetInstance().ConvertNumber("5551234567"));
                // The index saved at the loss is loaded again when the engine is back.
                AddInFixture.WaitConnected();
                Assert.NotEmpty(ContactManager.Instance.FindContact("5550110"));
            }
            finally
            {
                CallStateManager.GetInstance().UnRegister(observer);
                CallStateManager.GetInstance().ConnectionClosed -= onClosed;
                CallStateManager.GetInstance().CallManager.Connection_Closed -= onManagerClosed;
            }
        }

        [Fact]
        public void IncomingCallsReachTheCallStateManagerWithTheMatchedContacts()
        {
            // Clears the index first so contacts are matched only from the fixture's folder, not
            // from folders other tests added.
            ContactManager.Instance.ClearContacts();
            ContactManager.Instance.AddFolder(m_addIn.Contacts);
            Observer observer = new Observer();
            List<CallEventArgs> incoming = new List<CallEventArgs>(), updated = new List<CallEventArgs>();
            CallHistoryEventArgs history = null;
            CallStateManager csm = CallStateManager.GetInstance();
            CallStateManager.CallIncomingEvent onIncoming = (s, a) => incoming.Add(a);
            CallStateManager.CallUpdatedEvent onUpdated = (s, a) => updated.Add(a);
            CallStateManager.CallHistoryEntryEvent onHistory = (s, a) => history = a;
            csm.Register(observer);
            csm.CallIncoming += onIncoming;
            csm.CallUpdated += onUpdated;
            csm.CallHistoryEntryReceived += onHistory;
            try
            {
                // The call command takes a number and uses the rest of the line as the caller's
                // display name. The test expects the contact to be found by matching that number
                // against the index, separately from the name.
                m_addIn.Engine.Type("call +15550101 Ann at home");
                Assert.True(AddInFixture.WaitFor(() => incoming.Count == 1));
                // The engine's call id is reused in every later command for this call.
                int id = incoming[0].CallId;
                Assert.Equal("Ann at home", incoming[0].OtherParty.m_sName);
                Assert.Equal("Ann Example", incoming[0].SelectedContacts[0].FullName);
                // Changes the remote party to 5550110, so the contact chosen for the call is
                // expected to change with it.
                m_addIn.Engine.Type("update " + id + " 5550110 Bob");
                Assert.True(AddInFixture.WaitFor(() => updated.Count == 1));
                Assert.Equal("Bob Tester", updated[0].SelectedContacts[0].FullName);
                // Answer, hold and hangup are typed without waiting in between. The observer must
                // still have recorded connected and held by the time disconnected arrives.
                m_addIn.Engine.Type("answer " + id);
                m_addIn.Engine.Type("hold " + id);
                m_addIn.Engine.Type("hangup " + id);
                Assert.True(AddInFixture.WaitFor(() => history != null && observer.Has("disconnected " + id)));
                Assert.True(observer.Has("connected " + id) && observer.Has("held " + id));
                Assert.True(history.CallHistoryData.incoming);
                // The history entry carries the contact of the updated party, not the one matched
                // when the call came in.
                Assert.Equal("Bob Tester", history.OutlookContact.FullName);
            }
            finally
            {
                csm.UnRegister(observer);
                csm.CallIncoming -= onIncoming;
                csm.CallUpdated -= onUpdated;
                csm.CallHistoryEntryReceived -= onHistory;
            }
        }

        [Fact]
        public void OutgoingCallComesBackMatchedToTheCalledContact()
        {
            CallStateManager csm = CallStateManager.GetInstance();
            // Outlook item collections start at index 1, so this is the folder's third contact.
            OutlookContact carla = new OutlookContact((ContactItem)m_addIn.Contacts.Items[3]);
            CallEventArgs outgoing = null;
            CallHistoryEventArgs history = null;
            CallStateManager.CallOutgoingEvent onOutgoing = (s, a) => outgoing = a;
            CallStateManager.CallHistoryEntryEvent onHistory = (s, a) => history = a;
            csm.CallOutgoing += onOutgoing;
            csm.CallHistoryEntryReceived += onHistory;
            try
            {
                // MakeCall is given the contact explicitly. Assert.Same below checks that the
                // history entry holds that same object rather than a new match.
                Assert.True(csm.MakeCall("00442055501000", carla));
                Assert.True(AddInFixture.WaitFor(() => outgoing != null));
                Assert.Equal("00442055501000", outgoing.OtherParty.m_sUri);
                m_addIn.Engine.Type("hangup " + outgoing.CallId);
                Assert.True(AddInFixture.WaitFor(() => history != null));
                Assert.False(history.CallHistoryData.incoming);
                Assert.Same(carla, history.OutlookContact);
            }
            finally
            {
                csm.CallOutgoing -= onOutgoing;
                csm.CallHistoryEntryReceived -= onHistory;
            }
        }

        [Fact]
        public void ConvertsNumbersThroughTheDialingRules()
        {
            // The engine is expected to apply its dialing rules: punctuation is dropped and 9 is
            // placed in front.
            Assert.Equal("95551234567", CallStateManager.GetInstance().ConvertNumber("555-123-4567"));
            ApplyDialingRulesResponse response = new ApplyDialingRulesResponse();
            // When the response holds two number elements, the first, untyped one is the one kept.
            response.Deserialize("<ApplyDialingRulesResponse><number>9</number><number type=\"e164\">+1</number></ApplyDialingRulesResponse>");
            Assert.Equal("9", response.number);
        }

        /// <summary>
        /// 3 + 2 * 498 = 999, so the first read of 1000 bytes ends inside a two-byte character.
        /// </summary>
        [Fact]
        public void TheLinkReportsAFailedConnectAndKeepsACharacterSplitBetweenReads()
        {
            // A null endpoint makes Connect return false rather than throw.
            Assert.False(new CommunicationManager().Connect(null));
            // Port 0 lets the system choose a free port. LocalEndpoint then gives the real one to
            // connect to.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            CommunicationManager link = new CommunicationManager();
            string received = null;
            link.MsgReceivedEvent += (s, a) => received = a.msg;
            try
            {
                Assert.True(link.Connect((IPEndPoint)listener.LocalEndpoint));
                using (TcpClient engine = listener.AcceptTcpClient())
                {
                    // The message is 3 bytes for <a>, 1200 for the 600 two-byte characters and 4
                    // for </a>, so the 1000-byte boundary cuts one character in half.
                    string message = "<a>" + new string('\u00e9', 600) + "</a>";
                    // The trailing zero byte marks the end of a message for the link.
                    byte[] bytes = Encoding.UTF8.GetBytes(message + "\0");
                    engine.GetStream().Write(bytes, 0, bytes.Length);
                    Assert.True(AddInFixture.WaitFor(() => received != null));
                    // Exact equality shows that the character split across reads was rebuilt and
                    // not dropped or replaced.
                    Assert.Equal(message, received);
                }
            }
            finally
            {
                link.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void LoggerSettingsAreFetchedSentAndPushed()
        {
            int told = 0;
            DebugLog.LogSettingsChangedEvent handler = () => told++;
            DebugLog.LogSettingsChanged += handler;
            try
            {
                // Sends NOTICE to the engine, lowers the local level to ERROR, then asks for the
                // settings back. Getting NOTICE again proves the round trip went through the
                // engine.
                DebugLog.OI.Level = LogFile.LEVEL.NOTICE;
                CallStateManager.GetInstance().SetLoggerSettings();
                Assert.True(AddInFixture.WaitFor(() => m_addIn.Engine.Output.Contains("SetLoggerSettingsRequest: requestId=")));
                DebugLog.OI.Level = LogFile.LEVEL.ERROR;
                CallStateManager.GetInstance().RequestLoggerSettings();
                Assert.True(AddInFixture.WaitFor(() => DebugLog.OI.Level == LogFile.LEVEL.NOTICE));
                // Replies to the add-in's own request are not announced through
                // LogSettingsChanged.
                Assert.Equal(0, told);

                // Settings pushed by the engine unprompted are applied and announced exactly once.
                m_addIn.Engine.Type("logger OutlookIntegrator DEBUGH onexc::oi");
                Assert.True(AddInFixture.WaitFor(() => DebugLog.OI.Level == LogFile.LEVEL.DEBUGH && told == 1));
                // Settings for the SparkManager component go to APILogger rather than DebugLog.
                m_addIn.Engine.Type("logger SparkManager NOTICE GENERAL");
                Assert.True(AddInFixture.WaitFor(() => APILogger.LoggerInstance.GetLogSettings().selectedLogLevel == LogLevel.TYPE.NOTICE));
            }
            finally
            {
                DebugLog.LogSettingsChanged -= handler;
                // Restores ERROR so later tests start at the default level.
                DebugLog.OI.Level = LogFile.LEVEL.ERROR;
            }
        }
    }
}
