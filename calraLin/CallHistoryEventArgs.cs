/*
 * Bundles a call history record with an Outlook contact for event handlers; both are set once in
 * the constructor and only read afterwards.
 */
using System;
using calraLin.API;

namespace calraLin
{
    public class CallHistoryEventArgs : EventArgs
    {
        protected CallHistoryData m_callHistoryData = null;
        protected OutlookContact m_outlookContact = null;

        public CallHistoryEventArgs(CallHistoryData data, OutlookContact contact)
        {
            m_callHistoryData = data;
            m_outlookContact = contact;
        }

        public CallHistoryData CallHistoryData { get { return m_callHistoryData; } }
        public OutlookContact OutlookContact { get { return m_outlookContact; } }
    }
}
