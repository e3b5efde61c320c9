/*
 * Acts as the single shared hub between the call engine's CallManager and the rest of the add-in.
 * GetInstance builds one instance on first use. Its constructor creates the CallManager and
 * registers the stored observers and itself with it, so engine callbacks arrive through the
 * ICallObserver members. Those callbacks are raised again as .NET events, with Outlook contact
 * matches attached for incoming and updated calls. MakeCall remembers which contact was dialled
 * for a number, and the call-history handler uses that record to tie an outgoing history entry
 * back to the contact.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows;


using Outlook = Microsoft.Office.Interop.Outlook;

using calraLin.UI;
using calraLin.Utils;
using System.Runtime.InteropServices;

namespace calraLin
{
    [Guid("6E900294-6FC9-4c62-B7FA-270FA7C58A49") ]
    public class CallStateManager : Logable, ICallObserver
    {
        /// <summary>
        /// Holds the one instance that GetInstance creates on its first call.
        /// </summary>
        private static CallStateManager m_instance;
        private CallManager m_callManager;
        /// <summary>
        /// Keyed by the number string exactly as it was passed to MakeCall. It is looked up later
        /// with the history entry's address or name by plain string equality, so the same number
        /// written in another format will not match.
        /// </summary>
        Dictionary<String, OutlookContact> m_calledContacts = new Dictionary<String, OutlookContact>();
        #region Events
        /// <summary>
        /// Each of these four wrappers puts the class name in front of the text, then passes it to
        /// the Logable method of the same name.
        /// </summary>
        public void LogMessage(string logTxt)
        {
            base.LogMessage("CallStateManager:" + logTxt);
        }
        public void LogDebug(string logTxt)
        {
            base.LogDebug("CallStateManager:" + logTxt);
        }
        public void LogError(string logTxt)
        {
            base.LogError("CallStateManager:" + logTxt);
        }
        public void Log(string logTxt)
        {
            base.Log("CallStateManager:" + logTxt);
        }
        public delegate void CallConnectedEvent(object sender, CallEventArgs args);
        public event CallConnectedEvent CallConnected;

        public delegate void CallIncomingEvent(object sender, CallEventArgs args);
        public event CallIncomingEvent CallIncoming;

        public delegate void CallOutgoingEvent(object sender, CallEventArgs args);
        public event CallOutgoingEvent CallOutgoing;

        public delegate void CallDisconnectedEvent(object sender, CallEventArgs args);
        public event CallDisconnectedEvent CallDisconnected;

        public delegate void CallHistoryEntryEvent(object sender, CallHistoryEventArgs args);
        public event CallHistoryEntryEvent CallHistoryEntryReceived;

        public delegate void CallUpdatedEvent(object sender, CallEventArgs args);
        public event CallUpdatedEvent CallUpdated;

        public delegate void ConnectionClosedEvent(object sender);
        public event ConnectionClosedEvent ConnectionClosed;
        #endregion
        #region EventHandlers
        protected virtual void OnCallConnected(CallEventArgs args)
        {
            // The delegate is copied to a local first, so a handler that unsubscribes between the
            // null check and the call cannot cause a call on null. Every On method below uses this
            // pattern.
            CallConnectedEvent callConnected = CallConnected;
            if (callConnected != null)
            {
                callConnected(this, args);
            }
        }
        protected virtual void OnCallIncoming(CallEventArgs args)
        {
            CallIncomingEvent callIncoming = CallIncoming;
            if (callIncoming != null)
            {
                callIncoming(this, args);
            }
        }

        protected virtual void OnCallOutgoing(CallEventArgs args)
        {
            CallOutgoingEvent callOutgoing = CallOutgoing;
            if (callOutgoing != null)
            {
                callOutgoing(this, args);
            }
        }

        protected virtual void OnCallDisconnected(CallEventArgs args)
        {
            CallDisconnectedEvent callDisconnected = CallDisconnected;
            if (callDisconnected != null)
            {
                callDisconnected(this, args);
            }
        }
        protected virtual void OnCallUpdated(CallEventArgs args)
        {
            CallUpdatedEvent callUpdated = CallUpdated;
            if (callUpdated != null)
            {
                callUpdated(this, args);
            }
        }

        protected virtual void OnCallHistoryEntryReceived(CallHistoryEventArgs args) 
        {
            CallHistoryEntryEvent callhistoryentryevent = CallHistoryEntryReceived;
            if (callhistoryentryevent != null)
            {
                callhistoryentryevent(this, args);
            }
        }

        protected virtual void OnConnectionClosed()
        {
            ConnectionClosedEvent connectionClosed = ConnectionClosed;
            if (connectionClosed != null)
            {
                connectionClosed(this);
            }
        }

        #endregion

        /// <summary>
        /// The first call runs the private constructor, which also creates the CallManager. The
        /// CallManager property is therefore set from the start, unless Terminate has cleared it.
        /// </summary>
        public static CallStateManager GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new CallStateManager();
            }
            return m_instance;
        }

        private CallStateManager() : base()
        {            
            CreateCallManager();
        }
        /// <summary>
        /// Keyed by the observer itself. Hashtable.Add throws on a duplicate key, so registering
        /// the same observer twice throws before it is forwarded to the CallManager.
        /// </summary>
        protected Hashtable m_observerContainer = new Hashtable();

        public CallManager CallManager
        {
            get { return m_callManager; }
        }

        public CallManager GetCallManagerInstance()
        {
            return m_callManager;
        }

        /// <summary>
        /// Observers are stored here so that a newly created CallManager can be given all of them,
        /// and so that Terminate can unregister them.
        /// </summary>
        public void Register(ICallObserver anObserver)
        {
            m_observerContainer.Add(anObserver, anObserver);

            //when we have a callmanager send to it
            if (m_callManager != null)
                m_callManager.Register(anObserver);
        }

        public void UnRegister(ICallObserver anObserver)
        {
            // Hashtable.Remove does nothing for a key it does not hold, so unregistering an
            // unknown observer is harmless here.
            m_observerContainer.Remove(anObserver);

            //we only send the UnRegister if we have a callmanger
            if (m_callManager != null)
                m_callManager.UnRegister(anObserver);
        }

        /// <summary>
        /// Does no work; all setup happens in the constructor.
        /// </summary>
        public bool Initialize()
        {
            return true;
        }

        public void Terminate()
        {
            try
            {
                LogDebug("Terminate");

                ContactManager.Instance.Terminate();

                //unregister all our observers from our calls
                if (m_callManager != null)
                {
                    // Stored observers are unregistered from the engine but stay in
                    // m_observerContainer.
                    foreach (ICallObserver aObserver in m_observerContainer.Keys)
                        m_callManager.UnRegister(aObserver);

                    //and we are done!
                    m_callManager.UnRegister(this);
                }

                // After this, MakeCall returns false and ConvertNumber returns null, each after
                // logging an error.
                m_callManager = null;
                
                //potential memory hog is gc is not collecting fast enough
                GC.Collect();
                       
                // Blocks until the finalizers queued by the collection above have run.
                GC.WaitForPendingFinalizers();

            }
            catch (Exception excp)
            {
                LogError(excp.ToString());
            }
        }

        #region Private Functions

        /// <summary>
        /// Stored observers are registered first, then this instance, so both the application's
        /// observers and this class receive engine callbacks. Any previous manager is simply
        /// dropped; nothing is unregistered from it.
        /// </summary>
        bool CreateCallManager()
        {
            //if already created
            if (m_callManager != null)
                m_callManager = null;

            //attemp to create
            m_callManager = new CallManager();

            if (m_callManager != null)
            {
                //register all observers
                foreach (ICallObserver aObserver in m_observerContainer.Keys)
                    m_callManager.Register(aObserver);

                //we are also an observer!
                m_callManager.Register(this);

                return true;
            }

            LogError("Failed to create CallManager \n");
            return false;
        }

        public bool IsRegistered()
        { 
            return m_callManager.IsRegistered();
        }

        /// <summary>
        /// The contact is recorded before the call is attempted, so it stays recorded even when the
        /// result is false. The result is true only when a manager exists and its MakeCall reports
        /// success.
        /// </summary>
        public bool MakeCall(String sNumber,OutlookContact CallingContact)
        {
            bool bRtn = false;
            LogMessage("StartCall() " + sNumber);

            // The last contact dialled for a number is kept until a matching outgoing history
            // entry removes it.
            m_calledContacts[sNumber] = CallingContact;
            
            if (m_callManager != null)
            {
                if (m_callManager.MakeCall(sNumber))
                {
                   bRtn =  true;
                }
            }
            else
            {
                LogError("m_callManager is NULL");
            }

            return bRtn;
        }

        /// <summary>
        /// Returns null when there is no manager, so callers must handle a null result.
        /// </summary>
        public string ConvertNumber(string number)
        {
             if (m_callManager != null)
            {
                return m_callManager.ConvertNumber(number);
            }
             else 
            {
                LogError("Failed to Convertnumber as the CallManager is Null\n");
                return null;
            }           
        }
        #endregion
        #region ICallObserver Members

        /// <summary>
        /// Generic notifications are ignored. The hold and error callbacks below are empty as well.
        /// </summary>
        void ICallObserver.Notify(object anObject)
        {
        }

        /// <summary>
        /// Connected, outgoing and disconnected events carry an empty contact list; no contact
        /// lookup is done for them.
        /// </summary>
        void ICallObserver.CallConnected(int nCallID, User otherParty)
        {
            OnCallConnected(new CallEventArgs(nCallID, otherParty, new List<MatchedContact>()));
        }

        void ICallObserver.CallOnHold(int nCallID)
        {
        }

        void ICallObserver.CallIncoming(int nCallID, User otherParty)
        {
            // Looks up Outlook contacts by the other party's URI so that subscribers receive the
            // matches with the event.
            List<MatchedContact> contacts = OutlookInterface.FindContacts(otherParty.m_sUri);
            OnCallIncoming(new CallEventArgs(nCallID, otherParty, contacts));
        }

        void ICallObserver.CallOutgoing(int nCallID, User otherParty)
        {
            OnCallOutgoing(new CallEventArgs(nCallID, otherParty, new List<MatchedContact>()));

        }

        void ICallObserver.CallDisconnected(int nCallID)
        {
            // The disconnect callback has no party, so the event args carry null for it.
            OnCallDisconnected(new CallEventArgs(nCallID, null, new List<MatchedContact>()));
        }

        void ICallObserver.Error(String sDesc)
        {
        }

        void ICallObserver.ConnectionClosed() 
        {
            OnConnectionClosed();
        }

        void ICallObserver.CallHistoryEvent(calraLin.API.CallHistoryData data)
        {
            if (data != null)
            {
                OutlookContact matchedContact = null;                
                // Only the first remote user of the entry is read.
                string pai = data.remoteUsers[0].farEndAddress;
                string name = data.remoteUsers[0].name;
                string entryContactNum = "";

                // The address is preferred, and the name is the fallback key. For example, address
                // "201" gives the key "201", while a null or empty address gives the entry's name
                // as the key.
                if (pai != null && !pai.Equals(""))
                {
                    entryContactNum = pai;
                }
                else
                {
                    entryContactNum = name;
                }

                // Only outgoing entries use the recorded contacts. The entry is removed once it is
                // used. For example, after MakeCall("201", c), the first outgoing entry for "201"
                // gets c, and a second one falls back to the ContactManager search.
                if ((data.incoming == false) && (m_calledContacts.ContainsKey(entryContactNum)))
                {
                    m_calledContacts.TryGetValue(entryContactNum,out matchedContact);
                    m_calledContacts.Remove(entryContactNum);
                }
                
                // Incoming entries, and outgoing ones with no record, take the first
                // ContactManager match.
                if (matchedContact == null)
                {
                    List<MatchedContact> matches = ContactManager.Instance.FindContact(entryContactNum);
                    if (matches != null && matches.Count > 0)
                    {
                        OutlookContact firstMatch = matches[0];
                        if (firstMatch != null)
                        {
                            matchedContact = firstMatch;
                        }
                    }
                }

                // matchedContact stays null when neither the record nor the search found a
                // contact.
                OnCallHistoryEntryReceived(new CallHistoryEventArgs(data,matchedContact));
            }
        }

        void ICallObserver.CallUpdated(int callID, User otherParty)
        {
            // Matches contacts the same way as for incoming calls, by the other party's URI.
            List<MatchedContact> contacts = OutlookInterface.FindContacts(otherParty.m_sUri);
            OnCallUpdated(new CallEventArgs(callID, otherParty, contacts));
        }

        /// <summary>
        /// Forwarded straight to the manager, without the null check that MakeCall and
        /// ConvertNumber make.
        /// </summary>
        public void RequestLoggerSettings()
        {
            m_callManager.RequestGetLoggerSettings(); 
        }
        public void SetLoggerSettings()
        {
            m_callManager.RequestSetLoggerSettings();
        }

        #endregion
    }
}
