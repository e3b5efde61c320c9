using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Core;

namespace calraLin
{
    partial class AVExplorerWrapper
    {
        /// <summary>
        /// A button of that tag among the controls, added when missing, with its click handler
        /// attached once; loading again after the first selection change reuses it.
        /// </summary>
        private CommandBarButton GetButton(CommandBarControls controls, string caption, string tag, _CommandBarButtonEvents_ClickEventHandler handler)
        {
            CommandBarButton button = null;
            // There is no break, so the last control with the tag wins. A tagged control that is
            // not a button gives null, and a new button is added.
            foreach (CommandBarControl control in controls)
            {
                if (control.Tag == tag)
                {
                    button = control as CommandBarButton;
                }
            }
            if (button == null)
            {
                // Temporary is true, so the button is not kept in Office's saved command bars.
                button = (CommandBarButton)controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
                button.Caption = caption;
                button.Tag = tag;
            }
            // Removing first keeps exactly one handler. Without it, each load would add another
            // and a click would run the handler once per load.
            button.Click -= handler;
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// The Galdevia menu on the explorer's menu bar: Options, Help, About and Call.
        /// </summary>
        private void LoadGaldeviaMenu()
        {
            try
            {
                CommandBar menuBar = mGaldeviaExplorer.CommandBars.ActiveMenuBar;
                // Cleared first so the reference always matches a menu found or made on this menu
                // bar.
                mGaldeviaMenu = null;
                foreach (CommandBarControl control in menuBar.Controls)
                {
                    if (control.Tag == "GaldeviaMenu")
                    {
                        mGaldeviaMenu = control as CommandBarPopup;
                    }
                }
                if (mGaldeviaMenu == null)
                {
                    mGaldeviaMenu = (CommandBarPopup)menuBar.Controls.Add(MsoControlType.msoControlPopup, Type.Missing, Type.Missing, Type.Missing, true);
                    mGaldeviaMenu.Caption = "&Galdevia";
                    mGaldeviaMenu.Tag = "GaldeviaMenu";
                }
                mAVOptionsBtn = GetButton(mGaldeviaMenu.Controls, "&Options...", "GaldeviaOptions", btnGaldeviaOptions_Click);
                mAVHelpBtn = GetButton(mGaldeviaMenu.Controls, "&Help", "GaldeviaHelp", btnGaldeviaHelp_Click);
                mAVAboutBtn = GetButton(mGaldeviaMenu.Controls, "&About", "GaldeviaAbout", btnGaldeviaAbout_Click);
                mAVCallBtn = GetButton(mGaldeviaMenu.Controls, "&Call Contact", "GaldeviaCallMenu", galdeviaExplorerBtn_Click);
                // This is re-read on every load, so the Options item follows the latest
                // integration setting.
                mAVOptionsBtn.Enabled = calraLin.Utils.Config.UserEnableOutlook;
            }
            catch (Exception eError)
            {
                LogError(eError.ToString());
            }
        }

        /// <summary>
        /// The call button on the standard toolbar.
        /// </summary>
        private void LoadButton()
        {
            try
            {
                CommandBar toolBar = mGaldeviaExplorer.CommandBars["Standard"];
                mGaldeviaCallIconBtn = GetButton(toolBar.Controls, "Call", "GaldeviaCall", galdeviaExplorerBtn_Click);
                UpdateGaldeviaButton();
                // The icon is only converted when the button has none, so a reused button keeps
                // its picture.
                if (mGaldeviaCallIconBtn.Picture == null)
                {
                    mGaldeviaCallIconBtn.Style = MsoButtonStyle.msoButtonIconAndCaption;
                    AVContactWrapper.SetCallIcon(mGaldeviaCallIconBtn);
                }
            }
            catch (Exception eError)
            {
                LogError(eError.ToString());
            }
        }

        /// <summary>
        /// The explorer's events, and the engine link's, to this wrapper's handlers.
        /// </summary>
        private void LoadEvents()
        {
            Outlook.ExplorerEvents_10_Event explorerEvents = mGaldeviaExplorer;
            explorerEvents.Activate += new Outlook.ExplorerEvents_10_ActivateEventHandler(mGaldeviaExplorer_ExplorerEvents_Event_Activate);
            explorerEvents.Deactivate += new Outlook.ExplorerEvents_10_DeactivateEventHandler(mGaldeviaExplorer_ExplorerEvents_Event_Deactivate);
            explorerEvents.SelectionChange += new Outlook.ExplorerEvents_10_SelectionChangeEventHandler(mGaldeviaExplorer_ExplorerEvents_Event_SelectionChange);
            explorerEvents.FolderSwitch += new Outlook.ExplorerEvents_10_FolderSwitchEventHandler(mGaldeviaExplorer_FolderSwitch);
            explorerEvents.Close += new Outlook.ExplorerEvents_10_CloseEventHandler(mGaldeviaExplorer_Close);

            CallManager callManager = CallStateManager.GetInstance().CallManager;
            callManager.Integration_Modified += new CallManager.IntegrationModifiedEvent(AVExplorerWrapper_Integration_Modified);
            callManager.Connection_Closed += new CallManager.ConnectionClosedEvent(AVExplorerWrapper_Connection_Closed);
        }

        private void mGaldeviaExplorer_Close()
        {
            CallManager callManager = CallStateManager.GetInstance().CallManager;
            if (callManager != null)
            {
                // New delegate instances remove the earlier ones because equality is by target and
                // method.
                callManager.Integration_Modified -= new CallManager.IntegrationModifiedEvent(AVExplorerWrapper_Integration_Modified);
                callManager.Connection_Closed -= new CallManager.ConnectionClosedEvent(AVExplorerWrapper_Connection_Closed);
            }
            if (Explorer_Closed != null)
            {
                // This must come before mGaldeviaExplorer is nulled. After that, GetHashCode would
                // throw a NullReferenceException.
                Explorer_Closed(this, new XEventArgs(mGaldeviaExplorer.GetHashCode()));
            }
            mGaldeviaExplorer = null;
        }
    }
}
