/*
 * Builds a modal form holding the text and an OK button, with a WinForms timer running beside it.
 * The call returns when OK is pressed or when the first tick closes the form, and both the form
 * and the timer are disposed on return.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EltaDor.Framework
{
    /// <summary>
    /// A message box that closes itself after timeout milliseconds if nobody presses OK.
    /// </summary>
    public static class AutoClosingMessageBox
    {
        public static void Show(string text, string caption, int timeout)
        {
            using (Form form = new Form())
            using (Timer timer = new Timer())
            {
                form.Text = caption;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = form.MaximizeBox = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.TopMost = true;
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0), Dock = DockStyle.Fill, Padding = new Padding(12) });
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                // Timer.Interval throws for a value below 1, so the timeout must be at least one
                // millisecond.
                timer.Interval = timeout;
                // The WinForms timer ticks on the UI thread through the modal loop, so the form is
                // closed from its own thread.
                timer.Tick += delegate { form.Close(); };
                timer.Start();
                form.ShowDialog();
            }
        }
    }
}
