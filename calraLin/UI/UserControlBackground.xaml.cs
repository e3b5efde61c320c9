/*
 * Builds a WPF user control from its markup, with no added behavior.
 */
namespace calraLin.UI
{
    public partial class UserControlBackground : System.Windows.Controls.UserControl
    {
        public UserControlBackground()
        {
            this.InitializeComponent();
        }
    }
}
