using System;
using System.Collections.Generic;
using System.Windows;
using calraLin.Utils;

namespace calraLin.UI
{
    /// <summary>
    /// Opens the best matching Outlook contact when a call comes in. The window is never shown;
    /// its dispatcher runs the popup on the thread that created it.
    /// </summary>
    public partial class WindowContactPopup : Window
    {
        private static WindowContactPopup m_instance = null;

        /// <summary>
        /// The single window, created on first use on the calling thread.
        /// </summary>
        public static WindowContactPopup Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WindowContactPopup();
                }
                return m_instance;
            }
        }

        private WindowContactPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes to incoming calls; a second call does not subscribe twice.
        /// </summary>
        public void Initialize()
        {
            CallStateManager cm = CallStateManager.GetInstance();
            cm.CallIncoming -= new CallStateManager.CallIncomingEvent(callStateManager_CallIncoming);
            cm.CallIncoming += new CallStateManager.CallIncomingEvent(callStateManager_CallIncoming);
        }

        /// <summary>
        /// Unsubscribes, closes the window and clears the instance.
        /// </summary>
        public void Terminate()
        {
            if (m_instance != null)
            {
                CallStateManager.GetInstance().CallIncoming -=
                    new CallStateManager.CallIncomingEvent(m_instance.callStateManager_CallIncoming);
                m_instance.Close();
                m_instance = null;
            }
        }

        /// <summary>
        /// Comes from the engine's thread. The list is sorted best rank first, so entry 0 is the
        /// contact opened.
        /// </summary>
        private void callStateManager_CallIncoming(object sender, CallEventArgs args)
        {
            List<MatchedContact> contacts = args.SelectedContacts;
            if (!Config.ShowContactPopup || contacts == null || contacts.Count == 0 || contacts[0] == null)
            {
                return;
            }

            MatchedContact best = contacts[0];
            // Outlook's objects are used from the add-in's thread, which owns this window.
            Dispatcher.BeginInvoke(new Action(() => OutlookInterface.PopupContact(best)));
        }
    }
}
