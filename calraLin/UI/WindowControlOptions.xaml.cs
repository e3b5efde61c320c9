using System;
using System.ComponentModel;
using System.Windows;
using calraLin.Utils;

namespace calraLin.UI
{
    /// <summary>
    /// Shows and edits the add-in's options kept in Config.
    /// </summary>
    public partial class WindowControlOptions : Window
    {
        /// <summary>
        /// The re-index period is turned into milliseconds in an int, which holds at most 24 days.
        /// </summary>
        private const int MAX_REINDEX_DAYS = 24;

        private static WindowControlOptions m_instance = null;

        /// <summary>
        /// Set by Terminate, so that Closing lets the window really close.
        /// </summary>
        private bool m_bTerminating = false;

        /// <summary>
        /// The single window, created on first use on the calling thread.
        /// </summary>
        public static WindowControlOptions Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WindowControlOptions();
                }
                return m_instance;
            }
        }

        private WindowControlOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the controls from Config.
        /// </summary>
        private void LoadOptions()
        {
            CheckBoxJournalIncoming.IsChecked = Config.JournalIncoming;
            CheckBoxJournalOutgoing.IsChecked = Config.JournalOutgoing;
            CheckBoxShowCallToast.IsChecked = Config.ShowCallToast;
            TextBoxCallToastDuration.Text = Config.CallToastDuration.ToString();
            CheckBoxShowContactPopup.IsChecked = Config.ShowContactPopup;
            CheckBoxUseBestMatchContact.IsChecked = Config.UseBestMatchContact;
            TextBoxMinDigitsToMatch.Text = Config.MinDigitsToMatch.ToString();
            TextBoxReIndexDuration.Text = Config.ReIndexDuration.ToString();
        }

        /// <summary>
        /// Writes the controls into Config and saves the file. A number that is not a whole
        /// number in its range keeps the old value.
        /// </summary>
        private void SaveOptions()
        {
            Config.JournalIncoming = CheckBoxJournalIncoming.IsChecked == true;
            Config.JournalOutgoing = CheckBoxJournalOutgoing.IsChecked == true;
            Config.ShowCallToast = CheckBoxShowCallToast.IsChecked == true;
            Config.ShowContactPopup = CheckBoxShowContactPopup.IsChecked == true;
            Config.UseBestMatchContact = CheckBoxUseBestMatchContact.IsChecked == true;

            int value;
            if (ParseNumber(TextBoxCallToastDuration.Text, Int32.MaxValue / 1000, out value))
            {
                Config.CallToastDuration = value;
            }
            // The index is keyed on the last MinDigitsToMatch digits, so a new length re-indexes.
            if (ParseNumber(TextBoxMinDigitsToMatch.Text, Int32.MaxValue, out value)
                && value != Config.MinDigitsToMatch)
            {
                Config.MinDigitsToMatch = value;
                ContactManager.Instance.IndexContacts();
            }
            // Setting the period restarts the re-index timer, so it is only set when it changed.
            if (ParseNumber(TextBoxReIndexDuration.Text, MAX_REINDEX_DAYS, out value)
                && value != Config.ReIndexDuration)
            {
                Config.ReIndexDuration = value;
            }

            Config.Save();
        }

        /// <summary>
        /// True for a whole number from 1 to max.
        /// </summary>
        private static Boolean ParseNumber(String text, int max, out int value)
        {
            return Int32.TryParse(text.Trim(), out value) && value >= 1 && value <= max;
        }

        /// <summary>
        /// Reloads the options each time the window is shown, so edits left by Cancel are undone.
        /// </summary>
        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                LoadOptions();
            }
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            SaveOptions();
            Hide();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Hide();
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
