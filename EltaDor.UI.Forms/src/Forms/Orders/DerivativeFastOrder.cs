/*
 * Provides a compact one-row entry window for derivative orders. Its text boxes and combo boxes
 * are bound by column id to a DataEntryView, which validates and submits the order. The
 * constructor sets the order type, and that reveals the entry panel. The Load handler then creates
 * the view (unless a workspace load already did), binds every control to it and wires the quantity
 * and price key handlers, so the view must exist before either step. The chosen side is kept in
 * _buyOrSell and BuySellCaption and mirrored into the buy/sell combo, the submit button caption
 * and the view. Workspace save and load carry the form's flags, side, action and geometry in a
 * Hashtable.
 */
namespace EltaDor.UI.Forms.Orders
{
    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Trading;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Controllers;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;
    using EltaDor.Utility.Logging;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Action = EltaDor.Utility.Enums.Action;

    /// <summary>
    /// DerivativeFastOrder form
    /// </summary>
    public class DerivativeFastOrder : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region Private Variables
        /// <summary>
        /// Owns the two context menus and the two tooltips created in InitializeComponent; Dispose
        /// releases it together with them.
        /// </summary>
        private IContainer components =null;
        private ToolTip FastOrder;
        private ContextMenuStrip cxtMenuFastOrder;
        private ToolStripMenuItem whatIsToolStripMenuItem;
        private ContextMenuStrip cxtMenuOrder;
        private ToolStripMenuItem titleBarToolStripMenuItem2;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripMenuItem labelOnToolStripMenuItem;
        private ToolStripMenuItem customizeToolStripMenuItem1;
        private ToolStripMenuItem submitOrderToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem titleBarToolStripMenuItem1;
        private ToolStripMenuItem customizeToolStripMenuItem;
        private ToolStripStatusLabel toolStripMessage;
        public ToolStripStatusLabel toolStripOrderStatusLabel;
        public StatusStrip statBarOrderEntry;
        /// <summary>
        /// Its popups are cancelled in whatisthistip_Popup unless the What Is This? menu item was
        /// clicked just before, so it only shows on request.
        /// </summary>
        private ToolTip whatisthistip;
        private Panel FastDerivativeOrderEntryPanel;
        private TextBox txtFastDerOrderInstrumentName;
        private TextBox txtFastDerOrderSymbol;
        private TextBox txtFastDerOrderClientCode;
        private ComboBox cboFastDerOrderExpiryDate;
        private ComboBox cboFastDerOrderOptionType;
        private ComboBox cboFastDerOrderStrikePrice;
        private TextBox txtFastDerOrderTotalQty;
        private TextBox txtFastDerOrderPrice;
        private ComboBox cboFastDerOrderProCli;
        private Button btnSubmitFastDerOrder;
        private ComboBox cboFastOrderExchangeForDerivative;
        private ComboBox cboFastDerOrderOrderProductType;
        private ComboBox cboFastDervCPBroker;
        private ComboBox cbobuysell;
        private Label lblCPBroker;
        private Label lblTradingAcc;
        private Label lblClient;
        private Label lblProCli;
        private Label lblPrice;
        private Label lblQty;
        private Label lblOptType;
        private Label lblSymbol;
        private Label lblInstrument;
        private Label lblExchange;
        private Label lblBuySell;
        private Label lblStrike;
        private Label lblExpiry;
        /// <summary>
        /// Add or modify action; the + and - shortcuts in OrderEntry_KeyDown are ignored while it
        /// equals ModifyOrder.
        /// </summary>
        private Action _action;
        /// <summary>
        /// Side used to colour the buy/sell combo and pick the caption; it is rewritten from the
        /// view in orderEntryView_OnEnableOrDisableControls and from a loaded workspace.
        /// </summary>
        private BuyOrSellType _buyOrSell;
        /// <summary>
        /// Expected to be a TradingObject array whose element 0 is read; null means a blank order,
        /// and the Load handler then skips all data-driven focusing.
        /// </summary>
        private readonly object _data;
        /// <summary>
        /// Set by LoadWorkspaceDetails before Show so that the Load handler does not build a second
        /// view.
        /// </summary>
        private bool _isLoadIngFromWorkSpace;
        /// <summary>
        /// One-shot flag: set by the What Is This? item and cleared by the next tooltip popup it
        /// lets through.
        /// </summary>
        private bool _isToolTipClicked;
        private OrderEntryType _orderEntryType;
        /// <summary>
        /// Created only in IntializeView; the binding, key handlers, submit paths and most events
        /// call it directly, so it must exist before the form loads.
        /// </summary>
        private DataEntryView _orderEntryView;
        /// <summary>
        /// Stays empty until a side is known; whenever it is non-empty it replaces the submit
        /// button's caption, e.g. SELL instead of Submit.
        /// </summary>
        private string BuySellCaption = string.Empty;

        /// <summary>
        /// Prefix for the error tag passed to ErrorLogger; "1" is appended for submit failures and
        /// "3" for view creation failures.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.DerivativeFastOrder";

        /// <summary>
        /// Column id holding the product type checked when modifying an order
        /// </summary>
        private const int OrderProductTypeColumnId = 626;

        /// <summary>
        /// Column id bound to the instrument name
        /// </summary>
        private const int InstrumentNameColumnId = 381;

        /// <summary>
        /// Column id bound to the trading account combo box
        /// </summary>
        private const int TradingAccountColumnId = 177;

        /// <summary>
        /// Column id bound to the CP broker combo box
        /// </summary>
        private const int CpBrokerColumnId = 180;

        #endregion


        #region Properties

        private bool IsLoadIngFromWorkSpace
        {
            get { return _isLoadIngFromWorkSpace; }
            set { _isLoadIngFromWorkSpace = value; }
        }

        /// <summary>
        /// Assigning this property also runs ToggleBetweenOrders, so both the constructor and a
        /// workspace load retitle the form and reveal the entry panel through it.
        /// </summary>
        private OrderEntryType OrderEntryType
        {
            get { return _orderEntryType; }
            set
            {
                _orderEntryType = value;
                ToggleBetweenOrders(_orderEntryType);
            }
        }

        #endregion Properties


        #region Constructor

        /// <summary>
        /// Default form: a buy add-order of type DncOrder with no prefilled data.
        /// </summary>
        public DerivativeFastOrder() : this(BuyOrSellType.Buy, OrderEntryType.DncOrder, Action.AddOrder, null) { }

        /// <summary>
        /// Initializes a new instance of the DerivativeFastOrder class.
        /// </summary>
        /// <param name="buyOrSell"></param>
        /// <param name="orderEntryType"></param>
        /// <param name="action"></param>
        /// <param name="data"></param>
        public DerivativeFastOrder(BuyOrSellType buyOrSell, OrderEntryType orderEntryType, Action action, object data)
        {
            // Must run before the OrderEntryType assignment below, because that setter shows the
            // panel and hides the status bar, and both are created here.
            InitializeComponent();

            // Goes through the property setter, so ToggleBetweenOrders runs at this point.
            OrderEntryType = orderEntryType;
            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;

            // Applies the base form's customization, keyed by the order type's name.
            formCustomize(OrderEntryType.ToString(), true);

            // When the action's name matches the ModifyOrder command and element 0 of the data has
            // "DELIVERY" in column 626, the title is changed. SubMitOrder later looks for this
            // title text and closes the form after submitting. Thanks to the short-circuit, the
            // data is only cast when the action is a modify.
            if (action.ToString().Equals(Commands.ModifyOrder.ToString()) &&
                ((TradingObject[])data)[0].GetValue(OrderProductTypeColumnId).ToString().Equals("DELIVERY"))
            {
                this.Text = "MODIFY PRODUCT ORDER (" + buyOrSell + ")";
            }
        }

