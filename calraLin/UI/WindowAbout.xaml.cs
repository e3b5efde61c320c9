using System.ComponentModel;
using System.Windows;
using calraLin.Utils;

namespace calraLin.UI
{
    /// <summary>
    /// Shows the add-in's name and version.
    /// </summary>
    public partial class WindowAbout : Window
    {
        private static WindowAbout m_instance = null;

        /// <summary>
        /// Set by Terminate, so that Closing lets the window really close.
        /// </summary>
        private bool m_bTerminating = false;

        /// <summary>
        /// The single window, created on first use on the calling thread.
        /// </summary>
        public static WindowAbout Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WindowAbout();
                }
                return m_instance;
            }
        }

        private WindowAbout()
        {
            InitializeComponent();

            TextBlockVersion.Text = "Version " + Config.OutlookIntegratorVersion;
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

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            Hide();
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
