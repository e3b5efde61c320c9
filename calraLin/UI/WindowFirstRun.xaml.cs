using System.Windows;
using System.Windows.Input;

namespace calraLin.UI
{
    /// <summary>
    /// Interaction logic for WindowFirstRun.xaml
    /// </summary>
    public partial class WindowFirstRun : Window
    {
        /// <summary>
        /// Initializes windowfirstrun
        /// </summary>
        public WindowFirstRun()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Drags the window while the left mouse button is held down
        /// </summary>
        private void Background_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left button is down, so it must only run from a
            // left-button-down handler.
            DragMove();
        }

        /// <summary>
        /// <see cref="ButtonBase.Click"/>
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// <see cref="ButtonBase.Click"/>
        /// </summary>
        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            UIInterface.Instance.ShowHelp();
        }

        /// <summary>
        /// Click handler for buttonconfigureclick
        /// </summary>
        private void ButtonConfigure_Click(object sender, RoutedEventArgs e)
        {
            // The options window is shown before this one closes. Configure therefore replaces the
            // first-run window rather than just dismissing it.
            WindowControlOptions.Instance.Show();
            Close();
        }

        /// <summary>
        /// <see cref="ButtonBase.Click"/>
        /// </summary>
        private void ButtonSkip_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Activates the window once it has loaded
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Brings the window to the front and gives it focus as soon as it appears.
            Activate();
        }
    }
}
