/*
 * Adds a call button to an Outlook journal entry's inspector and calls the contact linked to that
 * entry. The constructor subscribes to the inspector's Activate, Deactivate and Close events and
 * adds the button. Activation marks the entry active and enables the button only when the journal
 * has links. A click while active resolves the first link to a contact and passes it to the UI
 * layer, unless the Outlook integration setting is off. On close, the click handler is detached
 * and Journal_Closed is raised with the journal's hash code.
 */
using System;
using System.Windows.Forms;

using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Core;

namespace calraLin
{
  public delegate void AVItemCloseEventHandler(object sender, XEventArgs e);
  class AVJournalWrapper : Utils.Logable
  {
    Outlook.ContactItem mAVContact;
    Outlook.JournalItem mAVJournal;
    Outlook.Inspector mJournalInspector;

    CommandBarButton mGaldeviaCallIconBtn;
    /// <summary>
    /// Set by Activate and cleared by Deactivate. It starts false, so clicks before the first
    /// Activate are ignored.
    /// </summary>
    bool IsJournalActive = false;

    public void LogMessage(string logTxt)
    {
      base.LogMessage("AVJournalWrapper:" + logTxt);
    }
    public void LogDebug(string logTxt)
    {
      base.LogDebug("AVJournalWrapper:" + logTxt);
    }
    public void LogError(string logTxt)
    {
      base.LogError("AVJournalWrapper:" + logTxt);
    }
    public void Log(string logTxt)
    {
      base.Log("AVJournalWrapper:" + logTxt);
    }
    public event AVItemCloseEventHandler Journal_Closed;

    /// <summary>
    /// Adds the call button to the journal entry's inspector and follows the inspector.
    /// </summary>
    public AVJournalWrapper(Outlook.JournalItem journal)
    {
      mAVJournal = journal;
      mJournalInspector = journal.GetInspector;
      // The cast to the events interface is needed because Inspector also has Activate and Close
      // methods whose names clash with these events.
      Outlook.InspectorEvents_10_Event inspectorEvents = mJournalInspector;
      inspectorEvents.Activate += new Outlook.InspectorEvents_10_ActivateEventHandler(mJournalInspector_InspectorEvents_Event_Activate);
      inspectorEvents.Deactivate += new Outlook.InspectorEvents_10_DeactivateEventHandler(mJournalInspector_InspectorEvents_Event_Deactivate);
      inspectorEvents.Close += new Outlook.InspectorEvents_10_CloseEventHandler(mJournalInspector_Close);
      mGaldeviaCallIconBtn = AVContactWrapper.AddCallButton(mJournalInspector, new _CommandBarButtonEvents_ClickEventHandler(mGaldeviaCallIconBtn_Click));
      // Sets the initial enabled state. It is refreshed on every later Activate, so links added
      // while the entry is open are picked up.
      UpdateGaldeviaButton();
    }

    void mJournalInspector_Close()
    {
      mGaldeviaCallIconBtn.Click -= new _CommandBarButtonEvents_ClickEventHandler(mGaldeviaCallIconBtn_Click);
      if (Journal_Closed != null)
      {
        // The journal's hash code is the only identifier listeners receive.
        Journal_Closed(this, new XEventArgs(mAVJournal.GetHashCode()));
      }
    }
    private void UpdateGaldeviaButton()
    {
      if (mAVJournal != null)
      {
        if (mAVJournal.Links.Count > 0)
        {
          mGaldeviaCallIconBtn.Enabled = true;
          LogMessage("GaldeviaJournalbutton is Enabled\n");
        }
        else
        {
          mGaldeviaCallIconBtn.Enabled = false;
          LogMessage("GaldeviaJournalbutton is Disabled\n");
        }
      }
    }

    void mJournalInspector_InspectorEvents_Event_Activate()
    {
      IsJournalActive = true;
      this.UpdateGaldeviaButton();
    }

    void mJournalInspector_InspectorEvents_Event_Deactivate()
    {
      IsJournalActive = false;
    }

    private void mGaldeviaCallIconBtn_Click(CommandBarButton Ctrl, ref bool CancelDefault)
    {
      if (!IsJournalActive)
      {
        return;
      }

      Object contactAsObject = null;
      try
      {
        int linkCount = mAVJournal.Links.Count;
        // Outlook collections start at index 1, so this is the first link. With no links this
        // throws, and the catch below logs the error.
        Outlook.Link link = mAVJournal.Links[1];
        contactAsObject = link.Item;
        mAVContact = contactAsObject as Outlook.ContactItem;
        if (mAVContact != null)
        {
          if(!calraLin.Utils.Config.UserEnableOutlook)
          {
            UIInterface.Instance.ShowAlertMessageBox(UIInterface.Instance.GetResourceString("String_LabelOutlookIntegrator"), UIInterface.Instance.GetResourceString("String_LabelOutlookIntegratorDisabled"));
            return;
          }

          UIInterface.Instance.CallContact(new OutlookContact(mAVContact));
        }
        else
        {
          LogError("Contact link for the opened journal item is null\n");
        }
      }
      catch (Exception exc)
      {
        LogError(exc.ToString());
      }
      finally
      {
        // Drops the reference and forces a collection so the COM wrapper for the linked item can
        // be finalized after each click.
        contactAsObject = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
      }
    }
  };
}