        #endregion Constructor


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The entry panel starts hidden until ToggleBetweenOrders shows it, and
        /// the status bar sits below it at y 50. KeyPreview lets OrderEntry_KeyDown see +, - and
        /// Escape before the focused control, and both context menus share cxtMenuOrder_Opening so
        /// their check marks are synced when either opens.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            cxtMenuOrder = new ContextMenuStrip(components);
            titleBarToolStripMenuItem2 = new ToolStripMenuItem();
            statusBarToolStripMenuItem = new ToolStripMenuItem();
            labelOnToolStripMenuItem = new ToolStripMenuItem();
            customizeToolStripMenuItem1 = new ToolStripMenuItem();
            cxtMenuFastOrder = new ContextMenuStrip(components);
            whatIsToolStripMenuItem = new ToolStripMenuItem();
            submitOrderToolStripMenuItem = new ToolStripMenuItem();
            closeToolStripMenuItem = new ToolStripMenuItem();
            titleBarToolStripMenuItem1 = new ToolStripMenuItem();
            customizeToolStripMenuItem = new ToolStripMenuItem();
            FastOrder = new ToolTip(components);
            whatisthistip = new ToolTip(components);
            FastDerivativeOrderEntryPanel = new Panel();
            lblStrike = new Label();
            lblExpiry = new Label();
            lblCPBroker = new Label();
            lblTradingAcc = new Label();
            lblClient = new Label();
            lblProCli = new Label();
            lblPrice = new Label();
            lblQty = new Label();
            lblOptType = new Label();
            lblSymbol = new Label();
            lblInstrument = new Label();
            lblExchange = new Label();
            lblBuySell = new Label();
            cbobuysell = new ComboBox();
            cboFastDerOrderOrderProductType = new ComboBox();
            cboFastOrderExchangeForDerivative = new ComboBox();
            cboFastDervCPBroker = new ComboBox();
            txtFastDerOrderInstrumentName = new TextBox();
            txtFastDerOrderSymbol = new TextBox();
            cboFastDerOrderExpiryDate = new ComboBox();
            cboFastDerOrderOptionType = new ComboBox();
            cboFastDerOrderStrikePrice = new ComboBox();
            txtFastDerOrderTotalQty = new TextBox();
            txtFastDerOrderPrice = new TextBox();
            cboFastDerOrderProCli = new ComboBox();
            txtFastDerOrderClientCode = new TextBox();
            btnSubmitFastDerOrder = new Button();
            statBarOrderEntry = new StatusStrip();
            toolStripMessage = new ToolStripStatusLabel();
            toolStripOrderStatusLabel = new ToolStripStatusLabel();
            cxtMenuOrder.SuspendLayout();
            cxtMenuFastOrder.SuspendLayout();
            FastDerivativeOrderEntryPanel.SuspendLayout();
            statBarOrderEntry.SuspendLayout();
            SuspendLayout();
            // 
            // cxtMenuOrder
            // 
            cxtMenuOrder.Items.AddRange(new ToolStripItem[] { titleBarToolStripMenuItem2, statusBarToolStripMenuItem, labelOnToolStripMenuItem, customizeToolStripMenuItem1 });
            cxtMenuOrder.Name = "cxtMenuOrder";
            cxtMenuOrder.Size = new Size(131, 92);
            cxtMenuOrder.Opening += cxtMenuOrder_Opening;
            // 
            // titleBarToolStripMenuItem2
            // 
            titleBarToolStripMenuItem2.Name = "titleBarToolStripMenuItem2";
            titleBarToolStripMenuItem2.Size = new Size(130, 22);
            titleBarToolStripMenuItem2.Text = "Title Bar";
            titleBarToolStripMenuItem2.Click += titleBarToolStripMenuItem1_Click;
            // 
            // statusBarToolStripMenuItem
            // 
            statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            statusBarToolStripMenuItem.Size = new Size(130, 22);
            statusBarToolStripMenuItem.Text = "Status Bar";
            statusBarToolStripMenuItem.Click += statusBarToolStripMenuItem_Click;
            // 
            // labelOnToolStripMenuItem
            // 
            labelOnToolStripMenuItem.Name = "labelOnToolStripMenuItem";
            labelOnToolStripMenuItem.Size = new Size(130, 22);
            labelOnToolStripMenuItem.Text = "Label On";
            labelOnToolStripMenuItem.Click += labelOnToolStripMenuItem_Click;
            // 
            // customizeToolStripMenuItem1
            // 
            customizeToolStripMenuItem1.Name = "customizeToolStripMenuItem1";
            customizeToolStripMenuItem1.Size = new Size(130, 22);
            customizeToolStripMenuItem1.Text = "Customize";
            customizeToolStripMenuItem1.Click += customizeToolStripMenuItem_Click;
            // 
            // cxtMenuFastOrder
            // 
            cxtMenuFastOrder.Items.AddRange(new ToolStripItem[] { whatIsToolStripMenuItem, submitOrderToolStripMenuItem, closeToolStripMenuItem, titleBarToolStripMenuItem1, customizeToolStripMenuItem });
            cxtMenuFastOrder.Name = "cxtMenuFastOrder";
            cxtMenuFastOrder.Size = new Size(146, 114);
            cxtMenuFastOrder.Opening += cxtMenuOrder_Opening;
            // 
            // whatIsToolStripMenuItem
            // 
            whatIsToolStripMenuItem.Name = "whatIsToolStripMenuItem";
            whatIsToolStripMenuItem.Size = new Size(145, 22);
            whatIsToolStripMenuItem.Text = "What Is This?";
            whatIsToolStripMenuItem.Click += whatIsToolStripMenuItem_Click;
            // 
            // submitOrderToolStripMenuItem
            // 
            submitOrderToolStripMenuItem.Name = "submitOrderToolStripMenuItem";
            submitOrderToolStripMenuItem.Size = new Size(145, 22);
            submitOrderToolStripMenuItem.Text = "Submit Order";
            submitOrderToolStripMenuItem.Click += submitOrderToolStripMenuItem_Click;
            // 
            // closeToolStripMenuItem
            // 
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.Size = new Size(145, 22);
            closeToolStripMenuItem.Text = "Close";
            closeToolStripMenuItem.Click += closeToolStripMenuItem_Click;
            // 
            // titleBarToolStripMenuItem1
            // 
            titleBarToolStripMenuItem1.Name = "titleBarToolStripMenuItem1";
            titleBarToolStripMenuItem1.Size = new Size(145, 22);
            titleBarToolStripMenuItem1.Text = "Title Bar";
            titleBarToolStripMenuItem1.Click += titleBarToolStripMenuItem1_Click;
            // 
            // customizeToolStripMenuItem
            // 
            customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            customizeToolStripMenuItem.Size = new Size(145, 22);
            customizeToolStripMenuItem.Text = "Customize";
            customizeToolStripMenuItem.Click += customizeToolStripMenuItem_Click;
            // 
            // FastOrder
            // 
            FastOrder.AutomaticDelay = 200;
            // 
            // whatisthistip
            // 
            whatisthistip.AutomaticDelay = 100;
            whatisthistip.AutoPopDelay = 1000;
            whatisthistip.InitialDelay = 100;
            whatisthistip.ReshowDelay = 20;
            whatisthistip.Popup += whatisthistip_Popup;
            // 
            // FastDerivativeOrderEntryPanel
            // 
            FastDerivativeOrderEntryPanel.AutoScroll = true;
            FastDerivativeOrderEntryPanel.BackColor = SystemColors.Control;
            FastDerivativeOrderEntryPanel.BorderStyle = BorderStyle.Fixed3D;
            FastDerivativeOrderEntryPanel.ContextMenuStrip = cxtMenuFastOrder;
            FastDerivativeOrderEntryPanel.Controls.Add(lblStrike);
            FastDerivativeOrderEntryPanel.Controls.Add(lblExpiry);
            FastDerivativeOrderEntryPanel.Controls.Add(lblCPBroker);
            FastDerivativeOrderEntryPanel.Controls.Add(lblTradingAcc);
            FastDerivativeOrderEntryPanel.Controls.Add(lblClient);
            FastDerivativeOrderEntryPanel.Controls.Add(lblProCli);
            FastDerivativeOrderEntryPanel.Controls.Add(lblPrice);
            FastDerivativeOrderEntryPanel.Controls.Add(lblQty);
            FastDerivativeOrderEntryPanel.Controls.Add(lblOptType);
            FastDerivativeOrderEntryPanel.Controls.Add(lblSymbol);
            FastDerivativeOrderEntryPanel.Controls.Add(lblInstrument);
            FastDerivativeOrderEntryPanel.Controls.Add(lblExchange);
            FastDerivativeOrderEntryPanel.Controls.Add(lblBuySell);
            FastDerivativeOrderEntryPanel.Controls.Add(cbobuysell);
            FastDerivativeOrderEntryPanel.Controls.Add(cboFastDerOrderOrderProductType);
            FastDerivativeOrderEntryPanel.Controls.Add(cboFastOrderExchangeForDerivative);
            FastDerivativeOrderEntryPanel.Controls.Add(cboFastDervCPBroker);
            FastDerivativeOrderEntryPanel.Controls.Add(txtFastDerOrderInstrumentName);
            FastDerivativeOrderEntryPanel.Controls.Add(txtFastDerOrderSymbol);
            FastDerivativeOrderEntryPanel.Controls.Add(cboFastDerOrderExpiryDate);
            FastDerivativeOrderEntryPanel.Controls.Add(cboFastDerOrderOptionType);
            FastDerivativeOrderEntryPanel.Controls.Add(cboFastDerOrderStrikePrice);
            FastDerivativeOrderEntryPanel.Controls.Add(txtFastDerOrderTotalQty);
            FastDerivativeOrderEntryPanel.Controls.Add(txtFastDerOrderPrice);
            FastDerivativeOrderEntryPanel.Controls.Add(cboFastDerOrderProCli);
            FastDerivativeOrderEntryPanel.Controls.Add(txtFastDerOrderClientCode);
            FastDerivativeOrderEntryPanel.Controls.Add(btnSubmitFastDerOrder);
            FastDerivativeOrderEntryPanel.Dock = DockStyle.Top;
            FastDerivativeOrderEntryPanel.Location = new Point(0, 0);
            FastDerivativeOrderEntryPanel.Name = "FastDerivativeOrderEntryPanel";
            FastDerivativeOrderEntryPanel.Size = new Size(964, 51);
            FastDerivativeOrderEntryPanel.TabIndex = 8;
            FastDerivativeOrderEntryPanel.Visible = false;
            // 
            // lblStrike
            // 
            lblStrike.AutoSize = true;
            lblStrike.ForeColor = Color.Black;
            lblStrike.Location = new Point(361, 3);
            lblStrike.Name = "lblStrike";
            lblStrike.Size = new Size(61, 13);
            lblStrike.TabIndex = 74;
            lblStrike.Text = "Strike Price";
            // 
            // lblExpiry
            // 
            lblExpiry.AutoSize = true;
            lblExpiry.ForeColor = Color.Black;
            lblExpiry.Location = new Point(282, 3);
            lblExpiry.Name = "lblExpiry";
            lblExpiry.Size = new Size(61, 13);
            lblExpiry.TabIndex = 73;
            lblExpiry.Text = "Expiry Date";
            // 
            // lblCPBroker
            // 
            lblCPBroker.AutoSize = true;
            lblCPBroker.ForeColor = Color.Black;
            lblCPBroker.Location = new Point(823, 3);
            lblCPBroker.Name = "lblCPBroker";
            lblCPBroker.Size = new Size(55, 13);
            lblCPBroker.TabIndex = 72;
            lblCPBroker.Text = "CP Broker";
            // 
            // lblTradingAcc
            // 
            lblTradingAcc.AutoSize = true;
            lblTradingAcc.ForeColor = Color.Black;
            lblTradingAcc.Location = new Point(736, 3);
            lblTradingAcc.Name = "lblTradingAcc";
            lblTradingAcc.Size = new Size(65, 13);
            lblTradingAcc.TabIndex = 71;
            lblTradingAcc.Text = "Trading Acc";
            // 
            // lblClient
            // 
            lblClient.AutoSize = true;
            lblClient.ForeColor = Color.Black;
            lblClient.Location = new Point(647, 3);
            lblClient.Name = "lblClient";
            lblClient.Size = new Size(61, 13);
            lblClient.TabIndex = 70;
            lblClient.Text = "Client Code";
            // 
            // lblProCli
            // 
            lblProCli.AutoSize = true;
            lblProCli.ForeColor = Color.Black;
            lblProCli.Location = new Point(599, 3);
            lblProCli.Name = "lblProCli";
            lblProCli.Size = new Size(39, 13);
            lblProCli.TabIndex = 69;
            lblProCli.Text = "Pro/Cli";
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.ForeColor = Color.Black;
            lblPrice.Location = new Point(532, 3);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new Size(31, 13);
            lblPrice.TabIndex = 68;
            lblPrice.Text = "Price";
            // 
            // lblQty
            // 
            lblQty.AutoSize = true;
            lblQty.ForeColor = Color.Black;
            lblQty.Location = new Point(472, 3);
            lblQty.Name = "lblQty";
            lblQty.Size = new Size(46, 13);
            lblQty.TabIndex = 67;
            lblQty.Text = "Quantity";
            // 
            // lblOptType
            // 
            lblOptType.AutoSize = true;
            lblOptType.ForeColor = Color.Black;
            lblOptType.Location = new Point(420, 3);
            lblOptType.Name = "lblOptType";
            lblOptType.Size = new Size(54, 13);
            lblOptType.TabIndex = 66;
            lblOptType.Text = "Opt. Type";
            // 
            // lblSymbol
            // 
            lblSymbol.AutoSize = true;
            lblSymbol.ForeColor = Color.Black;
            lblSymbol.Location = new Point(194, 3);
            lblSymbol.Name = "lblSymbol";
            lblSymbol.Size = new Size(41, 13);
            lblSymbol.TabIndex = 65;
            lblSymbol.Text = "Symbol";
            // 
            // lblInstrument
            // 
            lblInstrument.AutoSize = true;
            lblInstrument.ForeColor = Color.Black;
            lblInstrument.Location = new Point(124, 3);
            lblInstrument.Name = "lblInstrument";
            lblInstrument.Size = new Size(59, 13);
            lblInstrument.TabIndex = 64;
            lblInstrument.Text = "Instr. name";
            // 
            // lblExchange
            // 
            lblExchange.AutoSize = true;
            lblExchange.ForeColor = Color.Black;
            lblExchange.Location = new Point(61, 3);
            lblExchange.Name = "lblExchange";
            lblExchange.Size = new Size(55, 13);
            lblExchange.TabIndex = 63;
            lblExchange.Text = "Exchange";
            // 
            // lblBuySell
            // 
            lblBuySell.AutoSize = true;
            lblBuySell.ForeColor = Color.Black;
            lblBuySell.Location = new Point(3, 3);
            lblBuySell.Name = "lblBuySell";
            lblBuySell.Size = new Size(26, 13);
            lblBuySell.TabIndex = 62;
            lblBuySell.Text = "B/S";
            // 
            // cbobuysell
            // 
            cbobuysell.BackColor = Color.Blue;
            cbobuysell.DropDownStyle = ComboBoxStyle.DropDownList;
            cbobuysell.FlatStyle = FlatStyle.Popup;
            cbobuysell.FormattingEnabled = true;
            cbobuysell.Items.AddRange(new object[] { "BUY", "SELL" });
            cbobuysell.Location = new Point(3, 21);
            cbobuysell.Name = "cbobuysell";
            cbobuysell.Size = new Size(57, 21);
            cbobuysell.TabIndex = 12;
            FastOrder.SetToolTip(cbobuysell, "Buy Sell Indicator");
            cbobuysell.SelectedIndexChanged += cbobuysell_SelectedIndexChanged;
            // 
            // cboFastDerOrderOrderProductType
            // 
            cboFastDerOrderOrderProductType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFastDerOrderOrderProductType.FormattingEnabled = true;
            cboFastDerOrderOrderProductType.Location = new Point(734, 21);
            cboFastDerOrderOrderProductType.Name = "cboFastDerOrderOrderProductType";
            cboFastDerOrderOrderProductType.Size = new Size(84, 21);
            cboFastDerOrderOrderProductType.TabIndex = 9;
            FastOrder.SetToolTip(cboFastDerOrderOrderProductType, "Type Of Order(Margin/Delivery)");
            // 
            // cboFastOrderExchangeForDerivative
            // 
            cboFastOrderExchangeForDerivative.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFastOrderExchangeForDerivative.FormattingEnabled = true;
            cboFastOrderExchangeForDerivative.Location = new Point(64, 21);
            cboFastOrderExchangeForDerivative.Name = "cboFastOrderExchangeForDerivative";
            cboFastOrderExchangeForDerivative.Size = new Size(62, 21);
            cboFastOrderExchangeForDerivative.TabIndex = 13;
            FastOrder.SetToolTip(cboFastOrderExchangeForDerivative, "Exchange Code");
            // 
            // cboFastDervCPBroker
            // 
            cboFastDervCPBroker.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFastDervCPBroker.FormattingEnabled = true;
            cboFastDervCPBroker.Location = new Point(820, 21);
            cboFastDervCPBroker.Name = "cboFastDervCPBroker";
            cboFastDervCPBroker.Size = new Size(82, 21);
            cboFastDervCPBroker.TabIndex = 10;
            FastOrder.SetToolTip(cboFastDervCPBroker, "Custodian Id");
            // 
            // txtFastDerOrderInstrumentName
            // 
            txtFastDerOrderInstrumentName.CharacterCasing = CharacterCasing.Upper;
            txtFastDerOrderInstrumentName.Location = new Point(127, 22);
            txtFastDerOrderInstrumentName.MaxLength = 6;
            txtFastDerOrderInstrumentName.Name = "txtFastDerOrderInstrumentName";
            txtFastDerOrderInstrumentName.Size = new Size(68, 20);
            txtFastDerOrderInstrumentName.TabIndex = 0;
            FastOrder.SetToolTip(txtFastDerOrderInstrumentName, "Enter Instrument Name");
            // 
            // txtFastDerOrderSymbol
            // 
            txtFastDerOrderSymbol.CharacterCasing = CharacterCasing.Upper;
            txtFastDerOrderSymbol.Location = new Point(197, 22);
            txtFastDerOrderSymbol.MaxLength = 12;
            txtFastDerOrderSymbol.Name = "txtFastDerOrderSymbol";
            txtFastDerOrderSymbol.Size = new Size(86, 20);
            txtFastDerOrderSymbol.TabIndex = 1;
            FastOrder.SetToolTip(txtFastDerOrderSymbol, "Enter Security Symbol");
            // 
            // cboFastDerOrderExpiryDate
            // 
            cboFastDerOrderExpiryDate.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFastDerOrderExpiryDate.FormattingEnabled = true;
            cboFastDerOrderExpiryDate.Location = new Point(285, 22);
            cboFastDerOrderExpiryDate.Name = "cboFastDerOrderExpiryDate";
            cboFastDerOrderExpiryDate.Size = new Size(82, 21);
            cboFastDerOrderExpiryDate.TabIndex = 2;
            FastOrder.SetToolTip(cboFastDerOrderExpiryDate, "Select Expiry Date");
            // 
            // cboFastDerOrderOptionType
            // 
            cboFastDerOrderOptionType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFastDerOrderOptionType.FormattingEnabled = true;
            cboFastDerOrderOptionType.Location = new Point(422, 22);
            cboFastDerOrderOptionType.Name = "cboFastDerOrderOptionType";
            cboFastDerOrderOptionType.Size = new Size(51, 21);
            cboFastDerOrderOptionType.TabIndex = 4;
            FastOrder.SetToolTip(cboFastDerOrderOptionType, "Select Option Type");
            // 
            // cboFastDerOrderStrikePrice
            // 
            cboFastDerOrderStrikePrice.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFastDerOrderStrikePrice.FormattingEnabled = true;
            cboFastDerOrderStrikePrice.Location = new Point(369, 22);
            cboFastDerOrderStrikePrice.Name = "cboFastDerOrderStrikePrice";
            cboFastDerOrderStrikePrice.Size = new Size(51, 21);
            cboFastDerOrderStrikePrice.TabIndex = 3;
            FastOrder.SetToolTip(cboFastDerOrderStrikePrice, "Select Strike Price");
            // 
            // txtFastDerOrderTotalQty
            // 
            txtFastDerOrderTotalQty.Location = new Point(475, 22);
            txtFastDerOrderTotalQty.MaxLength = 8;
            txtFastDerOrderTotalQty.Name = "txtFastDerOrderTotalQty";
            txtFastDerOrderTotalQty.Size = new Size(58, 20);
            txtFastDerOrderTotalQty.TabIndex = 5;
            txtFastDerOrderTotalQty.TextAlign = HorizontalAlignment.Right;
            FastOrder.SetToolTip(txtFastDerOrderTotalQty, "Enter Order Quantity");
            // 
            // txtFastDerOrderPrice
            // 
            txtFastDerOrderPrice.Location = new Point(535, 22);
            txtFastDerOrderPrice.MaxLength = 11;
            txtFastDerOrderPrice.Name = "txtFastDerOrderPrice";
            txtFastDerOrderPrice.Size = new Size(65, 20);
            txtFastDerOrderPrice.TabIndex = 6;
            txtFastDerOrderPrice.TextAlign = HorizontalAlignment.Right;
            FastOrder.SetToolTip(txtFastDerOrderPrice, "Enter Order Price");
            // 
            // cboFastDerOrderProCli
            // 
            cboFastDerOrderProCli.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFastDerOrderProCli.FormattingEnabled = true;
            cboFastDerOrderProCli.Location = new Point(602, 22);
            cboFastDerOrderProCli.Name = "cboFastDerOrderProCli";
            cboFastDerOrderProCli.Size = new Size(46, 21);
            cboFastDerOrderProCli.TabIndex = 7;
            FastOrder.SetToolTip(cboFastDerOrderProCli, "Select Pro/Cli/WHS");
            // 
            // txtFastDerOrderClientCode
            // 
            txtFastDerOrderClientCode.CharacterCasing = CharacterCasing.Upper;
            txtFastDerOrderClientCode.Location = new Point(650, 21);
            txtFastDerOrderClientCode.MaxLength = 9;
            txtFastDerOrderClientCode.Name = "txtFastDerOrderClientCode";
            txtFastDerOrderClientCode.Size = new Size(82, 20);
            txtFastDerOrderClientCode.TabIndex = 8;
            FastOrder.SetToolTip(txtFastDerOrderClientCode, "Enter Client Code");
            // 
            // btnSubmitFastDerOrder
            // 
            btnSubmitFastDerOrder.BackColor = SystemColors.Control;
            btnSubmitFastDerOrder.ForeColor = SystemColors.ControlText;
            btnSubmitFastDerOrder.Location = new Point(902, 19);
            btnSubmitFastDerOrder.Name = "btnSubmitFastDerOrder";
            btnSubmitFastDerOrder.Size = new Size(48, 22);
            btnSubmitFastDerOrder.TabIndex = 11;
            btnSubmitFastDerOrder.TabStop = false;
            btnSubmitFastDerOrder.Text = "Submit";
            btnSubmitFastDerOrder.UseVisualStyleBackColor = false;
            btnSubmitFastDerOrder.Click += SubmitButton_Click;
            btnSubmitFastDerOrder.KeyDown += SubmitButton_KeyDown;
            btnSubmitFastDerOrder.Leave += SubmitButton_Leave;
            // 
            // statBarOrderEntry
            // 
            statBarOrderEntry.GripStyle = ToolStripGripStyle.Visible;
            statBarOrderEntry.Items.AddRange(new ToolStripItem[] { toolStripMessage, toolStripOrderStatusLabel });
            statBarOrderEntry.Location = new Point(0, 50);
            statBarOrderEntry.Name = "statBarOrderEntry";
            statBarOrderEntry.Size = new Size(964, 22);
            statBarOrderEntry.TabIndex = 4;
            // 
            // toolStripMessage
            // 
            toolStripMessage.AutoSize = false;
            toolStripMessage.BorderSides = ToolStripStatusLabelBorderSides.All;
            toolStripMessage.BorderStyle = Border3DStyle.Sunken;
            toolStripMessage.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripMessage.ForeColor = SystemColors.ControlText;
            toolStripMessage.Name = "toolStripMessage";
            toolStripMessage.Size = new Size(70, 17);
            toolStripMessage.Text = "Message";
            toolStripMessage.TextAlign = ContentAlignment.TopLeft;
            // 
            // toolStripOrderStatusLabel
            // 
            toolStripOrderStatusLabel.AutoSize = false;
            toolStripOrderStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.All;
            toolStripOrderStatusLabel.BorderStyle = Border3DStyle.Sunken;
            toolStripOrderStatusLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripOrderStatusLabel.ForeColor = SystemColors.ControlText;
            toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            toolStripOrderStatusLabel.Size = new Size(879, 17);
            toolStripOrderStatusLabel.Spring = true;
            toolStripOrderStatusLabel.Text = "New Order";
            toolStripOrderStatusLabel.TextAlign = ContentAlignment.TopLeft;
            // 
            // DerivativeFastOrder
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(964, 72);
            Controls.Add(FastDerivativeOrderEntryPanel);
            Controls.Add(statBarOrderEntry);
            ForeColor = Color.White;
            KeyPreview = true;
            Location = new Point(0, 400);
            MaximizeBox = false;
            Name = "DerivativeFastOrder";
            StartPosition = FormStartPosition.Manual;
            Text = "Order Entry";
            TopMost = true;
            Activated += OrderEntry_Activated;
            FormClosed += OrderEntry_FormClosed;
            Load += OrderEntry_Load;
            KeyDown += OrderEntry_KeyDown;
            cxtMenuOrder.ResumeLayout(false);
            cxtMenuFastOrder.ResumeLayout(false);
            FastDerivativeOrderEntryPanel.ResumeLayout(false);
            FastDerivativeOrderEntryPanel.PerformLayout();
            statBarOrderEntry.ResumeLayout(false);
            statBarOrderEntry.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion


