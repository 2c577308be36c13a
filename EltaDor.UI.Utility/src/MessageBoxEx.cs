/*
 * Shows a standard message box with a WinForms timer started just before it. The box's modal loop
 * pumps the calling thread's messages, so the tick runs while the box is open and closes it by
 * sending WM_CLOSE to the dialog found by caption. The shorter overloads fill in OK, no icon and
 * the first default button.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Message boxes that close by themselves after uTimeout milliseconds.
    /// </summary>
    public static class MessageBoxEx
    {
        private const int WM_CLOSE = 0x0010;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public static DialogResult Show(string text, string caption, uint uTimeout)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, uTimeout);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, uint uTimeout)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, uTimeout);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, uint uTimeout)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, uTimeout);
        }

        /// <summary>
        /// The timer runs on the calling thread, whose message loop the box pumps; when it fires,
        /// the dialog with this caption is sent WM_CLOSE.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, uint uTimeout)
        {
            using (Timer timer = new Timer())
            {
                // Interval must be a positive int, so a timeout of 0 becomes 1 ms and values above
                // int.MaxValue are cut to it.
                timer.Interval = (int)Math.Max(1, Math.Min(uTimeout, int.MaxValue));
                timer.Tick += delegate
                {
                    // Stopped first so the close is attempted only once.
                    timer.Stop();
                    try
                    {
                        // #32770 is the window class of standard dialogs, and the lookup is by
                        // caption, so another dialog with the same caption may be the one closed.
                        IntPtr hWnd = FindWindow("#32770", caption);
                        if (hWnd != IntPtr.Zero)
                            SendMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    }
                    catch (Exception) { }
                };
                timer.Start();
                return MessageBox.Show(text, caption, buttons, icon, defaultButton);
            }
        }
    }
}
