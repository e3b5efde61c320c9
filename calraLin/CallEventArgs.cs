/*
 * Carries the details of a call event: a call id, the other party and the list of matched
 * contacts. All three are set once in the constructor and are only read afterwards.
 */
using System;
using System.Collections.Generic;

namespace calraLin
{
    public class CallEventArgs : EventArgs
    {
        protected User m_otherParty = null;
        protected List<MatchedContact> m_matchList = null;
        protected int m_callId = -1;

        public CallEventArgs(int callId, User otherParty, List<MatchedContact> matchList)
        {
            m_callId = callId;
            m_otherParty = otherParty;
            m_matchList = matchList;
        }

        public int CallId { get { return m_callId; } }
        public User OtherParty { get { return m_otherParty; } }
        /// <summary>
        /// Returns the list passed to the constructor under a different name, with no copy made, so
        /// changes the sender makes to that list show here.
        /// </summary>
        public List<MatchedContact> SelectedContacts { get { return m_matchList; } }
    }
}
