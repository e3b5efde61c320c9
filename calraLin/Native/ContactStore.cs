/*
 * Holds the phone-number index as a ContactDictionary, whose lookups give the ContactEntry list
 * for a number, and persists it as XML in one file. AddContact and RemoveContact walk nine Outlook
 * phone fields and skip null ones. LoadContacts replaces the whole dictionary from the file and
 * SaveContacts writes it back, both under m_storeLock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Outlook;
using calraLin.Utils;

namespace calraLin.Native
{
    class ContactStore
    {
        private bool m_bIsDirty = false;
        private String m_sFileName = ""; 
        private Object m_storeLock = new Object();
        private ContactDictionary m_contactIndex = new ContactDictionary();

        private int m_nFoldersAdded = 0;
        private int m_nContactsAdded = 0;
        private int m_nContactsDeleted = 0;
        //For debug purposes
        private int m_nOutlookContacts = 0;
        private int m_outlookContactEntries = 0;
        private int m_dataStoreContactEntries = 0;
        		
		/// <summary>
		/// Keyed by the stripped number that ContactManager.FindContact passes; the getter returns
		/// whatever the dictionary holds for that key, and FindContact tests the result for null.
		/// </summary>
		public List<ContactEntry> this[string phoneNum]
		{
			get
			{
				return m_contactIndex[phoneNum];
			}
			set
			{
				m_contactIndex[phoneNum] = value;
			}
		}

        public ContactStore(String storeName)
        {
            m_sFileName = storeName;
        }

        /// <summary>
        /// A missing file returns false and leaves the current index as it is. On any read or
        /// deserialize failure the stream is closed, the file deleted and the exception rethrown,
        /// so a damaged file is not read again and the next save writes a fresh one.
        /// </summary>
        public bool LoadContacts()
        {
            bool rc = false;
            FileStream fs = null;
            lock (m_storeLock)
            {
                try
                {
                    if (File.Exists(m_sFileName))
                    {
                        DateTime mod_time = DateTime.Now;
                        XmlSerializer xs = new XmlSerializer(typeof(ContactDictionary));            
                        fs = new FileStream(m_sFileName, FileMode.Open);
                        
                        TextReader r = new StreamReader(fs);
                        if (m_contactIndex == null)
                        {
                            m_contactIndex = new ContactDictionary();
                        }
                        // The deserialized dictionary replaces the current one outright,
                        // discarding the entries already in memory.
                        m_contactIndex = (ContactDictionary)xs.Deserialize(r);
                        //If all file operations are succesful, then set rc to true
                        fs.Close();
                        rc = true;
                    }
                    else
                    {
                        rc = false;
                    }
                }
                catch (System.Exception)
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    File.Delete(m_sFileName);
                    throw;
                }
            }
            return rc;
        }

        /// <summary>
        /// Exceptions are rethrown; ContactManager.SaveIndexToFile catches them and returns false.
        /// </summary>
        public bool SaveContacts()
        {
            lock (m_storeLock)
            {
                bool rc = false;
                try
                {
                    // StreamWriter truncates the file. An exception during Serialize still closes
                    // the writer, leaving the file partly written.
                    using (TextWriter w = new StreamWriter(m_sFileName))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(ContactDictionary));
                        xs.Serialize(w, m_contactIndex);
                    }
                    //If all file operations are succesful, then set rc to true
                    rc = true;
                }
                catch (System.Exception)
                {
                    throw;
                }
                return rc;
            }
        }
				
		public void ClearContacts()
		{
			// Empties the existing dictionary rather than replacing it.
			m_contactIndex.ClearContactHashTable();
		}

        /// <summary>
        /// Each non-null number is added under the same entry ID and the given store ID, while the
        /// counter rises once per contact. A contact with a business and a mobile number makes two
        /// index entries and one count.
        /// </summary>
        public void AddContact( ContactItem contact, string sStoreId)
        {
            m_bIsDirty = true;
            string sEntryID = contact.EntryID;
            AddNumber(sEntryID, sStoreId, contact.BusinessTelephoneNumber);
            AddNumber(sEntryID, sStoreId, contact.HomeTelephoneNumber);
            AddNumber(sEntryID, sStoreId, contact.MobileTelephoneNumber);
            AddNumber(sEntryID, sStoreId, contact.Business2TelephoneNumber);
            AddNumber(sEntryID, sStoreId, contact.AssistantTelephoneNumber);
            AddNumber(sEntryID, sStoreId, contact.CarTelephoneNumber);
            AddNumber(sEntryID, sStoreId, contact.CompanyMainTelephoneNumber);
            AddNumber(sEntryID, sStoreId, contact.OtherTelephoneNumber);
            AddNumber(sEntryID, sStoreId, contact.PrimaryTelephoneNumber);
            m_nContactsAdded++;
        }

        /// <summary>
        /// Numbers are removed by entry ID alone; no store ID is passed.
        /// </summary>
        public void RemoveContact(ContactItem contact)
        {
            m_bIsDirty = false;
            string sEntryID = contact.EntryID;
            RemoveNumber(sEntryID, contact.BusinessTelephoneNumber);
            RemoveNumber(sEntryID, contact.HomeTelephoneNumber);
            RemoveNumber(sEntryID, contact.MobileTelephoneNumber);
            RemoveNumber(sEntryID, contact.Business2TelephoneNumber);
            RemoveNumber(sEntryID, contact.AssistantTelephoneNumber);
            RemoveNumber(sEntryID, contact.CarTelephoneNumber);
            RemoveNumber(sEntryID, contact.CompanyMainTelephoneNumber);
            RemoveNumber(sEntryID, contact.OtherTelephoneNumber);
            RemoveNumber(sEntryID, contact.PrimaryTelephoneNumber);
            m_nContactsAdded--;
        }

        private void AddNumber(string sEntryId, string sStoreId, string sNumber)
        {
            if (sNumber != null)
            {
                this.m_contactIndex.AddNumber(sNumber, sEntryId, sStoreId);
            }
        }

        private void RemoveNumber(string sEntryId, string sNumber)
        {
            if (sNumber != null)
            {
                this.m_contactIndex.RemoveNumber(sNumber, sEntryId);
            }
        }

        public int GetNumberOfEntries()
        {
            // A value of -1 stands for a missing dictionary.
            int dataStoreContactEntries = -1;
            if ( m_contactIndex != null )
            {
                dataStoreContactEntries = m_contactIndex.CountNumberOfEntries();
            }
            return dataStoreContactEntries;
        }
				
    }
}
