/*
 * A combined order-entry screen: a buy or sell order ticket sits above a tab control that hosts
 * market depth, order book, trades, margin, DP holdings, net position and message-log forms. The
 * constructor sets buy or sell colours and stores the action, the TradingObject row array and the
 * sender. Load then prefills and focuses the ticket fields from that row, wires the report tabs,
 * and may start a timer for the current symbol. Tab and Shift+Tab cycle the report pages.
 * Submitting runs the view's rules and, if a per-exchange preference asks for it, needs a second
 * click on a button relabelled "Ctrl".
 */
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderEntryClientActivity : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        /// <summary>
        /// Prefix put in front of method names when errors are passed to ErrorLogger.HandleError.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.OrderEntryClientActivity";
        /// <summary>
        /// Filled only on the CONFIRM path in the constructor, and only while the
        /// margin-requirement preference is on.
        /// </summary>
        private string _orderid = string.Empty;
        private string _Scrip = string.Empty;
        private string _Series = string.Empty;
        private string _tradingaccount = string.Empty;
        private string _client = string.Empty;
        /// <summary>
        /// Public string that is separate from _action, which holds the Action enum passed to the
        /// constructor.
        /// </summary>
        public string Action = string.Empty;
        private Action _action;
        private BuyOrSellType _buyOrSell;
        private object _data;
        private bool _isLoadIngFromWorkSpace;
        private bool _isToolTipClicked;
        private string _sender;
        private EltaDor.Utility.Enums.OrderEntryType _orderEntryType;
        private DataEntryView _orderEntryView;
        private bool IsPricetab;
        private bool IsClienttab;
        private bool IsDisQtytab;
        private int _Qty;
        private decimal _Price;
        private string BuySellCaption = string.Empty;

        /// <summary>
        /// Each report form is built with the field initialisers, before the constructor body runs.
        /// LoadReports docks them into the tab pages during Load.
        /// </summary>
        private OrdersBookForm objOrdersBookForm = new OrdersBookForm("1=2", true);
        private TradesForm objTradesForm = new TradesForm("1=2", true);
        private ClientMarginReportForm objClientMarginReportForm = new ClientMarginReportForm("1=2", true);
        private DPHoldingReport objDPHoldingReport = new DPHoldingReport("1=2", true);
        private NetPositionIntegratedForm objNetPositionIntegratedForm = new NetPositionIntegratedForm("1=2", "ClientDashboard");
        private EltaDor.UI.Forms.Market.CombinedMarketDepth objCombinedDepth = new CombinedMarketDepth("Dashboard", true);
        private MessageLog objMessageLog = new MessageLog("1=2", true);
        /// <summary>
        /// Created in OrderFormLoad, not here, so it is null until Load has run.
        /// </summary>
        private System.Timers.Timer tmr;
        private bool AddScripFromSecurityToolBar;
        private ExternalFields ElementObject;
        private string ExchScrip = string.Empty;
        private string TmExchange = string.Empty;
        /// <summary>
        /// TmSymbol, TmSeries and TmExchange are taken from the order view in the ADDORDER branch
        /// of OrderFormLoad. A non-empty TmSymbol is what makes Load call FetchAllDetail.
        /// </summary>
        private string TmSymbol = string.Empty;
        private string NSESymbol = string.Empty;
        private string BSESymbol = string.Empty;
        private string TmSeries = string.Empty;
        private string ISINCode = string.Empty;
        private string BestPriceExecution = string.Empty;
        private object _lockMarginReq = new object();
        private string _marginReqUrlData = string.Empty;
        /// <summary>
        /// Set to true in the ADDORDER branch just before the timer is made to fire almost at once.
        /// </summary>
        private bool getdpr;
        private string Exch2 = string.Empty;
        private bool istimmerrunning;
        private object _lockobj = new object();
        private bool _pricechange;
        private string client = string.Empty;

        /// <summary>
        /// When true, OrderFormLoad skips IntializeView, so the ticket is not initialised from
        /// _action, _buyOrSell and _data.
        /// </summary>
        private bool IsLoadIngFromWorkSpace
        {
            get
            {
                return this._isLoadIngFromWorkSpace;
            }
            set
            {
                this._isLoadIngFromWorkSpace = value;
            }
        }

        /// <summary>
        /// Every assignment calls ToggleBetweenOrders, even when the value is unchanged.
        /// </summary>
        private EltaDor.Utility.Enums.OrderEntryType OrderEntryType
        {
            get
            {
                return this._orderEntryType;
            }
            set
            {
                this._orderEntryType = value;
                this.ToggleBetweenOrders(this._orderEntryType);
            }
        }

        /// <summary>
        /// Designer-created components and controls, set up by InitializeComponent as the first
        /// step of the constructor.
        /// </summary>
        private IContainer components;
        private ToolTip whatisthistip;
        private ToolTip FastOrder;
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
        private Panel pnlLower;
        /// <summary>
        /// Its pages already exist; LoadReports only puts one borderless form inside each page.
        /// </summary>
        private TabControlAdv tabControlAdvReports;
        private TabPageAdv tabPageAdvReportOrder;
        private TabPageAdv tabPageAdvReportNetPosition;
        private TabPageAdv tabPageAdvReportTrade;
        private TabPageAdv tabPageAdvReportMargin;
        private TabPageAdv tabPageAdvDPHolding;
        private TabPageAdv tabPageAdvReportMessage;
        private TabPageAdv tabPageAdvCombinedMarketDepth;
        private Panel pnlBuySell;
        private RadioButton rdbSell;
        private RadioButton rdbBuy;

        /// <summary>
        /// Opens a new equity buy order with no row data and a null sender. With _data null,
        /// OrderFormLoad skips every step that reads the row or the sender.
        /// </summary>
        public OrderEntryClientActivity()
            : this(BuyOrSellType.Buy, EltaDor.Utility.Enums.OrderEntryType.EquityNormal, EltaDor.Utility.Enums.Action.New, (object)null, (string)null)
        {
        }

        /// <summary>
        /// Sets layout, font and buy or sell colours first, then the entry type, then stores the
        /// action, data and sender. Prefilling for a confirmation and the modify-product title come
        /// last. data is read as a TradingObject array, and only its first element is used.
        /// </summary>
        public OrderEntryClientActivity(BuyOrSellType buyOrSell, EltaDor.Utility.Enums.OrderEntryType orderEntryType, Action action, object data, string sender)
        {
            this.InitializeComponent();
            this.applyLayout("OrderEntryClientActivity");
            // _orderEntryType is still its default here because OrderEntryType is only assigned
            // further down, so the font is taken from the entry type passed in.
            this.applyFont(orderEntryType.ToString());
            // Sell gets a dark red combined-price panel (125,25,25) and buy gets a dark blue one
            // (25,25,125). applyColor receives the entry type name in both cases.
            if (buyOrSell.Equals(BuyOrSellType.Sell))
            {
                isSell = true;
                this._buyOrSell = BuyOrSellType.Sell;
                this.applyColor(orderEntryType.ToString());
                this.pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
                this.Refresh();
            }
            else
            {
                // A buy request whose first row has "AU(Auction)" under key 916 is turned into a
                // sell, with sell colours. With null data this check is skipped and the order
                // stays a buy.
                if (data != null && ((TradingObject[])data)[0].GetValue(916).ToString().Equals("AU(Auction)"))
                {
                    isSell = true;
                    this._buyOrSell = BuyOrSellType.Sell;
                    this.applyColor(orderEntryType.ToString());
                    this.pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
                }
                else
                {
                    isSell = false;
                    this._buyOrSell = BuyOrSellType.Buy;
                    this.applyColor(orderEntryType.ToString());
                    this.pnlCombinedPrice.BackColor = Color.FromArgb(25, 25, 125);
                }
                this.Refresh();
            }
            this.IsLabelOn = true;
            // Assigning through the property runs ToggleBetweenOrders. At this point _action,
            // _data and _sender still hold their defaults, because they are stored only on the
            // lines after.
            this.OrderEntryType = orderEntryType;
            // The sell forced above for auction rows is kept, so _buyOrSell agrees with isSell
            // and the colours.
            this._buyOrSell = isSell ? BuyOrSellType.Sell : buyOrSell;
            this._action = action;
            this._data = data;
            this._sender = sender;
            // Compared by name, so this only matches an Action member whose ToString is exactly
            // "CONFIRM". Any exception from missing data or an unparsable date is swallowed and
            // the form opens without a prefilled date. The order id is read first, so a bad date
            // does not lose it.
            if (action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    // The order id under key 629 is kept only while the margin-requirement
                    // preference is on.
                    if (PreferencesController.IsMarginReq)
                        this._orderid = Convert.ToString(((TradingObject[])data)[0].GetValue(629).ToString());
                    // The date picker is prefilled from key 324 only when key 183 holds exactly
                    // "VTD".
                    if (((TradingObject[])data)[0].GetValue(183).ToString().Equals("VTD"))
                        this.dtpOrderDateOrDay.Value = Convert.ToDateTime(((TradingObject[])data)[0].GetValue(324).ToString());
                }
                catch
                {
                }
            }
            // Compared by name against Commands.Modify. The title shows the buyOrSell argument,
            // not the possibly adjusted _buyOrSell.
            if (action.ToString().Equals(EltaDor.Utility.Enums.Commands.Modify.ToString()) && ((TradingObject[])data)[0].GetValue(626).ToString().Equals("DELIVERY"))
                this.Text = "MODIFY PRODUCT ORDER (" + buyOrSell.ToString() + ")";

        }

        /// <summary>
        /// Report tab handlers are wired before the reports are loaded, and symbol details are
        /// fetched last so that the order fields and tabs exist when FetchAllDetail runs. Any
        /// failure is logged and shown to the user.
        /// </summary>
        private void OrderEntryClientActivity_Load(object sender, EventArgs e)
        {
            try
            {
                this.tabControlAdvReports.SelectedIndexChanged += new EventHandler(this.tabControlAdvReports_SelectedIndexChanged);
                this.tabControlAdvReports.Enter += new EventHandler(this.tabControlAdvReports_Enter);
                this.tabControlAdvReports.KeyDown += new KeyEventHandler(this.tabControlAdvReports_KeyDown);
                this.tabControlAdvReports.PreviewKeyDown += new PreviewKeyDownEventHandler(this.tabControlAdvReports_PreviewKeyDown);
                this.OrderFormLoad();
                this.LoadReports();
                // TmSymbol is set only in the ADDORDER branch of OrderFormLoad, so for any other
                // kind of order this fetch is skipped.
                if (!string.IsNullOrEmpty(this.TmSymbol))
                    this.FetchAllDetail("Symbol");
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("OrderEntryClientActivity_Load:" + ex.Message + " " + ex.StackTrace);
                CommonUtility.ShowMessage("Unable to load the order form: " + ex.Message);
            }
        }

        /// <summary>
        /// Fills the pages in this order: depth, orders, trades, margin, DP holdings, net position,
        /// messages. The margin, DP holding and net position forms have their title bars turned off
        /// before they are added.
        /// </summary>
        private void LoadReports()
        {
            this.AddReportInTab(this.tabPageAdvCombinedMarketDepth, (Form)this.objCombinedDepth);
            this.AddReportInTab(this.tabPageAdvReportOrder, (Form)this.objOrdersBookForm);
            this.AddReportInTab(this.tabPageAdvReportTrade, (Form)this.objTradesForm);
            this.objClientMarginReportForm.TitleBar = false;
            this.AddReportInTab(this.tabPageAdvReportMargin, (Form)this.objClientMarginReportForm);
            this.objDPHoldingReport.TitleBar = false;
            this.AddReportInTab(this.tabPageAdvDPHolding, (Form)this.objDPHoldingReport);
            this.objNetPositionIntegratedForm.TitleBar = false;
            this.AddReportInTab(this.tabPageAdvReportNetPosition, (Form)this.objNetPositionIntegratedForm);
            this.AddReportInTab(this.tabPageAdvReportMessage, (Form)this.objMessageLog);
        }

        /// <summary>
        /// TopLevel must be false before a Form can go into another control's Controls collection;
        /// WinForms rejects a top-level form there. Show is still needed, because a child form
        /// stays hidden until shown.
        /// </summary>
        private void AddReportInTab(TabPageAdv tbp, Form frm)
        {
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.TopLevel = false;
            frm.Dock = DockStyle.Fill;
            tbp.Controls.Add((Control)frm);
            frm.Show();
        }

        private void OrderFormLoad()
        {
            // Any exception in this first block is swallowed, and loading goes on with whatever
            // part of the reset already happened.
            try
            {
                this.lblNSE.Text = "&NSE";
                this.lblBSE.Text = "&BSE";
                this.lbldpr.Text =string.Empty;
                this.lblDayHighLow.Text=string.Empty;
                this.Exch2 =string.Empty;
                this.ISINCode =string.Empty;
                this.cboEquityExch.Visible = false;
                // When the assembly version starts with the given prefix, or the member id equals
                // the configured company constant, margin requirement is switched off. This writes
                // the static preference, so every later reader of IsMarginReq sees false. Submit
                // and Clear then take tab indexes 24 and 25.
                if (Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") || ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR))
                {
                    PreferencesController.IsMarginReq = false;
                    this.btnMarginReq.Visible = false;
                    this.btnSubmit.TabIndex = 24;
                    this.btnClear.TabIndex = 25;
                }
            }
            catch
            {
            }
            // The timer's Elapsed handler runs on a thread-pool thread, because no synchronising
            // object is set. The timer is only started later, in the ADDORDER branch.
            this.tmr = new System.Timers.Timer(1000.0);
            this.tmr.Elapsed += new ElapsedEventHandler(this.GetLTPInfofromServiceServer_Timer);
            if (PreferencesController.IsMarginReq)
                this.btnMarginReq.Visible = true;
            else
                this.btnMarginReq.Visible = false;
            // The view is initialised first, then bound to the controls, then key-press handlers
            // are registered.
            if (!this.IsLoadIngFromWorkSpace)
                this.IntializeView(this._action, this._buyOrSell, this._data);
            this.OrderControlBinding();
            this.RegisterTextBoxKeyPress();
            if (ConfigurationService.getTradingSource().Equals("7"))
                this.btnMarginReq.Text = "Ord Charges";
            // The remaining steps read the first row's Data dictionary by integer key. Each key
            // read here is cast to string, so it has to be present and hold a string.
            if (this._data != null)
            {
                // Key 166 set with key 167 empty focuses the code box, with the caret placed after
                // its text, or the symbol box if the code is empty.
                if (!((string)((Dictionary<int, object>)((TradingObject[])this._data)[0].Data)[166]).Equals(string.Empty) && ((string)((Dictionary<int, object>)((TradingObject[])this._data)[0].Data)[167]).Equals(string.Empty))
                {
                    if (!string.IsNullOrEmpty(this.txtCode.Text))
                    {
                        this.ActiveControl = (Control)this.txtCode;
                        this.txtCode.Select(this.txtCode.Text.Length, 0);
                    }
                    else
                        this.txtSymbol.Focus();
                }
                // Runs after the focus step above, so a non-empty key 662 moves focus to total
                // quantity instead.
                if (!((string)((Dictionary<int, object>)((TradingObject[])this._data)[0].Data)[662]).Equals(string.Empty))
                {
                    this.txtTotalQty.Focus();
                    this.txtTotalQty.Select();
                }
                // An arbitrage dealer is locked to CLI and to the dealer's own client code, with
                // both controls disabled.
                if (EltaDorApplication.DealerInfo.IsArbitrage)
                {
                    this.cboProCli.Enabled = false;
                    this.txtClient.Enabled = false;
                    this.cboProCli.Text = "CLI";
                    this.txtClient.Text = EltaDorApplication.DealerInfo.ClientCode;
                }
                if (((string)((Dictionary<int, object>)((TradingObject[])this._data)[0].Data)[632]).Equals("MODIFYTRADE"))
                    this.btnMarginReq.Visible = false;
            }
            // Submit caption and BuySellCaption follow _buyOrSell, which for an auction row is
            // the sell forced in the constructor.
            if (this.btnSubmit.Visible && this._buyOrSell == BuyOrSellType.Buy)
            {
                this.btnSubmit.Text = "BUY";
                this.BuySellCaption = "BUY";
            }
            if (this.btnSubmit.Visible && this._buyOrSell == BuyOrSellType.Sell)
            {
                this.btnSubmit.Text = "SELL";
                this.BuySellCaption = "SELL";
            }
            this.IsStatusBarEnable = true;
            this.IsLabelOn = true;
            // Resets a shared static flag that other forms can also read.
            CommonUtility.isSpread = false;
            this.cboCpBroker.Leave += new EventHandler(this.cboCpBroker_Leave);
            this.toolStripOrderStatusLabel.ForeColor = Color.Black;
            // The status text set here is matched later against "Square-Off Order" and "Product
            // Conversion" to hide the margin button and to show the equity exchange box.
            this.toolStripOrderStatusLabel.Text = this._orderEntryView.GetValue(323).ToString();
            this.txtSymbol.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtSymbol_PreviewKeyDown);
            // The cut-off checkbox appears only for OFSNSE or OFSBSE, on a buy, when series key
            // 168 is not "IS".
            if (this.cboExchange.Text.ToUpper().Trim().Equals("OFSNSE") || this.cboExchange.Text.ToUpper().Trim().Equals("OFSBSE"))
            {
                if (this._buyOrSell.Equals(BuyOrSellType.Buy) && !this._orderEntryView.GetValue(168).ToString().ToUpper().Trim().Equals("IS"))
                    this.chkCutOffAllowed.Visible = true;
            }
            if (PreferencesController.IsSmartSearchOn)
            {
                // Client suggestions load unless that preference stops them, or the static sender
                // form is null or "DPH".
                if (!PreferencesController.IsStopAutoSuggestionForClientSearch && TradingObject._senderform != null && !TradingObject._senderform.ToString().Equals("DPH"))
                    this.LoadAutoCompleteForClient();
                // Symbol suggestions are set only for a "New Order" row opened with Action.New.
                if (this._data != null && ((TradingObject[])this._data)[0].GetValue(323).ToString().Equals("New Order") && this._action.Equals(EltaDor.Utility.Enums.Action.New))
                    this._orderEntryView.SetAutoCompleteForSymbol(167, this.cboExchange.Text.Trim(), this.txtInstName.Text.Trim());
            }
            // && binds tighter than ||, so this needs the preference plus either trading source
            // "7" or a type "A" client with a non-empty active client.
            if (PreferencesController.IsMarginAnalysis && (ConfigurationService.getTradingSource().Equals("7") || EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                this.CallMarginAnalysis();
            if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || this.toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                this.btnMarginReq.Visible = false;
            // Only the exact text "OFSNSE" hides the panel here. OFSBSE goes on to the ADDORDER
            // check.
            if (this.cboExchange.Text.Equals("OFSNSE"))
            {
                this.pnlCombinedPrice.Visible = false;
            }
            else if (this._orderEntryView.GetValue(632).ToString().Equals("ADDORDER"))
            {
                this.pnlCombinedPrice.Visible = true;
                // ISINCode was cleared at the start of OrderFormLoad, so it stays empty unless key
                // 20050 has a value.
                if (!string.IsNullOrEmpty(Convert.ToString(this._orderEntryView.GetValue(20050))))
                    this.ISINCode = Convert.ToString(this._orderEntryView.GetValue(20050));
                this.TmSymbol = this._orderEntryView.GetValue(167).ToString();
                this.TmSeries = this._orderEntryView.GetValue(168).ToString();
                this.TmExchange = this._orderEntryView.GetValue(164).ToString();
                // The radio's checked state here is whatever it held before this method. The steps
                // below may change it after the symbol has been stored.
                if (this.rdbNSE.Checked)
                    this.NSESymbol = this.TmSymbol;
                else
                    this.BSESymbol = this.TmSymbol;
                // An interval of 1 ms makes the first tick come almost at once. The timer starts
                // only for exactly "BSE" or "NSE", when not at login time and not already running.
                if (!string.IsNullOrEmpty(this.TmSymbol))
                {
                    this.getdpr = true;
                    this.tmr.Interval = 1.0;
                    if (!ConfigurationService._logintime && !this.tmr.Enabled && (this.cboExchange.Text.Equals("BSE") || this.cboExchange.Text.Equals("NSE")))
                        this.tmr.Start();
                }
                // Read as (symbol set and ISIN empty) or key 178 set. For example, an NSE order
                // with a symbol and no ISIN checks NSE and hides the BSE label and radio, so only
                // the current exchange is offered.
                if (!string.IsNullOrEmpty(this.txtSymbol.Text) && string.IsNullOrEmpty(this.ISINCode) || !string.IsNullOrEmpty(this._orderEntryView.GetValue(178).ToString()))
                {
                    if (this.cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                    {
                        this.rdbNSE.Checked = true;
                        this.lblBSE.Visible = false;
                        this.rdbBSE.Visible = false;
                    }
                    else if (this.cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                    {
                        this.rdbBSE.Checked = true;
                        this.lblNSE.Visible = false;
                        this.rdbNSE.Visible = false;
                    }
                }
                else
                {
                    if (this.cboExchange.Text.Equals("BSE"))
                        this.rdbBSE.Checked = true;
                    if (this.cboExchange.Text.Equals("NSE"))
                        this.rdbNSE.Checked = true;
                }
                // The & marks N and B as label access keys.
                this.lblNSE.Text = "&NSE";
                this.lblBSE.Text = "&BSE";
                // A non-empty auction number turns the panel a darker red (125,0,0), replacing the
                // colour set in the constructor.
                if (!string.IsNullOrEmpty(this.txtAucNo.Text))
                    this.pnlCombinedPrice.BackColor = Color.FromArgb(125, 0, 0);
                // An exchange missing from the dealer's exchange list leaves its radio visible but
                // disabled.
                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains(ExchangeList.NSE.ToString()))
                    this.rdbNSE.Enabled = false;
                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains(ExchangeList.BSE.ToString()))
                    this.rdbBSE.Enabled = false;
                // The current exchange's label is white and the other one yellow.
                if (this.cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                {
                    this.lblNSE.ForeColor = Color.White;
                    this.lblBSE.ForeColor = Color.Yellow;
                    this.rdbNSE.BackColor = Color.Transparent;
                    this.rdbBSE.BackColor = Color.Transparent;
                }
                else if (this.cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                {
                    this.lblBSE.ForeColor = Color.White;
                    this.lblNSE.ForeColor = Color.Yellow;
                    this.rdbNSE.BackColor = Color.Transparent;
                    this.rdbBSE.BackColor = Color.Transparent;
                }
                if (this.cboExchange.Text.Equals("BSE"))
                    this.rdbBSE.Checked = true;
                if (this.cboExchange.Text.Equals("NSE"))
                    this.rdbNSE.Checked = true;
            }
            else
            {
                this.pnlCombinedPrice.Visible = false;
            }
            // Scrip and series are copied from the view only when row data was supplied.
            if (this._data != null)
            {
                this.SelectTotalQty();
                this._Scrip = this._orderEntryView.GetValue(662).ToString();
                this._Series = this._orderEntryView.GetValue(168).ToString();
                // A product conversion opened from the combined net position shows a disabled
                // "EQUITY" exchange box, brought in front of the controls it overlaps.
                if (this._sender.Equals("COMBINEDNETPOSITION") && toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    cboEquityExch.Visible = true;
                    cboEquityExch.Enabled = false;
                    cboEquityExch.Text = "EQUITY";
                    cboEquityExch.BringToFront();
                }
            }
        }

        private void tabControlAdvReports_Enter(object sender, EventArgs e)
        {
            this.SetFocusToInnerPageGrid();
        }

        private void tabControlAdvReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetFocusToInnerPageGrid();
        }

        /// <summary>
        /// Maps each page index to the form whose grid should take focus. Index 6, any higher index
        /// and -1 when no page is selected all go to the message log.
        /// </summary>
        private void SetFocusToInnerPageGrid()
        {
            switch (this.tabControlAdvReports.SelectedIndex)
            {
                case 0:
                    this.objCombinedDepth.setFocusFromDashboard();
                    break;
                case 1:
                    this.objOrdersBookForm.setFocusFromDashboard();
                    break;
                case 2:
                    this.objNetPositionIntegratedForm.setFocusFromDashboard();
                    break;
                case 3:
                    this.objTradesForm.setFocusFromDashboard();
                    break;
                case 4:
                    this.objClientMarginReportForm.setFocusFromDashboard();
                    break;
                case 5:
                    this.objDPHoldingReport.setFocusFromDashboard();
                    break;
                default:
                    this.objMessageLog.setFocusFromDashboard();
                    break;
            }
        }

        /// <summary>
        /// PreviewKeyDown leaves a Tab with Ctrl held to this handler.
        /// </summary>
        private void tabControlAdvReports_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Shift alone, so Ctrl+Shift+Tab falls to the else branch and
            // moves forward.
            if (e.KeyCode == Keys.Tab)
            {
                if (e.Modifiers == Keys.Shift)
                    this.TabChangeOnShiftTabPress();
                else
                    this.TabChangeOnTabPress();
            }
        }

        private void TabChangeOnShiftTabPress()
        {
            // Shift+Tab wraps from the first page to the last, as the forward direction does.
            if (this.tabControlAdvReports.SelectedIndex > 0)
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.SelectedIndex - 1;
            else
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.TabPages.Count - 1;
        }

        /// <summary>
        /// Moves forward and wraps: with 7 pages, index 6 goes to 0 and index 2 goes to 3.
        /// </summary>
        private void TabChangeOnTabPress()
        {
            if (this.tabControlAdvReports.SelectedIndex < this.tabControlAdvReports.TabPages.Count - 1)
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.SelectedIndex + 1;
            else
                this.tabControlAdvReports.SelectedIndex = 0;
        }

        /// <summary>
        /// Tab is handled here too because Tab normally moves focus away before KeyDown would see
        /// it; Ctrl+Tab is skipped by the key's own Ctrl.
        /// </summary>
        private void tabControlAdvReports_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode != Keys.Tab || e.Control)
                return;
            if (e.Modifiers == Keys.Shift)
                this.TabChangeOnShiftTabPress();
            else
                this.TabChangeOnTabPress();
        }

        /// <summary>
        /// Escape in the symbol box closes the whole form.
        /// </summary>
        private void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!e.KeyCode.Equals(Keys.Escape))
                return;
            this.Close();
        }

        /// <summary>
        /// Suggestions come from a preloaded list stored under "CLIENTALL". The old source is
        /// cleared first, so a missing or null entry leaves the box with no custom source. Errors
        /// are logged and not shown to the user.
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                this.txtClient.AutoCompleteCustomSource = (AutoCompleteStringCollection)null;
                string key = "CLIENTALL";
                AutoCompleteStringCollection completeStringCollection = (AutoCompleteStringCollection)null;
                if (((Dictionary<string, object>)ConfigurationService.preLoadedClientList).ContainsKey(key))
                    completeStringCollection = (AutoCompleteStringCollection)((Dictionary<string, object>)ConfigurationService.preLoadedClientList)[key];
                if (completeStringCollection == null)
                    return;
                this.txtClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.txtClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.txtClient.AutoCompleteCustomSource = completeStringCollection;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(this._strMessageString + ".LoadAutoCompleteForClient() ", ex, "1");
            }
        }

        /// <summary>
        /// Any failure gives an empty string, so callers cannot tell a failed request from an empty
        /// reply.
        /// </summary>
        private string ReadDataURL(string URL)
        {
            string cachedData;
            try
            {
                cachedData = new DataURL(URL, (string)null, EltaDorApplication.ProxyCredientials).ExecuteUrl(false);
            }
            catch
            {
                cachedData = string.Empty;
            }
            return cachedData;
        }

        /// <summary>
        /// The order is submitted in one of two ways. With usectrl on, the first click runs the
        /// rules and, if they pass, relabels the button "Ctrl"; a click on a button already
        /// labelled "Ctrl" submits. With usectrl off, one click runs the rules and submits if they
        /// pass. Guest logins stop at once.
        /// </summary>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            try
            {

                if (ConfigurationService.isGuestLogin)
                {
                    CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                    return;
                }
                bool isClientTabWithErrors = false;
                // Stays true for any exchange other than NSE or BSE, and when the exchange box is
                // hidden, because orderExchange is then empty.
                bool usectrl = true;
                string orderExchange = "";
                if (this.cboExchange.Visible)
                    orderExchange = this.cboExchange.Text;
                if (orderExchange.Equals(ExchangeList.NSE.ToString()))
                    usectrl = PreferencesController.IsCtrlCaptionRequired_ForNSEEQ;
                else if (orderExchange.Equals(ExchangeList.BSE.ToString()))
                    usectrl = PreferencesController.IsCtrlCaptionRequired_ForBSEEQ;
                // The trailing flag is sent as false whenever its checkbox is hidden, and an empty
                // LTP change is sent as "0".
                this._orderEntryView.SetKeyValues(10003, this.chkTrailingSL.Visible ? this.chkTrailingSL.Checked : false);
                this._orderEntryView.SetKeyValues(10005, string.IsNullOrEmpty(this.txtLTPChange.Text) ? "0" : this.txtLTPChange.Text);
                if (usectrl)
                {
                    if (((Button)sender).Text == "Ctrl")
                    {
                        // This path calls SubMitOrder without running the rules again here; they
                        // were run on the click that set the caption.
                        this.SubMitOrder();
                    }
                    else
                    {
                        // While the client box has focus, openClientMap decides: true continues
                        // with focus moved to the button, false ends the click.
                        if (this.txtClient.Focused)
                        {
                            isClientTabWithErrors = this.openClientMap(sender, e, usectrl);
                            if (isClientTabWithErrors)
                                ((Button)sender).Focus();
                            else
                                return;
                        }
                        else
                            ((Button)sender).Focus();
                        // A failed rule check leaves the caption unchanged, so the next click runs
                        // the rules again.
                        if (this._orderEntryView.RunRulesSuccessFully())
                            ((Button)sender).Text = "Ctrl";
                    }
                }
                else
                {
                    if (this.txtClient.Focused)
                    {
                        isClientTabWithErrors = this.openClientMap(sender, e, usectrl);
                        if (isClientTabWithErrors)
                            ((Button)sender).Focus();
                        else
                            return;
                    }
                    else
                        ((Button)sender).Focus();
                    this.Select(true, true);
                    if (!this._orderEntryView.RunRulesSuccessFully())
                        return;
                    this.SubMitOrder();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged here, unlike Load, which also shows a message to the
                // user.
                ErrorLogger.Errorlog("SubmitButton_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }
    }
}
