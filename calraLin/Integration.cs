/*
 * Ranks Outlook contacts that matched a lookup. MatchedContact pairs an integer rank with an
 * Outlook ContactItem kept in the base class field, and MatchedContactRankComparer orders such
 * contacts highest rank first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Net.Sockets;
using calraLin.UI;
using calraLin.Properties;
using System.Windows;
using System.Media;
using System.Timers;
using System.Windows.Controls;

namespace calraLin
{
    // Compare based off the rank
    class MatchedContactRankComparer : IComparer<MatchedContact>
    {
        /// <summary>
        /// Negating reverses the default order: ranks 7 and 3 compare as -1, which is negated to 1,
        /// so 7 comes first.
        /// </summary>
        public int Compare(MatchedContact a, MatchedContact b)
        {
            // Descending sort
            return (-1) * System.Collections.Comparer.Default.Compare(a.Rank, b.Rank);
        }
    }

    class MatchedContactItemComparer : IComparer<MatchedContact>
    {
        public int Compare(MatchedContact a, MatchedContact b)
        {
            if (a.Contact.LastNameAndFirstName.Equals(b.Contact.LastNameAndFirstName))
                return 0;
            else
            return -1;
        }
    }

    // Contact returned from Match
    public class MatchedContact : OutlookContact
    {
        int mnRank;

        public MatchedContact(int nRank, Microsoft.Office.Interop.Outlook.ContactItem oContact) :
            base(oContact)
        {
            mnRank = nRank;
        }

        public int Rank
        {
            set { mnRank = value; }
            get { return mnRank; }
        }

        /// <summary>
        /// Setting this replaces the shared base field, so FullName and the other inherited getters
        /// then read the new item.
        /// </summary>
        public new Microsoft.Office.Interop.Outlook.ContactItem Contact
        {
            get { return m_contactItem; }
            set { m_contactItem = value; }
        }
   }
}
