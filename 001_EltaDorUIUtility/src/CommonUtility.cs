using System.Windows.Forms;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Message boxes and text-box key handlers the screens share.
    /// </summary>
    public static class CommonUtility
    {
        /// <summary>
        /// Shows a message box; an empty caption takes the application name.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(text, string.IsNullOrEmpty(caption) ? "EltaDor" : caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Symbol box of the child toolbar: symbols are typed in capitals.
        /// </summary>
        public static void txtSymbolChild_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }
    }
}
