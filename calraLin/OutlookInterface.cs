using System;
using System.Collections.Generic;
using System.Linq;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.ComponentModel;
using System.Timers;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Xml;
using System.Xml.Serialization;
using calraLin.Utils;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Forms;
using System.Runtime.InteropServices.Expando;

namespace calraLin
{
    /// <summary>
    /// Singleton that ties the add-in to an Outlook application. Initialize wires call events and
    /// the background indexer. StartContactIndexingProcess and the re-index timer rebuild the
    /// contact index on a worker thread. Call history entries become journal items, and Terminate
    /// detaches what Initialize attached.
    /// </summary>
    class OutlookInterface : Logable
    {
        /// <summary>
        /// Created eagerly on first use of the class; Instance hands out this one object, so every
        /// caller shares a single worker and a single timer.
        /// </summary>
        private static OutlookInterface m_instance = new OutlookInterface();

        #region Logging

        /// <summary>
        /// These wrappers hide the Logable methods with new and prefix "OutlookInterface:" to each
        /// message; a call made through a Logable-typed reference reaches the base method and gets
        /// no prefix.
        /// </summary>
        public new void LogMessage(string logTxt)
        {
            base.LogMessage("OutlookInterface:" + logTxt);
        }

        public new void LogDebug(string logTxt)
        {
            base.LogDebug("OutlookInterface:" + logTxt);
        }

        public new void LogError(string logTxt)
        {
            base.LogError("OutlookInterface:" + logTxt);
        }

        public new void Log(string logTxt)
        {
            base.Log("OutlookInterface:" + logTxt);
        }

        #endregion

        #region Public Members

        public static OutlookInterface Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Raised synchronously in StartContactIndexingProcess before RunWorkerAsync, so its
        /// handlers finish before the worker thread begins.
        /// </summary>
        public delegate void ContactIndexingStartedEvent();
        public event ContactIndexingStartedEvent ContactIndexingStarted;

        /// <summary>
        /// Raised from RunWorkerCompleted through StopContactIndexingProcess on every outcome:
        /// error, cancellation, failed index or success.
        /// </summary>
        public delegate void ThreadCompletedEvent();
        public event ThreadCompletedEvent ThreadCompleted;

        /// <summary>
        /// Raised from CreateIndex, which runs inside DoWork on a thread-pool thread, so handlers
        /// that touch UI must marshal to their own thread.
        /// </summary>
        public delegate void ContactCountUpdatedEvent(int count);
        public event ContactCountUpdatedEvent ContactCountUpdated;

        /// <summary>
        /// Each call attaches the call-state and worker handlers again, and Terminate removes one
        /// set, so Initialize and Terminate are meant to be paired. The returned value is always
        /// true.
        /// </summary>
        public bool Initialize(Outlook.Application outlookObject)
        {
            m_outlookObject = outlookObject;

            CallStateManager.GetInstance().CallOutgoing += new CallStateManager.CallOutgoingEvent(OutlookInterface_CallOutgoing);
            CallStateManager.GetInstance().CallHistoryEntryReceived += new CallStateManager.CallHistoryEntryEvent(OutlookInterface_CallHistoryEntryReceived);

            // ReportProgress throws InvalidOperationException unless this flag is set, and
            // AddContactsRecursive calls it for every folder it visits.
            m_indexerThread.WorkerReportsProgress = true;
            m_indexerThread.DoWork += new DoWorkEventHandler(m_indexerThread_DoWork);
            m_indexerThread.ProgressChanged += new ProgressChangedEventHandler(m_indexerThread_ProgressChanged);
            m_indexerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_indexerThread_RunWorkerCompleted);
            return true;
        }

