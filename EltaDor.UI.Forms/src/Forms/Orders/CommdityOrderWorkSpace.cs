/*
 * Runs a commodity order-entry window whose upper panel edits one order through a DataEntryView,
 * and whose lower tab control hosts report forms that follow the client and symbol being typed.
 * The view owns the order values and calls OrderEntryView_OnEnableOrDisableControls after field
 * changes. That callback reshapes visibility, enablement, titles and the trailing stop-loss panel
 * from the view's current values. Load runs in a fixed order: OrderFormLoad creates and binds the
 * view (unless a workspace restore already created it), then LoadReports hosts the reports, then
 * FetchAllDetail filters them. A System.Timers.Timer fetches quotes on a pool thread, and handlers
 * that set its Interval to 1 ask for a fuller first fetch; results return to the UI thread through
 * BeginInvoke. Submission is a one-step or two-step "Ctrl" sequence, and margin requests write a
 * coloured summary into the RichTextBox status line or show it in a popup.
 */
namespace EltaDor.UI.Forms.Orders
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Timers;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;
    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Trading;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Controllers;
    using EltaDor.UI.CustomControls;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Market;
    using EltaDor.UI.Forms.View;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;
    using EltaDor.Utility.Logging;
    using Syncfusion.Windows.Forms.Tools;

    /// <summary>
    /// Order entry workspace for commodity orders. The order fields sit on the upper panel and are
    /// bound to a DataEntryView. The lower tab control hosts report forms that are filtered by the
    /// client and symbol being entered.
    /// </summary>
    public class CommdityOrderWorkSpace : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        /// <summary>
        /// The trading data handed to the constructor or to SetDataToForm, normally a TradingObject
        /// array. Element [0] supplies the exchange, Dfc, status bar, total lot and order screen
        /// values that several handlers read by casting this field again. It stays null after a
        /// workspace restore and with the parameterless constructor.
        /// </summary>
        private object _data;
        /// <summary>
        /// The action the form was opened with. It picks the CONFIRM seeding in the constructor and
        /// the starting GTD_count, gates symbol suggestions in Activated, and maps to AddModifyFlag
        /// in MarginAnalysis. It is also saved and restored with the workspace.
        /// </summary>
        private EltaDor.Utility.Enums.Action _action;
        /// <summary>
        /// The current side. The radios and the view callback update it. The quote timer uses it to
        /// choose bid or offer, the trailing panel uses it to choose arrow and sign, and the Above
        /// All toggle uses it to choose which menu command reopens the form.
        /// </summary>
        private BuyOrSellType _buyOrSell;
        /// <summary>
        /// Set only by LoadWorkspaceDetails, before the form is shown. OrderFormLoad reads it to
        /// skip creating a second view.
        /// </summary>
        private bool _isLoadIngFromWorkSpace;
        /// <summary>
        /// The view that holds the order's field values, binds them to controls, runs validation
        /// rules and submits. Nearly every handler dereferences it, so it must exist before Load
        /// completes. Most handlers wrap their bodies in catch blocks that swallow a failure here.
        /// </summary>
        private DataEntryView _orderEntryView;
        /// <summary>
        /// The KeyPress filter currently attached to the price box. It is kept in a field so
        /// cboComOrderExchange_Leave can remove exactly this delegate before attaching a
        /// replacement.
        /// </summary>
        private KeyPressEventHandler kp;
        /// <summary>
        /// The quote timer. Its Elapsed handler runs on a thread-pool thread. Its Interval also
        /// acts as a signal: 1 means the next tick asks for the fuller column set, and each tick
        /// then resets it to 500000.
        /// </summary>
        private System.Timers.Timer tmr;

        /// <summary>
        /// Chains to the main constructor as a buy, in add mode, with no trading data.
        /// </summary>
        public CommdityOrderWorkSpace()
            : this(BuyOrSellType.Buy, EltaDor.Utility.Enums.Action.AddOrder, null)
        {
        }

        /// <summary>
        /// The prefix that error-log entries from this form use to name their source.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.CommdityOrderWorkSpace";
        /// <summary>
        /// The entry type name, used as the key for formCustomize, applyColor and the customize
        /// dialog. The view callback also compares it with the spread entry type name to choose how
        /// to build the title.
        /// </summary>
        private string _orderEntryType = OrderEntryType.CommodityOrderEntry.ToString();
        /// <summary>
        /// Set only in the CONFIRM path of the constructor. MarginAnalysis sends it as OrderId,
        /// replacing an empty value with "0".
        /// </summary>
        private string _orderid = string.Empty;
        /// <summary>
        /// The client last used for margin analysis, or the client loaded by SetDataToForm. The
        /// view callback compares the typed client with it so analysis does not rerun for the same
        /// client. CallMarginAnalysis clears it when its inputs are incomplete.
        /// </summary>
        private string _client = string.Empty;
        /// <summary>
        /// The last symbol text that txtComOrderSymbol_Leave acted on, also set from the view's Dfc
        /// in SetDataToForm. A different symbol on leave reschedules the quote timer. An empty
        /// value makes SetDataToForm blank the range labels.
        /// </summary>
        private string dfc = string.Empty;
        /// <summary>
        /// Public string that SetUrlDetail compares with "ADDORDER" before it prefills the price
        /// from the market side.
        /// </summary>
        public string Action = string.Empty;
        /// <summary>
        /// Counter set to 1 for non-add actions and at the first submit step, and set to 0 when a
        /// GTD or VTD validity is committed while an expiry is selected.
        /// </summary>
        private int GTD_count = 0;

        /// <summary>
        /// Each report starts with the filter "1=2", which never matches, so it shows no rows until
        /// FetchAllDetail sets a client or symbol filter.
        /// </summary>
        private OrdersBookForm objOrdersBookForm = new OrdersBookForm("1=2", true);
        /// <summary>
        /// The trade book, hosted on the Trades page and refiltered by client and symbol in
        /// FetchAllDetail.
        /// </summary>
        private TradesForm objTradesForm = new TradesForm("1=2", true);
        /// <summary>
        /// The client margin report. FetchAllDetail filters it by client code alone.
        /// </summary>
        private ClientMarginReportForm objClientMarginReportForm = new ClientMarginReportForm("1=2", true);
        /// <summary>
        /// The holdings report on the Assets page. FetchAllDetail filters it by client code alone.
        /// </summary>
        private DPHoldingReport objDPHoldingReport = new DPHoldingReport("1=2", true);
        /// <summary>
        /// The net position report, built with the "ClientDashboard" second argument rather than
        /// the bool the other reports take. It gets the same clientcode and Symbol filters as the
        /// order and trade books.
        /// </summary>
        private NetPositionIntegratedForm objNetPositionIntegratedForm = new NetPositionIntegratedForm("1=2", "ClientDashboard");
        /// <summary>
        /// The market picture is filtered by exchange and contract token through
        /// SetFilterfromDashboard, not by a filter string, so it starts without the "1=2" filter.
        /// </summary>
        private MarketPicture objMarketPicture = new MarketPicture("Dashboard", true);
        /// <summary>
        /// The message log, filtered by client code only.
        /// </summary>
        private MessageLog objMessageLog = new MessageLog("1=2", true);
        /// <summary>
        /// Serializes MarginAnalysis bodies, so the cache reset, request and display of one call
        /// finish before another begins.
        /// </summary>
        private object _lockMarginReq = new object();
        /// <summary>
        /// Guards the timer's Interval. The tick reads Interval and resets it to 500000 inside this
        /// lock. A handler's request for a full fetch, made by setting Interval to 1, therefore
        /// lands either before the check or after the reset, and is never overwritten between the
        /// two.
        /// </summary>
        private object _lockTimerInterval = new object();
        /// <summary>
        /// Cached margin reply. btnMarginReq_Click shows it once and clears it. MarginAnalysis
        /// resets it to empty at the start of every request.
        /// </summary>
        private string _marginReqUrlData = string.Empty;
        /// <summary>
        /// The client code last pushed into the reports. An equal code makes FetchAllDetail return
        /// before refiltering.
        /// </summary>
        private string _prevClientCode = string.Empty;
        /// <summary>
        /// The symbol last pushed into the reports. It is also the Symbol value written into later
        /// client filters, so a client change keeps the current symbol.
        /// </summary>
        private string _prevsymbol = string.Empty;
        /// <summary>
        /// The client code cut at its first '-', as last read by FetchAllDetail. The symbol branch
        /// adds a clientcode clause only when this is non-empty.
        /// </summary>
        private string client = string.Empty;

        /// <summary>
        /// Initializes a new instance of the constructor.
        /// </summary>
        /// <param name="buyOrSell">Buy or sell type.</param>
        /// <param name="action">The action.</param>
        /// <param name="data">Trading objects to show.</param>
        public CommdityOrderWorkSpace(BuyOrSellType buyOrSell, EltaDor.Utility.Enums.Action action, object data)
        {
            // Creates every control first, because the calls below and the rest of the form read
            // and write them.
            this.InitializeComponent();
            // The side, action and data are kept in fields because the view is created later, in
            // IntializeView during Load or in LoadWorkspaceDetails, and receives them there.
            this._buyOrSell = buyOrSell;
            this._action = action;
            this._data = data;
            // Applies the stored layout named "ComOrderWorkSpace" through the base form.
            this.applyLayout("ComOrderWorkSpace");
            // Applies the customization for this entry type. The same call is repeated whenever
            // the side changes so the form's look follows buy or sell.
            this.formCustomize(this._orderEntryType.ToString(), false);

            // This cast throws if data is not a TradingObject array. With the parameterless
            // constructor data is null, the cast gives null, and the CONFIRM branch below is then
            // the only place that indexes it.
            TradingObject[] tradingObjects = (TradingObject[])data;
            // When confirming an order with a dated validity, the picker is seeded from the
            // order's expiry time. Any parse failure is swallowed, so the picker keeps its default;
            // the order id is read first, so it is kept.
            if (action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    // The order id is read before the validity check, so a failure in the later
                    // expiry parse still leaves _orderid set. With null or empty data this throws,
                    // the catch swallows it, and _orderid stays empty, so margin requests send
                    // "0".
                    this._orderid = Convert.ToString(((TradingObject[])data)[0].GetValue(TradingObject.FieldsConstants.OrderId).ToString());
                    // Only GTD and VTD orders carry a date that the picker can show. Other
                    // validities leave the picker at its designer default.
                    if (tradingObjects[0].GetValue(TradingObject.FieldsConstants.OrderValidity).ToString().Equals("GTD") || tradingObjects[0].GetValue(TradingObject.FieldsConstants.OrderValidity).ToString().Equals("VTD"))
                    {
                        // The expiry text is parsed with Convert.ToDateTime under the current
                        // culture, so the accepted format follows the machine's date settings.
                        this.dtpComOrderDateOrDay.Value = Convert.ToDateTime(tradingObjects[0].GetValue(TradingObject.FieldsConstants.OrderExp_Time).ToString());
                    }
                }
                catch
                {
                }
            }
            // Any action other than adding a new order starts with GTD_count at 1.
            if (action != EltaDor.Utility.Enums.Action.AddOrder)
            {
                // For example, a CONFIRM or modify action starts the counter at 1, while AddOrder
                // leaves it at 0 until the first submit step or a validity change sets it.
                this.GTD_count = 1;
            }
        }

        /// <summary>
        /// Wires keystroke filters and arrow-key handlers onto the entry boxes. _orderEntryView
        /// must already exist, so this runs after IntializeView or LoadWorkspaceDetails.
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            // Empty by default, so with no trading data the price box gets the commodity filter
            // below.
            string exchangeData = string.Empty;
            if (this._data != null)
            {
                // The cast needs the Exchange entry of the first trading object to be a string or
                // null. This method has no catch, so a failure here reaches the Load handler.
                exchangeData = (string)((TradingObject[])this._data)[0].Data[TradingObject.FieldsConstants.Exchange];
            }

            //// Qty.
            this.txtComOrderTotalWt.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            // Digits-only typing plus the view's arrow-key handling for quantity boxes. The same
            // pairing is used on the disclosed weight box below.
            this.txtComOrderTotalWt.KeyDown += this._orderEntryView.QunatityTextBox_KeyDown;
            
            ////Price.
            this.txtComOrderPrice.KeyDown += this._orderEntryView.PriceTextBox_KeyDown;
            // For MCXSX the price box uses the derivative price filter. Every other exchange uses
            // the commodity price filter. The exchange comes from the data passed in, not from the
            // combo box.
            if (exchangeData.Equals("MCXSX"))
            {
                // The delegate is stored in kp, not added directly, so the exchange Leave handler
                // can later remove this exact filter.
                kp = EltaDor.UI.Utility.CommonUtility.DerPriceTextBox_KeyPress;
            }
            else
            {
                kp = EltaDor.UI.Utility.CommonUtility.CommPriceTextBox_KeyPress;
            }
            // Exactly one price filter is attached here. cboComOrderExchange_Leave removes kp's
            // invocation list before adding the next, so the price box keeps one filter.
            this.txtComOrderPrice.KeyPress += kp;

            //// Dis.Wt.
            this.txtComOrderDisWt.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            // Disclosed weight gets the same digit filter and quantity arrow handler as total
            // weight.
            this.txtComOrderDisWt.KeyDown += this._orderEntryView.QunatityTextBox_KeyDown;

            //// Trigger price.
            this.txtComOrderTrigPrice.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.CommPriceTextBox_KeyPress);
            // The trigger price always uses the commodity price filter. Unlike the price box, it
            // does not vary with the exchange.
            this.txtComOrderTrigPrice.KeyDown += this._orderEntryView.PriceTextBox_KeyDown;

            // The date-or-day box accepts digits only. Its designer MaxLength of 1 limits it to a
            // single character.
            this.txtComOrderDateOrDay.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);

            // Total lot accepts digits only. Its arrow keys are handled by
            // txtComOrderTotalLot_KeyDown, wired in the designer.
            this.txtComOrderTotalLot.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);

            // Disclosed lot accepts digits only, so int.Parse in the shared arrow handler normally
            // sees whole numbers.
            this.txtComOrderDisLot.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);

            // The disclosed-lot box shares the total-lot arrow handler, so Up and Down also step
            // it. Only the total-lot box recomputes the total weight.
            this.txtComOrderDisLot.KeyDown += new KeyEventHandler(this.txtComOrderTotalLot_KeyDown);
            // The profit-price box uses the equity-and-derivative price filter with the view's
            // price arrow handler.
            this.txtMpLoPrice.KeyPress += EltaDor.UI.Utility.CommonUtility.EQAndDerPriceTextBox_KeyPress;
            this.txtMpLoPrice.KeyDown += this._orderEntryView.PriceTextBox_KeyDown;
            // The trailing "On LTP move" box takes prices the same way. SubmitButton_Click sends
            // its text as TailRecPoints, using "0" when it is empty.
            this.txtLTPChange.KeyPress += EltaDor.UI.Utility.CommonUtility.EQAndDerPriceTextBox_KeyPress;
            this.txtLTPChange.KeyDown += this._orderEntryView.PriceTextBox_KeyDown;
        }

        private void DerivativesOrderEntryForm_Load(object sender, System.EventArgs e)
        {
            // Focus and keyboard handlers for the report tabs are attached in code, not in the
            // designer, and only once per load.
            this.tabControlAdvReports.SelectedIndexChanged += this.tabControlAdvReports_SelectedIndexChanged;
            this.tabControlAdvReports.Enter += this.tabControlAdvReports_Enter;
            this.tabControlAdvReports.KeyDown += this.tabControlAdvReports_KeyDown;
            this.tabControlAdvReports.PreviewKeyDown += this.tabControlAdvReports_PreviewKeyDown;

            // The order matters here. OrderFormLoad creates and binds the view, then the reports
            // are hosted, and only then can FetchAllDetail push a symbol filter into them.
            this.OrderFormLoad();
            this.LoadReports();
            // A symbol already filled from the passed data filters the reports at once, without
            // waiting for the user to leave the symbol box.
            if (!string.IsNullOrEmpty(this.txtComOrderSymbol.Text))
            {
                this.FetchAllDetail("Symbol");
            }
        }

        private void LoadReports()
        {
            // Each report form goes into its own fixed page. The pages' index order comes from the
            // designer's Controls.Add order, and SetFocusToInnerPageGrid maps indexes to forms by
            // that order.
            AddReportInTab(tabPageAdvMarketPicture, objMarketPicture);
            AddReportInTab(tabPageAdvReportOrder, objOrdersBookForm);
            AddReportInTab(tabPageAdvReportTrade, objTradesForm);

            // These three reports get TitleBar set false before hosting. The others are built with
            // a second constructor argument of true and get no TitleBar change here.
            this.objClientMarginReportForm.TitleBar = false;
            AddReportInTab(this.tabPageAdvReportMargin, this.objClientMarginReportForm);

            this.objDPHoldingReport.TitleBar = false;
            AddReportInTab(this.tabPageAdvDPHolding, this.objDPHoldingReport);

            this.objNetPositionIntegratedForm.TitleBar = false;
            AddReportInTab(this.tabPageAdvReportNetPosition, this.objNetPositionIntegratedForm);

            // The message log goes on the last page, which SetFocusToInnerPageGrid reaches through
            // its default branch.
            AddReportInTab(tabPageAdvReportMessage, objMessageLog);
        }

        /// <summary>
        /// Embeds a report form as a borderless child that fills the tab page. TopLevel must be
        /// false before the form can be added to another control's collection.
        /// </summary>
        private void AddReportInTab(TabPageAdv tbp, Form frm)
        {
            // With no border, the hosted form looks like page content rather than a window.
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.TopLevel = false;
            // Dock Fill keeps the report sized to the page as the workspace is resized.
            frm.Dock = DockStyle.Fill;
            tbp.Controls.Add(frm);
            // A non-top-level child form stays hidden until it is shown, so without this the page
            // would look empty.
            frm.Show();
        }

        /// <summary>
        /// Sets up the entry form on load: margin button visibility, the quote timer, view creation
        /// and binding, focus, spread mode and the first margin estimate.
        /// </summary>
        private void OrderFormLoad()
        {
            // The version read and the member id lookup are inside a catch, so a failure in either
            // leaves the margin settings as they were.
            try
            {
                // For this build or this member id, margin requests are turned off globally, and
                // the submit and clear buttons take over the tab stops the hidden button would
                // have used.
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") || ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI))
                {
                    // PreferencesController.IsMarginReq is static. Once turned off here, the
                    // visibility check below and SetDataToForm also see it as off.
                    PreferencesController.IsMarginReq = false;
                    this.btnMarginReq.Visible = false;
                    // The submit and clear buttons take tab indexes 23 and 24 instead of their
                    // designer values 46 and 47.
                    this.btnSubmitComOrder.TabIndex = 23;
                    this.btnClearComOrder.TabIndex = 24;
                }
            }
            catch
            {
            }

            // The timer is created here but not started. Activated starts it with Interval 1,
            // which serves as the "first fetch" marker in GetLTPInfofromServiceServer_Timer.
            this.tmr = new System.Timers.Timer(1 * 1000);
            // The Elapsed handler is attached once per load. FormClosed detaches it only when the
            // timer is still running at close.
            this.tmr.Elapsed += new ElapsedEventHandler(this.GetLTPInfofromServiceServer_Timer);
            // The margin button follows the preference, which the block above may have just forced
            // off.
            if (PreferencesController.IsMarginReq)
            {
                this.btnMarginReq.Visible = true;
            }
            else
            {
                this.btnMarginReq.Visible = false;
            }

            // Many label updates in this form run only while IsLabelOn is true, so label handling
            // is switched on before the view starts raising callbacks.
            this.IsLabelOn = true;
            // A workspace restore has already created the view in LoadWorkspaceDetails. Creating a
            // second one here would leave two views bound to the same controls.
            if (!this._isLoadIngFromWorkSpace)
            {
                this.IntializeView();
            }

            // Key handlers are attached only after the view exists, because several of them are
            // the view's own KeyDown methods.
            RegisterTextBoxKeyPress();

            // Binding links field ids to controls and ends with the view's Refresh.
            this.OrderControlBinding();

            // For trading source "7", the margin button shows "Ord Charges". SetDataToForm applies
            // the same relabel.
            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                this.btnMarginReq.Text = "Ord Charges";
            }

            // If the passed data already names a contract (Dfc is not empty), focus goes straight
            // to the lot box.
            if (this._data != null)
            {
                // Dfc is compared with Equals, so the entry must not be null. An empty Dfc means
                // no contract was chosen and focus stays where it was.
                if (!((TradingObject[])this._data)[0].Data[TradingObject.FieldsConstants.Dfc].Equals(string.Empty))
                {
                    this.txtComOrderTotalLot.Focus();
                    this.txtComOrderTotalLot.Select();
                }

                // A trade being modified does not offer a margin estimate, so the button is
                // hidden.
                if (((TradingObject[])this._data)[0].Data[TradingObject.FieldsConstants.StatusBar].Equals("MODIFYTRADE"))
                {
                    this.btnMarginReq.Visible = false;
                }
            }

            // The status bar starts enabled. The context menu can later toggle it.
            this.IsStatusBarEnable = true;

            // CommonUtility.isSpread is shared static state. It is set only for instruments
            // starting with "SPR" on COMBSE, MCX or COMNSE, and other handlers read it.
            if (this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR") && (this.cboComOrderExchange.Text.Equals(ExchangeList.COMBSE.ToString()) || this.cboComOrderExchange.Text.Equals(ExchangeList.MCX.ToString()) || this.cboComOrderExchange.Text.Equals(ExchangeList.COMNSE.ToString())))
            {
                CommonUtility.isSpread = true;
            }
            else
            {
                CommonUtility.isSpread = false;
            }

            this.toolStripOrderStatusLabel.ForeColor = Color.Black;
            // The status line starts with the view's order status text. SubmitButton_Leave and
            // CallMarginAnalysis later restore or clear the same line.
            this.toolStripOrderStatusLabel.Text = this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderStatus).ToString();

            // Escape in the client or symbol box closes the form. Form-level Escape in
            // CommodityOrderEntryForm_KeyDown only hides it.
            this.txtComOrderClientCode.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtClient_PreviewKeyDown);
            this.txtComOrderSymbol.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtComOrderSymbol_PreviewKeyDown);

            // On load, margin analysis runs automatically only for trading source 7 or for a
            // client-type "A" dealer who has an active client.
            if (PreferencesController.IsMarginAnalysis)
            {
                if (ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    // Margin analysis here uses whatever client, lots, price and trading account
                    // are already bound. It does nothing unless all are present.
                    this.CallMarginAnalysis();
                }
            }

            // Square-off and product conversion orders never show the margin button.
            // CallMarginAnalysis and btnMarginReq_Click also refuse these statuses.
            if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || this.toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                this.btnMarginReq.Visible = false;
            }

            if (this._data != null)
            {
                // With passed data, focus is set by SelectTotalQty after everything else, so it
                // overrides the lot-box focus set above.
                this.SelectTotalQty();
            }
        }

        private void tabControlAdvReports_Enter(object sender, EventArgs e)
        {
            // Entering the tab control gives keyboard focus to the grid of whichever page is
            // selected.
            this.SetFocusToInnerPageGrid();
        }

        private void tabControlAdvReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching pages moves focus to the new page's grid, so Tab cycling lands inside a
            // report.
            this.SetFocusToInnerPageGrid();
        }

        /// <summary>
        /// The index-to-form mapping follows the order in which the pages were added to
        /// tabControlAdvReports: 0 Market Picture, 1 Order Book, 2 Net Position, 3 Trades, 4
        /// Margin, 5 Assets. Any other index goes to the message log. Reordering the pages requires
        /// updating this switch.
        /// </summary>
        private void SetFocusToInnerPageGrid()
        {
            // The designer adds Market Picture, Order Book, Net Position, Trades, Margin, Assets
            // and Message in that order. This sets the indexes the switch relies on.
            int index = this.tabControlAdvReports.SelectedIndex;
            switch (index)
            {
                case 0:
                    objMarketPicture.setFocusFromDashboard();
                    break;
                case 1:
                    objOrdersBookForm.setFocusFromDashboard();
                    break;
                // Index 2 is Net Position, following the designer's page order, even though
                // LoadReports hosts it after the margin and holdings reports.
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
                    // Index 6, the Message page, falls through to the default.
                    objMessageLog.setFocusFromDashboard();
                    break;
            }
        }

        /// <summary>
        /// Tab and Shift+Tab cycle through the report pages with wraparound. The preview handler
        /// skips its own cycling for a Tab with Ctrl held and leaves it to this handler.
        /// </summary>
        private void tabControlAdvReports_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Modifiers must be exactly Shift. Shift combined with another modifier falls to
                // the forward branch.
                if (e.Modifiers == Keys.Shift)
                {
                    this.TabChangeOnShiftTabPress();
                }
                else
                {
                    this.TabChangeOnTabPress();
                }
            }
        }

        /// <summary>
        /// Steps back one page. From page 0 it wraps to the last page.
        /// </summary>
        private void TabChangeOnShiftTabPress()
        {
            // For example, with seven pages, index 3 moves to 2 and index 0 wraps to 6.
            if (this.tabControlAdvReports.SelectedIndex > 0)
            {
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.SelectedIndex - 1;
            }
            else
            {
                // The last index is computed from the page count, so pages added or removed in the
                // designer keep the wraparound right.
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.TabPages.Count - 1;
            }
        }

        /// <summary>
        /// Steps forward one page. From the last page it wraps to page 0.
        /// </summary>
        private void TabChangeOnTabPress()
        {
            // For example, with seven pages, index 5 moves to 6 and index 6 wraps to 0.
            if (this.tabControlAdvReports.SelectedIndex < this.tabControlAdvReports.TabPages.Count - 1)
            {
                this.tabControlAdvReports.SelectedIndex = this.tabControlAdvReports.SelectedIndex + 1;
            }
            else
            {
                this.tabControlAdvReports.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The same Tab cycling as in KeyDown, skipped when the key has Ctrl held.
        /// </summary>
        private void tabControlAdvReports_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Ctrl+Tab and Ctrl+Shift+Tab are not cycled here.
                if (!e.Control)
                {
                    // As in the KeyDown handler, only Shift alone steps backward.
                    if (e.Modifiers == Keys.Shift)
                    {
                        this.TabChangeOnShiftTabPress();
                    }
                    else
                    {
                        this.TabChangeOnTabPress();
                    }
                }
            }
        }

        private void txtComOrderSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape in the symbol box closes the form outright, which raises FormClosing and
            // FormClosed.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Suggestions come from the preloaded "CLIENTALL" list. If that key is absent, the client
        /// box is left with no custom source.
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                // The old source is cleared first, so a missing key or a failed cast leaves no
                // stale suggestions in place.
                this.txtComOrderClientCode.AutoCompleteCustomSource = null;
                string key = "CLIENTALL";
                AutoCompleteStringCollection dataValues = null;
                if (ConfigurationService.preLoadedClientList.ContainsKey(key))
                {
                    // The preloaded entry must be an AutoCompleteStringCollection. Any other type
                    // throws here and is logged below.
                    dataValues = (AutoCompleteStringCollection)ConfigurationService.preLoadedClientList[key];
                }

                if (dataValues != null)
                {
                    // SuggestAppend both lists matches and completes the typed text inline.
                    this.txtComOrderClientCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    this.txtComOrderClientCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    this.txtComOrderClientCode.AutoCompleteCustomSource = dataValues;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with this form's prefix and the method name.
                ErrorLogger.HandleError(this._strMessageString + ".LoadAutoCompleteForClient() ", ex, "1");
            }
        }

        #region MENU

        private void cxtMenuOrder_Opening(object sender, CancelEventArgs e)
        {
           // The form takes focus when the menu opens, so the checks below and the item actions
           // apply to this form.
           this.Focus();
            // Each check mark is resynced from the form's current state every time the menu opens,
            // because other code paths change that state without touching the menu.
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

            // The "Above All" item's check follows AboveAll, which labelOnToolStripMenuItem_Click
            // toggles.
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
        /// The menu item's caption doubles as the state flag. "Attach…" means the form is currently
        /// detached, and "Detach…" means it is inside the main form. The "[OutSide]" title prefix
        /// is added and removed to match.
        /// </summary>
        private void cxtMenuOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler is wired to the whole strip's Click, not to the item, so any click
                // on the menu reaches it. What it does depends only on OutInsideOrderForm's
                // caption.
                if (this.OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
                {
                    // A normal form is re-parented into the main MDI window. An Above All form
                    // stays owned and only drops TopMost.
                    if (!this.AboveAll)
                    {
                        this.MdiParent = MainFormController._mainForm;
                    }
                    else
                    {
                        this.TopMost = false;
                    }

                    // The caption flips back to "Detach…" only inside this branch. A title that
                    // lacks the prefix leaves the caption reading "Attach…".
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        // Only the first "[OutSide]" occurrence is removed, then the title is
                        // trimmed.
                        Regex rx = new Regex(@"\[OutSide\]");
                        // Regex.Replace with a count of 1 removes only the first "[OutSide]". For
                        // example, "[OutSide] MCX Order Entry" becomes "MCX Order Entry".
                        this.Text = rx.Replace(this.Text, string.Empty, 1).Trim();
                        this.OutInsideOrderForm.Text = "Detach Order Form Outside";
                    }
                }
                else if (this.OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
                {
                    // Clearing MdiParent makes the form a free top-level window.
                    this.MdiParent = null;
                    this.Focus();
                    if (!this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        // The prefix is added only once, so repeated detaching does not stack
                        // prefixes.
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }

                    this.OutInsideOrderForm.Text = "Attach Order Form Inside";
                    if (this.AboveAll)
                    {
                        // A detached Above All form is kept above other windows.
                        this.TopMost = true;
                    }
                }
            }
            catch
            {
            }
        }

        private void titleBarToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The title bar is hidden by removing the border entirely and restored as a sizable
            // border, with TitleBar tracking which state is current.
            if (this.TitleBar)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.TitleBar = false;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.TitleBar = true;
            }
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the shared customize dialog for this entry type. Applying it comes back
            // through Customize.
            CommonServiceUtility.OpenCustomizeDialog(this._orderEntryType, this);
        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The status line is hidden or shown along with the flag, and the menu check is
            // updated here as well as on menu opening.
            if (this.IsStatusBarEnable)
            {
                this.IsStatusBarEnable = false;
                this.toolStripOrderStatusLabel.Hide();
                this.statusBarToolStripMenuItem.Checked = false;
            }
            else
            {
                this.IsStatusBarEnable = true;
                this.toolStripOrderStatusLabel.Show();
                this.statusBarToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Turning Above All on detaches the form and re-shows it as owned by the main form.
        /// Turning it off closes this form and opens a fresh buy or sell entry form through the
        /// main controller.
        /// </summary>
        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.AboveAll == false)
            {
                this.AboveAll = true;
                this.labelOnToolStripMenuItem.Checked = true;
                // The form is hidden, detached from the MDI parent and shown again with the main
                // form as its owner, so it floats above the main window.
                this.Visible = false;
                this.ShowInTaskbar = false;
                this.MdiParent = null;
                this.Show(MainFormController._mainForm);
                this.BringToFront();
                // The main form loses TopMost, so the owned order form can stay above it.
                MainFormController._mainForm.TopMost = false;
            }
            else
            {
                this.AboveAll = false;
                this.labelOnToolStripMenuItem.Checked = false;
                // Closing runs FormClosing and FormClosed, which dispose the view. The replacement
                // form comes from the main controller, using the menu command that matches the
                // current side.
                this.Close();
                if (this._buyOrSell.ToString().ToUpper().Equals("BUY"))
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceCommBuyOrders");
                }
                else
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceCommSellOrders");
                }
            }

            // The "ddMMMyyyy" custom format set here matches the one set in
            // OrderEntryView_OnEnableOrDisableControls.
            if (this.cboComOrderValidity.Text.Equals("GTD") && this.IsLabelOn)
            {
                this.dtpComOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                this.lblComOrderDateOrDay.Text = "DDMMMYYYY";
            }

            // The GTT branch mirrors the GTD one with the HH:mm format.
            if (this.cboComOrderValidity.Text.Equals("GTT") && this.IsLabelOn)
            {
                this.dtpComOrderDateOrDay.CustomFormat = "HH:mm";
                this.lblComOrderDateOrDay.Text = "HH:mm";
            }                

            // These label toggles run after either branch above, including after Close.
            if (this.txtComOrderInstrumentName.Text.Contains("SPREAD"))
            {
                if (IsLabelOn)
                {
                    this.lblContractType.Visible = true;
                    this.lblComInstrumentName.Visible = false;
                }
            }
            else
            {
                if (IsLabelOn)
                {
                    this.lblContractType.Visible = false;
                    this.lblComInstrumentName.Visible = true;
                }
            }
        }
       #endregion

        /// <summary>
        /// Called by the view whenever a field changes. It re-derives visibility, enablement, the
        /// title and the trailing stop-loss panel from the current order state. All exceptions are
        /// swallowed.
        /// </summary>
        private void OrderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            try
            {
                // ColumnDefinationID -1 together with IsRefreshfromOrderForm means the view was
                // refreshed from another order form. Only the buy/sell colouring is reapplied, and
                // the timer is set to fetch quotes again almost at once.
                if (this._orderEntryView.IsRefreshfromOrderForm && e.ColumnDefinationID.Equals(-1))
                {
                    lock (this._lockTimerInterval) { this.tmr.Interval = 1; }
                    this._orderEntryView.IsRefreshfromOrderForm = false;
                    // The view's BuyOrSell is treated as the source of the side. isSell and
                    // _buyOrSell are copied from it on every callback, so the radios are
                    // overridden after the next field change.
                    if (this._orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
                    {
                        this.isSell = true;
                        this._buyOrSell = BuyOrSellType.Sell;
                        // formCustomize is rerun so colours and layout follow the current side.
                        // Refresh then repaints at once.
                        this.formCustomize(this._orderEntryType, false);
                        this.Refresh();
                    }
                    else
                    {
                        this.isSell = false;
                        this._buyOrSell = BuyOrSellType.Buy;
                        this.formCustomize(this._orderEntryType, false);
                        this.Refresh();
                    }
                }
                else
                {
                    if (this._orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
                    {
                        this.isSell = true;
                        this._buyOrSell = BuyOrSellType.Sell;
                        this.formCustomize(this._orderEntryType, false);
                        this.Refresh();
                    }
                    else
                    {
                        this.isSell = false;
                        this._buyOrSell = BuyOrSellType.Buy;
                        this.formCustomize(this._orderEntryType, false);
                        this.Refresh();
                    }

                    // Weight boxes are shown for MCX, MCXSX, COMNSE and COMBSE. Whether they are
                    // editable is decided further down from the weight preferences.
                    if (e.Data.GetValue(TradingObject.FieldsConstants.Exchange).Equals("MCX") || e.Data.GetValue(TradingObject.FieldsConstants.Exchange).Equals("MCXSX") || e.Data.GetValue(TradingObject.FieldsConstants.Exchange).Equals("COMNSE") || e.Data.GetValue(TradingObject.FieldsConstants.Exchange).Equals("COMBSE"))
                    {
                        this.txtComOrderTotalWt.Visible = true;
                        this.txtComOrderDisWt.Visible = true;
                    }
                    else
                    {
                        // NCDEX also shows the date picker. Participant stays editable except on a
                        // modify.
                        if (e.Data.GetValue(TradingObject.FieldsConstants.Exchange).Equals("NCDEX"))
                        {
                            this.txtComOrderTotalWt.Visible = true;
                            this.txtComOrderDisWt.Visible = true;
                            this.dtpComOrderDateOrDay.Visible = true;

                            if (e.Data.GetValue(TradingObject.FieldsConstants.OrderStatus).Equals("Modify Order"))
                            {
                                this.cboComOrderParticipant.Enabled = false;
                            }
                            else
                            {
                                this.cboComOrderParticipant.Enabled = true;
                            }
                        }
                    }

                    if (e.Data.GetValue(TradingObject.FieldsConstants.Exchange).Equals("MCXSX"))
                    {
                        // ContainsValue searches every value in the data's dictionary, so "OPTION"
                        // in any field enables the strike and option combos. Nothing in this
                        // callback disables them again.
                        if (e.Data.Data.ContainsValue("OPTION"))
                        {
                            this.cboComOrderStrikePrice.Enabled = true;
                            this.cboComOrderOptionType.Enabled = true;
                        }
                    }

                    if (e.ColumnDefinationID == TradingObject.FieldsConstants.Exchange)
                    {
                        // After the exchange changes, focus moves to the contract type box, the
                        // next field to fill.
                        this._orderEntryView.SetFocus(TradingObject.FieldsConstants.ContractType);
                    }

                    // Column 165 is one of the ids that also retitles the form, alongside Exchange
                    // and -1.
                    if (e.ColumnDefinationID == TradingObject.FieldsConstants.Exchange || e.ColumnDefinationID == 165 || e.ColumnDefinationID == -1)
                    {
                        // For example, exchange "MCX" gives the title "MCX Order Entry". Spread
                        // handling and the "[OutSide]" prefix below may rewrite it.
                        this.Text = this._orderEntryView.GetValue(TradingObject.FieldsConstants.Exchange) + " Order Entry";
                    }

                    // The weight fields are editable only when the preference for the current
                    // exchange enables weight or quantity entry. Otherwise they stay read-only and
                    // are filled from the lot count.
                    if ((ConfigurationService.IsQty_ForNCDEX && e.Data.GetValue(TradingObject.FieldsConstants.Exchange).ToString() == "NCDEX") || (PreferencesController.IsWeight_ForMCX && e.Data.GetValue(TradingObject.FieldsConstants.Exchange).ToString() == "MCX") || (PreferencesController.IsWeight_ForCOMNSE && e.Data.GetValue(TradingObject.FieldsConstants.Exchange).ToString() == "COMNSE") || (PreferencesController.IsWeight_ForCOMBSE && e.Data.GetValue(TradingObject.FieldsConstants.Exchange).ToString() == "COMBSE"))
                    {
                        this._orderEntryView.ControlEnableOrDisable(TradingObject.FieldsConstants.TotalWt, true);
                        this._orderEntryView.ControlEnableOrDisable(TradingObject.FieldsConstants.DisWt, true);
                    }
                    else
                    {
                        this._orderEntryView.ControlEnableOrDisable(TradingObject.FieldsConstants.TotalWt, false);
                        this._orderEntryView.ControlEnableOrDisable(TradingObject.FieldsConstants.DisWt, false);
                    }

                    #region Order Validity

                    // GTD and VTD show the date picker only when an expiry date is known. GTT
                    // switches to the text box with an HH:mm label. DAY, IOC and GTC keep the
                    // picker visible but disabled.
                    if ((e.Data.GetValue(TradingObject.FieldsConstants.OrderValidity).ToString().Equals("GTD") || e.Data.GetValue(TradingObject.FieldsConstants.OrderValidity).ToString().Equals("VTD")) && !string.IsNullOrEmpty(Convert.ToString(e.Data.GetValue(TradingObject.FieldsConstants.ExpiryDate))))
                    {
                        this.dtpComOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                        this.dtpComOrderDateOrDay.Visible = true;
                        this.txtComOrderDateOrDay.Visible = false;
                        if (this.IsLabelOn)
                        {
                            this.lblComOrderDateOrDay.Text = "DDMMMYYYY";
                        }
                    }
                    else if (e.Data.GetValue(TradingObject.FieldsConstants.OrderValidity).ToString() == "GTT")
                    {
                        this.dtpComOrderDateOrDay.CustomFormat = "HH:mm";
                        this.dtpComOrderDateOrDay.Visible = false;
                        this.txtComOrderDateOrDay.Visible = true;
                        if (this.IsLabelOn)
                        {
                            this.lblComOrderDateOrDay.Text = "HH:mm";
                        }
                    }
                    else
                    {
                        this.dtpComOrderDateOrDay.Visible = true;
                        this.txtComOrderDateOrDay.Visible = false;
                        // DAY, IOC and GTC need no date, so the picker is shown but locked.
                        if (e.Data.GetValue(TradingObject.FieldsConstants.OrderValidity).ToString() == "DAY" || e.Data.GetValue(TradingObject.FieldsConstants.OrderValidity).ToString() == "IOC" || e.Data.GetValue(TradingObject.FieldsConstants.OrderValidity).ToString() == "GTC")
                        {
                            this.dtpComOrderDateOrDay.Enabled = false;
                        }
                        else if (e.Data.GetValue(TradingObject.FieldsConstants.OrderValidity).ToString() == "GTD" || e.Data.GetValue(TradingObject.FieldsConstants.OrderValidity).ToString() == "VTD")
                        {
                            this.dtpComOrderDateOrDay.Enabled = true;
                        }
                    }

                    #endregion

                    #region For IBt,XTR Sources
                    // For trading sources 7 and 0, Pro/Cli is always locked. The client box is
                    // also locked unless multi-level clients are allowed.
                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") || EltaDor.Utility.ConfigurationService.getTradingSource().Equals("0"))
                    {
                        // MultiLevelClient decides whether these sources may still change the
                        // client.
                        if (!ConfigurationService.MultiLevelClient)
                        {
                            this.txtComOrderClientCode.Enabled = false;
                        }
                        this.cboComOrderProCli.Enabled = false;
                    }
                    #endregion

                    #region Enable Or Disable Controls

                    // The MPT variety shows the profit-price controls and preselects the "MO"
                    // category, except on a modify. Confirm and square-off flows hide or disable
                    // those controls and clear TradingObject.MLPrice.
                    if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderVariety).ToString().Equals("MPT"))
                    {
                        this.chkProfitPrice.Visible = true;
                        this.txtMpLoPrice.Visible = true;
                        // A disclosed lot is not accepted for the MPT variety.
                        this.txtComOrderDisLot.Enabled = false;
                        if (this.IsLabelOn)
                        {
                            this.lblMpLoPrice.Visible = true;
                            this.lblComOrderDateOrDay.Visible = false;
                        }

                        // The "MO" check guards the SelectedIndex assignment. The designer seeds
                        // the category list with "MO", but the bound list may replace it.
                        if (this.cboCategory.Items.Contains("MO") && (!this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderStatus).ToString().ToUpper().Equals("MODIFY ORDER")))
                        {
                            this.cboCategory.SelectedIndex = this.cboCategory.Items.IndexOf("MO");
                        }

                        if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.StatusBar).ToString().ToUpper().Equals("CONFIRM"))
                        {
                            this.chkProfitPrice.Visible = false;
                            this.txtMpLoPrice.Visible = false;
                            if (this.IsLabelOn)
                            {
                                this.lblMpLoPrice.Visible = false;
                            }

                            // TradingObject.MLPrice is static, so clearing it here affects any
                            // reader, not just this form.
                            TradingObject.MLPrice = false;
                        }

                        if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderStatus).ToString().ToUpper().Equals("SQUARE-OFF ORDER"))
                        {
                            // Unchecking here also runs chkProfitPrice_Click through
                            // CheckedChanged, which clears the profit price box and the view's
                            // protection price.
                            this.chkProfitPrice.Checked = false;
                            this.chkProfitPrice.Enabled = false;
                            this.txtMpLoPrice.Enabled = false;
                            if (this.IsLabelOn)
                            {
                                this.lblMpLoPrice.Enabled = false;
                            }

                            TradingObject.MLPrice = false;
                        }
                    }
                    else
                    {
                        // For other varieties, the date label takes back the spot the profit-price
                        // label used.
                        this.chkProfitPrice.Visible = false;
                        this.txtMpLoPrice.Visible = false;
                        if (this.IsLabelOn)
                        {
                            lblMpLoPrice.Visible = false;
                            this.lblComOrderDateOrDay.Visible = true;
                        }
                    }

                    // These colours change only when the trading account field changes. Other
                    // callbacks leave them as they were.
                    if (e.ColumnDefinationID == TradingObject.FieldsConstants.Tradingaccounts)
                    {
                        if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderVariety).ToString().Equals("MPT"))
                        {
                            this.txtMpLoPrice.BackColor = System.Drawing.Color.LightGreen;
                            this.txtComOrderTrigPrice.BackColor = System.Drawing.Color.Yellow;
                        }
                        else
                        {
                            this.txtMpLoPrice.BackColor = System.Drawing.Color.White;
                            this.txtComOrderTrigPrice.BackColor = System.Drawing.Color.White;
                        }
                    }

                    #endregion

                    if (this.txtComOrderInstrumentName.Text.Contains("SPREAD"))
                    {
                        if (this.IsLabelOn)
                        {
                            this.lblContractType.Visible = true;
                            this.lblComInstrumentName.Visible = false;
                        }
                    }
                    else
                    {
                        if (this.IsLabelOn)
                        {
                            this.lblContractType.Visible = false;
                            this.lblComInstrumentName.Visible = true;
                        }
                    }

                    // The trailing stop-loss checkbox appears only when all of these hold: the
                    // feature is on, the trigger price is a non-zero number, and the variety is
                    // MPT. Every other path hides and unchecks it and restores the narrow width of
                    // 958.
                    if (ConfigurationService.AdvancingStopLoss)
                    {
                        if (!string.IsNullOrEmpty(this.txtComOrderTrigPrice.Text))
                        {
                            // Non-numeric trigger text throws here. The outer catch then skips
                            // every later step of this callback, including the spread title, the
                            // "[OutSide]" prefix and the margin rerun.
                            if (!Convert.ToDouble(this.txtComOrderTrigPrice.Text).Equals(0d))
                            {
                                if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderVariety).ToString().Equals("MPT"))
                                {
                                    this.lblSmartStopLoss.Visible = true;
                                    this.chkTrailingSL.Visible = true;
                                    // The trailing panel's initial-LTP box shows the view's
                                    // new-order trigger price, and "0" when it is empty.
                                    this.txt1stOrderPrice.Text = string.IsNullOrEmpty(Convert.ToString(this._orderEntryView.GetValue(TradingObject.FieldsConstants.TriggerNewOrderPrice))) ? "0" : this._orderEntryView.GetValue(TradingObject.FieldsConstants.TriggerNewOrderPrice).ToString();
                                    // The cover-gap box shows the updated trigger price, and "0"
                                    // when it is empty.
                                    this.txtModifyTriggerPrice.Text = string.IsNullOrEmpty(Convert.ToString(this._orderEntryView.GetValue(TradingObject.FieldsConstants.TriggerUpdatedOrderPrice))) ? "0" : this._orderEntryView.GetValue(TradingObject.FieldsConstants.TriggerUpdatedOrderPrice).ToString();
                                    if (!this.chkTrailingSL.Checked)
                                    {
                                        // The width stays narrow only while the trailing box is
                                        // unchecked. Checking it widens the form to 1093 in
                                        // chkTrailingSL_CheckedChanged.
                                        this.Width = 958;
                                    }

                                    // Focus advances to the checkbox after the trigger price is
                                    // entered, but not when the user is moving backward with
                                    // Shift.
                                    if (e.ColumnDefinationID.Equals(TradingObject.FieldsConstants.TriggerPrice) && !Control.ModifierKeys.Equals(System.Windows.Forms.Keys.Shift))
                                    {
                                        this.chkTrailingSL.Focus();
                                    }
                                }
                                else
                                {
                                    this.chkTrailingSL.Visible = false;
                                    this.chkTrailingSL.Checked = false;
                                    this.lblSmartStopLoss.Visible = false;
                                    this.Width = 958;
                                }
                            }
                            else
                            {
                                this.chkTrailingSL.Visible = false;
                                this.chkTrailingSL.Checked = false;
                                this.lblSmartStopLoss.Visible = false;
                                this.Width = 958;
                            }
                        }
                        else
                        {
                            this.chkTrailingSL.Visible = false;
                            this.chkTrailingSL.Checked = false;
                            this.lblSmartStopLoss.Visible = false;
                            this.Width = 958;
                        }
                    }
                    else
                    {
                        this.chkTrailingSL.Visible = false;
                        this.chkTrailingSL.Checked = false;
                        this.lblSmartStopLoss.Visible = false;
                        this.Width = 958;
                    }
                    // The spread symbol is split on '~', ':' and '-'. Parts 0, 2 and 3 become the
                    // symbol, near month and far month, so a symbol with fewer than four parts
                    // throws and the title is left as set above.
                    if (this._orderEntryType.Equals(OrderEntryType.CommoditySpreadOrderEntry.ToString()) && this.txtComOrderInstrumentName.Text.Equals("SPREAD"))
                    {
                        // For example, "A~B:C-D" splits into A, B, C and D, giving symbol A, near
                        // month C and far month D.
                        if (!this.Text.Contains(this.txtComOrderSymbol.Text.Trim())) this.Text = this.Text + this.txtComOrderSymbol.Text.Trim();
                        string[] symbolarray = this.txtComOrderSymbol.Text.Trim().Split('~', ':', '-');
                        if (this._orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
                        {
                            // The month sides written into the title are set by the view's current
                            // side.
                            this.Text = "Commodity Spread Order Entry [ Symbol : " + symbolarray[0] + " ( Near Month Buy : " + symbolarray[2] + ", Far Month Sell : " + symbolarray[3] + " ) ]";
                        }
                        else
                        {
                            this.Text = "Commodity Spread Order Entry [ Symbol : " + symbolarray[0] + " ( Near Month Sell : " + symbolarray[2] + ", Far Month Buy : " + symbolarray[3] + " ) ]";
                        }
                    }
                    else if (this._orderEntryType.Equals(OrderEntryType.CommoditySpreadOrderEntry.ToString()))
                    {
                        // Other spread entry titles fall back to the exchange name.
                        this.Text = e.Data.GetValue(TradingObject.FieldsConstants.Exchange).ToString() + " Order Entry";
                    }

                    // A form with no MDI parent gets the prefix, so restored or re-shown windows
                    // stay marked as detached.
                    if (this.MdiParent == null && !this.Text.StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                }

                // For dealers not covered by the load-time rule, margin analysis reruns after the
                // client code changes, and only when the client differs from the one last
                // analysed.
                if (e.ColumnDefinationID.Equals(TradingObject.FieldsConstants.ClientCode) && PreferencesController.IsMarginAnalysis && !ConfigurationService.getTradingSource().Equals("7") && !EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text) && !this._client.Equals(this.txtComOrderClientCode.Text.Trim()))
                {
                    this.CallMarginAnalysis();
                }
            }
            catch
            {
            }
        }

        private void btnClearDerOrder_Click(object sender, EventArgs e)
        {
            // Clear resets the view's fields. The form's own caches, such as _client, _prevsymbol
            // and dfc, are not touched.
            this._orderEntryView.Clear();
        }

        /// <summary>
        /// Returns an empty string when the request throws.
        /// </summary>
        private string ReadDataURL(string URL)
        {
            string response;
            try
            {
                // The request goes through DataURL with the application's proxy credentials.
                EltaDor.Framework.Services.DataURL dUrl = new EltaDor.Framework.Services.DataURL(URL, null, EltaDorApplication.ProxyCredientials);
                response = dUrl.ExecuteUrl(false);
            }
            catch
            {
                // Any failure becomes an empty string, so callers cannot tell a failed request
                // from an empty reply.
                response = string.Empty;
            }

            return response;
        }

        /// <summary>
        /// Submits in two steps when the exchange's preference requires it. The first press runs
        /// the view's rules and relabels the button "Ctrl". A second click, or pressing Ctrl while
        /// the button shows "Ctrl", sends the order. Without that preference, one press validates
        /// and sends.
        /// </summary>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Guest logins stop before any rule runs or trailing values are written to the
                // view.
                if (ConfigurationService.isGuestLogin)
                {
                    CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                    return;
                }

                // Exchanges outside the four listed keep the two-step submit.
                bool isCtrlRequire = true;
                if (this.cboComOrderExchange.Text.Equals(ExchangeList.NCDEX.ToString()))
                {
                    isCtrlRequire = PreferencesController.IsCtrlCaptionRequired_ForNCDEX;
                }
                else if (this.cboComOrderExchange.Text.Equals(ExchangeList.MCX.ToString()))
                {
                    isCtrlRequire = PreferencesController.IsCtrlCaptionRequired_ForMCX;
                }
                else if (this.cboComOrderExchange.Text.Equals(ExchangeList.COMNSE.ToString()))
                {
                    isCtrlRequire = PreferencesController.IsCtrlCaptionRequired_ForCOMNSE;
                }
                else if (this.cboComOrderExchange.Text.Equals(ExchangeList.COMBSE.ToString()))
                {
                    isCtrlRequire = PreferencesController.IsCtrlCaptionRequired_ForCOMBSE;
                }

                // The trailing flag is sent as unchecked whenever the checkbox is hidden, even if
                // it was left checked.
                _orderEntryView.SetKeyValues(TradingObject.FieldsConstants.TailEnable, chkTrailingSL.Visible ? chkTrailingSL.Checked : false);
                // Both trailing values are written before either path, so the second "Ctrl" press
                // sends what the boxes hold at that moment.
                _orderEntryView.SetKeyValues(TradingObject.FieldsConstants.TailRecPoints, string.IsNullOrEmpty(this.txtLTPChange.Text) ? "0" : this.txtLTPChange.Text);

                if (isCtrlRequire)
                {
                    // The "Ctrl" caption is set only after rules pass in the first step, so
                    // reaching it means the order was already validated.
                    if (((Button)sender).Text == "Ctrl")
                    {
                        this.SubMitOrder();
                    }
                    else
                    {
                        // If the client box still has focus, the typed client must exist in the
                        // client map. Otherwise the first step stops here and the button keeps its
                        // "Submit" caption.
                        if (this.txtComOrderClientCode.Focused)
                        {
                            // The client lookup is made only while the client box still has focus.
                            // A client chosen earlier has already passed through the box's Leave
                            // logic.
                            using (MapClientDAL mcdal = new MapClientDAL())
                            {
                                if (!mcdal.IsClientIdPresent(this.txtComOrderClientCode.Text.ToString()))
                                {
                                    ((Button)sender).Focus();
                                    return;
                                }

                                ((Button)sender).Focus();
                            }
                        }
                        else
                        {
                            ((Button)sender).Focus();
                        }

                        // The counter is set to 1 before validation, whether or not the rules
                        // pass.
                        this.GTD_count = 1;
                        // The caption changes only when every rule passes. A failed rule keeps
                        // "Submit", so the next click validates again.
                        if (this._orderEntryView.RunRulesSuccessFully())
                        {
                            ((Button)sender).Focus();
                            ((Button)sender).Text = "Ctrl";
                        }
                    }
                }
                else
                {
                    // Select moves focus to the next control in tab order, so the focused box's
                    // Leave handlers run before the rules are checked.
                    this.Select(true, true);
                    ((Button)sender).Focus();
                    if (this._orderEntryView.RunRulesSuccessFully())
                    {
                        this.SubMitOrder();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the message and stack trace and are not shown to the
                // user.
                ErrorLogger.Errorlog("SubmitButton_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Pressing Ctrl while the button reads "Ctrl" completes the second step of the submit.
        /// </summary>
        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            // ControlKey is the Ctrl key pressed on its own. It completes the submit only while
            // the caption reads "Ctrl".
            if (e.KeyCode == Keys.ControlKey && ((Button)sender).Text == "Ctrl")
            {
                this.SubmitButton_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Leaving the button cancels a pending "Ctrl" step. The status line is reset to the order
        /// status unless it is showing scrip info or a margin estimate, which contains "Bal.: ".
        /// </summary>
        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // Leaving while "Ctrl" is pending resets the caption, so the next click starts a fresh
            // validation step.
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Submit";
            }

            if (((Button)sender).Text != "Ctrl")
            {
                // ", Scrip Info :" and "Bal.: " mark messages that should survive leaving the
                // button.
                if (!this.toolStripOrderStatusLabel.Text.Contains(", Scrip Info :") && !this.toolStripOrderStatusLabel.Text.Contains("Bal.: "))
                {
                    this.toolStripOrderStatusLabel.ForeColor = Color.Black;
                    this.toolStripOrderStatusLabel.Text = this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderStatus).ToString();
                }
            }
        }

        /// <summary>
        /// Numpad + sends a buy command and numpad − sends a sell command. Escape stops the quote
        /// timer and hides the form without closing it.
        /// </summary>
        private void CommodityOrderEntryForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so these keys reach the form before the focused box
            // sees them.
            if (e.KeyCode == Keys.Add)
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OrderEntryForm, Commands.BuyDifference, BuyOrSellType.Buy, null));
                // Suppressing the keystroke keeps the "+" out of whatever box had focus.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                try
                {
                    // The timer is stopped only if it is running. Activated starts it again when
                    // the form is shown.
                    if (this.tmr.Enabled)
                    {
                        this.tmr.Enabled = false;
                        this.tmr.Stop();
                    }
                }
                catch
                {
                }

                this.chkTrailingSL.Checked = false;
                this.chkTrailingSL.Visible = false;
                this.lblSmartStopLoss.Visible = false;
                // ConfigurationService.isCloseForm is static. Activated sets it back to false.
                ConfigurationService.isCloseForm = true;
                // Hiding raises neither FormClosing nor FormClosed, so the view and the timer stay
                // alive for reuse.
                this.Visible = false;
            }
            else if (e.KeyCode == Keys.Subtract)
            {
                // In a SPREAD price box, '-' is kept as a minus sign so a negative spread price
                // can be typed, and no sell command is sent.
                if (this.txtComOrderPrice.Focused && this._orderEntryView.GetValue(TradingObject.FieldsConstants.ContractType).ToString().Equals("SPREAD"))
                {
                    // Both static flags are set before the test below, so other handlers see them
                    // as soon as the key is processed.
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
                    // Outside a spread price box, numpad minus sends the sell command and the
                    // keystroke is suppressed.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OrderEntryForm, Commands.BuyDifference, BuyOrSellType.Sell, null));
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Up adds one lot and Down removes one, never going below 0. The total weight is
        /// recomputed after each step in the total-lot box.
        /// </summary>
        private void txtComOrderTotalLot_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // The sender can be the total-lot or the disclosed-lot box, because both share
                // this handler.
                string lotText = ((TextBox)sender).Text;

                // Empty text is also sent through IsNumeric. If it passes, it counts as 0 below.
                if (TradingObject.IsNumeric(lotText))
                {
                    double lotCount;
                    if (!string.IsNullOrEmpty(lotText))
                    {
                        // int.Parse throws on text like "1.5". This handler has no catch of its
                        // own.
                        lotCount = int.Parse(lotText);
                    }
                    else
                    {
                        lotCount = 0;
                    }

                    if (e.KeyCode == Keys.Up)
                    {
                        // For example, "4" with Up becomes "5". With empty text, Up gives "1".
                        lotCount = lotCount + 1;
                        ((TextBox)sender).Text = lotCount.ToString();
                        // Marking the key handled keeps the text box from moving the caret.
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down stops at 0, so "0" stays "0".
                        if (lotCount > 0)
                        {
                            lotCount = lotCount - 1;
                        }

                        ((TextBox)sender).Text = lotCount.ToString();
                        e.Handled = true;
                    }

                    if (sender == this.txtComOrderTotalLot)
                    {
                        // Only the total-lot box updates the weight, using the new lot count as an
                        // int.
                        this.SetTotalQtyOnLotChange(Convert.ToInt32(lotCount));
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every key release in the total-lot box, including arrow keys, so typed digits
        /// also update the weight.
        /// </summary>
        private void txtComOrderTotalLot_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                int value = 0;
                if (string.IsNullOrEmpty(this.txtComOrderTotalLot.Text))
                {
                    value = 0;
                }
                else
                {
                    // Non-integer text throws, and the empty catch leaves the weight at its
                    // previous value.
                    value = Convert.ToInt32(this.txtComOrderTotalLot.Text);
                }

                this.SetTotalQtyOnLotChange(value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Total weight = lots × contract lot size, plus the unit word when the unit's second token
        /// is all letters. For example, 3 lots with lot size 10 and unit "1 KG" gives "30 KG". If
        /// the lot size is empty, it is taken as 1.
        /// </summary>
        private void SetTotalQtyOnLotChange(int value)
        {
            try
            {
                // Without a commodity unit nothing is computed, so the weight box keeps its text.
                if (!string.IsNullOrEmpty(Convert.ToString(this._orderEntryView.GetValue(TradingObject.FieldsConstants.CommodityUnit))))
                {
                    int lotSize = 1;
                    if (!string.IsNullOrEmpty(this._orderEntryView.GetValue(TradingObject.FieldsConstants.CommodityContractLotSize).ToString()))
                    {
                        // A non-numeric lot size throws and the weight is left unchanged.
                        lotSize = Convert.ToInt32(this._orderEntryView.GetValue(TradingObject.FieldsConstants.CommodityContractLotSize));
                    }

                    // The unit is split on single spaces. A unit of "KG" alone has one token and
                    // gives a bare number, such as "30".
                    string[] units = this._orderEntryView.GetValue(TradingObject.FieldsConstants.CommodityUnit).ToString().Split(' ');
                    if (units != null && units.Length > 1 && !string.IsNullOrEmpty(units[1].ToString()) && System.Text.RegularExpressions.Regex.IsMatch(units[1].ToString(), @"^[a-zA-Z]+$"))
                    {
                        // The weight is written into the view first and then copied back into the
                        // box, so the box shows exactly what the view holds.
                        this._orderEntryView.SetkeyValuetradingObject(TradingObject.FieldsConstants.TotalWt, Convert.ToString(value * lotSize) + " " + units[1].ToString());
                    }
                    else
                    {
                        this._orderEntryView.SetkeyValuetradingObject(TradingObject.FieldsConstants.TotalWt, Convert.ToString(value * lotSize));
                    }

                    this.txtComOrderTotalWt.Text = this._orderEntryView.GetValue(TradingObject.FieldsConstants.TotalWt).ToString();
                }
            }
            catch
            {
            }
        }

       /// <summary>
       /// The timer is unhooked and disposed only if it is running at close. A timer already
       /// stopped by Escape is left undisposed.
       /// </summary>
       private void CommodityOrderEntryForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without a view, nothing is cleaned up, including the timer.
            if (this._orderEntryView != null)
            {
                try
                {
                    if (this.tmr.Enabled)
                    {
                        this.tmr.Enabled = false;
                        this.tmr.Stop();
                        // The tick handler is removed before Dispose, so a queued tick cannot find
                        // a half-disposed form through this subscription.
                        this.tmr.Elapsed -=new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);
                        this.tmr.Dispose();
                    }
                }
                catch
                {
                }

                // The view is disposed even when the timer step above fails.
                this._orderEntryView.Dispose();
            }
        }

        /// <summary>
        /// Creates the view that owns the order data and subscribes to its control-state callbacks.
        /// SetControls in OrderControlBinding requires this to have run first.
        /// </summary>
        private void IntializeView()
        {
            // The view receives the side, action and data captured in the constructor, or restored
            // by LoadWorkspaceDetails.
            this._orderEntryView = new DataEntryView(this, this._action, this._buyOrSell, TradeOrderType.CommodityOrder, this._data);
            // After this subscription, every field change the view reports reaches
            // OrderEntryView_OnEnableOrDisableControls.
            this._orderEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(this.OrderEntryView_OnEnableOrDisableControls);
        }

        /// <summary>
        /// Links each order field id to its control. The string argument names the list used to
        /// fill that combo box. OrderExp_Time is bound to both the text box and the date picker,
        /// and the visible one depends on the validity.
        /// </summary>
        private void OrderControlBinding()
        {
            // The status line is bound to the OrderStatus field, so the view can write its status
            // text into the RichTextBox directly.
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OrderStatus, this.toolStripOrderStatusLabel);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.BuyOrSell, this.lblComOrderBuySell);
            // Combo boxes get a list name with their field. Text boxes and labels get none.
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.Exchange, this.cboComOrderExchange, "EXCHANGE");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.MarketSegment, this.cboComOrderType, "MARKETSEGEMENTLIST");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.ContractType, this.txtComOrderInstrumentName);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.Symbol, this.txtComOrderSymbol);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.ExpiryDate, this.cboComOrderExpiryDate, "EXPIRYDATE");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.StrikePrice, this.cboComOrderStrikePrice, "STRIKEPRICE");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OptionType, this.cboComOrderOptionType, "OPTIONTYPE");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.TotalLot, this.txtComOrderTotalLot);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.TotalWt, this.txtComOrderTotalWt);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OrderPrice, this.txtComOrderPrice);
            // The CommodityUnit field is shown in txtComOrderDisWt. The designer places that box
            // under the "Wt.PerLot" label.
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.CommodityUnit, this.txtComOrderDisWt);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.DisLot, this.txtComOrderDisLot);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.ProCli, this.cboComOrderProCli, "PROCLI");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.ClientCode, this.txtComOrderClientCode);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.Tradingaccounts, this.cboComOrderProductType, "TRADINGACCOUNTS");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.TriggerPrice, this.txtComOrderTrigPrice);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OrderValidity, this.cboComOrderValidity, "PRODUCTTTYPES");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OrderExp_Time, this.txtComOrderDateOrDay);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OrderExp_Time, this.dtpComOrderDateOrDay);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OtherRemarks, this.txtComOrderUserRemarks);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.Participant, this.cboComOrderParticipant, "PARTICIPANTCLIENTS");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OrderCategory, this.cboCategory, "ORDERCATEGORY");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.OrderType, this.cboType, "ORDERTYPELIST");
            // Field id 0 binds lblPQValue with the "PRICETICK" list.
            this._orderEntryView.SetControls(0, this.lblPQValue, "PRICETICK");
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.MarketProtectionPrice, this.txtMpLoPrice);
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.TailRecPoints, this.txtLTPChange);
            // The trailing checkbox is bound to TailEnable. SubmitButton_Click also writes that
            // field directly before each submit.
            this._orderEntryView.SetControls(TradingObject.FieldsConstants.TailEnable, this.chkTrailingSL);
            
            // Refresh runs after every control is bound, so the first fill reaches all of them at
            // once.
            this._orderEntryView.Refresh();
        }
             
        /// <summary>
        /// Sends the order through the view. Modify flows close the form afterwards. The trailing
        /// stop-loss fields are cleared so the next order starts without them.
        /// </summary>
        void SubMitOrder()
        {    
            try
            {
                // The view performs the actual submission. Any exception jumps to the message box
                // below and skips the closing and clearing steps.
                this._orderEntryView.SubmitOrder();
                // A modify flow, recognised by the window title or the status line, closes the
                // form right after submitting.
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

                if (ConfigurationService.AdvancingStopLoss)
                {
                    // Only with advancing stop-loss on are the trailing values cleared in the view
                    // and the LTP-change box emptied.
                    this._orderEntryView.SetKeyValues(TradingObject.FieldsConstants.TriggerNewOrderPrice, "");
                    this._orderEntryView.SetKeyValues(TradingObject.FieldsConstants.TriggerUpdatedOrderPrice, "");
                    this._orderEntryView.SetKeyValues(TradingObject.FieldsConstants.TailRecPoints, "");
                    txtLTPChange.Text = "";
                }
            }
            catch (Exception ex)
            {

                // The full exception text, including the stack trace, is shown to the user.
                EltaDor.UI.Utility.CommonUtility.ShowMessage(ex.ToString());
            }
        }
        /// <summary>
        /// Focus goes to the symbol box when the data has no contract (empty Dfc) and to the lot
        /// box when it has one. If anything fails, focus falls back to the lot box.
        /// </summary>
        private void SelectTotalQty()
        {
            try
            {
                // CheckType's result decides the branch. A total lot reported as anything other
                // than "String" or "Integer" changes no focus.
                if (CommonUtility.CheckType(((TradingObject[])this._data)[0].Data[TradingObject.FieldsConstants.TotalLot]).Equals("String"))
                {
                    if (string.IsNullOrEmpty(((TradingObject[])this._data)[0].Data[TradingObject.FieldsConstants.Dfc].ToString()))
                    {
                        this.ActiveControl = this.txtComOrderSymbol;
                        this.txtComOrderSymbol.Focus();
                    }
                    else
                    {
                        this.ActiveControl = this.txtComOrderTotalLot;
                        // SelectAll highlights the lot text, so typing replaces it.
                        this.txtComOrderTotalLot.SelectAll();
                    }
                }
                else if (CommonUtility.CheckType(((TradingObject[])this._data)[0].Data[TradingObject.FieldsConstants.TotalLot]).Equals("Integer"))
                {
                    if (string.IsNullOrEmpty(((TradingObject[])this._data)[0].Data[TradingObject.FieldsConstants.Dfc].ToString()))
                    {
                        this.ActiveControl = this.txtComOrderSymbol;
                        this.txtComOrderSymbol.Focus();
                    }
                    else
                    {
                        this.ActiveControl = this.txtComOrderTotalLot;
                        this.txtComOrderTotalLot.SelectAll();
                    }
                }
            }
            catch
            {
                // Null data, a bad cast or a missing key all land here.
                this.txtComOrderTotalLot.Focus();
                this.txtComOrderTotalLot.SelectAll();
            }
        }

        #region ICustomize Members
        /// <summary>
        /// Customize control.
        /// </summary>
        /// <param name="customizeDO">Customization settings.</param>
        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {
            // The settings object is not read. The entry type's stored customization is simply
            // applied again.
            this.formCustomize(this._orderEntryType, false);
        }

        #endregion
        /// <summary>
        /// Adds a scrip to the order entry.
        /// </summary>
        /// <param name="sourceName">string value.</param>
        /// <param name="scripCode">string value.</param>
        /// <param name="Umc">string value.</param>
        /// <param name="shortName">string value.</param>
        /// <param name="longName">string value.</param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // The view loads the scrip's details into the order before the timer is told to
            // refetch.
            this._orderEntryView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
            // Interval 1 makes the next tick a full quote fetch for the new scrip.
            lock (this._lockTimerInterval) { this.tmr.Interval = 1; }
        }

        /// <summary>
        /// Set Data to Form.
        /// </summary>
        /// <param name="buyOrSell">Buy or sell type.</param>
        /// <param name="data">Trading objects to show.</param>
        /// <param name="action">The action.</param>
        /// <param name="sender">Name of the sender.</param>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {
            
            try
            {
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    this.btnMarginReq.Text = "Ord Charges";
                }

                // _data is replaced before anything else, so later handlers read the new object
                // even when it is null.
                this._data = data;
                if (data != null)
                {
                    if (data is TradingObject[])
                    {
                        if (((TradingObject[])data).Length > 0)
                        {
                            // Only the first trading object is loaded into the view.
                            this._orderEntryView.SetValue(((TradingObject[])data)[0]);
                            this.toolStripOrderStatusLabel.ForeColor = Color.Black;
                            this.toolStripOrderStatusLabel.Text = this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderStatus).ToString();
                            // The lot box is focused first, then the submit button, and then
                            // SelectTotalQty sets the final active control.
                            this.txtComOrderTotalLot.Focus();
                            // Focus passes through the lot box and the submit button, so their
                            // Leave and Enter logic runs before SelectTotalQty chooses the final
                            // control.
                            this.btnSubmitComOrder.Focus();
                            this.SelectTotalQty();
                            // Caching the loaded client keeps the view callback from rerunning
                            // margin analysis until a different client is typed.
                            this._client = this.txtComOrderClientCode.Text.Trim();
                            this.dfc = this._orderEntryView.GetValue(TradingObject.FieldsConstants.Dfc).ToString();
                        }
                    }
                }

                // The profit price and trigger price boxes get their default colours again for the
                // new data.
                this.txtMpLoPrice.BackColor = Color.LightGreen;
                this.txtComOrderTrigPrice.BackColor = Color.White;

                if (PreferencesController.IsMarginReq)
                {
                    this.btnMarginReq.Visible = true;
                }
                else
                {
                    this.btnMarginReq.Visible = false;
                }

                if (PreferencesController.IsMarginAnalysis)
                {
                    if (ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                    {
                        this.CallMarginAnalysis();
                    }
                }

                // Unlike OrderFormLoad, only the instrument prefix is tested here, not the
                // exchange.
                if (this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR"))
                {
                    CommonUtility.isSpread = true;
                }
                else
                {
                    CommonUtility.isSpread = false;
                }

                // An empty contract clears the range labels, so a previous contract's limits are
                // not shown.
                if (string.IsNullOrEmpty(this.dfc))
                {
                    this.lbldpr.Text = "";
                    this.lblDayHighLow.Text = "";
                }

                // Data coming from the EXCEL sender always opens detached from the main form.
                if (sender.Equals("EXCEL"))
                {
                    // A form opened with data from the "EXCEL" sender is detached and gets the
                    // prefix, whatever its Above All state.
                    this.MdiParent = null;
                    if (!this.Text.StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text;
                    }
                }
                else
                {
                    // Otherwise placement follows Above All: floating when it is set, inside the
                    // main window when it is not.
                    if (this.AboveAll)
                    {
                        this.MdiParent = null;
                    }
                    else
                    {
                        this.MdiParent = MainFormController._mainForm;
                    }
                }

                // An empty symbol box also clears the range labels, even when dfc is set.
                if (string.IsNullOrEmpty(this.txtComOrderSymbol.Text.Trim()))
                {
                    this.lbldpr.Text = "";
                    this.lblDayHighLow.Text = "";
                }

                if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || this.toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    this.btnMarginReq.Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a '|' separated tick string with at least 7 parts. Parts 3 and 2 form the DPR
        /// range, and parts 4 and 5 form the day high and low. The call is marshalled to the UI
        /// thread.
        /// </summary>
        private void SetDPROHLC(string tickDetails)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // The string delegate shared with the margin display matches this signature,
                    // so it is reused for marshalling.
                    delMarginAnalysisDisplay DelAddFund = new delMarginAnalysisDisplay(this.SetDPROHLC);
                    // Invoke blocks the calling thread until the UI thread has updated the labels.
                    this.Invoke(DelAddFund, new object[] { tickDetails });
                }
                else
                {
                    string[] tickFields = tickDetails.Split('|');
                    if (tickFields.Length >= 7)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[2])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[3])))
                        {
                            // For example, fields 2 and 3 of "a|b|10|5|12|4|c" give " [ DPR : 5 ~
                            // 10 ]". The DPR label keeps its old text when either field is empty.
                            this.lbldpr.Text = " [ DPR : " + Convert.ToString(tickFields[3]) + " ~ " + Convert.ToString(tickFields[2]) + " ]";
                        }

                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[4])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[5])))
                        {
                            this.lblDayHighLow.Text = "Day High: " + Convert.ToString(tickFields[4]) + " Low: " + Convert.ToString(tickFields[5]);
                        }
                        else
                        {
                            this.lblDayHighLow.Text = "";
                        }
                    }
                }
            }
            catch
            {
            }
        }

       #region IWorkspace Members

        /// <summary>
        /// Saves the form state. LoadWorkspaceDetails reads the same keys back, so a renamed key is
        /// silently skipped on restore.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // Values are stored boxed. LoadWorkspaceDetails casts them back, so each key's stored
            // type must stay as written here.
            return new Hashtable 
            { 
                { "IsSell", this.isSell }, 
                { "TitleBar", this.TitleBar }, 
                { "LabelOn", this.IsLabelOn }, 
                { "StatusBar", this.IsStatusBarEnable }, 
                {"Action",this._action}, 
                {"BuyOrSell",this._buyOrSell}, 
                {"CurrentSize",this.Size} ,
                {"Top",this.Top},
                {"Left",this.Left}
            };
        }

        /// <summary>
        /// Restores the saved state, creates the view and shows the form. _isLoadIngFromWorkSpace
        /// stops OrderFormLoad from creating the view a second time.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The MDI parent is set from the caller's main form before the form is shown.
            this.MdiParent = mainFormInstance;
            // The flag is set first, so OrderFormLoad sees it when Show raises Load at the end.
            this._isLoadIngFromWorkSpace = true;
            if (wspTable.ContainsKey("TitleBar"))
            {
                // Each value is cast straight to its saved type. A value of another type throws,
                // and this method has no catch.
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
                this._action = (EltaDor.Utility.Enums.Action)wspTable["Action"];
            }

            if (wspTable.ContainsKey("BuyOrSell"))
            {
                this._buyOrSell = (BuyOrSellType)wspTable["BuyOrSell"];
            }

            if (wspTable.ContainsKey("CurrentSize"))
            {
                // Size is restored as a struct. Top and Left below go through Convert.ToInt32.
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

            // The view is created before Show, because Show raises Load and OrderFormLoad binds
            // controls to this view. No trading data is passed, since _data is null here.
            this.IntializeView();
            this.Show();
        }
       #endregion
        /// <summary>
        /// For GTD, choosing an expiry copies that date into the picker and into both the expiry
        /// and exp-time fields. Any expiry change triggers a full quote fetch.
        /// </summary>
        private void cboComOrderExpiryDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cboComOrderExpiryDate.SelectedItem != null)
            {
                if (this.cboComOrderValidity.SelectedItem != null)
                {
                    // SelectedItem is compared as an object, so the match works only when the list
                    // items are strings.
                    if (this.cboComOrderValidity.SelectedItem.Equals("GTD"))
                    {
                        // The selected expiry is parsed with DateTime.Parse under the current
                        // culture and shown in the picker.
                        this.dtpComOrderDateOrDay.Value = DateTime.Parse(this.cboComOrderExpiryDate.SelectedItem.ToString());
                        this._orderEntryView.SetValue(TradingObject.FieldsConstants.ExpiryDate, this.cboComOrderExpiryDate.Text.ToString());
                        // The expiry text is written into both the ExpiryDate and OrderExp_Time
                        // fields, so the order's validity date matches the contract expiry.
                        this._orderEntryView.SetValue(TradingObject.FieldsConstants.OrderExp_Time, this.cboComOrderExpiryDate.Text.ToString());
                    }
                }
            }

            // Any expiry commit, GTD or not, schedules a full quote fetch for the changed
            // contract.
            lock (this._lockTimerInterval) { this.tmr.Interval = 1; }
        }

        private void cboComOrderValidity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cboComOrderExpiryDate.SelectedItem != null)
            {
                if (this.cboComOrderValidity.SelectedItem != null)
                {
                    // The counter is reset only when an expiry is selected as well. Choosing GTD
                    // or VTD with no expiry leaves it unchanged.
                    if (this.cboComOrderValidity.SelectedItem.Equals("GTD") || this.cboComOrderValidity.SelectedItem.Equals("VTD"))
                    {
                        this.GTD_count = 0;
                    }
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
        /// Spread instruments cannot use the SL category, so it is reset to the first item.
        /// </summary>
        private void txtComOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            // Leaving the instrument box resets the shared spread flag from the typed prefix
            // alone.
            if (this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR"))
            {
                CommonUtility.isSpread = true;

                if (this.cboCategory.SelectedItem.ToString().ToUpper().Equals("SL") && this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR"))
                {
                    // A spread with "SL" selected falls back to the first category in the list.
                    this.cboCategory.SelectedIndex = 0;
                }
            }
            else
            {
                CommonUtility.isSpread = false;
            }
        }

        private void cboComOrderType_Leave(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// For NSEL, the validity list depends on whether the category is SL.
        /// </summary>
        private void cboCategory_Leave(object sender, EventArgs e)
        {
            try
            {
                // The NSEL validity list depends on the category. The other exchanges keep the
                // bound "PRODUCTTTYPES" list.
                if (this.cboComOrderExchange.Text.Equals("NSEL"))
                {
                    if (this.cboCategory.Text.Equals("SL"))
                    {
                        this._orderEntryView.SetNSELControls(TradingObject.FieldsConstants.OrderValidity, this.cboComOrderValidity, "NSEL_PRODUCTTTYPES");
                    }
                    else
                    {
                        this._orderEntryView.SetNSELControls(TradingObject.FieldsConstants.OrderValidity, this.cboComOrderValidity, "PRODUCTTTYPES");
                    }

                    this._orderEntryView.SetValue(TradingObject.FieldsConstants.OrderValidity, this.cboCategory.Text);
                    // Refresh repaints the bound controls after the list swap and the value
                    // update.
                    this._orderEntryView.Refresh();
                }

                if (this.txtComOrderInstrumentName.Text.ToUpper().StartsWith("SPR"))
                {
                    if (this.cboCategory.SelectedItem.ToString().ToUpper().Equals("SL"))
                    {
                        // The spread rule from the instrument box's Leave is applied again here,
                        // in case the category changed afterwards.
                        this.cboCategory.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

       private void cboComOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
       {
        }

       /// <summary>
       /// Reactivation clears the close flag, reloads the suggestions, and starts the quote timer
       /// with Interval 1 so the first tick asks for the limits and day range.
       /// </summary>
       private void CommodityOrderEntryForm_Activated(object sender, EventArgs e)
       {
           try
           {
               // Reactivation marks the form as open again after an Escape hide.
               ConfigurationService.isCloseForm = false;
               if (PreferencesController.IsSmartSearchOn && this._orderEntryView != null)
               {
                   if (!PreferencesController.IsStopAutoSuggestionForClientSearch)
                   {
                       // Client suggestions reload on every activation, unless the stop-suggestion
                       // preference is set.
                       this.LoadAutoCompleteForClient();
                   }

                   // Symbol suggestions are loaded only for a new order in add mode. Null data
                   // skips this step.
                   if (this._data != null && ((TradingObject[])this._data)[0].GetValue(TradingObject.FieldsConstants.OrderStatus).ToString().Equals("New Order") && this._action.Equals(EltaDor.Utility.Enums.Action.AddOrder))
                   {
                       // The symbol list depends on the exchange and instrument currently shown.
                       this._orderEntryView.SetAutoCompleteForSymbol(TradingObject.FieldsConstants.Symbol, this.cboComOrderExchange.Text.Trim(), this.txtComOrderInstrumentName.Text.Trim());
                   }
               }

               // The timer starts only after login is complete and only if it is not already
               // running, so repeated activations do not restart a running fetch cycle.
               if (!ConfigurationService._logintime && !this.tmr.Enabled)
               {
                   lock (this._lockTimerInterval) { this.tmr.Interval = 1; }
                   this.tmr.Start();
               }
           }
           catch
           {
           }
       }

      /// <summary>
      /// Runs on a thread-pool thread. Interval 1 marks the first fetch, which adds circuit limits,
      /// high, low and close to the bid or ask and LTP. After any tick the interval becomes 500000
      /// ms (about 8.3 minutes), so later refreshes depend on handlers setting Interval 1 again.
      /// </summary>
      private void GetLTPInfofromServiceServer_Timer(object sender, ElapsedEventArgs e)
        {
            try
            {
                // isInit is decided inside the lock, so a handler's request for a full fetch is
                // seen or kept for the next tick, never lost.
                bool isInit = false;

                lock (this._lockTimerInterval)
                {
                    // Interval is a double, and only an exact 1 marks a first fetch. The 60 set by
                    // the symbol Leave handler does not.
                    if (this.tmr.Interval.Equals(1))
                    {
                        isInit = true;
                    }

                    // Every tick resets the interval, even one that finds no scrip code and
                    // returns without fetching.
                    this.tmr.Interval = 500000;
                }
                string reqColumns;

                // Without a scrip code there is nothing to quote, so the tick does nothing else.
                if (!string.IsNullOrEmpty(this._orderEntryView.GetValue(TradingObject.FieldsConstants.ScripCode).ToString()))
                {
                    // A sell shows the bid and a buy shows the offer, because that is the side
                    // that would fill it.
                    if (this._buyOrSell.ToString().ToUpper().Equals("SELL"))
                    {
                        reqColumns = "BidPrice,ltp";
                    }
                    else
                    {
                        reqColumns = "OfferPrice,ltp";
                    }

                    if (isInit)
                    {
                        // The full fetch asks for seven columns in total. SetUrlDetail tells the
                        // two reply shapes apart by that count.
                        reqColumns = reqColumns + ",UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close";
                    }

                    // For example, exchange MCX, scrip 1234 and a sell give
                    // "Tickers=MCX.1234&Columns=BidPrice,ltp".
                    string strGTD = "Tickers=" + this._orderEntryView.GetValue(TradingObject.FieldsConstants.Exchange).ToString() + "."
              + this._orderEntryView.GetValue(TradingObject.FieldsConstants.ScripCode).ToString()
              + "&Columns=" + reqColumns;
                    JavaScriptSerializer SerializeObj = new JavaScriptSerializer();
                    // The quote service path is appended to the configured API server address.
                    string GTD_URl = EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + strGTD;
                    EltaDor.Framework.Services.WebRequestProcessor webPro = new EltaDor.Framework.Services.WebRequestProcessor(GTD_URl);
                    string urldata = webPro.GetResponse();
                    // The outer reply is read as string-to-string pairs. Its "data" value is a
                    // JSON string parsed again below.
                    Dictionary<string, string> tikData = SerializeObj.Deserialize<Dictionary<string, string>>(urldata);

                    if (tikData != null)
                    {
                        // The response's "data" entry is itself a JSON array. Only its first quote
                        // is used.
                        List<Dictionary<string, string>> tDict = SerializeObj.Deserialize<List<Dictionary<string, string>>>(tikData["data"].ToString());
                        if (tDict != null)
                        {
                            if (tDict.Count > 0)
                            {
                                // SetUrlDetail is called from this pool thread. It marshals itself
                                // onto the UI thread.
                                this.SetUrlDetail(tDict[0]);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marshalled with BeginInvoke because it is reached from the timer thread. Key counts tell
        /// the two request shapes apart: the first fetch returns 7 columns and later fetches return
        /// 2. So both the range labels and the price prefill run only on a first fetch.
        /// </summary>
        private void SetUrlDetail(Dictionary<string, string> tickDetails)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    GetServerUrlDetails urlS = new GetServerUrlDetails(this.SetUrlDetail);
                    // BeginInvoke returns at once, so the timer thread does not wait for the UI
                    // thread.
                    this.BeginInvoke(urlS, new object[] { tickDetails });
                }
                else
                {             

                    if (tickDetails.Count > 6)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(tickDetails["LOWERCKTLIMIT"])) && !string.IsNullOrEmpty(Convert.ToString(tickDetails["UPPERCKTLIMIT"])))
                        {
                            // For example, limits 95 and 105 with close 100 give " [ DPR : 95 ~
                            // 105 ] Close: 100".
                            this.lbldpr.Text = " [ DPR : " + tickDetails["LOWERCKTLIMIT"].ToString() + " ~ " + tickDetails["UPPERCKTLIMIT"].ToString() + " ] Close: " + tickDetails["Close"].ToString();
                        }

                        if (!string.IsNullOrEmpty(Convert.ToString(tickDetails["High"])) && !string.IsNullOrEmpty(Convert.ToString(tickDetails["Low"])))
                        {
                            // Empty high or low clears the day-range label, so stale values are
                            // not left showing.
                            this.lblDayHighLow.Text = "Day High: " + tickDetails["High"] + " Low: " + tickDetails["Low"];
                        }
                        else
                        {
                            this.lblDayHighLow.Text = "";
                        }
                    }

                    if (tickDetails.Count > 5)
                    {
                        // The price is prefilled from the market side only for an LO order with
                        // Action "ADDORDER", and only while the price is empty or zero.
                        if (this.cboCategory.Text.Equals("LO") && this.Action.Equals("ADDORDER"))
                        {
                            // "0", "0.00" and "0.0000" count as an empty price. Any other value
                            // the user typed is kept.
                            if (string.IsNullOrEmpty(this.txtComOrderPrice.Text) || this.txtComOrderPrice.Text.Equals("0.00") || this.txtComOrderPrice.Text.Equals("0") || this.txtComOrderPrice.Text.Equals("0.0000"))
                            {
                                this.txtComOrderPrice.Text = this._buyOrSell.ToString().ToUpper().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString();
                                // The box gets the side's price as the service returned it, and
                                // the view gets it formatted to two decimals. For example, "101.5"
                                // is stored as "101.50".
                                this._orderEntryView.SetkeyValuetradingObject(TradingObject.FieldsConstants.OrderPrice, string.Format("{0:F2}", Convert.ToDouble(this._buyOrSell.ToString().ToUpper().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString())));
                            }
                        }
                    }

                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the previously added price filter before adding the new one, so repeated visits
        /// do not stack handlers. The choice again follows the exchange in _data, not the combo
        /// box.
        /// </summary>
        private void cboComOrderExchange_Leave(object sender, EventArgs e)
        {
            try
            {
                // Nothing changes when the exchange box is left empty.
                if (!string.IsNullOrEmpty(this.cboComOrderExchange.Text))
                {
                    string exchangeData = string.Empty;
                    if (this._data != null)
                    {
                        exchangeData = (string)((TradingObject[])this._data)[0].Data[TradingObject.FieldsConstants.Exchange];
                    }

                    // Each delegate in kp's invocation list is removed from the price box, so the
                    // previous filter is detached before another is added.
                    if (kp != null)
                    {
                        foreach (Delegate d in kp.GetInvocationList())
                        {
                            KeyPressEventHandler evt = (KeyPressEventHandler)d;
                            this.txtComOrderPrice.KeyPress -= evt;
                        }
                    }

                    if (exchangeData.Equals("MCXSX"))
                    {
                        kp = null;
                        kp = EltaDor.UI.Utility.CommonUtility.DerPriceTextBox_KeyPress;
                    }
                    else
                    {
                        kp = null;
                        // After this handler runs, exchanges other than MCXSX get the general
                        // price filter rather than the commodity filter chosen at registration.
                        kp = EltaDor.UI.Utility.CommonUtility.PriceTextBox_KeyPress;
                    }

                    // The new filter is stored in kp as well as attached, so the next leave can
                    // remove it.
                    this.txtComOrderPrice.KeyPress += kp;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After the disclosed lot, moving forward skips ahead to validity or trading account,
        /// according to the retain-last-client and skip-trading-account preferences for the current
        /// exchange. Shift+Tab is left alone.
        /// </summary>
        private void txtComOrderDisLot_Leave(object sender, EventArgs e)
        {
            // Holding Shift means moving backward, so the forward skips below apply only without
            // it.
            if (!Control.ModifierKeys.Equals(System.Windows.Forms.Keys.Shift))
            {              
                // The outer test is true when the current exchange has its skip-client preference
                // on. The branches inside then also need the retain-last-client preference and a
                // filled client box.
                if ((this.cboComOrderExchange.Text.ToUpper().Equals("MCX") && PreferencesController.IsSkipClientforRetainlastClient_ForMCX) || (this.cboComOrderExchange.Text.ToUpper().Equals("NCDEX") && PreferencesController.IsSkipClientforRetainlastClient_ForNCDEX) || (this.cboComOrderExchange.Text.ToUpper().Equals("COMNSE") && PreferencesController.IsSkipClientforRetainlastClient_ForCOMNSE) || this.cboComOrderExchange.Text.ToUpper().Equals("COMBSE") && PreferencesController.IsSkipClientforRetainlastClient_ForCOMBSE)
                {                   
                    if (PreferencesController.IsRetainLastClientID_ForMCX && this.cboComOrderExchange.Text.Equals("MCX") && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text))
                    {
                        if (PreferencesController.IsSkipTradingAcc_ForMCX)
                        {                          
                            // With the trading account skipped too, focus goes straight to
                            // validity. Otherwise it stops at the trading account.
                            this.cboComOrderValidity.Focus();
                        }
                        else
                        {                         
                            this.cboComOrderProductType.Focus();
                        }
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForNCDEX && this.cboComOrderExchange.Text.Equals("NCDEX") && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text))
                    {
                        if (PreferencesController.IsSkipTradingAcc_ForNCDEX)
                        {
                            this.cboComOrderValidity.Focus();
                        }
                        else
                        {
                            this.cboComOrderProductType.Focus();
                        }
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForCOMNSE && this.cboComOrderExchange.Text.Equals("COMNSE") && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text))
                    {
                        if (PreferencesController.IsSkipTradingAcc_ForCOMNSE)
                        {
                            this.cboComOrderValidity.Focus();
                        }
                        else
                        {
                            this.cboComOrderProductType.Focus();
                        }
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForCOMBSE && this.cboComOrderExchange.Text.Equals("COMBSE") && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text))
                    {
                        if (PreferencesController.IsSkipTradingAcc_ForCOMBSE)
                        {
                            this.cboComOrderValidity.Focus();
                        }
                        else
                        {
                            this.cboComOrderProductType.Focus();
                        }
                    }
                }
                else
                {
                    // Without skip-client, only the skip-trading-account preference and a filled
                    // client box move focus to validity. Otherwise normal tab order applies.
                    if (this.cboComOrderExchange.Text.ToUpper().Equals("MCX") && PreferencesController.IsSkipTradingAcc_ForMCX && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text))
                    {                      
                        this.cboComOrderValidity.Focus();
                    }
                    else if (this.cboComOrderExchange.Text.ToUpper().Equals("NCDEX") && PreferencesController.IsSkipTradingAcc_ForNCDEX && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text))
                    {                    
                        this.cboComOrderValidity.Focus();
                    }
                    else if (this.cboComOrderExchange.Text.ToUpper().Equals("COMNSE") && PreferencesController.IsSkipTradingAcc_ForCOMNSE && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text))
                    {                     
                        this.cboComOrderValidity.Focus();
                    }
                    else if (this.cboComOrderExchange.Text.ToUpper().Equals("COMBSE") && PreferencesController.IsSkipTradingAcc_ForCOMBSE && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text))
                    {                      
                        this.cboComOrderValidity.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Unchecking profit price clears both the box and the view's market protection price, so
        /// no old value is sent.
        /// </summary>
        private void chkProfitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to CheckedChanged in the designer, so this also runs when code changes the
                // box, as the square-off branch of the view callback does.
                if (this.chkProfitPrice.Checked)
                {
                    this.txtMpLoPrice.Enabled = true;
                    this.lblMpLoPrice.Enabled = true;
                    // TradingObject.MLPrice is static and follows this checkbox.
                    TradingObject.MLPrice = true;
                }
                else
                {
                    this.txtMpLoPrice.Text = string.Empty;
                    this.txtMpLoPrice.Enabled = false;
                    this.lblMpLoPrice.Enabled = false;
                    TradingObject.MLPrice = false;
                    // The view's MarketProtectionPrice is cleared as well as the box, so an
                    // unchecked box sends no price.
                    this._orderEntryView.SetValue(TradingObject.FieldsConstants.MarketProtectionPrice, string.Empty);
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
                // Escape in the client box closes the form, like the symbol box.
                this.Close();
            }
        }

        private void cboComOrderProductType_Leave(object sender, EventArgs e)
        {
            try
            {                
                if (PreferencesController.IsMarginAnalysis)
                {
                    // With the preference on, margin analysis runs on every leave of the trading
                    // account, even for the same client.
                    this.CallMarginAnalysis();
                }

                // For MPT, an empty or zero trigger price sends focus back to the trigger box.
                if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.TriggerPrice).ToString().Equals(string.Empty) || Convert.ToDouble(this._orderEntryView.GetValue(TradingObject.FieldsConstants.TriggerPrice).ToString()).Equals(0d))
                {
                    // A zero or empty trigger price matters only for MPT. Other varieties continue
                    // in normal tab order.
                    if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderVariety).ToString().ToUpper().Equals("MPT"))
                    {
                        this.txtComOrderTrigPrice.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks for margin only when contract, a lot count above 0, client, price and trading
        /// account are all present. Otherwise the status line and the cached client are cleared.
        /// Square-off and conversion orders are never analysed.
        /// </summary>
        private void CallMarginAnalysis()
        {
            try
            {
                // Square-off and conversion orders leave the status line alone.
                if (!this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") && !this.toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    // The lot text is converted with Convert.ToInt32. Non-integer text throws into
                    // the catch, which leaves the status line and _client as they were.
                    if (!string.IsNullOrEmpty(this._orderEntryView.GetValue(TradingObject.FieldsConstants.Dfc).ToString()) && !string.IsNullOrEmpty(this.txtComOrderTotalLot.Text) && Convert.ToInt32(this.txtComOrderTotalLot.Text) > 0 && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text) && !string.IsNullOrEmpty(this.txtComOrderPrice.Text) && !string.IsNullOrEmpty(this.cboComOrderProductType.Text))
                    {
                        // _client is updated before the request, so the view callback will not ask
                        // again for this client.
                        this._client = this.txtComOrderClientCode.Text.Trim();
                        string tradingAccount = this.cboComOrderProductType.Text.Trim();
                        string exchange = this.cboComOrderExchange.Text.Trim();
                        string Qty = this.txtComOrderTotalLot.Text.Trim();
                        string price = this.txtComOrderPrice.Text.Trim();
                        string trigprice = this.txtComOrderTrigPrice.Text;
                        delMarginAnalysis DelAddFund = new delMarginAnalysis(this.MarginAnalysis);
                        // Invoking the delegate is a plain call on the current thread, so
                        // MarginAnalysis finishes before this method returns.
                        DelAddFund.Invoke(this._client, tradingAccount, exchange, Qty, price, trigprice, false);
                    }
                    else
                    {
                        this.toolStripOrderStatusLabel.Text = "";
                        this._client = string.Empty;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds and posts the margin computation request. AddModifyFlag is 0 for ADDORDER, 1 for
        /// CONFIRM and 2 for any other action. The lock keeps two requests from resetting
        /// _marginReqUrlData at the same time. A button-triggered call pops up the result, and any
        /// other call writes it to the status line.
        /// </summary>
        private void MarginAnalysis(string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick)
        {
            try
            {
                lock (this._lockMarginReq)
                {
                    // The cache is emptied at the start of every request under the lock.
                    this._marginReqUrlData = "";
                    string ScripCode = this._orderEntryView.GetValue(TradingObject.FieldsConstants.Dfc).ToString();
                    // The product type is read by its numeric field id.
                    string ProductType = this._orderEntryView.GetValue(620).ToString();
                    // The buy/sell indicator is "S" or "B", as set by the radio handler.
                    string BuySell = this._orderEntryView.GetValue(TradingObject.FieldsConstants.BS_Indicator).ToString();
                    string DeliveryFlag = this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderVariety).ToString();
                    int AddModifyFlag = 0;
                    // For example, AddOrder gives 0, CONFIRM gives 1 and a modify action gives 2.
                    // The comparison uses the enum's name in upper case.
                    if (this._action.ToString().ToUpper().Equals("ADDORDER"))
                    {
                        AddModifyFlag = 0;
                    }
                    else if (this._action.ToString().ToUpper().Equals("CONFIRM"))
                    {
                        AddModifyFlag = 1;
                    }
                    else
                    {
                        AddModifyFlag = 2;
                    }

                    string urldata = string.Empty;
                    Dictionary<string, string> data = new Dictionary<string, string>();

                    data.Add("ClientCode", ClientCode);
                    data.Add("Source", EltaDorApplication.DealerInfo.Source);
                    data.Add("TradingAccount", TradingAccount);
                    data.Add("Exchange", Exchange);
                    data.Add("Scrip", ScripCode);
                    data.Add("BuySellIndicator", BuySell);
                    data.Add("Quantity", Qty);
                    data.Add("Price", price);
                    // An empty trigger price is sent as "0".
                    data.Add("TriggerPrice", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                    data.Add("ProductType", ProductType);
                    // A new order has no id yet, so "0" is sent.
                    data.Add("OrderId", string.IsNullOrEmpty(this._orderid) ? "0" : this._orderid);
                    data.Add("AddModifyFlag", Convert.ToString(AddModifyFlag));
                    data.Add("DeliveryFlag", DeliveryFlag);

                    JavaScriptSerializer SerializeObj = new JavaScriptSerializer();
                    // The dictionary is serialized as a flat JSON object whose keys are the names
                    // above.
                    string jsonData = SerializeObj.Serialize(data);

                    string RestURl = "/TradingAPI/Services.ProcessRequest";
                    // The request is a POST to the trading API path, carrying the
                    // "GetMarginComputation" and "Order" arguments with the JSON body.
                    WebRequestProcessor webPro = new WebRequestProcessor(RestURl, "POST", jsonData, "GetMarginComputation", "Order");
                    Dictionary<string, object> jsonResponse = webPro.FetchedData;

                    if (jsonResponse != null)
                    {
                        // Only ErrorCode 0 yields text. Any other code leaves urldata empty.
                        int nErrorCode = Convert.ToInt32(jsonResponse["ErrorCode"].ToString());
                        if (nErrorCode.Equals(0))
                        {
                            urldata = jsonResponse["CustomMessage"].ToString();                            
                        }
                    }

                    // A button-triggered call with an empty reply shows nothing.
                    if (frmButtonClick)
                    {
                        if (!string.IsNullOrEmpty(urldata))
                        {
                            this.MarginAnalysisPopUp(urldata);
                        }
                    }
                    else
                    {
                        // An empty reply matches neither prefix in MarginAnalysisDisplay, so the
                        // status line is left as it is.
                        this.MarginAnalysisDisplay(urldata);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// "0|" replies show field 6, and replies starting with "-" show field 1. Marshalled to the
        /// UI thread.
        /// </summary>
        private void MarginAnalysisPopUp(string urldata)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay DelAddFund = new delMarginAnalysisDisplay(this.MarginAnalysisPopUp);
                    // Invoke marshals onto the UI thread before any message box is shown.
                    this.Invoke(DelAddFund, new object[] { urldata });
                }
                else
                {
                    // For example, "0|a|b|c|d|e|Margin ok" shows "Margin ok". A "0|" reply with
                    // fewer than seven fields shows nothing.
                    if (urldata.StartsWith("0|"))
                    {
                        if (urldata.Split('|').Length > 6)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                            {
                                if (CommonUtility.ShowMessage(urldata.Split('|')[6]) == System.Windows.Forms.DialogResult.OK)
                                {
                                    // Focus returns to submit only after the user acknowledges
                                    // with OK.
                                    this.btnSubmitComOrder.Focus();
                                }
                            }
                        }
                    }
                    else if (urldata.StartsWith("-"))
                    {
                        // For example, "-1|Client blocked" shows "Client blocked".
                        if (urldata.Split('|').Length > 1)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                            {
                                if (CommonUtility.ShowMessage(urldata.Split('|')[1]) == System.Windows.Forms.DialogResult.OK)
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

        /// <summary>
        /// Shortens the field labels in the reply, joins the "\r\r" separated lines with " | ", and
        /// drops everything from "Transaction Charges" onward. It then colours each amount in the
        /// rich text box by its sign.
        /// </summary>
        private void MarginAnalysisDisplay(string urldata)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay DelAddFund = new delMarginAnalysisDisplay(this.MarginAnalysisDisplay);
                    this.Invoke(DelAddFund, new object[] { urldata });
                }
                else
                {
                    // Only "0|" replies with a non-empty field 6 reach the summary and colouring
                    // below.
                    if (urldata.StartsWith("0|"))
                    {
                        if (urldata.Split('|').Length > 6)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                            {
                                if (urldata.Contains("Current Available Balance :"))
                                {
                                    // Each long label has two wordings, and each is shortened to
                                    // the same form, so the offsets further down see one label.
                                    urldata = urldata.Replace("Current Available Balance : ", "Bal.: ");
                                }
                                else
                                {
                                    urldata = urldata.Replace("Available Balance : ", "Bal.: ");
                                }

                                if (urldata.Contains("Projected Margin Requirement for this Order :"))
                                {
                                    urldata = urldata.Replace("Projected Margin Requirement for this Order : ", "Ord Margin: ");
                                }
                                else
                                {
                                    urldata = urldata.Replace("Order Margin : ", "Ord Margin: ");
                                }

                                if (urldata.Contains("Tentative Post execution"))
                                {
                                    urldata = urldata.Replace("Tentative Post execution the Available Balance Would be : ", "Tentative Bal.: ");
                                    urldata = urldata.Replace("Tentative Post Execution Available Balance Would be : ", "Tentative Bal.: ");
                                }
                                else
                                {
                                    urldata = urldata.Replace("Tentative Balance : ", "Tentative Bal.: ");
                                }

                                // The brokerage and GST labels are shortened whichever wording is
                                // present.
                                urldata = urldata.Replace("Order Brokerage : ", "Ord Bkg: ");
                                urldata = urldata.Replace("Order Bkg GST : ", "Order GST: ");

                                this.toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                                // The label replacements above run on the whole reply. Only field
                                // 6 is then kept, with "\r\r" line breaks joined as " | ".
                                urldata = urldata.Split('|')[6].Replace("\r\r", " | ").ToString();
                                // For example, "Bal.: 500 | Ord Margin: 120 | Tentative Bal.: 380
                                // | Transaction Charges: 5" is cut to the text before "|
                                // Transaction Charges".
                                this.toolStripOrderStatusLabel.Text = urldata.Split(new string[] { "| Transaction Charges" }, StringSplitOptions.None)[0];                               

                                if (urldata.Contains("Ord Margin:") && !this.toolStripOrderStatusLabel.Text.Equals(string.Empty))
                                {
                                    // The offsets are the label lengths: "Bal.: " is 6, "Ord
                                    // Margin: " is 12, "Tentative Bal.: " is 16, "Insufficient
                                    // Fund: " is 19 and "Ord Bkg: " is 9. Each amount runs to the
                                    // next "| " label. A positive balance is blue and a
                                    // non-positive one is red. For the margin it is the reverse.
                                    int nStart = this.toolStripOrderStatusLabel.Text.IndexOf("Bal.: ") + 6;
                                    // IndexOf finds the first "Bal.: ", so the balance label must
                                    // come before "Tentative Bal.: " in the text.
                                    string strTemp = this.toolStripOrderStatusLabel.Text.Substring(nStart, this.toolStripOrderStatusLabel.Text.IndexOf("| Ord") - nStart);

                                    // RichTextBox selection plus SelectionColor colours only the
                                    // selected amount and leaves the rest of the line in the form
                                    // colour.
                                    this.toolStripOrderStatusLabel.Select(nStart, strTemp.Length);

                                    if (Convert.ToDouble(strTemp) > 0)
                                    {
                                        this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(strTemp) <= 0)
                                    {
                                        this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }

                                    nStart = this.toolStripOrderStatusLabel.Text.IndexOf("Ord Margin: ") + 12;
                                    // The margin amount runs from its label to "| Tentative Bal.".
                                    strTemp = this.toolStripOrderStatusLabel.Text.Substring(nStart, this.toolStripOrderStatusLabel.Text.IndexOf("| Tentative Bal.") - nStart);

                                    this.toolStripOrderStatusLabel.Select(nStart, strTemp.Length);

                                    if (Convert.ToDouble(strTemp) > 0)
                                    {
                                        this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    else if (Convert.ToDouble(strTemp) <= 0)
                                    {
                                        this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);

                                    }

                                    nStart = this.toolStripOrderStatusLabel.Text.IndexOf("Tentative Bal.: ") +16;
                                    if (this.toolStripOrderStatusLabel.Text.Contains("Ord Bkg"))
                                    {                                        
                                        // With brokerage present, the tentative amount ends at the
                                        // last "| Ord Bkg". Otherwise it runs to the end of the
                                        // text.
                                        strTemp = this.toolStripOrderStatusLabel.Text.Substring(nStart, this.toolStripOrderStatusLabel.Text.LastIndexOf("| Ord Bkg") - nStart);
                                    }
                                    else
                                    {                                        
                                        strTemp = this.toolStripOrderStatusLabel.Text.Substring(nStart, this.toolStripOrderStatusLabel.Text.Length - nStart);
                                    }

                                    // A negative tentative balance is relabelled "Insufficient
                                    // Fund". The start offset is recomputed because the label
                                    // length changes.
                                    if (Convert.ToDouble(strTemp) < 0)
                                    {
                                        // The 16-character "Tentative Bal.: " label is selected
                                        // and replaced with the 19-character "Insufficient Fund:
                                        // ", which moves the amount 3 characters to the right.
                                        this.toolStripOrderStatusLabel.Select(nStart - 16, 16);
                                        this.toolStripOrderStatusLabel.SelectedText = "Insufficient Fund: ";
                                        nStart = this.toolStripOrderStatusLabel.Text.IndexOf("Insufficient Fund: ") + 19;
                                    }

                                    // strTemp was taken before the replacement, so its length
                                    // still matches the moved amount.
                                    this.toolStripOrderStatusLabel.Select(nStart, strTemp.Length);

                                    if (Convert.ToDouble(strTemp) >= 0)
                                    {
                                        this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(strTemp) < 0)
                                    {
                                        this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }

                                    if (this.toolStripOrderStatusLabel.Text.Contains("Ord Bkg"))
                                    {
                                        // The brokerage amount runs to the end of the text.
                                        nStart = this.toolStripOrderStatusLabel.Text.IndexOf("Ord Bkg: ") + 9;
                                        strTemp = this.toolStripOrderStatusLabel.Text.Substring(nStart, this.toolStripOrderStatusLabel.Text.Length - nStart);
                                        this.toolStripOrderStatusLabel.Select(nStart, strTemp.Length);

                                        if (Convert.ToDouble(strTemp) > 0)
                                        {
                                            this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                        }
                                        else if (Convert.ToDouble(strTemp) <= 0)
                                        {
                                            this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                        }
                                    }

                                    if (this.toolStripOrderStatusLabel.Text.Contains("Order GST"))
                                    {
                                        // "Order GST: " is 11 characters. The GST amount is also
                                        // read to the end of the text.
                                        nStart = this.toolStripOrderStatusLabel.Text.IndexOf("Order GST: ") + 11;
                                        strTemp = this.toolStripOrderStatusLabel.Text.Substring(nStart, this.toolStripOrderStatusLabel.Text.Length - nStart);
                                        this.toolStripOrderStatusLabel.Select(nStart, strTemp.Length);

                                        if (Convert.ToDouble(strTemp) > 0)
                                        {
                                            this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                        }
                                        else if (Convert.ToDouble(strTemp) <= 0)
                                        {
                                            this.toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (urldata.StartsWith("-"))
                    {      
                        if (urldata.Split('|').Length > 1)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                            {
                                this.toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                                // Error replies show field 1 with "\r\r" replaced by a space.
                                this.toolStripOrderStatusLabel.Text = urldata.Split('|')[1].Replace("\r\r", " ").ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Display failures are logged and the status line keeps whatever was written
                // before the failure.
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Validates the order, then shows the margin estimate. A cached reply is shown once and
        /// then cleared. Otherwise the analysis runs with the popup flag set.
        /// </summary>
        private void btnMarginReq_Click(object sender, EventArgs e)
        {
            try
            {
                // These statuses return before validation, so no rule message appears.
                if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || this.toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    return;
                }

                // Rules run before any margin request, so an invalid order shows the view's
                // message and not an estimate.
                if (!this._orderEntryView.RunRulesSuccessFully())
                {
                    return;
                }

                // An MPT order needs a non-zero trigger price before margin can be computed.
                if (string.IsNullOrEmpty(this._orderEntryView.GetValue(TradingObject.FieldsConstants.TriggerPrice).ToString()) || Convert.ToDouble(this._orderEntryView.GetValue(TradingObject.FieldsConstants.TriggerPrice).ToString()).Equals(0d))
                {
                    if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderVariety).ToString().Equals("MPT"))
                    {
                        CommonUtility.ShowMessage("Trigger Price can NOT be zero or blank for Margin Plus Order.");
                        return;
                    }
                }

                // The inputs are read from the boxes before either branch, though the cached
                // branch does not use them.
                string clientCode = this.txtComOrderClientCode.Text.Trim();
                string tradingAccount = this.cboComOrderProductType.Text.Trim();
                string exchange = this.cboComOrderExchange.Text.Trim();
                string Qty = this.txtComOrderTotalLot.Text.Trim();
                string price = this.txtComOrderPrice.Text.Trim();
                string trigprice = this.txtComOrderTrigPrice.Text;
                string urldata = string.Empty;

                // A cached reply is shown once without a new request and then cleared.
                if (!string.IsNullOrEmpty(this._marginReqUrlData))
                {
                    this.MarginAnalysisPopUp(this._marginReqUrlData);
                    this._marginReqUrlData = "";
                }
                else
                {
                    delMarginAnalysis DelAddFund = new delMarginAnalysis(this.MarginAnalysis);
                    // The popup flag routes the reply to a message box instead of the status line.
                    DelAddFund.Invoke(clientCode, tradingAccount, exchange, Qty, price, trigprice, true);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("btnMarginReq_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// When modifying from the net position screen, Shift+Tab out of the price goes to the lot
        /// box.
        /// </summary>
        private void txtComOrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // The action's name is compared with the name of the ModifyTradingObject command.
                if (this._action.ToString().Equals(Commands.ModifyTradingObject.ToString()))
                {
                    // The order screen value in the first trading object must be "NETPOSITION", in
                    // any case.
                    if (((TradingObject[])this._data)[0].GetValue(TradingObject.FieldsConstants.OrderScreen).ToString().ToUpper().Equals("NETPOSITION"))
                    {
                        if (Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
                        {
                            // The jump happens only while Shift is held, that is, while moving
                            // backward.
                            this.txtComOrderTotalLot.Focus();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void txtComOrderClientCode_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!Control.ModifierKeys.Equals(System.Windows.Forms.Keys.Shift))
                {                   
                    // For COMBSE the skip also needs a filled client box. The other three
                    // exchanges skip to validity without that check.
                    if ((this.cboComOrderExchange.Text.ToUpper().Equals("MCX") && PreferencesController.IsSkipTradingAcc_ForMCX) || (this.cboComOrderExchange.Text.ToUpper().Equals("NCDEX") && PreferencesController.IsSkipTradingAcc_ForNCDEX) || (this.cboComOrderExchange.Text.ToUpper().Equals("COMNSE") && PreferencesController.IsSkipTradingAcc_ForCOMNSE) || (this.cboComOrderExchange.Text.ToUpper().Equals("COMBSE") && PreferencesController.IsSkipTradingAcc_ForCOMBSE && !string.IsNullOrEmpty(this.txtComOrderClientCode.Text)))
                    {
                        this.cboComOrderValidity.Focus();
                    } 
                }

                // Runs after the focus jump so the report filters follow the client just entered.
                this.FetchAllDetail("Client");
            }
            catch
            {
            }
        }

        private void txtComOrderSymbol_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selecting all the text on entry lets typing replace the previous symbol.
                this.txtComOrderSymbol.SelectAll();
            }
            catch
            {
            }
        }

        private void CommodityOrderPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the panel background takes focus away from the box that had it, so that
            // box's Leave logic runs.
            this.Focus();
        }

        #region Advancing Stoploss Events
        /// <summary>
        /// Checking the box widens the form from 958 to 1093 to show the trailing panel. The arrow
        /// and sign follow the side: MPT sell trails down, MPT buy trails up, and the other
        /// varieties use the opposite direction.
        /// </summary>
        private void chkTrailingSL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.chkTrailingSL.Checked)
                {
                    // The panel is placed at x 940 with the form at 1093 wide, so it fits in the
                    // widened area.
                    this.grpTrailingSL.Location = new Point(940, 1);
                    this.Width = 1093;
                    this.grpTrailingSL.Visible = true;

                    if (this._orderEntryView.GetValue(TradingObject.FieldsConstants.OrderVariety).ToString().Equals("MPT"))
                    {
                        if (this._buyOrSell.ToString().Equals("SELL"))
                        {
                            // MPT sell gets a blue panel with a down arrow and minus. MPT buy gets
                            // a red panel with an up arrow and plus.
                            this.grpTrailingSL.BackColor = Color.FromArgb(150, 150, 250);
                            this.txtLTPChange.BackColor = System.Drawing.Color.Bisque;
                            this.txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                            this.lblLTPUPDown.Text = "v";
                            this.lblIndicator.Text = "-";
                        }
                        else
                        {
                            this.grpTrailingSL.BackColor = Color.FromArgb(250, 150, 150);
                            this.txtLTPChange.BackColor = System.Drawing.Color.LightCyan;
                            this.txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                            this.lblLTPUPDown.Text = "^";
                            this.lblIndicator.Text = "+";
                        }
                    }
                    else
                    {
                        // For other varieties the panel is transparent, and buy trails down while
                        // sell trails up.
                        this.grpTrailingSL.BackColor = Color.Transparent;
                        if (this._buyOrSell.ToString().Equals("BUY"))
                        {
                            this.lblLTPUPDown.Text = "v";
                            this.lblIndicator.Text = "-";
                            this.txtLTPChange.BackColor = System.Drawing.Color.Bisque;
                            this.txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                        }
                        else
                        {
                            this.lblLTPUPDown.Text = "^";
                            this.lblIndicator.Text = "+";
                            this.txtLTPChange.BackColor = System.Drawing.Color.LightCyan;
                            this.txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                        }
                    }
                }
                else
                {
                  // Unchecking hides the panel and restores the width of 958 used by the view
                  // callback.
                  this.grpTrailingSL.Visible = false;
                  this.Width = 958;
                }
            }
            catch
            {
            }
        }

        private void CommodityOrderEntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unchecking runs chkTrailingSL_CheckedChanged, which hides the panel and restores the
            // narrow width before the form closes.
            this.chkTrailingSL.Checked = false;
            this.chkTrailingSL.Visible = false;
            this.lblSmartStopLoss.Visible = false;
        }

        private void chkTrailingSL_Leave(object sender, EventArgs e)
        {
            // The yellow focus highlight from Enter is removed on leave.
            this.chkTrailingSL.BackColor = Color.Transparent;
            if (!Control.ModifierKeys.Equals(System.Windows.Forms.Keys.Shift))
            {
                // Forward movement goes into the trailing panel when the box is checked, and on to
                // Pro/Cli when it is not.
                if (this.chkTrailingSL.Checked)
                {
                    this.txtLTPChange.Focus();
                }
                else
                {
                    this.cboComOrderProCli.Focus();
                }
            }
        }

        private void chkTrailingSL_Enter(object sender, EventArgs e)
        {
            // The small checkbox is highlighted while it has focus.
            this.chkTrailingSL.BackColor = Color.Yellow;
        }
        #endregion

        /// <summary>
        /// A changed symbol schedules a quote fetch after 60 ms. This is not the first-fetch
        /// interval of 1, so circuit limits are not requested.
        /// </summary>
        private void txtComOrderSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtComOrderSymbol.Text))
                {
                    // Only a different symbol reschedules the fetch. Leaving with the same text
                    // does not.
                    if (!this.txtComOrderSymbol.Text.Equals(this.dfc))
                    {
                        this.dfc = this.txtComOrderSymbol.Text;
                        this.tmr.Interval = 60;
                    }
                }

                // FetchAllDetail runs on every leave. It returns early when the reduced symbol
                // equals the one already applied.
                this.FetchAllDetail("Symbol");
            }
            catch
            {
            }
        }

        private void cboComOrderStrikePrice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // A committed strike price schedules a full quote fetch for the changed contract.
                lock (this._lockTimerInterval) { this.tmr.Interval = 1; }
            }
            catch
            {
            }
        }

        private void cboComOrderOptionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // A committed option type also schedules a full fetch.
                lock (this._lockTimerInterval) { this.tmr.Interval = 1; }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Doubles single quotes so a value cannot end the quoted filter literal early. For
        /// example, O'NEIL becomes O''NEIL.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // A null value passes through as null, and values without quotes come back unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Pushes the client and symbol into the hosted reports. A symbol like "GOLD-…" keeps the
        /// part before '-', and "X~GOLD" keeps the part after '~'. Repeating the same symbol or
        /// client returns early, so the reports are not refiltered for a value already applied.
        /// </summary>
        private void FetchAllDetail(string callFrom)
        {
            try
            {
                if (callFrom.Equals("Symbol"))
                {
                    string symbol = string.Empty;
                    // '-' is tested before '~', so "X~GOLD-M" gives "X~GOLD", not "GOLD".
                    if (this.txtComOrderSymbol.Text.Contains("-"))
                    {
                        if (this.txtComOrderSymbol.Text.Split('-').Length > 1)
                        {
                            string[] arr = this.txtComOrderSymbol.Text.Split('-');
                            symbol = this.txtComOrderSymbol.Text.Split('-')[0];
                        }
                        else
                        {
                            symbol = this.txtComOrderSymbol.Text;
                        }
                    }
                    else if (this.txtComOrderSymbol.Text.Contains("~"))
                    {
                        if (this.txtComOrderSymbol.Text.Split('~').Length > 1)
                        {
                            string[] arr = this.txtComOrderSymbol.Text.Split('~');
                            symbol = this.txtComOrderSymbol.Text.Split('~')[1];
                        }
                        else
                        {
                            symbol = this.txtComOrderSymbol.Text;
                        }
                    }
                    else
                    {
                        symbol = this.txtComOrderSymbol.Text;
                    }

                    // The reduced symbol is what is compared, so "GOLD-M" after "GOLD-N" counts as
                    // the same symbol and returns early.
                    if (this._prevsymbol.Equals(symbol))
                    {
                        return;
                    }
                    else
                    {
                        this._prevsymbol = symbol;
                    }

                    string exchange = string.Empty;
                    string segment = string.Empty;
                    string serviceType = string.Empty;
                    string expiryDate = null;
                    string strikePrice = null;
                    string optionType = null;

                    // The lookup uses the exchange shown in the combo box, unlike the price
                    // filter, which reads the exchange from _data.
                    exchange = this.cboComOrderExchange.Text;
                    if (string.IsNullOrEmpty(this.txtComOrderInstrumentName.Text))
                    {
                        // With no instrument name, the segment defaults to "F". Otherwise it is
                        // the instrument's first letter.
                        segment = "F";
                    }
                    else if (!string.IsNullOrEmpty(this.txtComOrderInstrumentName.Text))
                    {
                        // For example, an instrument starting with "F" gives segment "F".
                        segment = this.txtComOrderInstrumentName.Text.Substring(0, 1);
                    }

                    if (!string.IsNullOrEmpty(this.cboComOrderExpiryDate.Text))
                    {
                        expiryDate = this.cboComOrderExpiryDate.Text;
                    }

                    if (!string.IsNullOrEmpty(this.cboComOrderStrikePrice.Text))
                    {
                        strikePrice = this.cboComOrderStrikePrice.Text;
                    }

                    if (!string.IsNullOrEmpty(this.cboComOrderOptionType.Text))
                    {
                        optionType = this.cboComOrderOptionType.Text;
                    }

                    // Expiry, strike and option stay null when their boxes are empty, which leaves
                    // them out of the lookup.
                    ExternalFields DATA = LookUpService.GetLookUpValue(exchange, segment, null, symbol, null, null, serviceType, expiryDate, strikePrice, optionType, true);
                    // A lookup that finds nothing throws here. The catch then skips every report
                    // filter.
                    string contractID = DATA.GetFieldValue("TOKEN").ToString();
                    // The market picture follows the contract token. The books below follow the
                    // symbol text.
                    this.objMarketPicture.SetFilterfromDashboard(this.cboComOrderExchange.Text, contractID);

                    if (!string.IsNullOrEmpty(this.client))
                    {
                        // For example, client "C01" and symbol "GOLD" give " clientcode='C01' and
                        // Symbol='GOLD'".
                        this.objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "' and Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                        this.objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "' and Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                        this.objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "' and Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                    }
                    else
                    {
                        // With no client yet, the three books filter on symbol alone.
                        this.objOrdersBookForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                        this.objTradesForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                        this.objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                    }
                }
                else if (callFrom.Equals("Client"))
                {
                    // The client code is cut at the first '-', so "C01-NAME" filters on "C01".
                    this.client = this.txtComOrderClientCode.Text.Split('-')[0].ToString();
                    // An equal client returns before refiltering, including for an empty code
                    // after the box is cleared a second time.
                    if (this._prevClientCode.Equals(this.client))
                    {
                        return;
                    }
                    else
                    {
                        this._prevClientCode = this.client;
                    }

                    // A symbol applied earlier is kept in the client filter.
                    if (!string.IsNullOrEmpty(this._prevsymbol))
                    {
                        this.objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "' and Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                        this.objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "' and Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                        this.objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "' and Symbol='" + EscapeFilterValue(this._prevsymbol) + "'");
                    }
                    else
                    {
                        this.objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "'");
                        this.objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "'");
                        this.objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(this.client) + "'");
                    }

                    // These three reports take only the client code, through their own filter
                    // method.
                    this.objClientMarginReportForm.SetFilterFromDashboard(this.client);
                    this.objDPHoldingReport.SetFilterFromDashboard(this.client);
                    this.objMessageLog.SetFilterFromDashboard(this.client);
                }
                else if (callFrom.Equals("ExpiryDate") || callFrom.Equals("StrikePrice") || callFrom.Equals("OptionType"))
                {
                    string exchange = string.Empty;
                    string segment = string.Empty;
                    string serviceType = string.Empty;
                    string expiryDate = null;
                    string strikePrice = null;
                    string optionType = null;
                    // Here the full symbol text is used, not the part before '-' or after '~' used
                    // by the Symbol branch.
                    string symbol = this.txtComOrderSymbol.Text;

                    exchange = this.cboComOrderExchange.Text;
                    if (string.IsNullOrEmpty(this.txtComOrderInstrumentName.Text))
                    {
                        segment = "F";
                    }
                    else if (!string.IsNullOrEmpty(this.txtComOrderInstrumentName.Text))
                    {
                        segment = this.txtComOrderInstrumentName.Text.Substring(0, 1);
                    }
                    if (!string.IsNullOrEmpty(this.cboComOrderExpiryDate.Text))
                    {
                        expiryDate = this.cboComOrderExpiryDate.Text;
                    }

                    if (!string.IsNullOrEmpty(this.cboComOrderStrikePrice.Text))
                    {
                        strikePrice = this.cboComOrderStrikePrice.Text;
                    }

                    if (!string.IsNullOrEmpty(this.cboComOrderOptionType.Text))
                    {
                        optionType = this.cboComOrderOptionType.Text;
                    }

                    ExternalFields DATA = LookUpService.GetLookUpValue(exchange, segment, null, symbol, null, null, serviceType, expiryDate, strikePrice, optionType, true);
                    string contractID = DATA.GetFieldValue("TOKEN").ToString();
                    // Only the market picture follows contract changes. There is no early return,
                    // so every leave repeats the lookup.
                    this.objMarketPicture.SetFilterfromDashboard(this.cboComOrderExchange.Text, contractID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires for both radios, so each toggle runs once for the button losing its check and once
        /// for the one gaining it. The final state is whichever fires last.
        /// </summary>
        private void BuySellRadio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The radio's Name decides the side. Both radios share this handler.
                if (((RadioButton)sender).Name.Equals("rdbSell"))
                {
                    this.isSell = true;
                    this._buyOrSell = BuyOrSellType.Sell;
                    this._orderEntryView.SetValue(TradingObject.FieldsConstants.BuyOrSell, "SELL");
                    // BS_Indicator is set with SetKeyValues to "S" or "B", the value
                    // MarginAnalysis later sends as BuySellIndicator.
                    this._orderEntryView.SetKeyValues(TradingObject.FieldsConstants.BS_Indicator, "S");
                    // The submit caption shows the side. SubmitButton_Leave's "Ctrl" reset sets it
                    // back to "Submit".
                    this.btnSubmitComOrder.Text = "SELL";
                    this.applyColor(this._orderEntryType.ToString());
                }
                else
                {
                    this.isSell = false;
                    this._buyOrSell = BuyOrSellType.Buy;
                    this._orderEntryView.SetValue(TradingObject.FieldsConstants.BuyOrSell, "BUY");
                    this._orderEntryView.SetKeyValues(TradingObject.FieldsConstants.BS_Indicator, "B");
                    this.btnSubmitComOrder.Text = "BUY";
                    this.applyColor(this._orderEntryType.ToString());
                }
            }
            catch
            {
            }
        }

        private void cboExpiryStrikeOption_Leave(object sender, EventArgs e)
        {
            try
            {
                // The sender's Name picks the FetchAllDetail mode. The three combos share this
                // Leave handler.
                if (((ComboBox)sender).Name.Equals("cboComOrderExpiryDate"))
                {
                    this.FetchAllDetail("ExpiryDate");
                }
                else if (((ComboBox)sender).Name.Equals("cboComOrderStrikePrice"))
                {
                    this.FetchAllDetail("StrikePrice");
                }
                else if (((ComboBox)sender).Name.Equals("cboComOrderOptionType"))
                {
                    this.FetchAllDetail("OptionType");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Signature SetUrlDetail needs to marshal itself with BeginInvoke.
        /// </summary>
        private delegate void GetServerUrlDetails(Dictionary<string, string> UrlData);

        /// <summary>
        /// Signature used to call MarginAnalysis through a delegate. Both callers invoke it
        /// synchronously.
        /// </summary>
        private delegate void delMarginAnalysis(string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick);

        /// <summary>
        /// Single-string signature shared by the margin display, the popup and SetDPROHLC for
        /// UI-thread marshalling.
        /// </summary>
        private delegate void delMarginAnalysisDisplay(string sMessage);

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip cxtMenuOrder;
        private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem labelOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem OutInsideOrderForm;
        /// <summary>
        /// A RichTextBox is used as the status line so MarginAnalysisDisplay can colour individual
        /// amounts through selection.
        /// </summary>
        private System.Windows.Forms.RichTextBox toolStripOrderStatusLabel;
        private System.Windows.Forms.Panel CommodityOrderPanel;
        private System.Windows.Forms.Button btnMarginReq;
        private System.Windows.Forms.CheckBox chkProfitPrice;
        private System.Windows.Forms.Label lblMpLoPrice;
        private System.Windows.Forms.TextBox txtMpLoPrice;
        private System.Windows.Forms.ComboBox cboComOrderOptionType;
        private System.Windows.Forms.ComboBox cboComOrderStrikePrice;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblContractType;
        private System.Windows.Forms.ComboBox cboComOrderParticipant;
        private System.Windows.Forms.Label lblPQValue;
        private System.Windows.Forms.Label lblComOrderDateOrDay;
        /// <summary>
        /// The same OrderExp_Time field is bound here and to txtComOrderDateOrDay. The validity
        /// logic shows one of the two.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpComOrderDateOrDay;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblCpBroker;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.TextBox txtComOrderParticipant;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblComOrderProducttype;
        private System.Windows.Forms.ComboBox cboComOrderProductType;
        private System.Windows.Forms.Label lblComOrderBuySell;
        private System.Windows.Forms.TextBox txtComOrderDisLot;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtComOrderTotalLot;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClearComOrder;
        private System.Windows.Forms.ComboBox cboComOrderExchange;
        private System.Windows.Forms.Button btnSubmitComOrder;
        private System.Windows.Forms.ComboBox cboComOrderType;
        private System.Windows.Forms.TextBox txtComOrderInstrumentName;
        private System.Windows.Forms.TextBox txtComOrderUserRemarks;
        private System.Windows.Forms.TextBox txtComOrderSymbol;
        private System.Windows.Forms.TextBox txtComOrderDateOrDay;
        private System.Windows.Forms.TextBox txtComOrderPrice;
        private System.Windows.Forms.ComboBox cboComOrderValidity;
        private System.Windows.Forms.ComboBox cboComOrderProCli;
        private System.Windows.Forms.TextBox txtComOrderTrigPrice;
        private System.Windows.Forms.TextBox txtComOrderDisWt;
        private System.Windows.Forms.TextBox txtComOrderClientCode;
        private System.Windows.Forms.ComboBox cboComOrderExpiryDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtComOrderTotalWt;
        /// <summary>
        /// A disabled, non-tab-stop box at the same place as the disclosed weight box.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        /// <summary>
        /// A disabled, non-tab-stop box placed almost exactly under the total weight box.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblComInstrumentName;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Receives the circuit-limit text from SetUrlDetail, cleared when the contract or symbol
        /// is empty.
        /// </summary>
        private System.Windows.Forms.Label lbldpr;
        private System.Windows.Forms.Label lblDayHighLow;
        /// <summary>
        /// The trailing stop-loss panel. Hidden in the designer and shown only while chkTrailingSL
        /// is checked.
        /// </summary>
        private System.Windows.Forms.GroupBox grpTrailingSL;
        private System.Windows.Forms.TextBox txt1stOrderPrice;
        private System.Windows.Forms.Label lblIstOrderPrice;
        private System.Windows.Forms.Label lblLTPUPDown;
        private System.Windows.Forms.Label lblIndicator;
        private System.Windows.Forms.TextBox txtModifyTriggerPrice;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.TextBox txtLTPChange;
        private System.Windows.Forms.Label lblLTPChange;
        private System.Windows.Forms.Label lblSmartStopLoss;
        private System.Windows.Forms.CheckBox chkTrailingSL;
        private System.Windows.Forms.Panel pnlLower;
        /// <summary>
        /// Syncfusion tab control whose pages host the report forms. It has TabStop false and
        /// cycles pages through its key handlers.
        /// </summary>
        private TabControlAdv tabControlAdvReports;
        private TabPageAdv tabPageAdvMarketPicture;
        private TabPageAdv tabPageAdvReportOrder;
        private TabPageAdv tabPageAdvReportNetPosition;
        private TabPageAdv tabPageAdvReportTrade;
        private TabPageAdv tabPageAdvReportMargin;
        private TabPageAdv tabPageAdvDPHolding;
        private TabPageAdv tabPageAdvReportMessage;
        private System.Windows.Forms.Panel pnlBuySell;
        private System.Windows.Forms.RadioButton rdbSell;
        private System.Windows.Forms.RadioButton rdbBuy;

        /// <summary>
        /// Disposes the designer's component container. The view and the timer are handled in
        /// FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, then wires them up. KeyPreview sends keys to the form first.
        /// AcceptButton makes Enter click submit. TopMost starts true. chkProfitPrice's
        /// CheckedChanged is routed to chkProfitPrice_Click. OutInsideOrderForm has no handler of
        /// its own, because the strip's Click reads its caption. The tab pages are added in the
        /// order SetFocusToInnerPageGrid expects.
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
            this.btnSubmitComOrder = new System.Windows.Forms.Button();
            this.lblDayHighLow = new System.Windows.Forms.Label();
            this.CommodityOrderPanel = new System.Windows.Forms.Panel();
            this.pnlBuySell = new System.Windows.Forms.Panel();
            this.rdbSell = new System.Windows.Forms.RadioButton();
            this.rdbBuy = new System.Windows.Forms.RadioButton();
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
            this.lbldpr = new System.Windows.Forms.Label();
            this.chkProfitPrice = new System.Windows.Forms.CheckBox();
            this.lblMpLoPrice = new System.Windows.Forms.Label();
            this.txtMpLoPrice = new System.Windows.Forms.TextBox();
            this.cboComOrderOptionType = new System.Windows.Forms.ComboBox();
            this.cboComOrderStrikePrice = new System.Windows.Forms.ComboBox();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblContractType = new System.Windows.Forms.Label();
            this.cboComOrderParticipant = new System.Windows.Forms.ComboBox();
            this.lblPQValue = new System.Windows.Forms.Label();
            this.lblComOrderDateOrDay = new System.Windows.Forms.Label();
            this.dtpComOrderDateOrDay = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblCpBroker = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.txtComOrderParticipant = new System.Windows.Forms.TextBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblComOrderProducttype = new System.Windows.Forms.Label();
            this.cboComOrderProductType = new System.Windows.Forms.ComboBox();
            this.lblComOrderBuySell = new System.Windows.Forms.Label();
            this.txtComOrderDisLot = new System.Windows.Forms.TextBox();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtComOrderTotalLot = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClearComOrder = new System.Windows.Forms.Button();
            this.cboComOrderExchange = new System.Windows.Forms.ComboBox();
            this.cboComOrderType = new System.Windows.Forms.ComboBox();
            this.txtComOrderInstrumentName = new System.Windows.Forms.TextBox();
            this.txtComOrderUserRemarks = new System.Windows.Forms.TextBox();
            this.txtComOrderSymbol = new System.Windows.Forms.TextBox();
            this.txtComOrderDateOrDay = new System.Windows.Forms.TextBox();
            this.txtComOrderPrice = new System.Windows.Forms.TextBox();
            this.cboComOrderValidity = new System.Windows.Forms.ComboBox();
            this.cboComOrderProCli = new System.Windows.Forms.ComboBox();
            this.txtComOrderTrigPrice = new System.Windows.Forms.TextBox();
            this.txtComOrderDisWt = new System.Windows.Forms.TextBox();
            this.txtComOrderClientCode = new System.Windows.Forms.TextBox();
            this.cboComOrderExpiryDate = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtComOrderTotalWt = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblComInstrumentName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSmartStopLoss = new System.Windows.Forms.Label();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.RichTextBox();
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
            this.CommodityOrderPanel.SuspendLayout();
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
            this.titleBarToolStripMenuItem2.Click += new System.EventHandler(this.titleBarToolStripMenuItem2_Click);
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
            // btnSubmitComOrder
            // 
            this.btnSubmitComOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmitComOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmitComOrder.Location = new System.Drawing.Point(745, 60);
            this.btnSubmitComOrder.Name = "btnSubmitComOrder";
            this.btnSubmitComOrder.Size = new System.Drawing.Size(47, 21);
            this.btnSubmitComOrder.TabIndex = 46;
            this.btnSubmitComOrder.Text = "&Submit";
            this.btnSubmitComOrder.UseVisualStyleBackColor = false;
            this.btnSubmitComOrder.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmitComOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmitComOrder.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // lblDayHighLow
            // 
            this.lblDayHighLow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDayHighLow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayHighLow.ForeColor = System.Drawing.Color.Purple;
            this.lblDayHighLow.Location = new System.Drawing.Point(802, 339);
            this.lblDayHighLow.Name = "lblDayHighLow";
            this.lblDayHighLow.Size = new System.Drawing.Size(270, 16);
            this.lblDayHighLow.TabIndex = 13;
            this.lblDayHighLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CommodityOrderPanel
            // 
            this.CommodityOrderPanel.Controls.Add(this.pnlBuySell);
            this.CommodityOrderPanel.Controls.Add(this.grpTrailingSL);
            this.CommodityOrderPanel.Controls.Add(this.chkTrailingSL);
            this.CommodityOrderPanel.Controls.Add(this.btnMarginReq);
            this.CommodityOrderPanel.Controls.Add(this.lbldpr);
            this.CommodityOrderPanel.Controls.Add(this.chkProfitPrice);
            this.CommodityOrderPanel.Controls.Add(this.lblMpLoPrice);
            this.CommodityOrderPanel.Controls.Add(this.txtMpLoPrice);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderOptionType);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderStrikePrice);
            this.CommodityOrderPanel.Controls.Add(this.lblOptionType);
            this.CommodityOrderPanel.Controls.Add(this.lblStrikePrice);
            this.CommodityOrderPanel.Controls.Add(this.lblContractType);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderParticipant);
            this.CommodityOrderPanel.Controls.Add(this.lblPQValue);
            this.CommodityOrderPanel.Controls.Add(this.lblComOrderDateOrDay);
            this.CommodityOrderPanel.Controls.Add(this.dtpComOrderDateOrDay);
            this.CommodityOrderPanel.Controls.Add(this.label8);
            this.CommodityOrderPanel.Controls.Add(this.cboType);
            this.CommodityOrderPanel.Controls.Add(this.lblCategory);
            this.CommodityOrderPanel.Controls.Add(this.lblCpBroker);
            this.CommodityOrderPanel.Controls.Add(this.cboCategory);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderParticipant);
            this.CommodityOrderPanel.Controls.Add(this.lblExchange);
            this.CommodityOrderPanel.Controls.Add(this.lblComOrderProducttype);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderProductType);
            this.CommodityOrderPanel.Controls.Add(this.lblComOrderBuySell);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderDisLot);
            this.CommodityOrderPanel.Controls.Add(this.lblOrderType);
            this.CommodityOrderPanel.Controls.Add(this.label10);
            this.CommodityOrderPanel.Controls.Add(this.label7);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderTotalLot);
            this.CommodityOrderPanel.Controls.Add(this.label4);
            this.CommodityOrderPanel.Controls.Add(this.label9);
            this.CommodityOrderPanel.Controls.Add(this.label2);
            this.CommodityOrderPanel.Controls.Add(this.lblExpiryDate);
            this.CommodityOrderPanel.Controls.Add(this.label1);
            this.CommodityOrderPanel.Controls.Add(this.btnClearComOrder);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderExchange);
            this.CommodityOrderPanel.Controls.Add(this.btnSubmitComOrder);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderType);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderInstrumentName);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderUserRemarks);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderSymbol);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderDateOrDay);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderPrice);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderValidity);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderProCli);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderTrigPrice);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderDisWt);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderClientCode);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderExpiryDate);
            this.CommodityOrderPanel.Controls.Add(this.label12);
            this.CommodityOrderPanel.Controls.Add(this.lblValidity);
            this.CommodityOrderPanel.Controls.Add(this.label16);
            this.CommodityOrderPanel.Controls.Add(this.label14);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderTotalWt);
            this.CommodityOrderPanel.Controls.Add(this.textBox3);
            this.CommodityOrderPanel.Controls.Add(this.textBox1);
            this.CommodityOrderPanel.Controls.Add(this.lblComInstrumentName);
            this.CommodityOrderPanel.Controls.Add(this.label6);
            this.CommodityOrderPanel.Controls.Add(this.lblSmartStopLoss);
            this.CommodityOrderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommodityOrderPanel.Location = new System.Drawing.Point(0, 0);
            this.CommodityOrderPanel.Name = "CommodityOrderPanel";
            this.CommodityOrderPanel.Size = new System.Drawing.Size(1076, 97);
            this.CommodityOrderPanel.TabIndex = 9;
            this.CommodityOrderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommodityOrderPanel_MouseDown);
            // 
            // pnlBuySell
            // 
            this.pnlBuySell.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlBuySell.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlBuySell.Controls.Add(this.rdbSell);
            this.pnlBuySell.Controls.Add(this.rdbBuy);
            this.pnlBuySell.Location = new System.Drawing.Point(-1, -1);
            this.pnlBuySell.Name = "pnlBuySell";
            this.pnlBuySell.Size = new System.Drawing.Size(95, 21);
            this.pnlBuySell.TabIndex = 66;
            // 
            // rdbSell
            // 
            this.rdbSell.AutoSize = true;
            this.rdbSell.ForeColor = System.Drawing.Color.Red;
            this.rdbSell.Location = new System.Drawing.Point(47, 1);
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
            this.grpTrailingSL.Location = new System.Drawing.Point(938, 1);
            this.grpTrailingSL.Name = "grpTrailingSL";
            this.grpTrailingSL.Size = new System.Drawing.Size(136, 88);
            this.grpTrailingSL.TabIndex = 28;
            this.grpTrailingSL.TabStop = false;
            this.grpTrailingSL.Text = "Advancing Stop Loss";
            this.grpTrailingSL.Visible = false;
            // 
            // txt1stOrderPrice
            // 
            this.txt1stOrderPrice.Enabled = false;
            this.txt1stOrderPrice.Location = new System.Drawing.Point(77, 14);
            this.txt1stOrderPrice.Name = "txt1stOrderPrice";
            this.txt1stOrderPrice.Size = new System.Drawing.Size(54, 20);
            this.txt1stOrderPrice.TabIndex = 17;
            this.txt1stOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIstOrderPrice
            // 
            this.lblIstOrderPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIstOrderPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblIstOrderPrice.Location = new System.Drawing.Point(4, 18);
            this.lblIstOrderPrice.Name = "lblIstOrderPrice";
            this.lblIstOrderPrice.Size = new System.Drawing.Size(73, 13);
            this.lblIstOrderPrice.TabIndex = 16;
            this.lblIstOrderPrice.Text = "Initial LTP";
            this.lblIstOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtModifyTriggerPrice
            // 
            this.txtModifyTriggerPrice.Enabled = false;
            this.txtModifyTriggerPrice.Location = new System.Drawing.Point(77, 58);
            this.txtModifyTriggerPrice.Name = "txtModifyTriggerPrice";
            this.txtModifyTriggerPrice.Size = new System.Drawing.Size(47, 20);
            this.txtModifyTriggerPrice.TabIndex = 13;
            this.txtModifyTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTriggerPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTriggerPrice.Location = new System.Drawing.Point(8, 51);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(65, 34);
            this.lblTriggerPrice.TabIndex = 12;
            this.lblTriggerPrice.Text = "Maintain Cover Gap";
            this.lblTriggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLTPChange
            // 
            this.txtLTPChange.BackColor = System.Drawing.SystemColors.Window;
            this.txtLTPChange.Location = new System.Drawing.Point(77, 36);
            this.txtLTPChange.Name = "txtLTPChange";
            this.txtLTPChange.Size = new System.Drawing.Size(47, 20);
            this.txtLTPChange.TabIndex = 11;
            this.txtLTPChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLTPChange
            // 
            this.lblLTPChange.AutoSize = true;
            this.lblLTPChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTPChange.ForeColor = System.Drawing.Color.Black;
            this.lblLTPChange.Location = new System.Drawing.Point(5, 38);
            this.lblLTPChange.Name = "lblLTPChange";
            this.lblLTPChange.Size = new System.Drawing.Size(70, 13);
            this.lblLTPChange.TabIndex = 9;
            this.lblLTPChange.Text = "On LTP move";
            // 
            // lblLTPUPDown
            // 
            this.lblLTPUPDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTPUPDown.Location = new System.Drawing.Point(123, 40);
            this.lblLTPUPDown.Name = "lblLTPUPDown";
            this.lblLTPUPDown.Size = new System.Drawing.Size(10, 15);
            this.lblLTPUPDown.TabIndex = 15;
            this.lblLTPUPDown.Text = "^";
            // 
            // lblIndicator
            // 
            this.lblIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndicator.Location = new System.Drawing.Point(122, 59);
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
            this.chkTrailingSL.Location = new System.Drawing.Point(897, 3);
            this.chkTrailingSL.Margin = new System.Windows.Forms.Padding(0);
            this.chkTrailingSL.Name = "chkTrailingSL";
            this.chkTrailingSL.Size = new System.Drawing.Size(11, 13);
            this.chkTrailingSL.TabIndex = 27;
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
            this.btnMarginReq.Location = new System.Drawing.Point(835, 60);
            this.btnMarginReq.Name = "btnMarginReq";
            this.btnMarginReq.Size = new System.Drawing.Size(94, 21);
            this.btnMarginReq.TabIndex = 48;
            this.btnMarginReq.Text = "Margin && Chrgs";
            this.btnMarginReq.UseVisualStyleBackColor = false;
            this.btnMarginReq.Visible = false;
            this.btnMarginReq.Click += new System.EventHandler(this.btnMarginReq_Click);
            // 
            // lbldpr
            // 
            this.lbldpr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldpr.ForeColor = System.Drawing.Color.Yellow;
            this.lbldpr.Location = new System.Drawing.Point(690, 43);
            this.lbldpr.Name = "lbldpr";
            this.lbldpr.Size = new System.Drawing.Size(228, 15);
            this.lbldpr.TabIndex = 45;
            this.lbldpr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkProfitPrice
            // 
            this.chkProfitPrice.AutoSize = true;
            this.chkProfitPrice.Checked = true;
            this.chkProfitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProfitPrice.Location = new System.Drawing.Point(443, 46);
            this.chkProfitPrice.Name = "chkProfitPrice";
            this.chkProfitPrice.Size = new System.Drawing.Size(15, 14);
            this.chkProfitPrice.TabIndex = 39;
            this.chkProfitPrice.UseVisualStyleBackColor = true;
            this.chkProfitPrice.CheckedChanged += new System.EventHandler(this.chkProfitPrice_Click);
            // 
            // lblMpLoPrice
            // 
            this.lblMpLoPrice.AutoSize = true;
            this.lblMpLoPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblMpLoPrice.Location = new System.Drawing.Point(455, 46);
            this.lblMpLoPrice.Name = "lblMpLoPrice";
            this.lblMpLoPrice.Size = new System.Drawing.Size(58, 13);
            this.lblMpLoPrice.TabIndex = 64;
            this.lblMpLoPrice.Text = "Profit Price";
            // 
            // txtMpLoPrice
            // 
            this.txtMpLoPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMpLoPrice.Location = new System.Drawing.Point(438, 61);
            this.txtMpLoPrice.MaxLength = 8;
            this.txtMpLoPrice.Name = "txtMpLoPrice";
            this.txtMpLoPrice.Size = new System.Drawing.Size(84, 21);
            this.txtMpLoPrice.TabIndex = 40;
            this.txtMpLoPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboComOrderOptionType
            // 
            this.cboComOrderOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderOptionType.Enabled = false;
            this.cboComOrderOptionType.FormattingEnabled = true;
            this.cboComOrderOptionType.Location = new System.Drawing.Point(544, 21);
            this.cboComOrderOptionType.Name = "cboComOrderOptionType";
            this.cboComOrderOptionType.Size = new System.Drawing.Size(40, 21);
            this.cboComOrderOptionType.TabIndex = 18;
            this.cboComOrderOptionType.SelectionChangeCommitted += new System.EventHandler(this.cboComOrderOptionType_SelectionChangeCommitted);
            this.cboComOrderOptionType.Leave += new System.EventHandler(this.cboExpiryStrikeOption_Leave);
            // 
            // cboComOrderStrikePrice
            // 
            this.cboComOrderStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderStrikePrice.Enabled = false;
            this.cboComOrderStrikePrice.FormattingEnabled = true;
            this.cboComOrderStrikePrice.Location = new System.Drawing.Point(479, 21);
            this.cboComOrderStrikePrice.Name = "cboComOrderStrikePrice";
            this.cboComOrderStrikePrice.Size = new System.Drawing.Size(62, 21);
            this.cboComOrderStrikePrice.TabIndex = 16;
            this.cboComOrderStrikePrice.SelectionChangeCommitted += new System.EventHandler(this.cboComOrderStrikePrice_SelectionChangeCommitted);
            this.cboComOrderStrikePrice.Leave += new System.EventHandler(this.cboExpiryStrikeOption_Leave);
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.BackColor = System.Drawing.Color.Transparent;
            this.lblOptionType.Location = new System.Drawing.Point(538, 5);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(51, 13);
            this.lblOptionType.TabIndex = 17;
            this.lblOptionType.Text = "O&pt.Type";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblStrikePrice.Location = new System.Drawing.Point(478, 5);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 15;
            this.lblStrikePrice.Text = "S&trike Price";
            // 
            // lblContractType
            // 
            this.lblContractType.AutoSize = true;
            this.lblContractType.Location = new System.Drawing.Point(232, 6);
            this.lblContractType.Name = "lblContractType";
            this.lblContractType.Size = new System.Drawing.Size(71, 13);
            this.lblContractType.TabIndex = 9;
            this.lblContractType.Text = "ContractType";
            // 
            // cboComOrderParticipant
            // 
            this.cboComOrderParticipant.FormattingEnabled = true;
            this.cboComOrderParticipant.Location = new System.Drawing.Point(634, 61);
            this.cboComOrderParticipant.Name = "cboComOrderParticipant";
            this.cboComOrderParticipant.Size = new System.Drawing.Size(98, 21);
            this.cboComOrderParticipant.TabIndex = 44;
            // 
            // lblPQValue
            // 
            this.lblPQValue.AutoSize = true;
            this.lblPQValue.Location = new System.Drawing.Point(732, 6);
            this.lblPQValue.Name = "lblPQValue";
            this.lblPQValue.Size = new System.Drawing.Size(0, 13);
            this.lblPQValue.TabIndex = 23;
            // 
            // lblComOrderDateOrDay
            // 
            this.lblComOrderDateOrDay.AutoSize = true;
            this.lblComOrderDateOrDay.BackColor = System.Drawing.Color.Transparent;
            this.lblComOrderDateOrDay.ForeColor = System.Drawing.Color.White;
            this.lblComOrderDateOrDay.Location = new System.Drawing.Point(440, 46);
            this.lblComOrderDateOrDay.Name = "lblComOrderDateOrDay";
            this.lblComOrderDateOrDay.Size = new System.Drawing.Size(78, 13);
            this.lblComOrderDateOrDay.TabIndex = 2;
            this.lblComOrderDateOrDay.Text = "DDMMMYYYY";
            // 
            // dtpComOrderDateOrDay
            // 
            this.dtpComOrderDateOrDay.CustomFormat = "ddMMMyyyy";
            this.dtpComOrderDateOrDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpComOrderDateOrDay.Location = new System.Drawing.Point(438, 62);
            this.dtpComOrderDateOrDay.Name = "dtpComOrderDateOrDay";
            this.dtpComOrderDateOrDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpComOrderDateOrDay.ShowUpDown = true;
            this.dtpComOrderDateOrDay.Size = new System.Drawing.Size(85, 20);
            this.dtpComOrderDateOrDay.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(98, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Type";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(72, 21);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(70, 21);
            this.cboType.TabIndex = 4;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblCategory.ForeColor = System.Drawing.Color.White;
            this.lblCategory.Location = new System.Drawing.Point(184, 5);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "Cat&egory";
            // 
            // lblCpBroker
            // 
            this.lblCpBroker.AutoSize = true;
            this.lblCpBroker.BackColor = System.Drawing.Color.Transparent;
            this.lblCpBroker.ForeColor = System.Drawing.Color.White;
            this.lblCpBroker.Location = new System.Drawing.Point(630, 44);
            this.lblCpBroker.Name = "lblCpBroker";
            this.lblCpBroker.Size = new System.Drawing.Size(57, 13);
            this.lblCpBroker.TabIndex = 43;
            this.lblCpBroker.Text = "Part&icipant";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Items.AddRange(new object[] {
            "MO"});
            this.cboCategory.Location = new System.Drawing.Point(187, 21);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(42, 21);
            this.cboCategory.TabIndex = 8;
            this.cboCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCategory_KeyDown);
            this.cboCategory.Leave += new System.EventHandler(this.cboCategory_Leave);
            // 
            // txtComOrderParticipant
            // 
            this.txtComOrderParticipant.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderParticipant.Location = new System.Drawing.Point(634, 61);
            this.txtComOrderParticipant.MaxLength = 25;
            this.txtComOrderParticipant.Name = "txtComOrderParticipant";
            this.txtComOrderParticipant.Size = new System.Drawing.Size(98, 20);
            this.txtComOrderParticipant.TabIndex = 30;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.BackColor = System.Drawing.Color.Transparent;
            this.lblExchange.ForeColor = System.Drawing.Color.White;
            this.lblExchange.Location = new System.Drawing.Point(30, 6);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(41, 13);
            this.lblExchange.TabIndex = 1;
            this.lblExchange.Text = "E&x-Seg";
            // 
            // lblComOrderProducttype
            // 
            this.lblComOrderProducttype.AutoSize = true;
            this.lblComOrderProducttype.BackColor = System.Drawing.Color.Transparent;
            this.lblComOrderProducttype.Location = new System.Drawing.Point(292, 46);
            this.lblComOrderProducttype.Name = "lblComOrderProducttype";
            this.lblComOrderProducttype.Size = new System.Drawing.Size(65, 13);
            this.lblComOrderProducttype.TabIndex = 35;
            this.lblComOrderProducttype.Text = "Tr&ading Acc";
            // 
            // cboComOrderProductType
            // 
            this.cboComOrderProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderProductType.FormattingEnabled = true;
            this.cboComOrderProductType.Location = new System.Drawing.Point(268, 61);
            this.cboComOrderProductType.Name = "cboComOrderProductType";
            this.cboComOrderProductType.Size = new System.Drawing.Size(118, 21);
            this.cboComOrderProductType.TabIndex = 36;
            this.cboComOrderProductType.Leave += new System.EventHandler(this.cboComOrderProductType_Leave);
            // 
            // lblComOrderBuySell
            // 
            this.lblComOrderBuySell.AutoSize = true;
            this.lblComOrderBuySell.BackColor = System.Drawing.Color.Transparent;
            this.lblComOrderBuySell.ForeColor = System.Drawing.Color.White;
            this.lblComOrderBuySell.Location = new System.Drawing.Point(-1, 6);
            this.lblComOrderBuySell.Name = "lblComOrderBuySell";
            this.lblComOrderBuySell.Size = new System.Drawing.Size(33, 13);
            this.lblComOrderBuySell.TabIndex = 0;
            this.lblComOrderBuySell.Tag = "";
            this.lblComOrderBuySell.Text = "SELL";
            // 
            // txtComOrderDisLot
            // 
            this.txtComOrderDisLot.Enabled = false;
            this.txtComOrderDisLot.Location = new System.Drawing.Point(859, 21);
            this.txtComOrderDisLot.MaxLength = 8;
            this.txtComOrderDisLot.Name = "txtComOrderDisLot";
            this.txtComOrderDisLot.Size = new System.Drawing.Size(50, 20);
            this.txtComOrderDisLot.TabIndex = 29;
            this.txtComOrderDisLot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComOrderDisLot.Leave += new System.EventHandler(this.txtComOrderDisLot_Leave);
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderType.ForeColor = System.Drawing.Color.White;
            this.lblOrderType.Location = new System.Drawing.Point(127, 5);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(60, 13);
            this.lblOrderType.TabIndex = 5;
            this.lblOrderType.Text = "Order Type";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(861, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "&DisLot";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(328, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "S&ymbol";
            // 
            // txtComOrderTotalLot
            // 
            this.txtComOrderTotalLot.Enabled = false;
            this.txtComOrderTotalLot.Location = new System.Drawing.Point(587, 21);
            this.txtComOrderTotalLot.MaxLength = 8;
            this.txtComOrderTotalLot.Name = "txtComOrderTotalLot";
            this.txtComOrderTotalLot.Size = new System.Drawing.Size(55, 20);
            this.txtComOrderTotalLot.TabIndex = 20;
            this.txtComOrderTotalLot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComOrderTotalLot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComOrderTotalLot_KeyDown);
            this.txtComOrderTotalLot.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtComOrderTotalLot_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(67, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Pr&o/Cli";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(590, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Total &Lot";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(1, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Wt.PerLot";
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpiryDate.Location = new System.Drawing.Point(401, 5);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDate.TabIndex = 13;
            this.lblExpiryDate.Text = "&Expiry Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(644, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Total Qty";
            // 
            // btnClearComOrder
            // 
            this.btnClearComOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearComOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearComOrder.Location = new System.Drawing.Point(793, 60);
            this.btnClearComOrder.Name = "btnClearComOrder";
            this.btnClearComOrder.Size = new System.Drawing.Size(40, 21);
            this.btnClearComOrder.TabIndex = 47;
            this.btnClearComOrder.Text = "&Clear";
            this.btnClearComOrder.UseVisualStyleBackColor = false;
            this.btnClearComOrder.Click += new System.EventHandler(this.btnClearDerOrder_Click);
            // 
            // cboComOrderExchange
            // 
            this.cboComOrderExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderExchange.FormattingEnabled = true;
            this.cboComOrderExchange.Location = new System.Drawing.Point(2, 21);
            this.cboComOrderExchange.Name = "cboComOrderExchange";
            this.cboComOrderExchange.Size = new System.Drawing.Size(68, 21);
            this.cboComOrderExchange.TabIndex = 2;
            this.cboComOrderExchange.SelectedIndexChanged += new System.EventHandler(this.cboComOrderExchange_SelectedIndexChanged);
            this.cboComOrderExchange.Leave += new System.EventHandler(this.cboComOrderExchange_Leave);
            // 
            // cboComOrderType
            // 
            this.cboComOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderType.FormattingEnabled = true;
            this.cboComOrderType.Location = new System.Drawing.Point(145, 21);
            this.cboComOrderType.Name = "cboComOrderType";
            this.cboComOrderType.Size = new System.Drawing.Size(40, 21);
            this.cboComOrderType.TabIndex = 6;
            this.cboComOrderType.Leave += new System.EventHandler(this.cboComOrderType_Leave);
            // 
            // txtComOrderInstrumentName
            // 
            this.txtComOrderInstrumentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderInstrumentName.Location = new System.Drawing.Point(232, 21);
            this.txtComOrderInstrumentName.MaxLength = 6;
            this.txtComOrderInstrumentName.Name = "txtComOrderInstrumentName";
            this.txtComOrderInstrumentName.Size = new System.Drawing.Size(65, 20);
            this.txtComOrderInstrumentName.TabIndex = 10;
            this.txtComOrderInstrumentName.Leave += new System.EventHandler(this.txtComOrderInstrumentName_Leave);
            // 
            // txtComOrderUserRemarks
            // 
            this.txtComOrderUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderUserRemarks.Location = new System.Drawing.Point(524, 62);
            this.txtComOrderUserRemarks.MaxLength = 50;
            this.txtComOrderUserRemarks.Name = "txtComOrderUserRemarks";
            this.txtComOrderUserRemarks.Size = new System.Drawing.Size(109, 20);
            this.txtComOrderUserRemarks.TabIndex = 42;
            // 
            // txtComOrderSymbol
            // 
            this.txtComOrderSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderSymbol.Location = new System.Drawing.Point(301, 21);
            this.txtComOrderSymbol.MaxLength = 12;
            this.txtComOrderSymbol.Name = "txtComOrderSymbol";
            this.txtComOrderSymbol.Size = new System.Drawing.Size(92, 20);
            this.txtComOrderSymbol.TabIndex = 12;
            this.txtComOrderSymbol.Enter += new System.EventHandler(this.txtComOrderSymbol_Enter);
            this.txtComOrderSymbol.Leave += new System.EventHandler(this.txtComOrderSymbol_Leave);
            // 
            // txtComOrderDateOrDay
            // 
            this.txtComOrderDateOrDay.Enabled = false;
            this.txtComOrderDateOrDay.Location = new System.Drawing.Point(438, 61);
            this.txtComOrderDateOrDay.MaxLength = 1;
            this.txtComOrderDateOrDay.Name = "txtComOrderDateOrDay";
            this.txtComOrderDateOrDay.Size = new System.Drawing.Size(85, 20);
            this.txtComOrderDateOrDay.TabIndex = 22;
            this.txtComOrderDateOrDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtComOrderPrice
            // 
            this.txtComOrderPrice.Location = new System.Drawing.Point(711, 21);
            this.txtComOrderPrice.MaxLength = 11;
            this.txtComOrderPrice.Name = "txtComOrderPrice";
            this.txtComOrderPrice.Size = new System.Drawing.Size(75, 20);
            this.txtComOrderPrice.TabIndex = 24;
            this.txtComOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComOrderPrice.Leave += new System.EventHandler(this.txtComOrderPrice_Leave);
            // 
            // cboComOrderValidity
            // 
            this.cboComOrderValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderValidity.FormattingEnabled = true;
            this.cboComOrderValidity.Location = new System.Drawing.Point(387, 61);
            this.cboComOrderValidity.Name = "cboComOrderValidity";
            this.cboComOrderValidity.Size = new System.Drawing.Size(51, 21);
            this.cboComOrderValidity.TabIndex = 38;
            this.cboComOrderValidity.SelectedIndexChanged += new System.EventHandler(this.cboComOrderValidity_SelectedIndexChanged);
            this.cboComOrderValidity.SelectionChangeCommitted += new System.EventHandler(this.cboComOrderValidity_SelectionChangeCommitted);
            // 
            // cboComOrderProCli
            // 
            this.cboComOrderProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderProCli.FormattingEnabled = true;
            this.cboComOrderProCli.Location = new System.Drawing.Point(66, 61);
            this.cboComOrderProCli.Name = "cboComOrderProCli";
            this.cboComOrderProCli.Size = new System.Drawing.Size(48, 21);
            this.cboComOrderProCli.TabIndex = 32;
            // 
            // txtComOrderTrigPrice
            // 
            this.txtComOrderTrigPrice.Location = new System.Drawing.Point(790, 21);
            this.txtComOrderTrigPrice.MaxLength = 9;
            this.txtComOrderTrigPrice.Name = "txtComOrderTrigPrice";
            this.txtComOrderTrigPrice.Size = new System.Drawing.Size(65, 20);
            this.txtComOrderTrigPrice.TabIndex = 26;
            this.txtComOrderTrigPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtComOrderDisWt
            // 
            this.txtComOrderDisWt.Enabled = false;
            this.txtComOrderDisWt.Location = new System.Drawing.Point(2, 62);
            this.txtComOrderDisWt.MaxLength = 8;
            this.txtComOrderDisWt.Name = "txtComOrderDisWt";
            this.txtComOrderDisWt.Size = new System.Drawing.Size(61, 20);
            this.txtComOrderDisWt.TabIndex = 30;
            this.txtComOrderDisWt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtComOrderClientCode
            // 
            this.txtComOrderClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderClientCode.Location = new System.Drawing.Point(115, 62);
            this.txtComOrderClientCode.MaxLength = 22;
            this.txtComOrderClientCode.Name = "txtComOrderClientCode";
            this.txtComOrderClientCode.Size = new System.Drawing.Size(151, 20);
            this.txtComOrderClientCode.TabIndex = 34;
            this.txtComOrderClientCode.Leave += new System.EventHandler(this.txtComOrderClientCode_Leave);
            // 
            // cboComOrderExpiryDate
            // 
            this.cboComOrderExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderExpiryDate.FormattingEnabled = true;
            this.cboComOrderExpiryDate.Location = new System.Drawing.Point(396, 21);
            this.cboComOrderExpiryDate.Name = "cboComOrderExpiryDate";
            this.cboComOrderExpiryDate.Size = new System.Drawing.Size(80, 21);
            this.cboComOrderExpiryDate.TabIndex = 14;
            this.cboComOrderExpiryDate.SelectionChangeCommitted += new System.EventHandler(this.cboComOrderExpiryDate_SelectionChangeCommitted);
            this.cboComOrderExpiryDate.Leave += new System.EventHandler(this.cboExpiryStrikeOption_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(528, 45);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "User Re&marks";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.ForeColor = System.Drawing.Color.White;
            this.lblValidity.Location = new System.Drawing.Point(395, 45);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(40, 13);
            this.lblValidity.TabIndex = 37;
            this.lblValidity.Text = "&Validity";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(151, 45);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Clie&nt";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(799, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 25;
            this.label14.Text = "Trig.Price";
            // 
            // txtComOrderTotalWt
            // 
            this.txtComOrderTotalWt.Location = new System.Drawing.Point(646, 21);
            this.txtComOrderTotalWt.MaxLength = 8;
            this.txtComOrderTotalWt.Name = "txtComOrderTotalWt";
            this.txtComOrderTotalWt.Size = new System.Drawing.Size(61, 20);
            this.txtComOrderTotalWt.TabIndex = 22;
            this.txtComOrderTotalWt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox3
            // 
            this.textBox3.Enabled = false;
            this.textBox3.Location = new System.Drawing.Point(2, 62);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(61, 20);
            this.textBox3.TabIndex = 16;
            this.textBox3.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(647, 21);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 20);
            this.textBox1.TabIndex = 11;
            this.textBox1.TabStop = false;
            // 
            // lblComInstrumentName
            // 
            this.lblComInstrumentName.AutoSize = true;
            this.lblComInstrumentName.BackColor = System.Drawing.Color.Transparent;
            this.lblComInstrumentName.ForeColor = System.Drawing.Color.White;
            this.lblComInstrumentName.Location = new System.Drawing.Point(235, 5);
            this.lblComInstrumentName.Name = "lblComInstrumentName";
            this.lblComInstrumentName.Size = new System.Drawing.Size(61, 13);
            this.lblComInstrumentName.TabIndex = 0;
            this.lblComInstrumentName.Text = "Instr. Name";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(706, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "P&rice";
            // 
            // lblSmartStopLoss
            // 
            this.lblSmartStopLoss.BackColor = System.Drawing.Color.Transparent;
            this.lblSmartStopLoss.Location = new System.Drawing.Point(908, 2);
            this.lblSmartStopLoss.Name = "lblSmartStopLoss";
            this.lblSmartStopLoss.Size = new System.Drawing.Size(34, 39);
            this.lblSmartStopLoss.TabIndex = 66;
            this.lblSmartStopLoss.Text = "Smart StopLoss";
            this.lblSmartStopLoss.Visible = false;
            // 
            // toolStripOrderStatusLabel
            // 
            this.toolStripOrderStatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripOrderStatusLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripOrderStatusLabel.Location = new System.Drawing.Point(0, 336);
            this.toolStripOrderStatusLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.ReadOnly = true;
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(1076, 21);
            this.toolStripOrderStatusLabel.TabIndex = 8;
            this.toolStripOrderStatusLabel.TabStop = false;
            this.toolStripOrderStatusLabel.Text = "";
            // 
            // pnlLower
            // 
            this.pnlLower.Controls.Add(this.tabControlAdvReports);
            this.pnlLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLower.Location = new System.Drawing.Point(0, 97);
            this.pnlLower.Name = "pnlLower";
            this.pnlLower.Size = new System.Drawing.Size(1076, 239);
            this.pnlLower.TabIndex = 14;
            // 
            // tabControlAdvReports
            // 
            this.tabControlAdvReports.BeforeTouchSize = new System.Drawing.Size(1076, 239);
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
            this.tabControlAdvReports.Size = new System.Drawing.Size(1076, 239);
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
            this.tabPageAdvMarketPicture.Size = new System.Drawing.Size(1073, 210);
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
            this.tabPageAdvReportOrder.Size = new System.Drawing.Size(1073, 210);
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
            this.tabPageAdvReportNetPosition.Size = new System.Drawing.Size(1073, 210);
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
            this.tabPageAdvReportTrade.Size = new System.Drawing.Size(1073, 210);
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
            this.tabPageAdvReportMargin.Size = new System.Drawing.Size(1073, 210);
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
            this.tabPageAdvDPHolding.Size = new System.Drawing.Size(1073, 210);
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
            this.tabPageAdvReportMessage.Size = new System.Drawing.Size(1073, 210);
            this.tabPageAdvReportMessage.TabIndex = 6;
            this.tabPageAdvReportMessage.Text = "Message";
            this.tabPageAdvReportMessage.ThemesEnabled = false;
            // 
            // CommdityOrderWorkSpace
            // 
            this.AcceptButton = this.btnSubmitComOrder;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1076, 357);
            this.ContextMenuStrip = this.cxtMenuOrder;
            this.Controls.Add(this.pnlLower);
            this.Controls.Add(this.lblDayHighLow);
            this.Controls.Add(this.CommodityOrderPanel);
            this.Controls.Add(this.toolStripOrderStatusLabel);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CommdityOrderWorkSpace";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NCDEX Order Entry";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.CommodityOrderEntryForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommodityOrderEntryForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommodityOrderEntryForm_FormClosed);
            this.Load += new System.EventHandler(this.DerivativesOrderEntryForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommodityOrderEntryForm_KeyDown);
            this.cxtMenuOrder.ResumeLayout(false);
            this.CommodityOrderPanel.ResumeLayout(false);
            this.CommodityOrderPanel.PerformLayout();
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
