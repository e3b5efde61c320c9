/*
 * Extends a WPF button with four image paths held as dependency properties, so styles and
 * templates can bind to them, and adds a blink mode. Blinking swaps the normal image for the hover
 * image and pulses the opacity; turning it off restores the saved image and stops the pulse.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;

namespace calraLin.UI
{
    public class ImageButton : Button
    {
        /// <summary>
        /// Caps the blink animation at 10 frames per second to limit rendering work.
        /// </summary>
        public static readonly int MAX_UI_FRAMERATE = 10;
        private bool IsBlinking = false;
        /// <summary>
        /// Holds the normal image while blinking so it can be put back; it is only meaningful while
        /// IsBlinking is true.
        /// </summary>
        private string m_ImageNormalTemp = "";

        public static readonly DependencyProperty ImageNormalProperty = DependencyProperty.Register("ImageNormal", typeof(string), typeof(ImageButton));
        public static readonly DependencyProperty ImageOverProperty = DependencyProperty.Register("ImageOver", typeof(string), typeof(ImageButton));
        public static readonly DependencyProperty ImageDownProperty = DependencyProperty.Register("ImageDown", typeof(string), typeof(ImageButton));
        public static readonly DependencyProperty ImageDisabledProperty = DependencyProperty.Register("ImageDisabled", typeof(string), typeof(ImageButton));

        public string ImageOver { get { return (string)GetValue(ImageOverProperty); } set { SetValue(ImageOverProperty, value); } }
        public string ImageNormal { get { return (string)GetValue(ImageNormalProperty); } set { SetValue(ImageNormalProperty, value); } }
        public string ImageDown { get { return (string)GetValue(ImageDownProperty); } set { SetValue(ImageDownProperty, value); } }
        public string ImageDisabled { get { return (string)GetValue(ImageDisabledProperty); } set { SetValue(ImageDisabledProperty, value); } }

        public void BlinkImage(bool blink)
        {
            // Repeat calls with the current state are ignored. Without this check, a second
            // BlinkImage(true) would save the hover image as the normal one and lose the original.
            if (blink == IsBlinking)
                return;

            DoubleAnimation dblAnim = new DoubleAnimation();

            if (blink)
            {
                m_ImageNormalTemp = this.ImageNormal;
                this.ImageNormal = this.ImageOver;

                // Fades from full to 20% opacity over one second and then back, so one cycle lasts
                // two seconds and repeats forever.
                dblAnim.From = 1.0;
                dblAnim.To = 0.2;
                dblAnim.Duration = new Duration(TimeSpan.FromSeconds(1));
                dblAnim.AutoReverse = true;
                dblAnim.RepeatBehavior = RepeatBehavior.Forever;

                Timeline.SetDesiredFrameRate(dblAnim, MAX_UI_FRAMERATE);

                this.BeginAnimation(ImageButton.OpacityProperty, dblAnim);

                IsBlinking = true;
            }
            else
            {
                this.ImageNormal = m_ImageNormalTemp;

                // Starting this one-shot animation on Opacity replaces the endless pulse, which is
                // what stops the blinking.
                dblAnim.RepeatBehavior = new RepeatBehavior(1);
                this.BeginAnimation(ImageButton.OpacityProperty, dblAnim);

                this.Opacity = 1;

                IsBlinking = false;
            }
        }
    }
}