        /// <summary>
        /// The branches are tested in this order for a reason: reading e.Result throws when e.Error
        /// is set or the run was cancelled, so Result is only touched after both are ruled out.
        /// </summary>
        void m_indexerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    LogError("BackgroundWorker threw an exception : " + e.Error.Message);
                }
                else if (e.Cancelled)
                {
                    LogDebug("BackgroundWorkerThread cancelled");
                }
                else if (e.Result is bool && !(bool)e.Result)
                {
                    LogError("BackgroundWorkerThread failed to create the index");
                }
                else
                {
                    LogDebug("BackgroundWorkerThread completed sucessfully");
                }
                // ThreadCompleted is raised here whichever branch ran above.
                StopContactIndexingProcess();
            }
            catch (Exception exc)
            {
                LogError(exc.ToString());
            }
        }

        /// <summary>
        /// AddContactsRecursive reports 0 percent for each folder, so this fires once per folder
        /// and the percentage carries no information.
        /// </summary>
        void m_indexerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                LogDebug("BGWorker Progress Changes");
                UpdateProgress();
            }
            catch (Exception exc)
            {
                LogError(exc.ToString());
            }
        }

        void UpdateProgress()
        {
        }

        /// <summary>
        /// Runs on a thread-pool thread. The sender is the worker that raised DoWork, which is the
        /// same instance already held in the field.
        /// </summary>
        private void m_indexerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                m_indexerThread = sender as BackgroundWorker;
                if (m_indexerThread == null)
                {
                    LogError("IndexerDoWork : Indexer thread is null");
                    return;
                }
                // CancellationPending becomes true only through CancelAsync. Setting e.Cancel
                // sends RunWorkerCompleted into its cancelled branch.
                if (m_indexerThread.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    // The bool from CreateIndex becomes e.Result, which RunWorkerCompleted logs as a
                    // failure when false.
                    e.Result = CreateIndex();
                }

            }
            catch (Exception exc)
            {
                LogError(exc.ToString());
            }
        }


        public void StartContactIndexingProcess()
        {
            // A run still going, for example when the timer fires during a long index run, is
            // left to finish; RunWorkerAsync would throw on a busy worker.
            if (m_indexerThread.IsBusy)
            {
                return;
            }
            // Handlers run on the caller's thread before the worker is started.
            if (ContactIndexingStarted != null)
            {
                ContactIndexingStarted();
            }
            m_indexerThread.RunWorkerAsync();
        }

        private void StopContactIndexingProcess()
        {
            if (ThreadCompleted != null)
            {
                ThreadCompleted();
            }
        }

        /// <summary>
        /// Builds the index on the worker thread. It creates an application object from the ProgID
        /// instead of using m_outlookObject, and counts the items in the whole Contacts tree. It
        /// then reports the count, clears the contact manager and walks the folders into it. It
        /// returns false on a null application, a failed folder walk or any exception, which is
        /// logged.
        /// </summary>
        bool CreateIndex()
        {
            try
            {
                // get the outlook application object
                Outlook.Application outlookApp = null;

                // get the Outlook application type
                Type outlookType = Type.GetTypeFromProgID("Outlook.Application");

                // create an instance of it
                object outlookInstance = Activator.CreateInstance(outlookType);

                // cast to the application object
                outlookApp = outlookInstance as Outlook.Application;

                // The as-cast yields null when the created object does not implement the
                // interface. When the ProgID is not registered, GetTypeFromProgID returns null,
                // CreateInstance throws, and the catch below returns false.
                if (outlookApp == null)
                {
                    LogError("CreateIndex : Outlook Application Object is null.Returning prematurely.");
                    return false;
                }

                // Clear previous contacts and re-index
                ContactManager.Instance.ClearContacts();

                // get the namespace object (MAPI namespace)
                Outlook.NameSpace outlookNameSpace = outlookApp.GetNamespace("MAPI");
                Outlook.MAPIFolder rootFolder = outlookApp.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);

                // Counts every item of any kind in each folder of the tree. For example, 120 items
                // in the default Contacts folder plus 30 in one subfolder gives 150.
                int numContacts = GetContactsCount(rootFolder);

                LogDebug("Total Contacts count : " + numContacts);
                if(ContactCountUpdated != null)
                {
                    ContactCountUpdated(numContacts);
                }

                ContactManager.Instance.ClearContacts();
                LogDebug("CreateIndex started");
                // The start and end times only feed the duration written to the debug log.
                DateTime startTime = DateTime.Now;

                // Start from Root Folder (Default Contacts)
                if (!AddContactsRecursive(rootFolder))
                {
                    LogError("AddContactsRecursive Failed to complete all folders");
                    return false;
                }

                DateTime endTime = DateTime.Now;
                TimeSpan deltaTime = endTime - startTime;

                LogDebug("Number of Folders added: " + ContactManager.Instance.FoldersIndexed);
                LogDebug("Number of Contacts added: " + ContactManager.Instance.ContactsIndexed);
                LogDebug("Creating Index Duration: " + deltaTime.TotalSeconds + " sec");

                // Dropping the reference and then collecting and waiting for finalizers lets the
                // runtime wrappers around the COM objects from this run be finalized, which
                // releases their references to Outlook.
                outlookApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return true;
            }
            catch (Exception exc)
            {
                LogError(exc.ToString());
            }
            return false;
        }

        /// <summary>
        /// Adds this folder's Items.Count to the recursive count of each subfolder, so recursion
        /// depth equals folder nesting depth. A null folder falls back to the default Contacts
        /// folder of m_outlookObject, which needs Initialize to have run.
        /// </summary>
        int GetContactsCount(Outlook.MAPIFolder contactFolder)
        {
            if (contactFolder == null)
            {
                contactFolder = m_outlookObject.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);
            }
            int count = contactFolder.Items.Count;

            foreach (Outlook.MAPIFolder subFolder in contactFolder.Folders)
            {
                count += GetContactsCount(subFolder);
            }
            return count;
        }

        /// <summary>
        /// Depth-first: each folder is handed to ContactManager before its subfolders. Cancellation
        /// is checked on entry to every folder. Only a cancellation or exception at the folder
        /// passed in sets the return value; results from subfolder calls are not consulted.
        /// </summary>
        bool AddContactsRecursive(Outlook.MAPIFolder contactFolder)
        {
            try
            {
                if (m_indexerThread.CancellationPending)
                {
                    LogError("AddContactsRecursive finished abruptly");
                    return false;
                }
                // Show progress
                m_indexerThread.ReportProgress(0);

                ContactManager.Instance.AddFolder(contactFolder);

                foreach (Outlook.MAPIFolder subFolder in contactFolder.Folders)
                {
                    if (subFolder != null)
                    {
                        AddContactsRecursive(subFolder);
                    }
                }
            }
            catch (Exception exc)
            {
                LogError(exc.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// The timeout is in milliseconds, because Timer.Interval uses milliseconds; 3600000
        /// re-indexes hourly. A zero or negative value makes the Interval setter throw
        /// ArgumentException, which is logged. AutoReset defaults to true, so the timer keeps
        /// firing until StopReIndexTimer.
        /// </summary>
        public void StartReIndexTimer(int timeout)
        {
            try
            {
                if (m_indexTimer.Enabled)
                {
                    m_indexTimer.Stop();
                }
                // Stopping first and starting again restarts the countdown from the new interval.
                m_indexTimer.Interval = timeout;
                m_indexTimer.Start();
                // Detached first, so the Elapsed handler is attached once however often this runs.
                m_indexTimer.Elapsed -= new ElapsedEventHandler(m_indexTimer_Elapsed);
                m_indexTimer.Elapsed += new ElapsedEventHandler(m_indexTimer_Elapsed);
            }
            catch (Exception exc)
            {
                LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The IsBusy test in StartContactIndexingProcess drops any
        /// tick that arrives while a run is still going.
        /// </summary>
        void m_indexTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            StartContactIndexingProcess();
        }

        /// <summary>
        /// Only halts future ticks; an index run already under way carries on to completion.
        /// </summary>
        public void StopReIndexTimer()
        {
            if (m_indexTimer.Enabled)
            {
                m_indexTimer.Stop();
            }
        }

        public void Terminate()
        {
            // The handlers are detached so that Initialize attaches each of them once again.
            CallStateManager.GetInstance().CallOutgoing -= new CallStateManager.CallOutgoingEvent(OutlookInterface_CallOutgoing);
            CallStateManager.GetInstance().CallHistoryEntryReceived -= new CallStateManager.CallHistoryEntryEvent(OutlookInterface_CallHistoryEntryReceived);
            m_indexerThread.DoWork -= new DoWorkEventHandler(m_indexerThread_DoWork);
            m_indexerThread.ProgressChanged -= new ProgressChangedEventHandler(m_indexerThread_ProgressChanged);
            m_indexerThread.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(m_indexerThread_RunWorkerCompleted);
            // With the application object cleared, CreateJournalEntry logs an error and returns
            // until Initialize supplies another.
            m_journalItem = null;
            m_outlookObject = null;
        }
        #endregion

        /*
         * Outlook Interface private members
         */
        #region Private Members

        Outlook.Application m_outlookObject;
        /// <summary>
        /// Holds a journal item only while CreateJournalEntry fills it in; it is set back to null
        /// after Save.
        /// </summary>
        Outlook.JournalItem m_journalItem;

        /// <summary>
        /// The worker and timer live as long as the singleton; Initialize and StartReIndexTimer
        /// attach their handlers.
        /// </summary>
        BackgroundWorker m_indexerThread = new BackgroundWorker();
        System.Timers.Timer m_indexTimer = new System.Timers.Timer();

        /*
         * Event Handling
         */

        private void OutlookInterface_CallHistoryEntryReceived(object sender, CallHistoryEventArgs args)
        {
            // Forwards each call history entry, with any matched contact, into the journal.
            CreateJournalEntry(args.CallHistoryData, args.OutlookContact);
        }

        private void OutlookInterface_CallOutgoing(object sender, CallEventArgs args)
        {
        }

        /*
         * Outlook UI Functions
         */
        public static void PopupContact(MatchedContact matchContact)
        {
            // matchContact must not be null. Display(false) opens the contact window modelessly,
            // so the call returns at once.
            Outlook.ContactItem selectedContact = matchContact.Contact;
            if (selectedContact != null)
            {
                selectedContact.Display(false);
            }
        }

        /// <summary>
        /// Writes one journal item per call when the direction's Config flag allows it. Only the
        /// first remote user is read. The subject is built from a localized label plus the far-end
        /// address, then ", " and the contact's name when a contact is given.
        /// </summary>
        public void CreateJournalEntry(API.CallHistoryData data, OutlookContact contact)
        {
            if (data != null)
            {
                try 
                {  
                    // An empty remoteUsers list throws here; the catch logs it and no journal item
                    // is made.
                    LogDebug("Call History Entry Event : RemoteUser Name = " + data.remoteUsers[0].name + ",Address = " + data.remoteUsers[0].farEndAddress);

                    if (data.incoming == true)
                    {
                        if (Config.JournalIncoming == false)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (Config.JournalOutgoing == false)
                        {
                            return;
                        }
                    }

                    // m_outlookObject is null before Initialize and after Terminate.
                    if (m_outlookObject != null)
                    {
                        m_journalItem = m_outlookObject.CreateItem(Outlook.OlItemType.olJournalItem) as Outlook.JournalItem;
                    }
                    else
                    {
                        LogError("NULL Outlook Application Object\n");
                        return;
                    }
                    LogMessage("Journal Entry Created");
                    String oneXCCallMsg = "";
                    String callerString = data.remoteUsers[0].farEndAddress;

                    if (data.incoming == true)
                    {
                        if (data.missed == true)
                        {
                            // The three resource labels cover missed incoming, answered incoming
                            // and outgoing calls; the address is appended directly after the
                            // label.
                            oneXCCallMsg = UIInterface.Instance.GetResourceString("String_LabelMissedOneXCCallFrom") + callerString;
                        }
                        else
                        {
                            oneXCCallMsg = UIInterface.Instance.GetResourceString("String_LabelOneXCCallFrom") + callerString;
                        }
                    }
                    else
                    {
                        oneXCCallMsg = UIInterface.Instance.GetResourceString("String_LabelOneXCCallTo") + callerString;
                    }

                    if (contact != null)
                    {
                        oneXCCallMsg += ", " + contact.LastNameAndFirstName;
                        // Companies is set for any contact, but the link to the contact item is
                        // only added when a name is present.
                        m_journalItem.Companies = contact.CompanyName;
                        
                        // Add Contact Item to Journal
                        if (contact.LastNameAndFirstName != null)
                        {
                            m_journalItem.Links.Add(contact.Contact);
                        }
                    }
                    else
                    {
                        LogDebug("Selected Contact for journal entry is null");
                    }

                    m_journalItem.Subject = oneXCCallMsg;
                    // Duration arrives in seconds and Outlook stores whole minutes, so the cast
                    // truncates. For example, 150 s gives TotalMinutes 2.5, which is stored as 2,
                    // and any call under 60 s is stored as 0.
                    TimeSpan span = new TimeSpan(0, 0, (int)data.duration);
                    m_journalItem.Duration = (int)span.TotalMinutes;
                    // Save commits the item. The field is cleared afterwards so the next call
                    // starts from a fresh item.
                    m_journalItem.Save();
                    m_journalItem = null;
                    contact = null;
                }
                catch (Exception exc)
                {
                    LogError(exc.ToString());
                }
            }
        }

        /// <summary>
        /// Trim removes surrounding whitespace before the lookup; a null name throws
        /// NullReferenceException here.
        /// </summary>
        public static List<MatchedContact> FindContacts(String name)
        {
            return ContactManager.Instance.FindContact(name.Trim());
        }

        #endregion
    }

    #region Contact Dictionary

    /// <summary>
    /// Maps a normalized phone number to every entry that has it. Because XmlSerializer cannot
    /// handle a Dictionary, the content is exposed for XML as the KeyPair array.
    /// </summary>
    [XmlRoot]
    public class ContactDictionary : Logable
    {
        /// <summary>
        /// Keys come from Utility.StripToMinimumDigits. The value is a list because several
        /// contacts can share one number.
        /// </summary>
        private Dictionary<string, List<ContactEntry>> m_contactDictionary = new Dictionary<string, List<ContactEntry>>();

        /// <summary>
        /// Allows access of an object through an index operator
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<ContactEntry> this[string key]
        {
            // The getter throws KeyNotFoundException for an unknown key; the setter replaces an
            // existing list or adds a new key.
            get { return m_contactDictionary[key]; }
            set { m_contactDictionary[key] = value; }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild the object.
        /// </summary>
        public ContactDictionary()
        {
        }

        /// <summary>
        /// Public method for adding know numbers, and their associated contact, to the list of numbers tracked in the database
        /// </summary>
        /// <param name="sNumber">Number to be added to list.</param>
        /// <param name="sEntryID">Entry ID of the contact owning the number.</param>
        /// <param name="sStoreID">Store ID of the contact owning the number.</param>
        public void AddNumber(string sNumber, string sEntryID, string sStoreID)
        {
            // Rejects empty strings only; a null argument is not equal to "" and passes this
            // check.
            if (sNumber != "" && sEntryID != "" && sStoreID != "")
                AddContact(new ContactEntry(sNumber, sEntryID, sStoreID));
        }


        public void RemoveNumber(string sNumber, string sEntryID)
        {
            // Builds a probe entry with an empty store ID and hands it to RemoveContact, which
            // picks the first entry that ContactEntry.Equals accepts.
            if (sNumber != "" && sEntryID != "")
                RemoveContact(new ContactEntry(sNumber, sEntryID, ""));
        }

        /// <summary>
        /// Internal method for adding the number to the property of the database.
        /// </summary>
        /// <param name="oContactEntry">Entry to be added to the list.</param>
        public void AddContact(ContactEntry oContactEntry)
        {
            try
            {
                if (oContactEntry != null)
                {
                    // Add and remove both key on the same normalized form, so numbers that
                    // normalize alike share one list.
                    string NormalizedNumber = Utility.StripToMinimumDigits(oContactEntry.PhoneNumber);
                    if (m_contactDictionary.ContainsKey(NormalizedNumber))
                    {
                        List<ContactEntry> contactList = m_contactDictionary[NormalizedNumber];
                        // Nothing prevents duplicates: adding the same entry twice stores it
                        // twice, and each RemoveContact call removes one copy.
                        contactList.Add(oContactEntry);
                    }
                    else
                    {
                        List<ContactEntry> oContactList = new List<ContactEntry>();
                        oContactList.Add(oContactEntry);
                        m_contactDictionary.Add(NormalizedNumber, oContactList);
                    }
                }
            }
            catch (Exception)
            {
                // The bare throw passes the exception on with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Internal method for removing a number from the property of the database.
        /// </summary>
        /// <param name="oContactEntry">Entry to be removed from the list.</param>
        public bool RemoveContact(ContactEntry oContactEntry)
        {
            bool bRemoved = false;
            if (oContactEntry != null)
            {
                string sNumber = Utility.StripToMinimumDigits(oContactEntry.PhoneNumber);
                if (m_contactDictionary.ContainsKey(sNumber))
                {
                    List<ContactEntry> oContactList = m_contactDictionary[sNumber];
                    for (int i = 0; i < oContactList.Count; i++)
                    {
                        ContactEntry oEntryTemp = oContactList[i];
                        if (oEntryTemp.Equals(oContactEntry))
                        {
                            oContactList.RemoveAt(i);
                            bRemoved = true;
                            // The break stops after the first match, so one call removes at most
                            // one entry.
                            break;
                        }
                    }
                    // A list left empty is dropped, so every key kept has at least one entry. The
                    // check runs even when nothing matched.
                    if (oContactList.Count == 0)
                    {
                        //remove number from the dictionary
                        m_contactDictionary.Remove(sNumber);
                    }
                }
            }
            return bRemoved;
        }

        /// <summary>
        /// This method can be used to clear out the hash table holding all of the known numbers.
        /// </summary>
        public void ClearContactHashTable()
        {
            m_contactDictionary.Clear();
        }

        /// <summary>
        /// Sums the list lengths rather than the keys: two numbers holding 1 and 3 entries give 4,
        /// while the dictionary's Count would give 2.
        /// </summary>
        public int CountNumberOfEntries()
        {                        
            int iCount = 0;
            foreach (KeyValuePair<string, List<ContactEntry>> entry in m_contactDictionary)
            {
                iCount += entry.Value.Count;
            }
            return iCount;
        }

        private void Add(string key, List<ContactEntry> entryList)
        {
            // Throws ArgumentException when the key already exists.
            m_contactDictionary.Add(key, entryList);
        }

        [XmlArray("ContactHashtable")]
        [XmlArrayItem("HashEntry", typeof(KeyValuePair))]
        public KeyValuePair[] KeyPair
        {
            get
            {
                // The array is a snapshot for serialization, but each element's List is the same
                // list object held in the dictionary.
                KeyValuePair[] keyPairArray = new KeyValuePair[m_contactDictionary.Count];
                int i = 0;
                foreach (KeyValuePair<string, List<ContactEntry>> entry in m_contactDictionary)
                {
                    // Assigning through the array index changes the stored struct itself, because
                    // an array element is a variable, not a copy.
                    keyPairArray[i].Key = entry.Key;
                    keyPairArray[i].List = entry.Value;
                    i++;
                }
                return keyPairArray;
            }
            set
            {
                KeyValuePair[] keyPairArray = value;
                // XmlSerializer calls this setter with the deserialized array. Pairs are added to
                // whatever the dictionary already holds, and a key already present throws
                // ArgumentException.
                for (int i = 0; null != m_contactDictionary && i < keyPairArray.Length; i++)
                {
                    m_contactDictionary.Add(keyPairArray[i].Key,
                        keyPairArray[i].List);
                }
            }
        }

        /// <summary>
        /// A writable struct stands in for the generic KeyValuePair, whose read-only properties
        /// XmlSerializer cannot fill. The two names do not clash because they differ in generic
        /// arity.
        /// </summary>
        [Serializable]
        public struct KeyValuePair
        {
            [XmlElement("Key")]
            public string Key;
            [XmlArray("ContactList")]
            [XmlArrayItem("ContactMatch", typeof(ContactEntry))]
            public List<ContactEntry> List;
        }
    }
    #endregion

    /// <summary>
    /// Representation of call data
    /// </summary>
    [Guid("7C295772-31F7-4253-8E9E-7A4D07B1349D")]
    public class User
    {
        /// <summary>
        /// Possible line states for a call
        /// </summary>
        public enum LineState
        {
            /// <summary>
            /// The explicit numeric values keep each state's number fixed even if members are
            /// reordered.
            /// </summary>
            Idle = 0,            // line idle
            Ringing = 1,         // call that is ringing
            Delivered = 2,       // outbound call delivered
            Connected = 3,       // call connected
        }

        // state
        public LineState lineState;

        /// <summary>
        /// Possible call types
        /// </summary>
        public enum CallType
        {
            /// <summary>
            /// The numbers stay fixed, as with LineState; Unknown is 0, so it is the value of a
            /// field that was never assigned.
            /// </summary>
            Unknown = 0, // undefined call type
            Incoming = 1, // incoming call
            Outgoing = 2, // outgoing call
        }

        // call type
        public CallType callType;

        // generated name, used for debug
        public string m_sName = "";

        // location, if any
        public string m_sUri = "";

        public int m_connectionId;

        /// <summary>
        /// Starts at -1 rather than the default 0, so 0 remains distinct from the initial value.
        /// </summary>
        public int m_contactId = -1;
    }
}
