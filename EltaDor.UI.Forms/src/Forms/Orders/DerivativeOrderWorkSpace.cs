/*
 * Runs a derivatives order entry window: a top panel whose controls are bound by numeric field ids
 * to a DataEntryView, and a tab strip below that embeds seven report forms filtered by the current
 * client and symbol. The constructor reads the incoming TradingObject data. Load then builds the
 * view (unless LoadWorkspaceDetails already did), binds the controls, attaches key filters, embeds
 * the reports and filters them. A submit passes from SubmitButton_Click through an optional margin
 * computation request and the view's rules to SubMitOrder, sometimes with a second "Ctrl" press. A
 * System.Timers.Timer polls a quote service on a pool thread; its Interval doubles as a
 * full-refresh flag guarded by _lockTimerInterval, and replies reach the UI thread through
 * BeginInvoke, while static flags in CommonUtility and TradingObject.MLPrice are shared
 * process-wide.
 */
using System;
using EltaDor.Framework.Views;
using System.Windows.Forms;
using EltaDor.DAL;
using System.ComponentModel;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Trading;
using System.Collections;
using EltaDor.Framework.Services;
using EltaDor.UI.Utility;
using System.Collections.Generic;
using Enums = EltaDor.Utility.Enums;
using EltaDorApplication = EltaDor.Framework.EltaDorApplication;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Order entry window for derivatives that also hosts seven report forms in a tab strip below
    /// the entry panel. The entry fields are bound to a DataEntryView by numeric field ids in
    /// OrderControlBinding, and most reads and writes go through those ids rather than through the
    /// controls.
    /// </summary>
    public class DerivativeOrderWorkSpace : EltaDor.UI.Forms.Base.BaseForm, EltaDor.Framework.Interfaces.ISecurityToolbar, EltaDor.Framework.Interfaces.ICustomize, EltaDor.UI.Utility.IWorkspace
    {
        #region Local Variables

        /// <summary>
        /// Holds the text shown on the submit button, "BUY" or "SELL". OrderFormLoad,
        /// OrderEntry_KeyDown, SetDataToForm and BuySellRadio_CheckedChanged rewrite it from the
        /// side. SubmitButton_Leave puts it back after a pending "Ctrl" step, and
        /// chkTrailingSL_CheckedChanged reads it to pick the trailing arrow direction. It stays
        /// empty until one of those runs with a BUY or SELL side.
        /// </summary>
        private string BuySellCaption = string.Empty; // For SellORBuy Close use

        /// <summary>
        /// Prefix for error log entries. For example, LoadAutoCompleteForClient logs under
        /// "Forms.Orders.DerivativeOrderWorkSpace.LoadAutoCompleteForClient() ".
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.DerivativeOrderWorkSpace";
        /// <summary>
        /// Fixed by the constructor or by LoadWorkspaceDetails. It is compared by its ToString()
        /// text with "ADDORDER", "CONFIRM" and MODIFYORDER, and it becomes the AddModifyFlag 0, 1
        /// or 2 in margin requests.
        /// </summary>
        private Enums.Action _action;
        private Enums.BuyOrSellType _buyOrSell;
        /// <summary>
        /// Expected to be a TradingObject[] or null. Most readers cast it and take element [0]
        /// without checking the length, so a non-null value must hold at least one object.
        /// SetDataToForm replaces it when the window is reused.
        /// </summary>
        private object _data;
        /// <summary>
        /// Filled from field 629 of the first object on a CONFIRM. Margin requests send it as
        /// OrderId, and "0" is sent while it is empty.
        /// </summary>
        private string _orderid = string.Empty;
        private bool _isLoadIngFromWorkSpace;
        /// <summary>
        /// One-shot flag. The "What Is This?" menu item sets it, and whatisthistip_Popup clears it
        /// on the next popup so that only that one tip is shown.
        /// </summary>
        private bool _isToolTipClicked;
        /// <summary>
        /// Holds the price key filter currently attached to both the price and the trigger price
        /// boxes. It is kept so that the same handler can be detached before a new one is attached.
        /// </summary>
        private KeyPressEventHandler kp;
        private Enums.OrderEntryType _orderEntryType;
        private DataEntryView _orderEntryView;
        /// <summary>
        /// Starts true, so the two-step submit is on until cboDerOrderExchange_SelectedIndexChanged
        /// reads the per-segment preference.
        /// </summary>
        private bool isCtrlCaptionRequired = true;
        /// <summary>
        /// Created in OrderFormLoad but not started there; OrderEntry_Activated starts it. Its
        /// Elapsed handler runs on a thread-pool thread, because no SynchronizingObject is set.
        /// </summary>
        private System.Timers.Timer tmr;
        /// <summary>
        /// Client code for which margin analysis last ran. orderEntryView_OnEnableOrDisableControls
        /// compares the client box with it, so re-entering the same client does not trigger another
        /// request. CallMarginAnalysis clears it when the inputs are incomplete.
        /// </summary>
        private string _client = string.Empty;
        /// <summary>
        /// Public flag that SetUrlDetail compares with "ADDORDER" before it fills in a price. It is
        /// separate from _action and is not set from it.
        /// </summary>
        public string Action = string.Empty;
        /// <summary>
        /// This flag and the next two are set by the PreviewKeyDown handlers of the price, client
        /// and Dis Qty boxes when Tab is pressed. The matching Leave handlers read and clear them,
        /// so the skip-field jumps happen only on a keyboard Tab and not on a mouse move.
        /// </summary>
        private bool IsPricetab = false;
        private bool IsClienttab = false;
        private bool IsDisQtytab = false;
        /// <summary>
        /// Last scrip seen. SetDataToForm stores field 662 in it, and txtDerOrderSymbol_Leave
        /// stores the symbol text. Leaving the symbol box with text equal to it does not shorten
        /// the timer interval.
        /// </summary>
        private string dfc = string.Empty;
        /// <summary>
        /// Together with _prevsymbol below, this lets FetchAllDetail skip reloading the reports
        /// when the client or symbol has not changed since the last call.
        /// </summary>
        private string _prevClientCode = string.Empty;
        private string _prevsymbol = string.Empty;
        /// <summary>
        /// Client code parsed from the client box by FetchAllDetail("Client"). The symbol branch of
        /// FetchAllDetail reads it to add a client clause to the report filters. openClientMap has
        /// its own local variable with the same name, which does not touch this field.
        /// </summary>
        private string client = string.Empty;
        #region Report
        /// <summary>
        /// The seven report forms are field initializers, so they are built before the constructor
        /// body runs. Each starts with the filter text "1=2", an expression that is never true,
        /// until FetchAllDetail supplies a filter.
        /// </summary>
        private OrdersBookForm objOrdersBookForm = new OrdersBookForm("1=2", true);
        private EltaDor.UI.Forms.View.TradesForm objTradesForm = new EltaDor.UI.Forms.View.TradesForm("1=2", true);
        private EltaDor.UI.Forms.View.ClientMarginReportForm objClientMarginReportForm = new EltaDor.UI.Forms.View.ClientMarginReportForm("1=2", true);
        private EltaDor.UI.Forms.View.DPHoldingReport objDPHoldingReport = new EltaDor.UI.Forms.View.DPHoldingReport("1=2", true);
        private EltaDor.UI.Forms.View.NetPositionIntegratedForm objNetPositionIntegratedForm = new EltaDor.UI.Forms.View.NetPositionIntegratedForm("1=2", "ClientDashboard");
        private EltaDor.UI.Forms.View.MessageLog objMessageLog = new EltaDor.UI.Forms.View.MessageLog("1=2", true);
        private EltaDor.UI.Forms.Market.MarketPicture objMarketPicture = new EltaDor.UI.Forms.Market.MarketPicture("Dashboard", true);
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Set by LoadWorkspaceDetails before the form loads, so that OrderFormLoad does not build
        /// a second view.
        /// </summary>
        private bool IsLoadIngFromWorkSpace
        {
            get { return _isLoadIngFromWorkSpace; }
            set { _isLoadIngFromWorkSpace = value; }
        }

        /// <summary>
        /// Setting this also shows the derivatives entry panel through ToggleBetweenOrders.
        /// </summary>
        private Enums.OrderEntryType OrderEntryType
        {
            get { return _orderEntryType; }
            set
            {
                // The value is stored first and ToggleBetweenOrders runs next. That method shows
                // the entry panel only while it is hidden, so later sets only reset the title to
                // "Derivatives Order Entry".
                _orderEntryType = value;
                ToggleBetweenOrders(_orderEntryType);
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Chains with BUY, DerivativesOrderDashboard, ADDORDER and null data. With null data and
        /// ADDORDER, every data-reading branch of the main constructor is skipped, and
        /// OrderFormLoad skips the focus and arbitrage steps that need data.
        /// </summary>
        public DerivativeOrderWorkSpace()
            : this(Enums.BuyOrSellType.BUY, Enums.OrderEntryType.DerivativesOrderDashboard, Enums.Action.ADDORDER, null)
        {
        }

        /// <summary>
        /// The constructor reads field ids straight from the first TradingObject in data. The
        /// CONFIRM and MODIFYORDER branches assume that data is a non-empty TradingObject array.
        /// </summary>
        public DerivativeOrderWorkSpace(Enums.BuyOrSellType buyOrSell, Enums.OrderEntryType orderEntryType, Enums.Action action, object data)
        {
            // Must run first, because applyLayout, the OrderEntryType setter and the label lines
            // below all touch designer controls.
            InitializeComponent();

            applyLayout("DerOrderWorkSpace");

            // Set before the spread label check below, which changes label visibility only while
            // IsLabelOn is true.
            IsLabelOn = true;
            // The setter calls ToggleBetweenOrders. That shows the entry panel, which the designer
            // hides, and makes btnSubmitDerOrder the AcceptButton, so Enter in the form clicks
            // submit.
            OrderEntryType = orderEntryType;
            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;
            formCustomize(OrderEntryType.ToString(), false);

            // A confirmed VTD order restores its validity date (field 324, stored as DD-MMM-YY)
            // and its order id. A date that cannot be parsed is ignored.
            if (action.ToString().Equals("CONFIRM") && ((TradingObject[])data)[0].GetValue(183).ToString().Equals("VTD"))
            {
                try
                {
                    if (!string.IsNullOrEmpty(((TradingObject[])data)[0].GetValue(324).ToString()))
                        dtpOrderDateOrDay.Value = Convert.ToDateTime(EltaDor.Utility.ConversionUtility.ConvertDateTimeTypeFromDDMMMYY(((TradingObject[])data)[0].GetValue(324).ToString()));
                    _orderid = Convert.ToString(((TradingObject[])data)[0].GetValue(629).ToString());
                }
                catch { }
            }
            // Keeps the order id of a confirmed order so the margin request reports it as an
            // existing order rather than "0".
            if (action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    _orderid = Convert.ToString(((TradingObject[])data)[0].GetValue(629).ToString());
                }
                catch { }
            }
            // A modify of a DELIVERY order (field 626) gets a title such as "MODIFY PRODUCT ORDER
            // (BUY) and LotSize is 50", with the lot size from Data[869]. The (int) cast needs
            // that slot to hold a boxed int. SubMitOrder looks for "MODIFY PRODUCT ORDER" in the
            // title to decide whether to close the window after sending.
            if (action.ToString().Equals(EltaDor.Utility.Enums.Commands.MODIFYORDER.ToString()) && ((TradingObject[])data)[0].GetValue(626).ToString().Equals("DELIVERY"))
            {
                this.Text = "MODIFY PRODUCT ORDER" + " (" + buyOrSell.ToString() + ")" + " and LotSize is " + (int)((TradingObject[])_data)[0].Data[869];
            }

            // A spread shows the contract type label in place of the instrument name label.
            if (data != null)
            {
                // This is an exact match on Data[381]. The instrument-name checks elsewhere test
                // for a leading "SP" or for "SPREAD" contained in the text.
                if (((TradingObject[])data)[0].Data[381].ToString().Equals("SPREAD"))
                {
                    if (IsLabelOn)
                    {
                        lblContractType.Visible = true;
                        lblInstrumentName.Visible = false;
                    }
                }
                else
                {
                    if (IsLabelOn)
                    {
                        lblContractType.Visible = false;
                        lblInstrumentName.Visible = true;
                    }
                }
            }
        }
        #endregion

        #region Form Methods

        #region Form Events

        /// <summary>
        /// The order matters. The tab handlers are wired first, OrderFormLoad builds and binds the
        /// view, LoadReports embeds the forms, and only then can the reports be filtered for a
        /// symbol the binding has already filled in.
        /// </summary>
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            tabControlAdvReports.SelectedIndexChanged += new EventHandler(tabControlAdvReports_SelectedIndexChanged);
            tabControlAdvReports.Enter += new EventHandler(tabControlAdvReports_Enter);
            tabControlAdvReports.KeyDown += new KeyEventHandler(tabControlAdvReports_KeyDown);
            tabControlAdvReports.PreviewKeyDown += new PreviewKeyDownEventHandler(tabControlAdvReports_PreviewKeyDown);
            OrderFormLoad();
            LoadReports();
            // An empty symbol box skips the filter. FetchAllDetail would return early anyway,
            // because "" equals the initial _prevsymbol.
            if (!string.IsNullOrEmpty(txtDerOrderSymbol.Text))
            {
                FetchAllDetail("Symbol");
            }
        }

        /// <summary>
        /// Only the margin, holdings and net position forms lose their title bars here; the other
        /// four keep their own setting. The call order does not change tab positions, because the
        /// pages are placed by the designer.
        /// </summary>
        private void LoadReports()
        {
            AddReportInTab(tabPageAdvMarketPicture, objMarketPicture);
            AddReportInTab(tabPageAdvReportOrder, objOrdersBookForm);
            AddReportInTab(tabPageAdvReportTrade, objTradesForm);
            objClientMarginReportForm.TitleBar = false;
            AddReportInTab(tabPageAdvReportMargin, objClientMarginReportForm);
            objDPHoldingReport.TitleBar = false;
            AddReportInTab(tabPageAdvDPHolding, objDPHoldingReport);
            objNetPositionIntegratedForm.TitleBar = false;
            AddReportInTab(tabPageAdvReportNetPosition, objNetPositionIntegratedForm);
            AddReportInTab(tabPageAdvReportMessage, objMessageLog);
        }

        /// <summary>
        /// Embeds a form as a borderless child that fills the tab page. TopLevel must be false
        /// before the form can be added to another control.
        /// </summary>
        private void AddReportInTab(Syncfusion.Windows.Forms.Tools.TabPageAdv tbp, Form frm)
        {
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.TopLevel = false;
            frm.Dock = DockStyle.Fill;
            tbp.Controls.Add(frm);
            // A form added as a child control is not visible until it is shown, so Show is called
            // after it is added to the page.
            frm.Show();
        }

        /// <summary>
        /// Setup that needs the view and the designer controls. The view is created here, unless
        /// workspace loading already created it, and must exist before OrderControlBinding and
        /// RegisterTextBoxKeyPress, which both dereference it.
        /// </summary>
        private void OrderFormLoad()
        {
            // The try covers the version and member-id check. It sets the shared
            // PreferencesController.IsMarginReq to false, so the visibility test a few lines below
            // also hides the margin button.
            try
            {
                // For this build prefix or this configured member id, the margin button is hidden
                // and the tab order moves submit and clear up. Any failure in the check is
                // ignored.
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") || EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_MELVATOR))
                {
                    EltaDor.Framework.Controllers.PreferencesController.IsMarginReq = false;
                    btnMarginReq.Visible = false;
                    btnSubmitDerOrder.TabIndex = 21;
                    btnClearDerOrder.TabIndex = 22;
                }
            }
            catch { }
            #region Advancing Stoploss
            // The one-second interval is only the first delay. Each tick resets the interval
            // itself.
            tmr = new System.Timers.Timer(1000);
            // Only the Elapsed handler is attached here. The timer starts in OrderEntry_Activated
            // and is stopped and disposed in OrderEntry_FormClosed.
            tmr.Elapsed += new System.Timers.ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);
            #endregion

            // This runs after the block above, so a preference switched off there keeps the button
            // hidden.
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
            }
            else
            {
                btnMarginReq.Visible = false;
            }
            // When the window is restored from a workspace, LoadWorkspaceDetails has already built
            // the view from the restored action and side. A second view here would replace that
            // one.
            if (!IsLoadIngFromWorkSpace)
            {
                IntializeView(_action, _buyOrSell, _data);
            }

            OrderControlBinding();
            // For CDNSE orders modified from the net position, Tab skips the Dis Qty box.
            if (_action.ToString().Equals(EltaDor.Utility.Enums.Commands.MODIFYORDER.ToString()) && ((TradingObject[])_data)[0].GetValue(164).ToString().Equals("CDNSE") && ((TradingObject[])_data)[0].GetValue(5004).ToString().ToUpper().Equals("NETPOSITION"))
            {
                txtDerOrderDisQty.TabStop = false;
            }
            // Must follow OrderControlBinding, because it attaches the view's KeyDown handlers. It
            // runs once per load; see its own comments for why.
            RegisterTextBoxKeyPress();

            // Trading source "7" renames the margin button. SetDataToForm repeats the same rename
            // when the window is reused.
            if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                btnMarginReq.Text = "Ord Charges";

            if (_data != null)
            {
                // Data that already carries a scrip (field 662) starts on the quantity box, so the
                // user only types the size.
                if (!((string)((TradingObject[])_data)[0].Data[662]).Equals("") && (OrderEntryType.Equals(Enums.OrderEntryType.DerivativesOrderWorkSpace)))
                {
                    txtDerOrderTotalQty.Focus();
                    txtDerOrderTotalQty.Select();
                }
                // Arbitrage dealers trade for their own client code only, so Pro/Cli and the
                // client box are fixed.
                if (EltaDorApplication.DealerInfo.IsArbitrage)
                {
                    // These lines sit inside the data check, so a window opened with null data
                    // leaves Pro/Cli and the client box editable even for an arbitrage dealer.
                    cboDerOrderProCli.Enabled = false;
                    txtDerOrderClient.Enabled = false;
                    cboDerOrderProCli.Text = "CLI";
                    txtDerOrderClient.Text = EltaDorApplication.DealerInfo.ClientCode;
                }
                // Field 632 is the same field that is compared elsewhere with "ADDORDER" and
                // "CONFIRM". Here the value "MODIFYTRADE" hides the margin button.
                if (((string)((TradingObject[])_data)[0].Data[632]).Equals("MODIFYTRADE"))
                {
                    btnMarginReq.Visible = false;
                }
            }
            // Any side other than BUY or SELL leaves BuySellCaption as it was, which is an empty
            // string on the first load, and the button text is then set to that value.
            if (_buyOrSell == Enums.BuyOrSellType.BUY)
            {
                BuySellCaption = "BUY";
            }
            if (_buyOrSell == Enums.BuyOrSellType.SELL)
            {
                BuySellCaption = "SELL";
            }

            btnSubmitDerOrder.Text = BuySellCaption;

            //Set Mode As Bydefault On
            IsStatusBarEnable = true;
            IsLabelOn = true;

            // CommonUtility.isSpread is shared. It is reset here from the instrument name so a
            // previous window's value does not leak in.
            if (txtDerOrderInstrumentName.Text.ToUpper().StartsWith("SP"))
                CommonUtility.isSpread = true;
            else
                CommonUtility.isSpread = false;

            // This handler is attached in code rather than by the designer. OrderFormLoad runs
            // once per load, so it is attached once.
            cboDerOrderCpBroker.Leave += new System.EventHandler(cboDerOrderCpBroker_Leave);
            toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
            // Field 323 is the status text bound to this box. Later checks compare it with
            // "Square-Off Order", "Product Conversion", "Modify Order" and "New Order".
            toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();

            txtDerOrderSymbol.PreviewKeyDown += new PreviewKeyDownEventHandler(txtDerOrderSymbol_PreviewKeyDown);
            // Margin analysis runs at load only for source "7", or for type "A" dealers with an
            // active client. Others get it on leaving the client or trading account boxes.
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis && (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") || ((EltaDorApplication.DealerInfo.ClientType.Equals("A")) && (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))))
            {
                CallMarginAnalysis();
            }
            // These two statuses hide the margin button after any margin analysis.
            // CallMarginAnalysis and btnMarginReq_Click also do nothing while one of these texts
            // is shown.
            if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                btnMarginReq.Visible = false;
            }
            if (_data != null)
            {
                // Runs last, so focus is set after every control has been enabled or disabled.
                SelectTotalQty();
            }
        }

        #region Report Enter Event
        /// <summary>
        /// Entering the strip or switching pages moves focus to the grid inside the selected
        /// report.
        /// </summary>
        private void tabControlAdvReports_Enter(object sender, EventArgs e)
        {
            SetFocusToInnerPageGrid();
        }

        private void tabControlAdvReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFocusToInnerPageGrid();
        }

        /// <summary>
        /// The indices follow the order of the pages in tabControlAdvReports, not the order in
        /// LoadReports: 0 market picture, 1 orders, 2 net position, 3 trades, 4 margin, 5 holdings,
        /// and anything else the message log.
        /// </summary>
        private void SetFocusToInnerPageGrid()
        {
            switch (tabControlAdvReports.SelectedIndex)
            {
                case 0:
                    objMarketPicture.setFocusFromDashboard();
                    break;
                case 1:
                    objOrdersBookForm.setFocusFromDashboard();
                    break;
                case 2:
                    objNetPositionIntegratedForm.setFocusFromDashboard();
                    break;
                case 3:
                    objTradesForm.setFocusFromDashboard();
                    break;
                case 4:
                    objClientMarginReportForm.setFocusFromDashboard();
                    break;
                case 5:
                    objDPHoldingReport.setFocusFromDashboard();
                    break;
                default:
                    objMessageLog.setFocusFromDashboard();
                    break;
            }
        }
        #endregion

        #region Report Tab Events
        /// <summary>
        /// Tab cycles through the report tabs and Shift+Tab cycles backwards. The preview handler
        /// leaves a Tab with Ctrl held to this handler, so Ctrl+Tab does not cycle twice.
        /// </summary>
        private void tabControlAdvReports_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (e.Modifiers == Keys.Shift)
                    TabChangeOnShiftTabPress();
                else
                    TabChangeOnTabPress();
            }
        }
        /// <summary>
        /// Wraps from the first tab to the last.
        /// </summary>
        private void TabChangeOnShiftTabPress()
        {
            if (this.tabControlAdvReports.SelectedIndex > 0)
            {
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.SelectedIndex - 1;
            }
            else
            {
                // With the designer's seven pages, Shift+Tab on page 0 selects page 6.
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.TabPages.Count - 1;
            }
        }

        /// <summary>
        /// Wraps from the last tab to the first.
        /// </summary>
        private void TabChangeOnTabPress()
        {
            if (this.tabControlAdvReports.SelectedIndex < this.tabControlAdvReports.TabPages.Count - 1)
            {
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.SelectedIndex + 1;
            }
            else
            {
                // With seven pages, Tab on page 6 selects page 0.
                this.tabControlAdvReports.SelectedIndex = 0;
            }
        }

        private void tabControlAdvReports_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && !e.Control)
            {
                if (e.Modifiers == Keys.Shift)
                    TabChangeOnShiftTabPress();
                else
                    TabChangeOnTabPress();
            }
        }
        #endregion

        /// <summary>
        /// Escape in the symbol box closes the window. Escape handled by OrderEntry_KeyDown
        /// (KeyPreview is on) only hides it.
        /// </summary>
        private void txtDerOrderSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Called on each activation while smart search is on and client auto-suggestion is not
        /// stopped. It reuses the collection cached under "CLIENTALL" instead of building a new
        /// one.
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                // The source is cleared first, so when the cache has no entry the box keeps no
                // stale list. The mode setting is left as it was in that case.
                txtDerOrderClient.AutoCompleteCustomSource = null;
                string key = "CLIENTALL";
                System.Windows.Forms.AutoCompleteStringCollection autoCompleteStrings = null;
                if (EltaDor.Utility.ConfigurationService.preLoadedClientList.ContainsKey(key))
                {
                    autoCompleteStrings = (System.Windows.Forms.AutoCompleteStringCollection)EltaDor.Utility.ConfigurationService.preLoadedClientList[key];
                }
                if (autoCompleteStrings != null)
                {
                    txtDerOrderClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtDerOrderClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtDerOrderClient.AutoCompleteCustomSource = autoCompleteStrings;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(_strMessageString + ".LoadAutoCompleteForClient() ", ex, "1");
            }
        }
        /// <summary>
        /// On a new-order workspace, focus goes to the symbol box when no scrip (field 662) is set,
        /// and otherwise to the quantity box with its text selected. If anything fails, focus falls
        /// back to the quantity box.
        /// </summary>
        private void SelectTotalQty()
        {
            try
            {
                // Both branches act the same. A quantity field whose type is neither String nor
                // Integer leaves focus where it was, and so does any order type other than
                // DerivativesOrderWorkSpace.
                if (UI.Utility.CommonUtility.CheckType(((TradingObject[])_data)[0].Data[169]).Equals("String"))
                {
                    if (OrderEntryType.Equals(Enums.OrderEntryType.DerivativesOrderWorkSpace))
                    {
                        if (string.IsNullOrEmpty(((TradingObject[])_data)[0].Data[662].ToString()))
                        {
                            ActiveControl = txtDerOrderSymbol;
                            txtDerOrderSymbol.Focus();
                        }
                        else
                        {
                            ActiveControl = txtDerOrderTotalQty;
                            txtDerOrderTotalQty.SelectAll();
                        }
                    }
                }
                else
                {
                    if (UI.Utility.CommonUtility.CheckType(((TradingObject[])_data)[0].Data[169]).Equals("Integer"))
                    {
                        if (OrderEntryType.Equals(Enums.OrderEntryType.DerivativesOrderWorkSpace))
                        {
                            if (string.IsNullOrEmpty(((TradingObject[])_data)[0].Data[662].ToString()))
                            {
                                ActiveControl = txtDerOrderSymbol;
                                txtDerOrderSymbol.Focus();
                            }
                            else
                            {
                                ActiveControl = txtDerOrderTotalQty;
                                txtDerOrderTotalQty.SelectAll();
                            }
                        }
                    }
                }
            }
            catch
            {
                // Reached for example when Data[662] is null and ToString throws. The quantity box
                // then gets focus with its text selected.
                txtDerOrderTotalQty.Focus();
                txtDerOrderTotalQty.SelectAll();
            }
        }
        /// <summary>
        /// Returns an empty string instead of throwing when the request fails.
        /// </summary>
        private string ReadDataURL(string URL)
        {
            string dataurlstring;
            try
            {
                EltaDor.Framework.Services.DataURL dataurl = new EltaDor.Framework.Services.DataURL(URL, null, EltaDorApplication.ProxyCredientials);
                dataurlstring = dataurl.ExecuteUrl(false);
            }
            catch
            {
                dataurlstring = string.Empty;
            }
            return dataurlstring;
        }

        /// <summary>
        /// Submission has two steps when isCtrlCaptionRequired is set. The first press validates
        /// the order and turns the button text into "Ctrl". A second press, or the Ctrl key through
        /// SubmitButton_KeyDown, sends the order. Without the caption requirement, one press
        /// validates and sends.
        /// </summary>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The guest check comes before everything else, so a guest press sends no margin
                // request and changes neither the status line nor the caption.
                if (EltaDor.Utility.ConfigurationService.isGuestLogin)
                {
                    CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                    return;
                }

                // Resetting the status first clears any red shortfall text left by an earlier
                // press.
                toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();

                #region Margin computation before the order is submitted
                // The margin check runs only on the first press, never on the "Ctrl" press. A
                // shortfall is therefore confirmed once per order, not again on the final send.
                if (EltaDorApplication.DealerInfo.IsMarginComputation)
                {
                    // The remarks are read before the request, so the shortfall text below is
                    // added to what is in field 184 at the time of this press.
                    string userRemarks = "";
                    userRemarks = _orderEntryView.GetValue(184).ToString();
                    if (!((System.Windows.Forms.Button)sender).Text.Equals("Ctrl"))
                    {
                        try
                        {
                            string strToken = _orderEntryView.GetValue(662).ToString();
                            string strProductType = _orderEntryView.GetValue(620).ToString();
                            string strBuySell = _orderEntryView.GetValue(616).ToString();
                            string strDisQty = _orderEntryView.GetValue(619).ToString();
                            // Same 0/1/2 mapping as MarginAnalysis: ADDORDER gives 0, CONFIRM
                            // gives 1, and anything else, such as MODIFYORDER, gives 2.
                            int actionType = 0;
                            if (_action.ToString().ToUpper().Equals("ADDORDER"))
                            {
                                actionType = 0;
                            }
                            else if (_action.ToString().ToUpper().Equals("CONFIRM"))
                            {
                                actionType = 1;
                            }
                            else
                            {
                                actionType = 2;
                            }

                            string remarks = string.Empty;
                            Dictionary<string, string> param = new Dictionary<string, string>();
                            // Quantity, price and the other values come straight from the controls
                            // here. MarginAnalysis receives the same values as arguments.
                            param.Add("ClientCode", txtDerOrderClient.Text.Trim());
                            param.Add("Source", EltaDorApplication.DealerInfo.Source);
                            param.Add("TradingAccount", cboDerOrderProductType.Text.Trim());
                            param.Add("Exchange", cboDerOrderExchange.Text.Trim());
                            param.Add("Scrip", strToken);
                            param.Add("BuySellIndicator", strBuySell);
                            param.Add("Quantity", txtDerOrderTotalQty.Text.Trim());
                            param.Add("Price", txtDerOrderPrice.Text.Trim());
                            // The trigger price is sent untrimmed, with "0" when the box is empty.
                            // Price and quantity are trimmed.
                            param.Add("TriggerPrice", string.IsNullOrEmpty(txtDerOrderTrigPrice.Text) ? "0" : txtDerOrderTrigPrice.Text);
                            param.Add("ProductType", strProductType);
                            param.Add("OrderId", (string.IsNullOrEmpty(_orderid)) ? "0" : _orderid);
                            param.Add("AddModifyFlag", Convert.ToString(actionType));
                            // "DeliveryFlag" carries field 619, the same field that is compared
                            // with "MPT" elsewhere in this class.
                            param.Add("DeliveryFlag", strDisQty);

                            System.Web.Script.Serialization.JavaScriptSerializer javaScriptSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                            // The dictionary serializes to one JSON object, for example
                            // {"ClientCode":"C1","Source":"...",...}, in the order the keys were
                            // added.
                            string jsonString = javaScriptSerializer.Serialize(param);
                            string url = "/TradingAPI/Services.ProcessRequest";

                            // The reply is read from FetchedData right after construction. A null
                            // dictionary leaves remarks empty. A missing "ErrorCode" key throws
                            // into the inner catch, which only logs, so a failed margin request
                            // does not stop the submit.
                            WebRequestProcessor prc = new WebRequestProcessor(url, "POST", jsonString, "GetMarginComputation", "Order");

                            IDictionary<string, object> dict = prc.FetchedData;
                            if (dict != null)
                            {
                                // An ErrorCode of "0" converts to 0 and takes the CustomMessage
                                // text. Any other code leaves remarks empty, and the shortfall
                                // check below is skipped.
                                if (Convert.ToInt32(dict["ErrorCode"].ToString()).Equals(0))
                                {
                                    remarks = dict["CustomMessage"].ToString();
                                }
                            }

                            // A reply starting with "0|" whose field 6 is not empty is treated as
                            // a shortfall message. Answering No closes the whole window and the
                            // order is not sent. Answering Yes appends the message to the remarks
                            // (field 184) and broadcasts it.
                            if (remarks.StartsWith("0|"))
                            {
                                // For example, "0|a|b|c|d|e|Shortfall 500" splits into seven
                                // parts, and part 6, "Shortfall 500", is shown in red and in the
                                // prompt. A reply with fewer than seven parts goes to the else
                                // branch.
                                string[] marginParts = remarks.Split('|');
                                if (marginParts.Length > 6 && !string.IsNullOrEmpty(marginParts[6]))
                                {
                                    toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Red;
                                    toolStripOrderStatusLabel.Text = marginParts[6];
                                    string caption = "";
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                        caption = "Market Pulse";
                                    }
                                    else
                                    {
                                        caption = "EltaDor";
                                    }
                                    // No is the default button, so pressing Enter at the prompt
                                    // declines, and the window closes without sending.
                                    DialogResult result = MessageBox.Show(marginParts[6] + ", Do you want to continue? ", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                    if (result == DialogResult.No)
                                    {
                                        this.Close();
                                        return;
                                    }
                                    // The shortfall text is appended to the remarks the user
                                    // typed, which were saved in userRemarks before the request. A later
                                    // submit without a shortfall restores userRemarks alone.
                                    _orderEntryView.SetkeyValuetradingObject(184, userRemarks.Trim() + " " + marginParts[6]);
                                    // The broadcast goes through the main form controller, so
                                    // acceptance is recorded outside this window as well.
                                    EltaDorApplication.MainFormController.SetBroadcastMessage("Margin Shortfall Accepted: " + marginParts[6]);
                                }
                                else
                                {
                                    // A "0|" reply with an empty part 6 means no shortfall. The
                                    // remarks go back to the user's text, and the status line goes
                                    // back to field 323.
                                    _orderEntryView.SetkeyValuetradingObject(184, userRemarks.Trim());
                                    toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
                                }
                            }
                        }
                        catch (Exception ex) { EltaDor.Utility.Logging.ErrorLogger.Errorlog("SubmitButton_Click:" + ex.Message + " " + ex.StackTrace); }
                    }
                    else
                    {
                        // A press on the "Ctrl" caption skips the margin request and only resets
                        // the status line.
                        toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                        toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
                    }
                }
                else
                {
                    toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
                }

                #endregion

                // The trailing stop flag is sent only while the checkbox is visible. A hidden,
                // checked box counts as false. An empty LTP move is sent as "0".
                _orderEntryView.SetKeyValues(10003, (chkTrailingSL.Visible) ? chkTrailingSL.Checked : false);
                _orderEntryView.SetKeyValues(10005, string.IsNullOrEmpty(txtLTPChange.Text) ? "0" : txtLTPChange.Text);
                if (isCtrlCaptionRequired)
                {
                    // The "Ctrl" caption is set only after RunRulesSuccessFully passed on an
                    // earlier press, so this branch sends without running the rules again.
                    if (((System.Windows.Forms.Button)sender).Text == "Ctrl")
                    {
                        SubMitOrder();
                    }
                    else
                    {
                        bool IsSuccessfulSubmit = false;
                        // When the client box still has focus, the client code is checked before
                        // anything else. An unknown code aborts the submit, and focus goes to the
                        // button.
                        if (txtDerOrderClient.Focused == true)
                        {
                            // With the caption step on, openClientMap reads the typed client only
                            // because the client box has focus. Otherwise it looks up an empty
                            // code.
                            IsSuccessfulSubmit = openClientMap(sender, e, isCtrlCaptionRequired);
                            if (IsSuccessfulSubmit)
                            {
                                ((System.Windows.Forms.Button)sender).Focus();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            ((System.Windows.Forms.Button)sender).Focus();
                        }
                        // Moving focus to the button makes the box being edited raise its Leave
                        // handlers before the rules run. If the rules fail, the caption stays as
                        // it was and nothing is sent.
                        if (_orderEntryView.RunRulesSuccessFully())
                        {
                            ((System.Windows.Forms.Button)sender).Text = "Ctrl";
                        }
                    }
                }
                else
                {
                    bool IsSuccessfulSubmit = false;
                    if (txtDerOrderClient.Focused == true)
                    {
                        IsSuccessfulSubmit = openClientMap(sender, e, isCtrlCaptionRequired);
                        if (IsSuccessfulSubmit)
                        {
                            ((System.Windows.Forms.Button)sender).Focus();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        ((System.Windows.Forms.Button)sender).Focus();
                    }
                    // Select(true, true) moves focus to the next control, so the focused box's
                    // Leave handlers commit its value before the rules run.
                    this.Select(true, true);
                    if (_orderEntryView.RunRulesSuccessFully())
                    {
                        SubMitOrder();
                    }
                }
            }
            catch (Exception ex)
            { EltaDor.Utility.Logging.ErrorLogger.Errorlog("SubmitButton_Click:" + ex.Message + " " + ex.StackTrace); }
        }

        /// <summary>
        /// Completes the two-step submit. Pressing Ctrl while the button reads "Ctrl" submits, the
        /// same as a second click.
        /// </summary>
        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey && ((System.Windows.Forms.Button)sender).Text == "Ctrl")
            {
                // SubmitButton_Click reads only the sender, so an empty EventArgs is enough.
                SubmitButton_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Leaving the button cancels the pending "Ctrl" step, so the next press validates again.
        /// The status line is reset unless it is showing margin figures ("Bal.: ") or scrip
        /// information.
        /// </summary>
        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // "Ctrl" first becomes "Submit" and is then replaced by BuySellCaption when that is
            // not empty, so the button normally ends up reading BUY or SELL. It reads "Submit"
            // only while the caption is empty.
            if (((System.Windows.Forms.Button)sender).Text == "Ctrl")
            {
                ((System.Windows.Forms.Button)sender).Text = "Submit";
            }
            if (!string.IsNullOrEmpty(BuySellCaption))
            {
                ((System.Windows.Forms.Button)sender).Text = BuySellCaption;
            }
            if ((isCtrlCaptionRequired == true) && (((System.Windows.Forms.Button)sender).Text != "Ctrl") && (!toolStripOrderStatusLabel.Text.Contains(", Scrip Info :")) && (!toolStripOrderStatusLabel.Text.Contains("Bal.: ")))
            {
                toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Only the view is cleared. The button caption, the side and the timer state are left
            // as they are.
            _orderEntryView.Clear();
        }

        private void cxtMenuOrder_Opening(object sender, CancelEventArgs e)
        {
            // Both context menus use this handler, so the two "Title Bar" items and the "Status
            // Bar" and "Above All" items are always ticked to match the current form state before
            // either menu opens.
            this.Focus();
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
        }

        /// <summary>
        /// Toggles between docking inside the main window and floating. The "[OutSide] " prefix in
        /// the title marks the floating state, and the menu text flips to the opposite action.
        /// </summary>
        private void cxtMenuOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer starts the item as "Detach Order Form Outside". When attaching with
                // Above All on, only TopMost is turned off and the form is not made an MDI child.
                if (OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
                {
                    if (!AboveAll)
                    {
                        MdiParent = EltaDor.UI.Controllers.MainFormController._mainForm;
                    }
                    else
                    {
                        TopMost = false;
                    }

                    if (this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\[OutSide\]");
                        // Only the first "[OutSide]" is removed and the result is trimmed, so
                        // "[OutSide] Derivatives Order Entry" becomes "Derivatives Order Entry".
                        // The menu text flips back only when the title had the prefix.
                        this.Text = regex.Replace(this.Text, "", 1).Trim();
                        OutInsideOrderForm.Text = "Detach Order Form Outside";
                    }
                }
                else if (OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
                {
                    // Clearing MdiParent turns the window back into a top-level window. The prefix
                    // is added only once, even after repeated detaches.
                    MdiParent = null;
                    this.Focus();
                    if (!this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                    OutInsideOrderForm.Text = "Attach Order Form Inside";
                    if (AboveAll) this.TopMost = true;
                }
            }
            catch { }
        }

        private void whatIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _isToolTipClicked = true;
        }

        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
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

        private void submitOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike SubmitButton_Click, this path makes no margin request and has no two-step
            // caption. The focused box is committed through Select(true, true), and the order goes
            // straight to SubMitOrder.
            this.Select(true, true);
            SubMitOrder();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The customize dialog is keyed by the OrderEntryType name, the same key formCustomize
            // uses in the constructor.
            UI.Controllers.CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the visibility changes. The status text is still written while it is hidden, so
            // it is current when it is shown again.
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
        /// Turning "Above All" on re-shows the window owned by the main form instead of as an MDI
        /// child, so it stays in front. Turning it off closes this window and opens a fresh buy or
        /// sell window through the main form.
        /// </summary>
        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show with an owner cannot be used on a form that is already visible, so the window
            // is hidden and detached from the MDI parent first. An owned window stays in front of
            // its owner.
            if (AboveAll == false)
            {
                AboveAll = true;
                labelOnToolStripMenuItem.Checked = true;
                // Setting Visible to false here does not raise Deactivate-driven closing. The form
                // object is reused by the Show call below.
                this.Visible = false;
                this.ShowInTaskbar = false;
                MdiParent = null;
                this.Show(EltaDor.UI.Controllers.MainFormController._mainForm);
                this.BringToFront();
                EltaDor.UI.Controllers.MainFormController._mainForm.TopMost = false;
            }
            else
            {
                // This window closes, so its view and timer are released in OrderEntry_FormClosed.
                // A new window is then opened through the main form controller, using the menu
                // name that matches the side this window had.
                AboveAll = false;
                labelOnToolStripMenuItem.Checked = false;
                this.Close();
                if (_buyOrSell.ToString().Equals(EltaDor.Utility.Enums.BuyOrSellType.BUY.ToString()))
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceDervBuyOrders");
                }
                else
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceDervSellOrders");
                }
            }
        }

        /// <summary>
        /// The "what is this" tip appears only right after its menu item is clicked. Every other
        /// popup is cancelled.
        /// </summary>
        private void whatisthistip_Popup(object sender, PopupEventArgs e)
        {
            if (_isToolTipClicked)
            {
                _isToolTipClicked = false;
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Numpad + sends a buy and numpad - sends a sell, except while modifying. On a spread, -
        /// typed in the price box is taken as a negative price instead of a sell command.
        /// </summary>
        private void OrderEntry_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Add is the numpad plus key. It raises a SENDORDER command with no data for any
            // order type. SuppressKeyPress keeps the "+" out of the focused box.
            if (e.KeyCode == Keys.Add && !_action.Equals(EltaDor.Utility.Enums.Action.MODIFYORDER))
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(Enums.CommandContextSender.ORDERENTRY, Enums.Commands.SENDORDER, Enums.BuyOrSellType.BUY, null));
                // Without this, the "+" character would also reach the focused text box.
                e.SuppressKeyPress = true;
            }
            else
                if (e.KeyCode == Keys.Subtract && !_action.Equals(EltaDor.Utility.Enums.Action.MODIFYORDER))
                {
                    // Both shared CommonUtility flags are set together. The price key filters read
                    // them, so while a spread's price box has focus, "-" passes through as a sign
                    // instead of raising a sell.
                    if (_orderEntryView.GetValue(381).ToString().Equals("SPREAD") && this.txtDerOrderPrice.Focused)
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
                        // Unlike numpad plus, numpad minus raises a sell only for the
                        // DerivativesOrderWorkSpace type.
                        if (OrderEntryType.Equals(Enums.OrderEntryType.DerivativesOrderWorkSpace))
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(Enums.CommandContextSender.ORDERENTRY, Enums.Commands.SENDORDER, Enums.BuyOrSellType.SELL, null));
                        }
                    }
                }
                else
                    if (e.KeyCode.Equals(Keys.Escape))
                    {
                        try
                        {
                            // The timer is stopped before the window is hidden, so no quote
                            // polling happens while it is hidden. OrderEntry_Activated restarts
                            // it.
                            tmr.Enabled = false;
                            tmr.Stop();
                        }
                        catch { }
                        chkTrailingSL.Checked = false;
                        chkTrailingSL.Visible = false;
                        lblSmartStopLoss.Visible = false;

                        // ConfigurationService.isCloseForm is shared. OrderEntry_Activated sets it
                        // back to false when any window using it is activated.
                        EltaDor.Utility.ConfigurationService.isCloseForm = true;
                        Visible = false;
                    }
            // The caption is reapplied after every key, because the key handlers above may have
            // changed the side or the button text.
            if (_buyOrSell == Enums.BuyOrSellType.BUY)
            {
                BuySellCaption = "BUY";
            }
            if (_buyOrSell == Enums.BuyOrSellType.SELL)
            {
                BuySellCaption = "SELL";
            }
            btnSubmitDerOrder.Text = BuySellCaption;
        }

        /// <summary>
        /// The timer runs on a thread-pool thread. It is stopped and unhooked before the view is
        /// disposed, so that no tick reads a disposed view.
        /// </summary>
        private void OrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The whole cleanup is skipped when no view was built. Otherwise the timer goes first,
            // so no tick can start after the view is disposed.
            if (_orderEntryView != null)
            {
                try
                {
                    tmr.Enabled = false;
                    tmr.Stop();
                    // Removing a newly created delegate works, because delegates compare equal
                    // when their target and method match.
                    tmr.Elapsed -= new System.Timers.ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);
                    tmr.Dispose();
                }
                catch { }
                _orderEntryView.Dispose();
            }
        }
        #endregion

        #region Control Events

        private void cboDerOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Subtracting null from an event does nothing. The handlers are actually swapped in
            // cboDerOrderExchange_Leave.
            txtDerOrderPrice.KeyPress -= null;
            txtDerOrderTrigPrice.KeyPress -= null;
            // These labels and the price factor are reset on every exchange change, before the
            // segment preference is read.
            lblPriceFactor.Visible = false;
            lblMinQty.Visible = false;
            // The VTD date box depends on field 183 of the data passed in, not on the current
            // validity combo.
            if (_data != null && ((TradingObject[])_data)[0].GetValue(183).ToString().Equals("VTD"))
            {
                dtpOrderDateOrDay.Enabled = true;
                if (IsLabelOn) lblOrderDateOrDay.Text = "DDMMMYYYY";
            }
            label1.Text = "Total Qty";
            label2.Text = "Dis Qty";

            string exch = string.Empty;

            // A hidden exchange combo yields an empty string, which matches no segment, so
            // isCtrlCaptionRequired keeps its earlier value.
            if (cboDerOrderExchange.Visible)
                exch = cboDerOrderExchange.Text;

            // Each segment has its own preference for the two-step "Ctrl" submit. An exchange not
            // listed keeps the previous setting.
            if (exch.Equals(Enums.ExchangeList.FONSE.ToString()))
            {
                isCtrlCaptionRequired = EltaDor.Framework.Controllers.PreferencesController.IsCtrlCaptionRequired_ForNSEFO;
                return;
            }
            if (exch.Equals(Enums.ExchangeList.FOBSE.ToString()))
            {
                isCtrlCaptionRequired = EltaDor.Framework.Controllers.PreferencesController.IsCtrlCaptionRequired_ForBSEFO;
                return;
            }
            if (exch.Equals(Enums.ExchangeList.CDNSE.ToString()))
            {
                isCtrlCaptionRequired = EltaDor.Framework.Controllers.PreferencesController.IsCtrlCaptionRequired_ForCDNSE;
                return;
            }
            if (exch.Equals(Enums.ExchangeList.MCXSX.ToString()))
            {
                isCtrlCaptionRequired = EltaDor.Framework.Controllers.PreferencesController.IsCtrlCaptionRequired_ForMCXSX;
                return;
            }
            if (exch.Equals(Enums.ExchangeList.CDBSE.ToString()))
            {
                isCtrlCaptionRequired = EltaDor.Framework.Controllers.PreferencesController.IsCtrlCaptionRequired_ForCDBSE;
                return;
            }

        }

        /// <summary>
        /// Both callers invoke this delegate directly with d(...), so MarginAnalysis runs
        /// synchronously on the caller's thread. It does not run on a worker thread.
        /// </summary>
        private delegate void delMarginAnalysis(string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick);
        /// <summary>
        /// Used by SetUrlDetail to post itself back to the UI thread.
        /// </summary>
        private delegate void GetServerUrlDetails(Dictionary<string, string> tickDetails);
        /// <summary>
        /// Serializes MarginAnalysis calls. Because both callers run on the UI thread, the lock
        /// matters only if another thread calls it.
        /// </summary>
        private object _lockMarginReq = new object();
        /// <summary>
        /// Guards reads and writes of tmr.Interval between the UI handlers that set it to 1 and the
        /// timer thread that reads it and resets it to 500000.
        /// </summary>
        private object _lockTimerInterval = new object();
        /// <summary>
        /// btnMarginReq_Click shows a non-empty value here instead of making a new request, then
        /// empties it. MarginAnalysis empties it at the start of each request.
        /// </summary>
        private string _marginReqUrlData = string.Empty;

        /// <summary>
        /// Builds the margin computation request from the current order and posts it. The lock
        /// keeps one request in flight at a time and clears _marginReqUrlData before each new one.
        /// An empty or failed reply leaves remarks empty; nothing is then shown for a button click,
        /// and MarginAnalysisDisplay receives an empty string and does nothing.
        /// </summary>
        private void MarginAnalysis(string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice,bool frmButtonClick)
        {
            try
            {
                lock (_lockMarginReq)
                {
                    _marginReqUrlData = "";
                    string strUserRemarks = _orderEntryView.GetValue(184).ToString();

                    string strScrip = _orderEntryView.GetValue(662).ToString();
                    string strProductType = _orderEntryView.GetValue(620).ToString();
                    string strBuySell = _orderEntryView.GetValue(616).ToString();
                    string strDisQty = _orderEntryView.GetValue(619).ToString();

                    // AddModifyFlag is 0 for a new order, 1 for CONFIRM and 2 for every other
                    // action. SubmitButton_Click uses the same mapping.
                    int actionType = 0;
                    if (_action.ToString().ToUpper().Equals("ADDORDER"))
                    {
                        actionType = 0;
                    }
                    else if (_action.ToString().ToUpper().Equals("CONFIRM"))
                    {
                        actionType = 1;
                    }
                    else
                    {
                        actionType = 2;
                    }

                    string remarks = string.Empty;
                    Dictionary<string, string> param = new Dictionary<string, string>();
                    // Unlike SubmitButton_Click, client, trading account, exchange, quantity,
                    // price and trigger come from the arguments. Scrip, product type, side and the
                    // delivery flag are still read from the view.
                    param.Add("ClientCode", ClientCode);
                    param.Add("Source", EltaDorApplication.DealerInfo.Source);
                    param.Add("TradingAccount", TradingAccount);
                    param.Add("Exchange", Exchange);
                    param.Add("Scrip", strScrip);                    
                    param.Add("BuySellIndicator", strBuySell);
                    param.Add("Quantity", Qty);
                    param.Add("Price", price);
                    param.Add("TriggerPrice", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                    param.Add("ProductType", strProductType);
                    param.Add("OrderId", (string.IsNullOrEmpty(_orderid)) ? "0" : _orderid);
                    param.Add("AddModifyFlag", Convert.ToString(actionType));
                    param.Add("DeliveryFlag", strDisQty);

                    System.Web.Script.Serialization.JavaScriptSerializer javaScriptSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    string jsonString = javaScriptSerializer.Serialize(param);
                    string url = "/TradingAPI/Services.ProcessRequest";
                    
                    WebRequestProcessor prc = new WebRequestProcessor(url, "POST", jsonString, "GetMarginComputation", "Order");

                    IDictionary<string, object> dict = prc.FetchedData;
                    if (dict != null)
                    {
                        int errorcode = Convert.ToInt32(dict["ErrorCode"].ToString());
                        if (errorcode.Equals(0))
                        {
                            remarks = dict["CustomMessage"].ToString();
                        }
                    }


                    // A button click (frmButtonClick) shows a popup. Automatic calls only update
                    // the status line.
                    if (frmButtonClick)
                    {
                        if (!string.IsNullOrEmpty(remarks))
                            MarginAnalysisPopUp(remarks);
                    }
                    else
                    {
                        MarginAnalysisDisplay(remarks);
                    }
                }
            }
            catch (Exception ex) { EltaDor.Utility.Logging.ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace); }
        }
        /// <summary>
        /// Shared by MarginAnalysisPopUp, MarginAnalysisDisplay and SetDPROHLC, which each take one
        /// string.
        /// </summary>
        private delegate void delMarginAnalysisDisplay(string sMessage);
        /// <summary>
        /// Shows the margin reply as a message box instead of the status line. Field 6 is shown on
        /// success and field 1 on an error reply. Focus goes back to the submit button once the box
        /// is acknowledged.
        /// </summary>
        private void MarginAnalysisPopUp(string urldata)
        {
            try
            {
                // Invoke is synchronous, so a call from another thread waits until the message box
                // is dismissed.
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(MarginAnalysisPopUp);
                    this.Invoke(del, new object[] { urldata });
                }
                else
                {
                    // "0|...|...|...|...|...|Ord Margin: 200" shows part 6. "-1|Client not found"
                    // shows "Client not found". A reply that starts with neither prefix shows
                    // nothing.
                    if (urldata.StartsWith("0|"))
                    {
                        if (urldata.Split('|').Length > 6)
                        {                            
                            if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                                if (EltaDor.UI.Utility.CommonUtility.ShowMessage(urldata.Split('|')[6]) == System.Windows.Forms.DialogResult.OK)
                                    btnSubmitDerOrder.Focus();
                        }
                    }
                    else
                        if (urldata.StartsWith("-"))
                        {
                            // An error reply needs at least two parts. A bare "-1" shows nothing.
                            if (urldata.Split('|').Length > 1)
                                if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                                    if (EltaDor.UI.Utility.CommonUtility.ShowMessage(urldata.Split('|')[1]) == System.Windows.Forms.DialogResult.OK)
                                        btnSubmitDerOrder.Focus();
                        }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the margin reply into the status line and colours each figure. When called from a
        /// worker thread it re-enters itself on the UI thread through Invoke.
        /// </summary>
        private void MarginAnalysisDisplay(string urldata)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(MarginAnalysisDisplay);
                    // After the Invoke the rest of this call is skipped. The re-entered call on
                    // the UI thread does the work.
                    this.Invoke(del, new object[] { urldata });
                }
                else
                {
                    // A reply starting with "0|" carries the figures in field 6. A reply starting
                    // with "-" carries an error text in field 1. Any other reply leaves the status
                    // line unchanged.
                    if (urldata.StartsWith("0|"))
                    {
                        if (urldata.Split('|').Length > 6)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                            {
                                // Long server labels are shortened first, so that the later
                                // IndexOf offsets match the short forms. The colouring code only
                                // knows the shortened labels.
                                if (urldata.Contains("Current Available Balance :"))
                                    urldata = urldata.Replace("Current Available Balance : ", "Bal.: ");
                                else
                                    urldata = urldata.Replace("Available Balance : ", "Bal.: ");
                                
                                // The full label is replaced first when present. For "Current
                                // Available Balance : 500", replacing "Available Balance : "
                                // instead would leave "Current Bal.: 500". Likewise "Projected
                                // Margin Requirement for this Order : 200" becomes "Ord Margin:
                                // 200".
                                if (urldata.Contains("Projected Margin Requirement for this Order :"))
                                    urldata = urldata.Replace("Projected Margin Requirement for this Order : ", "Ord Margin: ");
                                else
                                    urldata = urldata.Replace("Order Margin : ", "Ord Margin: ");

                                // The server uses two spellings of the post-execution label, which
                                // differ in "the" and in the case of "Execution". Both are
                                // shortened to "Tentative Bal.: ".
                                if (urldata.Contains("Tentative Post execution"))
                                {
                                    urldata = urldata.Replace("Tentative Post execution the Available Balance Would be : ", "Tentative Bal.: ");
                                    urldata = urldata.Replace("Tentative Post Execution Available Balance Would be : ", "Tentative Bal.: ");
                                }
                                else
                                    urldata = urldata.Replace("Tentative Balance : ", "Tentative Bal.: ");
                            
                                // These replacements run on the whole reply before it is split.
                                // The labels contain no "|", so part 6 stays part 6.
                                urldata = urldata.Replace("Order Brokerage : ", "Ord Bkg: ");
                                urldata = urldata.Replace("Order Bkg GST : ", "Order GST: ");
                                // The whole line starts in this colour. The blocks below recolour
                                // only the numbers.
                                toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.FromArgb(100, 10, 100);
                                // Only field 6 of the pipe-separated reply is shown. Each "\r\r"
                                // separator becomes " | ", and everything from "| Transaction
                                // Charges" onward is dropped on the next line. The colouring below
                                // depends on these " | " separators.
                                urldata = urldata.Split('|')[6].Replace("\r\r", " | ").ToString();
                                // For "Bal.: 500 | Ord Margin: 200 | Tentative Bal.: 300 |
                                // Transaction Charges: 10", the status shows "Bal.: 500 | Ord
                                // Margin: 200 | Tentative Bal.: 300 ", trailing space included.
                                toolStripOrderStatusLabel.Text = urldata.Split(new string[] { "| Transaction Charges" }, System.StringSplitOptions.None)[0];

                                // The colouring assumes the labels appear in this order: "Bal.: ",
                                // "| Ord", "Ord Margin: ", "| Tentative Bal.". If any of them is
                                // missing, IndexOf returns -1, Substring throws, and the outer
                                // catch only logs the error.
                                if (urldata.Contains("Ord Margin:") && !toolStripOrderStatusLabel.Text.Equals(string.Empty)) 
                                {
                                    // The label starts at "Bal.: ", so adding 6 (the length of
                                    // "Bal.: ") puts the index on the first digit. The value runs
                                    // up to "| Ord". For "Bal.: 500 | Ord Margin: 200" the
                                    // selected text is "500 ", which is coloured blue because it
                                    // is above zero.
                                    int index = toolStripOrderStatusLabel.Text.IndexOf("Bal.: ") + 6;
                                    string text = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.IndexOf("| Ord") - index);
                                    toolStripOrderStatusLabel.Select(index, text.Length);
                                    if (Convert.ToDouble(text) > 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 200);
                                    else if (Convert.ToDouble(text) <= 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(200, 0, 0);

                                    // Adding 12 (the length of "Ord Margin: ") skips the label. A
                                    // positive margin is shown red because it consumes balance.
                                    // Zero or a negative margin is shown blue.
                                    index = toolStripOrderStatusLabel.Text.IndexOf("Ord Margin: ") + 12;
                                    // For "Ord Margin: 200 | Tentative Bal.: 300", the value runs
                                    // from just after the label to the pipe, which gives "200 ".
                                    text = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.IndexOf("| Tentative Bal.") - index);
                                    toolStripOrderStatusLabel.Select(index, text.Length);
                                    if (Convert.ToDouble(text) > 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(200, 0, 0);
                                    else if (Convert.ToDouble(text) <= 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 200);

                                    // Adding 16 (the length of "Tentative Bal.: ") skips the
                                    // label. The value ends at the last "| Ord Bkg", or at the end
                                    // of the text when no brokerage part is present.
                                    index = toolStripOrderStatusLabel.Text.IndexOf("Tentative Bal.: ") + 16;
                                    // For "Tentative Bal.: -50 | Ord Bkg: 20", the value is "-50
                                    // ". Without "Ord Bkg", the value runs to the end of the
                                    // status text.
                                    if (toolStripOrderStatusLabel.Text.Contains("Ord Bkg"))
                                        text = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.LastIndexOf("| Ord Bkg") - index);
                                    else
                                        text = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.Length - index);
                                    // A negative tentative balance renames the label to
                                    // "Insufficient Fund: " and recomputes the start index,
                                    // because the new label is longer than the one it replaces.
                                    if (Convert.ToDouble(text) < 0)
                                    {
                                        // The 16-character "Tentative Bal.: " is replaced by the
                                        // 19-character "Insufficient Fund: ", so everything after
                                        // it moves right by 3. A value that started at 46 now
                                        // starts at 49, which is why the index is found again.
                                        toolStripOrderStatusLabel.Select(index - 16, 16);
                                        toolStripOrderStatusLabel.SelectedText = "Insufficient Fund: ";
                                        index = toolStripOrderStatusLabel.Text.IndexOf("Insufficient Fund: ") + 19;
                                    }
                                    // text still holds the value read before the rename. The value
                                    // itself did not change, so its length selects exactly the
                                    // number.
                                    toolStripOrderStatusLabel.Select(index, text.Length);
                                    if (Convert.ToDouble(text) >= 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 200);
                                    else if (Convert.ToDouble(text) < 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(200, 0, 0);

                                    if (toolStripOrderStatusLabel.Text.Contains("Ord Bkg"))
                                    {
                                        // Adding 9 (the length of "Ord Bkg: ") skips the label.
                                        // The brokerage value is taken to the end of the text.
                                        index = toolStripOrderStatusLabel.Text.IndexOf("Ord Bkg: ") + 9;
                                        // The brokerage value is taken from just after "Ord Bkg: "
                                        // to the end of the status text and coloured like the
                                        // margin, red when above zero.
                                        text = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.Length - index);
                                        toolStripOrderStatusLabel.Select(index, text.Length);
                                        if (Convert.ToDouble(text) > 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(200, 0, 0);
                                        else if (Convert.ToDouble(text) <= 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 200);
                                    }

                                    if (toolStripOrderStatusLabel.Text.Contains("Order GST"))
                                    {
                                        // 11 is the length of "Order GST: ". The GST value is
                                        // taken to the end of the text and coloured red when above
                                        // zero.
                                        index = toolStripOrderStatusLabel.Text.IndexOf("Order GST: ") + 11;
                                        text = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.Length - index);
                                        toolStripOrderStatusLabel.Select(index, text.Length);
                                        if (Convert.ToDouble(text) > 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(200, 0, 0);
                                        else if (Convert.ToDouble(text) <= 0) toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 200);
                                    }
                                }
                            }
                        }
                    }
                    else
                        if (urldata.StartsWith("-"))
                        {
                            if (urldata.Split('|').Length > 1)
                            {
                                if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                                {
                                    toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.FromArgb(100, 10, 100);
                                    // Only part 1 of an error reply is shown, with "\r\r" turned
                                    // into a space. For example, "-1|Bad\r\rrequest" shows "Bad
                                    // request".
                                    toolStripOrderStatusLabel.Text = urldata.Split('|')[1].Replace("\r\r", " ").ToString();
                                }
                            }
                        }
                }
            }
            catch (Exception ex) { EltaDor.Utility.Logging.ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace); }
        }
        /// <summary>
        /// The Margin button works only after the order rules pass. A margin plus order ("MPT")
        /// must have a non-zero trigger price. A reply held in _marginReqUrlData is shown and
        /// cleared; otherwise a fresh request is made.
        /// </summary>
        private void btnMarginReq_Click(object sender, EventArgs e)
        {
            try
            {
                // The margin button does nothing while the status shows a square-off or a product
                // conversion.
                if (!toolStripOrderStatusLabel.Text.Equals("Square-Off Order") && !toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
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

                        string strClient = txtDerOrderClient.Text.Trim();
                        string TradingAccount = cboDerOrderProductType.Text.Trim();
                        string Exchange = cboDerOrderExchange.Text.Trim();
                        string Qty = txtDerOrderTotalQty.Text.Trim();
                        string price = txtDerOrderPrice.Text.Trim();
                        string trigprice = txtDerOrderTrigPrice.Text;
                        // A stored reply is shown and used up. The next press makes a fresh
                        // request.
                        if (!string.IsNullOrEmpty(_marginReqUrlData))
                        {
                            MarginAnalysisPopUp(_marginReqUrlData);
                            _marginReqUrlData = "";
                        }
                        else
                        {
                            delMarginAnalysis d = new delMarginAnalysis(MarginAnalysis);
                            // Passing true selects the popup path in MarginAnalysis instead of the
                            // status line.
                            d(strClient, TradingAccount, Exchange, Qty, price, trigprice,true);
                        }
                    }
                }
            }
            catch (Exception ex) { EltaDor.Utility.Logging.ErrorLogger.Errorlog("btnMarginReq_Click:" + ex.Message + " " + ex.StackTrace); }
        }
        /// <summary>
        /// Leaving the trading account refreshes the margin. A margin plus order with no trigger
        /// price sends focus back to the trigger box.
        /// </summary>
        private void cboDerOrderProductType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
                {
                    CallMarginAnalysis();
                }
                // The || short-circuits on an empty field 181, so only a non-empty value is
                // converted. A value that is not a number throws into the empty catch, and focus
                // is not moved.
                if (_orderEntryView.GetValue(181).ToString().Equals(string.Empty) || Convert.ToDouble(_orderEntryView.GetValue(181).ToString()).Equals(0))
                {
                    if (_orderEntryView.GetValue(619).ToString().ToUpper().Equals("MPT"))
                    {
                        txtDerOrderTrigPrice.Focus();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Asks for margin only when scrip, a positive quantity, client, price and trading account
        /// are all filled in. Otherwise the status line and the remembered client are cleared. A
        /// quantity that is not a number throws here, and the error is swallowed.
        /// </summary>
        private void CallMarginAnalysis()
        {
            try
            {
                if (!toolStripOrderStatusLabel.Text.Equals("Square-Off Order") && !toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    // Every value must be present, and the quantity must parse as an integer above
                    // zero. For example, a quantity of "0" takes the else branch and clears the
                    // status line, while "abc" throws into the empty catch.
                    if (!string.IsNullOrEmpty(_orderEntryView.GetValue(662).ToString()) && !string.IsNullOrEmpty(txtDerOrderTotalQty.Text) && (Convert.ToInt32(txtDerOrderTotalQty.Text) > 0) && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && (!string.IsNullOrEmpty(txtDerOrderPrice.Text)) && (!string.IsNullOrEmpty(cboDerOrderProductType.Text)))
                    {
                        // Recorded before the request, so orderEntryView_OnEnableOrDisableControls
                        // skips a new analysis for the same client.
                        _client = txtDerOrderClient.Text.Trim();
                        string TradingAccount = cboDerOrderProductType.Text.Trim();
                        string Exchange = cboDerOrderExchange.Text.Trim();
                        string Qty = txtDerOrderTotalQty.Text.Trim();
                        string price = txtDerOrderPrice.Text.Trim();
                        string trigprice = txtDerOrderTrigPrice.Text;
                        delMarginAnalysis d = new delMarginAnalysis(MarginAnalysis);
                        d(_client, TradingAccount, Exchange, Qty, price, trigprice,false);
                    }
                    else
                    {
                        // Clearing _client makes the next client change start analysis again, even
                        // for the same code.
                        toolStripOrderStatusLabel.Text = "";
                        _client = string.Empty;
                    }
                }
            }
            catch { }
        }

        #endregion

        #region Methods

        private void ToggleBetweenOrders(Enums.OrderEntryType ordertype)
        {
            // The title is reset on every call. The panel, which the designer hides, is shown and
            // docked only on the first call, and that is also the only time AcceptButton is set.
            this.Text = "Derivatives Order Entry";
            if (!DerivativeOrderEntryPanel.Visible)
            {
                AcceptButton = btnSubmitDerOrder;
                DerivativeOrderEntryPanel.Show();
                DerivativeOrderEntryPanel.Dock = DockStyle.Top;
            }
        }

        private void RegisterPriceTextBox()
        {
            try
            {
                string instRument = string.Empty;
                // The segment comes from field 164 of the data passed in, so with null data the
                // plain price filter is chosen.
                if (_data != null)
                {
                    instRument = (string)((TradingObject[])_data)[0].Data[164];
                }
                // The previous price-key handlers are removed before new ones are attached.
                // Without this, every call would stack another handler and each keystroke would be
                // filtered several times.
                if (kp != null)
                {
                    foreach (Delegate d in kp.GetInvocationList())
                    {
                        // GetInvocationList splits a multicast delegate into single handlers, so
                        // each one can be removed from both boxes. kp normally holds one handler.
                        KeyPressEventHandler h = (KeyPressEventHandler)d;
                        txtDerOrderPrice.KeyPress -= h;
                        txtDerOrderTrigPrice.KeyPress -= h;
                    }
                }
                // Currency segments use the derivative price filter and all other segments use the
                // plain price filter. The segment comes from field 164 of the data passed in; with
                // no data the plain filter is used.
                if ((instRument.Equals("CDNSE")) || (instRument.Equals("CDBSE")) || (instRument.Equals("MCXSX")))
                {
                    // kp is reset before adding, so it always holds exactly one handler after this
                    // step.
                    kp = null;
                    kp += new KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
                }
                else
                {
                    kp = null;
                    kp += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                }
                txtDerOrderPrice.KeyPress += kp;
                txtDerOrderTrigPrice.KeyPress += kp;
            }
            catch
            { }
        }
        /// <summary>
        /// Only kp is tracked for removal. The numeric, profit-price and LTP-move handlers added
        /// here would stack if this ran again, so it runs once per load from OrderFormLoad.
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            string instRument = string.Empty;
            if (_data != null)
            {
                instRument = (string)((TradingObject[])_data)[0].Data[164];
            }
            // Total Qty and Dis Qty take the numeric filter. Price and trigger take kp, which
            // depends on the segment.
            txtDerOrderTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            if (kp != null)
            {
                foreach (Delegate d in kp.GetInvocationList())
                {
                    KeyPressEventHandler h = (KeyPressEventHandler)d;
                    txtDerOrderPrice.KeyPress -= h;
                    txtDerOrderTrigPrice.KeyPress -= h;
                }
            }
            if ((instRument.Equals("CDNSE")) || (instRument.Equals("CDBSE")) || (instRument.Equals("MCXSX")))
            {
                kp = null;
                kp += new KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
            }
            else
            {
                kp = null;
                kp += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            }
            txtDerOrderPrice.KeyPress += kp;
            txtDerOrderTrigPrice.KeyPress += kp;
            txtDerOrderDisQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            // These KeyDown handlers belong to the view, so the view must exist before this runs.
            txtDerOrderPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtDerOrderTrigPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtDerOrderDisQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            txtDerOrderTotalQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);

            // The profit price box always uses the combined equity and derivative filter, whatever
            // the segment.
            txtMpLoPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtMpLoPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);

            // The LTP move box always uses the plain price filter.
            txtLTPChange.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            txtLTPChange.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
        }

        /// <summary>
        /// Any failure to build the view is logged, and _orderEntryView stays null.
        /// </summary>
        private void IntializeView(Enums.Action action, Enums.BuyOrSellType buyOrSell, object data)
        {
            try
            {
                // Every view built here is a NEW trade order type. Only action, side and data
                // vary.
                Enums.TradeOrderType tradeOrderType = Enums.TradeOrderType.NEW;
                _orderEntryView = new DataEntryView(this, action, buyOrSell, tradeOrderType, data);
                // The view's only way back into this form: every field change raises
                // orderEntryView_OnEnableOrDisableControls.
                _orderEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(orderEntryView_OnEnableOrDisableControls);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("IntializeView", ex, _strMessageString + "3");
            }
        }

        /// <summary>
        /// Binds each control to its field id in the view. The ids must match those read throughout
        /// this class, for example 169 for quantity, 170 for price and 181 for trigger price.
        /// </summary>
        private void OrderControlBinding()
        {
            // Fields 323 and 322 are display targets: the status box and the side label.
            _orderEntryView.SetControls(323, toolStripOrderStatusLabel);
            _orderEntryView.SetControls(322, lblDerOrderBuySell);
            // Combo boxes are bound with an extra list name such as "EXCHANGE" or "EXPIRYDATE".
            // Text boxes, labels, the date picker and the checkbox are bound by id alone.
            _orderEntryView.SetControls(164, cboDerOrderExchange, "EXCHANGE");
            _orderEntryView.SetControls(623, cboDerOrderType, "MARKETSEGEMENTLIST");
            _orderEntryView.SetControls(916, cboDerType, "ORDERTYPELIST");
            _orderEntryView.SetControls(381, txtDerOrderInstrumentName);
            _orderEntryView.SetControls(167, txtDerOrderSymbol);
            _orderEntryView.SetControls(383, cboDerOrderExpiryDate, "EXPIRYDATE");
            _orderEntryView.SetControls(384, cboDerOrderStrikePrice, "STRIKEPRICE");
            _orderEntryView.SetControls(385, cboDerOrderOptionType, "OPTIONTYPE");
            _orderEntryView.SetControls(169, txtDerOrderTotalQty);
            _orderEntryView.SetControls(170, txtDerOrderPrice);
            _orderEntryView.SetControls(176, txtDerOrderDisQty);
            _orderEntryView.SetControls(177, cboDerOrderProductType, "TRADINGACCOUNTS");
            _orderEntryView.SetControls(172, cboDerOrderProCli, "PROCLI");
            _orderEntryView.SetControls(174, txtDerOrderClient);
            _orderEntryView.SetControls(180, cboDerOrderCpBroker, "PARTICIPANTCLIENTS");
            _orderEntryView.SetControls(181, txtDerOrderTrigPrice);
            _orderEntryView.SetControls(183, cboDerOrderValidity, "PRODUCTTTYPES");
            _orderEntryView.SetControls(324, dtpOrderDateOrDay);
            _orderEntryView.SetControls(184, txtDerOrderUserRemarks);
            _orderEntryView.SetControls(899, cboDerCategory, "ORDERCATEGORY");
            _orderEntryView.SetControls(1301, lblMinQty);
            _orderEntryView.SetControls(1300, lblPriceFactor);
            _orderEntryView.SetControls(1811, txtMpLoPrice);

            // Field 10005 is the LTP move box and 10003 the trailing checkbox. SubmitButton_Click
            // writes both through SetKeyValues before sending.
            _orderEntryView.SetControls(10005, txtLTPChange);//Modifying Trigger Gap Price
            _orderEntryView.SetControls(10003, chkTrailingSL);

            // Refresh runs once, after every control is registered, so the view can push its
            // values to all of them.
            _orderEntryView.Refresh();
        }

        /// <summary>
        /// After a send, the window closes for modify and product-conversion orders, but stays open
        /// for new orders so another can be entered. With advancing stop loss on, the trailing
        /// fields 10004, 10005 and 10006 are cleared so they do not carry over to the next order.
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                // The view sends the order. The checks below then decide whether this window
                // closes or stays for the next order.
                _orderEntryView.SubmitOrder();
                // This title is set by the constructor for a modify of a DELIVERY order.
                if (this.Text.Contains("MODIFY PRODUCT ORDER"))
                {
                    this.Close();
                    return;
                }
                else if (toolStripOrderStatusLabel.Text.Contains("Modify Order"))
                {                                        
                    // Reached when the status field 323 contains "Modify Order".
                    this.Close();                    
                    return;
                }
                // The trailing fields are cleared only when advancing stop loss is on. The LTP
                // move box is cleared directly as well as through field 10005.
                if (EltaDor.Utility.ConfigurationService.AdvancingStopLoss)
                {
                    _orderEntryView.SetKeyValues(10004, "");
                    _orderEntryView.SetKeyValues(10006, "");
                    _orderEntryView.SetKeyValues(10005, "");
                    txtLTPChange.Text = "";
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SubMitOrder", ex, _strMessageString + "1");
            }
        }
        /// <summary>
        /// Tab out of the client box jumps past skipped fields to Dis Qty, or to Validity when Dis
        /// Qty is disabled, according to the segment's skip-tab preference. Shift+Tab is left alone
        /// so moving backwards works. The report filters are refreshed by client in any case.
        /// </summary>
        private void txtDerOrderClient_Leave(object sender, EventArgs e)
        {
            try
            {
                // ModifierKeys reads the live keyboard state, so a Shift+Tab out of the box makes
                // no jump and also leaves IsClienttab set.
                if (ModifierKeys != Keys.Shift && IsClienttab)
                {
                    // For FONSE the jump happens even with an empty client. FOBSE and the currency
                    // segments below need a client.
                    if ((cboDerOrderExchange.Text.ToUpper().Equals("FONSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_NSEFO) || (cboDerOrderExchange.Text.ToUpper().Equals("FOBSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_BSEFO && !string.IsNullOrEmpty(txtDerOrderClient.Text)))
                    {
                        if (txtDerOrderDisQty.Enabled)
                        {
                            txtDerOrderDisQty.Focus();
                        }
                        else
                        {
                            cboDerOrderValidity.Focus();
                        }
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("CDNSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_CDNSE) || (cboDerOrderExchange.Text.ToUpper().Equals("CDBSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_CDBSE) || (cboDerOrderExchange.Text.ToUpper().Equals("MCXSX") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_MCXSX))
                    {
                        if (!string.IsNullOrEmpty(txtDerOrderClient.Text))
                        {
                            if (txtDerOrderDisQty.Enabled)
                            {
                                txtDerOrderDisQty.Focus();
                            }
                            else
                            {
                                cboDerOrderValidity.Focus();
                            }
                        }
                    }
                    IsClienttab = false;
                }
                // Runs on every leave, including Shift+Tab. FetchAllDetail returns early when the
                // parsed client has not changed.
                FetchAllDetail("Client");
            }
            catch { }
        }
        /// <summary>
        /// Tab out of Dis Qty goes straight to Validity when the segment's skip-tab preference is
        /// on.
        /// </summary>
        private void txtDerOrderDisQty_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both branches lead to Validity. IsDisQtytab is cleared only on a forward Tab.
                if (ModifierKeys != Keys.Shift && IsDisQtytab)
                {
                    if ((cboDerOrderExchange.Text.ToUpper().Equals("FONSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_NSEFO) || (cboDerOrderExchange.Text.ToUpper().Equals("FOBSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_BSEFO))
                    {
                        cboDerOrderValidity.Focus();
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("CDNSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_CDNSE) || (cboDerOrderExchange.Text.ToUpper().Equals("CDBSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_CDBSE) || (cboDerOrderExchange.Text.ToUpper().Equals("MCXSX") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_MCXSX))
                    {
                        cboDerOrderValidity.Focus();
                    }
                    IsDisQtytab = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Raised by the view whenever a bound field changes. It keeps the side, the colours, the
        /// title and which controls are enabled in line with the view's current values.
        /// </summary>
        private void orderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            try
            {
                if (_orderEntryView.IsRefreshfromOrderForm)
                {
                    // -1 marks a full refresh. Only that event takes the early return; other
                    // events during a refresh from the order form go on to the normal steps.
                    if (e.ColumnDefinationID.Equals(-1))
                    {
                        // Setting the interval to 1 requests a full quote refresh after a refresh
                        // from the order form. The early return skips the control enabling below
                        // for this event.
                        lock (_lockTimerInterval) { tmr.Interval = 1; }
                        _orderEntryView.IsRefreshfromOrderForm = false;

                        // The side is taken from the view. The early branch recolours with
                        // applyColor, while the normal path below calls formCustomize.
                        if (((Enums.BuyOrSellType)_orderEntryView.BuyOrSell).Equals(Enums.BuyOrSellType.SELL))
                        {
                            isSell = true;
                            _buyOrSell = Enums.BuyOrSellType.SELL;
                            applyColor(OrderEntryType.ToString());
                            this.Refresh();
                        }
                        else
                        {
                            isSell = false;
                            _buyOrSell = Enums.BuyOrSellType.BUY;
                            applyColor(OrderEntryType.ToString());
                            this.Refresh();
                        }
                        return;
                    }
                }
                // Dis Qty is enabled only on the currency segments CDBSE and CDNSE, and not for
                // the "SL" category there.
                if (cboDerOrderExchange.Text.Equals("CDBSE") || cboDerOrderExchange.Text.Equals("CDNSE"))
                {
                    if (!cboDerCategory.Text.Equals("SL"))
                    {
                        txtDerOrderDisQty.Enabled = true;
                    }
                    else
                    {
                        txtDerOrderDisQty.Enabled = false;
                    }

                }
                else
                {
                    txtDerOrderDisQty.Enabled = false;
                }

                // The side, isSell and _buyOrSell are synchronised on every event, so the timer's
                // bid or offer choice follows the view.
                if (((Enums.BuyOrSellType)_orderEntryView.BuyOrSell).Equals(Enums.BuyOrSellType.SELL))
                {
                    isSell = true;
                    _buyOrSell = Enums.BuyOrSellType.SELL;
                    formCustomize(OrderEntryType.ToString(), false);
                    this.Refresh();
                }
                else
                {
                    isSell = false;
                    _buyOrSell = Enums.BuyOrSellType.BUY;
                    formCustomize(OrderEntryType.ToString(), false);
                    this.Refresh();
                }
                // Field 164 is the exchange, and -1 marks a full refresh. Both rebuild the title
                // from the exchange.
                if (e.ColumnDefinationID.Equals(164) || e.ColumnDefinationID.Equals(-1))
                {
                    // This gives a title such as "FONSE Order Entry". For
                    // DerivativesOrderWorkSpace and EquityOrderWorkSpace, the title block further
                    // down overwrites it within the same event. Other types, such as
                    // DerivativesOrderDashboard, keep it.
                    this.Text = _orderEntryView.GetValue(164) + " Order Entry";
                }
                // After an exchange change, an empty symbol (field 167) sends focus to field 166.
                // With a symbol set on a new order, focus goes to the quantity (169).
                if (e.ColumnDefinationID == 164 && !OrderEntryType.Equals(Enums.OrderEntryType.BasketOrderWorkSpace) && !OrderEntryType.Equals(Enums.OrderEntryType.MFOrderWorkSpace))
                {
                    if (string.IsNullOrEmpty(_orderEntryView.GetValue(167).ToString()))
                    {
                        _orderEntryView.SetFocus(166);
                    }
                    else
                    {
                        if (_orderEntryView.GetValue(632).ToString().Equals("ADDORDER"))
                        {
                            _orderEntryView.SetFocus(169);
                        }
                    }
                }
                // Source "7" fixes Pro/Cli and the broker. The client box also stays fixed unless
                // multi-level clients are allowed.
                if (EltaDorApplication.DealerInfo.Source == "7")
                {
                    // Source "7" is read here from DealerInfo.Source. Elsewhere in the class,
                    // ConfigurationService.getTradingSource() is read instead.
                    cboDerOrderProCli.Enabled = false;
                    if (!EltaDor.Utility.ConfigurationService.MultiLevelClient)
                    {
                        txtDerOrderClient.Enabled = false;
                    }
                    // The "CP Broker" label text is cleared, and the broker field (180) is
                    // disabled through the view.
                    label15.Text = string.Empty;
                    _orderEntryView.ControlEnableOrDisable(180, false);
                }

                // Margin plus ("MPT") shows the profit price in place of the order date and
                // defaults the category to market for new orders. Confirmations and square-offs
                // turn MLPrice off, so no profit leg is sent.
                if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                {
                    // Control where not to make disable
                    txtDerOrderDisQty.Enabled = false;
                    // This runs after the currency-segment step above, so margin plus disables Dis
                    // Qty even on CDNSE and CDBSE.
                    chkProfitPrice.Visible = true;
                    txtMpLoPrice.Visible = true;
                    if (IsLabelOn)
                    {
                        lblMpLoPrice.Visible = true;
                        lblOrderDateOrDay.Visible = false;
                    }
                    // Category "MO" is chosen only when the list has it and the status is not
                    // "MODIFY ORDER", so a modify keeps its category.
                    if (cboDerCategory.Items.Contains("MO") && !_orderEntryView.GetValue(323).ToString().ToUpper().Equals("MODIFY ORDER"))
                    {
                        cboDerCategory.SelectedIndex = cboDerCategory.Items.IndexOf("MO");
                    }
                    if (_orderEntryView.GetValue(632).ToString().ToUpper().Equals("CONFIRM"))
                    {
                        chkProfitPrice.Visible = false;
                        txtMpLoPrice.Visible = false;
                        if (IsLabelOn)
                        {
                            lblMpLoPrice.Visible = false;
                        }
                        // TradingObject.MLPrice is static, so turning it off affects every order
                        // built afterwards until chkProfitPrice_Click turns it back on.
                        TradingObject.MLPrice = false;
                    }
                    if (_orderEntryView.GetValue(323).ToString().ToUpper().Equals("SQUARE-OFF ORDER"))
                    {
                        chkProfitPrice.Checked = false;
                        chkProfitPrice.Enabled = false; //Not Required For Square-Off Order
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
                        lblOrderDateOrDay.Visible = true;
                    }
                }
                // Field 177 is the trading account. Changing it to a margin plus order highlights
                // the profit price box green and the trigger box yellow; any other order returns
                // both to white.
                if (e.ColumnDefinationID.Equals(177))
                {
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        txtMpLoPrice.BackColor = System.Drawing.Color.LightGreen;
                        txtDerOrderTrigPrice.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        txtMpLoPrice.BackColor = System.Drawing.Color.White;
                        txtDerOrderTrigPrice.BackColor = System.Drawing.Color.White;
                    }
                }

                // Applies only when this form was opened with the equity order type.
                if (OrderEntryType.Equals(Enums.OrderEntryType.EquityOrderWorkSpace))
                {
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT") && _orderEntryView.GetValue(632).ToString().ToUpper().Equals("CONFIRM"))
                    {
                        TradingObject.MLPrice = false; // Control So that MPL price not passed if MPL is selected while modify
                    }
                }
                if (txtDerOrderInstrumentName.Text.Contains("SPREAD"))
                {
                    if (IsLabelOn)
                    {
                        lblContractType.Visible = true;
                        lblInstrumentName.Visible = false;
                    }
                }
                else
                {
                    if (IsLabelOn)
                    {
                        lblContractType.Visible = false;
                        lblInstrumentName.Visible = true;
                    }
                }

                // The trailing stop box is offered only for margin plus orders with a non-zero
                // trigger price while advancing stop loss is enabled. Otherwise it is hidden and
                // unchecked so nothing trailing is sent.
                if (EltaDor.Utility.ConfigurationService.AdvancingStopLoss && !string.IsNullOrEmpty(txtDerOrderTrigPrice.Text) && !Convert.ToDouble(txtDerOrderTrigPrice.Text).Equals(0) && _orderEntryView.GetValue(619).ToString().Equals("MPT"))
                {
                    // A trigger price that is not a number throws in the condition above. The
                    // outer catch then ends the handler, so the title and margin steps below are
                    // skipped for that event.
                    lblSmartStopLoss.Visible = true;
                    chkTrailingSL.Visible = true;
                    // The Initial LTP box shows field 10004 and the Maintain Cover Gap box shows
                    // field 10006, each as "0" when empty. Both boxes are read-only in the
                    // designer.
                    txt1stOrderPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10004))) ? "0" : _orderEntryView.GetValue(10004).ToString();
                    txtModifyTriggerPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10006))) ? "0" : _orderEntryView.GetValue(10006).ToString();
                    if (!chkTrailingSL.Checked)
                    {
                        // The narrow width is kept only while unchecked.
                        // chkTrailingSL_CheckedChanged sets the wide width when it is checked.
                        this.Width = 913;
                    }
                    // After the trigger price (181) changes, a forward Tab moves to the trailing
                    // checkbox. Shift keeps normal backward movement.
                    if (e.ColumnDefinationID.Equals(181) && !ModifierKeys.Equals(Keys.Shift))
                    {
                        chkTrailingSL.Focus();
                    }
                }
                else
                {
                    chkTrailingSL.Visible = false;
                    chkTrailingSL.Checked = false;
                    lblSmartStopLoss.Visible = false;
                    this.Width = 913;
                }

                /*Spread*/
                if (OrderEntryType.Equals(Enums.OrderEntryType.DerivativesOrderWorkSpace) && txtDerOrderInstrumentName.Text.Equals("SPREAD"))
                {
                    this.Text += txtDerOrderSymbol.Text.Trim();
                    // A spread symbol is split on '~', ':' and '-'. Pieces 0, 2 and 3 are used as
                    // the name, the near month and the far month, so at least four pieces are
                    // needed.
                    string[] text = txtDerOrderSymbol.Text.Trim().Split(new char[] { '~', ':', '-' });
                    // For example, "ABC~SP:JAN-FEB" splits into ABC, SP, JAN and FEB. A sell reads
                    // "Near Month Buy : JAN, Far Month Sell : FEB" and a buy reads the opposite.
                    if (((Enums.BuyOrSellType)_orderEntryView.BuyOrSell).Equals(Enums.BuyOrSellType.SELL))
                    {
                        this.Text = "Derivatives Spread Order Entry [ Symbol : " + text[0] + " (  Near Month Buy : " + text[2] + ", Far Month Sell : " + text[3] + " ) ]";
                    }
                    else
                    {
                        this.Text = "Derivatives Spread Order Entry [ Symbol : " + text[0] + " ( Near Month Sell : " + text[2] + ", Far Month Buy : " + text[3] + " ) ]";
                    }
                }
                else
                    if (OrderEntryType.Equals(Enums.OrderEntryType.EquityOrderWorkSpace))
                    {
                        this.Text = "Equity Order Entry";
                    }
                    else
                        if (OrderEntryType.Equals(Enums.OrderEntryType.DerivativesOrderWorkSpace))
                        {
                            this.Text = "Derivatives Order Entry";
                        }
                // A window with no MDI parent is floating, so its title carries the "[OutSide] "
                // mark.
                if (MdiParent == null && !this.Text.StartsWith("[OutSide]"))
                {
                    this.Text = "[OutSide] " + this.Text.Trim();
                }
                // Shift+Tab out of Dis Qty (176) goes back to the price box.
                if (e.ColumnDefinationID.Equals(176) && ModifierKeys == Keys.Shift)
                {
                    txtDerOrderPrice.Focus();
                }

                // For dealers other than source "7" or type "A", margin analysis runs when the
                // client changes. Re-entering the same client does not trigger it.
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis && e.ColumnDefinationID.Equals(174))
                {
                    if ((!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7")) && !EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        if ((!string.IsNullOrEmpty(txtDerOrderClient.Text)) && (!_client.Equals(txtDerOrderClient.Text.Trim())))
                        {
                            CallMarginAnalysis();
                        }
                    }
                }
            }
            catch { }
        }

        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // The view fills the scrip fields. The interval change that follows asks for a full
            // quote on the next tick.
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
            // An interval of 1 makes the next tick a full quote refresh for the newly added scrip.
            lock (_lockTimerInterval) { tmr.Interval = 1; }
        }

        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {

        }

        /// <summary>
        /// Loads new order data into an already open window. dfc records the scrip at load time,
        /// and the window is re-parented: Excel-sent orders float, "Above All" windows float, and
        /// all others dock.
        /// </summary>
        public void SetDataToForm(EltaDor.Utility.Enums.BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {
            try
            {
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                    btnMarginReq.Text = "Ord Charges";
                _data = data;

                if (data != null)
                {
                    if (((TradingObject[])data).Length > 0)
                    {
                        // Only the first object is loaded into the view.
                        _orderEntryView.SetValue(((TradingObject[])data)[0]);
                        txtDerOrderTotalQty.Focus();
                        btnSubmitDerOrder.Focus();
                        // SelectTotalQty runs last and decides where focus ends. The two Focus
                        // calls before it only pass focus through the quantity box and the button.
                        SelectTotalQty();

                        // Setting _client from the loaded data stops the client-change event from
                        // asking again for margin on the same client.
                        _client = txtDerOrderClient.Text.Trim();
                        // Remembered so that leaving the symbol box without changing it does not
                        // start another quote fetch.
                        dfc = _orderEntryView.GetValue(662).ToString(); //Dont Call MarginAnalysis onLeave event fo the same symbol
                    }
                }
                if (buyOrSell == EltaDor.Utility.Enums.BuyOrSellType.BUY)
                {
                    BuySellCaption = "BUY";
                }
                if (buyOrSell == EltaDor.Utility.Enums.BuyOrSellType.SELL)
                {
                    BuySellCaption = "SELL";
                }
                btnSubmitDerOrder.Text = BuySellCaption;
                txtDerOrderTrigPrice.BackColor = System.Drawing.Color.White;
                txtMpLoPrice.BackColor = System.Drawing.Color.White;

                // Recomputed because a previous order, such as a square-off, may have hidden the
                // button.
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginReq)
                {
                    btnMarginReq.Visible = true;
                }
                else
                {
                    btnMarginReq.Visible = false;
                }

                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
                {
                    if ((EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7")) || ((EltaDorApplication.DealerInfo.ClientType.Equals("A")) && (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        CallMarginAnalysis();
                    }
                }
                // The new data may belong to another segment, so the price key filter is rebound.
                RegisterPriceTextBox();

                if (txtDerOrderInstrumentName.Text.ToUpper().StartsWith("SP"))
                    CommonUtility.isSpread = true;
                else
                    CommonUtility.isSpread = false;
                // No scrip means there is no price band to show.
                if (string.IsNullOrEmpty(dfc))
                {
                    // No scrip (dfc) or an empty symbol box, tested further down, both clear the
                    // price band and the day high/low labels.
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                }
                // Orders sent from Excel always float. Otherwise the Above All setting decides
                // between floating and docking in the main form.
                if (sender.Equals("EXCEL"))
                {
                    this.MdiParent = null;
                    if (!this.Text.StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text;
                    }
                }
                else
                    if (AboveAll)
                    {
                        MdiParent = null;
                    }
                    else
                    {
                        MdiParent = EltaDor.UI.Controllers.MainFormController._mainForm;
                    }
                // Second clear, based on the symbol text rather than the scrip field.
                if (string.IsNullOrEmpty(txtDerOrderSymbol.Text.Trim()))
                {
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                }
                if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    btnMarginReq.Visible = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Expects at least seven pipe-separated fields. Field 3 is the lower band, field 2 the
        /// upper band, field 6 the close, field 4 the high and field 5 the low.
        /// </summary>
        private void SetDPROHLC(string tickDetails)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(SetDPROHLC);
                    this.Invoke(del, new object[] { tickDetails });
                }
                else
                {
                    string[] tickFields = tickDetails.Split('|');
                    if (tickFields.Length >= 7)
                    {
                        // For "a|b|110|90|105|95|100", the band reads " [ DPR : 90 ~ 110 ] Close:
                        // 100" and the second label reads "Day High: 105 Low: 95".
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[2])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[3])))
                            lbldpr.Text = " [ DPR : " + Convert.ToString(tickFields[3]) + " ~ " + Convert.ToString(tickFields[2]) + " ] Close: " + Convert.ToString(tickFields[6]);
                        // The high/low label is cleared when either value is empty. The band label
                        // keeps its previous text in that case.
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[4])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[5])))
                            lblDayHighLow.Text = "Day High: " + Convert.ToString(tickFields[4]) + " Low: " + Convert.ToString(tickFields[5]);
                        else
                            lblDayHighLow.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Saves the window state. The keys must match those read in LoadWorkspaceDetails.
        /// </summary>
        public System.Collections.Hashtable SaveWorkspaceDetails()
        {
            // Values go in as boxed bools, enums, a Size and ints. LoadWorkspaceDetails casts them
            // back with the same types.
            System.Collections.Hashtable wspTable = new System.Collections.Hashtable();

            wspTable.Add("IsSell", isSell);
            wspTable.Add("TitleBar", TitleBar);
            wspTable.Add("LabelOn", IsLabelOn);
            wspTable.Add("StatusBar", IsStatusBarEnable);
            wspTable.Add("OrderEntryType", OrderEntryType);
            wspTable.Add("Action", _action);
            wspTable.Add("BuyOrSell", _buyOrSell);
            // Size is stored as a boxed struct and unboxed with a direct cast on load. Top and
            // Left are read back through Convert.ToInt32.
            wspTable.Add("CurrentSize", Size);
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);

            return wspTable;
        }

        /// <summary>
        /// Restoring sets IsLoadIngFromWorkSpace, so OrderFormLoad does not build a second view.
        /// The view is built here instead, from the restored action and side.
        /// </summary>
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, System.Windows.Forms.Form mainFormInstance)
        {
            // The MDI parent is set before anything else. Restoring leaves the flag set, which
            // OrderFormLoad checks later.
            MdiParent = mainFormInstance;
            IsLoadIngFromWorkSpace = true;

            // Each key is optional. A missing key keeps the value the constructor set.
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
                this.isSell = (Boolean)wspTable["IsSell"];
            }
            if (wspTable.ContainsKey("OrderEntryType"))
            {
                // The setter also runs ToggleBetweenOrders, which shows the entry panel and resets
                // the title.
                OrderEntryType = (Enums.OrderEntryType)wspTable["OrderEntryType"];
            }
            if (wspTable.ContainsKey("Action"))
            {
                _action = (Enums.Action)wspTable["Action"];
            }
            if (wspTable.ContainsKey("BuyOrSell"))
            {
                _buyOrSell = (Enums.BuyOrSellType)wspTable["BuyOrSell"];
            }
            if (wspTable.ContainsKey("CurrentSize"))
            {
                Size = (System.Drawing.Size)wspTable["CurrentSize"];
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            // The view uses the restored action and side together with the _data passed to the
            // constructor.
            IntializeView(_action, _buyOrSell, _data);
            // The first Show raises Load, and OrderFormLoad then skips building a view because
            // IsLoadIngFromWorkSpace is set.
            base.Show();
        }

        /// <summary>
        /// Deactivating releases the view's handlers so another window gets the events. Activation
        /// focuses the symbol box on a new order when field 123456 asks for it.
        /// </summary>
        private void OrderEntry_Deactivate(object sender, EventArgs e)
        {
            if (_orderEntryView != null)
            {
                // Called on every deactivation. No call in this class turns the handlers back on.
                _orderEntryView.SetHandler(false);
            }
        }
        private void OrderEntry_Activated(object sender, EventArgs e)
        {
            try
            {
                // Undoes the isCloseForm flag that Escape in OrderEntry_KeyDown sets.
                EltaDor.Utility.ConfigurationService.isCloseForm = false;
                // The (bool) cast requires field 123456 to hold a boxed bool. Anything else throws
                // into the empty catch, and the autocomplete and timer steps below are then
                // skipped.
                if ((_orderEntryView != null) && _orderEntryView.GetValue(632).ToString().Equals("ADDORDER") && ((bool)_orderEntryView.GetValue(123456)))
                {
                    _orderEntryView.SetFocus(166);
                }
                // Smart search reloads the client list on each activation. Symbol autocomplete
                // applies only to a new ADDORDER whose data status is "New Order".
                if (EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOn)
                {
                    if (!EltaDor.Framework.Controllers.PreferencesController.IsStopAutoSuggestionForClientSearch)
                    {
                        LoadAutoCompleteForClient();
                    }
                    if (_orderEntryView != null && _data != null && ((TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.ADDORDER))
                    {
                        _orderEntryView.SetAutoCompleteForSymbol(167, cboDerOrderExchange.Text.Trim(), txtDerOrderInstrumentName.Text.Trim());
                    }
                }

                // The timer starts on activation with interval 1, so the first tick fetches the
                // full quote set. It is not started while _logintime is set, and it is not
                // restarted while it is already running.
                if (!EltaDor.Utility.ConfigurationService._logintime && !tmr.Enabled)
                {
                    lock (_lockTimerInterval) { tmr.Interval = 1; }
                    tmr.Start();
                }
            }
            catch { }

        }
        /// <summary>
        /// Timer tick that fetches quote columns for the current scrip. The interval doubles as a
        /// flag: any handler that sets it to 1 asks for a full refresh, including circuit limits,
        /// high, low and close. The interval is then reset to 500000 ms, so after one fast tick the
        /// next poll is far off unless another handler sets it to 1 again.
        /// </summary>
        private void GetLTPInfofromServiceServer_Timer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                bool isLoadFromPopup = false;
                // Setting Interval on a running System.Timers.Timer restarts its countdown, so a
                // handler that writes 1 gets a tick almost at once. Here an interval of 1 marks a
                // full refresh; 60 after a symbol leave, or 500000, does not.
                lock (_lockTimerInterval)
                {
                    if (tmr.Interval.Equals(1))
                    {
                        isLoadFromPopup = true;
                    }
                    //Live data for get LTP
                    tmr.Interval = 500000;
                }
                string keyvalue = string.Empty;
                // Field 2002 forms the ticker. While it is empty no request is made, and the
                // interval stays at 500000.
                if (!string.IsNullOrEmpty(_orderEntryView.GetValue(2002).ToString()))
                {
                    keyvalue = string.Empty;
                    // A sell order reads the bid price and a buy order reads the offer price, so
                    // the price field can be filled with the price the order would meet.
                    if (_buyOrSell.ToString().Equals("SELL"))
                    {
                        keyvalue = "BidPrice,ltp";
                    }
                    else
                    {
                        keyvalue = "OfferPrice,ltp";
                    }
                    if (isLoadFromPopup)
                    {
                        // A normal request asks for two columns and a full one for seven.
                        // SetUrlDetail tells the two apart by the key count of the reply row.
                        keyvalue += ",UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close";
                    }
                    // The ticker is built as exchange + "." + the value of field 2002. Nothing is
                    // requested while field 2002 is empty.
                    string args = "Tickers=" + _orderEntryView.GetValue(164).ToString() + "." + _orderEntryView.GetValue(2002).ToString() + "&Columns=" + keyvalue;
                    System.Web.Script.Serialization.JavaScriptSerializer jsSerial = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // For a buy on FONSE with field 2002 "12345", the arguments are
                    // "Tickers=FONSE.12345&Columns=OfferPrice,ltp".
                    string urlserverdetail = EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + args;

                    WebRequestProcessor prc = new WebRequestProcessor(urlserverdetail);
                    // The request runs synchronously on the timer thread, so the UI thread does
                    // not wait for it.
                    string dataurlstring = prc.GetResponse();


                    Dictionary<string, string> dict = jsSerial.Deserialize<Dictionary<string, string>>(dataurlstring);
                    if (dict != null)
                    {
                        // The reply's "data" field holds a second JSON document, a list of rows.
                        // Only the first row is used.
                        List<Dictionary<string, string>> dictlist = jsSerial.Deserialize<List<Dictionary<string, string>>>(dict["data"].ToString());
                        // An empty list gives no update. A missing "data" key throws into the
                        // empty catch.
                        if (dictlist != null && dictlist.Count > 0)
                        {
                            Dictionary<string, string> tickData = dictlist[0];
                            // SetUrlDetail re-posts itself to the UI thread, because this runs on
                            // the timer thread.
                            SetUrlDetail(tickData);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Applies quote columns on the UI thread. It re-posts itself with BeginInvoke, so the
        /// timer thread does not wait for the form.
        /// </summary>
        private void SetUrlDetail(Dictionary<string, string> tickDetails)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    GetServerUrlDetails del = new GetServerUrlDetails(SetUrlDetail);
                    this.BeginInvoke(del, new object[] { tickDetails });
                }
                else
                {
                    // More than six columns means a full request (bid or offer, ltp and the five
                    // limit columns). Only then are the price band and the day high/low refreshed.
                    if (tickDetails.Count > 6)
                    {
                        // Keys are read directly, so a full row missing "Close", "High" or "Low"
                        // throws. HandleError logs it, and the price step below is skipped.
                        if (!string.IsNullOrEmpty(Convert.ToString(tickDetails["LOWERCKTLIMIT"])) && !string.IsNullOrEmpty(Convert.ToString(tickDetails["UPPERCKTLIMIT"])))
                            lbldpr.Text = " [ DPR : " + tickDetails["LOWERCKTLIMIT"].ToString() + " ~ " + tickDetails["UPPERCKTLIMIT"].ToString() + " ] Close: " + tickDetails["Close"].ToString();
                        if (!string.IsNullOrEmpty(Convert.ToString(tickDetails["High"])) && !string.IsNullOrEmpty(Convert.ToString(tickDetails["Low"])))
                            lblDayHighLow.Text = "Day High: " + tickDetails["High"] + " Low: " + tickDetails["Low"];
                        else
                            lblDayHighLow.Text = "";
                    }
                    // The price is filled in only for a limit order ("LO") while Action is
                    // "ADDORDER", and only when the price box is empty or reads as zero. A price
                    // the user typed is never overwritten.
                    if (tickDetails.Count > 5)
                    {
                        if (cboDerCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                        {
                            if (string.IsNullOrEmpty(txtDerOrderPrice.Text) || txtDerOrderPrice.Text.Equals("0.00") || txtDerOrderPrice.Text.Equals("0") || txtDerOrderPrice.Text.Equals("0.0000"))
                            {
                                // The box shows the reply text as it came. Field 170 gets the
                                // rounded form from the branch below.
                                txtDerOrderPrice.Text = _buyOrSell.ToString().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString();
                                // Currency segments (CDNSE, MCXSX, CDBSE) keep four decimals and
                                // other segments keep two. For example, 74.1234 is stored as 74.12
                                // for FONSE and as 74.1234 for CDNSE.
                                if ((!(tickDetails["exchange"] == "CDNSE")) && (!(tickDetails["exchange"] == "MCXSX")) && (!(tickDetails["exchange"] == "CDBSE")))
                                {
                                    // string.Format with F2 rounds, so 74.1266 becomes "74.13". F4
                                    // keeps four places.
                                    _orderEntryView.SetkeyValuetradingObject(170, string.Format("{0:F2}", Convert.ToDouble(_buyOrSell.ToString().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString())));
                                }
                                else
                                {
                                    _orderEntryView.SetkeyValuetradingObject(170, string.Format("{0:F4}", Convert.ToDouble(_buyOrSell.ToString().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString())));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("SetUrlDetail() : ", ex, "");
            }
        }

        #region Client Check

        /// <summary>
        /// Returns false only when the client id lookup fails. The typed client is read only when
        /// the caption step is off or the client box has focus, and only while the entry panel is
        /// enabled; otherwise an empty code is looked up.
        /// </summary>
        public bool openClientMap(object sender, EventArgs e, bool isCtrlCaptionRequired)
        {
            // This local hides the class field client. The FetchAllDetail filters are not
            // affected.
            string client = string.Empty;
            // The parameter hides the field of the same name. Both callers pass the field.
            if (isCtrlCaptionRequired == false || txtDerOrderClient.Focused == true)
            {
                if (DerivativeOrderEntryPanel.Enabled)
                {
                    client = txtDerOrderClient.Text.ToString();
                }
            }
            // A single quote typed as the client code is swapped for a double quote before the
            // lookup.
            if (client == "'")
                client = "\"";
            // The lookup object is disposed at the end of the using block, whether the lookup
            // succeeds or not.
            using (MapClientDAL map = new MapClientDAL())
            {
                // An unknown client returns false, and focus moves to the button that started the
                // submit.
                if (!map.IsClientIdPresent(client))
                {
                    ((System.Windows.Forms.Button)sender).Focus();
                    return false;
                }

            }
            return true;
        }

        #endregion

        #endregion

        private void cboProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-runs the trading account Leave logic only for margin plus orders, so the
                // margin refresh and the trigger focus check also happen on a selection change.
                if (_orderEntryView.GetValue(619).ToString().ToUpper().Equals("MPT"))
                {
                    cboDerOrderProductType_Leave(sender, e);
                }
            }
            catch { }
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

        /// <summary>
        /// Instruments starting with "SP" are treated as spreads. The shared spread flag is updated
        /// so the price filters allow negative prices.
        /// </summary>
        private void txtDerOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            if (txtDerOrderInstrumentName.Text.ToUpper().StartsWith("SP"))
            {
                if (IsLabelOn)
                {
                    lblContractType.Visible = true;
                    lblInstrumentName.Visible = false;
                }
                EltaDor.UI.Utility.CommonUtility.isSpread = true;
            }
            else
            {
                if (IsLabelOn)
                {
                    lblContractType.Visible = false;
                    lblInstrumentName.Visible = true;
                }
                EltaDor.UI.Utility.CommonUtility.isSpread = false;
            }
        }

        /// <summary>
        /// Unchecking profit price clears the price (field 1811) and turns MLPrice off, so no
        /// profit leg is sent.
        /// </summary>
        private void chkProfitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer attaches this to CheckedChanged, so it also runs when code changes
                // Checked. For example, the square-off branch of
                // orderEntryView_OnEnableOrDisableControls unchecks the box, which clears field
                // 1811 here.
                if (chkProfitPrice.Checked)
                {
                    txtMpLoPrice.Enabled = true;
                    lblMpLoPrice.Enabled = true;
                    TradingObject.MLPrice = true;

                }
                else
                {
                    txtMpLoPrice.Text = string.Empty;
                    txtMpLoPrice.Enabled = false;
                    lblMpLoPrice.Enabled = false;
                    TradingObject.MLPrice = false;
                    // Field 1811 is the profit price box bound in OrderControlBinding. It is
                    // cleared through the view as well as on the control.
                    _orderEntryView.SetValue(1811, "");
                }
            }
            catch { }
        }

        private void txtDerOrderPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Leaving the broker box with nothing selected picks the last entry. An empty list gives
        /// index -1 and changes nothing.
        /// </summary>
        private void cboDerOrderCpBroker_Leave(object sender, EventArgs e)
        {
            try
            {
                // For a list of three items with nothing selected, index 2 is chosen.
                if (((System.Windows.Forms.ComboBox)sender).SelectedIndex.Equals(-1))
                {
                    ((System.Windows.Forms.ComboBox)sender).SelectedIndex = ((System.Windows.Forms.ComboBox)sender).Items.Count - 1;
                }
            }
            catch { }
        }
        /// <summary>
        /// Rebinds the price key filter when the exchange box is left, in the same way as
        /// RegisterPriceTextBox. The segment comes from the passed data, not from the combo text.
        /// </summary>
        private void cboDerOrderExchange_Leave(object sender, EventArgs e)
        {
            try
            {

                // An empty exchange leaves the attached filters untouched.
                if (!string.IsNullOrEmpty(cboDerOrderExchange.Text))
                {
                    string sym = string.Empty;
                    if (_data != null)
                    {
                        sym = (string)((TradingObject[])_data)[0].Data[164];
                    }
                    // Same detach-and-rebind as RegisterPriceTextBox, so kp ends up attached
                    // exactly once to each price box.
                    if (kp != null)
                    {
                        foreach (Delegate d in kp.GetInvocationList())
                        {
                            KeyPressEventHandler h = (KeyPressEventHandler)d;
                            txtDerOrderPrice.KeyPress -= h;
                            txtDerOrderTrigPrice.KeyPress -= h;
                        }
                    }
                    if (sym.Equals("CDNSE") || sym.Equals("CDBSE") || sym.Equals("MCXSX"))
                    {
                        kp = null;
                        kp += new KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
                    }
                    else
                    {
                        kp = null;
                        kp += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                    }
                    txtDerOrderPrice.KeyPress += kp;
                    txtDerOrderTrigPrice.KeyPress += kp;
                }
            }
            catch { }
        }
        /// <summary>
        /// A minus sign anywhere except the first character resets the price to "0.00". After that,
        /// focus may skip fields according to the retain-last-client and skip-tab preferences of
        /// the segment.
        /// </summary>
        private void txtDerOrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // "12-5" becomes "0.00", while "-5" is kept because a spread may have a negative
                // price.
                if (!txtDerOrderPrice.Text.StartsWith("-") && txtDerOrderPrice.Text.Contains("-"))
                {
                    txtDerOrderPrice.Text = "0.00";
                }
                // Shift skips every focus jump below, but the category step at the end still runs.
                if (ModifierKeys != Keys.Shift)
                {
                    // The first group covers segments whose skip-client preference is on. For
                    // example, FONSE with a client, Dis Qty disabled, skip-tab on and a Tab press
                    // goes to Validity. With skip-tab off, it goes to CP Broker when
                    // skip-trading-account is on, and to the trading account otherwise.
                    if ((cboDerOrderExchange.Text.ToUpper().Equals("FONSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipClientforRetainlastClient_ForNSEFO) || (cboDerOrderExchange.Text.ToUpper().Equals("FOBSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipClientforRetainlastClient_ForBSEFO) || (cboDerOrderExchange.Text.ToUpper().Equals("CDNSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipClientforRetainlastClient_ForCDNSE) || (cboDerOrderExchange.Text.ToUpper().Equals("CDBSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipClientforRetainlastClient_ForCDBSE) || (cboDerOrderExchange.Text.ToUpper().Equals("MCXSX") && EltaDor.Framework.Controllers.PreferencesController.IsSkipClientforRetainlastClient_ForMCXSX))
                    {
                        if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForNSEFO && cboDerOrderExchange.Text.Equals("FONSE") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && txtDerOrderDisQty.Enabled)
                        {
                            txtDerOrderDisQty.Focus();
                        }
                        if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForNSEFO && cboDerOrderExchange.Text.Equals("FONSE") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && !txtDerOrderDisQty.Enabled)
                        {
                            if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_NSEFO && IsPricetab)
                            {
                                cboDerOrderValidity.Focus();
                            }
                            else
                            {
                                if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTradingAcc_ForNSEFO)
                                {
                                    cboDerOrderCpBroker.Focus();
                                }
                                else
                                {
                                    cboDerOrderProductType.Focus();
                                }
                            }
                        }
                        else if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForBSEFO && cboDerOrderExchange.Text.Equals("FOBSE") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && txtDerOrderDisQty.Enabled)
                        {
                            txtDerOrderDisQty.Focus();
                        }
                        else if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForBSEFO && cboDerOrderExchange.Text.Equals("FOBSE") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && !txtDerOrderDisQty.Enabled)
                        {
                            if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_BSEFO && IsPricetab)
                                { cboDerOrderValidity.Focus(); }
                            else
                            {
                                if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTradingAcc_ForBSEFO)
                                {
                                    cboDerOrderCpBroker.Focus();
                                }
                                else
                                {
                                    cboDerOrderProductType.Focus();
                                }
                            }
                        }
                        else if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForCDNSE && cboDerOrderExchange.Text.Equals("CDNSE") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && txtDerOrderDisQty.Enabled)
                        {
                            txtDerOrderDisQty.Focus();
                        }
                        else if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForCDNSE && cboDerOrderExchange.Text.Equals("CDNSE") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && !txtDerOrderDisQty.Enabled)
                        {
                            if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_CDNSE && IsPricetab)
                            {
                                cboDerOrderValidity.Focus();
                            }
                            else
                            {
                                if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTradingAcc_ForCDNSE)
                                {
                                    cboDerOrderCpBroker.Focus();
                                }
                                else
                                {
                                    cboDerOrderProductType.Focus();
                                }
                            }
                        }
                        else if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForMCXSX && cboDerOrderExchange.Text.Equals("MCXSX") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && txtDerOrderDisQty.Enabled)
                        {
                            txtDerOrderDisQty.Focus();
                        }
                        else if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForMCXSX && cboDerOrderExchange.Text.Equals("MCXSX") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && !txtDerOrderDisQty.Enabled)
                        {
                            if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_MCXSX && IsPricetab)
                                { cboDerOrderValidity.Focus(); }
                            else if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTradingAcc_ForMCXSX)
                            {
                                cboDerOrderCpBroker.Focus();
                            }
                            else { cboDerOrderProductType.Focus(); }
                        }
                        else if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForCDBSE && cboDerOrderExchange.Text.Equals("CDBSE") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && txtDerOrderDisQty.Enabled)
                        {
                            txtDerOrderDisQty.Focus();
                        }
                        else if (EltaDor.Framework.Controllers.PreferencesController.IsRetainLastClientID_ForCDBSE && cboDerOrderExchange.Text.Equals("CDBSE") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && !txtDerOrderDisQty.Enabled)
                        {
                            if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_CDBSE && IsPricetab)
                            {
                                cboDerOrderValidity.Focus();
                            }
                            else if (EltaDor.Framework.Controllers.PreferencesController.IsSkipTradingAcc_ForCDBSE)
                            {
                                cboDerOrderCpBroker.Focus();
                            }
                            else
                            {
                                cboDerOrderProductType.Focus();
                            }
                        }
                        // Reset here and again below, so the Tab flag applies only to the Leave it
                        // came from.
                        IsPricetab = false;
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("FONSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_NSEFO) && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
                    {
                        if (!txtDerOrderDisQty.Enabled)
                        {
                            cboDerOrderValidity.Focus();
                        }
                        else
                        {
                            txtDerOrderDisQty.Focus();
                        }
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("FOBSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_BSEFO) && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
                    {
                        if (!txtDerOrderDisQty.Enabled)
                        {
                            cboDerOrderValidity.Focus();
                        }
                        else
                        {
                            txtDerOrderDisQty.Focus();
                        }
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("CDNSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_CDNSE) && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
                    {
                        if (!txtDerOrderDisQty.Enabled)
                        {
                            cboDerOrderValidity.Focus();
                        }
                        else
                        {
                            txtDerOrderDisQty.Focus();
                        }
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("CDBSE") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_CDBSE) && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
                    {
                        if (!txtDerOrderDisQty.Enabled)
                        {
                            cboDerOrderValidity.Focus();
                        }
                        else
                        {
                            txtDerOrderDisQty.Focus();
                        }
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("MCXSX") && EltaDor.Framework.Controllers.PreferencesController.IsSkipTabRequired_MCXSX) && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
                    {
                        if (!txtDerOrderDisQty.Enabled)
                        {
                            cboDerOrderValidity.Focus();
                        }
                        else
                        {
                            txtDerOrderDisQty.Focus();
                        }
                    }
                    // Cleared after a forward leave. After a Shift leave the flag stays as it was.
                    IsPricetab = false;
                }
                // Outside stop-loss categories and spreads, a zero price switches the category to
                // market ("MO") and any other price switches it to limit ("LO"). This matches the
                // "(0=Market)" hint shown beside the price.
                if (!cboDerCategory.Text.Equals("SL") && !cboDerCategory.Text.Equals("SL-M"))
                {
                    if (!_orderEntryView.GetValue(381).ToString().Contains("SPREAD"))
                    {
                        // Price "0" sets "MO", and "250.5" sets "LO". A category already equal to
                        // the target is not written again. Text that is not a number throws into
                        // the empty catch.
                        if (!string.IsNullOrEmpty(txtDerOrderPrice.Text) && Convert.ToDouble(txtDerOrderPrice.Text).Equals(0) && !cboDerCategory.Text.Equals("MO"))
                        {
                            _orderEntryView.SetkeyValuetradingObject(899, "MO");
                        }
                        else if (!string.IsNullOrEmpty(txtDerOrderPrice.Text) && !Convert.ToDouble(txtDerOrderPrice.Text).Equals(0) && !cboDerCategory.Text.Equals("LO"))
                        {
                            _orderEntryView.SetkeyValuetradingObject(899, "LO");
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// For VTD validity, the order date follows the chosen expiry but is capped at today plus
        /// the dealer's allowed VTD days. For example, with 10 allowed days, an expiry 30 days away
        /// stores today + 10.
        /// </summary>
        private void cboDerOrderExpiryDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cboDerOrderExpiryDate.SelectedItem != null && cboDerOrderValidity.SelectedItem != null && cboDerOrderValidity.SelectedItem.Equals("VTD"))
            {
                // DateTime.Parse reads the item with the current culture. The picker shows the
                // expiry itself, even when field 324 is capped below.
                dtpOrderDateOrDay.Value = DateTime.Parse(cboDerOrderExpiryDate.SelectedItem.ToString());
                _orderEntryView.SetValue(383, cboDerOrderExpiryDate.Text.ToString());
                if (Convert.ToDateTime(cboDerOrderExpiryDate.SelectedItem) > DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays))
                {
                    // The "dd-MMM-yy" format matches the DD-MMM-YY form the constructor parses
                    // from field 324.
                    _orderEntryView.SetValue(324, DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays).ToString("dd-MMM-yy"));
                }
                else
                {
                    _orderEntryView.SetValue(324, cboDerOrderExpiryDate.Text.ToString());
                }
            }
            // An interval of 1 requests a full quote refresh for the newly chosen expiry.
            lock (_lockTimerInterval) { tmr.Interval = 1; }
        }

        /// <summary>
        /// Records a Tab so txtDerOrderClient_Leave knows the focus moved forward by keyboard and
        /// not by mouse.
        /// </summary>
        private void txtDerOrderClient_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape here closes the window, like Escape in the symbol box.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
            // The flag is read and cleared in txtDerOrderClient_Leave.
            if (e.KeyCode == Keys.Tab)
            {
                IsClienttab = true;
            }
        }
        private void txtDerOrderPrice_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab)
                {
                    IsPricetab = true;
                }
            }
            catch { }
        }

        private void txtDerOrderDisQty_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab)
                {
                    IsDisQtytab = true;
                }
            }
            catch { }
        }

        private void txtDerOrderSymbol_Enter(object sender, EventArgs e)
        {
            try 
            {
                // Selecting the text on entry lets a new symbol replace the old one as it is
                // typed.
                txtDerOrderSymbol.SelectAll();
            }
            catch{ }
        }

        private void DerivativeOrderEntryPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking empty panel space moves focus to the form, so the box being edited raises
            // its Leave handlers.
            this.Focus();
        }

        /// <summary>
        /// Checking widens the window to make room for the trailing stop group. Arrows and signs
        /// show which way the stop trails: for margin plus, a sell trails down and a buy trails up;
        /// for other orders the directions are reversed.
        /// </summary>
        private void chkTrailingSL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkTrailingSL.Checked)
                {

                    // The group moves to x = 904 and the window widens to 1050 to make room for
                    // it. The designer places it at 899.
                    grpTrailingSL.Location = new System.Drawing.Point(904, 1);
                    this.Width = 1050;
                    grpTrailingSL.Visible = true;
                    // Margin plus sells show "v" and "-" and buys show "^" and "+". Other orders
                    // reverse this, as the summary says.
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        if (BuySellCaption.Equals("SELL"))
                        {
                            grpTrailingSL.BackColor = System.Drawing.Color.FromArgb(150, 150, 250);
                            txtLTPChange.BackColor = System.Drawing.Color.Bisque;
                            txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                            lblLTPUPDown.Text = "v";
                            lblIndicator.Text = "-";
                        }
                        else
                        {
                            grpTrailingSL.BackColor = System.Drawing.Color.FromArgb(250, 150, 150);
                            txtLTPChange.BackColor = System.Drawing.Color.LightCyan;
                            txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                            lblLTPUPDown.Text = "^";
                            lblIndicator.Text = "+";
                        }
                    }
                    else
                    {
                        grpTrailingSL.BackColor = System.Drawing.Color.Transparent;
                        if (BuySellCaption.Equals("BUY"))
                        {
                            lblLTPUPDown.Text = "v";
                            lblIndicator.Text = "-";
                            txtLTPChange.BackColor = System.Drawing.Color.Bisque;
                            txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                        }
                        else
                        {
                            lblLTPUPDown.Text = "^";
                            lblIndicator.Text = "+";
                            txtLTPChange.BackColor = System.Drawing.Color.LightCyan;
                            txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                        }
                    }
                }
                else
                {
                    // Unchecking hides the group and narrows the window to 915.
                    grpTrailingSL.Visible = false;
                    this.Width = 915;
                }
            }
            catch { }
        }

        private void DerivativeOrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unchecking a checked box raises CheckedChanged, which hides the trailing group
            // before the window closes.
            chkTrailingSL.Checked = false;
            chkTrailingSL.Visible = false;
            lblSmartStopLoss.Visible = false;
        }

        /// <summary>
        /// Without a trailing stop, Tab moves on to Pro/Cli. With one, it moves to the LTP move
        /// box.
        /// </summary>
        private void chkTrailingSL_Leave(object sender, EventArgs e)
        {
            // Undoes the yellow set in chkTrailingSL_Enter.
            chkTrailingSL.BackColor = System.Drawing.Color.Transparent;
            // A forward Tab goes to Pro/Cli, or to the LTP move box when a trailing stop is set.
            // Shift+Tab keeps the normal order.
            if (!ModifierKeys.Equals(Keys.Shift))
            {
                if (!chkTrailingSL.Checked)
                {
                    cboDerOrderProCli.Focus();
                }
                else
                {
                    txtLTPChange.Focus();
                }
            }
        }

        private void chkTrailingSL_Enter(object sender, EventArgs e)
        {
            chkTrailingSL.BackColor = System.Drawing.Color.Yellow;
        }

        private void txtDerOrderSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                // dfc holds the last symbol text seen here. An unchanged symbol leaves the
                // interval alone.
                if (!string.IsNullOrEmpty(txtDerOrderSymbol.Text) && !txtDerOrderSymbol.Text.Equals(dfc))
                {
                    dfc = txtDerOrderSymbol.Text;
                    // A new symbol sets the interval to 60 ms rather than 1. The next tick is
                    // quick but is not treated as a full refresh, so the circuit limits are not
                    // requested.
                    tmr.Interval = 60;
                }

                // Code to fetch all report detail when symbol changes
                FetchAllDetail("Symbol");
            }
            catch
            { }
        }

        private void cboDerOrderStrikePrice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // An interval of 1 requests a full quote refresh for the new strike.
                lock (_lockTimerInterval) { tmr.Interval = 1; }
            }
            catch
            { }
        }

        private void cboDerOrderOptionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // An interval of 1 requests a full quote refresh for the new option type.
                lock (_lockTimerInterval) { tmr.Interval = 1; }
            }
            catch { }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted filter literal. For example,
        /// O'NEIL becomes O''NEIL. Null and empty values are returned as they are.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return string.IsNullOrEmpty(value) ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Refreshes the embedded reports for the current symbol or client. Each branch returns
        /// early when its value has not changed, so leaving a box repeatedly does not reload the
        /// reports.
        /// </summary>
        private void FetchAllDetail(string callFrom)
        {
            try
            {
                // The three branches match callFrom strings passed by the Leave handlers and by
                // Load. Any other string does nothing.
                if (callFrom.Equals("Symbol"))
                {
                    string symbolToSearch = string.Empty;
                    // Symbols entered as "NAME-SUFFIX" use the part before the dash, and
                    // "PREFIX~NAME" uses the part after the tilde. For example, "ABC-EQ" gives
                    // "ABC" and "SP~ABC" gives "ABC". A symbol with neither separator is used as
                    // it is.
                    if (txtDerOrderSymbol.Text.Contains("-"))
                    {
                        if (txtDerOrderSymbol.Text.Split('-').Length > 1)
                        {
                            string[] sarr = txtDerOrderSymbol.Text.Split('-');
                            symbolToSearch = sarr[0];
                        }
                    }
                    else if (txtDerOrderSymbol.Text.Contains("~"))
                    {
                        if (txtDerOrderSymbol.Text.Split('~').Length > 1)
                        {
                            string[] sarr = txtDerOrderSymbol.Text.Split('~');
                            symbolToSearch = sarr[1];
                        }
                    }
                    else
                    {
                        symbolToSearch = txtDerOrderSymbol.Text;
                    }

                    // An empty symbol gives "", which equals the initial _prevsymbol, so nothing
                    // is reloaded.
                    if (_prevsymbol.Equals(symbolToSearch))
                        return;

                    // Stored before the lookup. If the lookup throws, the symbol still counts as
                    // searched, and the next leave with the same symbol returns early.
                    _prevsymbol = symbolToSearch;
                    string exch = string.Empty, inst = string.Empty, scripcode = string.Empty;
                    string exp = null, strike = null, opt = null;

                    // Only the F&O segments map to an exchange name. Other segments pass an empty
                    // exchange to the lookup.
                    if (cboDerOrderExchange.Text.Equals("FONSE"))
                    {
                        exch = "NSE";
                    }
                    else if (cboDerOrderExchange.Text.Equals("FOBSE"))
                    {
                        exch = "BSE";
                    }
                    // An empty instrument defaults to "F". Otherwise only its first letter is
                    // passed.
                    if (string.IsNullOrEmpty(txtDerOrderInstrumentName.Text))
                    {
                        inst = "F";
                    }
                    else if (!string.IsNullOrEmpty(txtDerOrderInstrumentName.Text))
                    {
                        // Only the first letter of the instrument is passed. For example, "OPTSTK"
                        // gives "O".
                        inst = txtDerOrderInstrumentName.Text.Substring(0, 1);
                    }
                    if (!string.IsNullOrEmpty(cboDerOrderExpiryDate.Text))
                    {
                        exp = cboDerOrderExpiryDate.Text;
                    }
                    if (!string.IsNullOrEmpty(cboDerOrderStrikePrice.Text))
                    {
                        strike = cboDerOrderStrikePrice.Text;
                    }
                    if (!string.IsNullOrEmpty(cboDerOrderOptionType.Text))
                    {
                        opt = cboDerOrderOptionType.Text;
                    }
                    // Expiry, strike and option stay null when their boxes are empty, so the
                    // lookup gets null rather than "".
                    Framework.Trading.ExternalFields scripDetails = LookUpService.GetLookUpValue(exch, inst, null, symbolToSearch, null, null, scripcode, exp, strike, opt, true);
                    
                    // The market picture is filtered by the exchange text and the token returned
                    // by the lookup.
                    string token = scripDetails.GetFieldValue("TOKEN").ToString();

                    objMarketPicture.SetFilterfromDashboard(cboDerOrderExchange.Text, token);

                    // Once a client is known, the order, trade and position reports are filtered
                    // on both client and symbol. Without a client, they are filtered on symbol
                    // alone.
                    if (!string.IsNullOrEmpty(client))
                    {
                        objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                    }
                    else
                    {
                        objOrdersBookForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        objTradesForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                    }
                }
                else if (callFrom.Equals("Client"))
                {
                    // Only the part before the first "-" is the client code. For example,
                    // "C123-XYZ" filters on "C123".
                    client = txtDerOrderClient.Text.Split('-')[0].ToString();// For Server Client is Diffrent while in gridview it change to mpid-clientcode
                    // An empty client box gives "", which equals the initial _prevClientCode, so
                    // no filter is applied.
                    if (_prevClientCode.Equals(client))
                        return;

                    _prevClientCode = client;

                    // With a symbol already searched, the three order-side reports are filtered on
                    // both client and symbol.
                    if (!string.IsNullOrEmpty(_prevsymbol))
                    {
                        objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                    }
                    else
                    {
                        objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "'");
                        objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "'");
                        objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "'");
                    }

                    // The margin, holdings and message reports are filtered on client only,
                    // because they do not depend on the symbol.
                    objClientMarginReportForm.SetFilterFromDashboard(client);
                    objDPHoldingReport.SetFilterFromDashboard(client);
                    objMessageLog.SetFilterFromDashboard(client);
                }
                else if (callFrom.Equals("ExpiryDate") || (callFrom.Equals("StrikePrice")) || (callFrom.Equals("OptionType")))
                {
                    // Unlike the symbol branch, there is no change check and no separator parsing.
                    // Every leave of these combos runs a lookup and refilters the market picture
                    // only.
                    string exch = string.Empty, inst = string.Empty, scripcode = string.Empty;
                    string exp = null, strike = null, opt = null;

                    string symbolToSearch = txtDerOrderSymbol.Text;
                    if (cboDerOrderExchange.Text.Equals("FONSE"))
                    {
                        exch = "NSE";
                    }
                    else if (cboDerOrderExchange.Text.Equals("FOBSE"))
                    {
                        exch = "BSE";
                    }
                    if (string.IsNullOrEmpty(txtDerOrderInstrumentName.Text))
                    {
                        inst = "F";
                    }
                    else if (!string.IsNullOrEmpty(txtDerOrderInstrumentName.Text))
                    {
                        inst = txtDerOrderInstrumentName.Text.Substring(0, 1);
                    }
                    if (!string.IsNullOrEmpty(cboDerOrderExpiryDate.Text))
                    {
                        exp = cboDerOrderExpiryDate.Text;
                    }
                    if (!string.IsNullOrEmpty(cboDerOrderStrikePrice.Text))
                    {
                        strike = cboDerOrderStrikePrice.Text;
                    }
                    if (!string.IsNullOrEmpty(cboDerOrderOptionType.Text))
                    {
                        opt = cboDerOrderOptionType.Text;
                    }
                    Framework.Trading.ExternalFields scripDetails = LookUpService.GetLookUpValue(exch, inst, null, symbolToSearch, null, null, scripcode, exp, strike, opt, true);
                    
                    string token = scripDetails.GetFieldValue("TOKEN").ToString();

                    objMarketPicture.SetFilterfromDashboard(cboDerOrderExchange.Text, token);
                }
            }
            catch { }
        }

        /// <summary>
        /// Switching the side updates both the display field (322) and the code sent with the order
        /// (616: "B" or "S").
        /// </summary>
        private void BuySellRadio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((RadioButton)sender).Name.Equals("rdbSell"))
                {
                    // isSell, _buyOrSell, the view fields and the caption are set together, so the
                    // timer's bid or offer choice and SaveWorkspaceDetails see the same side.
                    isSell = true;
                    _buyOrSell = EltaDor.Utility.Enums.BuyOrSellType.SELL;
                    _orderEntryView.SetValue(322, "SELL");
                    _orderEntryView.SetKeyValues(616, "S");
                    btnSubmitDerOrder.Text = "SELL";
                    BuySellCaption = "SELL";
                    applyColor(OrderEntryType.ToString());
                }
                else
                {
                    isSell = false;
                    _buyOrSell = EltaDor.Utility.Enums.BuyOrSellType.BUY;
                    _orderEntryView.SetValue(322, "BUY");
                    _orderEntryView.SetKeyValues(616, "B");
                    btnSubmitDerOrder.Text = "BUY";
                    BuySellCaption = "BUY";
                    applyColor(OrderEntryType.ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// Re-filters the market picture when expiry, strike or option type is left. The full
        /// symbol text is used here, without the separator parsing done for the symbol box.
        /// </summary>
        private void cboDerOrderExpiryStrikeOption_Leave(object sender, EventArgs e)
        {
            try
            {
                // The designer attaches this handler to the expiry, strike and option combos. The
                // control name picks the callFrom value.
                if (((System.Windows.Forms.Control)sender).Name.Equals("cboDerOrderExpiryDate"))
                {
                    FetchAllDetail("ExpiryDate");
                }
                else if (((System.Windows.Forms.Control)sender).Name.Equals("cboDerOrderStrikePrice"))
                {
                    FetchAllDetail("StrikePrice");
                }
                else if (((System.Windows.Forms.Control)sender).Name.Equals("cboDerOrderOptionType"))
                {
                    FetchAllDetail("OptionType");
                }
            }
            catch { }
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip FastOrder;
        private System.Windows.Forms.ContextMenuStrip cxtMenuFastOrder;
        private System.Windows.Forms.ToolStripMenuItem whatIsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cxtMenuOrder;
        private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem labelOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem submitOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.ToolTip whatisthistip;
        private System.Windows.Forms.ToolStripMenuItem OutInsideOrderForm;
        /// <summary>
        /// A read-only RichTextBox rather than a status strip label, so MarginAnalysisDisplay can
        /// select ranges of its text and colour them.
        /// </summary>
        private System.Windows.Forms.RichTextBox toolStripOrderStatusLabel;
        /// <summary>
        /// Hidden in the designer. ToggleBetweenOrders shows it the first time OrderEntryType is
        /// set.
        /// </summary>
        private System.Windows.Forms.Panel DerivativeOrderEntryPanel;
        private System.Windows.Forms.Button btnMarginReq;
        private System.Windows.Forms.CheckBox chkProfitPrice;
        private System.Windows.Forms.Label lblMpLoPrice;
        private System.Windows.Forms.TextBox txtMpLoPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPriceFactor;
        private System.Windows.Forms.Label lblMinQty;
        private System.Windows.Forms.ComboBox cboDerOrderCpBroker;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblDerCategory;
        private System.Windows.Forms.ComboBox cboDerType;
        private System.Windows.Forms.ComboBox cboDerCategory;
        private System.Windows.Forms.Label lblDerOrderProducttype;
        private System.Windows.Forms.ComboBox cboDerOrderProductType;
        private System.Windows.Forms.Button btnClearDerOrder;
        private System.Windows.Forms.TextBox txtDerOrderUserRemarks;
        private System.Windows.Forms.ComboBox cboDerOrderValidity;
        private System.Windows.Forms.TextBox txtDerOrderTrigPrice;
        private System.Windows.Forms.TextBox txtDerOrderCpBroker;
        private System.Windows.Forms.Button btnSubmitDerOrder;
        private System.Windows.Forms.TextBox txtDerOrderClient;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDerOrderTotalQty;
        private System.Windows.Forms.ComboBox cboDerOrderOptionType;
        private System.Windows.Forms.ComboBox cboDerOrderStrikePrice;
        private System.Windows.Forms.ComboBox cboDerOrderExpiryDate;
        private System.Windows.Forms.TextBox txtDerOrderDisQty;
        private System.Windows.Forms.ComboBox cboDerOrderProCli;
        private System.Windows.Forms.TextBox txtDerOrderPrice;
        private System.Windows.Forms.TextBox txtDerOrderSymbol;
        private System.Windows.Forms.TextBox txtDerOrderInstrumentName;
        private System.Windows.Forms.ComboBox cboDerOrderType;
        private System.Windows.Forms.ComboBox cboDerOrderExchange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblInstrumentName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblDerOrderBuySell;
        private System.Windows.Forms.Label lblContractType;
        /// <summary>
        /// Custom format "ddMMMyyyy", matching the "DDMMMYYYY" label beside it.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpOrderDateOrDay;
        private System.Windows.Forms.Label lblOrderDateOrDay;
        private System.Windows.Forms.Label lbldpr;
        private System.Windows.Forms.Label lblDayHighLow;
        private System.Windows.Forms.Label lblSmartStopLoss;
        /// <summary>
        /// Hidden in the designer. orderEntryView_OnEnableOrDisableControls shows it only for
        /// margin plus orders with a trigger price while advancing stop loss is on.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTrailingSL;
        private System.Windows.Forms.GroupBox grpTrailingSL;
        private System.Windows.Forms.TextBox txt1stOrderPrice;
        private System.Windows.Forms.Label lblIstOrderPrice;
        private System.Windows.Forms.Label lblLTPUPDown;
        private System.Windows.Forms.Label lblIndicator;
        private System.Windows.Forms.TextBox txtModifyTriggerPrice;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.TextBox txtLTPChange;
        private System.Windows.Forms.Label lblLTPChange;
        private System.Windows.Forms.Label lblMarket;
        private System.Windows.Forms.Panel pnlLower;
        /// <summary>
        /// Page order here sets the indices SetFocusToInnerPageGrid switches on: market picture,
        /// orders, net position, trades, margin, holdings, message.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabControlAdvReports;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportOrder;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportNetPosition;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportTrade;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportMargin;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvDPHolding;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportMessage;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvMarketPicture;
        private System.Windows.Forms.Panel pnlBuySell;
        private System.Windows.Forms.RadioButton rdbSell;
        private System.Windows.Forms.RadioButton rdbBuy;

        /// <summary>
        /// Only the designer container is disposed here. The view and timer are released in
        /// OrderEntry_FormClosed, and the embedded report forms are disposed with the tab pages
        /// that contain them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer starts the form TopMost with KeyPreview on, so OrderEntry_KeyDown sees keys
        /// before the focused control. The entry panel starts hidden and the status box is docked
        /// at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cxtMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.OutInsideOrderForm = new System.Windows.Forms.ToolStripMenuItem();
            this.cxtMenuFastOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.whatIsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.submitOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleBarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FastOrder = new System.Windows.Forms.ToolTip(this.components);
            this.whatisthistip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripOrderStatusLabel = new System.Windows.Forms.RichTextBox();
            this.DerivativeOrderEntryPanel = new System.Windows.Forms.Panel();
            this.pnlBuySell = new System.Windows.Forms.Panel();
            this.rdbSell = new System.Windows.Forms.RadioButton();
            this.rdbBuy = new System.Windows.Forms.RadioButton();
            this.lblMarket = new System.Windows.Forms.Label();
            this.grpTrailingSL = new System.Windows.Forms.GroupBox();
            this.txt1stOrderPrice = new System.Windows.Forms.TextBox();
            this.lblIstOrderPrice = new System.Windows.Forms.Label();
            this.txtModifyTriggerPrice = new System.Windows.Forms.TextBox();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.txtLTPChange = new System.Windows.Forms.TextBox();
            this.lblLTPChange = new System.Windows.Forms.Label();
            this.lblLTPUPDown = new System.Windows.Forms.Label();
            this.lblIndicator = new System.Windows.Forms.Label();
            this.chkTrailingSL = new System.Windows.Forms.CheckBox();
            this.btnMarginReq = new System.Windows.Forms.Button();
            this.chkProfitPrice = new System.Windows.Forms.CheckBox();
            this.lbldpr = new System.Windows.Forms.Label();
            this.lblMpLoPrice = new System.Windows.Forms.Label();
            this.txtMpLoPrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPriceFactor = new System.Windows.Forms.Label();
            this.lblMinQty = new System.Windows.Forms.Label();
            this.cboDerOrderCpBroker = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblDerCategory = new System.Windows.Forms.Label();
            this.cboDerType = new System.Windows.Forms.ComboBox();
            this.cboDerCategory = new System.Windows.Forms.ComboBox();
            this.lblDerOrderProducttype = new System.Windows.Forms.Label();
            this.cboDerOrderProductType = new System.Windows.Forms.ComboBox();
            this.btnClearDerOrder = new System.Windows.Forms.Button();
            this.txtDerOrderUserRemarks = new System.Windows.Forms.TextBox();
            this.cboDerOrderValidity = new System.Windows.Forms.ComboBox();
            this.txtDerOrderTrigPrice = new System.Windows.Forms.TextBox();
            this.txtDerOrderCpBroker = new System.Windows.Forms.TextBox();
            this.btnSubmitDerOrder = new System.Windows.Forms.Button();
            this.txtDerOrderClient = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDerOrderTotalQty = new System.Windows.Forms.TextBox();
            this.cboDerOrderOptionType = new System.Windows.Forms.ComboBox();
            this.cboDerOrderStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboDerOrderExpiryDate = new System.Windows.Forms.ComboBox();
            this.txtDerOrderDisQty = new System.Windows.Forms.TextBox();
            this.cboDerOrderProCli = new System.Windows.Forms.ComboBox();
            this.txtDerOrderPrice = new System.Windows.Forms.TextBox();
            this.txtDerOrderSymbol = new System.Windows.Forms.TextBox();
            this.txtDerOrderInstrumentName = new System.Windows.Forms.TextBox();
            this.cboDerOrderType = new System.Windows.Forms.ComboBox();
            this.cboDerOrderExchange = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblInstrumentName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblDerOrderBuySell = new System.Windows.Forms.Label();
            this.lblContractType = new System.Windows.Forms.Label();
            this.dtpOrderDateOrDay = new System.Windows.Forms.DateTimePicker();
            this.lblOrderDateOrDay = new System.Windows.Forms.Label();
            this.lblSmartStopLoss = new System.Windows.Forms.Label();
            this.lblDayHighLow = new System.Windows.Forms.Label();
            this.pnlLower = new System.Windows.Forms.Panel();
            this.tabControlAdvReports = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.tabPageAdvMarketPicture = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportOrder = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportNetPosition = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportTrade = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportMargin = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvDPHolding = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportMessage = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.cxtMenuOrder.SuspendLayout();
            this.cxtMenuFastOrder.SuspendLayout();
            this.DerivativeOrderEntryPanel.SuspendLayout();
            this.pnlBuySell.SuspendLayout();
            this.grpTrailingSL.SuspendLayout();
            this.pnlLower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAdvReports)).BeginInit();
            this.tabControlAdvReports.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtMenuOrder
            // 
            this.cxtMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem2,
            this.statusBarToolStripMenuItem,
            this.labelOnToolStripMenuItem,
            this.customizeToolStripMenuItem1,
            this.OutInsideOrderForm});
            this.cxtMenuOrder.Name = "cxtMenuOrder";
            this.cxtMenuOrder.Size = new System.Drawing.Size(220, 114);
            this.cxtMenuOrder.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenuOrder_Opening);
            this.cxtMenuOrder.Click += new System.EventHandler(this.cxtMenuOrder_Click);
            // 
            // titleBarToolStripMenuItem2
            // 
            this.titleBarToolStripMenuItem2.Name = "titleBarToolStripMenuItem2";
            this.titleBarToolStripMenuItem2.Size = new System.Drawing.Size(219, 22);
            this.titleBarToolStripMenuItem2.Text = "Title Bar";
            this.titleBarToolStripMenuItem2.Click += new System.EventHandler(this.titleBarToolStripMenuItem1_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.statusBarToolStripMenuItem.Text = "Status Bar";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // labelOnToolStripMenuItem
            // 
            this.labelOnToolStripMenuItem.Name = "labelOnToolStripMenuItem";
            this.labelOnToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.labelOnToolStripMenuItem.Text = "Above All";
            this.labelOnToolStripMenuItem.Click += new System.EventHandler(this.labelOnToolStripMenuItem_Click);
            // 
            // customizeToolStripMenuItem1
            // 
            this.customizeToolStripMenuItem1.Name = "customizeToolStripMenuItem1";
            this.customizeToolStripMenuItem1.Size = new System.Drawing.Size(219, 22);
            this.customizeToolStripMenuItem1.Text = "Customize";
            this.customizeToolStripMenuItem1.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // OutInsideOrderForm
            // 
            this.OutInsideOrderForm.Name = "OutInsideOrderForm";
            this.OutInsideOrderForm.Size = new System.Drawing.Size(219, 22);
            this.OutInsideOrderForm.Text = "Detach Order Form Outside";
            // 
            // cxtMenuFastOrder
            // 
            this.cxtMenuFastOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.whatIsToolStripMenuItem,
            this.submitOrderToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.titleBarToolStripMenuItem1,
            this.customizeToolStripMenuItem});
            this.cxtMenuFastOrder.Name = "cxtMenuFastOrder";
            this.cxtMenuFastOrder.Size = new System.Drawing.Size(146, 114);
            this.cxtMenuFastOrder.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenuOrder_Opening);
            // 
            // whatIsToolStripMenuItem
            // 
            this.whatIsToolStripMenuItem.Name = "whatIsToolStripMenuItem";
            this.whatIsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.whatIsToolStripMenuItem.Text = "What Is This?";
            this.whatIsToolStripMenuItem.Click += new System.EventHandler(this.whatIsToolStripMenuItem_Click);
            // 
            // submitOrderToolStripMenuItem
            // 
            this.submitOrderToolStripMenuItem.Name = "submitOrderToolStripMenuItem";
            this.submitOrderToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.submitOrderToolStripMenuItem.Text = "Submit Order";
            this.submitOrderToolStripMenuItem.Click += new System.EventHandler(this.submitOrderToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // titleBarToolStripMenuItem1
            // 
            this.titleBarToolStripMenuItem1.Name = "titleBarToolStripMenuItem1";
            this.titleBarToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.titleBarToolStripMenuItem1.Text = "Title Bar";
            this.titleBarToolStripMenuItem1.Click += new System.EventHandler(this.titleBarToolStripMenuItem1_Click);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.customizeToolStripMenuItem.Text = "Customize";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // FastOrder
            // 
            this.FastOrder.AutomaticDelay = 200;
            // 
            // whatisthistip
            // 
            this.whatisthistip.AutomaticDelay = 100;
            this.whatisthistip.AutoPopDelay = 1000;
            this.whatisthistip.InitialDelay = 100;
            this.whatisthistip.ReshowDelay = 20;
            this.whatisthistip.Popup += new System.Windows.Forms.PopupEventHandler(this.whatisthistip_Popup);
            // 
            // toolStripOrderStatusLabel
            // 
            this.toolStripOrderStatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripOrderStatusLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripOrderStatusLabel.Location = new System.Drawing.Point(0, 371);
            this.toolStripOrderStatusLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.ReadOnly = true;
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(1032, 21);
            this.toolStripOrderStatusLabel.TabIndex = 0;
            this.toolStripOrderStatusLabel.TabStop = false;
            this.toolStripOrderStatusLabel.Text = "";
            // 
            // DerivativeOrderEntryPanel
            // 
            this.DerivativeOrderEntryPanel.ContextMenuStrip = this.cxtMenuOrder;
            this.DerivativeOrderEntryPanel.Controls.Add(this.pnlBuySell);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblMarket);
            this.DerivativeOrderEntryPanel.Controls.Add(this.grpTrailingSL);
            this.DerivativeOrderEntryPanel.Controls.Add(this.chkTrailingSL);
            this.DerivativeOrderEntryPanel.Controls.Add(this.btnMarginReq);
            this.DerivativeOrderEntryPanel.Controls.Add(this.chkProfitPrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lbldpr);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblMpLoPrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtMpLoPrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label3);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblPriceFactor);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblMinQty);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderCpBroker);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label9);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblDerCategory);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerCategory);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblDerOrderProducttype);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderProductType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.btnClearDerOrder);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderUserRemarks);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderValidity);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderTrigPrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderCpBroker);
            this.DerivativeOrderEntryPanel.Controls.Add(this.btnSubmitDerOrder);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderClient);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label12);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label13);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label14);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label15);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label16);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderTotalQty);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderOptionType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderStrikePrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderExpiryDate);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderDisQty);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderProCli);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderPrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderSymbol);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderInstrumentName);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderExchange);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label1);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblOptionType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblStrikePrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblExpiryDate);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label2);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label4);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label6);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label7);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblInstrumentName);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label8);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblDerOrderBuySell);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblContractType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.dtpOrderDateOrDay);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblOrderDateOrDay);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblSmartStopLoss);
            this.DerivativeOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DerivativeOrderEntryPanel.Location = new System.Drawing.Point(0, 0);
            this.DerivativeOrderEntryPanel.Name = "DerivativeOrderEntryPanel";
            this.DerivativeOrderEntryPanel.Size = new System.Drawing.Size(1032, 97);
            this.DerivativeOrderEntryPanel.TabIndex = 8;
            this.DerivativeOrderEntryPanel.Visible = false;
            this.DerivativeOrderEntryPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DerivativeOrderEntryPanel_MouseDown);
            // 
            // pnlBuySell
            // 
            this.pnlBuySell.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlBuySell.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlBuySell.Controls.Add(this.rdbSell);
            this.pnlBuySell.Controls.Add(this.rdbBuy);
            this.pnlBuySell.Location = new System.Drawing.Point(2, -1);
            this.pnlBuySell.Name = "pnlBuySell";
            this.pnlBuySell.Size = new System.Drawing.Size(99, 21);
            this.pnlBuySell.TabIndex = 65;
            // 
            // rdbSell
            // 
            this.rdbSell.AutoSize = true;
            this.rdbSell.ForeColor = System.Drawing.Color.Red;
            this.rdbSell.Location = new System.Drawing.Point(49, 1);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Size = new System.Drawing.Size(51, 17);
            this.rdbSell.TabIndex = 1;
            this.rdbSell.Text = "SELL";
            this.rdbSell.UseVisualStyleBackColor = true;
            this.rdbSell.CheckedChanged += new System.EventHandler(this.BuySellRadio_CheckedChanged);
            // 
            // rdbBuy
            // 
            this.rdbBuy.AutoSize = true;
            this.rdbBuy.Checked = true;
            this.rdbBuy.ForeColor = System.Drawing.Color.DarkBlue;
            this.rdbBuy.Location = new System.Drawing.Point(2, 1);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Size = new System.Drawing.Size(47, 17);
            this.rdbBuy.TabIndex = 0;
            this.rdbBuy.TabStop = true;
            this.rdbBuy.Text = "BUY";
            this.rdbBuy.UseVisualStyleBackColor = true;
            this.rdbBuy.CheckedChanged += new System.EventHandler(this.BuySellRadio_CheckedChanged);
            // 
            // lblMarket
            // 
            this.lblMarket.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarket.Location = new System.Drawing.Point(755, 4);
            this.lblMarket.Name = "lblMarket";
            this.lblMarket.Size = new System.Drawing.Size(51, 13);
            this.lblMarket.TabIndex = 65;
            this.lblMarket.Text = "(0=Market)";
            // 
            // grpTrailingSL
            // 
            this.grpTrailingSL.BackColor = System.Drawing.Color.Transparent;
            this.grpTrailingSL.Controls.Add(this.txt1stOrderPrice);
            this.grpTrailingSL.Controls.Add(this.lblIstOrderPrice);
            this.grpTrailingSL.Controls.Add(this.txtModifyTriggerPrice);
            this.grpTrailingSL.Controls.Add(this.lblTriggerPrice);
            this.grpTrailingSL.Controls.Add(this.txtLTPChange);
            this.grpTrailingSL.Controls.Add(this.lblLTPChange);
            this.grpTrailingSL.Controls.Add(this.lblLTPUPDown);
            this.grpTrailingSL.Controls.Add(this.lblIndicator);
            this.grpTrailingSL.Location = new System.Drawing.Point(899, 1);
            this.grpTrailingSL.Name = "grpTrailingSL";
            this.grpTrailingSL.Size = new System.Drawing.Size(129, 89);
            this.grpTrailingSL.TabIndex = 26;
            this.grpTrailingSL.TabStop = false;
            this.grpTrailingSL.Text = "Advancing Stop Loss";
            this.grpTrailingSL.Visible = false;
            // 
            // txt1stOrderPrice
            // 
            this.txt1stOrderPrice.Enabled = false;
            this.txt1stOrderPrice.Location = new System.Drawing.Point(73, 14);
            this.txt1stOrderPrice.Name = "txt1stOrderPrice";
            this.txt1stOrderPrice.Size = new System.Drawing.Size(54, 20);
            this.txt1stOrderPrice.TabIndex = 17;
            this.txt1stOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIstOrderPrice
            // 
            this.lblIstOrderPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIstOrderPrice.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblIstOrderPrice.Location = new System.Drawing.Point(2, 18);
            this.lblIstOrderPrice.Name = "lblIstOrderPrice";
            this.lblIstOrderPrice.Size = new System.Drawing.Size(73, 13);
            this.lblIstOrderPrice.TabIndex = 16;
            this.lblIstOrderPrice.Text = "Initial LTP";
            this.lblIstOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtModifyTriggerPrice
            // 
            this.txtModifyTriggerPrice.Enabled = false;
            this.txtModifyTriggerPrice.Location = new System.Drawing.Point(73, 58);
            this.txtModifyTriggerPrice.Name = "txtModifyTriggerPrice";
            this.txtModifyTriggerPrice.Size = new System.Drawing.Size(46, 20);
            this.txtModifyTriggerPrice.TabIndex = 13;
            this.txtModifyTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTriggerPrice.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTriggerPrice.Location = new System.Drawing.Point(10, 56);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(63, 29);
            this.lblTriggerPrice.TabIndex = 12;
            this.lblTriggerPrice.Text = "Maintain Cover Gap";
            this.lblTriggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLTPChange
            // 
            this.txtLTPChange.Location = new System.Drawing.Point(73, 36);
            this.txtLTPChange.Name = "txtLTPChange";
            this.txtLTPChange.Size = new System.Drawing.Size(46, 20);
            this.txtLTPChange.TabIndex = 0;
            this.txtLTPChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLTPChange
            // 
            this.lblLTPChange.AutoSize = true;
            this.lblLTPChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTPChange.ForeColor = System.Drawing.Color.Black;
            this.lblLTPChange.Location = new System.Drawing.Point(3, 38);
            this.lblLTPChange.Name = "lblLTPChange";
            this.lblLTPChange.Size = new System.Drawing.Size(70, 13);
            this.lblLTPChange.TabIndex = 9;
            this.lblLTPChange.Text = "On LTP move";
            // 
            // lblLTPUPDown
            // 
            this.lblLTPUPDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTPUPDown.Location = new System.Drawing.Point(117, 41);
            this.lblLTPUPDown.Name = "lblLTPUPDown";
            this.lblLTPUPDown.Size = new System.Drawing.Size(10, 15);
            this.lblLTPUPDown.TabIndex = 15;
            this.lblLTPUPDown.Text = "^";
            // 
            // lblIndicator
            // 
            this.lblIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndicator.Location = new System.Drawing.Point(117, 59);
            this.lblIndicator.Name = "lblIndicator";
            this.lblIndicator.Size = new System.Drawing.Size(10, 15);
            this.lblIndicator.TabIndex = 14;
            this.lblIndicator.Text = "+";
            // 
            // chkTrailingSL
            // 
            this.chkTrailingSL.BackColor = System.Drawing.SystemColors.Control;
            this.chkTrailingSL.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkTrailingSL.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkTrailingSL.Location = new System.Drawing.Point(854, 4);
            this.chkTrailingSL.Margin = new System.Windows.Forms.Padding(0);
            this.chkTrailingSL.Name = "chkTrailingSL";
            this.chkTrailingSL.Size = new System.Drawing.Size(11, 13);
            this.chkTrailingSL.TabIndex = 25;
            this.chkTrailingSL.UseVisualStyleBackColor = false;
            this.chkTrailingSL.Visible = false;
            this.chkTrailingSL.CheckedChanged += new System.EventHandler(this.chkTrailingSL_CheckedChanged);
            this.chkTrailingSL.Enter += new System.EventHandler(this.chkTrailingSL_Enter);
            this.chkTrailingSL.Leave += new System.EventHandler(this.chkTrailingSL_Leave);
            // 
            // btnMarginReq
            // 
            this.btnMarginReq.BackColor = System.Drawing.SystemColors.Control;
            this.btnMarginReq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMarginReq.Location = new System.Drawing.Point(810, 63);
            this.btnMarginReq.Name = "btnMarginReq";
            this.btnMarginReq.Size = new System.Drawing.Size(86, 23);
            this.btnMarginReq.TabIndex = 45;
            this.btnMarginReq.Text = "Margin && Chrgs";
            this.btnMarginReq.UseVisualStyleBackColor = true;
            this.btnMarginReq.Visible = false;
            this.btnMarginReq.Click += new System.EventHandler(this.btnMarginReq_Click);
            // 
            // chkProfitPrice
            // 
            this.chkProfitPrice.AutoSize = true;
            this.chkProfitPrice.Checked = true;
            this.chkProfitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProfitPrice.Location = new System.Drawing.Point(489, 47);
            this.chkProfitPrice.Name = "chkProfitPrice";
            this.chkProfitPrice.Size = new System.Drawing.Size(15, 14);
            this.chkProfitPrice.TabIndex = 37;
            this.chkProfitPrice.UseVisualStyleBackColor = true;
            this.chkProfitPrice.CheckedChanged += new System.EventHandler(this.chkProfitPrice_Click);
            // 
            // lbldpr
            // 
            this.lbldpr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldpr.ForeColor = System.Drawing.Color.Yellow;
            this.lbldpr.Location = new System.Drawing.Point(646, 44);
            this.lbldpr.Name = "lbldpr";
            this.lbldpr.Size = new System.Drawing.Size(233, 16);
            this.lbldpr.TabIndex = 42;
            this.lbldpr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMpLoPrice
            // 
            this.lblMpLoPrice.AutoSize = true;
            this.lblMpLoPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblMpLoPrice.Location = new System.Drawing.Point(502, 47);
            this.lblMpLoPrice.Name = "lblMpLoPrice";
            this.lblMpLoPrice.Size = new System.Drawing.Size(58, 13);
            this.lblMpLoPrice.TabIndex = 38;
            this.lblMpLoPrice.Text = "Profit P&rice";
            // 
            // txtMpLoPrice
            // 
            this.txtMpLoPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMpLoPrice.Location = new System.Drawing.Point(488, 63);
            this.txtMpLoPrice.MaxLength = 8;
            this.txtMpLoPrice.Name = "txtMpLoPrice";
            this.txtMpLoPrice.Size = new System.Drawing.Size(82, 21);
            this.txtMpLoPrice.TabIndex = 39;
            this.txtMpLoPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(38, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 1;
            this.label3.Tag = "";
            this.label3.Text = "E&x-Seg";
            // 
            // lblPriceFactor
            // 
            this.lblPriceFactor.AutoSize = true;
            this.lblPriceFactor.Location = new System.Drawing.Point(782, 5);
            this.lblPriceFactor.Name = "lblPriceFactor";
            this.lblPriceFactor.Size = new System.Drawing.Size(0, 13);
            this.lblPriceFactor.TabIndex = 22;
            this.lblPriceFactor.Visible = false;
            // 
            // lblMinQty
            // 
            this.lblMinQty.AutoSize = true;
            this.lblMinQty.Location = new System.Drawing.Point(690, 6);
            this.lblMinQty.Name = "lblMinQty";
            this.lblMinQty.Size = new System.Drawing.Size(0, 13);
            this.lblMinQty.TabIndex = 19;
            // 
            // cboDerOrderCpBroker
            // 
            this.cboDerOrderCpBroker.FormattingEnabled = true;
            this.cboDerOrderCpBroker.Location = new System.Drawing.Point(340, 63);
            this.cboDerOrderCpBroker.Name = "cboDerOrderCpBroker";
            this.cboDerOrderCpBroker.Size = new System.Drawing.Size(90, 21);
            this.cboDerOrderCpBroker.TabIndex = 35;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(103, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Type";
            // 
            // lblDerCategory
            // 
            this.lblDerCategory.AutoSize = true;
            this.lblDerCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblDerCategory.Location = new System.Drawing.Point(189, 5);
            this.lblDerCategory.Name = "lblDerCategory";
            this.lblDerCategory.Size = new System.Drawing.Size(49, 13);
            this.lblDerCategory.TabIndex = 7;
            this.lblDerCategory.Text = "&Category";
            // 
            // cboDerType
            // 
            this.cboDerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerType.FormattingEnabled = true;
            this.cboDerType.Location = new System.Drawing.Point(80, 21);
            this.cboDerType.Name = "cboDerType";
            this.cboDerType.Size = new System.Drawing.Size(70, 21);
            this.cboDerType.TabIndex = 4;
            // 
            // cboDerCategory
            // 
            this.cboDerCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerCategory.FormattingEnabled = true;
            this.cboDerCategory.Location = new System.Drawing.Point(192, 21);
            this.cboDerCategory.Name = "cboDerCategory";
            this.cboDerCategory.Size = new System.Drawing.Size(49, 21);
            this.cboDerCategory.TabIndex = 8;
            // 
            // lblDerOrderProducttype
            // 
            this.lblDerOrderProducttype.AutoSize = true;
            this.lblDerOrderProducttype.BackColor = System.Drawing.Color.Transparent;
            this.lblDerOrderProducttype.Location = new System.Drawing.Point(262, 47);
            this.lblDerOrderProducttype.Name = "lblDerOrderProducttype";
            this.lblDerOrderProducttype.Size = new System.Drawing.Size(65, 13);
            this.lblDerOrderProducttype.TabIndex = 32;
            this.lblDerOrderProducttype.Text = "Tr&ading Acc";
            // 
            // cboDerOrderProductType
            // 
            this.cboDerOrderProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderProductType.FormattingEnabled = true;
            this.cboDerOrderProductType.Location = new System.Drawing.Point(254, 63);
            this.cboDerOrderProductType.Name = "cboDerOrderProductType";
            this.cboDerOrderProductType.Size = new System.Drawing.Size(84, 21);
            this.cboDerOrderProductType.TabIndex = 33;
            this.cboDerOrderProductType.Leave += new System.EventHandler(this.cboDerOrderProductType_Leave);
            // 
            // btnClearDerOrder
            // 
            this.btnClearDerOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearDerOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearDerOrder.Location = new System.Drawing.Point(766, 63);
            this.btnClearDerOrder.Name = "btnClearDerOrder";
            this.btnClearDerOrder.Size = new System.Drawing.Size(42, 23);
            this.btnClearDerOrder.TabIndex = 44;
            this.btnClearDerOrder.Text = "C&lear";
            this.btnClearDerOrder.UseVisualStyleBackColor = false;
            this.btnClearDerOrder.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // txtDerOrderUserRemarks
            // 
            this.txtDerOrderUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderUserRemarks.Location = new System.Drawing.Point(572, 63);
            this.txtDerOrderUserRemarks.MaxLength = 50;
            this.txtDerOrderUserRemarks.Name = "txtDerOrderUserRemarks";
            this.txtDerOrderUserRemarks.Size = new System.Drawing.Size(142, 20);
            this.txtDerOrderUserRemarks.TabIndex = 41;
            // 
            // cboDerOrderValidity
            // 
            this.cboDerOrderValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderValidity.FormattingEnabled = true;
            this.cboDerOrderValidity.Location = new System.Drawing.Point(432, 63);
            this.cboDerOrderValidity.Name = "cboDerOrderValidity";
            this.cboDerOrderValidity.Size = new System.Drawing.Size(54, 21);
            this.cboDerOrderValidity.TabIndex = 37;
            // 
            // txtDerOrderTrigPrice
            // 
            this.txtDerOrderTrigPrice.Location = new System.Drawing.Point(807, 21);
            this.txtDerOrderTrigPrice.MaxLength = 9;
            this.txtDerOrderTrigPrice.Name = "txtDerOrderTrigPrice";
            this.txtDerOrderTrigPrice.Size = new System.Drawing.Size(57, 20);
            this.txtDerOrderTrigPrice.TabIndex = 24;
            this.txtDerOrderTrigPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDerOrderCpBroker
            // 
            this.txtDerOrderCpBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderCpBroker.Location = new System.Drawing.Point(340, 63);
            this.txtDerOrderCpBroker.MaxLength = 12;
            this.txtDerOrderCpBroker.Name = "txtDerOrderCpBroker";
            this.txtDerOrderCpBroker.Size = new System.Drawing.Size(90, 20);
            this.txtDerOrderCpBroker.TabIndex = 17;
            this.txtDerOrderCpBroker.Visible = false;
            // 
            // btnSubmitDerOrder
            // 
            this.btnSubmitDerOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmitDerOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmitDerOrder.Location = new System.Drawing.Point(717, 63);
            this.btnSubmitDerOrder.Name = "btnSubmitDerOrder";
            this.btnSubmitDerOrder.Size = new System.Drawing.Size(47, 23);
            this.btnSubmitDerOrder.TabIndex = 43;
            this.btnSubmitDerOrder.Text = "Submit";
            this.btnSubmitDerOrder.UseVisualStyleBackColor = false;
            this.btnSubmitDerOrder.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmitDerOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmitDerOrder.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // txtDerOrderClient
            // 
            this.txtDerOrderClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderClient.Location = new System.Drawing.Point(46, 63);
            this.txtDerOrderClient.MaxLength = 22;
            this.txtDerOrderClient.Name = "txtDerOrderClient";
            this.txtDerOrderClient.Size = new System.Drawing.Size(154, 20);
            this.txtDerOrderClient.TabIndex = 29;
            this.txtDerOrderClient.Leave += new System.EventHandler(this.txtDerOrderClient_Leave);
            this.txtDerOrderClient.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDerOrderClient_PreviewKeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(573, 47);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 40;
            this.label12.Text = "User Re&marks";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(443, 47);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 36;
            this.label13.Text = "&Validity";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(803, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 23;
            this.label14.Text = "Trig.Price";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(361, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "CP Bro&ker";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(88, 47);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "Clie&nt";
            // 
            // txtDerOrderTotalQty
            // 
            this.txtDerOrderTotalQty.Location = new System.Drawing.Point(665, 21);
            this.txtDerOrderTotalQty.MaxLength = 8;
            this.txtDerOrderTotalQty.Name = "txtDerOrderTotalQty";
            this.txtDerOrderTotalQty.Size = new System.Drawing.Size(67, 20);
            this.txtDerOrderTotalQty.TabIndex = 20;
            this.txtDerOrderTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDerOrderOptionType
            // 
            this.cboDerOrderOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderOptionType.FormattingEnabled = true;
            this.cboDerOrderOptionType.Location = new System.Drawing.Point(621, 21);
            this.cboDerOrderOptionType.Name = "cboDerOrderOptionType";
            this.cboDerOrderOptionType.Size = new System.Drawing.Size(40, 21);
            this.cboDerOrderOptionType.TabIndex = 18;
            this.cboDerOrderOptionType.SelectionChangeCommitted += new System.EventHandler(this.cboDerOrderOptionType_SelectionChangeCommitted);
            this.cboDerOrderOptionType.Leave += new System.EventHandler(this.cboDerOrderExpiryStrikeOption_Leave);
            // 
            // cboDerOrderStrikePrice
            // 
            this.cboDerOrderStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderStrikePrice.FormattingEnabled = true;
            this.cboDerOrderStrikePrice.Location = new System.Drawing.Point(552, 21);
            this.cboDerOrderStrikePrice.Name = "cboDerOrderStrikePrice";
            this.cboDerOrderStrikePrice.Size = new System.Drawing.Size(67, 21);
            this.cboDerOrderStrikePrice.TabIndex = 16;
            this.cboDerOrderStrikePrice.SelectionChangeCommitted += new System.EventHandler(this.cboDerOrderStrikePrice_SelectionChangeCommitted);
            this.cboDerOrderStrikePrice.Leave += new System.EventHandler(this.cboDerOrderExpiryStrikeOption_Leave);
            // 
            // cboDerOrderExpiryDate
            // 
            this.cboDerOrderExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderExpiryDate.FormattingEnabled = true;
            this.cboDerOrderExpiryDate.Location = new System.Drawing.Point(459, 21);
            this.cboDerOrderExpiryDate.Name = "cboDerOrderExpiryDate";
            this.cboDerOrderExpiryDate.Size = new System.Drawing.Size(91, 21);
            this.cboDerOrderExpiryDate.TabIndex = 14;
            this.cboDerOrderExpiryDate.SelectionChangeCommitted += new System.EventHandler(this.cboDerOrderExpiryDate_SelectionChangeCommitted);
            this.cboDerOrderExpiryDate.Leave += new System.EventHandler(this.cboDerOrderExpiryStrikeOption_Leave);
            // 
            // txtDerOrderDisQty
            // 
            this.txtDerOrderDisQty.Location = new System.Drawing.Point(202, 63);
            this.txtDerOrderDisQty.MaxLength = 8;
            this.txtDerOrderDisQty.Name = "txtDerOrderDisQty";
            this.txtDerOrderDisQty.Size = new System.Drawing.Size(50, 20);
            this.txtDerOrderDisQty.TabIndex = 31;
            this.txtDerOrderDisQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDerOrderDisQty.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDerOrderDisQty_PreviewKeyDown);
            // 
            // cboDerOrderProCli
            // 
            this.cboDerOrderProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderProCli.FormattingEnabled = true;
            this.cboDerOrderProCli.Location = new System.Drawing.Point(1, 63);
            this.cboDerOrderProCli.Name = "cboDerOrderProCli";
            this.cboDerOrderProCli.Size = new System.Drawing.Size(44, 21);
            this.cboDerOrderProCli.TabIndex = 27;
            // 
            // txtDerOrderPrice
            // 
            this.txtDerOrderPrice.Location = new System.Drawing.Point(735, 21);
            this.txtDerOrderPrice.MaxLength = 11;
            this.txtDerOrderPrice.Name = "txtDerOrderPrice";
            this.txtDerOrderPrice.Size = new System.Drawing.Size(69, 20);
            this.txtDerOrderPrice.TabIndex = 22;
            this.txtDerOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDerOrderPrice.Leave += new System.EventHandler(this.txtDerOrderPrice_Leave);
            this.txtDerOrderPrice.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDerOrderPrice_PreviewKeyDown);
            // 
            // txtDerOrderSymbol
            // 
            this.txtDerOrderSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderSymbol.Location = new System.Drawing.Point(311, 21);
            this.txtDerOrderSymbol.MaxLength = 12;
            this.txtDerOrderSymbol.Name = "txtDerOrderSymbol";
            this.txtDerOrderSymbol.Size = new System.Drawing.Size(146, 20);
            this.txtDerOrderSymbol.TabIndex = 12;
            this.txtDerOrderSymbol.Enter += new System.EventHandler(this.txtDerOrderSymbol_Enter);
            this.txtDerOrderSymbol.Leave += new System.EventHandler(this.txtDerOrderSymbol_Leave);
            // 
            // txtDerOrderInstrumentName
            // 
            this.txtDerOrderInstrumentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderInstrumentName.Location = new System.Drawing.Point(242, 21);
            this.txtDerOrderInstrumentName.MaxLength = 6;
            this.txtDerOrderInstrumentName.Name = "txtDerOrderInstrumentName";
            this.txtDerOrderInstrumentName.Size = new System.Drawing.Size(68, 20);
            this.txtDerOrderInstrumentName.TabIndex = 10;
            this.txtDerOrderInstrumentName.Leave += new System.EventHandler(this.txtDerOrderInstrumentName_Leave);
            // 
            // cboDerOrderType
            // 
            this.cboDerOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderType.FormattingEnabled = true;
            this.cboDerOrderType.Location = new System.Drawing.Point(151, 21);
            this.cboDerOrderType.Name = "cboDerOrderType";
            this.cboDerOrderType.Size = new System.Drawing.Size(40, 21);
            this.cboDerOrderType.TabIndex = 6;
            // 
            // cboDerOrderExchange
            // 
            this.cboDerOrderExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderExchange.FormattingEnabled = true;
            this.cboDerOrderExchange.Location = new System.Drawing.Point(1, 21);
            this.cboDerOrderExchange.Name = "cboDerOrderExchange";
            this.cboDerOrderExchange.Size = new System.Drawing.Size(77, 21);
            this.cboDerOrderExchange.TabIndex = 2;
            this.cboDerOrderExchange.SelectedIndexChanged += new System.EventHandler(this.cboDerOrderExchange_SelectedIndexChanged);
            this.cboDerOrderExchange.Leave += new System.EventHandler(this.cboDerOrderExchange_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(671, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Total &Qty";
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.BackColor = System.Drawing.Color.Transparent;
            this.lblOptionType.Location = new System.Drawing.Point(616, 5);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(51, 13);
            this.lblOptionType.TabIndex = 17;
            this.lblOptionType.Text = "O&pt.Type";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblStrikePrice.Location = new System.Drawing.Point(555, 5);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 15;
            this.lblStrikePrice.Text = "S&trike Price";
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpiryDate.Location = new System.Drawing.Point(474, 5);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDate.TabIndex = 13;
            this.lblExpiryDate.Text = "&Expiry Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(207, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "&Dis Qty";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(3, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "&Pro/Cli";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(727, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "P&rice";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(344, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "S&ymbol";
            // 
            // lblInstrumentName
            // 
            this.lblInstrumentName.AutoSize = true;
            this.lblInstrumentName.BackColor = System.Drawing.Color.Transparent;
            this.lblInstrumentName.Location = new System.Drawing.Point(240, 5);
            this.lblInstrumentName.Name = "lblInstrumentName";
            this.lblInstrumentName.Size = new System.Drawing.Size(61, 13);
            this.lblInstrumentName.TabIndex = 9;
            this.lblInstrumentName.Text = "Instr. Name";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(137, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Odr Type";
            // 
            // lblDerOrderBuySell
            // 
            this.lblDerOrderBuySell.AutoSize = true;
            this.lblDerOrderBuySell.BackColor = System.Drawing.Color.Transparent;
            this.lblDerOrderBuySell.Location = new System.Drawing.Point(2, 3);
            this.lblDerOrderBuySell.Name = "lblDerOrderBuySell";
            this.lblDerOrderBuySell.Size = new System.Drawing.Size(33, 13);
            this.lblDerOrderBuySell.TabIndex = 0;
            this.lblDerOrderBuySell.Tag = "";
            this.lblDerOrderBuySell.Text = "SELL";
            // 
            // lblContractType
            // 
            this.lblContractType.AutoSize = true;
            this.lblContractType.Location = new System.Drawing.Point(240, 5);
            this.lblContractType.Name = "lblContractType";
            this.lblContractType.Size = new System.Drawing.Size(71, 13);
            this.lblContractType.TabIndex = 41;
            this.lblContractType.Text = "ContractType";
            // 
            // dtpOrderDateOrDay
            // 
            this.dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
            this.dtpOrderDateOrDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOrderDateOrDay.Location = new System.Drawing.Point(488, 63);
            this.dtpOrderDateOrDay.Name = "dtpOrderDateOrDay";
            this.dtpOrderDateOrDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpOrderDateOrDay.ShowUpDown = true;
            this.dtpOrderDateOrDay.Size = new System.Drawing.Size(82, 20);
            this.dtpOrderDateOrDay.TabIndex = 18;
            // 
            // lblOrderDateOrDay
            // 
            this.lblOrderDateOrDay.AutoSize = true;
            this.lblOrderDateOrDay.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderDateOrDay.ForeColor = System.Drawing.Color.White;
            this.lblOrderDateOrDay.Location = new System.Drawing.Point(489, 47);
            this.lblOrderDateOrDay.Name = "lblOrderDateOrDay";
            this.lblOrderDateOrDay.Size = new System.Drawing.Size(78, 13);
            this.lblOrderDateOrDay.TabIndex = 57;
            this.lblOrderDateOrDay.Text = "DDMMMYYYY";
            // 
            // lblSmartStopLoss
            // 
            this.lblSmartStopLoss.BackColor = System.Drawing.Color.Transparent;
            this.lblSmartStopLoss.Location = new System.Drawing.Point(867, 4);
            this.lblSmartStopLoss.Name = "lblSmartStopLoss";
            this.lblSmartStopLoss.Size = new System.Drawing.Size(35, 40);
            this.lblSmartStopLoss.TabIndex = 63;
            this.lblSmartStopLoss.Text = "Smart Stop Loss";
            this.lblSmartStopLoss.Visible = false;
            // 
            // lblDayHighLow
            // 
            this.lblDayHighLow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDayHighLow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayHighLow.ForeColor = System.Drawing.Color.Purple;
            this.lblDayHighLow.Location = new System.Drawing.Point(760, 374);
            this.lblDayHighLow.Name = "lblDayHighLow";
            this.lblDayHighLow.Size = new System.Drawing.Size(270, 16);
            this.lblDayHighLow.TabIndex = 1;
            this.lblDayHighLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlLower
            // 
            this.pnlLower.Controls.Add(this.tabControlAdvReports);
            this.pnlLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLower.Location = new System.Drawing.Point(0, 97);
            this.pnlLower.Name = "pnlLower";
            this.pnlLower.Size = new System.Drawing.Size(1032, 274);
            this.pnlLower.TabIndex = 9;
            // 
            // tabControlAdvReports
            // 
            this.tabControlAdvReports.BeforeTouchSize = new System.Drawing.Size(1032, 274);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvMarketPicture);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportOrder);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportNetPosition);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportTrade);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportMargin);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvDPHolding);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportMessage);
            this.tabControlAdvReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAdvReports.Location = new System.Drawing.Point(0, 0);
            this.tabControlAdvReports.Name = "tabControlAdvReports";
            this.tabControlAdvReports.Size = new System.Drawing.Size(1032, 274);
            this.tabControlAdvReports.TabIndex = 2;
            this.tabControlAdvReports.TabStop = false;
            this.tabControlAdvReports.TabStyle = typeof(Syncfusion.Windows.Forms.Tools.TabRendererVS2010);
            // 
            // tabPageAdvMarketPicture
            // 
            this.tabPageAdvMarketPicture.ForeColor = System.Drawing.Color.Black;
            this.tabPageAdvMarketPicture.Image = null;
            this.tabPageAdvMarketPicture.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvMarketPicture.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvMarketPicture.Name = "tabPageAdvMarketPicture";
            this.tabPageAdvMarketPicture.ShowCloseButton = true;
            this.tabPageAdvMarketPicture.Size = new System.Drawing.Size(1029, 245);
            this.tabPageAdvMarketPicture.TabIndex = 7;
            this.tabPageAdvMarketPicture.Text = "Market Picture";
            this.tabPageAdvMarketPicture.ThemesEnabled = false;
            // 
            // tabPageAdvReportOrder
            // 
            this.tabPageAdvReportOrder.Image = null;
            this.tabPageAdvReportOrder.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportOrder.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportOrder.Name = "tabPageAdvReportOrder";
            this.tabPageAdvReportOrder.ShowCloseButton = true;
            this.tabPageAdvReportOrder.Size = new System.Drawing.Size(1029, 245);
            this.tabPageAdvReportOrder.TabIndex = 1;
            this.tabPageAdvReportOrder.Text = "Order Book";
            this.tabPageAdvReportOrder.ThemesEnabled = false;
            // 
            // tabPageAdvReportNetPosition
            // 
            this.tabPageAdvReportNetPosition.Image = null;
            this.tabPageAdvReportNetPosition.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportNetPosition.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportNetPosition.Name = "tabPageAdvReportNetPosition";
            this.tabPageAdvReportNetPosition.ShowCloseButton = true;
            this.tabPageAdvReportNetPosition.Size = new System.Drawing.Size(1029, 245);
            this.tabPageAdvReportNetPosition.TabIndex = 4;
            this.tabPageAdvReportNetPosition.Text = "Net Position";
            this.tabPageAdvReportNetPosition.ThemesEnabled = false;
            // 
            // tabPageAdvReportTrade
            // 
            this.tabPageAdvReportTrade.Image = null;
            this.tabPageAdvReportTrade.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportTrade.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportTrade.Name = "tabPageAdvReportTrade";
            this.tabPageAdvReportTrade.ShowCloseButton = true;
            this.tabPageAdvReportTrade.Size = new System.Drawing.Size(1029, 245);
            this.tabPageAdvReportTrade.TabIndex = 2;
            this.tabPageAdvReportTrade.Text = "Trades";
            this.tabPageAdvReportTrade.ThemesEnabled = false;
            // 
            // tabPageAdvReportMargin
            // 
            this.tabPageAdvReportMargin.Image = null;
            this.tabPageAdvReportMargin.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportMargin.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportMargin.Name = "tabPageAdvReportMargin";
            this.tabPageAdvReportMargin.ShowCloseButton = true;
            this.tabPageAdvReportMargin.Size = new System.Drawing.Size(1029, 245);
            this.tabPageAdvReportMargin.TabIndex = 3;
            this.tabPageAdvReportMargin.Text = "Margin";
            this.tabPageAdvReportMargin.ThemesEnabled = false;
            // 
            // tabPageAdvDPHolding
            // 
            this.tabPageAdvDPHolding.Image = null;
            this.tabPageAdvDPHolding.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvDPHolding.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvDPHolding.Name = "tabPageAdvDPHolding";
            this.tabPageAdvDPHolding.ShowCloseButton = true;
            this.tabPageAdvDPHolding.Size = new System.Drawing.Size(1029, 245);
            this.tabPageAdvDPHolding.TabIndex = 5;
            this.tabPageAdvDPHolding.Text = "Assets";
            this.tabPageAdvDPHolding.ThemesEnabled = false;
            // 
            // tabPageAdvReportMessage
            // 
            this.tabPageAdvReportMessage.Image = null;
            this.tabPageAdvReportMessage.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportMessage.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportMessage.Name = "tabPageAdvReportMessage";
            this.tabPageAdvReportMessage.ShowCloseButton = true;
            this.tabPageAdvReportMessage.Size = new System.Drawing.Size(1029, 245);
            this.tabPageAdvReportMessage.TabIndex = 6;
            this.tabPageAdvReportMessage.Text = "Message";
            this.tabPageAdvReportMessage.ThemesEnabled = false;
            // 
            // DerivativeOrderWorkSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1032, 392);
            this.Controls.Add(this.pnlLower);
            this.Controls.Add(this.lblDayHighLow);
            this.Controls.Add(this.toolStripOrderStatusLabel);
            this.Controls.Add(this.DerivativeOrderEntryPanel);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 400);
            this.MaximizeBox = false;
            this.Name = "DerivativeOrderWorkSpace";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Order Entry";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.OrderEntry_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DerivativeOrderEntry_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderEntry_FormClosed);
            this.Load += new System.EventHandler(this.OrderEntry_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderEntry_KeyDown);
            this.cxtMenuOrder.ResumeLayout(false);
            this.cxtMenuFastOrder.ResumeLayout(false);
            this.DerivativeOrderEntryPanel.ResumeLayout(false);
            this.DerivativeOrderEntryPanel.PerformLayout();
            this.pnlBuySell.ResumeLayout(false);
            this.pnlBuySell.PerformLayout();
            this.grpTrailingSL.ResumeLayout(false);
            this.grpTrailingSL.PerformLayout();
            this.pnlLower.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAdvReports)).EndInit();
            this.tabControlAdvReports.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
