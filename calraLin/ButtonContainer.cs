/*
 * Windows Forms window holding one picture box, all laid out by InitializeComponent.
 */
using System.Windows.Forms;
using System.Windows;

namespace calraLin
{
    public partial class ButtonContainer : System.Windows.Forms.Form
    {
        public ButtonContainer()
        {
            InitializeComponent();
        }
    }
}
