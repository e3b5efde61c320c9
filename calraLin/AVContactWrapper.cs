using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Core;

namespace calraLin
{
  /// <summary>
  /// Adds a call button to one open contact.
  /// </summary>
  class AVContactWrapper : Utils.Logable
  {
    Outlook.ContactItem mAVContact;
    Outlook.Inspector mContactInspector;
    CommandBarButton mGaldeviaCallIconBtn;
    bool IsContactActive = false;

    public event AVItemCloseEventHandler Contact_Closed;

    public new void LogError(string logTxt)
    {
      base.LogError("AVContactWrapper:" + logTxt);
    }

    /// <summary>
    /// The call button on an inspector's standard toolbar, with the icon of ButtonContainer; the
    /// icon is left out where no OLE picture can be made.
    /// </summary>
    internal static CommandBarButton AddCallButton(Outlook.Inspector inspector, _CommandBarButtonEvents_ClickEventHandler handler)
    {
      // The last argument of Controls.Add is Temporary. With true, Office does not keep the button
      // in the saved command bar, and it goes when Outlook closes.
      CommandBarButton button = (CommandBarButton)inspector.CommandBars["Standard"].Controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
      button.Caption = "Call";
      button.Tag = "GaldeviaCall";
      button.Style = MsoButtonStyle.msoButtonIconAndCaption;
      button.Click += handler;
      SetCallIcon(button);
      return button;
    }

    internal static void SetCallIcon(CommandBarButton button)
    {
      try
      {
        // The image is converted while the container is still open; the using block disposes the
        // container right after.
        using (ButtonContainer container = new ButtonContainer())
        {
          button.Picture = ImageToPictureConverter.Convert(container.PictureBoxImage);
        }
      }
      catch (Exception exc)
      {
        // On failure the button keeps only its caption; nothing is retried.
        Utils.DebugLog.OI.WriteLineTimeStamp(Utils.LogFile.LEVEL.ERROR, "Call button icon: " + exc.Message);
      }
    }

    public AVContactWrapper(Outlook.ContactItem contact)
    {
      mAVContact = contact;
      mContactInspector = contact.GetInspector;
      // Inspector also has Activate and Close methods, so its events are reached through this
      // events interface.
      Outlook.InspectorEvents_10_Event inspectorEvents = mContactInspector;
      inspectorEvents.Activate += new Outlook.InspectorEvents_10_ActivateEventHandler(mContactInspector_Activate);
      inspectorEvents.Deactivate += new Outlook.InspectorEvents_10_DeactivateEventHandler(mContactInspector_Deactivate);
      inspectorEvents.Close += new Outlook.InspectorEvents_10_CloseEventHandler(mContactInspector_Close);
      mGaldeviaCallIconBtn = AddCallButton(mContactInspector, new _CommandBarButtonEvents_ClickEventHandler(mGaldeviaCallIconBtn_Click));
    }

    void mContactInspector_Activate()
    {
      IsContactActive = true;
    }

    void mContactInspector_Deactivate()
    {
      IsContactActive = false;
    }

    void mContactInspector_Close()
    {
      // A new delegate instance removes the earlier one, since delegates compare equal by target
      // and method.
      mGaldeviaCallIconBtn.Click -= new _CommandBarButtonEvents_ClickEventHandler(mGaldeviaCallIconBtn_Click);
      if (Contact_Closed != null)
      {
        // The contact item's hash code is the key this wrapper is reported by.
        Contact_Closed(this, new XEventArgs(mAVContact.GetHashCode()));
      }
    }

    private void mGaldeviaCallIconBtn_Click(CommandBarButton Ctrl, ref bool CancelDefault)
    {
      // Every open window's call button gets the click; only the one in front acts.
      if (!IsContactActive)
      {
        return;
      }
      try
      {
        // While integration is off, the click shows an alert and places no call.
        if (!calraLin.Utils.Config.UserEnableOutlook)
        {
          UIInterface.Instance.ShowAlertMessageBox(UIInterface.Instance.GetResourceString("String_LabelOutlookIntegrator"), UIInterface.Instance.GetResourceString("String_LabelOutlookIntegratorDisabled"));
          return;
        }
        UIInterface.Instance.CallContact(new OutlookContact(mAVContact));
      }
      catch (Exception exc)
      {
        LogError(exc.ToString());
      }
    }
  }
}