        #region Form Events
        /// <summary>
        /// Event to raise when the form is being loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            //if form is loaded and if IsLoadIngFromWorkSpace is true then we need to skip Initialize View
            //because we need to load the form from WorkSpace
            if (IsLoadIngFromWorkSpace == false)
            {
                // A workspace load has already called IntializeView with the restored action and
                // side, so creating another view here would replace the one it set up.
                IntializeView(_action, _buyOrSell, _data);
            }

            //Bind Controls
            OrderControlBinding();

            // Subscribes the view's own KeyDown handlers, so, like OrderControlBinding, it depends
            // on the view created above.
            RegisterTextBoxKeyPress();

            //Send Quantity to Protfolio
            if (_data != null)
            {
                // REMARKS is read as a string; any non-empty remark moves the caret straight into
                // the quantity box.
                if (!((string)((TradingObject[])_data)[0].Data[BusinessConstants.REMARKS]).Equals(""))
                {
                    txtFastDerOrderTotalQty.Focus();
                    txtFastDerOrderTotalQty.Select();
                }

                // Arbitrage dealers cannot choose: Pro/Cli is fixed to CLI and the client code to
                // the dealer's own, and both boxes are disabled.
                if (EltaDorApplication.DealerInfo.IsArbitrage)
                {
                    cboFastDerOrderProCli.Enabled = false;
                    txtFastDerOrderClientCode.Enabled = false;
                    cboFastDerOrderProCli.Text = "CLI";
                    txtFastDerOrderClientCode.Text = EltaDorApplication.DealerInfo.ClientCode;
                }
                // Focuses and selects the quantity again when the incoming order already carries
                // one, so typing overwrites it.
                SelectTotalQty();
            }

