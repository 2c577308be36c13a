/*
 * Sets up and runs the buy/sell order entry window. The constructor fixes the side, colours and
 * title from its arguments and the first TradingObject row passed as data. The Load handler then
 * builds the view, binds controls and places focus. For ADDORDER views, Load also prepares the
 * NSE/BSE combined price panel and may start a System.Timers.Timer. Most later steps read and
 * write _orderEntryView through numeric keys. On exchanges that require it, submitting takes two
 * steps: the first click runs the view's rules and relabels the button "Ctrl", and a second click
 * or the Ctrl key sends the order; leaving the button restores the BUY or SELL caption. Context
 * menu handlers toggle the title bar, status bar, always-on-top ownership and MDI attachment, and
 * FormClosed stops the timer and disposes the view.
 */
namespace EltaDor.UI.Forms.Orders
{
    #region Using Directives
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Timers;
    using System.Windows.Forms;

    using Controllers;
    using Framework;
    using Framework.Controllers;
    using Framework.Interfaces;
    using Framework.Trading;
    using UI.Utility;
    using UI.Controllers;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    using System.Text.RegularExpressions;
    using EltaDor.Framework.Services;
    using UI.Forms.Base;
    #endregion

    /// <summary>
    /// Form that places Buy/Sell orders on the exchange
    /// </summary>
    public partial class SLBMNOrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region Variables

        /// <summary>
        /// Caption that SubmitButton_Leave and OrderEntry_KeyDown put back on btnSubmit. It stays
        /// empty until Load finds the button visible; while it is empty, leaving the button from
        /// the "Ctrl" state leaves the text "Submit".
        /// </summary>
        string BuySellCaption = string.Empty;
        string ExchScrip = string.Empty;
        /// <summary>
        /// Prefix for ErrorLogger messages, joined with the method name as in
        /// LoadAutoCompleteForClient.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.OrderEntry";

        /// <summary>
        /// Holds a value indicating whether Workspace is Loading
        /// </summary>
        private bool IsLoadIngFromWorkSpace
        {
            // Wraps _isLoadIngFromWorkSpace; when it is true, Load does not call IntializeView
            // with the constructor arguments.
            get { return _isLoadIngFromWorkSpace; }
            set { _isLoadIngFromWorkSpace = value; }
        }

        /// <summary>
        /// Property that lets the user to toggle between EQ and Der orders
        /// </summary>
        private EltaDor.Utility.Enums.OrderEntryType OrderEntryType
        {
            get { return _orderEntryType; }
            // Assigning the type also runs ToggleBetweenOrders, which sets the caption to "Order
            // Entry" and the accept button, so any title set before this assignment is replaced.
            set
            {
                _orderEntryType = value;
                ToggleBetweenOrders(_orderEntryType);
            }
        }

        #endregion


        #region Constructor

        /// <summary>
        /// Default constructor used when creating a new order form
        /// </summary>
        public SLBMNOrderEntry()
            : this(Enums.BuyOrSellType.BUY, Enums.OrderEntryType.EQ, Enums.Action.NEW, null, null)
        {
        }

        /// <summary>
        /// Order id taken from the first data row on a CONFIRM action when margin is required;
        /// otherwise it stays empty.
        /// </summary>
        string _orderid = string.Empty;
        /// <summary>
        /// _Scrip and _Series are filled from view fields 662 and 168 near the end of Load, only
        /// when data was passed.
        /// </summary>
        string _Scrip = string.Empty;
        string _Series = string.Empty;
        string _tradingaccount = string.Empty;
        string _client = string.Empty;

        public string Action = string.Empty;

        /// <summary>
        /// Constructor called while creating Buy/Sell Order forms
        /// </summary>
        /// <param name="buyOrSell">Specifies the order type to Buy/Sell/BE</param>
        /// <param name="orderEntryType">Specifies the Trade type</param>
        /// <param name="action">Specifies the action to perform</param>
        /// <param name="data">Contains instrument details</param>
        /// <param name="sender">Specifies the name of the screen</param>
        public SLBMNOrderEntry(Enums.BuyOrSellType buyOrSell, Enums.OrderEntryType orderEntryType, Enums.Action action, object data, string sender)
        {
            // Creates the designer controls; the layout, font, colour and panel steps below touch
            // them, so this call must come first.
            InitializeComponent();  // for UI

            // This uses the orderEntryType parameter, because the property is assigned further
            // down.
            applyLayout(orderEntryType.ToString());
            applyFont(orderEntryType.ToString());

            // The side and colours are settled before OrderEntryType is assigned. A SELL argument,
            // or a BUY whose first data row has field 916 equal to "AU(Auction)", gives the dark
            // red panel (125,25,25); any other BUY gives dark blue (25,25,125).
            if (buyOrSell.Equals(Enums.BuyOrSellType.SELL))
            {
                isSell = true;
                _buyOrSell = Enums.BuyOrSellType.SELL;
                applyColor(orderEntryType.ToString());
                pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
                this.Refresh();
            }
            else
            {
                // an auction row is always a SELL
                if (data != null && ((TradingObject[])(data))[0].GetValue(916).ToString().Equals("AU(Auction)"))
                {
                    isSell = true;
                    _buyOrSell = Enums.BuyOrSellType.SELL;
                    applyColor(orderEntryType.ToString());
                    pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);

                }
                else
                {
                    isSell = false;
                    _buyOrSell = Enums.BuyOrSellType.BUY;
                    applyColor(orderEntryType.ToString());
                    pnlCombinedPrice.BackColor = Color.FromArgb(25, 25, 125);


                }
                this.Refresh();

            }

