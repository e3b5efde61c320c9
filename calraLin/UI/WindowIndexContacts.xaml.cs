using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace calraLin.UI
{
    /// <summary>
    /// Shows the progress of the contact indexing while it runs.
    /// </summary>
    public partial class WindowIndexContacts : Window
    {
        private static WindowIndexContacts m_instance = null;

        /// <summary>
        /// Number of items to index, as last reported; 0 until the count is known.
        /// </summary>
        private int m_nTotal = 0;

        /// <summary>
        /// Reads ContactManager's running count twice a second while indexing.
        /// </summary>
        private DispatcherTimer m_progressTimer;

        /// <summary>
        /// The single window, created on first use on the calling thread.
        /// </summary>
        public static WindowIndexContacts Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WindowIndexContacts();
                }
                return m_instance;
            }
        }

        private WindowIndexContacts()
        {
            InitializeComponent();

            m_progressTimer = new DispatcherTimer(DispatcherPriority.Background, Dispatcher);
            m_progressTimer.Interval = TimeSpan.FromMilliseconds(500);
            m_progressTimer.Tick += new EventHandler(progressTimer_Tick);
        }

        /// <summary>
        /// Subscribes to the indexing events; a second call does not subscribe twice.
        /// </summary>
        public void Initialize()
        {
            OutlookInterface oi = OutlookInterface.Instance;

            oi.ContactIndexingStarted -= new OutlookInterface.ContactIndexingStartedEvent(outlookInterface_ContactIndexingStarted);
            oi.ContactCountUpdated -= new OutlookInterface.ContactCountUpdatedEvent(outlookInterface_ContactCountUpdated);
            oi.ThreadCompleted -= new OutlookInterface.ThreadCompletedEvent(outlookInterface_ThreadCompleted);

            oi.ContactIndexingStarted += new OutlookInterface.ContactIndexingStartedEvent(outlookInterface_ContactIndexingStarted);
            oi.ContactCountUpdated += new OutlookInterface.ContactCountUpdatedEvent(outlookInterface_ContactCountUpdated);
            oi.ThreadCompleted += new OutlookInterface.ThreadCompletedEvent(outlookInterface_ThreadCompleted);
        }

        // The three events come from the indexing threads, so each hands its work to the
        // window's dispatcher.

        private void outlookInterface_ContactIndexingStarted()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                m_nTotal = 0;
                ProgressBarIndex.IsIndeterminate = true;
                ProgressBarIndex.Value = 0;
                TextBlockCount.Text = "";
                Show();
            }));
        }

        private void outlookInterface_ContactCountUpdated(int count)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                m_nTotal = count;
                ProgressBarIndex.Maximum = Math.Max(count, 1);
                ProgressBarIndex.IsIndeterminate = false;
                UpdateProgress();
                m_progressTimer.Start();
                Show();
            }));
        }

        private void outlookInterface_ThreadCompleted()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                m_progressTimer.Stop();
                Hide();
            }));
        }

        private void progressTimer_Tick(object sender, EventArgs e)
        {
            UpdateProgress();
        }

        /// <summary>
        /// Shows "n of total"; the count covers every item in the folders, so n may stay below it.
        /// </summary>
        private void UpdateProgress()
        {
            int indexed = ContactManager.Instance.ContactsIndexed;
            ProgressBarIndex.Value = Math.Min(indexed, ProgressBarIndex.Maximum);
            TextBlockCount.Text = indexed + " of " + m_nTotal + " contacts";
        }

        /// <summary>
        /// A closed window cannot be shown again, so closing only hides it; it ends with the
        /// process.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
