using System;
using System.Drawing;
using System.Windows.Forms;

namespace calraLin
{
    /// <summary>
    /// Inherits from AxHost only to reach its protected GetIPictureDispFromPicture, which Office
    /// command bar icons need.
    /// </summary>
    public sealed class ImageToPictureConverter : AxHost
    {
        // Prevents a default instance of the ImageToPictureConverter
        // class from being created.
        private ImageToPictureConverter()
            : base(null)
        {
        }

        // Converts an Image to an IPictureDisp.
        public static stdole.IPictureDisp Convert(Image image)
        {
            return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
        }
    }
}
