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

        /// <summary>
        /// Set by an order form while its price box takes a minus sign for a spread's negative price.
        /// </summary>
        public static bool isAllowNegative;

        /// <summary>
        /// Whole numbers only: digits and editing keys.
        /// </summary>
        public static void numericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        /// <summary>
        /// Prices: digits and one decimal point; a leading minus only while isAllowNegative is set.
        /// </summary>
        public static void EQAndDerPriceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (e.KeyChar == '-' && isAllowNegative && textBox != null)
            {
                e.Handled = textBox.SelectionStart != 0 || textBox.Text.Contains("-");
                return;
            }
            LimitPriceTextBox_KeyPress(sender, e);
        }

        /// <summary>
        /// Limit prices: digits and one decimal point.
        /// </summary>
        public static void LimitPriceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (e.KeyChar == '.')
            {
                e.Handled = textBox != null && textBox.Text.Contains(".");
                return;
            }
            numericTextBox_KeyPress(sender, e);
        }

        /// <summary>
        /// Percentages: a decimal number of at most 100.
        /// </summary>
        public static void PercentageTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitPriceTextBox_KeyPress(sender, e);
            TextBox textBox = sender as TextBox;
            if (!e.Handled && !char.IsControl(e.KeyChar) && textBox != null)
            {
                string text = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.KeyChar.ToString());
                decimal value;
                e.Handled = decimal.TryParse(text, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out value) && value > 100;
            }
        }

        /// <summary>
        /// Text pasted with the mouse that is not a plain number is removed.
        /// </summary>
        public static void NumericTextPasteValidation_MouseUp(object sender, MouseEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            decimal value;
            if (textBox != null && textBox.Text.Length > 0 && !decimal.TryParse(textBox.Text, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                textBox.Clear();
            }
        }
    }
}
