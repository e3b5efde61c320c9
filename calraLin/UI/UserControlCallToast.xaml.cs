using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using calraLin.Utils;

namespace calraLin.UI
{
    /// <summary>
    /// Interaction logic for UserControlCallToast.xaml
    /// </summary>
    public partial class UserControlCallToast : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Stays -1 until the constructor assigns the real call id.
        /// </summary>
        int m_callId = -1;
        User m_remoteParty;
        List<MatchedContact> m_matchContacts;

        public int CallId
        {
            get { return m_callId; }
        }

        public User RemoteParty
        {
            get { return m_remoteParty; }
        }

        public UserControlCallToast(int callId, User otherParty, List<MatchedContact> matchedContacts)
        {
            // The caller's URI is read straight away, so otherParty must not be null.
            InitializeComponent();

            m_callId = callId;
            m_remoteParty = otherParty;

            ListBoxContacts.Items.Clear();
            LoadContacts(matchedContacts);
            // Change ID label for caller
            TextBlockCallerId.Text = FindResource("String_LabelCallFrom").ToString() + " " + m_remoteParty.m_sUri;
        }

        /// <summary>
        /// A null remoteParty keeps the previous caller. The contact list is always replaced, and a
        /// null or empty list shows the no-contacts text.
        /// </summary>
        public void Update(User remoteParty, List<MatchedContact> selectedContacts)
        {
            if (remoteParty != null)
            {
                m_remoteParty = remoteParty;
            }
            LoadContacts(selectedContacts);
            // Change ID label
            TextBlockCallerId.Text = FindResource("String_LabelCallFrom").ToString() + " " + m_remoteParty.m_sUri;
        }

        /*
         * Fills the listbox with contacts
         * 'selectContacts' - contacts to display
         */
        private void LoadContacts(List<MatchedContact> selectContacts)
        {
            ListBoxContacts.Items.Clear();
            // Kept even when null or empty. The double-click handler indexes into this list by
            // list box position, so entries must line up with the rows shown.
            m_matchContacts = selectContacts;

            // Display the contacts
            if (selectContacts != null && selectContacts.Count > 0)
            {
                // Show matching contacts
                ListBoxContacts.Visibility = Visibility.Visible;
                TextBlockNoContacts.Visibility = Visibility.Hidden;

                // Config may only want the best match (first)
                if (Config.UseBestMatchContact)
                {
                    // Relies on list order: only the first entry is treated as the best match, so
                    // row 0 maps to index 0.
                    MatchedContact mc = m_matchContacts[0];
                    if (mc != null && mc.FullName != null)
                    {
                        ListBoxContacts.Items.Add(mc.FullName);
                    }
                    
                }
                else
                {
                    
                    // Add all matches to list. Only entries with a name get a row, so the list keeps
                    // just those, lining up with the rows.
                    m_matchContacts = m_matchContacts.FindAll(mc => mc != null && mc.FullName != null);
                    foreach (MatchedContact mc in m_matchContacts)
                    {
                        if (mc != null && mc.FullName != null)
                        {
                            ListBoxContacts.Items.Add(mc.Contact.FullName);
                        }
                    }
                }

                // Preselects the first row and takes focus, so a double-click or keyboard input
                // acts on a contact straight away.
                ListBoxContacts.SelectedIndex = 0;
                ListBoxContacts.Focus();
            }
            else
            {
                // Display no contacts found
                ListBoxContacts.Visibility = Visibility.Hidden;
                TextBlockNoContacts.Visibility = Visibility.Visible;
            }
        }

        private void ListBoxContacts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            int selectedIndex = ListBoxContacts.SelectedIndex;

            // SelectedIndex is -1 when no row is selected.
            if (selectedIndex != -1)
            {
                // The list box row index is used directly as the position in m_matchContacts.
                MatchedContact selected = m_matchContacts[selectedIndex];
                if (selected != null)
                {
                    // Popup appropriate contact
                    OutlookInterface.PopupContact(selected);
                }
                
                // Remove control. If they double click the match we are assuming they'll
                // be contacting about something else in the future.
                WindowCallToast.Instance.RemoveCallAppearance(m_callId);
            }
        }
    }
}
