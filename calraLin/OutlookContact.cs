/*
 * Wraps an Outlook ContactItem and exposes its name, company and telephone fields as read-only
 * strings. The item lives in a protected field that subclasses such as MatchedContact may replace.
 * Every getter reads that field afresh and returns null instead of throwing when no item is held.
 */
using System.Management;

namespace calraLin
{
    public partial class OutlookContact
    {
        /// <summary>
        /// May be null if the constructor was given null or a subclass set it so; every getter
        /// below checks for that.
        /// </summary>
        protected Microsoft.Office.Interop.Outlook.ContactItem m_contactItem;
                
        public OutlookContact(Microsoft.Office.Interop.Outlook.ContactItem contact)
        {
            m_contactItem = contact;
        }

        public Microsoft.Office.Interop.Outlook.ContactItem Contact
        {
            get { return m_contactItem; }
        }

        /// <summary>
        /// Clears the item reference when the garbage collector finalizes this wrapper.
        /// </summary>
        ~OutlookContact()
        {
            m_contactItem = null;
        }

        /// <summary>
        /// Each getter passes the Outlook value through unchanged, so an empty Outlook field stays
        /// as Outlook returns it, while a missing item gives null.
        /// </summary>
        public string FullName
        {
            get { return m_contactItem == null ? null : m_contactItem.FullName; }
        }

        public string FirstName
        {
            get { return m_contactItem == null ? null : m_contactItem.FirstName; }
        }

        public string LastName
        {
            get { return m_contactItem == null ? null : m_contactItem.LastName; }
        }

        /// <summary>
        /// The telephone getters each read one Outlook phone field, with no formatting and no
        /// fallback to another number.
        /// </summary>
        public string PrimaryTelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.PrimaryTelephoneNumber; }
        }

        public string BusinessTelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.BusinessTelephoneNumber; }
        }

        public string Business2TelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.Business2TelephoneNumber; }
        }

        public string HomeTelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.HomeTelephoneNumber; }
        }

        public string MobileTelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.MobileTelephoneNumber; }
        }

        public string AssistantTelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.AssistantTelephoneNumber; }
        }

        public string CompanyMainTelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.CompanyMainTelephoneNumber; }
        }

        public string CarTelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.CarTelephoneNumber; }
        }

        public string OtherTelephoneNumber
        {
            get { return m_contactItem == null ? null : m_contactItem.OtherTelephoneNumber; }
        }

        public string LastNameAndFirstName
        {
            get { return m_contactItem == null ? null : m_contactItem.LastNameAndFirstName; }
        }

        public string CompanyName
        {
            get { return m_contactItem == null ? null : m_contactItem.CompanyName; }
        }
    }
}
