/*
 * Builds a WPF user control from its markup and offers one shared instance.
 */
namespace calraLin.UI
{
    public partial class ResourceWindow : System.Windows.Controls.UserControl
    {
        public static ResourceWindow Instance
        {
            get { return ResourceWindow.instance; }
        }

        /// <summary>
        /// Created when the type initializes; the public constructor still allows other instances.
        /// </summary>
        private static ResourceWindow instance = new ResourceWindow();

        public ResourceWindow()
        {
            this.InitializeComponent();
        }
    }
}
