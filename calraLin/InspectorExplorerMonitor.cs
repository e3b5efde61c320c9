/*
 * Watches an Outlook application for new explorers and inspectors. It wraps each explorer, and
 * each inspector that shows a contact or journal item, and keeps the Outlook object in a hashtable
 * keyed by its GetHashCode. Initialize must run first: it subscribes to both creation events and
 * wraps the current explorer as the active one. Close events carry the hash in XEventArgs and
 * remove the matching entry. When an explorer close leaves the table empty, Release_Com_Reference
 * is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using System.Runtime.InteropServices;
using System.Collections;

namespace calraLin
{
    internal class InspectorExplorerMonitor : calraLin.Utils.Logable
    {
        public new void LogMessage(String logTxt)
        {
            base.LogMessage("ExplorerAndInespector:" + logTxt);
        }
        public new void LogDebug(String logTxt)
        {
            base.LogDebug("ExplorerAndInespector:" + logTxt);
        }
        public new void LogError(String logTxt)
        {
            base.LogError("ExplorerAndInespector:" + logTxt);
        }
        public new void Log(String logTxt)
        {
            base.Log("ExplorerAndInespector:" + logTxt);
        }

        public delegate void Shutdown(object sender, EventArgs e);
        public event Shutdown Release_Com_Reference;

        private Application mOutlookObject = null;
        /// <summary>
        /// Kept in fields so the collections stay referenced; otherwise their runtime wrappers
        /// could be collected and their event subscriptions lost.
        /// </summary>
        private Inspectors mOutlookInspectors = null;
        private Explorers mOutlookExplorers = null;

        /// <summary>
        /// Maintain an collection/hashtable of active objects.
        /// The key into the hastable is the hashcode of the Outlook item
        /// while the Value is the Outlook item itself
        /// </summary>

        private Hashtable mActiveAVInspectors = new Hashtable();

        /// <summary>
        /// Follows Outlook's new explorers and inspectors, and wraps the explorer already open.
        /// </summary>
        public void Initialize(Application outlookObject)
        {
            mOutlookObject = outlookObject;
            mOutlookExplorers = mOutlookObject.Explorers;
            mOutlookInspectors = mOutlookObject.Inspectors;
            mOutlookExplorers.NewExplorer += new ExplorersEvents_NewExplorerEventHandler(outlookExplorers_NewExplorer);
            mOutlookInspectors.NewInspector += new InspectorsEvents_NewInspectorEventHandler(outlook_NewInspector);
            AddExplorer(mOutlookObject.ActiveExplorer(), true);
        }
                
        /// <summary>
        /// Code to manage explorer here
        /// </summary> 
        private void AddExplorer(Explorer Explorer, bool isActiveExplorer)
        {
            // Initialize passes ActiveExplorer(), which can be null when no explorer is open;
            // nothing is wrapped in that case.
            if (null == Explorer) return;

            // Create the Wrapper object and save it
            AVExplorerWrapper explorerWrapper = new AVExplorerWrapper(Explorer, isActiveExplorer);

            explorerWrapper.Explorer_Closed += new AVItemCloseEventHandler(AVexplorer_Explorer_Closed);
            // Hashtable.Add throws on a duplicate key, after the wrapper has already been created
            // and subscribed.
            mActiveAVInspectors.Add(Explorer.GetHashCode(), Explorer);

            LogMessage("New Explorer is Created\n");
        }

        
        /// <summary>
        /// Inspector_Closed, This funtion catch the Close call event and remove it from the Active Inspector List
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Inspector_Closed(object sender, XEventArgs e)
        {
            object oObj;
            if (mActiveAVInspectors.Contains(e.HashCode))
            {
                oObj = mActiveAVInspectors[e.HashCode];
                mActiveAVInspectors.Remove(e.HashCode);
                // Release Object
                Marshal.FinalReleaseComObject(oObj);
                oObj = null;
            }

        }
        /// <summary>
        /// Only removes the explorer from the table; the COM object is not released here. The
        /// empty-table check runs after any close, including one whose hash was not in the table.
        /// </summary>
        private void AVexplorer_Explorer_Closed(object sender, XEventArgs e)
        {
            try
            {
                if (mActiveAVInspectors.Contains(e.HashCode))
                {
                    mActiveAVInspectors.Remove(e.HashCode);
                }
                if ((mActiveAVInspectors.Count == 0) && (Release_Com_Reference != null))
                {
                    Release_Com_Reference(this, new EventArgs());
                }
            }
            catch (System.Exception eException)
            {
                LogError(eException.ToString());
            }

        }

        private void outlookExplorers_NewExplorer(Explorer Explorer)
        {
            try
            {
                AddExplorer(Explorer, false);
            }
            catch (System.Exception eException)
            {
                LogError(eException.ToString());
            }
        }
        /// <summary>
        /// Code to manage Inspector here
        /// </summary>
        private void outlook_NewInspector(Microsoft.Office.Interop.Outlook.Inspector Inspector)
        {

            try
            {
                object oObject = Inspector.CurrentItem;

                if (oObject is ContactItem)
                {
                    ContactItem oIContact = oObject as Microsoft.Office.Interop.Outlook.ContactItem;
                    LogMessage("New Contact Event \n");

                    // Create the Wrapper object and save it
                    AVContactWrapper contactWrapper = new AVContactWrapper(oIContact);
                    contactWrapper.Contact_Closed += new AVItemCloseEventHandler(Inspector_Closed);
                    mActiveAVInspectors.Add(oIContact.GetHashCode(), oIContact);

                    LogMessage("New Contact Wrapper is Created\n");
                }
                else
                    if (oObject is JournalItem)
                    {
                        JournalItem oIJournal = oObject as Microsoft.Office.Interop.Outlook.JournalItem;
                        LogMessage("New Journal Event \n");

                        // Create the Wrapper object and save it
                        AVJournalWrapper journalWrapper = new AVJournalWrapper(oIJournal);
                        journalWrapper.Journal_Closed += new AVItemCloseEventHandler(Inspector_Closed);
                        mActiveAVInspectors.Add(oIJournal.GetHashCode(), oIJournal);

                        LogMessage("New Journal Wrapper is Created\n");
                    }
                    else
                    {
                        // An item that is neither a contact nor a journal entry is not kept, so
                        // its COM reference is released at once.
                        if (oObject != null)
                        {
                            // Not the Object type we are looking for
                            Marshal.FinalReleaseComObject(oObject);
                            oObject = null;
                        }
                    }
            }
            catch (System.Exception Exception)
            {
                LogError("Failed to catch the new Inspector...." + Exception.ToString());
            }
        }
    }

}
