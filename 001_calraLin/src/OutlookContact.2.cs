using System.Net.Mail;
using Microsoft.Office.Interop.Outlook;

namespace calraLin
{
    /// <summary>
    /// A thin pass-through to the Outlook contact: every property reads or writes the COM item
    /// directly, with no caching.
    /// </summary>
    public class OutlookContact
    {
        private ContactItem m_ContactObject;

        public OutlookContact(ContactItem xUmsContent)
        {
            this.m_ContactObject = xUmsContent;
        }

        public ContactItem GetCurrentOulookContact()
        {
            return m_ContactObject;
        }

        public string FullName
        {
            get { return this.m_ContactObject.FullName; }
        }

        public string email1Address
        {
            get { return this.m_ContactObject.Email1Address; }
        }

        public string email2Address
        {
            get { return this.m_ContactObject.Email2Address; }
        }

        public string email3Address
        {
            get { return this.m_ContactObject.Email3Address; }
        }

        public string Profession
        {
            get { return this.m_ContactObject.Profession; }
            set { this.m_ContactObject.Profession = value; }
        }

        public string Department
        {
            get { return this.m_ContactObject.Department; }
            set { this.m_ContactObject.Department = value; }
        }

        public string CompanyName
        {
            get { return this.m_ContactObject.CompanyName; }
            set { this.m_ContactObject.CompanyName = value; }
        }

        public string JobTitle
        {
            get { return this.m_ContactObject.JobTitle; }
            set { this.m_ContactObject.JobTitle = value; }
        }

        public string Manager
        {
            get { return this.m_ContactObject.Manager; }
            set { this.m_ContactObject.Manager = value; }
        }

        public string AssistantName
        {
            get { return this.m_ContactObject.AssistantName; }
            set { this.m_ContactObject.AssistantName = value; }
        }

        public string NickName
        {
            get { return this.m_ContactObject.NickName; }
            set { this.m_ContactObject.NickName = value; }
        }

        public string FirstName
        {
            get { return this.m_ContactObject.FirstName; }
            set { this.m_ContactObject.FirstName = value; }
        }
        public string LastName
        {
            get { return this.m_ContactObject.LastName; }
            set { this.m_ContactObject.LastName = value; }
        }

        public string BusinessTelephone
        {
            get { return this.m_ContactObject.BusinessTelephoneNumber; }
            set { this.m_ContactObject.BusinessTelephoneNumber = value; }
        }

        public string BusinessFaxNumber
        {
            get { return this.m_ContactObject.BusinessFaxNumber; }
            set { this.m_ContactObject.BusinessFaxNumber = value; }
        }

        public string CompanyTelephoneNumber
        {
            get { return this.m_ContactObject.CompanyMainTelephoneNumber; }
            set { this.m_ContactObject.CompanyMainTelephoneNumber = value; }
        }

        public string AssistantTelephoneNumber
        {
            get { return this.m_ContactObject.AssistantTelephoneNumber; }
            set { this.m_ContactObject.AssistantTelephoneNumber = value; }
        }

        /// <summary>
        /// The Business, Home and Other email groups all map onto the same three Email1/2/3 slots,
        /// so setting one of them changes the others that share the slot.
        /// </summary>
        public string BusinessEmail1
        {
            get { return this.m_ContactObject.Email1Address; }
            set { this.m_ContactObject.Email1Address = value; }
        }

        public string BusinessEmail2
        {
            get { return this.m_ContactObject.Email2Address; }
            set { this.m_ContactObject.Email2Address = value; }
        }

        public string BusinessEmail3
        {
            get { return this.m_ContactObject.Email3Address; }
            set { this.m_ContactObject.Email3Address = value; }
        }

        /// <summary>
        /// HomeEmail1 and HomeEmail2 both use Email2Address.
        /// </summary>
        public string HomeEmail1
        {
            get { return this.m_ContactObject.Email2Address; }
            set { this.m_ContactObject.Email2Address = value; }
        }

        public string HomeEmail2
        {
            get { return this.m_ContactObject.Email2Address; }
            set { this.m_ContactObject.Email2Address = value; }
        }

        public string HomeEmail3
        {
            get { return this.m_ContactObject.Email3Address; }
            set { this.m_ContactObject.Email3Address = value; }
        }

        public string OtherEmail1
        {
            get { return this.m_ContactObject.Email1Address; }
            set { this.m_ContactObject.Email1Address = value; }
        }

