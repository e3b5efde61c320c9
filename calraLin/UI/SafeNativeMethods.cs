using System;
using System.Runtime.InteropServices;

namespace calraLin.UI
{
    /// <summary>
    /// The user32 calls the call toast uses to hand focus back to the window that had it.
    /// </summary>
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Handle of the window the user is working in; IntPtr.Zero when there is none.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Brings the window to the front and gives it the keyboard focus.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
