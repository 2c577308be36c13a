/*
 * Drives one buy or sell order window. The constructor fixes the side, colours and action from the
 * caller's row data, and the Load handler builds the data-entry view, then fills and focuses
 * controls, sets up the exchange price panel and may start a timer. Values typed into the controls
 * are held in _orderEntryView. That view runs the validation rules, and SubmitButton_Click reads
 * it back before SubMitOrder places the order. Submission can be two-step: a first click validates
 * and relabels the button "Ctrl", a second click or the Ctrl key submits, and leaving the button
 * resets it. Context-menu handlers toggle the title bar, the status bar, always-on-top and
 * attachment to the MDI main window, and they use a "[OutSide]" title prefix to mark a detached
 * form.
 */
#region Using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using SysToolTip = System.Windows.Forms.ToolTip;
#endregion
namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Dealing with Equity and Derivative Order Entry.
    /// </summary>
    public partial class OrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region MemberDeclaration
        /// <summary>
        /// Compared by its enum name, not its value, against "CONFIRM" and against the name of
        /// Commands.MODIFYORDERBOOK, so only the spelling of the enum member matters for those
        /// checks.
        /// </summary>
        private EltaDor.Utility.Enums.Action _action;
        /// <summary>
        /// The side actually used by the form. It can differ from the constructor argument, because
        /// an auction row passed as BUY is forced to SELL.
        /// </summary>
        private BuyOrSellType _buyOrSell;
        /// <summary>
        /// Set to "BUY" or "SELL" in Load only when the submit button is visible.
        /// SubmitButton_Leave uses it to put that caption back after the button showed "Ctrl".
        /// </summary>
        private string BuySellCaption = string.Empty;
        /// <summary>
        /// Holds the caller's row as passed in. Wherever it is read, it is cast to TradingObject[]
        /// and element 0 is used, so a non-null value must be such an array with at least one
        /// element.
        /// </summary>
        private object _data;
        private bool _isLoadIngFromWorkSpace;
        private bool _isToolTipClicked;
        private string ExchScrip = string.Empty;
        /// <summary>
        /// Prefix for error-log entries, so that a logged failure names this class and the method
        /// appended after it.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.OrderEntry";
        private string _orderid = string.Empty;
        private string _sender;
        private OrderEntryType _orderEntryType;
        /// <summary>
        /// The data-entry view behind the form's controls. It is read and written through integer
        /// field indexes taken from OrderEntryFields, BoFields and CurrencyFields, so all of these
        /// enums index the same value store.
        /// </summary>
        private DataEntryView _orderEntryView;
        private string _Scrip = string.Empty;
        private string _Series = string.Empty;
        private string _tradingaccount = string.Empty;
        private string _client = string.Empty;
        private bool IsPricetab;
        private bool IsClienttab;
        private bool IsDisQtytab;
        private int _Qty;
        private decimal _Price;
        public string Action = string.Empty;
        /// <summary>
        /// TmExchange, TmSymbol and TmSeries are copied from the view in Load, and only when the
        /// view's MESSAGE field is "ADDORDER".
        /// </summary>
        private string TmExchange = string.Empty;
        private string TmSymbol = string.Empty;
        /// <summary>
        /// Only one of NSESymbol and BSESymbol is filled in Load, chosen by whether rdbNSE is
        /// checked at that moment.
        /// </summary>
        private string NSESymbol = string.Empty;
        private string BSESymbol = string.Empty;
        private string TmSeries = string.Empty;
        private string ISINCode = string.Empty;
        /// <summary>
        /// Created in Load with a 1000 ms interval. Its Elapsed event, like every
        /// System.Timers.Timer event, is raised on a thread-pool thread and not on the UI thread.
        /// </summary>
        private System.Timers.Timer tmr;
        private bool AddScripFromSecurityToolBar;
        private ExternalFields ElementObject;
        /// <summary>
        /// Set to true in Load just before the timer may be started for a non-empty symbol.
        /// </summary>
        private bool getdpr;
        private bool istimmerrunning;
        private object _lockMarginReq = new object(); private string _marginReqUrlData = string.Empty;
        private string BestPriceExecution = string.Empty;
        private bool _pricechange;
        /// <summary>
        /// When not empty, SubmitButton_Click shows it in a Yes/No prompt before it goes on, and it
        /// clears the text once the user answers Yes.
        /// </summary>
        private string TGAMessage = string.Empty;
        /// <summary>
        /// Reset to empty at the start of Load, so no value survives from an earlier load of the
        /// same form instance.
        /// </summary>
        private string Exch2 = string.Empty;
        private object _lockobj = new object();
        #endregion

        #region Controls
        private IContainer components;
        private SysToolTip whatisthistip;
        private SysToolTip FastOrder;
        private ToolStripMenuItem whatIsToolStripMenuItem;
        private ToolStripMenuItem submitOrderToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem titleBarToolStripMenuItem1;
        private ToolStripMenuItem customizeToolStripMenuItem;
        private ContextMenuStrip cxtMenuFastOrder;
        private ToolStripMenuItem titleBarToolStripMenuItem2;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripMenuItem labelOnToolStripMenuItem;
        private ToolStripMenuItem customizeToolStripMenuItem1;
        private ContextMenuStrip cxtMenuOrder;
        private ToolStripMenuItem OutInsideOrderForm;
        private RichTextBox toolStripOrderStatusLabel;
        private Panel EquityOrderEntryPanel;
        private CheckBox chkCutOffAllowed;
        private Button btnMarginReq;
        private Label label1;
        private Label lblPriceFactor;
        private Label lblMinQty;
        private Label lblInstName;
        private TextBox txtInstName;
        private CheckBox chkProfitPrice;
        private Label lblProductType;
        private ComboBox cboProductType;
        private ComboBox cboCpBroker;
        private Label label3;
        private ComboBox cboType;
        private Label lblCategory;
        private ComboBox cboCategory;
        private Label lblDelvType;
        private Label lblDisQty;
        private Label lblPro;
        private TextBox txtPrice;
        private Label lblCpBroker;
        private Label lblTrigPrice;
        private Label lblValidity;
        private Label lblUserRemarks;
        private TextBox txtUserRemarks;
        private Button btnSubmit;
        private TextBox txtDisQty;
        private Button btnClear;
        private ComboBox cboValidity;
        private TextBox txtCpBroker;
        private ComboBox cboDelvType;
        private TextBox txtTrigPrice;
        private Label lblTotalQty;
        private Label lblClient;
        private Label lblCode;
        private Label lblSymbol;
        private Label lblPrice;
        private Label lblSeries;
        private ComboBox cboExchange;
        private TextBox txtCode;
        private TextBox txtClient;
        private Label lblOrderBuySell;
        private ComboBox cboProCli;
        private TextBox txtTotalQty;
        private TextBox txtSeries;
        private TextBox txtSymbol;
        private ComboBox cboOrderType;
        private Label lblMpLoPrice;
        private TextBox txtMpLoPrice;
        private Label lblAucNo;
        private TextBox txtAucNo;
        private Label lblOrderDateOrDay;
        private DateTimePicker dtpOrderDateOrDay;
        private Label lbldpr;
        private Label lblDayHighLow;
        private GroupBox grpTrailingSL;
        private CheckBox chkTrailingSL;
        private Label lblLTPUPDown;
        private Label lblIndicator;
        private TextBox txtModifyTriggerPrice;
        private Label lblTriggerPrice;
        private TextBox txtLTPChange;
        private Label lblLTPChange;
        private TextBox txt1stOrderPrice;
        private Label lblIstOrderPrice;
        private Label lblSmartStopLoss;
        private Label lblMarket;
        private RadioButton rdbNSE;
        private RadioButton rdbBSE;
        private Label lblNSE;
        private Label lblBSE;
        private Panel pnlCombinedPrice;
        private RadioButton rdbOFSNSE;
        private Label lblOFSNSE;
        private ComboBox cboEquityExch;
        #endregion

        #region Properties

        /// <summary>
        /// Set to true, if form is loading from WorkSpace
        /// </summary>
        private bool IsLoadIngFromWorkSpace
        {
            // Read in Load: when true, IntializeView is skipped, so the view is not built from the
            // constructor arguments.
            get
            {
                return _isLoadIngFromWorkSpace;
            }
            set
            {
                _isLoadIngFromWorkSpace = value;
            }
        }

        /// <summary>
        /// Set OrderEntry Data
        /// </summary>
        private OrderEntryType OrderEntryType
        {
            get
            {
                return _orderEntryType;
            }
            // Setting this property also calls ToggleBetweenOrders with the new value, so the
            // controls must already exist. The constructor therefore assigns it only after
            // InitializeComponent.
            set
            {
                _orderEntryType = value;
                ToggleBetweenOrders(_orderEntryType);
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Construtor of Order Entry Class, 
        /// which take following  argument (BuyOrSellType, OrderEntryType, Action, Object, String)
        /// </summary>
        /// <param name="buyOrSell">BuyOrSellType: Buy/Sell Order Entry</param>
        /// <param name="orderEntryType">OrderEntryType: ordertype(Equity/Derivatives)</param>
        /// <param name="action">Action: Like Confirm, Modify Order etc.</param>
        /// <param name="data">Object: Contains all row data</param>
        /// <param name="sender">String: Denotes, sender of this call</param>
        public OrderEntry()
            : this(BuyOrSellType.BUY, OrderEntryType.NEWORDER, EltaDor.Utility.Enums.Action.ADDORDER, null, null)
        {
        }

        public OrderEntry(BuyOrSellType buyOrSell, OrderEntryType orderEntryType, EltaDor.Utility.Enums.Action action, object data, string sender)
        {
            // InitializeComponent must run first, because every later step in this constructor
            // touches designer-created controls.
            InitializeComponent();
            applyLayout(orderEntryType.ToString());
            applyFont(orderEntryType.ToString());
            // For an explicit SELL, isSell, the side field, the colour scheme and the dark-red
            // panel are set together. All four must agree, because later code reads _buyOrSell and
            // isSell separately.
            if (buyOrSell.Equals(BuyOrSellType.SELL))
            {
                

                isSell = true;
                _buyOrSell = BuyOrSellType.SELL;
                applyColor(orderEntryType.ToString());
                pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
                Refresh();
            }
            else
            {
                // A BUY request on a row whose PREOPEN value is "AU(Auction)" is turned into a
                // SELL form. For example, a BUY click on an auction row still opens with sell
                // colours and _buyOrSell set to SELL.
                if (data != null && ((TradingObject[])data)[0].GetValue((int)OrderEntryFields.PREOPEN).ToString().Equals("AU(Auction)"))
                {
                    isSell = true;
                    _buyOrSell = BuyOrSellType.SELL;
                    applyColor(orderEntryType.ToString());
                    pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
                
                }
                else
                {
                    // This is a plain buy form: isSell is false and the price panel gets the blue
                    // scheme.
                    isSell = false;
                    _buyOrSell = BuyOrSellType.BUY;
                    applyColor(orderEntryType.ToString());
                    pnlCombinedPrice.BackColor = Color.FromArgb(25, 25, 125);
              
                }

                Refresh();
            }


            IsLabelOn = true;
            // This assignment goes through the property setter, so ToggleBetweenOrders runs here
            // with the requested entry type.
            OrderEntryType = orderEntryType;
            // The SELL forced above for an auction row is kept, so _buyOrSell agrees with isSell
            // and the colour.
            _buyOrSell = isSell ? BuyOrSellType.SELL : buyOrSell;
            _action = action;
            _data = data;
            _sender = sender;

            // Any failure while reading the confirm data is ignored; the date picker then keeps
            // its default. The order id is read first, so a bad date does not lose it.
            if (_action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    if (PreferencesController.IsMarginReq)
                    {
                        // The order id is kept only when margin requirement is enabled in
                        // preferences. Otherwise _orderid stays empty.
                        _orderid = Convert.ToString(((TradingObject[])data)[0].GetValue((int)OrderEntryFields.ORDERID).ToString());
                    }
                    // For a confirm of a "VTD" order, the date picker takes the row's DAY value as
                    // the order's date.
                    if (((TradingObject[])data)[0].GetValue((int)OrderEntryFields.ORDERTYPE).ToString().Equals("VTD"))
                    {
                        dtpOrderDateOrDay.Value = Convert.ToDateTime(((TradingObject[])(data))[0].GetValue((int)OrderEntryFields.DAY).ToString());
                    }
                }
                catch
                {
                }
            }
            // The caption changes to a product-modify title only for a MODIFYORDERBOOK action
            // whose DERIVATIVE field is "DELIVERY". This check reads data without a null test, so
            // data must be given with that action.
            if (_action.ToString().Equals(Commands.MODIFYORDERBOOK.ToString()) && ((TradingObject[])(data))[0].GetValue((int)OrderEntryFields.DERIVATIVE).ToString().Equals("DELIVERY"))
            {
                Text = "MODIFY PRODUCT ORDER (" + buyOrSell.ToString() + ")";
            }
        }

        #endregion
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // The "&" turns the following letter into the label's mnemonic key, so Alt plus
                // that letter moves focus to the control that comes after the label.
                lblNSE.Text = "&NSE";
                lblBSE.Text = "&BSE";
                lbldpr.Text = "";
                lblDayHighLow.Text = "";
                Exch2 = string.Empty;
                ISINCode = string.Empty;
                cboEquityExch.Visible = false;
                
                // When either condition holds, margin requirement is switched off in the shared
                // PreferencesController, not just for this form. The button is hidden, and the
                // submit and clear buttons get the tab positions that the margin button would
                // otherwise take.
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") ||
              ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR))
                {
                    PreferencesController.IsMarginReq = false;
                    btnMarginReq.Visible = false;
                    btnSubmit.TabIndex = 24;
                    btnClear.TabIndex = 25;
                }
                

            }
            catch
            {
            }
            // The timer is only created and wired here. It starts further down, and only for an
            // add order with a symbol on the BSE or NSE exchange.
            tmr = new System.Timers.Timer(1000);
            tmr.Elapsed += new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);
            // This test comes after the block above, so a preference switched off there keeps the
            // button hidden.
            if (PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
            }
            else
            {
                btnMarginReq.Visible = false;
            }
            if (!IsLoadIngFromWorkSpace)
            {
                // The view is built from the constructor's action, side and data unless the form
                // is being loaded from a workspace.
                IntializeView(_action, _buyOrSell, _data);
            }
            // Control binding and key-press registration run after the view exists, because both
            // come after IntializeView in every load that builds the view.
            OrderControlBinding();
            RegisterTextBoxKeyPress();
            // Trading source "7" relabels the margin button. The same source value also enables
            // margin analysis further down.
            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                btnMarginReq.Text = "Ord Charges";
            }        
            if (_data != null)
            {              
                // These checks run in sequence, so the last focus call wins. A row with an
                // underlying but no currency first gets focus on the code box, with the caret at
                // the end of its text, or on the symbol box. Any non-empty SOURCE then moves focus
                // on to the quantity box.
                if (!((String)((TradingObject[])_data)[0].Data[(int)CurrencyFields.UNDERLYING]).Equals("") && ((String)((TradingObject[])_data)[0].Data[(int)CurrencyFields.CURRENCY]).Equals(""))
                {
                    if (!string.IsNullOrEmpty(txtCode.Text))
                    {
                        ActiveControl = txtCode;
                        txtCode.Select(txtCode.Text.Length, 0);
                    }
                    else
                    {
                        txtSymbol.Focus();
                    }
                }

                if (!((String)((TradingObject[])_data)[0].Data[(int)BoFields.SOURCE]).Equals(""))
                {
                    txtTotalQty.Focus();
                    txtTotalQty.Select();
                }
                // An arbitrage dealer can only trade for their own client: the PRO/CLI choice is
                // forced to "CLI" with the dealer's client code, and both controls are locked.
                if (EltaDorApplication.DealerInfo.IsArbitrage)
                {
                    cboProCli.Enabled = false;
                    txtClient.Enabled = false;
                    cboProCli.Text = "CLI";
                    txtClient.Text = EltaDorApplication.DealerInfo.ClientCode;
                }

                // A row whose MESSAGE is "MODIFYTRADE" never shows the margin button, even when
                // the preference enables it.
                if (((String)((TradingObject[])_data)[0].Data[(int)OrderEntryFields.MESSAGE]).Equals("MODIFYTRADE"))
                {
                    btnMarginReq.Visible = false;
                }
            }
            // The submit caption follows _buyOrSell, not the constructor argument, so a BUY forced
            // to SELL for an auction row reads "SELL".
            if (btnSubmit.Visible && _buyOrSell == BuyOrSellType.BUY)
            {
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";
            }
            if (btnSubmit.Visible && _buyOrSell == BuyOrSellType.SELL)
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";
            }
            
             IsStatusBarEnable = true;
             IsLabelOn = true;
             CommonUtility.isSpread = false;
             
            
            cboCpBroker.Leave += new EventHandler(cboCpBroker_Leave);
            toolStripOrderStatusLabel.ForeColor = Color.Black;
            // The status bar starts with the view's order-type text, such as "New Order".
            // SubmitButton_Leave later restores this same text.
            toolStripOrderStatusLabel.Text = _orderEntryView.GetValue((int)OrderEntryFields.USERORDERTYPE).ToString();
            txtSymbol.PreviewKeyDown += new PreviewKeyDownEventHandler(txtSymbol_PreviewKeyDown);

            // For the two offer-for-sale exchanges, the cut-off checkbox appears only on a buy
            // form whose series is not "IS".
            if (cboExchange.Text.ToUpper().Trim().Equals("OFSNSE") || cboExchange.Text.ToUpper().Trim().Equals("OFSBSE"))
            {
                
                if (_buyOrSell.Equals(BuyOrSellType.BUY) && !_orderEntryView.GetValue((int)OrderEntryFields.SERIES).ToString().ToUpper().Trim().Equals("IS"))
                {
                    chkCutOffAllowed.Visible = true;
                }
            }

            if (PreferencesController.IsSmartSearchOn)
            {
                // Client auto-complete is skipped when auto-suggestion for client search is turned
                // off, when no sender form is recorded, or when the sender form reads "DPH".
                if (!PreferencesController.IsStopAutoSuggestionForClientSearch && TradingObject._senderform != null && !TradingObject._senderform.ToString().Equals("DPH"))
                {
                    LoadAutoCompleteForClient();
                }
                // Symbol auto-complete is set only for a new-order row opened with the ADDORDER
                // action, using the current exchange and instrument name.
                if (_data != null && ((TradingObject[])_data)[0].GetValue((int)OrderEntryFields.USERORDERTYPE).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.ADDORDER))
                {
                    _orderEntryView.SetAutoCompleteForSymbol((int)OrderEntryFields.SCRIP, cboExchange.Text.Trim(), txtInstName.Text.Trim());
                }
            }

            if (PreferencesController.IsMarginAnalysis)
            {
                // Margin analysis runs for trading source "7", or for a dealer whose client type
                // is "A" and who has an active client.
                if (ConfigurationService.getTradingSource().Equals("7") || ((EltaDorApplication.DealerInfo.ClientType.Equals("A")) && (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                {
                    CallMarginAnalysis();
                }
            }
            // Square-off and product-conversion orders never show the margin button. This test
            // reads the status text set above from the view.
            if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                btnMarginReq.Visible = false;
            }


            // The combined exchange price panel is hidden for OFSNSE. Among the other exchanges,
            // it is shown only when the view's MESSAGE is "ADDORDER".
            if (cboExchange.Text.Equals("OFSNSE"))
            {
                pnlCombinedPrice.Visible = false;
            }
            else
            {
                if (_orderEntryView.GetValue((int)OrderEntryFields.MESSAGE).ToString().Equals("ADDORDER"))
                {
                    pnlCombinedPrice.Visible = true;

                    if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue((int)OrderEntryFields.ISINCODE))))
                    {
                        ISINCode = Convert.ToString(_orderEntryView.GetValue((int)OrderEntryFields.ISINCODE));
                    }
                    TmSymbol = _orderEntryView.GetValue((int)OrderEntryFields.SCRIP).ToString();
                    TmSeries = _orderEntryView.GetValue((int)OrderEntryFields.SERIES).ToString();
                    TmExchange = _orderEntryView.GetValue((int)OrderEntryFields.EXCHANGE).ToString();

                    // This reads rdbNSE as it stands before the radio buttons are set below, so
                    // the symbol is filed under NSE only if that button was already checked.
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
                        getdpr = true;

                        // A 1 ms interval makes the first Elapsed event follow almost at once
                        // after Start.
                        tmr.Interval = 1;
                        // The timer is started only outside login time, only when it is not
                        // already running, and only for exchange text that is exactly "BSE" or
                        // "NSE".
                        if (!ConfigurationService._logintime)
                        {
                            if (!tmr.Enabled)
                            {
                                if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE"))
                                {
                                    tmr.Start();
                                }
                            }
                        }
                    }
                    // A symbol with no ISIN, or any auction number, is tied to its current
                    // exchange, so the other exchange's radio and label are hidden. Otherwise both
                    // stay visible and only the matching one is checked, which leaves the user
                    // free to switch exchange.
                    if ((!string.IsNullOrEmpty(txtSymbol.Text) && string.IsNullOrEmpty(ISINCode)) || !string.IsNullOrEmpty(_orderEntryView.GetValue((int)OrderEntryFields.AUCTIONNO).ToString()))
                    {
                        if ((cboExchange.Text.ToUpper().Trim().Equals("NSE")))
                        {
                            rdbNSE.Checked = true;
                            lblBSE.Visible = false;
                            rdbBSE.Visible = false;
                        }
                        else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                        {
                            rdbBSE.Checked = true;
                            lblNSE.Visible = false;
                            rdbNSE.Visible = false;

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

                    //Auction scrip
                    if (!string.IsNullOrEmpty(txtAucNo.Text))
                    {

                        // An auction order gets a darker red panel, whatever colour the side chose
                        // in the constructor.
                        pnlCombinedPrice.BackColor = Color.FromArgb(125, 0, 0);
                    }


                    // A radio button stays visible but disabled when the dealer's exchange list
                    // lacks that exchange.
                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        rdbNSE.Enabled = false;
                    }
                    if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        rdbBSE.Enabled = false;
                    }
                    // The current exchange's label is drawn white and the other yellow, so the
                    // selected market stands out on the panel.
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



                    if (cboExchange.Text.Equals("BSE"))
                    {
                        rdbBSE.Checked = true;

                    }
                    if (cboExchange.Text.Equals("NSE"))
                    {
                        rdbNSE.Checked = true;

                    }
                    // When the row carries an underlying and the order type is "New Order", scrip
                    // details for that underlying are shown in the status bar.
                    if (!string.IsNullOrEmpty(_orderEntryView.GetValue((int)CurrencyFields.UNDERLYING).ToString()) && _orderEntryView.GetValue((int)OrderEntryFields.USERORDERTYPE).ToString().Equals("New Order"))
                    {
                        DisplayScripInfoInStatusBar(_orderEntryView.GetValue((int)CurrencyFields.UNDERLYING).ToString());
                    }
                }
                else
                {
                    pnlCombinedPrice.Visible = false;
                }


            }
            if (_data != null)
            {
                // The remaining steps need the caller's row. _Scrip is taken from the view's
                // SOURCE field, not from its SCRIP field.
                SelectTotalQty();
                _Scrip = _orderEntryView.GetValue((int)BoFields.SOURCE).ToString();
                _Series = _orderEntryView.GetValue((int)OrderEntryFields.SERIES).ToString();
                // _sender must be non-null whenever data is given, because Equals is called on it
                // here. For a product conversion opened from the combined net position, a locked
                // "EQUITY" exchange box is shown and brought to the front.
                if (_sender.Equals("COMBINEDNETPOSITION") && toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    cboEquityExch.Visible = true;
                    cboEquityExch.Enabled = false;
                    cboEquityExch.Text = "EQUITY";
                    cboEquityExch.BringToFront();

                }
            }
        }


        private void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape in the symbol box closes the whole form, not just an open suggestion list.
            if (e.KeyCode.Equals(Keys.Escape))
            {

                Close();
            }
        }
        /// <summary>
        /// Load Auto Complete For Client
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                // The custom source is cleared first, so when "CLIENTALL" is missing from the
                // preloaded list or holds null, the box ends up with no suggestions at all, not
                // stale ones.
                txtClient.AutoCompleteCustomSource = null;
                string DpClient = "CLIENTALL";
                AutoCompleteStringCollection collection = null;
                if (ConfigurationService.preLoadedClientList.ContainsKey(DpClient))
                {
                    // The cast does not copy anything: the text box uses the very collection
                    // object held in the shared preloaded list.
                    collection = (AutoCompleteStringCollection)ConfigurationService.preLoadedClientList[DpClient];
                }
                if (collection != null)
                {
                    txtClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtClient.AutoCompleteCustomSource = collection;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a value that is not an AutoCompleteStringCollection, is
                // logged with this class prefix and the form goes on loading.
                ErrorLogger.HandleError(_strMessageString + ".LoadAutoCompleteForClient() ", ex);
            }
        }

        private string ReadDataURL(string URL)
        {
            // Returns the body produced by the URL call, using the application's proxy
            // credentials. Any exception yields an empty string, so a caller cannot tell a failed
            // request from an empty reply.
            string content;
            try
            { 
                DataURL dataurl = new DataURL(URL, null, EltaDorApplication.ProxyCredientials);
                content = dataurl.ExecuteUrl();

                   
                
            }
            catch
            {
                content = string.Empty;
            }
            return content;
        }

        #region "Order Placement Related Code"
        /// <summary>
        /// Capture click event and submit button, perform required validation on Data
        /// , show MessageBox and clear Controls.
        /// </summary>
        /// <param name="sender">SubmitButton</param>
        /// <param name="e"> Click event</param>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            
            
           


            try
            {
                 // A guest login is stopped before any confirmation, validation or submission.
                 if (ConfigurationService.isGuestLogin)
                {
                    CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                    return;
                }

                    DialogResult dialogResult;
                    // When No is chosen, the method returns with TGAMessage unchanged, so the
                    // prompt appears again on the next click. After Yes the message is cleared and
                    // is not asked again.
                    if (!string.IsNullOrEmpty(TGAMessage))
                    {
                        dialogResult = MessageBox.Show(TGAMessage + ", would you like to continue?",
                                                                 ((ConfigurationService.getTradingSource().Equals("6")) ? "EltaDor" : "Market Pulse"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dialogResult.Equals(DialogResult.No))
                            return;
                        TGAMessage = string.Empty;
                    }

                    bool IsOpenClientMap = false;

                    bool isCtrlCaptionRequired = true;
                    string strExchange = string.Empty;

                    // When the exchange box is hidden, strExchange stays empty, matches neither
                    // enum name, and the two-step "Ctrl" confirmation stays on by default.
                    if (cboExchange.Visible)
                    {
                        strExchange = cboExchange.Text;
                    }


                    // The exchange text is compared with the enum member names, so only an
                    // exchange named exactly like NSEEQ or BSEEQ reads its own preference.
                    if (strExchange.Equals(((ExchangeList)(int)ExchangeList.NSEEQ).ToString()))
                    {
                        isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForNSEEQ;
                    }
                    else if (strExchange.Equals(((ExchangeList)(int)ExchangeList.BSEEQ).ToString()))
                    {
                        isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForBSEEQ;
                    }

                    // Trailing stop-loss values are written into the view before any validation
                    // path. A hidden or unchecked box counts as false, and empty points are stored
                    // as "0".
                    _orderEntryView.SetKeyValues((int)OrderEntryFields.IsTrailingStopLoss, chkTrailingSL.Visible ? chkTrailingSL.Checked : false);
                    _orderEntryView.SetKeyValues((int)OrderEntryFields.TrailingStopLossPts, string.IsNullOrEmpty(txtLTPChange.Text) ? "0" : txtLTPChange.Text);

                    if (isCtrlCaptionRequired)
                    {
                        // This is the second stage: the button already reads "Ctrl" from an
                        // earlier successful validation, so the order goes straight to
                        // SubMitOrder.
                        if (((Button)sender).Text == "Ctrl")
                        {
                            SubMitOrder();
                        }
                        else
                        {
                            // When the client box has focus, the client map step runs first, and a
                            // false result stops the click with the caption left as it was.
                            if (txtClient.Focused)
                            {
                                IsOpenClientMap = openClientMap(sender, e, isCtrlCaptionRequired);
                                if (IsOpenClientMap)
                                    ((Button)sender).Focus();
                                else
                                    return;
                            }
                            else
                                ((Button)sender).Focus();

                            // This is the first stage: only a successful rule run arms the button
                            // as "Ctrl". A failed run leaves the caption alone, so the next click
                            // validates again.
                            if (_orderEntryView.RunRulesSuccessFully())
                                ((Button)sender).Text = "Ctrl";


                        }
                    }
                    else
                    {
                        // Without the two-step preference, one click does the client-map step,
                        // moves selection, validates and submits.
                        if (txtClient.Focused)
                        {
                            IsOpenClientMap = openClientMap(sender, e, isCtrlCaptionRequired);
                            if (IsOpenClientMap)
                                ((Button)sender).Focus();
                            else
                                return;
                        }
                        else
                            ((Button)sender).Focus();

                this.Select(true, true);
                        if (_orderEntryView.RunRulesSuccessFully())
                        {
                            SubMitOrder();
                        }

                    }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and stack trace and goes no further, so
                // the form stays open.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SubmitButton_Click:" + ex.Message + " " + ex.StackTrace);
            }
              
        }

        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing the Ctrl key while the button is armed counts as the second click. Ctrl on
            // an unarmed button does nothing.
            if (e.KeyCode == Keys.ControlKey && ((Button)sender).Text == "Ctrl")
            {
                SubmitButton_Click(sender, new EventArgs());
            }
        }

        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // Leaving the button disarms it, so any submit after focus moved away must validate
            // again. The BUY/SELL caption, when set, replaces "Submit".
            if (((Button)sender).Text == "Ctrl")
                ((Button)sender).Text = "Submit";

            if (btnSubmit.Visible && !string.IsNullOrEmpty(BuySellCaption))
            {
                ((Button)sender).Text = BuySellCaption;
            }
            // The status bar goes back to the order-type text unless it currently shows scrip info
            // or a balance, which are left in place for the user.
            if (((Button)sender).Text!="Ctrl" && !toolStripOrderStatusLabel.Text.Contains(", Scrip Info :") && !toolStripOrderStatusLabel.Text.Contains("Bal.: "))
            {
                toolStripOrderStatusLabel.ForeColor = Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue((int)OrderEntryFields.USERORDERTYPE).ToString();

            }

        }

        #endregion

        /// <summary>
        /// Clear all controls
        /// </summary>
        /// <param name="sender">Clear button</param>
        /// <param name="e">Click Event</param>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Clearing goes through the view, which owns the field values bound to the controls.
            _orderEntryView.Clear();
        }


        private void cxtMenuOrder_Opening(object sender, CancelEventArgs e)
        {
            // Each time the menu opens, its check marks are synced from the form's current
            // title-bar, status-bar and always-on-top state, so they cannot drift from it.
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
            if (IsStatusBarEnable)
            {
                statusBarToolStripMenuItem.Checked = true;
            }
            else
            {
                statusBarToolStripMenuItem.Checked = false;
            }
            if (AboveAll)
            {
                labelOnToolStripMenuItem.Checked = true;
            }
            else
            {
                labelOnToolStripMenuItem.Checked = false;
            }

            // A detached form carries the "[OutSide]" title prefix, and the menu offers the
            // opposite move.
            if (Text.ToString().StartsWith("[OutSide]"))
            {
                OutInsideOrderForm.Text = "Attach Order Form Inside";
            }
            else
            {
                OutInsideOrderForm.Text = "Detach Order Form Outside";
            }
        }

        private void cxtMenuOrder_Click(object sender, EventArgs e)
        {
            try
            { 
                // The action is chosen by the menu caption, which the Opening handler has just set
                // from the title prefix.
                if (OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
            {
                // Attaching makes the form an MDI child again, unless it is always-on-top. In that
                // case only the main form's TopMost is cleared and the form stays unparented.
                if (!AboveAll)
                {
                    MdiParent = MainFormController._mainForm;
                }
                else
                {
                    MainFormController._mainForm.TopMost = false;
                }
                if (Text.ToString().StartsWith("[OutSide]"))
                {
                    // Only the first "[OutSide]" occurrence is removed. For example, "[OutSide]
                    // BUY ORDER" becomes "BUY ORDER".
                    Regex regex = new Regex(@"\[OutSide\]");
                    Text = regex.Replace(Text, "", 1).Trim();
                    OutInsideOrderForm.Text = "Detach Order Form Outside";
                  
                }
                   
            }
            else if (OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
            {
                // Detaching removes the MDI parent and adds the prefix once. The prefix is skipped
                // when it is already there, so repeated detaches do not stack it.
                MdiParent = null;
                if (!Text.ToString().StartsWith("[OutSide]"))
                {

                    Text = "[OutSide] " + Text.Trim();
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

        private void whatIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The tooltip behaviour itself depends on code that reads
            // _isToolTipClicked.
            _isToolTipClicked = true;
        }

        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Hiding the title bar removes the whole border. Showing it again always restores a
            // fixed single border, whatever border the form had before.
            if (TitleBar)
            {
                FormBorderStyle = FormBorderStyle.None;
                TitleBar = false;
                titleBarToolStripMenuItem1.Checked = false;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.FixedSingle;
                TitleBar = true;
                titleBarToolStripMenuItem1.Checked = true;
            }
        }

        private void submitOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes straight to SubMitOrder after moving selection, without the guest check,
            // message prompt, client-map or two-step caption steps of SubmitButton_Click.
            this.Select(true, true); 
            SubMitOrder();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
       
            // The customize dialog is keyed by the entry type's name, the same key that the
            // constructor passes to the layout and font loaders.
            CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag, the label's visibility and the check mark are flipped together, so the
            // Opening handler sees a consistent state.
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

        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning always-on-top on hides the form, takes it out of the MDI parent and shows it
            // again as a form owned by the main window. An owned form stays above its owner, and
            // it is kept off the taskbar.
            if (!AboveAll)
            {
                AboveAll = true;
                labelOnToolStripMenuItem.Checked = true;
                
            

                Visible = false;

                ShowInTaskbar = false;
                MdiParent = null;
                Show(MainFormController._mainForm);
                BringToFront();
                MainFormController._mainForm.TopMost = false;
               
            }
            else
            {
                // Turning it off closes this window and asks the main controller to open a new buy
                // or sell form through the matching menu name. The values in this window are not
                // passed on by this call.
                AboveAll = false;
                labelOnToolStripMenuItem.Checked = false;
                Close();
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
    }
}
