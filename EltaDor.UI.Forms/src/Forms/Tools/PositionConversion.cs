/*
 * Shows a small dialog that converts an equity position between margin and delivery accounts and
 * places the conversion as an order. The DataRow constructor is the full path. It copies the row's
 * exchange, scrip, symbol, client and quantity into mostly disabled inputs, picks buy or sell from
 * the net quantity, and allows only the one conversion direction that fits the row's current
 * trading account. It then builds a TradingObject from the row. Convert writes the target account
 * and the quantity onto that object, hands it to the trade controller and hides the dialog with an
 * OK result. The string constructor only fills the display and builds no trade object. Load and
 * convert errors are logged under keys built from strMessageString.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using EltaDor.Framework;
using EltaDor.Framework.Trading;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.CustomControls;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Conversion form.
    /// </summary>
    public class PositionConversion : BaseForm, IWorkspace
    {
        #region - Private variable -

        /// <summary>
        /// Key under which the target trading account is set on the trade object before the
        /// conversion order is placed.
        /// </summary>
        private const int TradingAccountKey = 177;
        /// <summary>
        /// Prefix for error-message keys; the handlers append a suffix, "10" for load and "8" for
        /// convert.
        /// </summary>
        private readonly string strMessageString = "Forms.Forms.Tools.PositionConversion.";
        private System.ComponentModel.IContainer components;
        private GroupBox grpPositionConversion;
        private GroupBox grpBuySell;

        /// <summary>
        /// Conversion-direction choices; the DataRow constructor enables only the one that matches
        /// the row's current account.
        /// </summary>
        private RadioButton rbnDeliveryToMargin;
        private RadioButton rbnMarginToDelivery;

        private Label lblExchange;
        private ComboBox cboExchange;
        private RadioButton rbnSell;
        private RadioButton rbnBuy;
        private Label lblSeries;
        private Label lblScripCode;
        private Label lblClientID;
        private Label lblQuantity;
        private Label lblSymbol;
        private TextBox txtScripCode;
        private TextBox txtClientID;
        private TextBox txtSymbol;
        private TextBox txtQuantity;
        private Button btnConvert;
        private Button btnCancel;
        private DataRow drTest;
        /// <summary>
        /// Created only by the DataRow constructor; it stays null after the string constructor, and
        /// then Convert does nothing.
        /// </summary>
        private TradingObject tradeObject;

        #endregion

        #region - Public Property -

        /// <summary>
        /// Holds the row the dialog was opened with. The trade object is built from it once in the
        /// constructor, so assigning a different row afterwards does not change what Convert sends.
        /// </summary>
        public DataRow DrTest
        {
            get { return this.drTest; }
            set { this.drTest = value; }
        }

        #endregion

        #region - Constructor -

        /// <summary>
        /// Posiiton Conversion
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="ScripCode">Scrip Code</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="ClientCode">Client</param>
        /// <param name="Quantity">Quantity</param>
        /// <param name="TradeType">Buy/Sell</param>
        public PositionConversion(string Exchange, string ScripCode, string Symbol, string ClientCode, string Quantity, string TradeType)
        {
            InitializeComponent();
            // The exchange list is bound before Text is set, because on a DropDownList combo,
            // setting Text selects the matching list item.
            this.cboExchange.DataSource = ListService.GetListValue("Exchange");
            this.cboExchange.SelectedItem = null;
            this.cboExchange.Text = Exchange;
            this.txtScripCode.Text = ScripCode;
            this.txtSymbol.Text = Symbol;
            this.txtClientID.Text = ClientCode;
            // On this path the quantity box keeps the designer's disabled state, unlike the
            // DataRow constructor, which enables it.
            this.txtQuantity.Text = Quantity;

            // Any side text that starts with "B" after trimming is treated as buy; everything
            // else, including an empty string, falls through to sell.
            if (TradeType.Trim().StartsWith("B"))
            {
                // Both side buttons are disabled by the designer, so the user cannot change the
                // side shown here.
                this.rbnBuy.Checked = true;
            }
            else
            {
                this.rbnSell.Checked = true;
            }
        }

        /// <summary>
        /// PositionConversion
        /// </summary>
        /// <param name="dr">dr</param>
        public PositionConversion(DataRow dr)
        {
            // Reads these columns from the row: Exchange, UMC, Scrip, Client, Net Qty, Buy Qty,
            // Sell Qty and TradingAccount; a missing column makes the indexer throw
            // ArgumentException.
            InitializeComponent();
            this.cboExchange.DataSource = ListService.GetListValue("Exchange");
            this.cboExchange.Text = dr["Exchange"].ToString();
            this.txtScripCode.Text = dr["UMC"].ToString();
            this.txtSymbol.Text = dr["Scrip"].ToString();
            this.txtClientID.Text = dr["Client"].ToString();
            // The cast requires "Net Qty" to hold a boxed int; a DBNull or a different numeric
            // type throws here, before the form is filled.
            int Qty = (int)dr["Net Qty"];
            // A net quantity of zero counts as a sell position, so the sell quantity is shown and
            // the sell side is checked.
            if (Qty > 0)
            {
                // For example, a Net Qty of 40 shows the row's Buy Qty and checks Buy, while a Net
                // Qty of -40 or 0 shows Sell Qty and checks Sell.
                this.txtQuantity.Text = dr["Buy Qty"].ToString();
                // Enabling the box lets the user change the quantity that Convert writes onto the
                // order.
                this.txtQuantity.Enabled = true;
                this.rbnBuy.Checked = true;
            }
            else
            {
                this.txtQuantity.Text = dr["Sell Qty"].ToString();
                this.txtQuantity.Enabled = true;
                this.rbnSell.Checked = true;
            }

            // Trading accounts are keyed by the upper-cased exchange plus "#EQUITY"; the rows are
            // cloned so the filter below works on a copy of the dealer's array.
            if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(dr["Exchange"].ToString().ToUpper() + "#EQUITY"))
            {
                IList tradingAccounts = this.GetListFormTradingAccountList(dr["Exchange"].ToString().ToUpper(), EltaDorApplication.DealerInfo.TradingAccountExchangeList[dr["Exchange"].ToString().ToUpper() + "#EQUITY"].Clone() as string[]);
                int index = tradingAccounts.IndexOf(dr["TradingAccount"].ToString().ToUpper());
            }

            // Equals compares the boxed column value with the string, so only the exact upper-case
            // "DELIVERY" selects delivery-to-margin; any other value, including DBNull, leaves
            // margin-to-delivery as the only choice.
            if (dr["TradingAccount"].Equals("DELIVERY"))
            {
                // Both direction buttons sit in the same group box, so checking one clears the
                // other; disabling the opposite button locks the direction.
                rbnDeliveryToMargin.Checked = true;
                this.rbnDeliveryToMargin.Enabled = true;
                this.rbnMarginToDelivery.Enabled = false;
            }
            else
            {
                rbnMarginToDelivery.Checked = true;
                this.rbnMarginToDelivery.Enabled = true;
                this.rbnDeliveryToMargin.Enabled = false;
            }

            this.DrTest = dr;

            // The conversion order is built once, from the same row and the side taken from the
            // net quantity, so the side used comes from Qty and not from the radio buttons.
            if (this.DrTest != null)
            {
                BuyOrSellType buyOrSell;
                if(Qty>0){
                    buyOrSell = BuyOrSellType.Buy;
                }else{
                    buyOrSell = BuyOrSellType.Sell;
                }

               // Creates the trade object with the ConvertPosition sender and order type, a New
               // action and the side taken from Qty, and passes it the row itself.
               this.tradeObject = new TradingObject(CommandContextSender.ConvertPosition, EltaDor.Utility.Enums.Action.New, buyOrSell, TradeOrderType.ConvertPosition, this.DrTest);
            }

        }

        #endregion

        #region - Private method -

        #region - Dispose -

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region - InitializeComponent -

        /// <summary>
        /// The designer disables most inputs, including both side buttons, and checks Margin To
        /// Delivery and Sell by default. AcceptButton and CancelButton map Enter to Convert and
        /// Escape to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpPositionConversion = new System.Windows.Forms.GroupBox();
            this.rbnDeliveryToMargin = new System.Windows.Forms.RadioButton();
            this.rbnMarginToDelivery = new System.Windows.Forms.RadioButton();
            this.grpBuySell = new System.Windows.Forms.GroupBox();
            this.rbnSell = new System.Windows.Forms.RadioButton();
            this.rbnBuy = new System.Windows.Forms.RadioButton();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.lblScripCode = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtScripCode = new System.Windows.Forms.TextBox();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPositionConversion.SuspendLayout();
            this.grpBuySell.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPositionConversion
            // 
            this.grpPositionConversion.Controls.Add(this.rbnDeliveryToMargin);
            this.grpPositionConversion.Controls.Add(this.rbnMarginToDelivery);
            this.grpPositionConversion.Location = new System.Drawing.Point(12, 3);
            this.grpPositionConversion.Name = "grpPositionConversion";
            this.grpPositionConversion.Size = new System.Drawing.Size(273, 44);
            this.grpPositionConversion.TabIndex = 15;
            this.grpPositionConversion.TabStop = false;
            this.grpPositionConversion.Text = "Position Conversion Type";
            // 
            // rbnDeliveryToMargin
            // 
            this.rbnDeliveryToMargin.AutoSize = true;
            this.rbnDeliveryToMargin.Enabled = false;
            this.rbnDeliveryToMargin.Location = new System.Drawing.Point(129, 19);
            this.rbnDeliveryToMargin.Name = "rbnDeliveryToMargin";
            this.rbnDeliveryToMargin.Size = new System.Drawing.Size(114, 17);
            this.rbnDeliveryToMargin.TabIndex = 17;
            this.rbnDeliveryToMargin.Text = "&Delivery To Margin";
            this.rbnDeliveryToMargin.UseVisualStyleBackColor = true;
            // 
            // rbnMarginToDelivery
            // 
            this.rbnMarginToDelivery.AutoSize = true;
            this.rbnMarginToDelivery.Checked = true;
            this.rbnMarginToDelivery.Location = new System.Drawing.Point(9, 19);
            this.rbnMarginToDelivery.Name = "rbnMarginToDelivery";
            this.rbnMarginToDelivery.Size = new System.Drawing.Size(114, 17);
            this.rbnMarginToDelivery.TabIndex = 16;
            this.rbnMarginToDelivery.TabStop = true;
            this.rbnMarginToDelivery.Text = "&Margin To Delivery";
            this.rbnMarginToDelivery.UseVisualStyleBackColor = true;
            // 
            // grpBuySell
            // 
            this.grpBuySell.Controls.Add(this.rbnSell);
            this.grpBuySell.Controls.Add(this.rbnBuy);
            this.grpBuySell.Location = new System.Drawing.Point(12, 95);
            this.grpBuySell.Name = "grpBuySell";
            this.grpBuySell.Size = new System.Drawing.Size(153, 42);
            this.grpBuySell.TabIndex = 10;
            this.grpBuySell.TabStop = false;
            this.grpBuySell.Text = "Buy Or Sell";


            this.rbnSell.AutoSize = true;
            this.rbnSell.Checked = true;
            this.rbnSell.Enabled = false;
            this.rbnSell.Location = new System.Drawing.Point(73, 19);
            this.rbnSell.Name = "rbnSell";
            this.rbnSell.Size = new System.Drawing.Size(42, 17);
            this.rbnSell.TabIndex = 12;
            this.rbnSell.TabStop = true;
            this.rbnSell.Text = "&Sell";
            this.rbnSell.UseVisualStyleBackColor = true;
            // 
            // rbnBuy
            // 
            this.rbnBuy.AutoSize = true;
            this.rbnBuy.Enabled = false;
            this.rbnBuy.Location = new System.Drawing.Point(9, 19);
            this.rbnBuy.Name = "rbnBuy";
            this.rbnBuy.Size = new System.Drawing.Size(43, 17);
            this.rbnBuy.TabIndex = 11;
            this.rbnBuy.Text = "&Buy";
            this.rbnBuy.UseVisualStyleBackColor = true;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(10, 59);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(61, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "&Exchange :";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Enabled = false;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(76, 57);
            this.cboExchange.MaxDropDownItems = 1;
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(68, 21);
            this.cboExchange.TabIndex = 1;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(35, 80);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 18;
            this.lblSeries.Text = "&Series";
            // 
            // lblScripCode
            // 
            this.lblScripCode.AutoSize = true;
            this.lblScripCode.Location = new System.Drawing.Point(157, 62);
            this.lblScripCode.Name = "lblScripCode";
            this.lblScripCode.Size = new System.Drawing.Size(65, 13);
            this.lblScripCode.TabIndex = 2;
            this.lblScripCode.Text = "Scrip &Code :";
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Location = new System.Drawing.Point(169, 87);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(53, 13);
            this.lblClientID.TabIndex = 6;
            this.lblClientID.Text = "&Client ID :";
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(314, 87);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(52, 13);
            this.lblQuantity.TabIndex = 8;
            this.lblQuantity.Text = "&Quantity :";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(319, 62);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(47, 13);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "&Symbol :";
            // 
            // txtScripCode
            // 
            this.txtScripCode.Enabled = false;
            this.txtScripCode.Location = new System.Drawing.Point(231, 58);
            this.txtScripCode.Name = "txtScripCode";
            this.txtScripCode.Size = new System.Drawing.Size(77, 20);
            this.txtScripCode.TabIndex = 3;
            // 
            // txtClientID
            // 
            this.txtClientID.Enabled = false;
            this.txtClientID.Location = new System.Drawing.Point(231, 84);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new System.Drawing.Size(77, 20);
            this.txtClientID.TabIndex = 7;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Enabled = false;
            this.txtSymbol.Location = new System.Drawing.Point(372, 58);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(74, 20);
            this.txtSymbol.TabIndex = 5;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Enabled = false;
            this.txtQuantity.Location = new System.Drawing.Point(372, 84);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(75, 20);
            this.txtQuantity.TabIndex = 9;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(248, 119);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(91, 23);
            this.btnConvert.TabIndex = 13;
            this.btnConvert.Text = "Co&nvert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 119);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PositionConversion
            // 
            this.AcceptButton = this.btnConvert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(455, 154);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtClientID);
            this.Controls.Add(this.txtScripCode);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblClientID);
            this.Controls.Add(this.lblScripCode);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.grpBuySell);
            this.Controls.Add(this.grpPositionConversion);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PositionConversion";
            this.ShowInTaskbar = false;
            this.Text = "Net Position";
            this.Load += new System.EventHandler(this.PositionConversion_Load);
            this.grpPositionConversion.ResumeLayout(false);
            this.grpPositionConversion.PerformLayout();
            this.grpBuySell.ResumeLayout(false);
            this.grpBuySell.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region - GetListFormTradingAccountList -

        /// <summary>
        /// Returns the trading account entries for an exchange. For FONSE, MCX, NCDEX and FOBSE
        /// only entries whose second comma-separated field starts with "MAR" are kept; every other
        /// exchange keeps them all. An empty exchange or an empty or null array gives an empty
        /// list.
        /// </summary>
        private IList GetListFormTradingAccountList(string exchange, string[] orderFields)
        {
            // A new list is made on every call, so when nothing qualifies the caller gets an empty
            // list rather than null.
            ArrayList _TradingAccountList = new ArrayList();
            if (!string.IsNullOrEmpty(exchange) && orderFields != null && orderFields.Length > 0)
            {
                for (int i = 0; i < orderFields.Length; i++)
                {
                    string checkExchangeType = "";

                    // Cases match exactly and are case-sensitive; the constructor passes the
                    // exchange upper-cased.
                    switch (exchange)
                    {
                        case "FONSE":
                        case "MCX":
                        case "NCDEX":
                        case "FOBSE":
                            // An entry with no comma throws IndexOutOfRangeException here; for
                            // example "X,MARGIN" is kept and "X,DELIVERY" is skipped.
                            if (!orderFields[i].Split(',')[1].StartsWith("MAR"))
                            {
                                continue;
                            }
                            checkExchangeType = orderFields[i].ToString();
                            break;
                        // NSE, BSE and any other exchange keep every entry as it stands, without
                        // reading its fields.
                        case "NSE":
                        case "BSE":
                            checkExchangeType = orderFields[i].ToString();
                            break;
                        default:
                            checkExchangeType = orderFields[i].ToString();
                            break;
                    }
                    // Each entry that is not skipped is added whole, not just its second field.
                    _TradingAccountList.Add(checkExchangeType);

                }
            }

            return _TradingAccountList;
        }
        #endregion

        #region - Events -

        #region - PositionConversion_Load -

        /// <summary>
        /// Form load event.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object.</param>

        private void PositionConversion_Load(object sender, EventArgs e)
        {
            try
            {
                // ApplyTheam receives the form's Name, which the designer sets to
                // "PositionConversion", together with the application's open forms.
                this.ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            }
            catch (Exception ex)
            {
                // Load errors are logged with message key suffix "10" and do not stop the form
                // from opening.
                ErrorLogger.HandleError("PositionConversion_Load", ex, strMessageString + "10");
            }
        }
        #endregion

        #region - btnCancel_Click -

        /// <summary>
        /// Close the form event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel, so a modal caller sees Cancel when the
            // dialog closes this way.
            this.Close();
        }
        #endregion

        #region - btnConvert_Click -
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // tradeObject is null when the dialog came from the string constructor; a click
                // then does nothing and the dialog stays open. The quantity is passed on as
                // trimmed text and is not parsed, so no numeric check happens here.
                if (this.tradeObject != null)
                {
                    // The target account is the opposite of the one held: delivery-to-margin sends
                    // "MARGIN", margin-to-delivery sends "DELIVERY".
                    if (this.rbnDeliveryToMargin.Checked)
                    {
                        this.tradeObject.SetValue(TradingAccountKey, "MARGIN");
                    }
                    else if (this.rbnMarginToDelivery.Checked)
                    {
                        this.tradeObject.SetValue(TradingAccountKey, "DELIVERY");
                    }
                    // The quantity box is left open for editing, so the order takes its quantity.
                    this.tradeObject.SetValue(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, this.txtQuantity.Text.Trim());
                    // The form is hidden rather than closed after placing the order, and
                    // DialogResult is set first so a modal caller sees OK.
                    EltaDorApplication.TradeController.PlaceOrder(this.tradeObject, null);                    
                     this.DialogResult = DialogResult.OK;
                     this.Hide();
                }
            }
            catch (Exception es)
            {
                // If PlaceOrder throws, the error is logged with suffix "8" and the dialog stays
                // open with its previous result.
                ErrorLogger.HandleError("btnConvert_Click", es, strMessageString + "8");
            }
        }
        #endregion 
        #endregion

        #endregion

        #region - method impliments the IWorkspace interface -

        /// <summary>
        /// Nothing from this dialog is kept in the workspace; an empty table is returned so callers
        /// can still enumerate it.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return new Hashtable();
        }

        /// <summary>
        /// Both arguments are ignored and nothing is restored, which matches SaveWorkspaceDetails
        /// storing nothing.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
        }

        #endregion

    }
}
