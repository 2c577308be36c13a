/*
 * Drives a commodity order-entry window. A DataEntryView is bound to the controls by column
 * number; it holds the field values and runs the rule checks. It raises OnEnableOrDisableControls,
 * and this class handles that event to reshape the layout for the current exchange, validity and
 * order type. Orders reach the view's SubmitOrder through the Submit button, sometimes after a
 * two-step Ctrl confirmation. A System.Timers.Timer polls a quote service on a pool thread and
 * marshals prices, limits and day range back to the UI thread. Writing an Interval of 1, guarded
 * by _lockTimerInterval, tells the next tick to fetch the extra columns. Margin replies from a
 * trading service go to the status line or a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Timers;
using System.Text.RegularExpressions;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using EltaDor.Framework.Services;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;
using WebRequestProcessor = EltaDor.Framework.Services.WebRequestProcessor;
using DataURL = EltaDor.Framework.Services.DataURL;
using Action = EltaDor.Utility.Enums.Action;
using EltaDor.Framework.Controllers;
using EltaDor.DAL;
using EltaDor.Utility.Logging;
namespace EltaDor.UI.Forms.Orders
{
    public partial class CommodityOrderEntryForm : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region Private Fields
        /// <summary>
        /// Prefix for entries written through ErrorLogger, so a logged failure can be traced to
        /// this form and the method named after it.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.CommodityOrderEntryForm";
        /// <summary>
        /// Key passed to formCustomize and the customize dialog.
        /// OrderEntryView_OnEnableOrDisableControls compares it with MCXSpreadOrderEntry to decide
        /// whether the spread title is built.
        /// </summary>
        private string _orderEntryType = OrderEntryType.CommodityOrderEntry.ToString();
        //To know the buy or sell.
        private object _data;
        // To know the action type.
        private Action _action;
        /// <summary>
        /// Current side of the form. It starts from the constructor argument and is rewritten from
        /// the view's BuyOrSell on every enable/disable event. It chooses BidPrice or OfferPrice in
        /// the quote poll and the arrow shown in the advancing stop-loss group.
        /// </summary>
        private BuyOrSellType _buyOrSell;
        //Private member to control the view.
        private DataEntryView _orderEntryView;
        /// <summary>
        /// Set to 1 by the constructor for any action other than None and by each Submit click on
        /// the Ctrl-caption path. It is reset to 0 when GTD or VTD validity is committed.
        /// </summary>
        private int GTD_count = 0;
        /// <summary>
        /// Price-box key filter currently attached to txtComOrderPrice. It is kept so
        /// cboComOrderExchange_Leave can detach exactly these delegates before attaching a new one;
        /// without this record each visit would stack another filter.
        /// </summary>
        private KeyPressEventHandler kp;
        //Flag to check the form is loading from workspace or not.
        private bool _isLoadIngFromWorkSpace = false;
        /// <summary>
        /// Order number read from column 629 of the first trading object when the form opens with
        /// the CONFIRM action. MarginAnalysis sends it as OrderId, or 0 while it is empty.
        /// </summary>
        private string _orderid = string.Empty;
        /// <summary>
        /// Client code for which margin was last requested. A change to the client column triggers
        /// a new request only when the box differs from this value. CallMarginAnalysis clears it
        /// when its preconditions fail, so the next change requests again.
        /// </summary>
        private string _client = string.Empty;
        /// <summary>
        /// Holds the token number after SetDataToForm and the last symbol text after
        /// txtComOrderSymbol_Leave. An empty value after SetDataToForm blanks the DPR and day-range
        /// labels.
        /// </summary>
        private string dfc = string.Empty;
        /// <summary>
        /// Quote-poll timer, created in Load and started in Activated. Its Elapsed event runs on a
        /// pool thread, and its Interval doubles as a mode flag: a value of 1 means the next tick
        /// is a first fetch that also asks for limits and day range.
        /// </summary>
        private System.Timers.Timer tmr;       

        #endregion
     
        #region Member intilization

        /// <summary>
        /// Public string compared with ADDORDER in SetUrlDetail before an empty limit-order price
        /// is filled from the market side. It starts empty.
        /// </summary>
        public string Action = string.Empty;
        /// <summary>
        /// Serializes MarginAnalysis, so two margin requests never interleave their reset and use
        /// of _marginReqUrlData.
        /// </summary>
        private object _lockMarginReq = new Object();
        /// <summary>
        /// Guards the writes of Interval = 1 and the timer handler's read-and-replace of Interval.
        /// That handler runs on a pool thread while the writes come from UI handlers.
        /// </summary>
        private object _lockTimerInterval = new Object();
        /// <summary>
        /// Cached margin reply. When it holds text, btnMarginReq_Click shows it and empties it
        /// instead of sending a new request; MarginAnalysis clears it at the start of each request.
        /// </summary>
        private string _marginReqUrlData = string.Empty;
        #endregion Member Intilization

        #region Constructor

        ///<summary>
        /// Default constructor 
        ///</summary>
        public CommodityOrderEntryForm():this(BuyOrSellType.BUY, EltaDor.Utility.Enums.Action.None, null)
        {
            
        }

        ///<summary>
        /// Constructor with parameter.
        ///</summary>
        ///<param name="buyOrSell">This parameter is to know whether it is buy action or sell.</param>
        ///<param name="action">Buy or Sell.</param>
        ///<param name="data">this parameter hold the trading-related details.</param>
        public CommodityOrderEntryForm(BuyOrSellType buyOrSell, Action action, object data)
        {
            // Controls must exist before formCustomize and the date picker below touch them.
            InitializeComponent();
            // Set the values to the private member from the parameter
            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;
         

            // Applies the stored look for this entry type. Only this first call passes true; the
            // later re-applies after a side change pass false.
            formCustomize(_orderEntryType.ToString(),true);

            // The data argument is expected to be a TradingObject array or null. A null gives a
            // null array here, and the CONFIRM branch then fails inside its own try.
            TradingObject[] tradingObject = (TradingObject[])data;
            // For a CONFIRM action, the order id and, for date-bound validity, the good-till date
            // are taken from the first trading object. Column 183 is the validity column and 324
            // the good-till-date column bound in OrderControlBinding. A missing value or parse
            // failure is swallowed, leaving _orderid empty or the picker at its default.
            if (action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    _orderid = Convert.ToString(((TradingObject[])data)[0].GetValue(629).ToString());
                    if (tradingObject[0].GetValue(183).ToString().Equals("GTD") || tradingObject[0].GetValue(183).ToString().Equals("VTD"))
                    {
                        dtpComOrderDateOrDay.Value = Convert.ToDateTime(((TradingObject[])data)[0].GetValue(324).ToString());
                    }
                }
                catch { }
            }
            if (action != EltaDor.Utility.Enums.Action.None)
            {
                GTD_count = 1;
            }
            
        }

        /// <summary>
        /// Register the KeyPress event for text boxes
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            // The exchange comes from column 164 of the opening data, not from the combo box. A
            // form opened without data therefore always gets the commodity price filter below.
            string exchange = string.Empty;
            if (_data != null)
            {
                exchange = ((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[164]);
            }
           
            txtComOrderTotalWt.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

            // Several key-down handlers are methods of _orderEntryView, so this registration must
            // run after the view exists. Load calls it only after IntializeView, or after a
            // workspace restore has built the view.
            txtComOrderPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
              // MCXSX data gets the derivatives price filter and every other exchange the
              // commodity one. The chosen delegate is stored in kp so cboComOrderExchange_Leave
              // can remove it later.
              if (exchange.Equals(ExchangeList.MCXSX.ToString()))
              {
                  kp = new KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
              }
              else
                  kp = new KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
              txtComOrderPrice.KeyPress += kp;

            txtComOrderDisWt.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

            txtComOrderDisWt.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);

            txtComOrderTrigPrice.KeyPress += new KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);

            txtComOrderTrigPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtComOrderDateOrDay.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);          

            txtComOrderTotalLot.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtComOrderDisLot.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

            // The disclosed-lot box shares the total-lot Up/Down handler. That handler sees a
            // different sender, recomputes from QTYPERLOT, and writes the TOTALLOTS value back
            // into this box.
            txtComOrderDisLot.KeyDown += new KeyEventHandler(txtComOrderTotalLot_KeyDown);

            // The profit-price and LTP-move boxes use the equity/derivatives price filter rather
            // than the commodity one.
            txtMpLoPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtMpLoPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);

            txtLTPChange.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtLTPChange.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
        }

        #endregion Constructor
        #region Private Event Handler

        /// <summary>
        /// Order of steps matters. The timer is created first, then the view (unless a workspace
        /// restore built it), then the key filters, then the control binding. Only after that do
        /// the data-driven focus and status steps run, because they read the bound controls.
        /// </summary>
        private void DerivativesOrderEntryForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Renames the disclosed caption to DisQty when NCDEX is set up for quantity entry
                // instead of lots. SetDataToForm and the exchange-change handler repeat the same
                // rule.
                if (cboComOrderExchange.Text.Equals(ExchangeList.NCDEX.ToString()) && ConfigurationService.IsQty_ForNCDEX)
                {
                    label10.Text = "&DisQty";
                }
                // For one assembly version prefix or one member id, margin requests are switched
                // off globally and Submit and Clear move earlier in the tab order. Exceptions in
                // this block are ignored, so the rest of Load still runs.
                if (Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") || ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI))
                {
                    PreferencesController.IsMarginReq = false;
                    btnMarginReq.Visible = false;
                    btnSubmitComOrder.TabIndex = 23;
                    btnClearComOrder.TabIndex = 24;
                }
            }
            catch 
            {
                
            }

            // A new timer is created on each Load with a one-second interval but is not started;
            // Activated starts it. Every other handler that touches tmr relies on Load having run
            // first.
            tmr = new System.Timers.Timer(1000);
            tmr.Elapsed += new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);

            // Margin-button visibility follows the preference, which the block above may just have
            // forced off.
            if (PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
            }
            else
            {
                btnMarginReq.Visible = false;
            }
            // IsLabelOn gates every caption change made by the handlers below.
            this.IsLabelOn = true;
            //Intialize the view.
            if (!_isLoadIngFromWorkSpace)
            {
                IntializeView();
            }
            //Registered the event for text boxes
            RegisterTextBoxKeyPress();
            //Control binding with respect to view layer.
            OrderControlBinding();

            // Trading source 7 relabels the margin button as order charges; SetDataToForm does the
            // same when the form is reused.
            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                this.btnMarginReq.Text = "Ord Charges";
            }

          
            #region Set qty to 1
            if (_data != null)  
            {
                // When column 662 of the opening data is non-empty, focus goes to the quantity box
                // for the entry mode: weight for NCDEX in quantity mode, lots otherwise. Column
                // 632 equal to MODIFYTRADE hides the margin button.
                if (!((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[662]).Equals(""))
                {
                    if (cboComOrderExchange.Text.Equals(ExchangeList.NCDEX.ToString()) && ConfigurationService.IsQty_ForNCDEX)
                    {
                        txtComOrderTotalWt.Focus();
                        txtComOrderTotalWt.Select();
                    }
                    else
                    {
                        txtComOrderTotalLot.Focus();
                        txtComOrderTotalLot.Select();
                    }
                }
                if ((((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[632]).Equals("MODIFYTRADE")))
                {
                    this.btnMarginReq.Visible = false;
                }
            }
            #endregion
            this.IsStatusBarEnable = true;
          
            // Check for SPR Instrument and MCX, COMNSE & COMBSE
            if (this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR"))
            {
                // isSpread is a static on CommonUtility, so setting it here also reaches any other
                // reader. Here it becomes true only for SPR instruments on COMBSE, MCX or COMNSE.
                if (this.cboComOrderExchange.Text.Equals(ExchangeList.COMBSE.ToString())||this.cboComOrderExchange.Text.Equals(ExchangeList.MCX.ToString()) || this.cboComOrderExchange.Text.Equals(ExchangeList.COMNSE.ToString()))
                    CommonUtility.isSpread = true;
                else
                    CommonUtility.isSpread = false;
            }
            else
                CommonUtility.isSpread = false;

            // The status line starts with the view's BuyOrSell text. Later code compares this text
            // with Square-Off Order, Product Conversion and Modify Order, so the status line also
            // records the order mode.
            toolStripOrderStatusLabel.ForeColor = Color.Black;
            toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(DataEntryColumns.BuyOrSell).ToString();
            // Escape in the client or symbol box closes the form outright, unlike the form-level
            // Escape, which only hides it.
            this.txtComOrderClientCode.PreviewKeyDown += new PreviewKeyDownEventHandler(txtClient_PreviewKeyDown);
            
            this.txtComOrderSymbol.PreviewKeyDown += new PreviewKeyDownEventHandler(txtComOrderSymbol_PreviewKeyDown);
            // Margin is fetched at once for trading source 7, or for an A-type dealer with an
            // active client. Other dealers get it when the client column changes.
            if (PreferencesController.IsMarginAnalysis)  // Client margin for specific client for Dealer.
            {
                if (ConfigurationService.getTradingSource().Equals("7")||(EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    CallMarginAnalysis();
                }
            }
            if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || this.toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                this.btnMarginReq.Visible = false;
            }

            #region Select Total Qty Content

            // Focus placement runs last, so it overrides the focus calls made earlier in Load.
            if (_data != null)
            {
                this.SelectTotalQty();
            }
            #endregion
        }

        void txtComOrderSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }

        }

        /// <summary>
        /// Load the data to ClientID Text Box from LocalDB
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                // Autocomplete is cleared first, so a missing preloaded list leaves the box
                // without stale suggestions.
                txtComOrderClientCode.AutoCompleteCustomSource = null;

                string clientListKey = "CLIENTALL";
                AutoCompleteStringCollection autoCompleteList = null;

                // Suggestions come from the shared preloaded client map under the CLIENTALL key.
                // The casts expect a string-keyed dictionary whose entry is an
                // AutoCompleteStringCollection; a failed cast is logged with code 1.
                if (((Dictionary<string, object>)ConfigurationService.preLoadedClientList).ContainsKey(clientListKey))
                {
                    autoCompleteList = (AutoCompleteStringCollection)((Dictionary<string, object>)ConfigurationService.preLoadedClientList)[clientListKey];
                }

                if (autoCompleteList != null)
                {
                    // SuggestAppend with a custom source completes typed prefixes from the
                    // preloaded collection.
                    txtComOrderClientCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtComOrderClientCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtComOrderClientCode.AutoCompleteCustomSource = autoCompleteList;
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(_strMessageString + ".LoadAutoCompleteForClient() ", ex, "1");
            }
        }

       

        /// <summary>
        /// Refreshes the three check marks from the current TitleBar, status-bar and AboveAll state
        /// each time the menu opens, so changes made elsewhere show correctly.
        /// </summary>
        private void cxtMenuOrder_Opening(object sender, CancelEventArgs e)
        {
            // Focus is pulled back to the form before the menu is shown.
            this.Focus();
            if (this.TitleBar)
            {
                this.titleBarToolStripMenuItem2.Checked = true;
            }
            else
            {
                this.titleBarToolStripMenuItem2.Checked = false;
            }

            if (this.IsStatusBarEnable)
            {
                this.statusBarToolStripMenuItem.Checked = true;
            }
            else
            {
                this.statusBarToolStripMenuItem.Checked = false;
            }
            if (this.AboveAll)
            {
                this.labelOnToolStripMenuItem.Checked = true;
            }
            else
            {
                this.labelOnToolStripMenuItem.Checked = false;
            }
           
        }

        /// <summary>
        /// Toggles between docked inside the main MDI window and floating. The caption of
        /// OutInsideOrderForm is the only record of which way to go, and the [OutSide] title prefix
        /// mirrors it.
        /// </summary>
        private void cxtMenuOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
                {
                    // When attaching, an AboveAll form stays outside the MDI container and only
                    // drops TopMost; any other form becomes an MDI child again.
                    if (!this.AboveAll)
                    {
                        MdiParent = MainFormController._mainForm;
                    }
                    else
                    {
                        this.TopMost = false;
                    }
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        // Replace with a count of 1 removes only the first [OutSide] tag, and Trim
                        // drops the leftover space. For example, '[OutSide] MCX Order Entry'
                        // becomes 'MCX Order Entry'.
                        Regex regex = new Regex("\\[OutSide\\]");
                        this.Text = regex.Replace(this.Text, "", 1).Trim();
                        OutInsideOrderForm.Text = "Detach Order Form Outside";
                    }
                    
                }
                else if (OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
                {
                    // Detaching clears MdiParent so the form floats as a top-level window. The
                    // title gains at most one [OutSide] prefix, and AboveAll restores TopMost.
                    MdiParent = null;
                    this.Focus();
                    if (!this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                    OutInsideOrderForm.Text = "Attach Order Form Inside";
                    if(this.AboveAll)
                    {
                        this.TopMost = true;
                    }
                    
                }
            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// Flips between a borderless window and a sizable one and stores the new state in
        /// TitleBar, which SaveWorkspaceDetails records.
        /// </summary>
        private void titleBarToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (TitleBar)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                TitleBar = false;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                TitleBar = true;
            }
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonServiceUtility.OpenCustomizeDialog(_orderEntryType, this);
        }

        /// <summary>
        /// Hides or shows the status line and keeps IsStatusBarEnable and the check mark in step.
        /// </summary>
        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsStatusBarEnable)
            {
                IsStatusBarEnable = false;
                this.toolStripOrderStatusLabel.Hide();
                statusBarToolStripMenuItem.Checked = false;
            }
            else
            {
                IsStatusBarEnable = true;
                this.toolStripOrderStatusLabel.Show();
                statusBarToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Switches Above All mode. Turning it on hides the form, removes it from the MDI container
        /// and re-shows it owned by the main window, then clears the main form's TopMost. Turning
        /// it off closes this instance and asks the main controller to open a new buy or sell
        /// commodity form matching _buyOrSell.
        /// </summary>
        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.AboveAll)
            {
                AboveAll = true;
                labelOnToolStripMenuItem.Checked = true;
                this.Visible = false;
                this.ShowInTaskbar = false;
                this.MdiParent = null;
                this.Show(MainFormController._mainForm);
                this.BringToFront();
                MainFormController._mainForm.TopMost = false;
            }
            else
            {
                AboveAll = false;
                labelOnToolStripMenuItem.Checked = false;
                this.Close();
                if (_buyOrSell.ToString().Equals(BuyOrSellType.BUY.ToString()))
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke(MenuItemConstant.mnuPlaceCommBuyOrders);
                }
                else
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke(MenuItemConstant.mnuPlaceCommSellOrders);
                }
            }

            // The GTD label shows the display text "DDMMMYYYY", while the picker uses the format
            // "ddMMMyyyy".
            if (cboComOrderValidity.Text.Equals("GTD") && IsLabelOn)
            {
                // After the toggle, the date captions are re-applied for the current validity, but
                // only while labels are on: GTD gets a day-month-year format and GTT an
                // hour:minute format.
                dtpComOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                lblComOrderDateOrDay.Text = "DDMMMYYYY";
            }
            if (cboComOrderValidity.Text.Equals("GTT") && IsLabelOn)
            {
                dtpComOrderDateOrDay.CustomFormat = "HH:mm";
                lblComOrderDateOrDay.Text = "HH:mm";
            }
            // Spread instruments show the ContractType caption in place of the instrument-name
            // caption.
            if (this.txtComOrderInstrumentName.Text.Contains("SPREAD"))
            {
                if (IsLabelOn)
                {
                    lblContractType.Visible = true;
                    this.lblComInstrumentName.Visible = false;
                }
            }
            else
            {
                if (IsLabelOn)
                {
                    lblContractType.Visible = false;
                    this.lblComInstrumentName.Visible = true;
                }
            }
           
        }

        /// <summary>
        /// Event Handler to enable or disable controls.
        /// </summary>
        /// <param name="sender">sender argument.</param>
        /// <param name="e">EnableDisableEventArgs argument.</param>
        private void OrderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            // Raised by the view after it changes values. e.ColumnDefinationID names the changed
            // column, and -1 is treated as a whole-form refresh. Every step runs inside one try
            // with an empty catch, so an exception anywhere skips all later steps, including the
            // margin check at the end.
            try
            {
                // If it is a refresh from the order form for the first time.
                if (_orderEntryView.IsRefreshfromOrderForm && e.ColumnDefinationID.Equals(-1))
                {
                    // First refresh after the form is filled: Interval 1 makes the next timer tick
                    // also fetch circuit limits and day range. In this branch only the side is
                    // synced; the layout steps in the else branch are skipped.
                    lock (_lockTimerInterval) { tmr.Interval = 1; }// for ltp refresh
                    _orderEntryView.IsRefreshfromOrderForm = false;
                    // Both branches keep _buyOrSell and the base isSell flag in step with the
                    // view, then re-apply the customization for the side and repaint.
                    if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.SELL))
                    {
                        isSell = true;
                        _buyOrSell = BuyOrSellType.SELL;
                        formCustomize(_orderEntryType, false);
                        // Refresh the formCustomize
                        this.Refresh();
                    }
                    else
                    {
                        isSell = false;
                        _buyOrSell = BuyOrSellType.BUY;
                        formCustomize(_orderEntryType, false);
                        // Refresh the formCustomize
                        this.Refresh();
                    }
                }
                else
                {
                    if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.SELL))
                    {
                        isSell = true;
                        _buyOrSell = BuyOrSellType.SELL;
                        formCustomize(_orderEntryType, false);
                        // Refresh the formCustomize
                        this.Refresh();
                    }
                    else
                    {
                        isSell = false;
                        _buyOrSell = BuyOrSellType.BUY;
                        formCustomize(_orderEntryType, false);
                        // Refresh the formCustomize
                        this.Refresh();
                    }
                    // check Exchange for MCX
                    if (e.Data.GetValue(164).Equals("MCX") || e.Data.GetValue(164).Equals("MCXSX") || e.Data.GetValue(164).Equals("COMNSE") || e.Data.GetValue(164).Equals("COMBSE"))
                    {
                        txtComOrderTotalWt.Visible = true;
                        txtComOrderDisWt.Visible = true;
                    }
                    else if (e.Data.GetValue(164).Equals("NCDEX"))
                    {
                        txtComOrderTotalWt.Visible = true;
                        txtComOrderDisWt.Visible = true;
                        dtpComOrderDateOrDay.Visible = true;
                        if (e.Data.GetValue(323).Equals("Modify Order"))
                        {
                            this.cboComOrderParticipant.Enabled = false;
                        }
                        else
                        {
                            this.cboComOrderParticipant.Enabled = true;
                        }
                    }
                    // For MCXSX, the strike and option-type lists are enabled when any value in
                    // the data dictionary equals OPTION. ContainsValue scans every column, not one
                    // particular column.
                    if (e.Data.GetValue(164).Equals("MCXSX") && ((Dictionary<int, object>)e.Data.Data).ContainsValue("OPTION"))
                    {
                        this.cboComOrderStrikePrice.Enabled = true;
                        this.cboComOrderOptionType.Enabled = true;
                    }
                
                
                    // After an exchange change, focus moves to column 381, the instrument-name
                    // box.
                    if (e.ColumnDefinationID == 164)
                    {
                        _orderEntryView.SetFocus(381);
                    }

                    // The title is rebuilt from the exchange on an exchange change, on column 165
                    // and on a whole-form refresh. For example, MCX gives 'MCX Order Entry'.
                    if (e.ColumnDefinationID == 164 || e.ColumnDefinationID == 165 || e.ColumnDefinationID == -1)
                    {
                        this.Text = _orderEntryView.GetValue(164) + " Order Entry";
                    }

                   // Code added for setting weight fields enable or disable while changing Exchange segment.

                    if (ConfigurationService.IsQty_ForNCDEX && e.Data.GetValue(164).ToString() == "NCDEX" ||
                        (PreferencesController.IsWeight_ForMCX && e.Data.GetValue(164).ToString() == "MCX" ||
                          (PreferencesController.IsWeight_ForCOMNSE && e.Data.GetValue(164).ToString() == "COMNSE" ||
                            (PreferencesController.IsWeight_ForCOMBSE && e.Data.GetValue(164).ToString() == "COMBSE"))))
                    {

                        // The condition above is four flag-and-exchange pairs joined by OR,
                        // because && binds tighter than ||. For example, MCX with IsWeight_ForMCX
                        // set enables column 868 (the total-weight box) and column 875, and MCX
                        // without that flag disables both.
                        _orderEntryView.ControlEnableOrDisable(868, true);
                        _orderEntryView.ControlEnableOrDisable(875, true);
                    }
                    else
                    {
                        _orderEntryView.ControlEnableOrDisable(868, false);
                        _orderEntryView.ControlEnableOrDisable(875, false);   
                    }

                   // Validity decides the date control. GTD or VTD with an expiry in column 383
                   // shows the picker with a day-month-year format. GTT swaps in the text box with
                   // an HH:mm format. Anything else shows the picker: disabled for DAY, IOC and
                   // GTC, and enabled for a GTD or VTD that arrives without an expiry.
                   if (((e.Data.GetValue(183).ToString().Equals("GTD")) || (e.Data.GetValue(183).ToString().Equals("VTD"))) && !string.IsNullOrEmpty(Convert.ToString(e.Data.GetValue(383))))
                    {
                        this.dtpComOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                        dtpComOrderDateOrDay.Visible = true;
                        txtComOrderDateOrDay.Visible = false;
                        if (IsLabelOn)
                        {
                            this.lblComOrderDateOrDay.Text = "DDMMMYYYY";
                        }
                    }
                    else if (e.Data.GetValue(183).ToString() == "GTT")
                    {
                        this.dtpComOrderDateOrDay.CustomFormat = "HH:mm";
                        dtpComOrderDateOrDay.Visible = false;
                        txtComOrderDateOrDay.Visible = true;
                        if (IsLabelOn)
                        {
                            lblComOrderDateOrDay.Text = "HH:mm";
                        }
                    }
                    else
                    {
                        dtpComOrderDateOrDay.Visible = true;
                        txtComOrderDateOrDay.Visible = false;
                        if (e.Data.GetValue(183).ToString() == "DAY" || e.Data.GetValue(183).ToString() == "IOC" || e.Data.GetValue(183).ToString() == "GTC")
                        {
                            dtpComOrderDateOrDay.Enabled = false;
                        }
                        else if (e.Data.GetValue(183).ToString() == "GTD" || e.Data.GetValue(183).ToString() == "VTD")
                        {
                            dtpComOrderDateOrDay.Enabled = true;
                        }

                    }

                    //disable txtClient control if tradesource is 7 as per the profile setting else it is automatically disable in profile.
                    if (ConfigurationService.getTradingSource().Equals("7") || ConfigurationService.getTradingSource().Equals("0"))
                    {
                        // For trading sources 7 and 0 the Pro/Cli list is always locked. The
                        // client box is locked too unless multi-level clients are configured.
                        if (!ConfigurationService.MultiLevelClient)
                        {
                            txtComOrderClientCode.Enabled = false;
                        }
                    
                        cboComOrderProCli.Enabled = false;
                    }
                
                    // Column 619 equal to MPT shows the profit-price controls and locks the
                    // disclosed-lot box. The category is forced to MO unless the status reads
                    // Modify Order. A CONFIRM in column 632 hides the profit price again, and a
                    // square-off unchecks and disables it. TradingObject.MLPrice is static, so
                    // these writes reach beyond this form.
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        chkProfitPrice.Visible = true;
                        txtMpLoPrice.Visible = true;
                        txtComOrderDisLot.Enabled = false;
                        if (IsLabelOn)
                        {
                            lblMpLoPrice.Visible = true;
                            this.lblComOrderDateOrDay.Visible = false;
                        }

                        if (this.cboCategory.Items.Contains("MO") && !(_orderEntryView.GetValue(DataEntryColumns.BuyOrSell).ToString().ToUpper().Equals("MODIFY ORDER")))
                            this.cboCategory.SelectedIndex = this.cboCategory.Items.IndexOf("MO");
                        if (_orderEntryView.GetValue(632).ToString().ToUpper().Equals("CONFIRM"))
                        {
                            chkProfitPrice.Visible = false;
                            txtMpLoPrice.Visible = false;
                            if (IsLabelOn)
                            {
                                lblMpLoPrice.Visible = false;
                            }
                            TradingObject.MLPrice = false;
                        }
                        if (_orderEntryView.GetValue(DataEntryColumns.BuyOrSell).ToString().ToUpper().Equals("SQUARE-OFF ORDER"))
                        {
                            chkProfitPrice.Checked = false;
                            chkProfitPrice.Enabled = false;
                            txtMpLoPrice.Enabled = false;
                            if (IsLabelOn)
                            {
                                lblMpLoPrice.Enabled = false;
                            }
                            TradingObject.MLPrice = false;
                        }

                    }
                    else
                    {
                        chkProfitPrice.Visible = false;
                        txtMpLoPrice.Visible = false;
                        if (IsLabelOn)
                        {
                            lblMpLoPrice.Visible = false;
                            this.lblComOrderDateOrDay.Visible = true;
                        }
                    }
                
                    // Column 177 is the trading-account list. A change there recolours the
                    // profit-price and trigger boxes: green and yellow for MPT, white for anything
                    // else.
                    if (e.ColumnDefinationID == 177)
                    {
                        if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                        {
                            txtMpLoPrice.BackColor = Color.LightGreen;
                            txtComOrderTrigPrice.BackColor = Color.Yellow;
                        }
                        else
                        {
                            txtMpLoPrice.BackColor = Color.White;
                            txtComOrderTrigPrice.BackColor = Color.White;
                        }

                    }

                    if (this.txtComOrderInstrumentName.Text.Contains("SPREAD"))
                    {
                        if (IsLabelOn)
                        {
                            lblContractType.Visible = true;
                            this.lblComInstrumentName.Visible = false;
                        }
                    }
                    else
                    {
                        if (IsLabelOn)
                        {
                            lblContractType.Visible = false;
                            this.lblComInstrumentName.Visible = true;
                        }
                    }
               
                    //Advancing Stop Loss Grp Should populate on enabling controls
                    if (ConfigurationService.AdvancingStopLoss && !string.IsNullOrEmpty(this.txtComOrderTrigPrice.Text) &&
                        !(Convert.ToDouble(this.txtComOrderTrigPrice.Text)).Equals(.00) && _orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        this.lblSmartStopLoss.Visible = true;
                        this.chkTrailingSL.Visible = true;
                        this.txt1stOrderPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10004))) ? "0" : _orderEntryView.GetValue(10004).ToString();
                        this.txtModifyTriggerPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10006))) ? "0" : _orderEntryView.GetValue(10006).ToString();

                        // 958 is the narrow width; chkTrailingSL_CheckedChanged widens the form to
                        // 1093 when the group shows. So the width is reset here only while the box
                        // is unchecked.
                        if (!chkTrailingSL.Checked) this.Width = 958;

                        //Code for focus on CheckBox ADvancingStopLoss on Enter only

                        if (e.ColumnDefinationID.Equals(181) && !Control.ModifierKeys.Equals(Keys.Shift))
                        { this.chkTrailingSL.Focus(); }
                    }
                    else
                    {
                        // Unchecking raises CheckedChanged, which hides the group and narrows the
                        // form. Because the box is now invisible, Submit sends false for advancing
                        // stop loss.
                        this.chkTrailingSL.Visible = false;
                        this.chkTrailingSL.Checked = false;
                        this.lblSmartStopLoss.Visible = false;
                        this.Width = 958;
                    }

                    // For the spread title, the symbol is split on '~', ':' and '-', and parts 0,
                    // 2 and 3 are used. For example, 'ABC-1-JAN-FEB' gives symbol ABC, near month
                    // JAN and far month FEB. A SELL form labels the near month as the buy leg.
                    // Fewer than four parts throws, which ends the handler.
                    if (_orderEntryType.Equals(OrderEntryType.MCXSpreadOrderEntry.ToString()) && this.txtComOrderInstrumentName.Text.Equals("SPREAD"))
                    {
                        if (!this.Text.Contains(this.txtComOrderSymbol.Text.Trim())) this.Text = this.Text + this.txtComOrderSymbol.Text.Trim();
                        string[] scripNames = this.txtComOrderSymbol.Text.Trim().Split(new char[] { '~', ':', '-' });
                        if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.SELL))
                        {
                            this.Text = "Commodity Spread Order Entry [ Symbol : " + scripNames[0] + " ( Near Month Buy : " +
                                        scripNames[2] + ", Far Month Sell : " + scripNames[3] + " ) ]";
                        }
                        else
                        {
                            this.Text = "Commodity Spread Order Entry [ Symbol : " + scripNames[0] + " ( Near Month Sell : " +
                                       scripNames[2] + ", Far Month Buy : " + scripNames[3] + " ) ]";
                        }
                    }
                    else
                    {
                        if (_orderEntryType.Equals(OrderEntryType.MCXSpreadOrderEntry.ToString()))
                        {
                            this.Text = e.Data.GetValue(164).ToString() + " Order Entry";
                        }
                    }

                    // A floating form carries one [OutSide] prefix, the same tag the attach/detach
                    // menu adds and removes.
                    if (this.MdiParent == null && !this.Text.StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                }

                //Auto Margin Calculation 
                if (e.ColumnDefinationID.Equals(174) && PreferencesController.IsMarginAnalysis && !ConfigurationService.getTradingSource().Equals("7")) 
                {
                    // A client edit triggers a margin request only when all of these hold: trading
                    // source is not 7, margin analysis is on, the dealer is not type A, a client
                    // is entered, and it differs from _client. That last test stops repeated
                    // events for the same client from repeating the request.
                    if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(txtComOrderClientCode.Text))
                    {
                        if (!_client.Equals(this.txtComOrderClientCode.Text.Trim())) // Margin when client will change.
                        {
                            CallMarginAnalysis();
                        }
                    }
                }                
            }
            catch
            {
                
            }
           
           
        }
       
        /// <summary>
        /// Clearing is delegated to the view, which owns every bound value.
        /// </summary>
        private void btnClearDerOrder_Click(object sender, EventArgs e)
        {
            _orderEntryView.Clear();
        }

       /// <summary>
       /// Fetches a URL through DataURL with the application's proxy credentials and returns the
       /// body. Any failure returns an empty string, so callers cannot tell an error from an empty
       /// reply.
       /// </summary>
       string ReadDataURL(string URL)
        {
            string htmlResponse;
            try
            {
                DataURL dataURL = new DataURL(URL,null, EltaDorApplication.ProxyCredientials);
                htmlResponse = dataURL.ExecuteUrl(false);
            }
            catch { htmlResponse = string.Empty; }
            return htmlResponse;
        }

        /// <summary>
        /// Event handler when submit button clicked.
        /// </summary>
        /// <param name="sender">sender argument.</param>
        /// <param name="e">event argument.</param>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            // A guest login is refused. Otherwise the per-exchange preference chooses between a
            // two-step confirm and a direct submit. Both paths first copy the advancing stop-loss
            // state and the LTP move (0 for an empty box) into the view.
            try
            {

                if (ConfigurationService.isGuestLogin)
                {
                    CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                }
                else
                {
                    // The two-step confirm defaults to on, so an exchange other than NCDEX, MCX,
                    // COMNSE and COMBSE always asks for it.
                    bool isCtrlCaptionRequired = true;
                    if (cboComOrderExchange.Text.Equals(ExchangeList.NCDEX.ToString()))
                    {
                        isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForNCDEX;
                    }
                    else if (cboComOrderExchange.Text.Equals(ExchangeList.MCX.ToString()))
                    {
                        isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForMCX;
                    }
                    else if (cboComOrderExchange.Text.Equals(ExchangeList.COMNSE.ToString()))
                    {
                        isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForCOMNSE;
                    }
                    else if (cboComOrderExchange.Text.Equals(ExchangeList.COMBSE.ToString()))
                    {
                        isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForCOMBSE;
                    }
                    _orderEntryView.SetKeyValues(DataEntryColumns.AdvancingStopLoss, (chkTrailingSL.Visible ? chkTrailingSL.Checked : false));
                    _orderEntryView.SetKeyValues(DataEntryColumns.LTPChange, (string.IsNullOrEmpty(this.txtLTPChange.Text) ? "0" : this.txtLTPChange.Text));

                    if (isCtrlCaptionRequired)
                    {
                        // When the caption already reads Ctrl, set by an earlier successful click,
                        // this call is the confirmation and the order is sent without running the
                        // rules again.
                        if (((Button)sender).Text == "Ctrl")
                        {
                            // Call sub routine to do the processing.
                            SubMitOrder();
                        }
                        else
                        {
                            // If the client box still has focus, the typed client must exist in
                            // the mapped-client table. An unknown client stops here after focus
                            // moves to the button, and that focus change fires the client box's
                            // Leave handler.
                            if (this.txtComOrderClientCode.Focused)
                            {
                                using (MapClientDAL mapClientDAL = new MapClientDAL())
                                {
                                    bool IsSelectMapClients = mapClientDAL.IsClientIdPresent(this.txtComOrderClientCode.Text.ToString());
                                    if (IsSelectMapClients == false)
                                    {
                                        ((Button)sender).Focus();
                                        return;
                                    }
                                    else
                                    {
                                        ((Button)sender).Focus();
                                    }
                                }
                            }
                            else
                            {
                                ((Button)sender).Focus();
                            }
                            // A passing rule check changes the caption to Ctrl. The user then
                            // presses Ctrl (SubmitButton_KeyDown) or clicks again to submit;
                            // leaving the button resets the caption.
                            GTD_count = 1;
                            // Run success rule.
                            if (_orderEntryView.RunRulesSuccessFully())
                            {
                                //Clicking the Submit button also gives the focus the first time.
                                // This will ensure the button is active and keystrokes get captured.
                                ((Button)sender).Focus();
                                ((Button)sender).Text = "Ctrl";
                            }

                        }

                    }
                    else
                    {
                        //To ensure the textboxes exchange the data even if focus is not moved.
                        this.Select(true, true);

                        // Clicking the Submit button also gives the focus the first time.
                        // This will ensure the button is active and keystrokes get captured.
                        ((Button)sender).Focus();


                        // Direct path: the Select call before it moves focus forward, so the box
                        // being edited commits its text to the view. The order is sent only when
                        // every rule passes.
                        if (_orderEntryView.RunRulesSuccessFully())
                        {
                            SubMitOrder();
                        }

                    }
                }
            }
            catch (Exception ee)
            {
                // Failures are logged with their stack trace; nothing is shown to the user.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SubmitButton_Click:" + ee.Message + " " + ee.StackTrace);
            }
        }

        /// <summary>
        /// Pressing Ctrl while the button has focus and reads Ctrl confirms the order through the
        /// same click handler.
        /// </summary>
        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                if (((Button)sender).Text == "Ctrl")
                {
                    SubmitButton_Click(sender, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Change the Submit Button's caption to Submit, when the submit button looses focus.
        /// </summary>
        /// <param name="sender">sender argument.</param>
        /// <param name="e">event argument.</param>
        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // Leaving the button cancels a pending confirmation by restoring the Submit caption.
            // The status line then gets the mode text back unless it currently shows scrip info or
            // a balance.
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Submit";
            }

            if (((Button)sender).Text != "Ctrl")
            {
                if (!toolStripOrderStatusLabel.Text.Contains(", Scrip Info :") && !toolStripOrderStatusLabel.Text.Contains("Bal.: "))
                {
                    toolStripOrderStatusLabel.ForeColor = Color.Black;
                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(DataEntryColumns.BuyOrSell).ToString();
                }

            }
        }

        /// <summary>
        /// Event processing of key down.
        /// </summary>
        /// <param name="sender">sender argument.</param>
        /// <param name="e">KeyEventArgs argument.</param>
        private void CommodityOrderEntryForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control. Numpad
            // plus asks the trade adaptor to open a buy form and swallows the key.
            if (e.KeyCode == Keys.Add)
            {
                // command processing.
                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CommodityOrderEntryForm, Commands.PlaceBuy, BuyOrSellType.BUY, null));
                e.SuppressKeyPress = true;
            }
            // Escape hides the form instead of closing it: the timer stops, the advancing
            // stop-loss controls reset and isCloseForm is set. Activated clears the flag when the
            // form comes back.
            if (e.KeyCode == Keys.Escape)
            {
                try
                {
                    if (tmr.Enabled)
                    {
                        tmr.Enabled = false;
                        tmr.Stop();
                    }
                }
                catch
                {
                }
                chkTrailingSL.Checked = false;
                chkTrailingSL.Visible = false;
                lblSmartStopLoss.Visible = false;
                ConfigurationService.isCloseForm = true;
                this.Visible = false;
            }

              // Numpad minus normally opens a sell form, through the PlaceBuy command with SELL.
              // If the price box has focus on a SPREAD contract, the key passes through as a minus
              // sign and the static negative and spread flags are set; otherwise both flags are
              // cleared.
              if (e.KeyCode == Keys.Subtract)
              {
                  if (txtComOrderPrice.Focused && _orderEntryView.GetValue(OrderEntryColumns.CONTRACTTYPE).ToString().Equals("SPREAD"))
                  {
                      CommonUtility.isAllowNegative = true;
                      CommonUtility.isSpread = true;
                  }
                  else
                  {
                      CommonUtility.isAllowNegative = false;
                      CommonUtility.isSpread = false;
                  }

                  if (!CommonUtility.isAllowNegative)
                  {
                     EltaDor.Framework.EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CommodityOrderEntryForm, Commands.PlaceBuy, BuyOrSellType.SELL, null));
                     e.SuppressKeyPress = true;
                  }
              }
        }

        /// <summary>
        /// Up and Down step a lot count. For the total-lot box the value moves by one, never below
        /// 0, and the total weight is recomputed.
        /// </summary>
        private void txtComOrderTotalLot_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                string strTotalLot = ((TextBox)sender).Text;
                // When TradingObject.IsNumeric rejects the text, the key changes nothing here.
                if (TradingObject.IsNumeric(strTotalLot))
                {
                    double dTotalLot;
                    if (!string.IsNullOrEmpty(strTotalLot))
                    {
                        dTotalLot = int.Parse(strTotalLot);
                    }
                    else
                    {
                        dTotalLot = 0;
                    }

                    if (e.KeyCode == Keys.Up)
                    {
                        dTotalLot++;
                        ((TextBox)sender).Text = dTotalLot.ToString();
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down stops at zero: '0' stays '0', and '5' becomes '4'.
                        if (dTotalLot > 0)
                        {
                            dTotalLot--;
                        }
                        ((TextBox)sender).Text = dTotalLot.ToString();
                        e.Handled = true;
                    }
                    if (((TextBox)sender).Name.Equals(txtComOrderTotalLot.Name))
                    {
                        SetTotalQtyOnLotChange(Convert.ToInt32(dTotalLot));
                    }
                    else
                    {
                        // For the disclosed box (the other sender), the count has already moved by
                        // one above. In NCDEX quantity mode it is then snapped down to a multiple
                        // of QTYPERLOT and moved by a full lot. With QTYPERLOT 10 and text 25, Up
                        // gives 26, then 20, then 30. Down gives 24, then 20; since 20 - 10 is not
                        // above 10, the result is 10.
                        int qtyperlot = 1;

                        if (!string.IsNullOrEmpty(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT).ToString()))
                        {
                            qtyperlot = Convert.ToInt32(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT));
                        }
                        if (this.cboComOrderExchange.Text.Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
                        {
                            int rem = 0;
                            if (qtyperlot != 0 && dTotalLot != 0)
                            {
                                Math.DivRem(Convert.ToInt32(dTotalLot), qtyperlot, out rem);
                                if (rem != 0)
                                    dTotalLot = dTotalLot - rem;
                            }
                            if (e.KeyCode == Keys.Up)
                            {
                                // 99999999 caps the value, matching the eight-character limit on
                                // these boxes.
                                if ((dTotalLot + qtyperlot) <= 99999999)
                                {
                                    dTotalLot = dTotalLot + qtyperlot;
                                }
                            }
                            else if (e.KeyCode == Keys.Down)
                            {
                                if (dTotalLot > 0)
                                {
                                    if ((dTotalLot - qtyperlot) > qtyperlot)
                                    {
                                        dTotalLot = dTotalLot - qtyperlot;
                                    }
                                    else
                                    {
                                        dTotalLot = qtyperlot;
                                    }
                                }
                            }

                            _orderEntryView.SetkeyValuetradingObject(DataEntryColumns.TOTALLOTS, Convert.ToString(dTotalLot));
                        }
                        else
                        {
                            _orderEntryView.SetkeyValuetradingObject(DataEntryColumns.TOTALLOTS, Convert.ToString(dTotalLot));

                        }
                        // The disclosed box is refilled from the TOTALLOTS value just written to
                        // the view.
                        this.txtComOrderDisLot.Text = _orderEntryView.GetValue(DataEntryColumns.TOTALLOTS).ToString();

                    }

                }
            }
        }

        /// <summary>
        /// Any typed change to the total-lot box recomputes the total weight. Empty text counts as
        /// 0, and non-numeric text is dropped by the catch.
        /// </summary>
        private void txtComOrderTotalLot_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                int lotCount;
                if (string.IsNullOrEmpty(txtComOrderTotalLot.Text))
                {
                    lotCount = 0;
                }
                else
                {
                    lotCount = Convert.ToInt32(txtComOrderTotalLot.Text);
                }
                if (((TextBox)sender).Name.Equals(txtComOrderTotalLot.Name))
                {
                    SetTotalQtyOnLotChange(lotCount);

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Total weight is lots × QTYPERLOT, with 1 used when QTYPERLOT is empty. The unit word
        /// from WEIGHTPERLOT is kept when its second space-separated part is letters only. For
        /// example, WEIGHTPERLOT '10 KG', QTYPERLOT 10 and 3 lots give '30 KG'; with no unit part
        /// the result is '30'. Nothing changes while WEIGHTPERLOT is empty.
        /// </summary>
        void SetTotalQtyOnLotChange(int value)
        {
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(DataEntryColumns.WEIGHTPERLOT))))
                {
                    int qtyperlot = 1;

                    if (!string.IsNullOrEmpty(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT).ToString()))
                    {
                        qtyperlot = Convert.ToInt32(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT));
                    }

                    string[] WeightPerLot = _orderEntryView.GetValue(DataEntryColumns.WEIGHTPERLOT).ToString().Split(new char[] { ' ' });

                    if (WeightPerLot != null && WeightPerLot.Length > 1 && !string.IsNullOrEmpty(WeightPerLot[1].ToString()) && Regex.IsMatch(WeightPerLot[1].ToString(), "^[a-zA-Z]+$"))
                        _orderEntryView.SetkeyValuetradingObject(DataEntryColumns.TOTALWEIGHT, Convert.ToString(value * qtyperlot) + " " + WeightPerLot[1].ToString());
                    else
                        _orderEntryView.SetkeyValuetradingObject(DataEntryColumns.TOTALWEIGHT, Convert.ToString(value * qtyperlot));

                    this.txtComOrderTotalWt.Text = _orderEntryView.GetValue(DataEntryColumns.TOTALWEIGHT).ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Up and Down step the total-weight box by one lot's quantity.
        /// </summary>
        private void txtComOrderTotalWt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // The step stays 1 for MCX, NCDEX and MCXSX, except NCDEX in quantity mode,
                    // where it becomes QTYPERLOT. Every other exchange steps by QTYPERLOT whenever
                    // that value is filled.
                    int qtyperlot = 1;

                    if (!string.IsNullOrEmpty(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT).ToString()))
                    {
                        if (!_orderEntryView.GetValue(OrderEntryColumns.EXCHANGESEGMENT).ToString().ToUpper().Equals(ExchangeName.MCX) && !_orderEntryView.GetValue(OrderEntryColumns.EXCHANGESEGMENT).ToString().ToUpper().Equals(ExchangeName.NCDEX) && !_orderEntryView.GetValue(OrderEntryColumns.EXCHANGESEGMENT).ToString().ToUpper().Equals("MCXSX"))
                        {
                            qtyperlot = Convert.ToInt32(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT));
                        }
                        if (_orderEntryView.GetValue(OrderEntryColumns.EXCHANGESEGMENT).ToString().ToUpper().Equals(ExchangeName.NCDEX) && ConfigurationService.IsQty_ForNCDEX)
                        {
                            qtyperlot = Convert.ToInt32(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT));
                        }
                    }
                    string strTotalWt = ((TextBox)sender).Text;
                    if (TradingObject.IsNumeric(strTotalWt))
                    {
                        int dTotalWt;
                        if (!string.IsNullOrEmpty(strTotalWt))
                        {
                            dTotalWt = int.Parse(strTotalWt);
                            int rem = 0;
                            // Before stepping, the value is snapped down to a multiple of the step
                            // and floored at 0. With step 10 and text 47 the value becomes 40; Up
                            // then gives 50 and Down gives 30. From 15, Down gives 10, because 10
                            // - 10 is not above 10, so Down never goes below one step.
                            if (qtyperlot != 0 && dTotalWt != 0)
                            {
                                Math.DivRem(dTotalWt, qtyperlot, out rem);
                                if (rem != 0)
                                    dTotalWt = dTotalWt - rem;
                            }
                            if (dTotalWt < 0)
                                dTotalWt = 0;
                        }
                        else
                        {
                            dTotalWt = 0;
                        }

                        if (e.KeyCode == Keys.Up)
                        {
                            if ((dTotalWt + qtyperlot) <= 99999999)
                            {
                                dTotalWt = dTotalWt + qtyperlot;
                            }

                            ((TextBox)sender).Text = dTotalWt.ToString();
                            e.Handled = true;
                        }
                        else if (e.KeyCode == Keys.Down)
                        {
                            if ((dTotalWt - qtyperlot) > qtyperlot)
                            {
                                dTotalWt = dTotalWt - qtyperlot;
                            }
                            else
                            {
                                dTotalWt = qtyperlot;
                            }


                            ((TextBox)sender).Text = dTotalWt.ToString();
                            e.Handled = true;
                        }
                        // In NCDEX quantity mode the lot box is refilled with weight ÷ step using
                        // integer division (50 ÷ 10 gives 5), stored as DISCLOSEDLOT. TOTALWEIGHT
                        // takes the stepped value.
                        if (_orderEntryView.GetValue(OrderEntryColumns.EXCHANGESEGMENT).ToString().ToUpper().Equals(ExchangeName.NCDEX) && ConfigurationService.IsQty_ForNCDEX)
                        {
                            _orderEntryView.SetkeyValuetradingObject(DataEntryColumns.DISCLOSEDLOT, Convert.ToString(dTotalWt / qtyperlot));
                            this.txtComOrderTotalLot.Text = _orderEntryView.GetValue(DataEntryColumns.DISCLOSEDLOT).ToString();

                            _orderEntryView.SetkeyValuetradingObject(DataEntryColumns.TOTALWEIGHT, Convert.ToString(dTotalWt));
                        }

                    }



                }
            }
            catch {  }

           
        }

        /// <summary>
        /// A typed weight recomputes the lots the same way: with QTYPERLOT 10, typing 47 stores 4
        /// by integer division and shows it in the lot box. Only NCDEX in quantity mode does this.
        /// Empty text counts as 0, and a zero QTYPERLOT throws into the empty catch.
        /// </summary>
        private void txtComOrderTotalWt_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
            int totalWeight;
            if (string.IsNullOrEmpty(txtComOrderTotalWt.Text))
            {
                totalWeight = 0;
            }
            else
            {
                totalWeight = Convert.ToInt32(txtComOrderTotalWt.Text);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT))))
            {
                if (_orderEntryView.GetValue(OrderEntryColumns.EXCHANGESEGMENT).ToString().ToUpper().Equals(ExchangeName.NCDEX) && ConfigurationService.IsQty_ForNCDEX)
                {
                    int qtyperlot = 1;

                    qtyperlot = Convert.ToInt32(_orderEntryView.GetValue(DataEntryColumns.QTYPERLOT));
                    _orderEntryView.SetkeyValuetradingObject(DataEntryColumns.DISCLOSEDLOT, Convert.ToString(totalWeight / qtyperlot));
                    this.txtComOrderTotalLot.Text = _orderEntryView.GetValue(DataEntryColumns.DISCLOSEDLOT).ToString();
                    _orderEntryView.SetkeyValuetradingObject(DataEntryColumns.TOTALWEIGHT, Convert.ToString(totalWeight));
                }

            }
            }
            catch { }
        }

        /// <summary>
        /// Tears down the timer and the view. The timer is stopped, unhooked and disposed only if
        /// it is enabled at this moment; the view is disposed whenever it was created.
        /// </summary>
        private void CommodityOrderEntryForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            txtComOrderPrice.KeyPress += null;

            if (_orderEntryView != null)
            {
                try
                {
                    if (tmr.Enabled)
                    {
                        tmr.Enabled = false;
                        tmr.Stop();
                        tmr.Elapsed -= new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);
                        tmr.Dispose();
                    }
                }
                catch
                {
                }
                _orderEntryView.Dispose();

            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initialize the view.
        /// </summary>
        private void IntializeView()
        {

            // Every new view starts as a limit order for the current action, side and data.
            // Subscribing to OnEnableOrDisableControls is what lets the view drive the layout
            // handler.
            _orderEntryView = new DataEntryView(        
                this,
                _action, 
                _buyOrSell, 
                TradeOrderType.LimitOrder,
                _data);


            // Registered the on enable or disable controls event from view layer.
            _orderEntryView.OnEnableOrDisableControls += OrderEntryView_OnEnableOrDisableControls;
        }

        /// <summary>
        /// Control binding with respect to the view layer.
        /// </summary>
        private void OrderControlBinding()
        {

            // Controls bound for all segments.
            _orderEntryView.SetControls(DataEntryColumns.BuyOrSell, toolStripOrderStatusLabel);
            // Each control is tied to a view column, some with a list key that fills the combo.
            // The numbers in the trailing comments are those column ids, and the other handlers
            // read and write columns by the same numbers.
            _orderEntryView.SetControls(322, lblComOrderBuySell);
            _orderEntryView.SetControls(OrderEntryColumns.EXCHANGESEGMENT, cboComOrderExchange, ListContollerKey.EXCHANGE);//164 ,CboExchangeSegment
            _orderEntryView.SetControls(OrderEntryColumns.ORDERTYPE, cboComOrderType, ListContollerKey.MARKETSEGEMENTLIST);//623 ,cboOrderType
            _orderEntryView.SetControls(OrderEntryColumns.INSTRUMENTNAME, txtComOrderInstrumentName);//381 ,txtInstrumentName
            _orderEntryView.SetControls(OrderEntryColumns.SYMBOL, txtComOrderSymbol);//167 ,txtSymbol
            _orderEntryView.SetControls(OrderEntryColumns.EXPIRYDATE, cboComOrderExpiryDate, ListContollerKey.EXPIRYDATE);//383 ,cboExpiryDate
            _orderEntryView.SetControls(OrderEntryColumns.STRIKEPRICE, cboComOrderStrikePrice, ListContollerKey.STRIKEPRICE);//384 ,cboStrikePrice
            _orderEntryView.SetControls(OrderEntryColumns.OPTIONTYPE, cboComOrderOptionType, ListContollerKey.OPTIONTYPE);//385, ,cboOptionType
            _orderEntryView.SetControls(169, txtComOrderTotalLot);//169 ,txtTotalLot
            _orderEntryView.SetControls(868, txtComOrderTotalWt);
            _orderEntryView.SetControls(OrderEntryColumns.PRICE, txtComOrderPrice);//170 ,txtPrice
            _orderEntryView.SetControls(10007, txtComOrderDisWt);
            _orderEntryView.SetControls(176, txtComOrderDisLot);
            _orderEntryView.SetControls(OrderEntryColumns.PROCLIINDICATOR, cboComOrderProCli, ListContollerKey.PROCLI);//172 ,cboProCli
            _orderEntryView.SetControls(OrderEntryColumns.CLIENTID, txtComOrderClientCode);//174 ,txtClientNo
            _orderEntryView.SetControls(OrderEntryColumns.TRADEACCOUNTTYPE, cboComOrderProductType, ListContollerKey.TRADINGACCOUNTS);//177 ,cboProductType
            _orderEntryView.SetControls(OrderEntryColumns.TRIGGERPRICE, txtComOrderTrigPrice);//181 ,txtTriggerPrice
            _orderEntryView.SetControls(183, cboComOrderValidity, ListContollerKey.PRODUCTTTYPES);//183 ,cboValidity
            // The text box and the date picker are both bound to the good-till-date column. The
            // validity logic shows one or the other, so the visible control carries the value.
            _orderEntryView.SetControls(OrderEntryColumns.GOODTILLDATE, txtComOrderDateOrDay);//324 ,cboGoodTillDate
            _orderEntryView.SetControls(OrderEntryColumns.GOODTILLDATE, dtpComOrderDateOrDay);//324 ,cboDateOrDay
            _orderEntryView.SetControls(OrderEntryColumns.MEMBERREMARKS, txtComOrderUserRemarks);//184 ,txtUserRemarks
            _orderEntryView.SetControls(OrderEntryColumns.PARTICIPANTCODE, cboComOrderParticipant, ListContollerKey.PARTICIPANTCLIENTS);//180 ,cboParticipant
            _orderEntryView.SetControls(DataEntryColumns.CATEGORY, cboCategory, ListContollerKey.ORDERCATEGORY);//Category
            _orderEntryView.SetControls(DataEntryColumns.CATEGORYTYPE, cboType, ListContollerKey.ORDERTYPELIST);//Cattype


            // Column 0, together with the PRICETICK list key, feeds the price-tick label.
            _orderEntryView.SetControls(0, lblPQValue, ListContollerKey.PRICETICK);
            _orderEntryView.SetControls(OrderEntryColumns.MPLOTRIGGERPRICE, txtMpLoPrice);//txtLoMpPrice
            _orderEntryView.SetControls(DataEntryColumns.LTPChange, txtLTPChange);
            _orderEntryView.SetControls(DataEntryColumns.AdvancingStopLoss, chkTrailingSL);
            // Refresh pushes the view's current values into the newly bound controls.
            _orderEntryView.Refresh();
        }

        /// <summary>
        /// Process the submit order.
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                // After the view sends the order, the form closes for a MODIFY PRODUCT ORDER
                // title, a Modify Order status or the auto-close preference. Otherwise it stays
                // open and, when advancing stop loss is configured, clears the initial price,
                // modified trigger and LTP move so they do not carry into the next order.
                _orderEntryView.SubmitOrder();

                if (this.Text.Contains("MODIFY PRODUCT ORDER"))
                {
                    this.Close();
                    return;
                }
                else if (this.toolStripOrderStatusLabel.Text.Contains("Modify Order"))
                {
                    this.Close();
                    return;
                }
                else if (PreferencesController.AutoCloseOrderForm)
                {
                    this.Close();
                    return;
                }
              if (ConfigurationService.AdvancingStopLoss)
                {
                    this._orderEntryView.SetKeyValues(DataEntryColumns.InitialOrderPrice, "");
                    this._orderEntryView.SetKeyValues(DataEntryColumns.ModifiedTriggerPrice, "");
                    this._orderEntryView.SetKeyValues(DataEntryColumns.LTPChange, "");
                    this.txtLTPChange.Text = "";
                    
                }
            }
            catch (Exception ex)
            {
                // The full exception text is shown in a message box.
                CommonUtility.ShowMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the focus to Total Qty control after default qty is set.
        /// </summary>
        private void SelectTotalQty()
        {
            try
            {
                // Both type branches behave the same. An empty token number sends focus to the
                // symbol box; otherwise focus goes to the quantity box for the current mode with
                // its text selected, so typing replaces it. A value of any other type leaves focus
                // alone, and any exception falls back to the lot box.
                if (CommonUtility.CheckType(((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[E_OrderEntryColumns.BUYOPENCLOSEQUANTITY]).Equals("String"))
                {
                    if (string.IsNullOrEmpty(((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[E_OrderEntryColumns.TOKENNO].ToString()))
                    {
                        this.ActiveControl = this.txtComOrderSymbol;
                        txtComOrderSymbol.Focus();
                    }
                    else
                    {
                        if (ConfigurationService.IsQty_ForNCDEX && cboComOrderExchange.Text.Equals("NCDEX"))
                        {
                            this.ActiveControl = this.txtComOrderTotalWt;
                            txtComOrderTotalWt.SelectAll();
                        }
                        else
                        {
                            this.ActiveControl = this.txtComOrderTotalLot;
                            txtComOrderTotalLot.SelectAll();
                        }
                    }
                }
                else if (CommonUtility.CheckType(((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[E_OrderEntryColumns.BUYOPENCLOSEQUANTITY]).Equals("Integer"))
                {
                    if (string.IsNullOrEmpty(((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[E_OrderEntryColumns.TOKENNO].ToString()))
                    {
                        this.ActiveControl = this.txtComOrderSymbol;
                        txtComOrderSymbol.Focus();
                    }
                    else
                    {
                        if (ConfigurationService.IsQty_ForNCDEX && cboComOrderExchange.Text.Equals("NCDEX"))
                        {
                            this.ActiveControl = this.txtComOrderTotalWt;
                            txtComOrderTotalWt.SelectAll();
                        }
                        else
                        {
                            this.ActiveControl = this.txtComOrderTotalLot;
                            txtComOrderTotalLot.SelectAll();
                        }
                    }
                }
            }
            catch
            {
                txtComOrderTotalLot.Focus();
                txtComOrderTotalLot.SelectAll();
            }
        }

        #endregion

        #region Public Methods

        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize(_orderEntryType, false);
        }

        /// <summary>
        /// Filling the data to the order form.
        /// </summary>
        /// <param name="sourceName">Source Name.</param>
        /// <param name="scripCode">Script Code from the source(Quote API).</param>
        /// <param name="Umc">UMC </param>
        /// <param name="shortName">Option Name for selected commodity.</param>
        /// <param name="longName">OtherOption name for the commodity(not used).</param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // After the view loads the scrip, Interval 1 makes the next timer tick a first fetch
            // with limits and day range.
            _orderEntryView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
            lock (_lockTimerInterval) { tmr.Interval = 1; }
        }

        /// <summary>
        /// Called from main form controller to set the data to thsi form.
        /// </summary>
        /// <param name="buyOrSell">Buy Or Sell</param>
        /// <param name="data">tradingObjects</param>
        /// <param name="action">Action</param>
        /// <param name="sender">Sender to tell whether the order is produced by Excel.</param>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Action action, string sender)
        {
            // Reuses an open form for new order data. The first trading object goes into the view
            // and the status line takes the new mode text. Focus moves to the quantity box, then
            // Submit, and SelectTotalQty places it last. _client and dfc are refreshed so the
            // margin and quote logic compare against the new order. Any exception, including a
            // null sender, is swallowed.
            try
            {
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    this.btnMarginReq.Text = "Ord Charges";
                }

                _data = data;
                if (cboComOrderExchange.Text.Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
                {
                    label10.Text = "&DisQty";
                }
                if (data != null && data is TradingObject[])
                {
                    if (((TradingObject[])data).Length > 0)
                    {
                        _orderEntryView.SetValue(((TradingObject[])data)[0]);
                        toolStripOrderStatusLabel.ForeColor = Color.Black;
                        toolStripOrderStatusLabel.Text = (_orderEntryView.GetValue(DataEntryColumns.BuyOrSell)).ToString();
                        #region Set qty to 1
                        if (cboComOrderExchange.Text.Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
                        {
                            this.txtComOrderTotalWt.Focus();
                        }
                        else
                        {
                            this.txtComOrderTotalLot.Focus();
                        }
                        btnSubmitComOrder.Focus();
                        #endregion
                        SelectTotalQty();
                        _client = this.txtComOrderClientCode.Text.Trim();
                        dfc = _orderEntryView.GetValue(DataEntryColumns.TOKENNO).ToString();
                    }
                }

                // On every reuse the profit-price box goes back to green and the trigger box to
                // white.
                this.txtMpLoPrice.BackColor = Color.LightGreen;
                this.txtComOrderTrigPrice.BackColor = Color.White;

                if (PreferencesController.IsMarginReq)
                {
                    btnMarginReq.Visible = true;
                }
                else
                {
                    btnMarginReq.Visible = false;
                }

                if (PreferencesController.IsMarginAnalysis)
                {
                    if (ConfigurationService.getTradingSource().Equals("7")||(EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                    {
                        CallMarginAnalysis();
                        
                       
                    }
                }

                //Code for Spread CheckBox
                if (this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR"))
                {
                        // Unlike Load, this sets the spread flag for any SPR instrument, whatever
                        // the exchange.
                        CommonUtility.isSpread = true;
                }
                else
                    CommonUtility.isSpread = false;

                //Code to set dpr and high low null
                if (string.IsNullOrEmpty(dfc))
                {
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                }
                
                // Orders sent from Excel always float outside the MDI window with the [OutSide]
                // tag. Other senders float only in Above All mode and otherwise dock into the main
                // form.
                if (sender.Equals("EXCEL"))
                {
                    this.MdiParent = null;
                    if (!this.Text.StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text;
                    }
                }
                else
                {
                    if (this.AboveAll)
                    {
                        this.MdiParent = null;
                    }
                    else
                    {
                        this.MdiParent = MainFormController._mainForm;
                    }

                }
                if (string.IsNullOrEmpty(this.txtComOrderSymbol.Text.Trim()))
                {
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                }
                if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    this.btnMarginReq.Visible = false;
                }
            }
            catch { }


        }

        /// <summary>
        /// Signature that matches MarginAnalysis, so the margin request can be made through a
        /// delegate.
        /// </summary>
        private delegate void delMarginAnalysis(string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick);

        /// <summary>
        /// Single-string delegate used to re-enter SetDPROHLC and the margin display methods on the
        /// UI thread.
        /// </summary>
        private delegate void delMarginAnalysisDisplay(string sMessage);

        /// <summary>
        /// Parses a pipe-separated tick string with at least seven fields, switching to the UI
        /// thread first. Fields 3 and 2 form the DPR range, and fields 4 and 5 the day high and
        /// low. For example, 'a|b|110|90|105|95|c' shows ' [ DPR : 90 ~ 110 ]' and 'Day High: 105
        /// Low: 95'. Shorter strings change nothing.
        /// </summary>
        void SetDPROHLC(string tickDetails)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(SetDPROHLC);
                    // Invoke blocks the calling thread until the UI thread has run the update.
                    this.Invoke(del, new object[] { tickDetails });
                }
                else
                {
                    string[] tickFields = tickDetails.Split(new Char[] { '|' });
                    if (tickFields.Length >= 7)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[2])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[3])))
                        {
                            this.lbldpr.Text = " [ DPR : " + Convert.ToString(tickFields[3]) + " ~ " + Convert.ToString(tickFields[2]) + " ]";
                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[4])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[5])))
                        {
                            this.lblDayHighLow.Text = "Day High: " + Convert.ToString(tickFields[4]) + " Low: " + Convert.ToString(tickFields[5]);
                        }
                        else
                        { this.lblDayHighLow.Text = ""; }
                    }

                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Save the work space details for the control. 
        /// </summary>
        /// <returns>Hash table that has all values.</returns>
        public System.Collections.Hashtable SaveWorkspaceDetails()
        {
            // LoadWorkspaceDetails reads back exactly these keys. Action and BuyOrSell are stored
            // as enum values and CurrentSize as a Size, and the casts there expect those types.
            return new System.Collections.Hashtable()
                        {                            
                            {"IsSell", isSell},
                            {"TitleBar", this.TitleBar},
                            {"LabelOn", this.IsLabelOn},
                            {"StatusBar", this.IsStatusBarEnable},
                            {"Action", _action},
                            {"BuyOrSell", _buyOrSell},
                            {"CurrentSize", this.Size},
                            {"Top", this.Top},
                            {"Left", this.Left}                          
                        };
        }

        /// <summary>
        /// To load the work space detail for the control. 
        /// </summary>
        /// <param name="wspTable">Hash table has work space information.</param>        
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, System.Windows.Forms.Form mainFormInstance)
        {
            // Restores a saved form. Each setting is applied only when its key is present;
            // otherwise the current value stays. The view is built here before Show, and
            // _isLoadIngFromWorkSpace makes the Load raised by Show skip building a second one.
            this.MdiParent = mainFormInstance;
            _isLoadIngFromWorkSpace = true;
            if (wspTable.ContainsKey("TitleBar"))
            {
                this.TitleBar = (bool)wspTable["TitleBar"];
            }
            if (wspTable.ContainsKey("LabelOn"))
            {
                this.IsLabelOn = (bool)wspTable["LabelOn"];
            }
            if (wspTable.ContainsKey("StatusBar"))
            {
                this.IsStatusBarEnable = (bool)wspTable["StatusBar"];
            }
            
            if (wspTable.ContainsKey("IsSell"))
            {
                this.isSell = (bool)wspTable["IsSell"];
            }
            if (wspTable.ContainsKey("Action"))
            {
                this._action = (Action)wspTable["Action"];
            }
            if (wspTable.ContainsKey("BuyOrSell"))
            {
                this._buyOrSell = (BuyOrSellType)wspTable["BuyOrSell"];
            }
            if (wspTable.ContainsKey("CurrentSize"))
            {
                this.Size = (Size)wspTable["CurrentSize"];
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            
            IntializeView();
            this.Show();

        }
        #endregion

        private void cboComOrderExpiryDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Under GTD, the picker jumps to the chosen expiry, and both the expiry column 383 and
            // the good-till-date column 324 take its text.
            if (this.cboComOrderExpiryDate.SelectedItem != null && this.cboComOrderValidity.SelectedItem != null &&
            this.cboComOrderValidity.SelectedItem.Equals("GTD"))
            {
                this.dtpComOrderDateOrDay.Value = DateTime.Parse(this.cboComOrderExpiryDate.SelectedItem.ToString());
                _orderEntryView.SetValue(383, this.cboComOrderExpiryDate.Text.ToString());
                _orderEntryView.SetValue(324, this.cboComOrderExpiryDate.Text.ToString());
               
            }
            // Every expiry change makes the next tick a first fetch.
            lock (_lockTimerInterval) { tmr.Interval = 1; }
        }

        private void cboComOrderValidity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Choosing GTD or VTD resets GTD_count to 0, but only when both an expiry and a
            // validity are selected.
            if (this.cboComOrderExpiryDate.SelectedItem != null && cboComOrderValidity.SelectedItem != null)
            {
                if (this.cboComOrderValidity.SelectedItem.Equals("GTD") || this.cboComOrderValidity.SelectedItem.Equals("VTD"))
                {
                    GTD_count = 0;
                }
            }
          

        }

        private void cboComOrderValidity_SelectedIndexChanged(object sender, EventArgs e)
        {
          
        }

        private void cboCategory_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Leaving the instrument box sets the static spread flag from the SPR prefix. A spread
        /// that had the SL category is moved back to the first category.
        /// </summary>
        private void txtComOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            if (!(this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR")))
            {
                CommonUtility.isSpread = false;
            }
            else
            {
                CommonUtility.isSpread = true;

                if (this.cboCategory.SelectedItem.ToString().ToUpper().Equals(TradeConstants.SLCATEGORY) && this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR"))
                    this.cboCategory.SelectedIndex = 0;
            }

        }

        private void cboComOrderType_Leave(object sender, EventArgs e)
        {           
        }
       
        /// <summary>
        /// For NSEL, the validity list is rebound to the NSEL product types when the category is
        /// SL, and to the normal ones otherwise. The category text is then written into column 183
        /// and the view refreshed. In every case, an SPR instrument cannot keep the SL category.
        /// </summary>
        private void cboCategory_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.cboComOrderExchange.Text.Equals(ExchangeList.NSEL.ToString()))
                {
                    if (this.cboCategory.Text.Equals(TradeConstants.SLCATEGORY))
                    {
                        _orderEntryView.SetNSELControls(DataEntryColumns.VALIDITY, cboComOrderValidity, ListContollerKey.NSEL_PRODUCTTTYPES);
                    }
                    else
                    {
                        _orderEntryView.SetNSELControls(DataEntryColumns.VALIDITY, cboComOrderValidity, ListContollerKey.PRODUCTTTYPES);
                    }
                    _orderEntryView.SetValue(183, this.cboCategory.Text);
                    _orderEntryView.Refresh();
                }

                if (this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR") && this.cboCategory.SelectedItem.ToString().ToUpper().Equals(TradeConstants.SLCATEGORY))
                    this.cboCategory.SelectedIndex = 0;
            }
            catch
            { }
        }

        /// <summary>
        /// Swaps the quantity boxes for NCDEX in quantity mode: total weight moves to x 587 and
        /// lots to x 652, with a DisQty caption. Otherwise lots sit at 587 and weight at 646, with
        /// DisLot. Only positions change; the tab indices stay as they are.
        /// </summary>
        private void cboComOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtComOrderPrice.KeyPress += null;
            try
            {
                if (cboComOrderExchange.Text.Equals(ExchangeList.NCDEX.ToString()) && ConfigurationService.IsQty_ForNCDEX)
                {
                    label1.Location = new Point(590, 5);
                    txtComOrderTotalWt.Location = new Point(587, 21);
                    label9.Location = new Point(650, 5);
                    txtComOrderTotalLot.Location = new Point(652, 21);
                    label10.Text = "&DisQty";

                }
                else
                {
                    label1.Location = new Point(644, 5);
                    txtComOrderTotalWt.Location = new Point(646, 21);
                    label9.Location = new Point(590, 5);
                    txtComOrderTotalLot.Location = new Point(587, 21);
                    label10.Text = "&DisLot";
                }
            }
            catch
            { }
        }

        //Auto Margin Calculation 
        private void CommodityOrderEntryForm_Activated(object sender, EventArgs e)
        {
            // Each activation clears isCloseForm, which the Escape and in-memory close paths set.
            try
            {
                ConfigurationService.isCloseForm = false;
                // With smart search on, client suggestions load unless they are suppressed. Symbol
                // suggestions are set only for a New Order (column 323) opened with no action.
                if (PreferencesController.IsSmartSearchOn)
                {
                    if (_orderEntryView != null)
                    {
                        if (!EltaDor.Framework.Controllers.PreferencesController.IsStopAutoSuggestionForClientSearch)
                        {
                            this.LoadAutoCompleteForClient();
                        }
                        if (_data != null && ((TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.None))
                        {
                            this._orderEntryView.SetAutoCompleteForSymbol
                                (
                                OrderEntryColumns.SYMBOL,
                                this.cboComOrderExchange.Text.Trim(),
                                this.txtComOrderInstrumentName.Text.Trim()
                                );
                        }
                    }
                }
                // Unless _logintime is set, a stopped timer restarts with Interval 1, so the first
                // tick after activation fetches limits and day range straight away.
                if (!ConfigurationService._logintime)
                {
                    if (!tmr.Enabled)
                    {
                        lock (_lockTimerInterval) { tmr.Interval = 1; }
                        tmr.Start();
                    }
                }
            }
            catch { }
        }

        private void GetLTPInfofromServiceServer_Timer(object sender, ElapsedEventArgs e)
        {
            
            try
            {
                // Runs on a pool thread. Reading and replacing Interval under the lock makes the 1
                // flag one-shot. The first tick after a change asks for the extra columns; the
                // interval then becomes 500000 ms (8 minutes 20 seconds) until a handler sets it
                // again.
                bool IsOnFormLoad = false;
                lock (_lockTimerInterval)
                {
                    if (tmr.Interval.Equals(1))
                    {
                        IsOnFormLoad = true;
                    }
                    tmr.Interval = 500000;
                }
                // No request is made while column 2002 is empty.
                if (!string.IsNullOrEmpty(_orderEntryView.GetValue(2002).ToString()))
                {
                    string strFields = string.Empty;
                    // A sell form asks for the bid and a buy form for the offer, plus the last
                    // traded price. A first fetch adds circuit limits, high, low and close.
                    if (_buyOrSell.ToString().Equals("SELL"))
                    {
                        strFields = "BidPrice,ltp";
                    }
                    else
                    {
                        strFields = "OfferPrice,ltp";
                    }
                    if (IsOnFormLoad)
                    {
                        strFields = strFields + ",UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close";
                    }
                    // The ticker is the exchange column and column 2002 joined by a dot. For
                    // example, exchange MCX and a 2002 value of X give
                    // 'Tickers=MCX.X&Columns=OfferPrice,ltp' for a later buy fetch.
                    string postData = "Tickers=" + _orderEntryView.GetValue(164).ToString() + "." + _orderEntryView.GetValue(2002).ToString() + "&Columns=" + strFields;
                    
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    string URL = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + postData;
                    WebRequestProcessor webRequestProcessor = new WebRequestProcessor(URL);
                    string Response = webRequestProcessor.GetResponse();
                    // The reply is a JSON object whose data entry is itself a JSON string holding
                    // a list of quote dictionaries; only the first is used. Network and parse
                    // failures are ignored, and the next tick tries again.
                    var resp = serializer.Deserialize<Dictionary<string, string>>(Response);
                    if (resp != null)
                    {
                        var lstsnap = serializer.Deserialize<List<Dictionary<string, string>>>(resp["data"].ToString());
                        if (lstsnap != null && lstsnap.Count > 0)
                        {
                            var dict = lstsnap[0];
                            SetUrlDetail(dict);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Delegate used to re-enter SetUrlDetail on the UI thread.
        /// </summary>
        private delegate void GetServerUrlDetails(Dictionary<string, string> UrlData);

        private void SetUrlDetail(Dictionary<string, string> tickDetails)
        {

            try
            {
                // BeginInvoke queues the update without blocking the timer thread, unlike the
                // Invoke used by the margin display methods.
                if (this.InvokeRequired)
                {
                    GetServerUrlDetails del = new GetServerUrlDetails(SetUrlDetail);
                    this.BeginInvoke(del, new object[] { tickDetails });

                }
                else
                {
                    // The range labels are rewritten only for replies with more than six entries;
                    // a first fetch asks for seven columns and a later one for two. A reply
                    // missing any key read here throws into the empty catch.
                    if (tickDetails.Count > 6)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(tickDetails["LOWERCKTLIMIT"])) && !string.IsNullOrEmpty(Convert.ToString(tickDetails["UPPERCKTLIMIT"])))
                        {
                            this.lbldpr.Text = " [ DPR : " + tickDetails["LOWERCKTLIMIT"].ToString() + " ~ " + tickDetails["UPPERCKTLIMIT"].ToString() + " ] Close: " + tickDetails["Close"].ToString();
                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(tickDetails["High"])) && !string.IsNullOrEmpty(Convert.ToString(tickDetails["Low"])))
                        {
                            this.lblDayHighLow.Text = "Day High: " + tickDetails["High"] + " Low: " + tickDetails["Low"];
                        }
                        else
                        { this.lblDayHighLow.Text = ""; }
                    }
                    // A limit order (category LO) whose public Action string is ADDORDER gets an
                    // empty or zero price filled in: the bid for a sell, the offer for a buy. The
                    // view stores it with two decimals, so '101.5' becomes '101.50'.
                    if (tickDetails.Count > 5 && cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                    {
                        if (string.IsNullOrEmpty(txtComOrderPrice.Text) || txtComOrderPrice.Text.Equals("0.00") || txtComOrderPrice.Text.Equals("0") || txtComOrderPrice.Text.Equals("0.0000"))
                        {
                            txtComOrderPrice.Text = _buyOrSell.ToString().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString();
                            _orderEntryView.SetkeyValuetradingObject(170, string.Format("{0:F2}", Convert.ToDouble(_buyOrSell.ToString().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString())));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void cboComOrderExchange_Leave(object sender, EventArgs e)
        {
            try
            {
                // Re-selects the price-box key filter. Every delegate in kp is detached first, so
                // repeated visits never stack filters. The exchange again comes from column 164 of
                // the opening data: MCXSX gets the derivatives filter, and other exchanges get the
                // general price filter rather than the commodity one chosen in
                // RegisterTextBoxKeyPress.
                if (!string.IsNullOrEmpty(cboComOrderExchange.Text))
                {
                    string strExchange = string.Empty;
                    if (_data != null)
                    {
                        strExchange = ((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[164]);
                    }
                    if (kp != null)
                    {
                        foreach (Delegate objDelegate in kp.GetInvocationList())
                        {
                            KeyPressEventHandler del2 = (KeyPressEventHandler)objDelegate;

                            txtComOrderPrice.KeyPress -= del2;
                        }
                    }
                    if (strExchange.Equals(ExchangeList.MCXSX.ToString()))
                    {
                        kp = null;
                        kp += new KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
                    }
                    else
                    {
                        kp = null;
                        kp += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                    }
                    txtComOrderPrice.KeyPress += kp;
                }
            }
            catch { }
        }

        //Auto Margin Calculation 
        private void btnMarginReq_Click(object sender, EventArgs e)
        {
            try
            {
                // No margin request is made in square-off or product-conversion mode, or while any
                // rule fails. An MPT order (column 619) also needs a non-zero trigger in column
                // 181.
                if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    return;
                }
                if (_orderEntryView.RunRulesSuccessFully())
                {
                    if (string.IsNullOrEmpty(_orderEntryView.GetValue(181).ToString()) || Convert.ToDouble(_orderEntryView.GetValue(181).ToString()).Equals(0))
                    {
                        if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                        {
                            CommonUtility.ShowMessage("Trigger Price can NOT be zero or blank for Margin Plus Order.");
                            return;
                        }
                    }
                    
                    string ClientCode = this.txtComOrderClientCode.Text.Trim();
                    string TradingAccount = this.cboComOrderProductType.Text.Trim();
                    string Exchange = this.cboComOrderExchange.Text.Trim();
                    string Qty = this.txtComOrderTotalLot.Text.Trim();
                    string price = this.txtComOrderPrice.Text.Trim();
                    string trigprice = this.txtComOrderTrigPrice.Text;
                    // A cached reply in _marginReqUrlData is shown once and then emptied.
                    // Otherwise MarginAnalysis runs synchronously on the UI thread through the
                    // delegate and shows its answer in a message box.
                    if (!string.IsNullOrEmpty(_marginReqUrlData))
                    {
                        MarginAnalysisPopUp(_marginReqUrlData);
                        _marginReqUrlData = "";
                    }
                    else
                    {
                        delMarginAnalysis del = new delMarginAnalysis(MarginAnalysis);
                        del.Invoke(ClientCode, TradingAccount, Exchange, Qty, price, trigprice, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("btnMarginReq_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }

        private void txtComOrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // Shift-tabbing out of the price box while modifying a net position (column 5004)
                // jumps to the quantity box for the current mode instead of the previous control.
                if (_action.ToString().Equals(Commands.ModifyPosition.ToString()) && ((TradingObject[])_data)[0].GetValue(5004).ToString().ToUpper().Equals(PositionType.NETPOSITION) && Control.ModifierKeys == Keys.Shift)
                {
                    if (cboComOrderExchange.Text.Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
                    {
                        txtComOrderTotalWt.Focus();
                    }
                    else
                    {
                        txtComOrderTotalLot.Focus();
                    }
                }
            }
            catch { }
        }

        private void txtComOrderClientCode_Leave(object sender, EventArgs e)
        {
            try
            {
                // Tabbing forward skips the trading-account list and lands on validity when the
                // exchange's skip preference is set. Because && binds tighter than ||, the
                // non-empty client test belongs only to the COMBSE term.
                if (Control.ModifierKeys != Keys.Shift)
                {
                    if (cboComOrderExchange.Text.ToUpper().Equals("MCX") && PreferencesController.IsSkipTradingAcc_ForMCX || cboComOrderExchange.Text.ToUpper().Equals("NCDEX") && PreferencesController.IsSkipTradingAcc_ForNCDEX || cboComOrderExchange.Text.ToUpper().Equals("COMNSE") && PreferencesController.IsSkipTradingAcc_ForCOMNSE || cboComOrderExchange.Text.ToUpper().Equals("COMBSE") && PreferencesController.IsSkipTradingAcc_ForCOMBSE && !string.IsNullOrEmpty(txtComOrderClientCode.Text))
                    {
                        cboComOrderValidity.Focus();
                    }
                }
            }
            catch { }
        }

        private void txtComOrderDisLot_Leave(object sender, EventArgs e)
        {
            // When the exchange's skip-client-for-retained-client preference is set and its
            // retain-last-client preference holds with a client filled in, focus skips to validity
            // if trading-account skipping is also set, else to the trading account. Without that
            // preference, focus goes to validity only when trading-account skipping applies and a
            // client is present; otherwise normal tab order holds.
            if (Control.ModifierKeys != Keys.Shift)
            {
                if (cboComOrderExchange.Text.ToUpper().Equals("MCX") && PreferencesController.IsSkipClientforRetainlastClient_ForMCX ||
                     (cboComOrderExchange.Text.ToUpper().Equals("NCDEX") && PreferencesController.IsSkipClientforRetainlastClient_ForNCDEX ||
                        (cboComOrderExchange.Text.ToUpper().Equals("COMNSE") && PreferencesController.IsSkipClientforRetainlastClient_ForCOMNSE ||
                                 (cboComOrderExchange.Text.ToUpper().Equals("COMBSE") && PreferencesController.IsSkipClientforRetainlastClient_ForCOMBSE))))
                {
                    if (PreferencesController.IsRetainLastClientID_ForMCX && cboComOrderExchange.Text.Equals("MCX") && (!string.IsNullOrEmpty(txtComOrderClientCode.Text)))
                    {
                        if (PreferencesController.IsSkipTradingAcc_ForMCX == true)
                        {
                            cboComOrderValidity.Focus();
                        }
                        else
                            cboComOrderProductType.Focus();
                    }
                    else
                        if (PreferencesController.IsRetainLastClientID_ForNCDEX && cboComOrderExchange.Text.Equals("NCDEX") && (!string.IsNullOrEmpty(txtComOrderClientCode.Text)))
                        {
                            if (PreferencesController.IsSkipTradingAcc_ForNCDEX == true)
                            {
                                cboComOrderValidity.Focus();
                            }
                            else
                                cboComOrderProductType.Focus();
                        }
                        else
                            if (PreferencesController.IsRetainLastClientID_ForCOMNSE && cboComOrderExchange.Text.Equals("COMNSE") && (!string.IsNullOrEmpty(txtComOrderClientCode.Text)))
                            {
                                if (PreferencesController.IsSkipTradingAcc_ForCOMNSE == true)
                                {
                                    cboComOrderValidity.Focus();
                                }
                                else
                                    cboComOrderProductType.Focus();
                            }
                            else
                                if (PreferencesController.IsRetainLastClientID_ForCOMBSE && cboComOrderExchange.Text.Equals("COMBSE") && (!string.IsNullOrEmpty(txtComOrderClientCode.Text)))
                                {
                                    if (PreferencesController.IsSkipTradingAcc_ForCOMBSE == true)
                                    {
                                        cboComOrderValidity.Focus();
                                    }
                                    else
                                        cboComOrderProductType.Focus();
                                }
                }
                else
                {
                    if (cboComOrderExchange.Text.ToUpper().Equals("MCX") && PreferencesController.IsSkipTradingAcc_ForMCX == true && !string.IsNullOrEmpty(txtComOrderClientCode.Text))
                    {
                        cboComOrderValidity.Focus();
                    }
                    else
                        if (cboComOrderExchange.Text.ToUpper().Equals("NCDEX") && PreferencesController.IsSkipTradingAcc_ForNCDEX == true && !string.IsNullOrEmpty(txtComOrderClientCode.Text))
                        {
                            cboComOrderValidity.Focus();
                        }
                        else
                            if (cboComOrderExchange.Text.ToUpper().Equals("COMNSE") && PreferencesController.IsSkipTradingAcc_ForCOMNSE == true && !string.IsNullOrEmpty(txtComOrderClientCode.Text))
                            {
                                cboComOrderValidity.Focus();
                            }
                            else
                                if (cboComOrderExchange.Text.ToUpper().Equals("COMBSE") && PreferencesController.IsSkipTradingAcc_ForCOMBSE == true && !string.IsNullOrEmpty(txtComOrderClientCode.Text))
                                {
                                    cboComOrderValidity.Focus();
                                }
                }
            }
        }
        private void chkProfitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to CheckedChanged. Unchecking empties the profit price in both the box and
                // the view column and clears the static MLPrice flag; checking re-enables entry
                // and sets the flag.
                if (this.chkProfitPrice.Checked)
                {
                    txtMpLoPrice.Enabled = true;
                    lblMpLoPrice.Enabled = true;
                    TradingObject.MLPrice = true;
                }
                else
                {
                    this.txtMpLoPrice.Text = string.Empty;
                    this.txtMpLoPrice.Enabled = false;
                    this.lblMpLoPrice.Enabled = false;
                    TradingObject.MLPrice = false;

                    this._orderEntryView.SetValue(DataEntryColumns.MPLOTRIGGERPRICE, "");
                }

            }
            catch
            {
                
            }
        }
        private void txtClient_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
           
        }

        private void cboComOrderProductType_Leave(object sender, EventArgs e)
        {
            try
            {
                //Margin Analysis.
                if (PreferencesController.IsMarginAnalysis)
                {
                    // Leaving the trading account refreshes margin when analysis is on. An MPT
                    // order is then sent back to the trigger box while column 181 is empty or
                    // zero.
                    CallMarginAnalysis();
                }
                if (_orderEntryView.GetValue(181).ToString().Equals(string.Empty) || Convert.ToDouble(_orderEntryView.GetValue(181).ToString()).Equals(0))
                {
                    if (_orderEntryView.GetValue(619).ToString().ToUpper().Equals("MPT"))
                    {
                        this.txtComOrderTrigPrice.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        //Auto Margin Calculation 
        private void CallMarginAnalysis()
        {
            try
            {
                // Margin is requested only outside square-off and conversion modes, and only once
                // a token, a lot count above 0, a client, a price and a trading account are all
                // present. Otherwise the status line and _client are cleared, so the next client
                // change requests again.
                if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    return;
                }
                if (!string.IsNullOrEmpty(_orderEntryView.GetValue(OrderEntryColumns.TOKENNO).ToString()) && !string.IsNullOrEmpty(this.txtComOrderTotalLot.Text) && Convert.ToInt32(this.txtComOrderTotalLot.Text) > 0 && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text) && !string.IsNullOrEmpty(this.txtComOrderPrice.Text) && !string.IsNullOrEmpty(this.cboComOrderProductType.Text))
                {
                    // OrderEntryView_OnEnableOrDisableControls compares later client changes
                    // against the client recorded here.
                    _client = this.txtComOrderClientCode.Text.Trim();
                    string TradingAccount = this.cboComOrderProductType.Text.Trim();
                    string Exchange = this.cboComOrderExchange.Text.Trim();
                    string Qty = this.txtComOrderTotalLot.Text.Trim();
                    string price = this.txtComOrderPrice.Text.Trim();
                    string trigprice = this.txtComOrderTrigPrice.Text;

                    // Delegate Invoke is a direct synchronous call, so the web request runs on the
                    // current thread.
                    delMarginAnalysis del = new delMarginAnalysis(MarginAnalysis);
                    del.Invoke(_client, TradingAccount, Exchange, Qty, price, trigprice, false);
                }
                else { this.toolStripOrderStatusLabel.Text = ""; _client = string.Empty; }
            }
            catch { }
        }

        private void MarginAnalysis(string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice,bool frmButtonClick)
        {
            // The lock serializes requests, and the cached reply is cleared first inside it.
            lock (_lockMarginReq)
            {
                try
                {
                    _marginReqUrlData = "";
                    string scrip = _orderEntryView.GetValue(662).ToString();
                    string ProdType = _orderEntryView.GetValue(620).ToString();
                    string BuySell = _orderEntryView.GetValue(616).ToString();
                    string OrderType = this._orderEntryView.GetValue(619).ToString();
                   
                    // AddModifyFlag is 0 when the upper-cased action name matches
                    // StatusMessage.ADDORDER, 1 when it matches StatusMessage.CONFIRM, and 2 for
                    // any other action.
                    int AddModifyFlag = 0;
                    //Action : - Buy/Sell/ModifyBuy/ModifySell/None ; Back - Add/Modify.
                    if (_action.ToString().ToUpper().Equals(StatusMessage.ADDORDER))
                    {
                        AddModifyFlag = 0;
                    }
                    else if (_action.ToString().ToUpper().Equals(StatusMessage.CONFIRM))
                    {
                        AddModifyFlag = 1;
                    }
                    else
                    {
                        AddModifyFlag = 2;
                    }
                    string Message = "";

                    // The request body is a JSON object of these fields, with 0 sent for an empty
                    // trigger or order id. The scrip, product type, side and order type come from
                    // view columns 662, 620, 616 and 619.
                    Dictionary<string, string> clientMarginData = new Dictionary<string, string>();
                    clientMarginData.Add("ClientCode", ClientCode);
                    clientMarginData.Add("Source", EltaDorApplication.DealerInfo.Source);
                    clientMarginData.Add("TradingAccount", TradingAccount);
                    clientMarginData.Add("Exchange", Exchange);
                    clientMarginData.Add("Scrip", scrip);
                    clientMarginData.Add("BuySellIndicator", BuySell);
                    clientMarginData.Add("Quantity", Qty);
                    clientMarginData.Add("Price", price);
                    clientMarginData.Add("TriggerPrice", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                    clientMarginData.Add("ProductType", ProdType);
                    clientMarginData.Add("OrderId", string.IsNullOrEmpty(_orderid) ? "0" : _orderid);
                    clientMarginData.Add("AddModifyFlag", Convert.ToString(AddModifyFlag));
                    clientMarginData.Add("DeliveryFlag", OrderType);
                    
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    string serializedClientInfo = serializer.Serialize(clientMarginData);
                    string URL = "/TradingAPI/Services.ProcessRequest";

                    // The processor gets a relative path plus the margin-computation action, and
                    // FetchedData holds the parsed reply. Only a success ErrorCode yields
                    // CustomMessage; any other code leaves Message empty.
                    WebRequestProcessor webRequestProcessor = new WebRequestProcessor(URL, HTTPMethod.POST, serializedClientInfo, TradingAPIAction.GetMarginComputation, InputAction.Order);
                    Dictionary<string, object> resp = webRequestProcessor.FetchedData;
                    if (resp != null)
                    {
                            int errorCode = Convert.ToInt32(resp["ErrorCode"].ToString());
                            if (errorCode.Equals(StatusCode.Success))
                            {
                                Message = resp["CustomMessage"].ToString();
                            }

                    }

                    // A button click pops up a non-empty message. An automatic request always goes
                    // to the status line, where an empty message clears it.
                    if (frmButtonClick)
                    {
                        if (!string.IsNullOrEmpty(Message))
                        {
                            MarginAnalysisPopUp(Message);
                        }
                    }
                    else
                    {
                        MarginAnalysisDisplay(Message);
                    }

                }
                catch(Exception ex)
                {
                    ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
                }
            }
        }

        private void MarginAnalysisPopUp(string urldata)
        {
            try
            {
                    if (this.InvokeRequired)
                    {
                        delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(MarginAnalysisPopUp);
                        this.Invoke(del, new object[] { urldata });
                    }
                    else
                    {
                        // Pipe-separated reply. Text starting '0|' shows field 6, so
                        // '0|a|b|c|d|e|Ready' shows 'Ready'; text starting '-' shows field 1.
                        // Other shapes, or an empty field, show nothing. Pressing OK returns focus
                        // to Submit.
                        if (urldata.StartsWith("0|"))
                        {
                            if (urldata.Split(new Char[] { '|' }).Length > 6)
                            {
                                if (!string.IsNullOrEmpty(urldata.Split(new Char[] { '|' })[6]))
                                {
                                    if (CommonUtility.ShowMessage(urldata.Split(new Char[] { '|' })[6]) == DialogResult.OK)
                                    {
                                        this.btnSubmitComOrder.Focus();
                                    }
                                }
                            }
                            
                        }
                        else if (urldata.StartsWith("-"))
                        {
                            if (urldata.Split(new Char[] { '|' }).Length > 1)
                            {
                                if (!string.IsNullOrEmpty(urldata.Split(new Char[] { '|' })[1]))
                                {
                                    if (CommonUtility.ShowMessage(urldata.Split(new Char[] { '|' })[1]) == DialogResult.OK)
                                    {
                                        this.btnSubmitComOrder.Focus();
                                    }
                                }
                            }
                        }
                        
                    }
            }
            catch
            {
            }
        }

        private void MarginAnalysisDisplay(string urldata)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(MarginAnalysisDisplay);
                    this.Invoke(del, new object[] { urldata });
                }
                else
                {
                    // A reply starting with '-' is shown as is, with double carriage returns
                    // turned into spaces.
                    if (urldata.StartsWith("-"))
                    {
                        toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                        toolStripOrderStatusLabel.Text = urldata.Replace("\r\r", " ").ToString();
                    }
                    else
                    {
                        // The status is cleared first, so an empty reply leaves a blank line.
                        toolStripOrderStatusLabel.Text = string.Empty;
                        if (string.IsNullOrEmpty(urldata))
                        {
                            return;
                        }
                        // The long server captions are shortened into one bracketed line. For
                        // example, 'Current Available Balance :1000Projected Margin Requirement
                        // for this Order :200Tentative Post execution the Available Balance Would
                        // be :800' becomes '[ Available Balance :  1000, Order Margin : 200,
                        // Tentative Balance : 800 ]'.
                        urldata = urldata.Replace("Current Available Balance :", "[ Available Balance :  ");
                        urldata = urldata.Replace("Projected Margin Requirement for this Order :", ", Order Margin : ");
                        urldata = urldata.Replace("Tentative Post execution the Available Balance Would be :", ", Tentative Balance : ");
                        urldata = urldata.Replace("Tentative Post Execution Available Balance Would be :", ", Tentative Balance : ");
                        toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                        urldata = urldata.Replace("\r\r", ", ").ToString();
                        
                        if (!urldata.Trim().StartsWith("["))
                            urldata = "[ " + urldata;
                        if (!urldata.Trim().EndsWith("]"))
                            urldata = urldata + " ]";

                        // Only the first three comma parts are kept, so any text after a third
                        // comma is dropped.
                        string[] strvalue = urldata.Split(',');
                        toolStripOrderStatusLabel.Text = strvalue[0] + "," +(strvalue.Length >1 ? strvalue[1]:"")+ ","+ (strvalue.Length >2 ? strvalue[2].TrimEnd().TrimEnd(']').TrimEnd():"") + " ]";
                        
                        if (urldata.Contains(", Order Margin :"))
                        {
                            if (!this.toolStripOrderStatusLabel.Text.Equals(string.Empty))
                            {
                                // 23, 17 and 22 are the lengths of '[ Available Balance :  ', ',
                                // Order Margin : ' and ', Tentative Balance : ', so each index
                                // lands on the first digit of its amount. Positive amounts turn
                                // blue, negative ones red, and zero keeps the default colour.
                                int ColorCodeIndex = this.toolStripOrderStatusLabel.Text.IndexOf("[ Available Balance :  ") + 23;
                                string MarginStr1 = this.toolStripOrderStatusLabel.Text.Substring(ColorCodeIndex, this.toolStripOrderStatusLabel.Text.IndexOf(", Order") - ColorCodeIndex);
                                this.toolStripOrderStatusLabel.Select(ColorCodeIndex, MarginStr1.Length);
                                if (Convert.ToDouble(MarginStr1) > 0)
                                {
                                    this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                }
                                else if (Convert.ToDouble(MarginStr1) < 0)
                                {
                                    this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                }

                                ColorCodeIndex = this.toolStripOrderStatusLabel.Text.IndexOf(", Order Margin : ") + 17;
                                MarginStr1 = this.toolStripOrderStatusLabel.Text.Substring(ColorCodeIndex, this.toolStripOrderStatusLabel.Text.IndexOf(", Tentative Balance") - ColorCodeIndex);
                                this.toolStripOrderStatusLabel.Select(ColorCodeIndex, MarginStr1.Length);
                                if (Convert.ToDouble(MarginStr1) > 0)
                                {
                                    this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                }
                                else if (Convert.ToDouble(MarginStr1) < 0)
                                {
                                    this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                }

                                //variance only for tentative balance
                                ColorCodeIndex = this.toolStripOrderStatusLabel.Text.IndexOf(", Tentative Balance : ") + 22;
                                // The tentative figure runs to the end minus 2, which drops the
                                // closing ' ]'. A negative figure renames its caption to ',
                                // Insufficient Fund : ', which is also 22 characters, so the
                                // recomputed index lands on the same amount. That amount is then
                                // coloured red; for example, '-50' shows as ', Insufficient Fund :
                                // -50 ]'.
                                MarginStr1 = this.toolStripOrderStatusLabel.Text.Substring(ColorCodeIndex, this.toolStripOrderStatusLabel.Text.Length - 2 - ColorCodeIndex);
                                
                                if (Convert.ToDouble(MarginStr1) < 0)
                                {
                                    //changing the text.
                                    this.toolStripOrderStatusLabel.Select(ColorCodeIndex - 22, 22);
                                    this.toolStripOrderStatusLabel.SelectedText = ", Insufficient Fund : ";
                                    ColorCodeIndex = this.toolStripOrderStatusLabel.Text.IndexOf(", Insufficient Fund : ") + 22;
                                }
                                this.toolStripOrderStatusLabel.Select(ColorCodeIndex, MarginStr1.Length);
                                
                                if (Convert.ToDouble(MarginStr1) > 0)
                                {
                                    this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                }
                                else if (Convert.ToDouble(MarginStr1) < 0)
                                {
                                    this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                }

                            }
                        }
                }
            }
            }
            catch(Exception ex)
            {
                // A parse failure, such as a non-numeric amount, is logged and keeps whatever
                // colouring was done so far.
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        private void txtComOrderSymbol_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selecting all on entry lets a new symbol replace the old one as soon as the user
                // types.
                txtComOrderSymbol.SelectAll();
            }
            catch { }
            
        }

        private void CommodityOrderPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        private void chkTrailingSL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking widens the form from 958 to 1093 pixels to show the group at x 940;
                // unchecking hides it and returns to 958. For MPT, a sell shows 'v' and '-' and a
                // buy shows '^' and '+'. For other order types the mapping is reversed: a buy
                // shows 'v' and '-', a sell '^' and '+'.
                if (this.chkTrailingSL.Checked)
                {
                    this.grpTrailingSL.Location = new Point(940, 1);
                    this.Width = 1093;
                    this.grpTrailingSL.Visible = true;
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        if (_buyOrSell.ToString().Equals("SELL"))
                        {
                            this.grpTrailingSL.BackColor = Color.FromArgb(150, 150, 250);
                            this.txtLTPChange.BackColor = Color.Bisque;
                            this.txtModifyTriggerPrice.BackColor = Color.Gold;
                            this.lblLTPUPDown.Text = "v";
                            this.lblIndicator.Text = "-";
                        }
                        else
                        {
                            this.grpTrailingSL.BackColor = Color.FromArgb(250, 150, 150);
                            this.txtLTPChange.BackColor = Color.LightCyan;
                            this.txtModifyTriggerPrice.BackColor = Color.Gold;
                            this.lblLTPUPDown.Text = "^";
                            this.lblIndicator.Text = "+";
                        }
                    }
                    else
                    {
                        this.grpTrailingSL.BackColor = Color.Transparent;
                        if (_buyOrSell.ToString().Equals("BUY"))
                        {
                            this.lblLTPUPDown.Text = "v";
                            this.lblIndicator.Text = "-";
                            this.txtLTPChange.BackColor = Color.Bisque;
                            this.txtModifyTriggerPrice.BackColor = Color.Gold;
                        }
                        else
                        {
                            this.lblLTPUPDown.Text = "^";
                            this.lblIndicator.Text = "+";
                            this.txtLTPChange.BackColor = Color.LightCyan;
                            this.txtModifyTriggerPrice.BackColor = Color.Gold;
                        }
                    }
                }
                else
                {
                    this.grpTrailingSL.Visible = false;
                    this.Width = 958;
                }
            }
            catch
            { }
           
        }

        private void CommodityOrderEntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The advancing stop-loss controls reset on every close. With the in-memory
            // preference, the timer also stops, isCloseForm is set and the form is hidden, the
            // same steps as the Escape key. The close itself is not cancelled here.
            chkTrailingSL.Checked = false;
            chkTrailingSL.Visible = false;
            lblSmartStopLoss.Visible = false;
            if (PreferencesController.InMemoryOrderForm)
            {
                try
                {
                    if (tmr.Enabled)
                    {
                        tmr.Enabled = false;
                        tmr.Stop();
                    }
                }
                catch
                {
                }
                chkTrailingSL.Checked = false;
                chkTrailingSL.Visible = false;
                lblSmartStopLoss.Visible = false;
                ConfigurationService.isCloseForm = true;
                this.Visible = false;
            }
        }

        private void chkTrailingSL_Leave(object sender, EventArgs e)
        {
            chkTrailingSL.BackColor = Color.Transparent;
            // Tabbing forward from the check box goes to the LTP-move box when it is checked, and
            // otherwise straight to Pro/Cli, past the hidden group.
            if (!Control.ModifierKeys.Equals(Keys.Shift))
            {
                if (!chkTrailingSL.Checked)
                {
                    cboComOrderProCli.Focus();
                }
                else
                {
                    txtLTPChange.Focus();
                }
            }
        }

        private void chkTrailingSL_Enter(object sender, EventArgs e)
        {
            // Yellow marks the focused check box, which has no caption; Leave makes it transparent
            // again.
            chkTrailingSL.BackColor = Color.Yellow;
        }
        private void txtComOrderSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                // A changed symbol is stored in dfc, and Interval is set to 60 ms so a quote
                // arrives soon. Since 60 is not 1, that tick fetches only the bid or offer and the
                // last price.
                if (!string.IsNullOrEmpty(txtComOrderSymbol.Text) && txtComOrderSymbol.Text != dfc)
                {
                    dfc = txtComOrderSymbol.Text;
                    tmr.Interval = 60;
                }
            }
            catch
            {
            }
        }

        private void cboComOrderStrikePrice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Strike and option-type changes make the next tick a first fetch, as expiry
                // changes do.
                lock (_lockTimerInterval) { tmr.Interval = 1; }
            }
            catch { }
            
        }

        private void cboComOrderOptionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                lock (_lockTimerInterval) { tmr.Interval = 1; }
            }
            catch
            {
            }
        }
    }
}
