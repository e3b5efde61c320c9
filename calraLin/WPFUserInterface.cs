/*
 * Implements the user-interface layer with WPF windows, most of them singletons reached through
 * Instance. Initialize prepares the strings' window and the toast, contact-popup and indexing
 * windows. It then shows a first-run window when the running assembly's version is newer than the
 * one stored in Config. The dialog and message methods reuse the same instances, and Terminate
 * shuts a set of them down.
 */
using calraLin.Utils;
using calraLin.UI;
using System;
using System.Reflection;
using System.Windows;

namespace calraLin
{
    class WPFUserInterface : AbstractUserInterface
    {
        public override Boolean Initialize()
        {
            // The strings' window is built here, on Outlook's thread: WPF refuses to build it on
            // the engine link's thread, where the journal entries first ask it for a string.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ResourceWindow).TypeHandle);
            WindowCallToast.Instance.Initialize();
            WindowContactPopup.Instance.Initialize();
            WindowIndexContacts.Instance.Initialize();
            CheckFirstRun();

            // Returns true on every path; a failure in any step above surfaces as an exception
            // instead.
            return true;
        }
        
        private void CheckFirstRun()
        {
            String strCurAppVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            String strStoredAppVer = Config.ApplicationVersion;

            Version curVer;
            Version storedVer;
            Boolean isNewer = (Version.TryParse(strCurAppVer, out curVer) && Version.TryParse(strStoredAppVer, out storedVer))
                ? curVer.CompareTo(storedVer) > 0
                : strCurAppVer.CompareTo(strStoredAppVer) > 0;

            if( isNewer )
            {
                Window winFirstRun = new WindowFirstRun();
                winFirstRun.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                winFirstRun.Show();

                // Records the current version so the window appears once per upgrade; the value
                // reaches disk only when Config.Save runs.
                Config.ApplicationVersion = strCurAppVer;
            }
        }

        public override void Terminate()
        {
            WindowCallToast.Instance.Terminate();
            WindowContactPopup.Instance.Terminate();
            WindowControlOptions.Instance.Terminate();
            WindowCallContact.Instance.Terminate();
            WindowAbout.Instance.Terminate();
        }

        public override void CallContact(OutlookContact contact)
        {
            WindowCallContact winCallContact = WindowCallContact.Instance;
            // Loads the contact before Show, and Activate brings the reused window to the front if
            // it was already open.
            winCallContact.InitializeContactInformation(contact);
            winCallContact.Show();
            winCallContact.Activate();
        }

        public override void ShowAboutDialog()
        {
            WindowAbout winAbout = WindowAbout.Instance;
            winAbout.Show();
            winAbout.Activate();
        }

        public override void ShowControlOptions()
        {
            WindowControlOptions winControlOptn = WindowControlOptions.Instance;
            winControlOptn.Show();
            winControlOptn.Activate();
        }

        public override void ShowHelp()
        {
            System.Windows.Forms.Help.ShowHelp(null, Config.HelpFile);
        }

        public override System.String GetResourceString(System.String resourceName)
        {
            // FindResource throws when the key is not found, and the resource object found is
            // turned into text with ToString.
            return ResourceWindow.Instance.FindResource(resourceName).ToString();
        }

        public override void ShowErrorMessageBox(String title, String desc)
        {
            WindowMessageBox.Show(null, title, desc, WindowMessageBox.MessageType.STOP);

        }
        public override Boolean ShowConfirmMessageBox(String title, String desc)
        {
            // Returns the message box's result only for the confirmation type; the other three
            // message methods discard it.
            return WindowMessageBox.Show(null, title, desc, WindowMessageBox.MessageType.CONFIRMATION);
        }

        public override void ShowAlertMessageBox(String title, String desc)
        {
            WindowMessageBox.Show(null, title, desc, WindowMessageBox.MessageType.ALERT);
        }

        public override void ShowInformationMessageBox(String title, String desc)
        {
            WindowMessageBox.Show(null, title, desc, WindowMessageBox.MessageType.NOTIFY);
        }
    }
}