            // Both checks are independent; any side other than Buy or Sell leaves the caption
            // empty, and the button keeps its designer text.
            if (_buyOrSell == BuyOrSellType.Buy)
            {
                BuySellCaption = "BUY";
            }
            if (_buyOrSell == BuyOrSellType.Sell)
            {
                BuySellCaption = "SELL";
            }

            // Set on every load, after any values a workspace load applied.
            IsStatusBarEnable = true;
            IsLabelOn = true;
            
            if (!string.IsNullOrEmpty(BuySellCaption))
            {
                this.btnSubmitFastDerOrder.Text = BuySellCaption;
            }

            // Resets the shared static isSpread flag in CommonUtility whenever this form loads.
            CommonUtility.isSpread = false;
        }

        #endregion


        #region ToolStrip Controler Event

        /// <summary>
        /// Event to check the Ctrl Key is Required or not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            // Guests get a message and nothing is validated or sent.
            if (EltaDor.Utility.ConfigurationService.isGuestLogin)
            {
                CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                return;
            }

            bool bol_Result = false;
            //Preferences to set true or false to ctrlcaption.
            bool ctrlCaption = true;
            // The exchange is read only while its combo is visible; otherwise the empty string
            // matches none of the names below, and ctrlCaption keeps its default of true.
            string selectedExchange = string.Empty;
            if (cboFastOrderExchangeForDerivative.Visible)
            {
                selectedExchange = cboFastOrderExchangeForDerivative.Text;
            }

            // Picks the per-exchange preference, e.g. "NSEFO" uses IsCtrlCaptionRequired_ForNSEFO;
            // an exchange not listed keeps the two-step default.
            if (selectedExchange.Equals(ExchangeList.NSEFO.ToString()))
                ctrlCaption = PreferencesController.IsCtrlCaptionRequired_ForNSEFO;
            else if (selectedExchange.Equals(ExchangeList.NSEEQ.ToString()))
                ctrlCaption = PreferencesController.IsCtrlCaptionRequired_ForNSEEQ;
            else if (selectedExchange.Equals(ExchangeList.BSEEQ.ToString()))
                ctrlCaption = PreferencesController.IsCtrlCaptionRequired_ForBSEEQ;
            else if (selectedExchange.Equals(ExchangeList.BSEFO.ToString()))
                ctrlCaption = PreferencesController.IsCtrlCaptionRequired_ForBSEFO;
            else if (selectedExchange.Equals(ExchangeList.CDNSE.ToString()))
                ctrlCaption = PreferencesController.IsCtrlCaptionRequired_ForCDNSE;
            else if (selectedExchange.Equals(ExchangeList.MCXSX.ToString()))
                ctrlCaption = PreferencesController.IsCtrlCaptionRequired_ForMCXSX;

            // Two-step path. The first click validates and, if the rules pass, turns the caption
            // into "Ctrl". A second click, or the Ctrl key handled in SubmitButton_KeyDown, then
            // sends the order. Leaving the button restores the caption, so any focus change forces
            // the rules to run again.
            if (ctrlCaption)
            {
                // The rules already passed on the click that set this caption, so the order is
                // sent without rerunning them here.
                if (((Button)sender).Text == "Ctrl")
                {
                    SubMitOrder(); //code for submitting order.
                }
                else
                {
                    // When the click comes while the client code still has focus, the code must
                    // exist in the client map; an unknown client ends the click here.
                    if (txtFastDerOrderClientCode.Focused)
                    {
                        bol_Result = openClientMap(sender, e, ctrlCaption);
                        if (bol_Result)
                            ((Button)sender).Focus();
                        else
                            return;
                    }
                    else
                    {
                        ((Button)sender).Focus();
                    }

                    // Only a passing rule set arms the button; a failure leaves the caption
                    // unchanged, so the next click validates again.
                    if (_orderEntryView.RunRulesSuccessFully())
                    {
                        ((Button)sender).Text = "Ctrl";
                    }
                }
            }
            else
            {
                // One-step path: the same client check, then validation and submission in a single
                // click.
                if (txtFastDerOrderClientCode.Focused)
                {
                    bol_Result = openClientMap(sender, e, ctrlCaption);
                    if (bol_Result)
                        ((Button)sender).Focus();
                    else
                        return;
                }
                else
                {
                    ((Button)sender).Focus();
                }

                // Same selection call as the context-menu submit, made before the rules read the
                // controls.
                this.Select(true, true);
                if (_orderEntryView.RunRulesSuccessFully())
                {
                    SubMitOrder();
                }
            }
        }

        /// <summary>
        /// Event to Receive Key Press while focus on Submit Button 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            //Case when submit button has focus and we need to submit the order by pressing 
            //the ctrl key on the keyboard.
            if (e.KeyCode == (Keys.ControlKey) && ((Button)sender).Text == "Ctrl")
                SubmitButton_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Event to restore the Submit Button caption when it loses focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // Clearing "Ctrl" disarms the two-step submit. When a side is known, the caption then
            // becomes the side rather than "Submit", e.g. Ctrl becomes SELL.
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Submit";
            }

            if (!string.IsNullOrEmpty(BuySellCaption))
            {
                ((Button)sender).Text = BuySellCaption;
            }
        }

        /// <summary>
        /// Clear Button which clears all values on Order Entry Screen 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            _orderEntryView.Clear();
        }

        #endregion ToolStrip Controler Event


        #region Right Click Context Strip Event
        /// <summary>
        /// Event to Open the Context Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxtMenuOrder_Opening(object sender, CancelEventArgs e)
        {
            //to show the titlebar, statusbar, and label on checked or unchecked
            //Make the focus on Main form, otherwise focus will be on context menu strip. 
            Focus();
            // Check marks are rebuilt from the current flags each time a menu opens, because the
            // toggle handlers update only their own item; both title bar items are kept in step
            // here.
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

            if (IsLabelOn)
            {
                labelOnToolStripMenuItem.Checked = true;
            }
            else
            {
                labelOnToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Context Menu for the What is this Tool Tip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void whatIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Arms whatisthistip for exactly one popup.
            _isToolTipClicked = true;
        }

        /// <summary>
        /// Context Menu for hide title bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Hides or shows the title bar by switching between no border and a sizable border,
            // and records the state in TitleBar for the menus and the workspace.
            if (TitleBar)
            {
                FormBorderStyle = FormBorderStyle.None;
                TitleBar = false;
                titleBarToolStripMenuItem1.Checked = false;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                TitleBar = true;
                titleBarToolStripMenuItem1.Checked = true;
            }
        }

        /// <summary>
        /// Context Menu for submitting order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void submitOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the button, this path ignores the Ctrl preference and submits in one step
            // once the rules pass.
            if (EltaDor.Utility.ConfigurationService.isGuestLogin)
            {
                CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                return;
            }

            Select(true, true); //Used to Select all TextBox Values under effected Control
            if (_orderEntryView.RunRulesSuccessFully())
            {
                SubMitOrder();
            }
        }

        /// <summary>
        /// Context Menu for close order entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Context Menu for customization
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The customize dialog is keyed by the order type's name, the same key the constructor
            // passes to formCustomize.
            CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        /// <summary>
        /// Context Menu for showing the Status Bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips IsStatusBarEnable and shows or hides the status strip to match.
            if (IsStatusBarEnable)
            {
                IsStatusBarEnable = false;
                statBarOrderEntry.Hide();
                statusBarToolStripMenuItem.Checked = false;
            }
            else
            {
                IsStatusBarEnable = true;
                statBarOrderEntry.Show();
                statusBarToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Event to Show Label Control Or Not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips only the flag; any visible effect comes from the base form's IsLabelOn.
            if (IsLabelOn)
            {
                IsLabelOn = false;
            }
            else
            {
                IsLabelOn = true;
            }
        }

        /// <summary>
        /// Lets one popup through after What Is This? is clicked and consumes the flag; every other
        /// popup is cancelled.
        /// </summary>
        private void whatisthistip_Popup(object sender, PopupEventArgs e)
        {
            if (_isToolTipClicked)
            {
                _isToolTipClicked = false;
            }
            else
            {
                e.Cancel = true;
            }

        }

        #endregion Right Click Context Strip Event


        #region Form KeyDown Event
        /// <summary>
        /// Event for KeyDown Events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_KeyDown(object sender, KeyEventArgs e)
        {
            // + sets the view's side to BUY unless the order is being modified; SuppressKeyPress
            // keeps the plus sign out of the focused text box.
            if (e.KeyCode == Keys.Add && !_action.Equals(Action.ModifyOrder))
            {
                _orderEntryView.SetValue(BusinessConstants.BUY_SELL, "BUY");
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Subtract && !_action.Equals(Action.ModifyOrder))
            {
                // For a SPREAD instrument (column 381), minus is allowed as a negative sign and is
                // typed through. For any other instrument it switches the side to SELL and is
                // suppressed.
                if (_orderEntryView.GetValue(InstrumentNameColumnId).ToString().Equals("SPREAD"))
                    CommonUtility.isAllowNegative = true;
                else
                    CommonUtility.isAllowNegative = false;

                if (!CommonUtility.isAllowNegative)
                {
                    _orderEntryView.SetValue(BusinessConstants.BUY_SELL, "SELL");
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                _orderEntryView.Dispose();
            }

            // After every key, the buy/sell combo is repainted from _buyOrSell: blue for BUY, red
            // for SELL, both with light text.
            if (_buyOrSell == BuyOrSellType.Buy)
            {
                BuySellCaption = "BUY";
                cbobuysell.Text = "BUY";
                cbobuysell.BackColor = Color.Blue;
                cbobuysell.ForeColor = SystemColors.ButtonHighlight;
            }

            if (_buyOrSell == BuyOrSellType.Sell)
            {
                BuySellCaption = "SELL";
                cbobuysell.Text = "SELL";
                cbobuysell.BackColor = Color.Red;
                cbobuysell.ForeColor = SystemColors.ButtonHighlight;
            }
         
        }

        /// <summary>
        /// Event to dispose the Order Entry View when the form is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Null when IntializeView never ran or failed, hence the check.
            if (_orderEntryView != null)
                _orderEntryView.Dispose();
        }


        private void cboDerOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #endregion Form KeyDown Event


        #region Private Methods
        /// <summary>
        /// Method to Toggle between Normal Screen and FastOrder Screen 
        /// </summary>
        /// <param name="ordertype"></param>
        private void ToggleBetweenOrders(OrderEntryType ordertype)
        {
            // The title is set on every call, but the panel setup runs only while the panel is
            // still hidden, so repeated calls (constructor, then workspace load) set it up once.
            // AcceptButton makes Enter act as a submit click, and Dock Fill lets the panel take
            // the space of the hidden status bar.
            this.Text = "Derivatives Fast Order Entry";
            if (!FastDerivativeOrderEntryPanel.Visible)
            {
                this.AcceptButton = btnSubmitFastDerOrder; //Allow to show the form has ENTER KEY
                MinimizeBox = false; //No Need to Show Min Button for Fast Order form
                statBarOrderEntry.Hide(); //Hide Status bar for Fast Order
                FastDerivativeOrderEntryPanel.Show();
                FastDerivativeOrderEntryPanel.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Registers the key handlers of the quantity and price text boxes
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            // CommonUtility's key filters limit what can be typed into quantity and price; the
            // view's KeyDown handlers are added after them and need the view to exist.
            txtFastDerOrderTotalQty.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtFastDerOrderPrice.KeyPress += CommonUtility.EQAndDerPriceTextBox_KeyPress;

            txtFastDerOrderTotalQty.KeyDown += _orderEntryView.QunatityTextBox_KeyDown;
            txtFastDerOrderPrice.KeyDown += _orderEntryView.PriceTextBox_KeyDown;
        }

        /// <summary>
        /// Intialize view - Intialized  Enum.Action, Enum.BuyOrSell and _data
        /// </summary>
        /// <param name="action"></param>
        /// <param name="buyOrSell"></param>
        /// <param name="data"></param>
        private void IntializeView(Action action, BuyOrSellType buyOrSell, object data)
        {
            // Fast orders always use the Product trade order type. A failure is logged with tag
            // suffix "3" and leaves _orderEntryView unset.
            try
            {
                var tradeOrderType = TradeOrderType.Product;
                _orderEntryView = new DataEntryView(this, action, buyOrSell, tradeOrderType, data);
                // The view raises this event to hand control state back to the form; the handler
                // syncs the side and the CP broker box.
                _orderEntryView.OnEnableOrDisableControls += orderEntryView_OnEnableOrDisableControls;
                toolStripMessage.Text = "";
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("IntializeView", ex, _strMessageString + "3");
            }
        }

        /// <summary>
        /// Instantiate Order Entry View and set handle of Control it binds in DataEntryView
        /// Refresh the Order Entry Screen
        /// </summary>
        private void OrderControlBinding()
        {
            // Maps each view column id to the control that shows it; combo boxes get an extra name
            // key. Refresh comes last, so every control is bound before the view fills them.
            _orderEntryView.SetControls(BusinessConstants.STATUSBAR, toolStripOrderStatusLabel);
            _orderEntryView.SetControls(BusinessConstants.EXCHANGEID, cboFastOrderExchangeForDerivative, "EXCHANGE");
            _orderEntryView.SetControls(BusinessConstants.BUY_SELL, cbobuysell);
            _orderEntryView.SetControls(InstrumentNameColumnId, txtFastDerOrderInstrumentName);
            _orderEntryView.SetControls(BusinessConstants.SCRIPTCODE, txtFastDerOrderSymbol);
            _orderEntryView.SetControls(BusinessConstants.EXPIRYDATE, cboFastDerOrderExpiryDate, "EXPIRYDATE");
            _orderEntryView.SetControls(BusinessConstants.STRIKEPRICE, cboFastDerOrderStrikePrice, "STRIKEPRICE");
            _orderEntryView.SetControls(BusinessConstants.OPTIONTYPE, cboFastDerOrderOptionType, "OPTIONTYPE");
            _orderEntryView.SetControls(BusinessConstants.TOTALORDEREDQUANTITY, txtFastDerOrderTotalQty); 
            _orderEntryView.SetControls(BusinessConstants.INITIALORDERPRICE, txtFastDerOrderPrice);
            _orderEntryView.SetControls(BusinessConstants.PROCLI, cboFastDerOrderProCli, "PROCLI");
            _orderEntryView.SetControls(BusinessConstants.CLIENTCODE, txtFastDerOrderClientCode);
            // Column 177 is bound to the combo whose tooltip offers Margin/Delivery.
            _orderEntryView.SetControls(TradingAccountColumnId, cboFastDerOrderOrderProductType, "TRADINGACCOUNTS");
            _orderEntryView.SetControls(CpBrokerColumnId, cboFastDervCPBroker, "PARTICIPANTCLIENTS");
            _orderEntryView.Refresh();
        }

        /// <summary>
        /// Try catch to Submit Order
        /// </summary>
        private void SubMitOrder()
        {
            // A failed submit is logged with suffix "1" and the form stays open. After a
            // successful submit the form closes only when the constructor titled it as a product
            // modify.
            try
            {
                _orderEntryView.SubmitOrder();
                if (this.Text.Contains("MODIFY PRODUCT ORDER"))
                {
                    Close();
                 }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SubMitOrder", ex, _strMessageString + "1");
            }
        }

        /// <summary>
        /// Enable / Disable control event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void orderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            // Copies the view's side into this form and the base isSell flag, which
            // SaveWorkspaceDetails stores, then repaints.
            if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;
                Refresh();
            }
            else
            {
                isSell = false;
                _buyOrSell = BuyOrSellType.Buy;
                Refresh();
            }


            // Dealers whose source is FoSap cannot edit the CP broker field (column 180).
            if (EltaDorApplication.DealerInfo.Source == BusinessConstants.FoSap)
            {
                _orderEntryView.ControlEnableOrDisable(CpBrokerColumnId, false);
            }


            //Watch Form Links Updating version

            if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.SourceName != null)
            {
                EltaDorApplication.ApplicationController.SelectedPacket = EltaDorApplication.WatchController.orderFormPacket;
                EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = EltaDorApplication.WatchController.orderFormPacket;
            }
        }

        /// <summary>
        /// Helper Method to Set Focus to Textbox with text on unfocus
        /// </summary>
        private void SelectTotalQty()
        {
            // CheckType reports the runtime type name of the prefilled quantity. A non-empty
            // string focuses the quantity box and selects its text so it can be overwritten. Any
            // exception during these checks, such as data that is not a TradingObject array, also
            // ends in focusing it.
            try
            {
                if (CommonUtility.CheckType(((TradingObject[])_data)[0].Data[Convert.ToInt32(BusinessConstants.TOTALORDEREDQUANTITY)]).Equals("String"))
                {
                    if (!((string)((TradingObject[])_data)[0].Data[Convert.ToInt32(BusinessConstants.TOTALORDEREDQUANTITY)]).Equals(""))
                    {
                        txtFastDerOrderTotalQty.Focus();
                        txtFastDerOrderTotalQty.SelectAll();
                    }
                }
                else if (CommonUtility.CheckType(((TradingObject[])_data)[0].Data[Convert.ToInt32(BusinessConstants.TOTALORDEREDQUANTITY)]).Equals("Integer"))
                {
                    if (!((int)((TradingObject[])_data)[0].Data[Convert.ToInt32(BusinessConstants.TOTALORDEREDQUANTITY)]).Equals(""))
                    {
                        txtFastDerOrderTotalQty.Focus();
                        txtFastDerOrderTotalQty.SelectAll();
                    }
                }
            }
            catch
            {
                txtFastDerOrderTotalQty.Focus();
                txtFastDerOrderTotalQty.SelectAll();
            }
        }
        #endregion Private Methods


        #region Public Methods

        /// <summary>
        /// Add Scrip
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        /// <param name="umc"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // Passes the scrip straight to the view.
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
        }

        /// <summary>
        /// Customize the Form
        /// </summary>
        /// <param name="customizeDO"></param>
        public void Customize(CustomizeDO customizeDO)
        {

        }

        /// <summary>
        /// Set Data to Form
        /// </summary>
        /// <param name="buyOrSell"></param>
        /// <param name="data"></param>
        /// <param name="action"></param>
        /// <param name="sender"></param>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Action action, string sender)
        {
            // Only element 0 is applied; null or empty data skips it. The new caption is applied
            // to the button later, on Leave or on a combo change.
            if (data != null && ((TradingObject[])data).Length > 0)
            {
                _orderEntryView.SetValue(((TradingObject[])data)[0]);

                //Send Quantity to Portfolio
                SelectTotalQty();
            }
            if (buyOrSell == BuyOrSellType.Buy)
            {
                BuySellCaption = "BUY";
            }
            if (buyOrSell == BuyOrSellType.Sell)
            {
                BuySellCaption = "SELL";
            }
        }

        #endregion Public Methods

        #region Interface Methods

        /// <summary>
        /// Saves the form state to the workspace
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // LoadWorkspaceDetails reads back these same keys; isSell comes from the base form.
            var hashtable = new Hashtable
                {
                    {"IsSell", isSell},
                    {"TitleBar", TitleBar},
                    {"LabelOn", IsLabelOn},
                    {"StatusBar", IsStatusBarEnable},
                    {"OrderEntryType", OrderEntryType},
                    {"Action", _action},
                    {"BuyOrSell", _buyOrSell},
                    {"CurrentSize", Size},
                    {"Top", Top},
                    {"Left", Left}
                };
            return hashtable;
        }

        /// <summary>
        /// Loads the form state from the workspace
        /// </summary>
        /// <param name="wspTable"></param>
        /// <param name="mainFormInstance"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Runs before Show. The flag set below makes the Load handler skip view creation,
            // because this method builds the view itself with the restored action and side.
            MdiParent = mainFormInstance;

            //Setting true so that while loadoing from WorkSpace IntializeView function will not execute
            IsLoadIngFromWorkSpace = true;

            // Every key is optional; a missing key keeps the value the constructor gave.
            if (wspTable.ContainsKey("TitleBar"))
            {
                TitleBar = (bool)wspTable["TitleBar"];
            }
            if (wspTable.ContainsKey("LabelOn"))
            {
                IsLabelOn = (bool)wspTable["LabelOn"];
            }
            if (wspTable.ContainsKey("StatusBar"))
            {
                IsStatusBarEnable = (bool)wspTable["StatusBar"];
            }

            if (wspTable.ContainsKey("IsSell"))
            {
                isSell = (bool)wspTable["IsSell"];
            }

            if (wspTable.ContainsKey("OrderEntryType"))
            {
                // Goes through the property, so ToggleBetweenOrders runs again; it only retitles
                // because the panel is already visible.
                OrderEntryType = (OrderEntryType)wspTable["OrderEntryType"];
            }

            if (wspTable.ContainsKey("Action"))
            {
                _action = (Action)wspTable["Action"];
            }
            if (wspTable.ContainsKey("BuyOrSell"))
            {
                _buyOrSell = (BuyOrSellType)wspTable["BuyOrSell"];
            }
            if (wspTable.ContainsKey("CurrentSize"))
            {
                Size = (Size)wspTable["CurrentSize"];
            }
            if (wspTable.ContainsKey("Top"))
            {
                Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                Left = Convert.ToInt32(wspTable["Left"]);
            }

            // _data is readonly, so the view gets whatever data the constructor received, and Show
            // then raises Load, which binds the controls.
            IntializeView(_action, _buyOrSell, _data);
            Show();
        }

        /// <summary>
        /// Releases the view handler when the form is deactivated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_Deactivate(object sender, EventArgs e)
        {
            if (_orderEntryView != null)
                _orderEntryView.SetHandler(false);
        }

        /// <summary>
        /// Event to Update the ticker screen link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_Activated(object sender, EventArgs e)
        {
            // Relinks the selected watch packet to the order-form packet each time this form gains
            // focus.
            if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.SourceName != null)
            {
                EltaDorApplication.ApplicationController.SelectedPacket = EltaDorApplication.WatchController.orderFormPacket;
                EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = EltaDorApplication.WatchController.orderFormPacket;
            }

            // When the data is coming from watch list, the cursor focus should be in quantity text.
            if (_orderEntryView.GetValue(BusinessConstants.POPULATEORDERFROM).ToString().Equals("ADDORDER") && (bool)_orderEntryView.GetValue(BusinessConstants.ISSELECTSCRIP))
            {
                _orderEntryView.SetFocus(EntryView.QUANTITY);
            }
        }

        #endregion Interface Methods

        /// <summary>
        /// Returns whether the typed client code exists in the client map. The code is read only
        /// when the Ctrl step is off or the client box has focus, and the panel is enabled;
        /// otherwise the empty id is looked up. On a miss, focus moves to the button and false
        /// stops the submit in SubmitButton_Click.
        /// </summary>
        public bool openClientMap(object sender, EventArgs e, bool isCtrlCaptionRequired)
        {
            string id = string.Empty;
            if (!isCtrlCaptionRequired || txtFastDerOrderClientCode.Focused)
            {
                if (FastDerivativeOrderEntryPanel.Enabled)
                {
                    id = txtFastDerOrderClientCode.Text.ToString();
                }
            }
            if (id.Equals("'"))
            {
                id = "\"";
            }

            // The DAL is disposed by the using block once the lookup is done.
            using (var mapClientDal = new MapClientDAL())
            {
                if (!mapClientDal.IsClientIdPresent(id))
                {
                    ((Button)sender).Focus();
                    return false;
                }
            }
            return true;
        }

        private void cboProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lblMpSlPrice_Click(object sender, EventArgs e)
        {

        }

        private void txtMpSlPrice_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtCpBroker_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtDerOrderInstrumentName_Leave(object sender, EventArgs e)
        {

        }

        private void chkProfitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                TradingObject.MLPrice = false;
                _orderEntryView.SetValue(BusinessConstants.PROFITLOSSPRICE, "");
            }
            catch
            {
            }
        }

        private void txtDerOrderPrice_KeyPress(object sender, KeyPressEventArgs e)
        {


        }

        /// <summary>
        /// Pushes the selected side into the view, recolours the combo (blue BUY, red SELL),
        /// updates the button caption and moves to the quantity. Any text other than BUY is treated
        /// as SELL, and exceptions are swallowed so the combo still works without a view.
        /// </summary>
        private void cbobuysell_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                if (cbobuysell.Text.Equals("BUY"))
                {
                    _orderEntryView.SetValue(BusinessConstants.BUY_SELL, "BUY");
                    BuySellCaption = "BUY";
                    cbobuysell.Text = "BUY";
                    cbobuysell.BackColor = Color.Blue;
                    cbobuysell.ForeColor = SystemColors.ButtonHighlight;
                    txtFastDerOrderTotalQty.Focus();
                }
                else
                {
                    _orderEntryView.SetValue(BusinessConstants.BUY_SELL, "SELL");
                    BuySellCaption = "SELL";
                    cbobuysell.Text = "SELL";
                    cbobuysell.BackColor = Color.Red;
                    cbobuysell.ForeColor = SystemColors.ButtonHighlight;
                    txtFastDerOrderTotalQty.Focus();
                }
               
                if (!string.IsNullOrEmpty(BuySellCaption))
                {
                    this.btnSubmitFastDerOrder.Text = BuySellCaption;
                }
                
            }
            catch
            {
            }

        }
    }
}
