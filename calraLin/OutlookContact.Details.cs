/*
 * Exposes fields of the wrapped Outlook ContactItem m_contactItem as properties that read and
 * write straight through to it, with nothing cached. m_contactItem must be set before any property
 * is used. The Business, Home and Other email groups all map to the same three Email1–Email3
 * addresses. Setting HomeEmail1 therefore also changes BusinessEmail1, OtherEmail1 and
 * email1Address.
 */
using System.Net.Mail;
using Microsoft.Office.Interop.Outlook;

namespace calraLin
{
    public partial class OutlookContact
    {
        /// <summary>
        /// Returns the wrapped item itself, so changes made through it and through these properties
        /// affect one object.
        /// </summary>
        public ContactItem GetCurrentOutlookContact()
        {
            return m_contactItem;
        }


        /// <summary>
        /// The three lower-case email properties can only be read; write through the BusinessEmail,
        /// HomeEmail or OtherEmail properties instead.
        /// </summary>
        public string email1Address
        {
            get { return this.m_contactItem.Email1Address; }
        }

        public string email2Address
        {
            get { return this.m_contactItem.Email2Address; }
        }

        public string email3Address
        {
            get { return this.m_contactItem.Email3Address; }
        }

        public string Profession
        {
            get { return this.m_contactItem.Profession; }
            set { this.m_contactItem.Profession = value; }
        }

        public string Department
        {
            get { return this.m_contactItem.Department; }
            set { this.m_contactItem.Department = value; }
        }


        public string JobTitle
        {
            get { return this.m_contactItem.JobTitle; }
            set { this.m_contactItem.JobTitle = value; }
        }

        public string Manager
        {
            get { return this.m_contactItem.Manager; }
            set { this.m_contactItem.Manager = value; }
        }

        public string AssistantName
        {
            get { return this.m_contactItem.AssistantName; }
            set { this.m_contactItem.AssistantName = value; }
        }

        public string NickName
        {
            get { return this.m_contactItem.NickName; }
            set { this.m_contactItem.NickName = value; }
        }


        /// <summary>
        /// The setters change the Outlook item in memory; nothing here saves it.
        /// </summary>
        public string BusinessTelephone
        {
            get { return this.m_contactItem.BusinessTelephoneNumber; }
            set { this.m_contactItem.BusinessTelephoneNumber = value; }
        }

        public string BusinessFaxNumber
        {
            get { return this.m_contactItem.BusinessFaxNumber; }
            set { this.m_contactItem.BusinessFaxNumber = value; }
        }

        /// <summary>
        /// Maps to the item's CompanyMainTelephoneNumber field.
        /// </summary>
        public string CompanyTelephoneNumber
        {
            get { return this.m_contactItem.CompanyMainTelephoneNumber; }
            set { this.m_contactItem.CompanyMainTelephoneNumber = value; }
        }


        /// <summary>
        /// The nine Business, Home and Other email properties share three underlying fields, so
        /// whichever group is set last wins for each index.
        /// </summary>
        public string BusinessEmail1
        {
            get { return this.m_contactItem.Email1Address; }
            set { this.m_contactItem.Email1Address = value; }
        }

        public string BusinessEmail2
        {
            get { return this.m_contactItem.Email2Address; }
            set { this.m_contactItem.Email2Address = value; }
        }

        public string BusinessEmail3
        {
            get { return this.m_contactItem.Email3Address; }
            set { this.m_contactItem.Email3Address = value; }
        }

        public string HomeEmail1
        {
            get { return this.m_contactItem.Email1Address; }
            set { this.m_contactItem.Email1Address = value; }
        }

        public string HomeEmail2
        {
            get { return this.m_contactItem.Email2Address; }
            set { this.m_contactItem.Email2Address = value; }
        }

        public string HomeEmail3
        {
            get { return this.m_contactItem.Email3Address; }
            set { this.m_contactItem.Email3Address = value; }
        }

        public string OtherEmail1
        {
            get { return this.m_contactItem.Email1Address; }
            set { this.m_contactItem.Email1Address = value; }
        }

        public string OtherEmail2
        {
            get { return this.m_contactItem.Email2Address; }
            set { this.m_contactItem.Email2Address = value; }
        }

