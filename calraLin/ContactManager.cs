/*
 * Keeps a phone-number index of Outlook contacts and answers caller-number lookups against it.
 * Initialize wires up the MAPI namespace, the default folders and the ContactStore. AddFolder
 * fills the store one folder at a time and hooks Items events, so adds and changes keep the index
 * current; removals are counted instead and trigger a full rebuild. IndexContacts starts a rebuild
 * through OutlookInterface and schedules the next one. ContactManager_Integration_Modified either
 * rebuilds or reloads the saved XML file, and ContactManager_Connection_Closed and Terminate save
 * the file when it has changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Office.Interop.Outlook;
using calraLin.Utils;
using calraLin.Native;

namespace calraLin
{
    /// <summary>
    /// ContactManager contains all logic associated with the management of contacts
    /// </summary>
    class ContactManager:Logable
    {
        #region logging methods
        /// <summary>
        /// Hides the Logable method with new, so only calls made through a ContactManager reference
        /// get the prefix; for example "Stopping Timer" is logged as "ContactManager:Stopping
        /// Timer". The three methods below follow the same pattern.
        /// </summary>
        public new void LogMessage(String logTxt)
        {
            base.LogMessage("ContactManager:" + logTxt);
        }

        public new void LogDebug(String logTxt)
        {

            base.LogDebug("ContactManager:" + logTxt);
        }

        public new void LogError(String logTxt)
        {

            base.LogError("ContactManager:" + logTxt);
        }

        public new void Log(String logTxt)
        {

            base.Log("ContactManager:" + logTxt);
        }
        #endregion

        /// <summary>
        /// Percentage of m_nContactsAdded that Outlook removals must reach before
        /// FolderItems_ItemRemove starts a full rebuild.
        /// </summary>
        private const int MAX_CONT_DELETED = 10;
        #region Private Data Members

        /// <summary>
        /// Location of the XML index file handed to ContactStore; the path is built once, when the
        /// singleton is constructed.
        /// </summary>
        private readonly string m_sContactStoreName = Utility.GetDataDirectoryPath() + "\\OutlookContactStore.xml";
        private Microsoft.Office.Interop.Outlook.Application m_outlookApp = null;
        private Microsoft.Office.Interop.Outlook.NameSpace m_mapiNamespace = null;
        private Microsoft.Office.Interop.Outlook.MAPIFolder m_defaultFolder = null;
        private Microsoft.Office.Interop.Outlook.MAPIFolder m_deletedItemsFolder = null;

        private calraLin.Native.ContactStore m_contactStore = null;
        private Microsoft.Office.Interop.Outlook.Items m_folderItems = null;

        /// <summary>
        /// Set by every AddContact and RemoveContact. Terminate and
        /// ContactManager_Connection_Closed write the file only when it is set, and only
        /// ContactManager_Connection_Closed clears it.
        /// </summary>
        private bool m_bIsHashDirty = false;
        private bool m_timerStarted = false;
        /// <summary>
        /// True from IndexContacts until OutlookInterface reports that indexing has finished,
        /// through Instance_ThreadCompleteEvent.
        /// </summary>
        private bool m_bIndexing = false;
        /// <summary>
        /// Makes ContactManager_Integration_Modified load or rebuild the index once per connection;
        /// ContactManager_Connection_Closed resets it.
        /// </summary>
        private bool m_bIsContactStoreRead = false;
        
        private int m_nFoldersAdded = 0;
        /// <summary>
        /// Contacts currently in the index: AddContact increments it, RemoveContact decrements it
        /// and IndexContacts resets it before a rebuild. It is the base of the removal threshold.
        /// </summary>
        private int m_nContactsAdded = 0;
        /// <summary>
        /// Outlook removals since the last rebuild, compared against the threshold in
        /// FolderItems_ItemRemove.
        /// </summary>
        private int m_nContactsDeleted = 0;
        

        //For debug purposes
        private int m_nOutlookContacts = 0;
        private int m_outlookContactEntries = 0;
        private int m_dataStoreContactEntries = 0;        
        #endregion


        /// <summary>
        /// Single shared instance, created by the static initializer; Instance returns it.
        /// </summary>
        public static readonly ContactManager m_instance = new ContactManager();
        /// <summary>
        /// Static lock shared by AddFolder, FindContact and VerifyContactStats, so a lookup does
        /// not read the index while AddFolder is scanning a folder into it.
        /// </summary>
        private static readonly Object mPadlock = new Object();
        /// <summary>
        /// Holds each Items collection whose events are hooked, including the deleted-items one
        /// from Initialize. AddFolder checks it to avoid hooking twice, and Terminate clears it.
        /// </summary>
        public static ArrayList m_folderEventList = new System.Collections.ArrayList();
        /// <summary>
        /// Raised from Instance_ThreadCompleteEvent when the indexing started by IndexContacts
        /// finishes.
        /// </summary>
        public event ContactManager.IndexingCompleteEventHandler IndexCompleteEvent;

        public delegate void IndexingCompleteEventHandler();

        public event ContactsAddedEventHandler ContactsAddedEvent;

        public delegate void ContactsAddedEventHandler(int value);

        public static ContactManager Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Mirrors m_nContactsAdded; the setter lets callers reset the count, which also moves the
        /// removal threshold.
        /// </summary>
        public int ContactsIndexed
        {
            get
            {
                return m_nContactsAdded;
            }
            set
            {
                m_nContactsAdded = value;
            }
        }

        public int FoldersIndexed
        {
            get
            {
                return m_nFoldersAdded;
            }
            set
            {
                m_nFoldersAdded = value;
            }
        }

        public bool Indexing
        {
            get
            {
                return m_bIndexing;
            }
        }

        /// <summary>
        /// Takes Outlook's namespace and default folders, and the index file, from the application
        /// the add-in was started with.
        /// </summary>
        public void Initialize(Microsoft.Office.Interop.Outlook.Application outlookApp)
        {
            // Must run before the other methods: AddContact, FindMatchedContacts and the save and
            // load calls use the fields set here, and those fields stay null until then.
            m_outlookApp = outlookApp;
            m_mapiNamespace = outlookApp.GetNamespace("MAPI");
            m_defaultFolder = m_mapiNamespace.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            m_deletedItemsFolder = m_mapiNamespace.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
            // The two handlers hooked here only log; this Items object is added to
            // m_folderEventList like the folder ones.
            Items deletedItems = m_deletedItemsFolder.Items;
            deletedItems.ItemAdd += new ItemsEvents_ItemAddEventHandler(DeletedItems_ItemAdd);
            deletedItems.ItemChange += new ItemsEvents_ItemChangeEventHandler(DeletedItems_ItemChange);
            m_folderEventList.Add(deletedItems);
            // The store starts empty and is filled by AddFolder or by LoadContacts from this file.
            m_contactStore = new calraLin.Native.ContactStore(m_sContactStoreName);
        }

        /// <summary>
        /// Indexes the contacts of one folder under its store, and follows the folder's changes.
        /// </summary>
        public void AddFolder(MAPIFolder folder)
        {
            // Only the scan of existing items is locked; hooking the events below runs outside
            // mPadlock.
            lock (mPadlock)
            {
                m_nFoldersAdded++;
                // Items that are not a ContactItem are skipped. Each contact is indexed under the
                // folder's StoreID, so FindMatchedContacts can later resolve it with
                // GetItemFromID.
                foreach (Object item in folder.Items)
                {
                    if (item is ContactItem)
                    {
                        AddContact((ContactItem)item, folder.StoreID);
                    }
                }
            }
            Items folderItems = folder.Items;
            // A re-index adds the same folders again; their events are followed once.
            if (m_folderEventList.Contains(folderItems))
            {
                return;
            }
            folderItems.ItemAdd += new ItemsEvents_ItemAddEventHandler(FolderItems_ItemAdd);
            folderItems.ItemChange += new ItemsEvents_ItemChangeEventHandler(FolderItems_ItemChange);
            folderItems.ItemRemove += new ItemsEvents_ItemRemoveEventHandler(FolderItems_ItemRemove);
            // Kept so the event sources live as long as the add-in.
            m_folderEventList.Add(folderItems);
        }

        /// <summary>
        /// Cleans up everything and stores all information about the contacts.
        /// </summary>
        public void Terminate()
        {
            try
            {
                LogDebug("Terminate");
                // Stops the OutlookInterface re-index timer first, then writes the index only if
                // m_bIsHashDirty is set.
                StopTimer();
                if (m_bIsHashDirty)
                {
                    SaveIndexToFile();
                }
                // Dropping the Items references and COM fields before the collection lets their
                // runtime wrappers be finalized by the GC calls below.
                m_folderEventList.Clear();
                m_folderItems = null;
                m_outlookApp = null;
                m_mapiNamespace = null;
                m_defaultFolder = null;
                m_deletedItemsFolder = null;
                LogDebug("Terminate Complete");

                //need to run the garbage collector explicitly since we don't release all COM objects otherwise
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            catch (System.Exception ex)
            {
                // Any failure during shutdown is logged and not rethrown.
                LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Verify that our reindexing interval has elapsed
        /// </summary>
        /// <returns>True if it has elapsed, false otherwise</returns>
        public bool VerifyReIndexSchedule()
        {
            // The comparison is strictly greater and counts in days: with ReIndexDuration 7, an
            // index 7.5 days old returns true and one exactly 7 days old returns false.
            if ((DateTime.Now - Config.LastIndex).TotalDays > Config.ReIndexDuration)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Start the timer interval that will rescan contacts folders
        /// </summary>
        public void StartReIndexTimer()
        {
            LogMessage("Starting Re-Index Timer");
            // Converts days to milliseconds: 7 days gives 7 * 86,400,000 = 604,800,000.
            int nDurationMs = Config.ReIndexDuration * 1000 * 60 * 60 * 24;
            // Subtracts the time already passed: if the last index was 2 days ago, the next run is
            // 5 days out, which is 432,000,000 ms.
            TimeSpan ts = DateTime.Now - Config.LastIndex;
            int nNextRun = nDurationMs - (int)ts.TotalMilliseconds;
            // An overdue schedule gives a negative value, which falls back to one full interval.
            if (nNextRun < 0)
            {
                nNextRun = nDurationMs;
            }
            StartTimer(nNextRun, nDurationMs);
        }

        /// <summary>
        /// This method is doing a complete rescan of all contact folders
        /// </summary>
        public bool IndexContacts()
        {
            // With Outlook integration disabled, nothing is rebuilt, the counters keep their
            // values and false is returned.
            if (Config.UserEnableOutlook)
            {
                m_bIndexing = true;
                // Counters are reset before the rebuild, so the deletion threshold starts again
                // from the contacts added during it.
                m_nContactsAdded = 0;
                m_nContactsDeleted = 0;
                // Detached first, so the handler is attached once however many rebuilds run.
                OutlookInterface.Instance.ThreadCompleted
                    -= new OutlookInterface.ThreadCompletedEvent(Instance_ThreadCompleteEvent);
                OutlookInterface.Instance.ThreadCompleted
                    += new OutlookInterface.ThreadCompletedEvent(Instance_ThreadCompleteEvent);
                // m_bIndexing stays true until OutlookInterface raises ThreadCompleted.
                OutlookInterface.Instance.StartContactIndexingProcess();
                // LastIndex is stamped when the rebuild starts, so StartReIndexTimer below sees
                // almost no elapsed time and schedules a full interval.
                Config.LastIndex = DateTime.Now;
                StartReIndexTimer();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Acts only once until ContactManager_Connection_Closed resets m_bIsContactStoreRead. An
        /// overdue index is rebuilt; otherwise the saved file is loaded, and a missing or
        /// unreadable file also leads to a rebuild. ContactStore deletes a file that fails to load
        /// and rethrows, and LoadContacts turns that into false here.
        /// </summary>
        public void ContactManager_Integration_Modified()
        {
            LogDebug("Integration Modified event has been received\n");
            if (!m_bIsContactStoreRead && Config.UserEnableOutlook)
            {
                m_bIsContactStoreRead = true;
                //Re-Index, so that we have the current contacts
                if (VerifyReIndexSchedule())
                {
                    LogDebug("Indexing Contacts after index timeout\n");
                    IndexContacts();
                //Load up the last saved contacts
                }
                else if (!LoadContacts())
                {
                    LogError("LoadIndexFromFile - re-index contacts\n");
                    IndexContacts();
                }
                // IndexContacts also starts the timer; StartTimer stops one started earlier before
                // starting again.
                StartReIndexTimer();
            }
        }

        public void ContactManager_Connection_Closed()
        {
            LogDebug("Connection Closed event has been received\n");
            // Saving happens before ClearContacts, so the store written to disk is the full index.
            if (m_bIsHashDirty) //If new items added to Hash, or one removed
            {
                SaveIndexToFile();
            }
            // Clearing empties the in-memory index; the next ContactManager_Integration_Modified
            // fills it again because m_bIsContactStoreRead is reset below.
            ClearContacts();
            m_bIsContactStoreRead = false;

            m_bIsHashDirty = false;
            m_nFoldersAdded = 0;
            m_nContactsAdded = 0;
            m_nContactsDeleted = 0;
            m_nOutlookContacts = 0;
            m_outlookContactEntries = 0;
            m_dataStoreContactEntries = 0;
            //need to GC explicitly since we're not killing everything aggressively
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Handler for OutlookInterface.ThreadCompleted. It clears the indexing flag before
        /// IndexCompleteEvent subscribers run, so they see Indexing as false; the null test skips
        /// raising the event when nothing is subscribed.
        /// </summary>
        private void Instance_ThreadCompleteEvent()
        {
            m_bIndexing = false;

            if (IndexCompleteEvent != null)
            {
                IndexCompleteEvent();
            }
        }

        /// <summary>
        /// Returns false after logging when ContactStore.SaveContacts throws, so the exception does
        /// not reach the caller and m_bIsHashDirty stays as it was.
        /// </summary>
        public bool SaveIndexToFile()
        {
            bool rc = false;
            try
            {
                rc = m_contactStore.SaveContacts();
            }
            catch (System.Exception ex)
            {
                LogError("Exception saveIndexToFile " + ex.Message);
            }
            return rc;
        }

        /// <summary>
        /// Returns false for a missing file and also when ContactStore.LoadContacts throws, in
        /// which case the store has already deleted the file. ContactManager_Integration_Modified
        /// then rebuilds the index.
        /// </summary>
        public bool LoadContacts()
        {
            LogDebug("LoadContacts:Enter... ");
            bool rc = false;
            try
            {
                rc = m_contactStore.LoadContacts();
                LogDebug("LoadContacts:Contacts were loaded... ");
            }
            catch (System.Exception ex)
            {
                LogError(ex.ToString());
            }
            LogDebug("LoadContacts:Exit. ");
            return rc;
        }

        public void ClearContacts()
        {
            LogDebug("ClearContacts: enter... ");
            try
            {
                // The store is null until Initialize runs, so clearing before that does nothing.
                if (m_contactStore != null)
                {
                    m_contactStore.ClearContacts();
                    LogDebug("Contacts store has been cleaned.");
                }
            }
            catch (System.Exception ex)
            {
                LogError(ex.ToString());
            }
            LogDebug("ClearContacts: exit... ");
        }

        /// <summary>
        /// This function is used for debuging to verify that we have the correct number of Contact items outlook and what we actually have in our data store.  
        /// Should only be used for debug purposes as it uses a lot of resources recounting all contacts again
        /// </summary>
        public void VerifyContactStats()
        {
            if (DebugLog.DebugLoggingEnabled)
            {
                // The lock stops FindContact from running during the recount. m_nContactsAdded
                // is not recounted here, so it keeps the deletion threshold.
                lock (mPadlock)
                {
                    m_dataStoreContactEntries = 0;
                    m_outlookContactEntries = 0;
                    m_nOutlookContacts = 0;

                    // Outlook counts start from the default contacts folder and its subfolders
                    // only; the store count comes from ContactStore.GetNumberOfEntries.
                    CountContactEntriesRecursive(m_defaultFolder);
                    CountDataStoreContactEntries();

                    LogDebug("Total number of Contact entries in outlook: " + m_outlookContactEntries.ToString());
                    LogDebug("Total number of Contact entries in DataStore: " + m_dataStoreContactEntries.ToString());
                    LogDebug("Total number of Contacts in Outlook: " + m_nOutlookContacts.ToString());
                    LogDebug("Total number of Contacts in DataStore: " + m_nContactsAdded.ToString());
                }
            }
        }

        /// <summary>
        /// Returns an empty list for numbers shorter than Config.MinDigitsToMatch after formatting,
        /// for numbers with no index key, and on any exception. Found contacts come back ordered by
        /// MatchedContactRankComparer.
        /// </summary>
        public List<MatchedContact> FindContact(string phoneNum)
        {
            lock (mPadlock)
            {
                List<MatchedContact> contactsFound = new List<MatchedContact>();

                try
                {
                    string sNumber = Utility.FormatNumber(phoneNum);

                    int numLen = sNumber.Length;

                    Log("Finding Contact for CLI: " + phoneNum);

                    if (numLen >= Config.MinDigitsToMatch)
                    {
                        // The stripped number is the dictionary key; the full formatted number is
                        // kept for ranking each entry in FindMatchedContacts.
                        string sStrippedNum = Utility.StripToMinimumDigits(sNumber);

                        // A null result for an unknown key leaves contactsFound empty.
                        List<ContactEntry> contactEntries = m_contactStore[sStrippedNum];
                        if (contactEntries != null)
                        {
                            contactsFound = FindMatchedContacts(sNumber, contactEntries);
                        }

                        contactsFound.Sort(new MatchedContactRankComparer());
                    }

                    return contactsFound;
                }
                catch (System.Exception ex)
                {
                    LogError(ex.ToString());
                    contactsFound = new List<MatchedContact>();
                }
                return contactsFound;
            }
        }

        #region Private Methods

        private void StartTimer(int nNextRun, int nDurationMs)
        {
            LogMessage("ReIndexing will occur in " + nNextRun + " ms");
            if (m_timerStarted)
            {
                StopTimer();
            }
            OutlookInterface.Instance.StartReIndexTimer(nDurationMs);
            m_timerStarted = true;
        }

        private void StopTimer()
        {
            LogMessage("Stopping Timer");
            OutlookInterface.Instance.StopReIndexTimer();
        }

        private void TimerProc(System.Object state)
        {
            LogDebug("Re-Index Timer expired");

            //ReIndexs all our contacts
            IndexContacts();
        }

        /// <summary>
        /// Takes the contact's numbers out of the store by its entry ID, lowers the live count and
        /// marks the index for saving.
        /// </summary>
        private void RemoveContact(ContactItem oContact)
        {
            m_bIsHashDirty = true;
            LogDebug("Remove Contact: " + oContact.LastNameAndFirstName);
            m_contactStore.RemoveContact(oContact);
            m_nContactsAdded--;
        }

        /// <summary>
        /// Marks the index for saving, counts the contact, and indexes each of its phone numbers
        /// under its entry ID and the given store ID.
        /// </summary>
        private void AddContact(ContactItem oContact, string sFolderID)
        {
            m_bIsHashDirty = true;
            m_nContactsAdded++;
            m_contactStore.AddContact(oContact, sFolderID);
        }
        
         /// <summary>
         /// Resolves each stored entry to a live Outlook contact through its entry and store IDs
         /// and ranks it against the formatted number. Entries that MatchedContactItemComparer
         /// finds equal are merged into one result that keeps the higher rank, so ranks 3 and 5
         /// give a single result with rank 5.
         /// </summary>
         private List<MatchedContact> FindMatchedContacts(string sNumber, List<ContactEntry> contactList)
        {
             List<MatchedContact> matchedContacts = new List<MatchedContact>();
             foreach ( ContactEntry entry in contactList)
             {
                 // GetItemFromID needs both IDs, which is why AddContact stores the folder's
                 // StoreID with each number.
                 ContactItem contact = (ContactItem)m_mapiNamespace.GetItemFromID(entry.EntryID,entry.StoreID);
                 if (contact != null)
                 {
                     MatchedContact matchedContact = new MatchedContact(entry.GetRank(sNumber, Config.MinDigitsToMatch), contact);
                     LogMessage("Matched Contact: " + contact.LastNameAndFirstName + "\tRank " + matchedContact.Rank + "\t#" + entry.PhoneNumber);
                     
                     if (!matchedContacts.Contains(matchedContact))
                     {
                         // Inserting at ~nResult keeps the list sorted by MatchedContactItemComparer,
                         // as BinarySearch needs.
                         int nResult = matchedContacts.BinarySearch(matchedContact, new MatchedContactItemComparer());
                         if (nResult < 0)
                         {
                             matchedContacts.Insert(~nResult, matchedContact);
                         }
                         else
                         {
                             MatchedContact existingContact = matchedContacts[nResult];
                             LogMessage("Replacing " + existingContact.Contact.LastNameAndFirstName + " Rank " + existingContact.Rank + " : " + matchedContact.Rank);
                             // Only the rank of the existing item is raised; the new
                             // MatchedContact is discarded.
                             existingContact.Rank = Math.Max(existingContact.Rank, matchedContact.Rank);
                         }
                     }
                 }
             }
             return matchedContacts;
         }

         /// <summary>
         /// Walks the folder tree depth first from the given folder. Each call catches its own
         /// exceptions, so a failing subfolder is logged and skipped while its siblings are still
         /// counted; callers do not check the return value.
         /// </summary>
         private bool CountContactEntriesRecursive(MAPIFolder contactFolder)
        {
            try
            {
                if (contactFolder == null)
                {
                    return false;
                }
                //Count all the entries in this folder
                CountTotalContactEntries(contactFolder);

                foreach (MAPIFolder subFolder in contactFolder.Folders)
                {
                    CountContactEntriesRecursive(subFolder);
                }
            }
            catch (System.Exception ex)
            {
                LogError(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts every ContactItem and, for each one, every non-null phone field among the same
        /// nine that ContactStore.AddContact indexes, with the same null test. A contact with only
        /// a home and a mobile number adds 1 contact and 2 entries.
        /// </summary>
        private bool CountTotalContactEntries(MAPIFolder contactFolder)
        {
            try
            {
                foreach (Object contact in contactFolder.Items)
                {
                    if (contact is ContactItem)
                    {
                        ContactItem oContact = contact as ContactItem;
                        m_nOutlookContacts++;

                        if (oContact.HomeTelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                        if (oContact.BusinessTelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                        if (oContact.MobileTelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                        if (oContact.Business2TelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                        if (oContact.AssistantTelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                        if (oContact.CarTelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                        if (oContact.CompanyMainTelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                        if (oContact.OtherTelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                        if (oContact.PrimaryTelephoneNumber != null)
                        {
                            m_outlookContactEntries++;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogError(ex.ToString());
                return false;
            }
            return true;
        }
        private void CountDataStoreContactEntries()
        {
            // A value of -1 means the store has no index.
            m_dataStoreContactEntries = m_contactStore.GetNumberOfEntries();
        }

        /// <summary>
        /// The remove event carries no item, so the removed contact's numbers cannot be taken out
        /// one by one; removals are counted instead and a full rebuild runs at the threshold. With
        /// 250 indexed contacts the threshold is 10 * 250 / 100 = 25; with fewer than 10 contacts
        /// the integer division gives 0, so every removal rebuilds.
        /// </summary>
        private void FolderItems_ItemRemove()
        {
            LogDebug("Item Removed");
            m_nContactsDeleted++;
            if (m_nContactsDeleted >= ContactManager.MAX_CONT_DELETED * m_nContactsAdded / 100)
            {
                // When integration is enabled, IndexContacts resets m_nContactsDeleted, so the
                // count starts again after each rebuild.
                IndexContacts();
            }
        }

        private void FolderItems_ItemAdd(object Item)
        {
            if (Item is ContactItem)
            {
                ContactItem oContact = Item as ContactItem;
                if (oContact != null)
                {
                    // The store ID comes from the parent folder; a contact whose Parent is not a
                    // MAPIFolder is not indexed.
                    MAPIFolder owningFolder = oContact.Parent as MAPIFolder;
                    if (owningFolder != null)
                    {
                        AddContact(oContact, owningFolder.StoreID);
                    }
                }
            }
        }

        /// <summary>
        /// Called when a contact is modified 
        /// </summary>
        /// <param name="Item">contact that was changed</param>
        private void FolderItems_ItemChange(object Item)
        {
            // An update is a removal followed by an add. m_nContactsAdded ends where it started
            // when the parent folder is found, and drops by one when it is not.
            if (Item is ContactItem)
            {
                ContactItem oContact = Item as ContactItem;
                if (oContact != null)
                {
                    LogMessage("Contact Changed " + oContact.LastNameAndFirstName);
                    // Remove the contact with old phone number.
                    RemoveContact(oContact);
                    // Add the new contact with updated phone number.
                    MAPIFolder owningFolder = oContact.Parent as MAPIFolder;
                    if (owningFolder != null)
                    {
                        AddContact(oContact, owningFolder.StoreID);
                    }
                }
            }
        }

        /// <summary>
        /// Called when a contact is added to the deleted folder. Do not care about this event.
        /// We will generate a remove event from the original contacts folder where the contact existed
        /// </summary>
        /// <param name="Item">contact that was changed</param>
        private void DeletedItems_ItemAdd(object Item)
        {
            if (Item is ContactItem)
            {
                ContactItem oContact = Item as ContactItem;
                LogDebug("Contact Added to Deleted Items " + oContact.LastNameAndFirstName);
            }
        }

        /// <summary>
        /// Called when a contact is modified in the deleted folder. Do not care about this event.
        /// We will generate a remove event from the original contacts folder where the contact existed
        /// </summary>
        /// <param name="Item">contact that was changed</param>
        private void DeletedItems_ItemChange(object Item)
        {
            if (Item is ContactItem)
            {
                ContactItem oContact = Item as ContactItem;
                LogDebug("Contact Added to Deleted Items " + oContact.LastNameAndFirstName);
            }
        }

        /// <summary>
        /// UNIMPLEMENTED!! Called when an item is removed from the Contacts folder. 
        /// </summary>
        private void Items_ItemRemove()
        {
            LogDebug("Items_ItemRemove is not implemented.");
        }

        /// <summary>
        /// Called when a contact is removed from folder.
        /// This didn't seem to generate an event
        /// </summary>
        /// <param name="Item">contact that was changed</param>
        private void Items_ItemAdd(object Item)
        {
            if (Item is ContactItem)
            {
                ContactItem oContact = Item as ContactItem;
                LogDebug("Contact Removed " + oContact.LastNameAndFirstName);
                RemoveContact(oContact);
            }
        }

        /// <summary>
        /// Reloads contacts from our local contact store file
        /// </summary>
        public void ReloadContacts()
        {
            // Clearing first matters when the file is missing: LoadContacts then returns false,
            // and the index stays empty instead of keeping old entries.
            ClearContacts();
            LoadContacts();
        }

        /// <summary>
        /// Treats ReIndexDuration as minutes for both the first run and the interval: a value of 2
        /// gives 120,000 ms.
        /// </summary>
        public void SetScheduleToDays()
        {
            LogMessage("Unit Test: Starting Re-Index Timer");
            int nDurationMs = Config.ReIndexDuration * 1000 * 60;
            StartTimer(nDurationMs, nDurationMs);
        }

        #endregion
        
    }

}