            IsLabelOn = true;
            // This assignment runs ToggleBetweenOrders, so the "MODIFY PRODUCT ORDER" title set at
            // the end of the constructor must come after it, or it would be replaced by "Order
            // Entry".
            OrderEntryType = orderEntryType;
            // The SELL forced by an auction row is kept, so _buyOrSell agrees with isSell and
            // the panel colour.
            _buyOrSell = isSell ? Enums.BuyOrSellType.SELL : buyOrSell;
            // _action, _data and _sender are only stored here; Load later passes _action and _data
            // to IntializeView unless the form is being loaded from a workspace.
            _action = action;
            _data = data;
            _sender = sender;

            // For a confirm action, the order id is kept when margin is required, and a VTD order
            // takes its date from the data. Any missing or unparsable value is ignored and the
            // form opens with its defaults; the id is read first, so a bad date does not lose it.
            if (action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    if (PreferencesController.IsMarginReq)
                    {
                        _orderid = Convert.ToString(((TradingObject[])(data))[0].GetValue(629).ToString());
                    }

                    if (((TradingObject[])(data))[0].GetValue(183).ToString().Equals("VTD"))
                    {
                        dtpOrderDateOrDay.Value = Convert.ToDateTime(((TradingObject[])(data))[0].GetValue(324).ToString());
                    }
                }
                catch { }
            }


            // title as "MODIFY PRODUCT ORDER (SELL/BUY)"
            if (action.ToString().Equals(EltaDor.Utility.Enums.Commands.SLBM_ORDER_MANAGEMENT_LIVE_ORDER.ToString()) && ((TradingObject[])(data))[0].GetValue(626).ToString().Equals("DELIVERY"))
            {
                // Example: a SELL argument on a live DELIVERY order gives the caption "MODIFY
                // PRODUCT ORDER (SELL)". The text comes from the buyOrSell argument, not from
                // _buyOrSell.
                this.Text = "MODIFY PRODUCT ORDER (" + buyOrSell.ToString() + ")";
            }

        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when the form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            
            // Any exception in this label and margin setup is swallowed, so Load goes on with
            // whatever was set before the failure.
            try
            {
                #region region UI
                lblNSE.Text = "&NSE";
                lblBSE.Text = "&BSE";
                lbldpr.Text = "";
                lblDayHighLow.Text = "";
                #endregion

                // Exch2 and ISINCode are reset on every load; ISINCode is filled again only on the
                // ADDORDER path below.
                Exch2 = string.Empty;
                ISINCode = string.Empty;
                

                // The equity exchange box stays hidden unless the product conversion case at the
                // end of Load shows it.
                cboEquityExch.Visible = false;

                // Disable margin details for the 2.4.300 build and the configured company
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") ||
                    ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI))
                {
                    // PreferencesController is read through its type, so switching IsMarginReq off
                    // here also affects the checks later in this Load and any other reader of the
                    // flag. Submit and Clear are given fixed tab indexes while the margin button
                    // is hidden.
                    PreferencesController.IsMarginReq = false;
                    btnMarginReq.Visible = false;
                    btnSubmit.TabIndex = 24;
                    btnClear.TabIndex = 25;
                }

            }
            catch { }

            // The timer is created on every load but started only on the ADDORDER path.
            // System.Timers.Timer raises Elapsed on a thread-pool thread when no
            // SynchronizingObject is set, so GetLTPInfofromServiceServer_Timer does not run on the
            // UI thread.
            tmr = new System.Timers.Timer(1000);
            tmr.Elapsed += new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);

            // Margin button visibility is decided step by step and the last matching rule wins. It
            // is shown when margin is required and hidden again when margin analysis is on. Later
            // it is also hidden for MODIFYTRADE rows, square-off orders and product conversion.
            if (PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
            }

            // disable margin request button in segment wise order 
            if (PreferencesController.IsMarginAnalysis)
            {
                btnMarginReq.Visible = false;
            }

            if (!IsLoadIngFromWorkSpace)
            {
                IntializeView(_action, _buyOrSell, _data);
            }

            // RegisterTextBoxKeyPress binds handlers that are methods of _orderEntryView, so it
            // runs after the view setup; creating those delegates throws if _orderEntryView is
            // still null. It adds handlers every time it runs, so a second call would fire each
            // handler twice.
            OrderControlBinding();

            RegisterTextBoxKeyPress();

            // Focus is first set from the first data row. If field 166 is set and 167 is empty,
            // focus goes to the code box when it has text, otherwise to the symbol box. If field
            // 662 is set, the quantity box takes focus instead. SelectTotalQty runs later in Load
            // and decides the final focus.
            if (_data != null)
            {
                if ((!((string) ((TradingObject[])(_data))[0].Data[166]).Equals("")) &&
                ((string)((TradingObject[])(_data))[0].Data[167]).Equals(""))
                {
                    if (!string.IsNullOrEmpty(txtCode.Text))
                    {
                        this.ActiveControl = txtCode;
                        txtCode.Select(txtCode.Text.Length, 0);
                    }
                    else
                    {
                        txtSymbol.Focus();
                    }
                }

                if (!((string) ((TradingObject[])(_data))[0].Data[662]).Equals(""))
                {
                    txtTotalQty.Focus();
                    txtTotalQty.Select();
                }

                // For an arbitrage dealer, cboProCli is fixed to "CLI" and the client box to
                // DealerInfo.ClientCode, and both are locked.
                if (EltaDorApplication.DealerInfo.IsArbitrage)
                {
                    cboProCli.Enabled = false;
                    txtClient.Enabled = false;
                    cboProCli.Text = "CLI";
                    txtClient.Text = EltaDorApplication.DealerInfo.ClientCode;
                }

                if(((string)((TradingObject[])(_data))[0].Data[632]).Equals("MODIFYTRADE"))
                {
                    btnMarginReq.Visible = false;
                }
            }

            // The button shows the side instead of "Submit". BuySellCaption remembers that text so
            // the Leave and KeyDown handlers can restore it after the Ctrl step.
            if (btnSubmit.Visible && _buyOrSell== Enums.BuyOrSellType.BUY)
            {
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";

            }
            if (btnSubmit.Visible && _buyOrSell == Enums.BuyOrSellType.SELL)
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";

            }

            IsStatusBarEnable = true;
            IsLabelOn = true;

            // Static flag on CommonUtility; opening this form always clears it.
            CommonUtility.isSpread = false;

            // The broker Leave handler is attached on each Load, so it fires once per Load that
            // has run.
            this.cboCpBroker.Leave += new EventHandler(cboCpBroker_Leave);

            toolStripOrderStatusLabel.ForeColor = Color.Black;
            // The status label starts with the view's field 323 text, the same value
            // SubmitButton_Leave restores. Load compares it below with "Square-Off Order" and
            // "Product Conversion".
            toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();

            txtSymbol.PreviewKeyDown += new PreviewKeyDownEventHandler(txtSymbol_PreviewKeyDown);

            // On OFS exchanges the cut-off option is offered only on buys whose view field 168
            // (the value Load also keeps as the series) is not "IS"; both comparisons are trimmed
            // and upper-cased.
            if (cboExchange.Text.ToUpper().Trim().Equals("OFSNSE") || cboExchange.Text.ToUpper().Trim().Equals("OFSBSE"))
            {
                if (_buyOrSell.Equals(Enums.BuyOrSellType.BUY) && !_orderEntryView.GetValue(168).ToString().ToUpper().Trim().Equals("IS"))
                {
                    chkCutOffAllowed.Visible = true;
                }
            }

            // Client suggestions load unless they are switched off or the static sender form is
            // "DPH"; a null sender form also skips them. Symbol suggestions are set only for a NEW
            // action whose first data row field 323 reads "New Order".
            if (PreferencesController.IsSmartSearchOn)
            {
                if (!PreferencesController.IsStopAutoSuggestionForClientSearch && TradingObject._senderform != null && !TradingObject._senderform.ToString().Equals("DPH") )
                {
                    LoadAutoCompleteForClient();
                }

                if (_data != null && ((TradingObject[])(_data))[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.NEW))
                {
                    _orderEntryView.SetAutoCompleteForSymbol(167, this.cboExchange.Text.Trim(), this.txtInstName.Text.Trim());
                }
            }

            // Display Margin Analysis.
            if (PreferencesController.IsMarginAnalysis)
            {
                // Margin analysis runs only when the trading source setting is "7", or when the
                // dealer's client type is "A" with an active client set.
                if (ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    CallMarginAnalysis();
                }
            }

            // Square-off and product conversion orders never show the margin button, whatever was
            // decided above.
            if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                btnMarginReq.Visible = false;
            }

            // Panel rule: hidden for OFSNSE, shown for an ADDORDER view, hidden otherwise. The
            // OFSNSE check here is case-exact, unlike the trimmed OFS check above.
            if (cboExchange.Text.Equals("OFSNSE"))
            {
                pnlCombinedPrice.Visible = false;
            }
            else if (_orderEntryView.GetValue(632).ToString().Equals("ADDORDER"))
            {
                pnlCombinedPrice.Visible = true;

               // ISINCode takes view field 20050 only when that field is non-empty; otherwise it
               // keeps the empty value from the reset, which steers the single leg test below.
               if(!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(20050))))
               {
                   ISINCode = Convert.ToString(_orderEntryView.GetValue(20050));
               } 
                
                TmSymbol = _orderEntryView.GetValue(167).ToString();
                TmSeries = _orderEntryView.GetValue(168).ToString();
                TmExchange = _orderEntryView.GetValue(164).ToString();

                // The symbol is stored under whichever exchange radio is currently checked; the
                // other exchange's symbol keeps its earlier value.
                if (rdbNSE.Checked)
                {
                    NSESymbol = TmSymbol;
                }
                else
                {
                    BSESymbol = TmSymbol;
                }
                if (!string.IsNullOrEmpty(TmSymbol))
                {

                    // The timer starts only when there is a symbol,
                    // ConfigurationService._logintime is false, the timer is not already running
                    // and the exchange text is exactly BSE or NSE. With Interval set to 1, Elapsed
                    // fires about as often as the system timer allows, and it fires repeatedly
                    // because AutoReset defaults to true.
                    getdpr = true;
                    tmr.Interval = 1;
                    if (ConfigurationService._logintime == false && !tmr.Enabled )
                    {

                        if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE"))
                        {
                            tmr.Start();   
                        }
                     
                    }

                }

                // Single leg case: a symbol with no ISIN, or a non-empty view field 178, locks the
                // form to the current exchange by hiding the other exchange's label and radio.
                // Example: the exchange text "nse " trims and upper-cases to "NSE", so NSE is
                // checked and the BSE pair is hidden. Otherwise the radio matching the exact
                // exchange text is checked and both pairs stay visible.
                if ((!string.IsNullOrEmpty(txtSymbol.Text) && string.IsNullOrEmpty(ISINCode)) || !string.IsNullOrEmpty(_orderEntryView.GetValue(178).ToString()))
                {
                    //Reset values to cboExchange
                    if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                    {
                        rdbNSE.Checked = true;
                        lblBSE.Visible = false;             // single leg order entry
                        rdbBSE.Visible = false;             // single leg order entry

                    }
                    else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                    {
                        rdbBSE.Checked = true;
                        lblNSE.Visible = false;             // single leg order entry
                        rdbNSE.Visible = false;             // single leg order entry
                    }
                }
                else
                {
                    if (cboExchange.Text.Equals("BSE"))
                    {
                        rdbBSE.Checked = true;
                    }
                    if (cboExchange.Text.Equals("NSE"))
                    {
                        rdbNSE.Checked = true;
                    }

                }

                lblNSE.Text = "&NSE";
                lblBSE.Text = "&BSE";

                // A filled auction number gives a darker red (125,0,0) than the sell colour set in
                // the constructor.
                if (!string.IsNullOrEmpty(txtAucNo.Text))
                { 
                  pnlCombinedPrice.BackColor = Color.FromArgb(125, 0, 0);
                }

                // A radio is disabled when the dealer's exchange list does not contain that
                // exchange name, so a dealer without BSE cannot switch the leg to BSE.
                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                {
                    rdbNSE.Enabled = false;
                }

                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    rdbBSE.Enabled = false;
                }
                

                // The current exchange's label turns white and the other one yellow; exchange text
                // other than NSE or BSE leaves both colours unchanged.
                if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                {
                    lblNSE.ForeColor = Color.White;
                    lblBSE.ForeColor = Color.Yellow;
                    rdbNSE.BackColor = Color.Transparent;
                    rdbBSE.BackColor = Color.Transparent;
                }
                else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                {
                    lblBSE.ForeColor = Color.White;
                    lblNSE.ForeColor = Color.Yellow;
                    rdbNSE.BackColor = Color.Transparent;
                    rdbBSE.BackColor = Color.Transparent;
                }

                // The exact-text radio check is applied again after the colour step; for "NSE" or
                // "BSE" it matches the choice made above.
                if (cboExchange.Text.Equals("BSE"))
                {
                    rdbBSE.Checked = true;
                }
                if (cboExchange.Text.Equals("NSE"))
                {
                    rdbNSE.Checked = true;
                }

            }
            else
            {
                // Every view that is not ADDORDER and not OFSNSE hides the combined price panel.
                pnlCombinedPrice.Visible = false;
            }

            #region"bug 12586"

            if (_data != null)
            {
                // SelectTotalQty runs after the earlier focus steps, so its choice overrides them.
                SelectTotalQty();
                _Scrip = _orderEntryView.GetValue(662).ToString();
                _Series = _orderEntryView.GetValue(168).ToString();

                // This runs only when data was passed, so the default constructor, which passes
                // null data and sender, never reaches it. For product conversion opened from
                // COMBINEDNETPOSITION, the exchange box shows a fixed, disabled "EQUITY".
                if (_sender.Equals("COMBINEDNETPOSITION") && toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    cboEquityExch.Visible = true;
                    cboEquityExch.Enabled = false;
                    cboEquityExch.Text = "EQUITY";
                    cboEquityExch.BringToFront(); // keeps the status label from covering cboEquityExch
                }
            }

            #endregion"bug 12586"
        }

        void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape pressed in the symbol box closes the form. Escape handled by
            // OrderEntry_KeyDown only hides it.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                Close();
            }
        }

        /// <summary>
        /// Method that loads the All Client EQ source into memory with the Auto-Complete mode
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            // The custom source is cleared first, so the client box has no suggestions when no
            // "CLIENTALL" list is preloaded; in that case AutoCompleteMode and AutoCompleteSource
            // are left as they were. A stored value of another type fails the cast, and the error
            // is logged through ErrorLogger.
            try
            {
                txtClient.AutoCompleteCustomSource = null;

                const string strParticular = "CLIENTALL";
                
                AutoCompleteStringCollection AutoCompleteSourceList = null;

                if (ConfigurationService.preLoadedClientList.ContainsKey(strParticular))
                {
                    AutoCompleteSourceList = (AutoCompleteStringCollection)ConfigurationService.preLoadedClientList[strParticular];
                }

                if (AutoCompleteSourceList!=null)
                {
                    txtClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtClient.AutoCompleteCustomSource = AutoCompleteSourceList;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(_strMessageString + ".LoadAutoCompleteForClient() ", ex, "1");
            }
        }

        /// <summary>
        /// Executes the given URL and returns its response
        /// </summary>
        private string ReadDataURL(string URL)
        {
            // Any exception while building or running the request gives an empty string, so the
            // caller cannot tell a failed call from an empty response.
            try
            {
                DataURL urlobj = new DataURL(URL, null, EltaDorApplication.ProxyCredientials);
                return urlobj.ExecuteUrl(false);
            }
            catch
            {
                return string.Empty;
            }
        }

        private void SubmitButton_Click(object sender, EventArgs e)
        {
             
            
                try
                {
                    // Guest logins stop here with a message, before any value is written to the
                    // view.
                    if (ConfigurationService.isGuestLogin)
                    {
                        CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                        return;
                    }

                    bool isClientMap = false;
                    bool IsCtrlCaption = true;

                    // strExchange stays empty when the exchange box is hidden. An empty value
                    // matches neither enum name, so the two-step Ctrl confirmation stays on.
                    // Example: exchange text equal to the name of Enums.ExchangeList.NSE_EQ uses
                    // the NSE EQ preference instead.
                    string strExchange = string.Empty;

                    if (cboExchange.Visible)
                    {
                        strExchange = cboExchange.Text;
                    }

                    if (strExchange.Equals(Enums.ExchangeList.NSE_EQ.ToString()))
                    {
                        IsCtrlCaption = PreferencesController.IsCtrlCaptionRequired_ForNSEEQ;
                    }
                    else if (strExchange.Equals(Enums.ExchangeList.BSE_EQ.ToString()))
                    {
                        IsCtrlCaption = PreferencesController.IsCtrlCaptionRequired_ForBSEEQ;
                    }

                    // trailing stop loss
                    _orderEntryView.SetKeyValues(10003, chkTrailingSL.Visible?chkTrailingSL.Checked:false);

                    // LTP change for trailing stop loss
                    _orderEntryView.SetKeyValues(10005, string.IsNullOrEmpty(txtLTPChange.Text) ? "0" : txtLTPChange.Text);


                    #region IsCtrlCaption-True

                    // Before either path, the trailing stop loss flag is written as false when its
                    // checkbox is hidden, and an empty LTP change is written as "0". On the
                    // two-step path, a click while the caption is "Ctrl" submits at once and does
                    // not rerun the rules. Any other click first resolves the client map if the
                    // client box has focus, then runs the view's rules. Only if the rules pass is
                    // the button relabelled "Ctrl", so the next click or Ctrl key press sends the
                    // order.
                    if (IsCtrlCaption)
                    {
                        if (((Button)sender).Text == "Ctrl")
                        {
                            SubMitOrder();
                        }
                        else
                        {
                            if (txtClient.Focused)
                            {
                                // When openClientMap returns false, the click ends without
                                // validating or submitting.
                                isClientMap = openClientMap(sender, e, IsCtrlCaption);

                                if (isClientMap)
                                {
                                    ((Button)sender).Focus();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                ((Button)sender).Focus();
                            }

                            if (_orderEntryView.RunRulesSuccessFully())
                            {
                                ((Button)sender).Text = "Ctrl";
                            }
                        }
                    }
                    #endregion

                    #region IsCtrlCaption-False

                    else
                    {

                        // for Submit
                        if (txtClient.Focused)
                        {
                            isClientMap = openClientMap(sender, e, IsCtrlCaption);

                            if (isClientMap)
                            {
                                ((Button)sender).Focus();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            ((Button)sender).Focus();
                        }

                        this.Select(true, true);
                        // Single-step path: the rules run and the order is sent in the same click,
                        // and only when the rules pass.
                        if (_orderEntryView.RunRulesSuccessFully())
                        {
                            SubMitOrder();
                        }

                    }
                    #endregion
                }
                catch (Exception ex)
                {                
                    // Errors are logged with message and stack trace and not shown to the user;
                    // the button caption stays as it was.
                    ErrorLogger.Errorlog("SubmitButton_Click:" + ex.Message + " " + ex.StackTrace);
                }
        }

        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            //Control Key
            if (e.KeyCode == Keys.ControlKey)
            {
                // The Ctrl key sends the order only when the button already reads "Ctrl", that is
                // after a click passed the rules. It reuses the click handler, which on the
                // two-step path then submits directly.
                if (((Button)sender).Text == "Ctrl")
                {
                    SubmitButton_Click(sender, new EventArgs());
                }
            }
        }

        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // Leaving the button cancels a pending confirmation. "Ctrl" becomes "Submit", then BUY
            // or SELL when BuySellCaption is set, and the status label goes back to the view's
            // field 323 text.
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Submit";
            }

            if (btnSubmit.Visible && !string.IsNullOrEmpty(BuySellCaption))
            {
                ((Button)sender).Text = BuySellCaption;
            }


            if (((Button)sender).Text != "Ctrl")
            {
                toolStripOrderStatusLabel.ForeColor = Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();

            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Clearing is left entirely to the view.
            _orderEntryView.Clear();
        }

        /// <summary>
        /// When the context menu is opened focus is set to Order Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxtMenuOrder_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The check marks are rebuilt from form state each time the menu opens, so they match
            // changes made elsewhere. The Label On item reflects AboveAll.
            Focus();

            if (TitleBar)
            {
                titleBarToolStripMenuItem2.Checked = true;
                titleBarToolStripMenuItem1.Checked = true;
            }
            else
            {
                titleBarToolStripMenuItem2.Checked = false;
                titleBarToolStripMenuItem1.Checked = false;
            }

            //Check the StatusBar
            if (IsStatusBarEnable)
            {
                statusBarToolStripMenuItem.Checked = true;
            }
            else
            {
                statusBarToolStripMenuItem.Checked = false;
            }

            //Check LabelOn
            if (AboveAll)
            {
                labelOnToolStripMenuItem.Checked = true;
            }
            else
            {
                labelOnToolStripMenuItem.Checked = false;
            }

            // The "[OutSide]" caption prefix is what cxtMenuOrder_Click uses to tell a detached
            // form, so this item offers the opposite move.
            if (Text.ToString().StartsWith("[OutSide]"))
            {
                OutInsideOrderForm.Text = "Attach Order Form Inside";
            }
            else
            {
                OutInsideOrderForm.Text = "Detach Order Form Outside";
            }


        }

        /// <summary>
        /// When called form is displayed based on text the MdiParent is set to NULL or MainForm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxtMenuOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Attach: without AboveAll the form goes back into the main form's MDI area; with
                // AboveAll it stays an owned top-level window, and only the main form's TopMost is
                // cleared. Any exception during the move is swallowed.
                if (OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
                {
                    ////Check whether AbovaAll or not
                    if (!AboveAll)
                    {
                        MdiParent = MainFormController._mainForm;
                    }
                    else
                    {
                        MainFormController._mainForm.TopMost = false;
                    }

                    // Remove the prefix
                    if (Text.ToString().StartsWith("[OutSide]"))
                    {
                        // Only the first "[OutSide]" is removed and the rest is trimmed. For
                        // example, "[OutSide] Order Entry" becomes "Order Entry".
                        Regex regexStripOutside = new Regex(@"\[OutSide\]");
                        this.Text = regexStripOutside.Replace(Text, "", 1).Trim();
                        OutInsideOrderForm.Text = "Detach Order Form Outside";
                    }
                }
                else if (OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
                {
                    // Detach: clearing MdiParent makes this a top-level window. The prefix is
                    // added only if missing, and AboveAll forms are also made TopMost.
                    MdiParent = null;

                    // Append the prefix
                    if (!Text.ToString().StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + Text.Trim();
                    }
                    OutInsideOrderForm.Text = "Attach Order Form Inside";
                    if (AboveAll)
                    {
                        TopMost = true;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// When WhatIsTooltip item is clicked Popup Method is called
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void whatIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One-shot flag: whatisthistip_Popup lets the next tooltip popup through and then
            // clears it.
            _isToolTipClicked = true;
        }

        /// <summary>
        /// When titlBarToolStripMenuItem1 is clicked form border style is changes to None or FixedSingle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Toggles the border between None and FixedSingle together with TitleBar. Only item1
            // is checked here; cxtMenuOrder_Opening brings item2 in line the next time the menu
            // opens.
            if (TitleBar)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                TitleBar = false;
                titleBarToolStripMenuItem1.Checked = false;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                TitleBar = true;
                titleBarToolStripMenuItem1.Checked = true;
            }
        }

        /// <summary>
        /// Submits the order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void submitOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu path calls SubMitOrder directly, without the Ctrl confirmation or the
            // RunRulesSuccessFully call made by the button path.
            this.Select(true, true);
            SubMitOrder();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the CustomizeToolbar form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The customize dialog is keyed by the name of OrderEntryType, the same string the
            // constructor passes to applyLayout and applyFont.
            CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        /// <summary>
        /// Changes the status bar visiblity
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // IsStatusBarEnable, the label's visibility and the menu check are always flipped
            // together.
            if (IsStatusBarEnable)
            {
                IsStatusBarEnable = false;
                toolStripOrderStatusLabel.Hide();
                statusBarToolStripMenuItem.Checked = false;
            }
            else
            {
                IsStatusBarEnable = true;
                toolStripOrderStatusLabel.Show();
                statusBarToolStripMenuItem.Checked = true;
            }
        }


        /// <summary>
        /// Sets the Top Most property of the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning Label On hides the form, removes its MDI parent and shows it again with the
            // main form as owner, so it stays above the main window; ShowInTaskbar false keeps it
            // off the taskbar.
            if (!AboveAll)
            {
                AboveAll = true;
                labelOnToolStripMenuItem.Checked = true;
                this.Visible = false;
                ShowInTaskbar = false;

                MdiParent = null;
                Show(MainFormController._mainForm);

                this.BringToFront();
                MainFormController._mainForm.TopMost = false;
            }
            else
            {
                // Turning it off closes this form and asks the main form controller for a new buy
                // or sell form, chosen by _buyOrSell and named by menu item.
                AboveAll = false;
                labelOnToolStripMenuItem.Checked = false;
                this.Close();

                if (_buyOrSell.ToString().ToUpper().Equals("BUY"))
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                }
                else
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                }
            }
        }

        /// <summary>
        /// Customized method that supresses the popup displayed by tooltip control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void whatisthistip_Popup(object sender, PopupEventArgs e)
        {
            //Supress the popup if popup is not triggered by clicking the WhatisThisToolStripMenuItem
            if (_isToolTipClicked)
            {
                // Lets one popup through after the "What is this" item sets the flag; any other
                // popup is cancelled.
                _isToolTipClicked = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles KeyDown Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_KeyDown(object sender, KeyEventArgs e)  
        {
            // The + key opens a buy form and the - key a sell form through the main controller,
            // except while modifying. On OFSNSE the key is suppressed without opening anything.
            if (e.KeyCode == Keys.Add && !(_action).Equals(EltaDor.Utility.Enums.Action.MODIFY))
            {
                if (!this.cboExchange.Text.Equals("OFSNSE"))
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                }
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Subtract && !(_action).Equals(EltaDor.Utility.Enums.Action.MODIFY))
            {
                // In the price box of a SPREAD view (field 381), the minus key passes through so a
                // negative price can be typed. The choice is kept in the static
                // CommonUtility.isAllowNegative, which is left set after this handler.
                if (_orderEntryView.GetValue(381).ToString().Equals("SPREAD") && txtPrice.Focused)
                {
                    CommonUtility.isAllowNegative = true;
                }
                else
                {
                    CommonUtility.isAllowNegative = false;
                }

                if (!CommonUtility.isAllowNegative)
                {
                    if (!this.cboExchange.Text.Equals("OFSNSE"))
                    {
                        EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                    }
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                try
                {
                    // Escape hides the form instead of closing it. The timer is stopped only for
                    // BSE or NSE, the trailing stop loss controls are reset,
                    // ConfigurationService.isCloseForm is set and the symbol is cleared.
                    if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE"))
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
                txtSymbol.Text = "";
            }

            // After any key, unless a confirmation is pending, the side caption is applied again.
            if (!btnSubmit.Text.Equals("Ctrl") && btnSubmit.Visible && _buyOrSell == Enums.BuyOrSellType.BUY) 
            {
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";

            }

            if (!btnSubmit.Text.Equals("Ctrl") && btnSubmit.Visible && _buyOrSell == Enums.BuyOrSellType.SELL) 
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";

            }
        }

        /// <summary>
        /// Fixes memory leak for the given Order EntryView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Nothing is released when the view is null. Timer errors are swallowed so the view is
            // still disposed.
            if (_orderEntryView != null)
            {
                try
                {
                    // The timer is released whatever the exchange now shows: it may have been
                    // started for BSE or NSE before the user switched to another exchange.
                    tmr.Enabled = false;
                    tmr.Stop();
                    // Removing with a new delegate works because delegates for the same method and
                    // target compare equal, so the handler added in Load is the one taken off.
                    tmr.Elapsed -= new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);
                    tmr.Dispose();
                }
                catch
                {

                }

                _orderEntryView.Dispose();
            }
        }
        #endregion

        private void cboDerOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboCpBroker_Leave(object sender, EventArgs e)
        {
            try
            {
                // A broker box left with no selection falls back to its last item. For example,
                // with 3 items and none chosen, index 2 is selected; an empty list gives -1 and
                // stays unselected.
                if (((ComboBox)sender).SelectedIndex.Equals(-1))
                {
                    ((ComboBox)sender).SelectedIndex = ((ComboBox)sender).Items.Count-1;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Focus depends on the first data row. When field 169 checks as "String" or "Integer", an
        /// empty field 662 sends focus to the symbol box and a filled one selects all of the
        /// quantity; any other type leaves focus as it was. If anything throws, for instance on a
        /// null field 662, the quantity box gets focus.
        /// </summary>
        private void SelectTotalQty()
        {
            try
            {

                if (CommonUtility.CheckType(((TradingObject[])(_data))[0].Data[169])
                    .Equals("String"))
                {
                    if (string.IsNullOrEmpty(((TradingObject[])(_data))[0].Data[662].ToString()))
                    {
                        this.ActiveControl = txtSymbol;
                        txtSymbol.Focus();
                    }
                    else
                    {
                        this.ActiveControl = txtTotalQty;
                        txtTotalQty.SelectAll();
                    }
                }
                else if (CommonUtility.CheckType(((TradingObject[])(_data))[0].Data[169])
                    .Equals("Integer"))
                {
                    if (string.IsNullOrEmpty(((TradingObject[])(_data))[0].Data[662].ToString()))
                    {
                        this.ActiveControl = txtSymbol;
                        txtSymbol.Focus();
                    }
                    else 
                    {
                        this.ActiveControl = txtTotalQty;
                        txtTotalQty.SelectAll();
                    }
                }
            }
            catch
            {
                txtTotalQty.Focus();
                txtTotalQty.SelectAll();
            }
        }

        #region Methods

        /// <summary>
        ///  Sets the form caption and the accept button
        /// </summary>
        /// <param name="ordertype"></param>
        private void ToggleBetweenOrders(Enums.OrderEntryType ordertype)
        {
            // Because the OrderEntryType setter calls this method, any other title must be set
            // after that assignment. AcceptButton makes Enter act as a click on btnSubmit.
            this.Text = "Order Entry";
            AcceptButton = btnSubmit;
        }

        private void RegisterTextBoxKeyPress()
        {
            // Code and quantity boxes get the numeric key filter, and price-style boxes get the
            // price filter plus the view's price KeyDown handler. The two quantity boxes also get
            // the view's quantity KeyDown handler.
            txtCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtDisQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtTrigPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);

            txtTrigPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            
            txtDisQty.KeyDown+= new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            txtTotalQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);

            txtMpLoPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtMpLoPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);

            txtLTPChange.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtLTPChange.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
        }

        #endregion Methods
        #region Symbol Fields
        /// <summary>
        /// Filled on the ADDORDER path of Load: TmExchange, TmSymbol and TmSeries come from view
        /// fields 164, 167 and 168, and NSESymbol or BSESymbol takes TmSymbol depending on the
        /// checked exchange.
        /// </summary>
        private string TmExchange = string.Empty;
        private string TmSymbol = string.Empty;
        private string NSESymbol = string.Empty;
        private string BSESymbol = string.Empty;
        private string TmSeries = string.Empty;
        /// <summary>
        /// Reset at the start of each Load and set only from a non-empty view field 20050.
        /// </summary>
        private string ISINCode = string.Empty;
        private string BestPriceExecution = string.Empty;
        private string Exch2 = string.Empty;
        private object _lockobj = new object();
        #endregion
    }
}