        public string OtherEmail3
        {
            get { return this.m_contactItem.Email3Address; }
            set { this.m_contactItem.Email3Address = value; }
        }


        public string PagerNumber
        {
            get { return this.m_contactItem.PagerNumber; }
            set { this.m_contactItem.PagerNumber = value; }
        }


        public string HomeFaxNumber
        {
            get { return this.m_contactItem.HomeFaxNumber; }
            set { this.m_contactItem.HomeFaxNumber = value; }
        }

        /// <summary>
        /// The two web-page properties map to PersonalHomePage and BusinessHomePage.
        /// </summary>
        public string PersonalWebPage
        {
            get { return this.m_contactItem.PersonalHomePage; }
            set { this.m_contactItem.PersonalHomePage = value; }
        }

        public string CompanyWebPage
        {
            get { return this.m_contactItem.BusinessHomePage; }
            set { this.m_contactItem.BusinessHomePage = value; }
        }

        /// <summary>
        /// Notes reads and writes the item's Body text.
        /// </summary>
        public string Notes
        {
            get { return this.m_contactItem.Body; }
            set { this.m_contactItem.Body = value; }
        }

        /// <summary>
        /// The Work address properties use the item's BusinessAddress fields.
        /// </summary>
        public string WorkStreet
        {
            get { return this.m_contactItem.BusinessAddressStreet; }
            set { this.m_contactItem.BusinessAddressStreet = value; }
        }

        public string WorkCity
        {
            get { return this.m_contactItem.BusinessAddressCity; }
            set { this.m_contactItem.BusinessAddressCity = value; }
        }

        public string WorkState
        {
            get { return this.m_contactItem.BusinessAddressState; }
            set { this.m_contactItem.BusinessAddressState = value; }
        }

        /// <summary>
        /// The CountryOrRegion properties map to the item's Country fields in each address group.
        /// </summary>
        public string WorkCountryOrRegion
        {
            get { return this.m_contactItem.BusinessAddressCountry; }
            set { this.m_contactItem.BusinessAddressCountry = value; }
        }

        public string WorkZipPostalCode
        {
            get { return this.m_contactItem.BusinessAddressPostalCode; }
            set { this.m_contactItem.BusinessAddressPostalCode = value; }
        }

        public string HomeStreet
        {
            get { return this.m_contactItem.HomeAddressStreet; }
            set { this.m_contactItem.HomeAddressStreet = value; }
        }

        public string HomeCity
        {
            get { return this.m_contactItem.HomeAddressCity; }
            set { this.m_contactItem.HomeAddressCity = value; }
        }

        public string HomeState
        {
            get { return this.m_contactItem.HomeAddressState; }
            set { this.m_contactItem.HomeAddressState = value; }
        }

        public string HomeCountryOrRegion
        {
            get { return this.m_contactItem.HomeAddressCountry; }
            set { this.m_contactItem.HomeAddressCountry = value; }
        }

        public string HomeZipPostalCode
        {
            get { return this.m_contactItem.HomeAddressPostalCode; }
            set { this.m_contactItem.HomeAddressPostalCode = value; }
        }

        public string OtherStreet
        {
            get { return this.m_contactItem.OtherAddressStreet; }
            set { this.m_contactItem.OtherAddressStreet = value; }
        }

        public string OtherCity
        {
            get { return this.m_contactItem.OtherAddressCity; }
            set { this.m_contactItem.OtherAddressCity = value; }
        }

        public string OtherState
        {
            get { return this.m_contactItem.OtherAddressState; }
            set { this.m_contactItem.OtherAddressState = value; }
        }

        public string OtherCountryOrRegion
        {
            get { return this.m_contactItem.OtherAddressCountry; }
            set { this.m_contactItem.OtherAddressCountry = value; }
        }

        public string OtherZipPostalCode
        {
            get { return this.m_contactItem.OtherAddressPostalCode; }
            set { this.m_contactItem.OtherAddressPostalCode = value; }
        }

        public string IMAddress
        {
            get { return this.m_contactItem.IMAddress; }
            set { this.m_contactItem.IMAddress = value; }
        }
    }
}
