/*
 * Declares what the add-in needs from a user interface: setup and teardown, options, help and
 * about windows, calling a contact, looking up resource strings and four kinds of message box.
 */
using System;

namespace calraLin
{
    public abstract class AbstractUserInterface
    {
        public abstract bool Initialize();
        public abstract void Terminate();
        public abstract void ShowControlOptions();
        public abstract void ShowAboutDialog();
        public abstract void ShowHelp();
        public abstract void CallContact(OutlookContact contact);
        public abstract String GetResourceString(String resourceName);
        public abstract void ShowErrorMessageBox(String title, String desc);
        public abstract bool ShowConfirmMessageBox(String title, String desc);
        public abstract void ShowInformationMessageBox(String title, String desc);
        public abstract void ShowAlertMessageBox(String title, String desc);
    }
}
