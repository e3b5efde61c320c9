/*
 * Shows incoming calls as a stack of toast controls in one shared window at the bottom right of
 * the work area, driven by CallStateManager events. Each call id maps to one UserControlCallToast
 * held both in m_callToasts and in StackPanelCallAppearances, and the two are changed together.
 * Adding a call shows the window with a fade-in and restarts a countdown timer; when it fires, or
 * the mouse leaves, opacity fades to zero and the completed animation hides the window. Public
 * entry points marshal themselves onto the window's dispatcher thread before touching any UI
 * state.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;

using calraLin.Utils;

namespace calraLin.UI
{
    public partial class WindowCallToast : Window
    {
        /// <summary>
        /// Parameterless delegate type used to wrap the lambdas passed to Dispatcher.Invoke.
        /// </summary>
        private delegate void DummyDelegate();

        #region Private Members

        private const double m_normalOpacity = 0.7;
        private const double m_normalTime = 7500;
        private const double m_startFadeTime = 2;  // seconds
        private const double m_endFadeTime = 2;    // seconds
        private DoubleAnimation m_animate;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler must hop to
        /// the dispatcher; AutoReset keeps its default of true, so it repeats until stopped.
        /// </summary>
        private Timer m_fadeOutTimer;
        /// <summary>
        /// Set by BeginFade whenever it fades downward and cleared only by StopFade;
        /// animate_Completed hides the window only while it is set, so a finished fade-in leaves
        /// the window shown.
        /// </summary>
        private bool m_bFadingOut = false;
        private Dictionary<int, UserControlCallToast> m_callToasts = new Dictionary<int, UserControlCallToast>();
        static private WindowCallToast m_instance = null;

        #endregion

        #region Public Properties

        static public WindowCallToast Instance
        {
            get
            {
                // Created lazily on first access and reused; Terminate clears it so the next
                // access builds a fresh window with new subscriptions.
                if (m_instance == null)
                {
                    m_instance = new WindowCallToast();
                }
                return (m_instance);
            }
        }

        #endregion

        #region Public Methods

        private WindowCallToast()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.Manual;

            m_animate = new DoubleAnimation();
            m_animate.Completed += new EventHandler(animate_Completed);

            m_fadeOutTimer = new Timer();
            // Timer.Interval is in milliseconds, so CallToastDuration is scaled by 1000, e.g. 5
            // gives 5000 ms.
            m_fadeOutTimer.Interval = Config.CallToastDuration * 1000;
            m_fadeOutTimer.Elapsed += new ElapsedEventHandler(fadeOutTimer_Elapsed);

            Initialize();
        }

        public void Initialize()
        {
            CallStateManager cm = CallStateManager.GetInstance();

            cm.CallIncoming += new CallStateManager.CallIncomingEvent(callStateManager_CallIncoming);
            cm.CallUpdated += new CallStateManager.CallUpdatedEvent(callStateManager_CallUpdated);
            cm.CallConnected += new CallStateManager.CallConnectedEvent(callStateManager_CallConnected);
            cm.CallDisconnected += new CallStateManager.CallDisconnectedEvent(callStateManager_CallDisconnected);
            cm.CallOutgoing += new CallStateManager.CallOutgoingEvent(callStateManager_CallOutgoing);
            cm.ConnectionClosed += new CallStateManager.ConnectionClosedEvent(callStateManager_ConnectionClosed);
        }

        #endregion

        #region Private / protected methods

        private void callStateManager_CallOutgoing(object sender, CallEventArgs args)
        {
            // not going to do anything for the call toast when making a call out.
        }

        private void callStateManager_CallDisconnected(object sender, CallEventArgs args)
        {
            RemoveCallAppearance(args.CallId);
        }

        /// <summary>
        /// Once a call is answered its toast is no longer needed, so connect and disconnect both
        /// remove it, regardless of Config.ShowCallToast.
        /// </summary>
        private void callStateManager_CallConnected(object sender, CallEventArgs args)
        {
            RemoveCallAppearance(args.CallId);
        }

        private void callStateManager_CallUpdated(object sender, CallEventArgs args)
        {
            // Updates are also suppressed while toasts are disabled; UpdateCallAppearance ignores
            // ids that have no toast.
            if (Config.ShowCallToast)
            {
                UpdateCallAppearance(args.CallId, args.OtherParty, args.SelectedContacts);
            }
        }

        private void callStateManager_CallIncoming(object sender, CallEventArgs args)
        {
            if (Config.ShowCallToast)
            {
                AddCallAppearance(args.CallId, args.OtherParty, args.SelectedContacts);
            }
        }

        private void callStateManager_ConnectionClosed(object sender)
        {
            // just close the toast if connection to 1XC is lost
            RemoveAllCallAppearances();
        }

        private void animate_Completed(object sender, EventArgs e)
        {
            if (m_bFadingOut)
            {
                if (!this.CheckAccess())
                {
                    // Off the UI thread the handler re-posts itself with BeginInvoke and returns;
                    // the real work runs on the dispatcher.
                    this.Dispatcher.BeginInvoke(new EventHandler(animate_Completed), sender, e);
                    return;
                }

                // stop timer as this callback can also come from click out event
                if (m_fadeOutTimer != null)
                {
                    m_fadeOutTimer.Stop();
                }

                Hide();
            }
        }

        private void CloseWindow()
        {
            if (!this.CheckAccess())
            {
                // Invoke blocks the calling thread until the UI thread has run the call, unlike
                // the BeginInvoke used by the timer and animation handlers.
                this.Dispatcher.Invoke(new DummyDelegate(() =>
                {
                    this.CloseWindow();
                }));
                return;
            }

            // stop timer as this callback can also come from click out event
            if (m_fadeOutTimer != null)
            {
                m_fadeOutTimer.Stop();
            }

            Hide();
            
            // made this so it will restore to init transparency level.
            BeginFade(this.Opacity, 0, 0.25);
        }

        private void fadeOutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!this.CheckAccess())
            {
                // Normal priority queues the fade behind pending UI work; the timer keeps firing
                // until animate_Completed stops it.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new ElapsedEventHandler(fadeOutTimer_Elapsed), sender, e);
                return;
            }

            BeginFade(this.Opacity, 0, m_endFadeTime);
        }

        private void UserControlBackground_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            CloseWindow();
        }

        public void AddCallAppearance(int callId, User otherParty, List<MatchedContact> selectedContacts)
        {
            if (!this.CheckAccess())
            {
                this.Dispatcher.Invoke(new DummyDelegate(() =>
                {
                    this.AddCallAppearance(callId, otherParty, selectedContacts);
                }));
                return;
            }

            // The foreground window handle is taken before Show and handed back afterwards, so
            // showing the toast does not leave focus on it.
            IntPtr activeWindow = SafeNativeMethods.GetForegroundWindow();

            // A repeated Incoming for a known call id updates that toast instead of adding a
            // second one.
            if (!m_callToasts.ContainsKey(callId))
            {
                UserControlCallToast callToast = new UserControlCallToast(callId, otherParty, selectedContacts);
                m_callToasts.Add(callId, callToast);
                StackPanelCallAppearances.Children.Add(callToast);
            }
            else
            {
                UserControlCallToast callToast = m_callToasts[callId];
                if (callToast != null)
                {
                    callToast.Update(otherParty, selectedContacts);
                }
            }

            // A fade-out in progress is cancelled so the new call is shown at normal opacity;
            // otherwise its completion would hide the window.
            if (m_bFadingOut)
            {
                StopFade();
            }

            // Stop, reset and start restart the countdown from the full duration for every added
            // call and pick up any change to Config.CallToastDuration.
            m_fadeOutTimer.Stop();
            m_fadeOutTimer.Interval = Config.CallToastDuration * 1000;
            m_fadeOutTimer.Start();

            // Fade-in runs only when the window was hidden; an already visible window keeps its
            // current opacity.
            if (Visibility != System.Windows.Visibility.Visible)
            {
                Show();
                BeginFade(0, m_normalOpacity, m_startFadeTime);
            }

            SafeNativeMethods.SetForegroundWindow(activeWindow);
        }

        public void UpdateCallAppearance(int callId, User otherParty, List<MatchedContact> selectedContacts)
        {
            if (!this.CheckAccess())
            {
                this.Dispatcher.Invoke(new DummyDelegate(() =>
                {
                    this.UpdateCallAppearance(callId, otherParty, selectedContacts);
                }));
                
                return;
            }

            // Unknown ids are ignored here, and unlike AddCallAppearance this neither resets the
            // timer nor shows the window.
            if (m_callToasts.ContainsKey(callId))
            {
                UserControlCallToast callToast = m_callToasts[callId];
                if (callToast != null)
                {
                    IntPtr activeWindow = SafeNativeMethods.GetForegroundWindow();
                    callToast.Update(otherParty, selectedContacts);
                    SafeNativeMethods.SetForegroundWindow(activeWindow);
                } 
            }
        }

        public void RemoveCallAppearance(int callId)
        {
            if (!this.CheckAccess())
            {
                this.Dispatcher.Invoke(new DummyDelegate(() =>
                {
                    this.RemoveCallAppearance(callId);
                }));
                return;
            }
            if (m_callToasts.ContainsKey(callId))
            {
                StackPanelCallAppearances.Children.Remove(m_callToasts[callId]);
                m_callToasts.Remove(callId);
            }

            // Checked even when callId was not found, so removing an unknown call still closes an
            // empty window.
            if (StackPanelCallAppearances.Children.Count == 0)
            {
                CloseWindow();
            }
        }

        public void RemoveAllCallAppearances()
        {
            if (!this.CheckAccess())
            {
                this.Dispatcher.Invoke(new DummyDelegate(() =>
                {
                    this.RemoveAllCallAppearances();
                }));
                return;
            }

            StackPanelCallAppearances.Children.Clear();
            m_callToasts.Clear();

            CloseWindow();
        }

        public void ShowWindow()
        {
            if (!this.CheckAccess())
            {
                this.Dispatcher.Invoke(new DummyDelegate(() =>
                {
                    this.Show();
                }));
                return;
            }

            Show();
        }

        public void SetWindowStartingPosition()
        {
            double height = 0;
            Left = SystemParameters.WorkArea.Right - ActualWidth;

            if (Config.EnablePopupAlerts == true)
            {
                if (StackPanelCallAppearances.Children.Count == 1)
                {
                    height = 2;
                }
                else
                {
                    // Example: ActualHeight 100 with three toasts gives height 36 and Top = Bottom
                    // - (100 - 36) * 2 = Bottom - 128; one toast gives an offset of (100 - 2) * 2
                    // = 196, and an empty panel gives height -18.
                    height = 18*(StackPanelCallAppearances.Children.Count - 1);
                }
                Top = SystemParameters.WorkArea.Bottom - (ActualHeight - height)*2;
            }
            else
            {
                Top = SystemParameters.WorkArea.Bottom - ActualHeight;
            }
        }

        /// <summary>
        /// Repositions on every size change, such as the panel growing by a toast, so the window
        /// stays anchored to the work area's right and bottom.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetWindowStartingPosition();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SetWindowStartingPosition();
        }

        /// <summary>
        /// One DoubleAnimation is reused; BeginAnimation replaces any opacity animation already
        /// running, and its Completed handler decides whether to hide.
        /// </summary>
        private void BeginFade(double from, double to, double time)
        {
            // A rise leaves m_bFadingOut untouched, and equal from and to (e.g. Opacity already 0)
            // does not set it either.
            if (from > to)
            {
                m_bFadingOut = true;
            }
            m_animate.From = from;
            m_animate.To = to;
            m_animate.Duration = new Duration(TimeSpan.FromSeconds(time));
            this.BeginAnimation(UIElement.OpacityProperty, m_animate);
        }

        private void StopFade()
        {
            // Removing the animation first is needed because an active animation overrides a local
            // Opacity value.
            this.BeginAnimation(UIElement.OpacityProperty, null);
            this.Opacity = m_normalOpacity;
            m_bFadingOut = false;
        }

        private void Window_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hovering cancels both the running fade and the pending countdown, so the toast stays
            // at normal opacity while the pointer is over it.
            StopFade();
            m_fadeOutTimer.Stop();
        }

        private void Window_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Leaving starts the 2-second fade at once instead of restarting the timer.
            BeginFade(this.Opacity, 0, m_endFadeTime);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            CallStateManager cm = CallStateManager.GetInstance();

            // Removal with new delegate instances works because delegates compare by target and
            // method.
            cm.CallIncoming -= new CallStateManager.CallIncomingEvent(callStateManager_CallIncoming);
            cm.CallUpdated -= new CallStateManager.CallUpdatedEvent(callStateManager_CallUpdated);
            cm.CallConnected -= new CallStateManager.CallConnectedEvent(callStateManager_CallConnected);
            cm.CallDisconnected -= new CallStateManager.CallDisconnectedEvent(callStateManager_CallDisconnected);
            cm.CallOutgoing -= new CallStateManager.CallOutgoingEvent(callStateManager_CallOutgoing);
            cm.ConnectionClosed -= new CallStateManager.ConnectionClosedEvent(callStateManager_ConnectionClosed);

            m_fadeOutTimer.Elapsed -= new ElapsedEventHandler(fadeOutTimer_Elapsed);
            m_fadeOutTimer.Close();
            m_fadeOutTimer.Dispose();

            m_animate.Completed -= new EventHandler(animate_Completed);
        }

        // make sure nothing has a reference to this class, to prevent leaks.
        public void Terminate()
        {
            // Close raises Window_Closing, which drops the event handlers and the timer; clearing
            // m_instance lets Instance build a new window.
            if (m_instance != null)
            {
                m_instance.Close();
                m_instance = null;
            }
        }

        #endregion
    }
}
