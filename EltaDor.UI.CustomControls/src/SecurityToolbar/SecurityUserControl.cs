/*
 * Turns the strip's boxes into one scrip-master lookup and hands the result to listeners through
 * two events, raised caption first, then data. A security that is not found, or a change of
 * exchange, raises both events with nine empty strings, so listeners should read empty arguments
 * as nothing selected. An event with no subscriber is skipped.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;

namespace EltaDor.UI.CustomControls.SecurityToolbar
{
    /// <summary>
    /// Strip choosing one security: exchange, symbol, series, expiry, strike price and option
    /// type. Go (or Enter) looks the security up in the scrip master and raises
    /// SecurityUserControl_SetCaption and SecurityUserControl_BindData with it; a changed
    /// exchange or a security not found raises both with empty values, which clears the form.
    /// </summary>
    public class SecurityUserControl : UserControl
    {
        private ComboBox cboExchange;
        private TextBox txtSymbol;
        private TextBox txtSeries;
        private TextBox txtExpiryDate;
        private TextBox txtStrikePrice;
        private ComboBox cboOptionType;
        private Button btnGo;
        private ToolTip toolTip;

        public event BindData SecurityUserControl_BindData;
        public event SetCaption SecurityUserControl_SetCaption;

        public SecurityUserControl()
        {
            InitializeComponent();
            try
            {
                cboExchange.DataSource = LookUpService.GetExchangeList();
            }
            catch (Exception)
            {
                // Without the dealer's exchanges the exchange is typed in.
            }
            // The handler is attached only after the exchange list is bound, so filling the list
            // during construction does not raise a clearing pair of events.
            cboExchange.SelectedIndexChanged += delegate { Clear(); };
        }

        public void SetFocusToSymbol()
        {
            txtSymbol.Focus();
        }

        /// <summary>
        /// Null field values become empty strings and other values are trimmed, so event handlers
        /// never receive null.
        /// </summary>
        private static string Value(ExternalFields fields, string name)
        {
            object value = fields.GetFieldValue(name);
            return value == null ? string.Empty : value.ToString().Trim();
        }

        /// <summary>
        /// A blank or whitespace-only box becomes null, so the lookup treats that field as not
        /// given; otherwise the trimmed text is sent.
        /// </summary>
        private static string OrNull(TextBox textBox)
        {
            return textBox.Text.Trim() == string.Empty ? null : textBox.Text.Trim();
        }

        private void Clear()
        {
            if (SecurityUserControl_SetCaption != null)
                SecurityUserControl_SetCaption(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            if (SecurityUserControl_BindData != null)
                SecurityUserControl_BindData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            string exchange = cboExchange.Text.Trim();
            // Exchange is always sent as text, even when empty. Option type follows the same
            // blank-to-null rule as the text boxes, so the list's blank first item sends null.
            ExternalFields fields = LookUpService.GetLookUpValue(exchange, null, null, OrNull(txtSymbol), OrNull(txtSeries), null, null,
                OrNull(txtExpiryDate), OrNull(txtStrikePrice), cboOptionType.Text.Trim() == string.Empty ? null : cboOptionType.Text.Trim(), true);
            if (fields == null)
            {
                Clear();
                // After listeners have been cleared, the hint appears just below the symbol box
                // for 2000 ms.
                toolTip.Show("Security not found", txtSymbol, 0, txtSymbol.Height, 2000);
                return;
            }
            string scripCode = Value(fields, "DFCSCRIPCODE");
            string instrumentType = Value(fields, "INSTRUMENTGROUP");
            if (SecurityUserControl_SetCaption != null)
                SecurityUserControl_SetCaption(exchange, instrumentType, Value(fields, "INSTRUMENTNAME"), Value(fields, "ISINCode"), Value(fields, "SHORTNAME"),
                    Value(fields, "SERIES"), Value(fields, "EXPIRYDATE"), Value(fields, "STRIKEPRICE"), Value(fields, "OPTIONTYPE"));
            // The scrip code fills both the first and third arguments. The data event carries
            // TOKEN and COMPANYNAME, while expiry, strike and option type go only to the caption
            // event.
            if (SecurityUserControl_BindData != null)
                SecurityUserControl_BindData(scripCode, exchange, scripCode, Value(fields, "TOKEN"), Value(fields, "ISINCode"), Value(fields, "SHORTNAME"),
                    Value(fields, "COMPANYNAME"), instrumentType, Value(fields, "SERIES"));
        }

        private void InitializeComponent()
        {
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.txtExpiryDate = new System.Windows.Forms.TextBox();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.SuspendLayout();
            // 
            // cboExchange
            // 
            this.cboExchange.Location = new System.Drawing.Point(3, 8);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(80, 21);
            this.cboExchange.TabIndex = 0;
            this.toolTip.SetToolTip(this.cboExchange, "Exchange");
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(89, 8);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(120, 20);
            this.txtSymbol.TabIndex = 1;
            this.toolTip.SetToolTip(this.txtSymbol, "Symbol");
            // 
            // txtSeries
            // 
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Location = new System.Drawing.Point(215, 8);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(50, 20);
            this.txtSeries.TabIndex = 2;
            this.toolTip.SetToolTip(this.txtSeries, "Series");
            // 
            // txtExpiryDate
            // 
            this.txtExpiryDate.Location = new System.Drawing.Point(271, 8);
            this.txtExpiryDate.Name = "txtExpiryDate";
            this.txtExpiryDate.Size = new System.Drawing.Size(90, 20);
            this.txtExpiryDate.TabIndex = 3;
            this.toolTip.SetToolTip(this.txtExpiryDate, "Expiry date");
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.Location = new System.Drawing.Point(367, 8);
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(70, 20);
            this.txtStrikePrice.TabIndex = 4;
            this.toolTip.SetToolTip(this.txtStrikePrice, "Strike price");
            // 
            // cboOptionType
            // 
            this.cboOptionType.Items.AddRange(new object[] { "", "CE", "PE" });
            this.cboOptionType.Location = new System.Drawing.Point(443, 8);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(50, 21);
            this.cboOptionType.TabIndex = 5;
            this.toolTip.SetToolTip(this.cboOptionType, "Option type");
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(499, 7);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(40, 23);
            this.btnGo.TabIndex = 6;
            this.btnGo.Text = "Go";
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // SecurityUserControl
            // 
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtSeries);
            this.Controls.Add(this.txtExpiryDate);
            this.Controls.Add(this.txtStrikePrice);
            this.Controls.Add(this.cboOptionType);
            this.Controls.Add(this.btnGo);
            this.Name = "SecurityUserControl";
            this.Size = new System.Drawing.Size(801, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is handled only while focus is inside this control. Returning true consumes
            // the key so the form does not also act on it; other keys go on to normal processing.
            if (keyData == Keys.Enter && ContainsFocus)
            {
                btnGo.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
