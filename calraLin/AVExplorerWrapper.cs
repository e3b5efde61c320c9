/*
 * Connects one Outlook explorer window to the Galdevia toolbar and menu buttons. The call buttons
 * are enabled only when the current folder holds contacts or journal entries and the first
 * selected item is a contact or a journal entry with a link. Clicks on the shared options, help,
 * about and call buttons are acted on only while this explorer is active, which the Activate and
 * Deactivate handlers track. The call button turns the selection into a ContactItem and passes it,
 * wrapped in an OutlookContact, to UIInterface.Instance.CallContact.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Core;


namespace calraLin
{
    partial class AVExplorerWrapper : calraLin.Utils.Logable
    {
        /// <summary>
        /// Each of these four methods hides the base method with new and adds the class-name
        /// prefix; a call made through a Logable-typed reference reaches the base method and gets
        /// no prefix.
        /// </summary>
        public new void LogMessage(String logTxt)
        {
            base.LogMessage("AVExplorerWrapper:" + logTxt);
        }
        public new void LogDebug(String logTxt)
        {
            base.LogDebug("AVExplorerWrapper:" + logTxt);
        }
        public new void LogError(String logTxt)
        {
            base.LogError("AVExplorerWrapper:" + logTxt);
        }
        public new void Log(String logTxt)
        {
            base.Log("AVExplorerWrapper:" + logTxt);
        }

        /// <summary>
        /// Handlers receive XEventArgs with a hash code; InspectorExplorerMonitor uses it to remove
        /// this explorer from its table.
        /// </summary>
        public event AVItemCloseEventHandler Explorer_Closed;
                
        /// <summary>
        /// The wrapped explorer, read for its current folder and selection whenever the button
        /// state is refreshed or the call button is clicked.
        /// </summary>
        private Outlook.Explorer mGaldeviaExplorer;
        /// <summary>
        /// The two call controls are enabled and disabled together by ControlGaldeviaButton, and
        /// only when both are set.
        /// </summary>
        private CommandBarButton mGaldeviaCallIconBtn;
        private CommandBarButton mAVHelpBtn;
        private CommandBarButton mAVAboutBtn;
        private CommandBarButton mAVOptionsBtn;
        private CommandBarButton mAVCallBtn;
        private CommandBarPopup mGaldeviaMenu;
        /// <summary>
        /// True until the first selection change, which loads the menu and button again once and
        /// then clears it.
        /// </summary>
        private bool mIsNewExplorer;
        /// <summary>
        /// Set by the constructor and by the Activate and Deactivate handlers; every click handler
        /// returns at once while it is false.
        /// </summary>
        private bool mIsActiveExplorer;
        
        /// <summary>
        /// Follows the configured Outlook integration setting for the options button only; the call
        /// buttons keep their state.
        /// </summary>
        void AVExplorerWrapper_Integration_Modified()
        {
            this.mAVOptionsBtn.Enabled = calraLin.Utils.Config.UserEnableOutlook;

        }
        /// <summary>
        /// The fields are set before the loaders run, so the loaders see the explorer and the
        /// active flag.
        /// </summary>
        public AVExplorerWrapper(Outlook.Explorer initExplorer, bool isActiveExplorer)
        {
            mIsNewExplorer = true;
            mIsActiveExplorer = isActiveExplorer;
            mGaldeviaExplorer = initExplorer;
            LoadGaldeviaMenu();
            LoadButton();
            LoadEvents();
        }

        /// <summary>
        /// When the connection closes, the options button and both call controls are disabled.
        /// </summary>
        void AVExplorerWrapper_Connection_Closed()
        {
            mAVOptionsBtn.Enabled = false;
            ControlGaldeviaButton(false);
        }

        /// <summary>
        /// Enable and disable the Galdevia Icon.
        /// </summary>
        /// <param name="enable">New enabled state for the Galdevia Icon.</param>
        private void ControlGaldeviaButton(bool enable)
        {
            LogDebug("In this.ControlGaldeviaButton : " + enable);
            if (mGaldeviaCallIconBtn != null && mAVCallBtn != null)
            {
                mGaldeviaCallIconBtn.Enabled = enable;
                mAVCallBtn.Enabled = enable;
            }

        }
        /// <summary>
        /// Enables the call controls only when the folder's default type is contact or journal and
        /// the first selected item is a contact or a linked journal entry. Outlook's Selection is
        /// 1-based. An empty selection or any other folder disables the controls.
        /// </summary>
        private void UpdateGaldeviaButton()
        {
            LogDebug("In Update galdevia button..");
            if (mGaldeviaExplorer != null && IsFolderValid(mGaldeviaExplorer.CurrentFolder))
            {
                if (mGaldeviaExplorer.Selection.Count == 0)
                {
                    ControlGaldeviaButton(false);
                    return;
                }
                object obj = mGaldeviaExplorer.Selection[1];
                if (obj is Outlook.ContactItem)
                {
                    ControlGaldeviaButton(true);
                }
                else if (IsValidJournalEntry(obj))
                {
                    ControlGaldeviaButton(true);
                }
                else
                {
                    ControlGaldeviaButton(false);
                }
                obj = null;
                // Dropping the reference and forcing a collection lets the runtime wrapper of the
                // selected item be finalized, so its COM reference is released now.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else
            {
                ControlGaldeviaButton(false);
            }

        }
        private bool IsValidJournalEntry(object Item)
        {
            Outlook.JournalItem jItem = null;
            bool bValid = false;

            if (Item is Outlook.JournalItem)
            {
                jItem = (Item as Outlook.JournalItem);
                if (jItem.Links.Count > 0)
                {
                    bValid = true;
                }
                jItem = null;
            }
            return bValid;
        }

        /// <summary>
        /// Judged only by the folder's default item type, so a contact folder passes even when the
        /// selected item is of another type; the caller checks the item itself.
        /// </summary>
        private bool IsFolderValid(Outlook.MAPIFolder folder)
        {
            if (folder.DefaultItemType == Outlook.OlItemType.olJournalItem ||
                folder.DefaultItemType == Outlook.OlItemType.olContactItem)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        void mGaldeviaExplorer_ExplorerEvents_Event_Deactivate()
        {
            mIsActiveExplorer = false;
        }
        void mGaldeviaExplorer_ExplorerEvents_Event_Activate()
        {
            mIsActiveExplorer = true;
        }

        /// <summary>
        /// Handles user clicking the Options button for the Galdevia Toolbar.
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void btnGaldeviaOptions_Click(CommandBarButton Ctrl, ref Boolean CancelDefault)
        {
            // Every open explorer gets the shared button's click, so the options, help and about
            // handlers run only in the active explorer and for the control with their own tag.
            if (!mIsActiveExplorer || Ctrl.Tag != "GaldeviaOptions")
            {
                return;
            }
            try
            {
                UIInterface.Instance.ShowControlOptions();
            }
            catch (Exception eError)
            {
                LogError(eError.ToString());
            }
        }

        /// <summary>
        /// Handles user clicking the Help button for the Galdevia Toolbar.
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void btnGaldeviaHelp_Click(CommandBarButton Ctrl, ref Boolean CancelDefault)
        {
            if (!mIsActiveExplorer || Ctrl.Tag != "GaldeviaHelp")
            {
                return;
            }
            try
            {
                UIInterface.Instance.ShowHelp();
            }
            catch (Exception eError)
            {
                LogError(eError.ToString());
            }
        }
        private void btnGaldeviaAbout_Click(CommandBarButton Ctrl, ref Boolean CancelDefault)
        {
            if (!mIsActiveExplorer || Ctrl.Tag != "GaldeviaAbout")
            {
                return;
            }
            try
            {
                UIInterface.Instance.ShowAboutDialog();
            }
            catch (Exception eError)
            {
                LogError(eError.ToString());
            }
        }

        /// <summary>
        /// Turns the first selected item into a contact. In a contact folder the item is used
        /// directly. In a journal folder a journal entry is replaced by the item of its first link.
        /// Anything that is not then a ContactItem is logged rather than called. With integration
        /// switched off, the alert is shown, and because oSelItem stays null the item-type error is
        /// logged as well.
        /// </summary>
        private void galdeviaExplorerBtn_Click(CommandBarButton Ctrl, ref Boolean CancelDefault)
        {
            object oSelItem = null;
            Outlook.ContactItem oContact = null;
            Outlook.JournalItem oJournal = null;

            if (!mIsActiveExplorer)
                return;
            try
            {
                if (!calraLin.Utils.Config.UserEnableOutlook)
                {
                    UIInterface.Instance.ShowAlertMessageBox(UIInterface.Instance.GetResourceString("String_LabelOutlookIntegrator"),
                    UIInterface.Instance.GetResourceString("String_LabelOutlookIntegratorDisabled"));
                }
                else if (mGaldeviaExplorer.CurrentFolder.DefaultItemType == Outlook.OlItemType.olContactItem)
                {
                    oSelItem = mGaldeviaExplorer.Selection[1];
                }
                else if (mGaldeviaExplorer.CurrentFolder.DefaultItemType == Outlook.OlItemType.olJournalItem)
                {
                    oSelItem = mGaldeviaExplorer.Selection[1];
                    oJournal = oSelItem as Outlook.JournalItem;
                    if (oJournal != null)
                    {
                        // Links is 1-based; UpdateGaldeviaButton enables the button only for
                        // journal entries that have at least one link.
                        Outlook.Link oLink = oJournal.Links[1];
                        oSelItem = oLink.Item;
                    }
                }
                else
                {
                    LogError("Invalid Item selection\n");
                    return;
                }

                if ((oSelItem != null) && (oSelItem is Outlook.ContactItem))
                {
                    oContact = oSelItem as Microsoft.Office.Interop.Outlook.ContactItem;
                    if (oContact != null)
                    {
                        UIInterface.Instance.CallContact(new OutlookContact(oContact));
                    }
                }
                else
                {
                    LogError("ContactItem is expected. Invalid Item type. \n");
                }
            }
            catch (Exception eError)
            {
                LogError(eError.ToString());
            }
            finally
            {
                oContact = null;
                oJournal = null;
                oSelItem = null;
                // The same forced collection as in UpdateGaldeviaButton, run on every exit,
                // including after an error.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        private void mGaldeviaExplorer_FolderSwitch()
        {
            UpdateGaldeviaButton();
        }
        /// <summary>
        /// In a new explorer, the first selection change loads the menu and button again before
        /// their state is refreshed; later changes only refresh the state.
        /// </summary>
        private void mGaldeviaExplorer_ExplorerEvents_Event_SelectionChange()
        {
            if (mIsNewExplorer)
            {
                LoadGaldeviaMenu();
                LoadButton();
                mIsNewExplorer = false;
            }
            UpdateGaldeviaButton();
        }
    }
}
