using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace calraLin.UI
{
    /// <summary>
    /// Lists a contact's phone numbers and dials the one the user picks.
    /// </summary>
    public partial class WindowCallContact : Window
    {
        private static WindowCallContact m_instance = null;

        /// <summary>
        /// Set by Terminate, so that Closing lets the window really close.
        /// </summary>
        private bool m_bTerminating = false;

        /// <summary>
        /// The contact whose numbers are listed; passed on to MakeCall.
        /// </summary>
        private OutlookContact m_contact = null;

        /// <summary>
        /// The single window, created on first use on the calling thread.
        /// </summary>
        public static WindowCallContact Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WindowCallContact();
                }
                return m_instance;
            }
        }

        private WindowCallContact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refills the window with this contact's name and its non-empty numbers, the first one
        /// selected. A null contact leaves the list empty.
        /// </summary>
        public void InitializeContactInformation(OutlookContact contact)
        {
            m_contact = contact;
            ListBoxNumbers.Items.Clear();
            TextBlockContactName.Text = "";

            if (contact != null)
            {
                TextBlockContactName.Text = contact.FullName;

                AddNumber("Business", contact.BusinessTelephoneNumber);
                AddNumber("Business 2", contact.Business2TelephoneNumber);
                AddNumber("Mobile", contact.MobileTelephoneNumber);
                AddNumber("Home", contact.HomeTelephoneNumber);
                AddNumber("Primary", contact.PrimaryTelephoneNumber);
                AddNumber("Company main", contact.CompanyMainTelephoneNumber);
                AddNumber("Assistant", contact.AssistantTelephoneNumber);
                AddNumber("Car", contact.CarTelephoneNumber);
                AddNumber("Other", contact.OtherTelephoneNumber);
            }

            Boolean hasNumbers = ListBoxNumbers.Items.Count > 0;
            ListBoxNumbers.Visibility = hasNumbers ? Visibility.Visible : Visibility.Collapsed;
            TextBlockNoNumbers.Visibility = hasNumbers ? Visibility.Collapsed : Visibility.Visible;
            if (hasNumbers)
            {
                ListBoxNumbers.SelectedIndex = 0;
                ListBoxNumbers.Focus();
            }
            ButtonCall.IsEnabled = hasNumbers;
        }

        /// <summary>
        /// One row per number, shown as "label: number"; the number itself rides in Tag.
        /// </summary>
        private void AddNumber(String label, String number)
        {
            if (!String.IsNullOrWhiteSpace(number))
            {
                ListBoxItem item = new ListBoxItem();
                item.Content = label + ": " + number;
                item.Tag = number;
                ListBoxNumbers.Items.Add(item);
            }
        }

        /// <summary>
        /// Dials the selected number, if any, and hides the window.
        /// </summary>
        private void CallSelectedNumber()
        {
            ListBoxItem item = ListBoxNumbers.SelectedItem as ListBoxItem;
            if (item == null)
            {
                return;
            }

            String number = (String)item.Tag;
            CallStateManager.GetInstance().MakeCall(number, m_contact);
            Hide();
        }

        private void ButtonCall_Click(object sender, RoutedEventArgs e)
        {
            CallSelectedNumber();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void ListBoxNumbers_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            CallSelectedNumber();
        }

        private void ListBoxNumbers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ButtonCall.IsEnabled = ListBoxNumbers.SelectedItem != null;
        }

        /// <summary>
        /// Really closes the window and clears the instance; the next Instance builds a new one.
        /// </summary>
        public void Terminate()
        {
            if (m_instance != null)
            {
                m_instance.m_bTerminating = true;
                m_instance.Close();
                m_instance = null;
            }
        }

        /// <summary>
        /// A closed window cannot be shown again, so closing only hides it until Terminate.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!m_bTerminating)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