        public string OtherEmail2
        {
            get { return this.m_ContactObject.Email2Address; }
            set { this.m_ContactObject.Email2Address = value; }
        }

        public string OtherEmail3
        {
            get { return this.m_ContactObject.Email3Address; }
            set { this.m_ContactObject.Email3Address = value; }
        }

        public string MobileTelephoneNumber
        {
            get { return this.m_ContactObject.MobileTelephoneNumber; }
            set { this.m_ContactObject.MobileTelephoneNumber = value; }
        }

        public string PagerNumber
        {
            get { return this.m_ContactObject.PagerNumber; }
            set { this.m_ContactObject.PagerNumber = value; }
        }

        public string HomeTelephoneNumber
        {
            get { return this.m_ContactObject.HomeTelephoneNumber; }
            set { this.m_ContactObject.HomeTelephoneNumber = value; }
        }

        public string HomeFaxNumber
        {
            get { return this.m_ContactObject.HomeFaxNumber; }
            set { this.m_ContactObject.HomeFaxNumber = value; }
        }

        public string PersonalWebPage
        {
            get { return this.m_ContactObject.PersonalHomePage; }
            set { this.m_ContactObject.PersonalHomePage = value; }
        }

        public string CompanyWebPage
        {
            get { return this.m_ContactObject.BusinessHomePage; }
            set { this.m_ContactObject.BusinessHomePage = value; }
        }

        public string Notes
        {
            get { return this.m_ContactObject.Body; }
            set { this.m_ContactObject.Body = value; }
        }

        public string WorkStreet
        {
            get { return this.m_ContactObject.BusinessAddressStreet; }
            set { this.m_ContactObject.BusinessAddressStreet = value; }
        }

        public string WorkCity
        {
            get { return this.m_ContactObject.BusinessAddressCity; }
            set { this.m_ContactObject.BusinessAddressCity = value; }
        }

        public string WorkState
        {
            get { return this.m_ContactObject.BusinessAddressState; }
            set { this.m_ContactObject.BusinessAddressState = value; }
        }

        public string WorkCountryOrRegion
        {
            get { return this.m_ContactObject.BusinessAddressCountry; }
            set { this.m_ContactObject.BusinessAddressCountry = value; }
        }

        public string WorkZipPostalCode
        {
            get { return this.m_ContactObject.BusinessAddressPostalCode; }
            set { this.m_ContactObject.BusinessAddressPostalCode = value; }
        }

        public string HomeStreet
        {
            get { return this.m_ContactObject.HomeAddressStreet; }
            set { this.m_ContactObject.HomeAddressStreet = value; }
        }

        public string HomeCity
        {
            get { return this.m_ContactObject.HomeAddressCity; }
            set { this.m_ContactObject.HomeAddressCity = value; }
        }

        public string HomeState
        {
            get { return this.m_ContactObject.HomeAddressState; }
            set { this.m_ContactObject.HomeAddressState = value; }
        }

        public string HomeCountryOrRegion
        {
            get { return this.m_ContactObject.HomeAddressCountry; }
            set { this.m_ContactObject.HomeAddressCountry = value; }
        }

        public string HomeZipPostalCode
        {
            get { return this.m_ContactObject.HomeAddressPostalCode; }
            set { this.m_ContactObject.HomeAddressPostalCode = value; }
        }

        public string OtherStreet
        {
            get { return this.m_ContactObject.OtherAddressStreet; }
            set { this.m_ContactObject.OtherAddressStreet = value; }
        }

        public string OtherCity
        {
            get { return this.m_ContactObject.OtherAddressCity; }
            set { this.m_ContactObject.OtherAddressCity = value; }
        }

        public string OtherState
        {
            get { return this.m_ContactObject.OtherAddressState; }
            set { this.m_ContactObject.OtherAddressState = value; }
        }

        public string OtherCountryOrRegion
        {
            get { return this.m_ContactObject.OtherAddressCountry; }
            set { this.m_ContactObject.OtherAddressCountry = value; }
        }

        public string OtherZipPostalCode
        {
            get { return this.m_ContactObject.OtherAddressPostalCode; }
            set { this.m_ContactObject.OtherAddressPostalCode = value; }
        }

        public string IMAddress
        {
            get { return this.m_ContactObject.IMAddress; }
            set { this.m_ContactObject.IMAddress = value; }
        }
    }
}
