using System.Windows.Forms;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Message boxes and text-box key handlers the screens share.
    /// </summary>
    public static partial class CommonUtility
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
            SignedPriceTextBox_KeyPress(sender, e, isAllowNegative);
        }

        /// <summary>
        /// Set by the derivative and commodity order forms while a spread contract is entered.
        /// </summary>
        public static bool isSpread;

        /// <summary>
        /// Prices: digits and one decimal point, and a leading minus while allowNegative is set.
        /// </summary>
        private static void SignedPriceTextBox_KeyPress(object sender, KeyPressEventArgs e, bool allowNegative)
        {
            TextBox textBox = sender as TextBox;
            if (e.KeyChar == '-' && allowNegative && textBox != null)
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
    

        /// <summary>
        /// Filter texts the screens compare combo and text values with (also shown in brackets).
        /// </summary>
        public const string All = "ALL";

        public const string AllWithBrackets = "(ALL)";

        public const string PRO = "PRO";

        public const string NSE = "NSE";

        public const string BSE = "BSE";

        public const string MCX = "MCX";

        public const string NCDEX = "NCDEX";

        public const string NSEL = "NSEL";

        public const string CDNSE = "CDNSE";

        public const string CDBSE = "CDBSE";

        public const string MCXSX = "MCXSX";

        public const string Equities = "EQUITIES";

        public const string Futures = "FUTURES";

        public const string Options = "OPTIONS";

        public const string Derivatives = "DERIVATIVES";

        /// <summary>
        /// Codes: letters, digits and editing keys.
        /// </summary>
        public static void NumericCharTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar);
        }

        /// <summary>
        /// Text typed in capitals.
        /// </summary>
        public static void UpperCaseTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// Equity, derivative, commodity and pivot prices: digits and one decimal point.
        /// </summary>
        public static void PriceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitPriceTextBox_KeyPress(sender, e);
        }

        /// <summary>
        /// Derivative and commodity prices: a spread's price, the difference of its legs, may be negative.
        /// </summary>
        public static void DerPriceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            SignedPriceTextBox_KeyPress(sender, e, isSpread);
        }

        public static void CommPriceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            SignedPriceTextBox_KeyPress(sender, e, isSpread);
        }

        public static void PivotPointTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitPriceTextBox_KeyPress(sender, e);
        }

        /// <summary>
        /// The right-click menu (and its Paste) is offered only while the clipboard holds a whole number.
        /// </summary>
        public static void NumericPasteValidation_MouseDown(object sender, MouseEventArgs e)
        {
            long value;
            ((TextBoxBase)sender).ShortcutsEnabled = !Clipboard.ContainsText() || long.TryParse(Clipboard.GetText(), out value);
        }

        /// <summary>
        /// The right-click menu (and its Paste) is offered only while the clipboard holds letters and digits.
        /// </summary>
        public static void NumericCharPasteValidation_MouseDown(object sender, MouseEventArgs e)
        {
            ((TextBoxBase)sender).ShortcutsEnabled = !Clipboard.ContainsText() || System.Text.RegularExpressions.Regex.IsMatch(Clipboard.GetText(), "^[A-Za-z0-9]*$");
        }

        /// <summary>
        /// Equity prices: digits and one decimal point.
        /// </summary>
        public static void PriceEqtyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitPriceTextBox_KeyPress(sender, e);
        }

        /// <summary>
        /// Names and client codes: letters, digits, spaces and editing keys.
        /// </summary>
        public static void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != ' ';
        }

        /// <summary>
        /// "String" for text, "Integer" for a whole number, else the type's name (empty for null):
        /// order forms read a field whose value may be either.
        /// </summary>
        public static string CheckType(object value)
        {
            if (value is string)
                return "String";
            if (value is int)
                return "Integer";
            return value == null ? string.Empty : value.GetType().Name;
        }

        /// <summary>
        /// The indicator chosen in the chart's indicator dialogs, read by the chart when the dialog closes.
        /// </summary>
        public static string IndexName = string.Empty;

        public static string IndexPeriod = string.Empty;

        public static System.Drawing.Color IndexColor;

        public static string IndexStandrad = string.Empty;

        /// <summary>
        /// False while the dialog's values are not to be applied (the dialog is shown again).
        /// </summary>
        public static bool IsIndicatorApply;
    }
}
