/*
 * Pairs the string that was dialed with the contact being called, so handlers receive both; the
 * two values are fixed at construction.
 */
using System;

namespace calraLin
{
    public class ContactCalledEventArgs : EventArgs
    {
        protected OutlookContact m_callContact = null;
        protected String m_dialString = "";

        public ContactCalledEventArgs(String dialString, OutlookContact callContact)
        {
            m_callContact = callContact;
            m_dialString = dialString;
        }

        public String DialString { get { return m_dialString; } }
        public OutlookContact CalledContact { get { return m_callContact; } }
    }
}
