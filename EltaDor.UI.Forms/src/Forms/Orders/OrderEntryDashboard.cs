/*
 * Runs the equity order entry screen: input controls for side, order type, symbol, quantity,
 * price, client, validity and product type, with an embedded market depth form on the left and an
 * embedded order book form on the right. The Load handler adjusts layout for the configured screen
 * resolution, then OrderFormLoad creates the DataEntryView (unless workspace loading already did),
 * binds each control to a numeric field id and wires key handlers. LoadReports then embeds the two
 * child forms. Symbol and client edits go through FetchAllDetail, which feeds the market depth and
 * filters the order book. Margin analysis is posted to a remote service on a background delegate
 * and written into the status box after marshalling back with Invoke. Submit runs the view's rules
 * before SubmitOrder, and a successful CONFIRM switches the form back to ADD mode.
 */
using EltaDor.Framework.Trading;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// The form is used for all Order Entry
    /// </summary>
    public partial class OrderEntryDashboard : BaseForm, Framework.Interfaces.ISecurityToolbar, Framework.Interfaces.ICustomize, Framework.Interfaces.ITradeForm, Utility.IWorkspace
    {
        #region private variables

        /// <summary>
        /// Most code compares this by its string form against "CONFIRM". SubMitOrder changes it to
        /// ADD after a confirmed modify succeeds, so later captions and margin flags follow the new
        /// value.
        /// </summary>
        private EltaDor.Utility.Enums.Action _action;
        /// <summary>
        /// Kept in step with the radio buttons by BuySellRadio_CheckedChanged and with the view by
        /// orderEntryView_OnEnableOrDisableControls. MarginAnalysis falls back on it when
        /// BuySellCaption is empty.
        /// </summary>
        private EltaDor.Utility.Enums.BuyOrSellType _buyOrSell;
        /// <summary>
        /// Code that reads this casts it to TradingObject[] and reads element 0. Callers therefore
        /// pass a non-empty array whenever the value is not null.
        /// </summary>
        private object _data;
        /// <summary>
        /// Set by LoadWorkspaceDetails before the form is shown. OrderFormLoad then skips
        /// IntializeView, because the workspace path has already built the view.
        /// </summary>
        private bool _isLoadIngFromWorkSpace;
        private bool _isToolTipClicked;
        private string _sender;
        private EltaDor.Utility.Enums.OrderEntryType _orderEntryType;
        /// <summary>
        /// IsPricetab is set when Tab is pressed in the price box. IsClienttab and IsDisQtytab are
        /// only cleared, in orderEntryView_OnEnableOrDisableControls, when the matching field event
        /// arrives without Shift held.
        /// </summary>
        private bool IsPricetab = false;
        private bool IsClienttab = false;
        private bool IsDisQtytab = false;
        /// <summary>
        /// Holds "BUY" or "SELL". btnSubmit_Leave restores it as the button caption, and
        /// MarginAnalysis sends its first letter as the buy/sell indicator.
        /// </summary>
        private string BuySellCaption = string.Empty;
        /// <summary>
        /// Snapshots of the last quantity and price taken by SetDataToForm and CallMarginAnalysis.
        /// txtPrice_Leave compares the price box with _Price so margin analysis is skipped when the
        /// price has not changed. SubMitOrder reads _Qty for its sell-side quantity hint.
        /// </summary>
        private int _Qty;
        private decimal _Price;
        /// <summary>
        /// Created in LoadReports. OrderFormLoad runs before LoadReports, and it reaches
        /// FetchAllDetail through OpenOrderBookMDepth, which is why FetchAllDetail checks this for
        /// null.
        /// </summary>
        private OrdersBookForm objOrdersBookForm;
        /// <summary>
        /// Created by IntializeView. Every bound control is registered on it by field id, and most
        /// reads and writes of order fields go through its GetValue, SetValue and SetKeyValues.
        /// </summary>
        Framework.Views.DataEntryView _orderEntryView;
        private string ExchScrip = string.Empty;
        /// <summary>
        /// Prefix for the source names passed to ErrorLogger.HandleError, so a log entry names the
        /// method that failed.
        /// </summary>
        string strMessageString = "Forms.Orders.OrderEntryDashboard.";
        string _clientCode = "";
        /// <summary>
        /// Compared against 10 in SubMitOrder, together with _Qty, to decide whether to show the
        /// sell quantity hint.
        /// </summary>
        long AvailableQty = 0;
        /// <summary>
        /// Filled in the constructor for a CONFIRM action when margin requirement is on.
        /// MarginAnalysis sends "0" as OrderId while it is empty.
        /// </summary>
        string _orderid = string.Empty;
        /// <summary>
        /// Last resolved symbol. The symbol Enter and Leave handlers compare against it so that
        /// retyping the same symbol does not reload details, and btnClear_Click writes it back
        /// after clearing.
        /// </summary>
        string _Scrip = string.Empty;
        /// <summary>
        /// Current product type text. CallMarginAnalysis, cboProductType_Leave and
        /// TradingAccount_CheckedChange compare against it so margin analysis runs only when the
        /// product type changes.
        /// </summary>
        string _tradingaccount = string.Empty;
        string _client = string.Empty;
        private object _lockObj = new object();
        private object _lockObjCap = new object();

        /// <summary>
        /// Set near the end of OrderFormLoad as a caption prefix.
        /// </summary>
        public string _formName = string.Empty;
        string T_DfcScipcode = string.Empty;
        string _currentSymbol = string.Empty;
        /// <summary>
        /// Set when Tab is seen in txtSymbol_KeyDown and consumed in txtSymbol_Leave, which then
        /// moves focus to the quantity box and clears the flag.
        /// </summary>
        bool _symbolTabPressed;
        /// <summary>
        /// Built once with the form and embedded into pnlMdepth by LoadReports. Each AddScrip call
        /// points it at a new symbol and client.
        /// </summary>
        MarketDepth objMarketPicture = new MarketDepth("Dashboard", true);
        /// <summary>
        /// Used with BeginInvoke to start GetOrderValue on a thread-pool thread. GetOrderValue then
        /// marshals back to the UI thread with Invoke.
        /// </summary>
        private delegate void SetapiValue();
        /// <summary>
        /// Receives the result of SetMarketPriceInTradingobject when a new symbol is entered with
        /// the Enter key.
        /// </summary>
        private string _currentPrice = "0.0";
        /// <summary>
        /// Filled by GetClientMarginDataForChart. RefreshForm updates its rows in place, and it
        /// stays null if no rows were returned.
        /// </summary>
        DataTable dtClientMarginChartdata = new DataTable();
        /// <summary>
        /// Dedupe guards for FetchAllDetail. When the same client or symbol arrives again, the
        /// method returns early, so repeated Leave events do not re-add the scrip or re-filter the
        /// order book.
        /// </summary>
        string _prevClientCode = string.Empty;
        string _prevsymbol = string.Empty;
        /// <summary>
        /// Client code kept from the last FetchAllDetail("Client") call. The symbol branch uses it
        /// to combine client and symbol in the order book filter.
        /// </summary>
        string client = string.Empty;

        #endregion private variables

        #region public properties

        /// <summary>
        /// Sets IsLoadIngFromWorkSpace is loading from WorkSpace
        /// </summary>
        private bool IsLoadIngFromWorkSpace
        {
            get { return _isLoadIngFromWorkSpace; }
            set { _isLoadIngFromWorkSpace = value; }
        }

        /// <summary>
        ///  Sets the type of Order Entry
        /// </summary>
        private EltaDor.Utility.Enums.OrderEntryType OrderEntryType
        {
            get { return _orderEntryType; }
            set
            {
                // The setter also runs ToggleBetweenOrders, so every assignment, including the one
                // in the constructor and in workspace loading, resets the title to "Order Entry"
                // and makes btnSubmit the accept button.
                _orderEntryType = value;
                ToggleBetweenOrders(_orderEntryType);
            }
        }

        #endregion public properties

        #region constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public OrderEntryDashboard()
        {
            // No view is created here. The Load handler calls OrderFormLoad, which builds the view
            // with the default action and null data.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="buyOrSell">Type of Trade Entry BUY SELL</param>
        /// <param name="orderEntryType">Type of Order Entry EQUITY OPTION CURRENCY</param>
        /// <param name="action">Action ADD CONFIRM MODIFY</param>
        /// <param name="data">Trading Object</param>
        public OrderEntryDashboard(EltaDor.Utility.Enums.BuyOrSellType buyOrSell, EltaDor.Utility.Enums.OrderEntryType orderEntryType, EltaDor.Utility.Enums.Action action, object data, string sender)
        {
            InitializeComponent();
            // OrderEntryType is assigned before _action and _data. Its setter only touches the
            // title and accept button, so it does not need those values yet.
            IsLabelOn = true;
            OrderEntryType = orderEntryType;
            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;
            _sender = sender;
            applyFont(_orderEntryType.ToString());

            // For a CONFIRM (modify) action, the valid-till date and the order id are read
            // straight from the first trading object. Any failure is swallowed, so the form still
            // opens with the picker at its default. The order id is read first, so a bad date
            // does not lose it.
            if (action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    if (Framework.Controllers.PreferencesController.IsMarginReq)
                    {
                        _orderid = Convert.ToString(((TradingObject[])data)[0].GetValue(629).ToString());
                    }
                    // Convert.ToDateTime parses with the current culture. A text it cannot parse
                    // throws, and the empty catch leaves the picker at its default value.
                    if (((TradingObject[])data)[0].GetValue(183).ToString().Equals("VTD"))
                    {
                        dtpOrderDateOrDay.Value = Convert.ToDateTime(((TradingObject[])data)[0].GetValue(324).ToString());
                    }
                }
                catch { }
            }
            // The "MODIFY PRODUCT ORDER" text set here works as a marker later: the enable/disable
            // handler leaves such a title alone, and SubMitOrder closes the form after a
            // submission when the title contains it. The cast of data runs only when the action
            // string matches MODIFY.
            if (action.ToString().Equals(EltaDor.Utility.Enums.Commands.MODIFY.ToString()) && ((TradingObject[])data)[0].GetValue(626).ToString().Equals("DELIVERY"))
            {
                Text = "MODIFY PRODUCT ORDER (" + buyOrSell.ToString() + ")";
            }
        }

        #endregion constructors

        #region Order Form Load Functions

        /// <summary>
        /// Forms the load Event
        /// </summary>
        /// <param name="sender">form</param>
        /// <param name="e">Event Args</param>
        private void OrderEntryDashboard_Load(object sender, EventArgs e)
        {
            // The whole handler sits in one catch that swallows errors. If a step fails, the
            // remaining layout and setup steps for this load are skipped without notice.
            try
            {
                // Low resolution moves and shrinks the controls to fit a narrower window. For
                // CONFIRM the submit button is wider, because its caption later becomes "MODIFY"
                // instead of "BUY" or "SELL".
                if (EltaDor.Utility.ConfigurationService.ScreenResolution.Equals("Low"))
                {
                    lblValidity.Location = new System.Drawing.Point(1, 88);
                    cboValidity.Location = new System.Drawing.Point(43, 83);
                    dtpOrderDateOrDay.Location = new System.Drawing.Point(123, 84);
                    lblProductType.Location = new System.Drawing.Point(257, 88);
                    cboProductType.Location = new System.Drawing.Point(328, 83);
                    label2.Location = new System.Drawing.Point(450, 88);
                    txtParticipant.Location = new System.Drawing.Point(524, 83);
                    lblOrderValue.Location = new System.Drawing.Point(775, 89);

                    lblSecurityName.Location = new System.Drawing.Point(60, 53);
                    lbldpr.Location = new System.Drawing.Point(580, 53);

                    if (_action.ToString().ToUpper().Equals("CONFIRM"))
                    {
                        btnSubmit.Size = new System.Drawing.Size(85, 30);
                        btnSubmit.Location = new System.Drawing.Point(945, 80);
                    }
                    else
                    {
                        btnSubmit.Size = new System.Drawing.Size(65, 30);
                    }
                    // Brings the designed panel height of 122 down to 113, so the docked report
                    // panel below it gains the difference.
                    EquityOrderEntryPanel.Height = 113;

                    pnlBuySell.Size = new System.Drawing.Size(100, 43);
                    pnlBuySell.Location = new System.Drawing.Point(2, 5);
                    rdbBuy.Location = new System.Drawing.Point(4, 9);
                    rdbSell.Location = new System.Drawing.Point(50, 9);

                    cboType.Size = new System.Drawing.Size(146, 22);
                    cboType.Location = new System.Drawing.Point(104, 26);
                    label1.Location = new System.Drawing.Point(138, 8);

                    pnlSecurity.Location = new Point(253, 3);
                    pnlMdepth.Width = 310;
                    txtOrderValue.Width = 140;
                    pnlMdepth.Width = 345;
                    lblMarket.Visible = false;

                }
                else if (EltaDor.Utility.ConfigurationService.ScreenResolution.Equals("Medium"))
                {
                    pnlMdepth.Width = 430;

                    if (_action.ToString().ToUpper().Equals("CONFIRM"))
                    {
                        btnSubmit.Size = new System.Drawing.Size(90, 30);
                        btnSubmit.Location = new System.Drawing.Point(1090, 80);
                    }
                    else
                    {
                        btnSubmit.Location = new System.Drawing.Point(1195, 85);
                    }
                }
                // When the trading source is "7", the read-only order value box takes the place of
                // the client box and lblClient is relabelled. Otherwise the order value appears in
                // lblOrderValue.
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                {
                    txtOrderValue.Visible = true;
                    lblClient.Text = "Order Value";
                    txtClient.Visible = false;
                    lblOrderValue.Visible = false;
                }
                else
                {
                    lblOrderValue.Visible = true;
                }
                lbldpr.Text = "";
                // Clears a shared market-watch filter held in ConfigurationService, so this
                // setting affects more than this form.
                EltaDor.Utility.ConfigurationService.NPMarketWatchFilter = string.Empty;
                // Order matters here. OrderFormLoad creates _orderEntryView, and LoadReports reads
                // a value from it when it builds the order book filter, so swapping these two
                // calls would dereference a null view.
                OrderFormLoad();

                LoadReports();
                // For a modify, the status line gets the two order identifiers read from the view
                // and a yellow background, and the side panel is locked so the buy/sell side
                // cannot change.
                if (_action.ToString().Equals("CONFIRM"))
                {
                    lblTotalQty.Text = "Pending Qty";
                    toolStripOrderStatusLabel.Text = " " + toolStripOrderStatusLabel.Text + " of OrderId : " + _orderEntryView.GetValue(629).ToString() + " and Exchange Order Number : " + _orderEntryView.GetValue(628).ToString();
                    pnlBuySell.Enabled = false;
                    toolStripOrderStatusLabel.BackColor = System.Drawing.Color.Yellow;
                }

                if (!String.IsNullOrEmpty(_clientCode))
                {
                    FetchClientDetail();
                }
                // Disabled input boxes get a light gray background so they look inactive.
                // cboCategory_SelectedIndexChanged later repaints the trigger price box depending
                // on the category.
                if (!txtDisQty.Enabled)
                {
                    txtDisQty.BackColor = Color.LightGray;
                }
                if (!txtTrigPrice.Enabled)
                {
                    txtTrigPrice.BackColor = Color.LightGray;
                }
                if (!txtUserRemarks.Enabled)
                {
                    txtUserRemarks.BackColor = Color.LightGray;
                }
                if (EltaDor.Utility.ConfigurationService.ScreenResolution.Equals("Low"))
                {
                    lbldpr.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblSecurityName.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lbldpr.Location = new System.Drawing.Point(580, 53);
                    lblSecurityName.Location = new System.Drawing.Point(60, 53);
                    btnSubmit.Location = new System.Drawing.Point(1180, 78);
                }
                // applyLayout is called after all the manual positioning. The submit button
                // position is then set again per resolution, so the value chosen here decides
                // where the button finally appears.
                applyLayout("OrderEntryClientActivity");
                if (EltaDor.Utility.ConfigurationService.ScreenResolution.Equals("Low"))
                {
                    btnSubmit.Location = new System.Drawing.Point(1260, 80);
                }
                else if (EltaDor.Utility.ConfigurationService.ScreenResolution.Equals("Medium"))
                {
                    btnSubmit.Location = new System.Drawing.Point(1195, 85);
                }
                else { btnSubmit.Location = new System.Drawing.Point(1233, 88); }
            }
            catch (Exception) { }
        }



        /// <summary>
        /// Handles theform load activities
        /// </summary>
        private void OrderFormLoad()
        {
            try
            {
                // A matching assembly version prefix or member id turns margin requirement off in
                // the shared PreferencesController, not just on this form, and moves submit and
                // clear later in the tab order. Any exception here is swallowed.
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") || EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_SCSI))
                {
                    Framework.Controllers.PreferencesController.IsMarginReq = false;
                    btnMarginReq.Visible = false;
                    btnSubmit.TabIndex = 24;
                    btnClear.TabIndex = 25;
                }
            }
            catch { }
            // With margin requirement on, the margin button sits to the right of submit. Margin
            // analysis, checked next, hides the button again, because in that mode margin runs
            // automatically.
            if (Framework.Controllers.PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
                btnMarginReq.Location = new System.Drawing.Point(1187, 87);
                btnSubmit.Location = new System.Drawing.Point(1103, 87);
            }
            else
            {
                btnMarginReq.Visible = false;
                btnSubmit.Location = new System.Drawing.Point(1175, 87);
            }
            if (Framework.Controllers.PreferencesController.IsMarginAnalysis)
            {
                btnMarginReq.Visible = false;
            }
            // Workspace loading builds the view before Show, so building it here as well would
            // replace the view the workspace set up.
            if (!IsLoadIngFromWorkSpace)
            {
                IntializeView(_action, _buyOrSell, _data);
            }



            // Binding must follow view creation, and RegisterTextBoxKeyPress subscribes to the
            // view's own key handlers, so both calls depend on _orderEntryView being set.
            OrderControlBinding();
            RegisterTextBoxKeyPress();


            if (_data != null)
            {
                if (!((string)((TradingObject[])_data)[0].Data[166]).Equals(string.Empty) && ((string)((TradingObject[])_data)[0].Data[167]).Equals(string.Empty))
                {
                    txtSymbol.Focus();
                }
                txtSymbol.Focus();
                // An arbitrage dealer always trades for a fixed client, so the client box and the
                // pro/client choice are filled in and locked.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.IsArbitrage)
                {
                    cboProCli.Enabled = false;
                    txtClient.Enabled = false;
                    cboProCli.Text = "CLI";
                    txtClient.Text = EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode;
                }
                SelectTotalQty();
                _Scrip = _orderEntryView.GetValue(662).ToString();
                // A trade modification hides the margin button, whatever the preference says.
                if (((string)((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.ModifyFlag]).Equals("MODIFYTRADE"))
                {
                    btnMarginReq.Visible = false;
                }
                // The product account is taken straight from the trading object only when both the
                // modify flag is "CONFIRM" and the status is "Modify Order".
                if (!String.IsNullOrEmpty(((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.ModifyFlag].ToString()) && (((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.ModifyFlag].ToString()).Equals("CONFIRM") && (((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.Status].ToString()).Equals("Modify Order"))
                {
                    _tradingaccount = (string)((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.AccountID];
                }

                if (!string.IsNullOrEmpty(((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.Spare2].ToString()))
                {
                    lblSecurityName.Text = (string)((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.Spare2];
                }
                if (_action.ToString().Equals("CONFIRM"))
                {
                    pnlBuySell.Enabled = false;
                }

            }
            // The caption depends on the action: "MODIFY" for CONFIRM, otherwise the side.
            // BuySellCaption and the radio button are synced as well. Setting rdbBuy or rdbSell
            // also raises BuySellRadio_CheckedChanged, which writes the side into the view.
            if (btnSubmit.Visible && _buyOrSell == Enums.BuyOrSellType.BUY)
            {
                if (_action.ToString().Equals("CONFIRM"))
                {
                    btnSubmit.Text = "MODIFY";
                }
                else
                {
                    btnSubmit.Text = "BUY";
                }
                BuySellCaption = "BUY";
                rdbBuy.Checked = true;
                lblAvailableQty.Visible = false;
            }
            if (btnSubmit.Visible && _buyOrSell == Enums.BuyOrSellType.SELL)
            {
                if (_action.ToString().Equals("CONFIRM"))
                {
                    btnSubmit.Text = "MODIFY";
                }
                else
                {
                    btnSubmit.Text = "SELL";
                }
                BuySellCaption = "SELL";
                rdbSell.Checked = true;
                lblAvailableQty.Visible = false;
            }
            IsStatusBarEnable = true;
            IsLabelOn = true;

            EltaDor.UI.Utility.CommonUtility.isSpread = false;
            toolStripOrderStatusLabel.ForeColor = Color.Black;
            toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();

            // The symbol preview handler is attached here rather than in the designer.
            // OrderFormLoad runs once per load, so it is attached once.
            txtSymbol.PreviewKeyDown += new PreviewKeyDownEventHandler(txtSymbol_PreviewKeyDown);
            if (Framework.Controllers.PreferencesController.IsSmartSearchOn)
            {
                if (!Framework.Controllers.PreferencesController.IsStopAutoSuggestionForClientSearch)
                {
                    // Client auto-complete is skipped when the sender form recorded on
                    // TradingObject is "DPH" or none is recorded.
                    if (Framework.Trading.TradingObject._senderform != null && !Framework.Trading.TradingObject._senderform.ToString().Equals("DPH"))
                    {
                        LoadAutoCompleteForClient();
                    }
                }
                // Symbol auto-complete is set up only for a brand new ADD order. For a modify the
                // symbol is already fixed.
                if (_data != null && ((TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.ADD))
                {
                    _orderEntryView.SetAutoCompleteForSymbol(167, "NEPSE", cboInstrument.Text.Trim());
                }
            }
            LoadAutoCompleteForParticipant();
            // Calls FetchAllDetail before LoadReports has created the order book, so only the
            // market depth is updated at this point. The null check in FetchAllDetail covers the
            // order book.
            OpenOrderBookMDepth();

            if ((toolStripOrderStatusLabel.Text.Equals("Square-Off Order")) || (toolStripOrderStatusLabel.Text.Equals("Product Conversion")))
            {
                btnMarginReq.Visible = false;
            }

            // With margin analysis on, a first analysis runs at once when the trading source is
            // "7" or the dealer is type "A" with an active client, because the client is already
            // known in those cases.
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
            {
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") || ((EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType).Equals("A") && !string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    CallMarginAnalysis();
                }
            }
            _formName = @"Market Picture ( Best Five ) - ";
            SelectTotalQty();

        }
        #endregion Order Form Load Functions

        #region ContextMenu
        /// <summary>
        /// Shows the context menu popup
        /// </summary>
        /// <param name="sender">contexttoolstrip</param>
        /// <param name="e">CancelEventArgs</param>
        private void cxtMenuOrder_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Syncs each check mark with the current form state just before the menu shows. The
            // "[OutSide]" title prefix is the marker for a detached form and chooses the caption
            // of the attach/detach item.
            Focus();
            if (TitleBar)
            {
                titleBarToolStripMenuItem2.Checked = true;
            }
            else
            {
                titleBarToolStripMenuItem2.Checked = false;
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
            if (Text.ToString().StartsWith("[OutSide]"))
            {
                this.OutInsideOrderForm.Text = "Attach Order Form Inside";
            }
            else
            {
                this.OutInsideOrderForm.Text = "Detach Order Form Outside";
            }
        }




        /// <summary>
        /// Handles the context menu Click
        /// </summary>
        /// <param name="sender">cxtOrderFormClick</param>
        /// <param name="e">EventArgs</param>
        private void cxtMenuOrder_Click(object sender, EventArgs e)
        {
            // The item's caption is the state it toggles. Attach reparents the form into the main
            // MDI window unless it is set to stay above all, in which case only the main form's
            // TopMost flag is turned off. Detach clears the MDI parent and adds the "[OutSide]"
            // prefix.
            try
            {
                if (this.OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
                {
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
                        // Regex.Escape is needed because square brackets are regex metacharacters.
                        // Replace with a count of 1 removes only the first prefix, so a title such
                        // as "[OutSide] X" becomes "X".
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(Regex.Escape("[OutSide]"));
                        Text = regex.Replace(Text, "", 1).ToString().Trim();
                        this.OutInsideOrderForm.Text = "Detach Order Form Outside";
                    }
                }
                else if (this.OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
                {
                    MdiParent = null;
                    if (!this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        Text = "[OutSide] " + this.Text.Trim();
                    }

                    this.OutInsideOrderForm.Text = "Attach Order Form Inside";
                    if (AboveAll)
                    {
                        this.TopMost = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the Status Bar
        /// </summary>
        /// <param name="sender">toolstripbutton</param>
        /// <param name="e">EventArgs</param>
        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows or hides the status box and keeps the flag and check mark in step.
            // SaveWorkspaceDetails stores the flag.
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
        /// Sets the Title Bar
        /// </summary>
        /// <param name="sender">toolstripbutton</param>
        /// <param name="e">EventArgs</param>
        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Without the title bar the form has no border. Turning it back on uses a fixed single
            // border, so the form cannot be resized by dragging.
            if (TitleBar)
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                TitleBar = false;
            }
            else
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                TitleBar = true;
            }
        }

        /// <summary>
        /// Sets it as Labels ON
        /// </summary>
        /// <param name="sender">labelOnToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning "Above All" on hides the form, detaches it from the MDI parent, and shows it
            // again owned by the main form, so it stays above that form. Turning it off closes
            // this form and asks the main controller to open a new order form for the same side.
            if (!AboveAll)
            {
                AboveAll = true;
                labelOnToolStripMenuItem.Checked = true;
                this.Visible = false;
                ShowInTaskbar = false;//hides taskbar button
                MdiParent = null;
                Show(EltaDor.UI.Controllers.MainFormController._mainForm);
                this.BringToFront();
                MainFormController._mainForm.TopMost = false;
            }
            else
            {
                AboveAll = false;
                labelOnToolStripMenuItem.Checked = false;
                this.Close();
                if (_buyOrSell.ToString().Equals("BUY"))
                {
                    Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuBuyOrderFormCA");
                }
                else
                {
                    Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuSellOrderFormCA");
                }
            }
        }

        /// <summary>
        /// Launches the customize Dialog
        /// </summary>
        /// <param name="sender">customizeToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the entry type name and this form to the shared customize dialog. This
            // class's Customize method has an empty body.
            EltaDor.UI.Controllers.CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        #endregion ContextMenu

        #region interface function implementation
        /// <summary>
        /// this function is Training Object to Order Entry and Client Activity form is created
        /// </summary>     
        /// <param name="buyOrSell">Buy or Sell type</param>
        /// <param name="data">TradingObject[]</param>
        /// <param name="action">Confirm or Add</param>
        public void SetDataToForm(EltaDor.Utility.Enums.BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {
            // Reuses an already open dashboard for a new order. The first trading object is pushed
            // into the view, and client, product, quantity and price are then read back from the
            // controls as snapshots.
            _action = action;
            _data = data;
            _sender = sender;
            lbldpr.Text = string.Empty;
            if (data != null)
            {

                if (((TradingObject[])data).Length != 0)
                {
                    _tradingaccount = string.Empty;
                    _orderEntryView.SetValue(((TradingObject[])data)[0]);
                    _Scrip = _orderEntryView.GetValue(662).ToString();
                    _client = txtClient.Text.Trim();
                    _tradingaccount = cboProductType.Text.Trim();

                    // This method has no try block, so quantity or price text that is not numeric
                    // throws out to the caller.
                    if (!String.IsNullOrEmpty(txtTotalQty.Text))
                    {
                        _Qty = Convert.ToInt32(txtTotalQty.Text.Trim());
                    }
                    if (!string.IsNullOrEmpty(txtPrice.Text))
                    {
                        _Price = Convert.ToDecimal(txtPrice.Text.Trim());
                    }

                    SelectTotalQty();
                    toolStripOrderStatusLabel.ForeColor = Color.Black;
                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
                    if (Framework.Controllers.PreferencesController.IsSmartSearchOn)
                    {
                        if (!Framework.Controllers.PreferencesController.IsStopAutoSuggestionForClientSearch)
                        {
                            if (Framework.Trading.TradingObject._senderform != null && !Framework.Trading.TradingObject._senderform.ToString().Equals("DPH"))
                            {
                                LoadAutoCompleteForClient();
                            }
                        }
                        // Unlike OrderFormLoad, this casts _data again without a null check. It
                        // runs only inside the non-null, non-empty branch.
                        if (((TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.ADD))
                        {
                            _orderEntryView.SetAutoCompleteForSymbol(167, "NEPSE", cboInstrument.Text.Trim());
                        }
                    }
                    LoadAutoCompleteForParticipant();
                    if (!String.IsNullOrEmpty(((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.ModifyFlag].ToString()) && (((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.ModifyFlag].ToString()).Equals("CONFIRM") && (((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.Status].ToString()).Equals("Modify Order"))
                    {
                        _tradingaccount = (string)((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.AccountID];
                    }
                    ApplyBackColor();
                    // Same CONFIRM presentation as in the Load handler, plus per-resolution sizing
                    // of the submit button, which here receives a form that already exists.
                    if (_action.ToString().Equals("CONFIRM"))
                    {
                        toolStripOrderStatusLabel.Text = " " + toolStripOrderStatusLabel.Text + " of OrderId : " + _orderEntryView.GetValue(629).ToString() + " and Exchange Order Number : " + _orderEntryView.GetValue(628).ToString();
                        pnlBuySell.Enabled = false;
                        toolStripOrderStatusLabel.BackColor = System.Drawing.Color.Yellow;
                        if (EltaDor.Utility.ConfigurationService.ScreenResolution.Equals("Low"))
                        {
                            btnSubmit.Size = new System.Drawing.Size(85, 30);
                            btnSubmit.Location = new System.Drawing.Point(970, 80);
                        }
                        else if (EltaDor.Utility.ConfigurationService.ScreenResolution.Equals("Medium"))
                        {
                            btnSubmit.Size = new System.Drawing.Size(90, 30);
                            btnSubmit.Location = new System.Drawing.Point(1090, 90);
                        }
                        lblTotalQty.Text = "Pending Qty";
                    }
                }
            }
            // The caption uses the buyOrSell parameter, not the _buyOrSell field, so the caller's
            // side wins even though the view event may change the field later.
            if (btnSubmit.Visible && buyOrSell == Enums.BuyOrSellType.BUY)
            {
                if (_action.ToString().Equals("CONFIRM"))
                {
                    btnSubmit.Text = "MODIFY";
                }
                else
                {
                    btnSubmit.Text = "BUY";
                }
                BuySellCaption = "BUY";
                rdbBuy.Checked = true;
            }
            if (btnSubmit.Visible && buyOrSell == Enums.BuyOrSellType.SELL)
            {
                if (_action.ToString().Equals("CONFIRM"))
                {
                    btnSubmit.Text = "MODIFY";
                }
                else
                {
                    btnSubmit.Text = "SELL";
                }
                BuySellCaption = "SELL";
                rdbSell.Checked = true;
            }

            // With margin requirement off, only the button is hidden. Its earlier position change
            // is left as it was.
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
                btnMarginReq.Location = new System.Drawing.Point(1187, 87);
                btnSubmit.Location = new System.Drawing.Point(1103, 87);
            }
            else { btnMarginReq.Visible = false; }

            OpenOrderBookMDepth();
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
            {
                btnMarginReq.Visible = false;
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") || ((EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType).Equals("A") && !string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    CallMarginAnalysis();
                }
            }
            #region Excel
            // A call from "EXCEL" always opens detached with the "[OutSide]" prefix. Any other
            // sender attaches to the main MDI window unless the form is set to stay above all. The
            // sender argument must not be null, or the Equals call throws.
            if (sender . Equals( "EXCEL"))
            {
                MdiParent = null;
                if (!Text.StartsWith("[OutSide]"))
                {
                    Text = "[OutSide] " + this.Text;
                }
            }
            else
            {
                if (AboveAll)
                {
                    MdiParent = null;
                }
                else
                {
                    MdiParent = MainFormController._mainForm;
                }
            }
            #endregion
            if ((toolStripOrderStatusLabel.Text.Equals("Square-Off Order")) || (toolStripOrderStatusLabel.Text.Equals("Product Conversion")))
            {
                btnMarginReq.Visible = false;
            }
            SelectTotalQty();

            if (!txtDisQty.Enabled)
            {
                txtDisQty.BackColor = Color.LightGray;
            }
            if (!txtTrigPrice.Enabled)
            {
                txtTrigPrice.BackColor = Color.LightGray;
            }
            if (!txtUserRemarks.Enabled)
            {
                txtUserRemarks.BackColor = Color.LightGray;
            }
            if (EltaDor.Utility.ConfigurationService.ScreenResolution.Equals("Low"))
            {
                lbldpr.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblSecurityName.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lbldpr.Location = new System.Drawing.Point(580, 53);
                lblSecurityName.Location = new System.Drawing.Point(60, 53);
            }
        }
        /// <summary>
        /// Sets the Scrip to the Order Entry Form through External Call
        /// </summary>        
        /// <param name="sourceName">Source Name</param>
        /// <param name="shortName">Scrip Short name</param>
        /// <param name="longName">Scrip Long name</param>
        /// <param name="scripCode">Scrip code</param>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // After the view has the new scrip, FetchAllDetail updates market depth and the order
            // book, but only when the symbol text differs from the last one handled.
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
            FetchAllDetail("Symbol");
        }

        /// <summary>
        /// handles the ControlsEnable and Disable
        /// </summary>
        /// <param name="sender">sender Object</param>
        /// <param name="e">contains controls Indetifier and if tis has to be enabled or disabled</param>
        private void orderEntryView_OnEnableOrDisableControls(object sender, Framework.Views.EnableDisableEventArgs e)
        {
            // The view raises this event for each field it enables or disables, identified by
            // ColumnDefinationID. An id of -1 during a refresh started from this form marks the
            // end of that refresh: the flag is reset, the side is synced from the view, and the
            // handler returns before any of the later steps.
            if (_orderEntryView.IsRefreshfromOrderForm)
            {
                if (e.ColumnDefinationID.Equals(-1))
                {
                    _orderEntryView.IsRefreshfromOrderForm = false;
                    {
                        if (_orderEntryView.BuyOrSell.Equals(EltaDor.Utility.Enums.BuyOrSellType.SELL))
                        {
                            isSell = true;
                            _buyOrSell = Enums.BuyOrSellType.SELL;
                            ApplyBackColor();
                            return;
                        }
                        else
                        {
                            isSell = false;
                            _buyOrSell = Enums.BuyOrSellType.BUY;
                            ApplyBackColor();
                            return;
                        }
                    }
                }
            }
            // The tab flags are cleared only when the event is not a price event without Shift,
            // and the field is the disclosed quantity or client code, again without Shift.
            if (!((e.ColumnDefinationID.Equals((int)Enums.TWSOrderFields.PRICE)) && Control.ModifierKeys != Keys.Shift))
            {
                if (IsDisQtytab && (e.ColumnDefinationID.Equals((int)Enums.TWSOrderFields.DISQTY)) && Control.ModifierKeys != Keys.Shift)
                {
                    IsDisQtytab = false;
                }
                else if (IsClienttab && (e.ColumnDefinationID.Equals((int)Enums.TWSOrderFields.ENDCLIENTCODE)) && Control.ModifierKeys != Keys.Shift)
                {
                    IsClienttab = false;
                }
            }

            // An exchange or quantity event refreshes the submit caption: "MODIFY" under CONFIRM,
            // otherwise the current side.
            if ((e.ColumnDefinationID.Equals((int)Enums.InfoFields.Exchange)) || (e.ColumnDefinationID.Equals((int)Enums.TWSOrderFields.QUANTITY)))
            {
                if (_buyOrSell == EltaDor.Utility.Enums.BuyOrSellType.BUY)
                {
                    BuySellCaption = "BUY";
                }
                if (_buyOrSell == EltaDor.Utility.Enums.BuyOrSellType.SELL)
                {
                    BuySellCaption = "SELL";
                }
                if (_action.ToString().Equals("CONFIRM"))
                {
                    btnSubmit.Text = "MODIFY";
                }
                else
                {
                    btnSubmit.Text = BuySellCaption;
                }
            }
            {
                // Runs for every event, so _buyOrSell, isSell and the back colour always follow
                // the view's current side.
                if (_orderEntryView.BuyOrSell.Equals(EltaDor.Utility.Enums.BuyOrSellType.SELL))
                {
                    isSell = true;
                    _buyOrSell = Enums.BuyOrSellType.SELL;
                    ApplyBackColor();
                }
                else
                {
                    isSell = false;
                    _buyOrSell = Enums.BuyOrSellType.BUY;
                    ApplyBackColor();
                }
            }
            // The exchange-based title set here is replaced by the final block of this method,
            // which sets one of two fixed titles unless the form is a product modify.
            if (((e.ColumnDefinationID.Equals((int)Enums.InfoFields.Exchange)) || (e.ColumnDefinationID.Equals(-1))) && !this.Text.Contains("MODIFY PRODUCT ORDER"))
            {
                this.Text = _orderEntryView.GetValue((int)Enums.InfoFields.Exchange) + " Order Entry";
            }

            if ((e.ColumnDefinationID == (int)Enums.InfoFields.Exchange))
            {
                // Currency entry types are skipped. Otherwise an empty symbol field takes focus
                // first, and for an "ADDORDER" modify flag, the quantity field does.
                if (!OrderEntryType.Equals(EltaDor.Utility.Enums.OrderEntryType.FUTURECURRENCY))
                {
                    if (!(OrderEntryType.Equals(EltaDor.Utility.Enums.OrderEntryType.OPTIONCURRENCY)))
                    {
                        if (string.IsNullOrEmpty(_orderEntryView.GetValue(167).ToString()))
                        {
                            _orderEntryView.SetFocus((int)EltaDor.Utility.Enums.TWSOrderFields.SYMBOL);
                        }
                        else
                            if (_orderEntryView.GetValue((int)Enums.InfoFields.ModifyFlag).ToString().Equals("ADDORDER"))
                            {
                                _orderEntryView.SetFocus((int)EltaDor.Utility.Enums.TWSOrderFields.QUANTITY);
                            }
                    }
                }
            }
            // The dealer source "7" locks the pro/client choice and field 180. The client box is
            // also locked unless multi-level clients are enabled.
            if (EltaDor.Framework.EltaDorApplication.DealerInfo.Source == "7")
            {
                cboProCli.Enabled = false;
                _orderEntryView.ControlEnableOrDisable(180, false);
                if (!EltaDor.Utility.ConfigurationService.MultiLevelClient)
                {
                    txtClient.Enabled = false;
                }
            }

            // The validity picker is enabled only for "VTD" and "GTD". Shift held on the
            // valid-till field sends focus back to the validity combo, so reverse tabbing steps
            // back one field.
            if (e.Data.GetValue((int)Enums.TWSOrderFields.DURATION_TYPE).ToString() == "VTD")
            {
                dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                dtpOrderDateOrDay.Enabled = true;

                if (!_action.ToString().ToUpper().Trim().Equals("CONFIRM"))
                {
                    dtpOrderDateOrDay.Enabled = true;
                }

                if (IsLabelOn)
                {
                    lblOrderDateOrDay.Text = "DDMMMYYYY";
                }
                if (e.ColumnDefinationID.Equals((int)Enums.TWSOrderFields.VALIDTILLDAYORDATE) && Control.ModifierKeys == Keys.Shift)
                {
                    cboValidity.Focus();
                }
            }
            else
                if (e.Data.GetValue((int)Enums.TWSOrderFields.DURATION_TYPE).ToString().Equals("GTD"))
                {
                    dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                    dtpOrderDateOrDay.Enabled = true;
                }
                else
                {
                    dtpOrderDateOrDay.Enabled = false;
                }
            lblPriceFactor.Visible = false;
            // A client field event reruns margin analysis only when the typed client differs from
            // the _client snapshot, for a source other than "7" and a client type other than "A".
            if (e.ColumnDefinationID.Equals((int)Enums.TWSOrderFields.ENDCLIENTCODE))
            {
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
                {
                    if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") && (!(EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType).Equals("A") && (!string.IsNullOrEmpty(txtClient.Text))))
                    {
                        if (!_client.Equals(txtClient.Text.Trim()))
                        {
                            CallMarginAnalysis();
                        }
                    }
                }
            }

            // The title is reset on every field event, except on a modify-product form. It keeps
            // the "[OutSide]" prefix whenever the form has no MDI parent.
            if (this.Text.Contains("MODIFY PRODUCT ORDER"))
                return;
            if (MdiParent == null)
            {
                this.Text = "[OutSide] NEPSE Order Entry";
            }
            else
            {
                this.Text = "NEPSE Order Entry";
            }
        }
        #endregion interface function implementation

        #region Control Bindings and Event 

        /// <summary>
        /// handles the Symbol PreviewDown
        /// </summary>
        /// <param name="sender">symbol</param>
        /// <param name="e">PreviewKeyDownEventArgs</param>
        void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // On Enter, a text such as "ABC - Long Name" sets the name label to " Long Name" and
            // the symbol to "ABC". A text such as "X~ABC~Y" takes the second token, "ABC". Any
            // other text is used as typed. Index entries only clear the name label.
            if (e.KeyCode.Equals(Keys.Enter))
            {
                if (txtSymbol.Text.ToUpper().Contains("( INDEX )"))
                {
                    this.lblSecurityName.Text = "";
                }
                else
                {
                    if (AcceptButton != null)
                    {
                        // The accept button is removed so Enter in the symbol box does not also
                        // press submit. txtSymbol_Leave puts it back.
                        AcceptButton = null;
                    }
                    if (txtSymbol.Text.Contains("-"))
                    {
                        lblSecurityName.Text = txtSymbol.Text;
                        lblSecurityName.Text = lblSecurityName.Text.Substring(lblSecurityName.Text.IndexOf("-") + 1);
                    }
                    string symbol = string.Empty;
                    if ((txtSymbol.Text.Contains("-")) && (txtSymbol.Text.Split('-').Length > 1))
                    {
                        symbol = txtSymbol.Text.Split('-')[0].Trim();
                    }
                    else if ((txtSymbol.Text.Contains("~")) && (txtSymbol.Text.Split('~').Length > 1))
                    {
                        symbol = txtSymbol.Text.Split('~')[1].Trim();
                    }
                    else
                    {
                        symbol = txtSymbol.Text;
                    }
                    txtSymbol.Text = symbol;

                    if (!string.IsNullOrEmpty(symbol))
                    {
                        // Work runs only for a symbol that differs from _Scrip. The price range,
                        // order value, market depth, current price and order book filter are all
                        // refreshed, and margin analysis is rerun when that preference is on.
                        if (!_Scrip.Equals(symbol))
                        {
                            _Scrip = symbol;
                            lbldpr.Text = "";
                            lblOrderValue.Text = "";
                            txtOrderValue.Text = "";
                            objMarketPicture.AddScrip("NEPSE", symbol, "", symbol, "", txtClient.Text);
                            _currentPrice = _orderEntryView.SetMarketPriceInTradingobject("NEPSE", symbol, objMarketPicture.CurrentMDepth_UMC, symbol, null);
                            if (string.IsNullOrEmpty(txtClient.Text))
                            {
                                // The filter is a row-filter style expression, " Symbol='ABC'"
                                // alone or combined with clientcode when a client is typed.
                                objOrdersBookForm.SetFilterFromDashboard(" Symbol='" + symbol + "'");
                            }
                            else
                            {
                                objOrdersBookForm.SetFilterFromDashboard(" clientcode='" + txtClient.Text + "' and Symbol='" + symbol + "'");
                            }
                            if (Framework.Controllers.PreferencesController.IsMarginAnalysis)
                            {
                                CallMarginAnalysis();
                            }


                        }
                    }

                    txtSymbol.Focus();
                }
            }
            // Escape closes the dashboard from the symbol box.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        /// <summary>
        /// LoadsAutoComplete for Clients in the Textbox
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                // Clearing the source first means no suggestions are shown when the shared list
                // has no "CLIENTALL" entry. The collection is shared through ConfigurationService,
                // not copied, so other forms see the same instance.
                this.txtClient.AutoCompleteCustomSource = null;
                string key = "CLIENTALL";
                System.Windows.Forms.AutoCompleteStringCollection clientlist = null;
                if (EltaDor.Utility.ConfigurationService.preLoadedClientList.ContainsKey(key))
                {
                    clientlist = (AutoCompleteStringCollection)EltaDor.Utility.ConfigurationService.preLoadedClientList[key];
                }
                if (clientlist != null)
                {
                    txtClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtClient.AutoCompleteCustomSource = clientlist;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError(strMessageString + ".LoadAutoCompleteForClient() ", ex, "1");
            }
        }

        /// <summary>
        /// LoadsAutoComplete for Participant in the Textbox
        /// </summary>
        private void LoadAutoCompleteForParticipant()
        {
            try
            {
                DataTable dt = new DataTable();
                this.txtParticipant.AutoCompleteCustomSource = null;
                System.Windows.Forms.AutoCompleteStringCollection participantlist = new System.Windows.Forms.AutoCompleteStringCollection();
                using (EltaDor.DAL.SecurityMasterDAL scripMaster = new EltaDor.DAL.SecurityMasterDAL())
                {
                    // Each suggestion has the form "Name (Id)". txtParticipant_Leave reads the id
                    // back from between the last pair of parentheses, so both places depend on
                    // this format.
                    dt = scripMaster.GetTableFromDB("SELECT CONCAT(ParticipantName,' (', CAST(ParticipantId AS CHAR),')') AS Participant FROM participantmaster;");
                }
                if (dt.Rows.Count > 0)
                {
                    string[] scrips = dt.AsEnumerable()
                    .Select(x => x.Field<string>("Participant")).ToArray();
                    participantlist.AddRange(scrips);
                }
                if (participantlist != null)
                {
                    txtParticipant.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtParticipant.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtParticipant.AutoCompleteCustomSource = participantlist;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError(strMessageString + ".LoadAutoCompleteForParticipant() ", ex, "1");
            }
        }
        /// <summary>
        /// reigisters the Keypress for the Control
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            // Each call adds another subscription, so this must run once per form. Doing it twice
            // would run every key filter and view handler twice per key.
            txtTotalQty.KeyPress += UI.Utility.CommonUtility.numericTextBox_KeyPress;
            txtPrice.KeyPress += UI.Utility.CommonUtility.EQAndDerPriceTextBox_KeyPress;
            txtTrigPrice.KeyPress += UI.Utility.CommonUtility.EQAndDerPriceTextBox_KeyPress;
            txtDisQty.KeyPress += UI.Utility.CommonUtility.numericTextBox_KeyPress;

            txtPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtTrigPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtDisQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            txtTotalQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
        }

        /// <summary>
        /// Binds thecontrol and its tag value to the tradingobject
        /// </summary>
        private void OrderControlBinding()
        {
            // Registers each control with the view under its field id. Drop-downs also get the
            // name of the list that fills them. Refresh runs only after every control is
            // registered.
            _orderEntryView.SetControls((int)Enums.InfoFields.Status, toolStripOrderStatusLabel);
            _orderEntryView.SetControls(167, txtSymbol);
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.QUANTITY, txtTotalQty);
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.PRICE, txtPrice);
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.PROCLI, cboProCli, ddlBindList.PROCLI.ToString());
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.ENDCLIENTCODE, txtClient);
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.DISQTY, txtDisQty);
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.ACCOUNTINFO, cboProductType, ddlBindList.TRADINGACCOUNTS.ToString());
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.TRIG_PRICE, txtTrigPrice);
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.DURATION_TYPE, cboValidity, ddlBindList.PRODUCTTTYPES.ToString());
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.VALIDTILLDAYORDATE, dtpOrderDateOrDay);
            _orderEntryView.SetControls((int)Enums.TWSOrderFields.USER_REMARKS, txtUserRemarks);
            _orderEntryView.SetControls((int)Enums.InfoFields.OrderType, cboCategory, ddlBindList.ORDERCATEGORY.ToString());

            _orderEntryView.SetControls(916, cboType, ddlBindList.ORDERTYPELISTEQUITY.ToString());
            _orderEntryView.SetControls((int)Enums.InfoFields.Instrument, cboInstrument, ddlBindList.INSTRUMENTNAME.ToString());

            // Label-only fields with ids 1300, 10001 and 10002 let the view write into
            // lblPriceFactor, lbldpr and lblDayHighLow as it does into inputs.
            _orderEntryView.SetControls(1300, lblPriceFactor);
            _orderEntryView.SetControls(10001, lbldpr);

            _orderEntryView.SetControls(10002, lblDayHighLow);
            _orderEntryView.Refresh();
        }

        /// <summary>
        /// Initializes the Object of DataEntryView
        /// </summary>
        /// <param name="action">ADD CONFIRM MODIFY</param>
        /// <param name="buyOrSell">BUY SELL</param>
        /// <param name="data">TradingObject</param>
        private void IntializeView(EltaDor.Utility.Enums.Action action, EltaDor.Utility.Enums.BuyOrSellType buyOrSell, object data)
        {
            try
            {
                // The view is always created as a REGULAR trade order. If construction throws, the
                // error is logged and _orderEntryView keeps its earlier value, which is null on
                // first use.
                EltaDor.Utility.Enums.TradeOrderType tot = EltaDor.Utility.Enums.TradeOrderType.REGULAR;
                _orderEntryView = new Framework.Views.DataEntryView(this, action, buyOrSell, tot, data);
                _orderEntryView.OnEnableOrDisableControls += orderEntryView_OnEnableOrDisableControls;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError(strMessageString + ".IntializeView", ex, "3");
            }
        }

        /// <summary>
        /// Scales a value by size. For example, 2500 gives "2.5K", 250000 gives "2.5L", 25000000
        /// gives "2.5Cr" and -2500 gives "-2.5K". Values between -1000 and 1000, and values at or
        /// below -1000000000, fall through to four decimals, so 12.5 gives "12.5000".
        /// </summary>
        private string ConvertText(double textvalue)
        {
            if ((textvalue >= 1000) && (textvalue < 100000))
            {
                return ((textvalue / 1000)).ToString() + "K";
            }
            else if ((textvalue >= 100000) && (textvalue < 10000000))
            {
                return ((textvalue / 100000)).ToString() + "L";
            }
            else if ((textvalue >= 10000000))
            {
                return ((textvalue / 10000000)).ToString() + "Cr";
            }

            else if ((textvalue <= -1000) && (textvalue > -100000))
            {
                return ((textvalue / 1000)).ToString() + "K";
            }
            else if ((textvalue <= -100000) && (textvalue > -10000000))
            {
                return ((textvalue / 100000)).ToString() + "L";
            }
            else if ((textvalue <= -10000000) && textvalue > -1000000000)
            {
                return ((textvalue / 10000000)).ToString() + "Cr";
            }

            return string.Format("{0:F4}", Convert.ToDouble(textvalue));
        }

        #endregion Control Bindings and Event 

        #region Functions to handle IMDG Layout

        /// <summary>
        /// Toggles the buy and Sell order Type
        /// </summary>
        /// <param name="ordertype">Order Entry Type</param>
        private void ToggleBetweenOrders(EltaDor.Utility.Enums.OrderEntryType ordertype)
        {
            // The ordertype parameter is not read. Each call only resets the title and makes
            // btnSubmit the accept button, so Enter in most fields submits.
            this.Text = "Order Entry";

            AcceptButton = btnSubmit;
        }
        #endregion Functions to handle IMDG Layout

        #region Market Depth and Order Book

        /// <summary>
        /// Load the OrderBook and MarketDepth
        /// </summary>
        private void LoadReports()
        {

            // A Form can be placed inside a panel only after TopLevel is false. The border is
            // removed and the child docks to fill its panel.
            objMarketPicture.FormBorderStyle = FormBorderStyle.None;
            objMarketPicture.TopLevel = false;
            objMarketPicture.Dock = DockStyle.Fill;
            pnlMdepth.Controls.Add(objMarketPicture);
            objMarketPicture.Show();

            string strfilter = string.Empty;
            if (!string.IsNullOrEmpty(txtSymbol.Text))
            {
                strfilter = " Symbol = '" + txtSymbol.Text + "'";
            }

            if (!string.IsNullOrEmpty(txtClient.Text))
            {
                if (string.IsNullOrEmpty(strfilter))
                {
                    strfilter = " clientcode='" + txtClient.Text + "'";
                }
                else
                {
                    strfilter = strfilter + " and clientcode='" + txtClient.Text + "'";
                }
            }

            if (string.IsNullOrEmpty(strfilter))
            {
                // The expression "1=2" matches no row, so the order book starts empty when there
                // is neither a symbol nor a client.
                strfilter = "1=2";
            }
            // The order book constructor receives the filter and a value read from the view in one
            // string, joined by a caret.
            strfilter = strfilter + "^" + _orderEntryView.GetValue(629).ToString();
            objOrdersBookForm = new OrdersBookForm(strfilter, true);
            objOrdersBookForm.FormBorderStyle = FormBorderStyle.None;
            objOrdersBookForm.TopLevel = false;
            objOrdersBookForm.Dock = DockStyle.Fill;
            pnlOrderBook.Controls.Add(objOrdersBookForm);
            objOrdersBookForm.Show();
        }
        #endregion

        private void OrderEntryDashboard_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposes the view when the form closes. Any error during disposal is swallowed
                // so closing is never blocked.
                if (_orderEntryView != null)
                {
                    _orderEntryView.Dispose();
                }
            }
            catch { }
        }

        private void OrderEntryDashboard_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region Methods for Getting Client detail

        private void FetchClientDetail()
        {
        }

        /// <summary>
        /// Groups "EXCHANGE#ACCOUNT" entries from a comma list by exchange code. For example,
        /// "NSE#A1,BSE#B1,NSE#A2" gives "BSE - (B1)" then "NSE - (A1, A2)", each on its own line.
        /// Entries without '#' or with an unknown code are dropped. The output order is fixed by
        /// the if chain, and the last group has no trailing newline.
        /// </summary>
        private string GetTradingAccountList(string TAList)
        {
            string finalTA = "";
            try
            {
                string bse = string.Empty, nse = string.Empty, cdbse = string.Empty, cdnse = string.Empty, fobse = string.Empty;
                string fonse = string.Empty, mcx = string.Empty, mcxsx = string.Empty, ncdex = string.Empty, account = "";
                string[] TA = TAList.Split(',');
                List<string> lstString = new List<string>();
                foreach (string strtrading in TA)
                {
                    if (strtrading.Contains("#"))
                    {
                        account = strtrading.Split('#')[1].ToString().Trim();
                        string exchange = strtrading.Split('#')[0].ToString().Trim();
                        switch (exchange)
                        {
                            case "BSE":
                                bse = bse + (String.IsNullOrEmpty(bse) ? account : ", " + account);
                                break;

                            case "NSE":
                                nse = nse + (String.IsNullOrEmpty(nse) ? account : ", " + account);
                                break;

                            case "CDBSE":
                                cdbse = cdbse + (String.IsNullOrEmpty(cdbse) ? account : ", " + account);
                                break;

                            case "CDNSE":
                                cdnse = cdnse + (String.IsNullOrEmpty(cdnse) ? account : ", " + account);
                                break;

                            case "FOBSE":
                                fobse = fobse + (String.IsNullOrEmpty(fobse) ? account : ", " + account);
                                break;

                            case "FONSE":
                                fonse = fonse + (String.IsNullOrEmpty(fonse) ? account : ", " + account);
                                break;
                            case "MCX":
                                mcx = mcx + (String.IsNullOrEmpty(mcx) ? account : ", " + account);
                                break;

                            case "MCXSX":
                                mcxsx = mcxsx + (String.IsNullOrEmpty(mcxsx) ? account : ", " + account);
                                break;

                            case "NCDEX":
                                ncdex = ncdex + (String.IsNullOrEmpty(ncdex) ? account : ", " + account);
                                break;
                        }
                    }
                }

                if (!String.IsNullOrEmpty(bse)) { finalTA = finalTA + "BSE - (" + bse + ")" + Environment.NewLine; }
                if (!String.IsNullOrEmpty(nse)) { finalTA = finalTA + "NSE - (" + nse + ")" + Environment.NewLine; }
                if (!String.IsNullOrEmpty(cdbse)) { finalTA = finalTA + "CDBSE - (" + cdbse + ")" + Environment.NewLine; }
                if (!String.IsNullOrEmpty(cdnse)) { finalTA = finalTA + "CDNSE - (" + cdnse + ")" + Environment.NewLine; }
                if (!String.IsNullOrEmpty(fobse)) { finalTA = finalTA + "FOBSE - (" + fobse + ")" + Environment.NewLine; }
                if (!String.IsNullOrEmpty(fonse)) { finalTA = finalTA + "FONSE - (" + fonse + ")" + Environment.NewLine; }
                if (!String.IsNullOrEmpty(mcx)) { finalTA = finalTA + "MCX - (" + mcx + ")" + Environment.NewLine; }
                if (!String.IsNullOrEmpty(mcxsx)) { finalTA = finalTA + "MCXSX - (" + mcxsx + ")" + Environment.NewLine; }
                if (!String.IsNullOrEmpty(ncdex)) { finalTA = finalTA + "NCDEX - (" + ncdex + ")"; }
            }
            catch { }
            return finalTA;
        }

        private void GetClientMarginDataForChart(string clientcode)
        {
            // Reset to null first, so a failed or empty query leaves it null. RefreshForm checks
            // for null before updating rows.
            dtClientMarginChartdata = null;
            using (EltaDor.DAL.NetPositionDAL netPosition = new EltaDor.DAL.NetPositionDAL())
            {
                DataSet ds = netPosition.GeMarginValueClientDetails(clientcode);
                if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    dtClientMarginChartdata = ds.Tables[0];
                }
            }
        }

        /// <summary>
        /// Builds one chart row per segment account from the margin data. Leverage is
        /// NetUsedExposure divided by CashUsed, rounded to 2 places. A NaN (0/0) or negative result
        /// falls back to 1. For example, 2000 over 1000 gives 2, so a GrossAllocatedExposure of
        /// 2000 becomes 1000. A missing or DBNull value throws inside the try, and the method
        /// returns null.
        /// </summary>
        DataTable PrepareChartData(DataTable dtMarginChartdata)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("SegmentAccount", typeof(string)));
            dt.Columns.Add(new DataColumn("CashAvailablePer", typeof(double)));
            dt.Columns.Add(new DataColumn("CashUsedPer", typeof(double)));
            dt.Columns.Add(new DataColumn("M2MLossPer", typeof(double)));
            dt.Columns.Add(new DataColumn("BPLLossPer", typeof(double)));
            dt.Columns.Add(new DataColumn("CashAvailable", typeof(double)));
            dt.Columns.Add(new DataColumn("CashUsed", typeof(double)));
            dt.Columns.Add(new DataColumn("M2M", typeof(double)));
            dt.Columns.Add(new DataColumn("BPL", typeof(double)));

            try
            {
                string segmentaccount = "";
                double AllocatedExposure = 0;
                double UsedExposure = 0;

                double usedPer = 0;
                double m2mLossPer = 0;
                double bplLossPer = 0;
                double avlPer = 0;


                double m2m = 0;
                double BPL = 0;
                double leverage = 1;


                if ((dtMarginChartdata != null) && dtMarginChartdata.Rows.Count > 0)
                {
                    int cnt = dtMarginChartdata.Rows.Count;

                    foreach (DataRow row in dtMarginChartdata.Rows)
                    {
                        avlPer = 0;
                        usedPer = 0;
                        m2mLossPer = 0;
                        bplLossPer = 0;
                        leverage = 1;

                        segmentaccount = row["SegmentAccount"].ToString();
                        leverage = Math.Round(Convert.ToDouble(row["NetUsedExposure"]) / Convert.ToDouble(row["CashUsed"]), 2);
                        if (double.IsNaN(leverage) || leverage < 0)
                        {
                            leverage = 1;
                        }
                        AllocatedExposure = Convert.ToDouble(row["GrossAllocatedExposure"]) / leverage;
                        UsedExposure = Convert.ToDouble(row["GrossUsedExposure"]) / leverage;

                        m2m = Convert.ToDouble(row["M2M"]);

                        BPL = Convert.ToDouble(row["BPL"]);

                        if ((AllocatedExposure) > 0)
                        {
                            // Used, M2M loss and booked loss are shown as percentages of allocated
                            // exposure. Losses count only when negative, and are made positive.
                            usedPer = (UsedExposure * 100 / AllocatedExposure);
                            if (m2m < 0)
                            {
                                m2mLossPer = ((m2m * -1) * 100 / AllocatedExposure);
                            }
                            if (BPL < 0)
                            {
                                bplLossPer = ((BPL * -1) * 100 / AllocatedExposure);
                            }
                        }

                        // The three shares are capped so they sum to 100. For example, allocated
                        // 1000, used 600, M2M -300 and BPL -200 give 60, 30 and 20. Used plus BPL
                        // is 80, so only M2M is cut, to 20, and the available share is 0.
                        if ((usedPer + m2mLossPer + bplLossPer) > 100)
                        {
                            avlPer = 0;
                            if (usedPer > 100)
                            {
                                m2mLossPer = 0;
                                bplLossPer = 0;
                            }
                            else
                            {
                                if (usedPer + bplLossPer > 100)
                                {
                                    m2mLossPer = 0;
                                    bplLossPer = 100 - usedPer;
                                }

                                if (usedPer + bplLossPer + m2mLossPer > 100)
                                {
                                    m2mLossPer = 100 - (usedPer + bplLossPer);
                                }
                            }
                        }
                        else
                        {
                            avlPer = 100 - (usedPer + bplLossPer + m2mLossPer);
                        }
                        // A row is added only when allocated plus used exposure is positive.
                        // CashAvailable holds allocated minus used, so the example above gives
                        // 400.
                        if ((AllocatedExposure + UsedExposure) > 0)
                        {
                            DataRow newrow = dt.NewRow();
                            newrow["SegmentAccount"] = segmentaccount;

                            newrow["CashAvailablePer"] = Math.Round(avlPer, 2);
                            newrow["CashUsedPer"] = Math.Round(usedPer, 2);
                            newrow["M2MLossPer"] = Math.Round(m2mLossPer, 2);
                            newrow["BPLLossPer"] = Math.Round(bplLossPer, 2);

                            AllocatedExposure = AllocatedExposure - UsedExposure;
                            if (double.IsNaN(AllocatedExposure) || AllocatedExposure < 0)
                            {
                                leverage = 0;
                            }

                            newrow["CashAvailable"] = Math.Round(AllocatedExposure, 2);
                            newrow["CashUsed"] = Math.Round(UsedExposure, 2);
                            newrow["M2M"] = Math.Round(m2m, 2);
                            newrow["BPL"] = Math.Round(BPL, 2);
                            dt.Rows.Add(newrow);
                        }
                    }
                }
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region  interface function implementation

        private delegate void RefreshFormCallBack(string reportName, object returnRow);

        /// <summary>
        /// Updates arrive on a worker thread and are marshalled to the UI thread first. Only the
        /// first row of the incoming table is read, and only when its client code matches the
        /// client box, ignoring case. Every chart row whose segment account matches then gets the
        /// new values. A returnRow that is not a DataRow throws and is logged.
        /// </summary>
        public void RefreshForm(string reportName, object returnRow)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new RefreshFormCallBack(RefreshForm), new object[] { reportName, returnRow });
                }
                else
                {
                    DataTable dtUserGetClientMarginValueReport = ((DataRow)returnRow).Table;
                    if ((dtUserGetClientMarginValueReport != null) && (dtClientMarginChartdata != null) && (dtUserGetClientMarginValueReport.Rows.Count > 0) && dtUserGetClientMarginValueReport.Rows[0]["ClientCode"].ToString().ToUpper().Equals(txtClient.Text.ToUpper().Trim()))
                    {
                        DataRow row = dtUserGetClientMarginValueReport.Rows[0];
                        string clientcode = row["ClientCode"].ToString();
                        string segmentaccount = row["SegmentAccount"].ToString();
                        foreach (DataRow drow in dtClientMarginChartdata.Rows)
                        {
                            if ((drow["SegmentAccount"].ToString().ToUpper().Equals(segmentaccount.ToUpper())))
                            {
                                drow["CashDeposited"] = row["CashDeposited"].ToString();
                                drow["CashUsed"] = row["CashUsed"].ToString();
                                drow["GrossAllocatedExposure"] = row["GrossAllocatedExposure"].ToString();
                                drow["GrossUsedExposure"] = row["GrossUsedExposure"].ToString();
                                drow["NetAllocatedExposure"] = row["NetAllocatedExposure"].ToString();
                                drow["NetUsedExposure"] = row["NetUsedExposure"].ToString();
                                drow["M2M"] = row["M2M"].ToString();
                                drow["BPL"] = row["BPL"].ToString();
                            }
                        }


                    }

                }

            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError(strMessageString + "RefreshForm", ex, "");
            }
        }

        #endregion

        #endregion Methods for Getting Client detail

        #region Misc Function

        /// <summary>
        ///  Activate the text in the Order Entry
        /// </summary>
        /// <param name="sender">form</param>
        /// <param name="e">EventArgs</param>
        private void OrderEntryDashboard_Activated(object sender, EventArgs e)
        {
            // Clears the shared close flag. For a new "ADDORDER" whose boolean field 123456 is
            // true, focus goes to the symbol field.
            EltaDor.Utility.ConfigurationService.isCloseForm = false;
            if (_orderEntryView != null)
            {
                if (_orderEntryView.GetValue((int)Enums.InfoFields.ModifyFlag).ToString().Equals("ADDORDER") && (Boolean)_orderEntryView.GetValue(123456))
                {
                    _orderEntryView.SetFocus((int)EltaDor.Utility.Enums.TWSOrderFields.SYMBOL);
                }

                try
                {
                    // For source "7" with the matching member id, an ADD order whose field 619 is
                    // "MTF" and whose field 5004 is empty shows a Yes/No disclosure. Answering No
                    // clears the view. Any error is swallowed.
                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_SCSI))
                    {
                        if (((string)((TradingObject[])_data)[0].Data[619]).Equals("MTF"))
                        {
                            if ((((string)((TradingObject[])_data)[0].Data[(int)EltaDor.Utility.Enums.InfoFields.ModifyFlag]).Equals(EltaDor.Utility.Enums.Action.ADD.ToString())) && (string.IsNullOrEmpty((((TradingObject[])_data)[0].Data[5004]).ToString())))
                            {
                                if (MessageBox.Show("The risk of using leverage financing to purchase investments is in addition to the inherent risk associated with such investments. If you have used leverage, a relatively small movement in market or prices will have a significantly larger impact on the investment and your returns. This may work for you as well as against you.\n\n I have read and understood the above disclosure. \n\n\n                                               Yes, Procced for MTF       No, Cancel for MTF", "MarketPulse: MTF Note", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk).Equals(System.Windows.Forms.DialogResult.No))
                                {
                                    _orderEntryView.Clear();
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        private void OrderEntryDashboard_Deactivate(object sender, EventArgs e)
        {
            try
            {
                if (_orderEntryView != null)
                {
                    // Calls SetHandler(false) on the view. Errors are swallowed, as in the
                    // FormClosed handler.
                    _orderEntryView.SetHandler(false);
                }
            }
            catch { }
        }

        /// <summary>
        ///  If the form is confirm set the focus to the quantity or else set the focus to SYMBOL
        /// </summary>    
        private void SelectTotalQty()
        {
            // A modify starts at the quantity field and a new order starts at the symbol field. If
            // setting ActiveControl throws, the catch focuses the same field and selects its text.
            try
            {
                if (_action.ToString().ToUpper().Equals("CONFIRM"))
                {
                    this.ActiveControl = this.txtTotalQty;
                    txtTotalQty.Focus();
                }
                else
                {
                    this.ActiveControl = this.txtSymbol;
                    txtSymbol.Focus();
                }
            }
            catch
            {
                if (_action.ToString().ToUpper().Equals("CONFIRM"))
                {
                    txtTotalQty.Focus();
                    txtTotalQty.SelectAll();
                }
                else
                {
                    txtSymbol.Focus();
                    txtSymbol.SelectAll();
                }
            }
        }

        #endregion Misc Function

        /// <summary>
        /// The manual margin check does nothing for square-off or product conversion status, nor
        /// when the view's rules fail. For order type "MPT", a blank or zero trigger price stops it
        /// with a message. The call below is synchronous, so the result appears in a message box.
        /// </summary>
        private void btnMarginReq_Click(object sender, EventArgs e)
        {
            try
            {
                if ((toolStripOrderStatusLabel.Text.Equals("Square-Off Order")) || (toolStripOrderStatusLabel.Text.Equals("Product Conversion")))
                {
                    return;
                }
                if (!_orderEntryView.RunRulesSuccessFully())
                {
                    return;
                }
                if (string.IsNullOrEmpty(_orderEntryView.GetValue((int)Enums.TWSOrderFields.TRIG_PRICE).ToString()) || Convert.ToDouble(_orderEntryView.GetValue((int)Enums.TWSOrderFields.TRIG_PRICE).ToString()).Equals(0.0))
                {
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        UI.Utility.CommonUtility.ShowMessage("Trigger Price can NOT be zero or blank for Margin Plus Order.");
                        return;
                    }
                }
                string strClientCode = txtClient.Text.Trim();
                _tradingaccount = cboProductType.Text.Trim();
                string strExchangeCode = "NEPSE";
                string strQuantity = txtTotalQty.Text.Trim();
                string strPrice = txtPrice.Text.Trim();
                string strScrip = txtSymbol.Text.Trim();
                // The trigger price argument is always empty here, so MarginAnalysis sends "0" as
                // the trigger price.
                MarginAnalysis(strScrip, strClientCode, _tradingaccount, strExchangeCode, strQuantity, strPrice, "", true);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("btnMarginReq_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Matches MarginAnalysis so CallMarginAnalysis can run it on a thread-pool thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void delMarginAnalysis(string symbol, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick);
        /// <summary>
        /// Builds the margin request, serialises it to JSON and posts it through
        /// WebRequestProcessor. The side is the first letter of the caption, "B" or "S". The scrip
        /// is URL-encoded inside the JSON. When called from a background thread, only
        /// MarginAnalysisDisplay touches controls, and it marshals itself.
        /// </summary>
        private void MarginAnalysis(string Scrip, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick)
        {
            try
            {
                if (string.IsNullOrEmpty(BuySellCaption))
                {
                    BuySellCaption = _buyOrSell == EltaDor.Utility.Enums.BuyOrSellType.SELL ? "SELL" : "BUY";
                }
                string productType = _orderEntryView.GetValue(620).ToString();
                string BuySell = BuySellCaption.Substring(0, 1);
                string deliveryFlag = _orderEntryView.GetValue(619).ToString();
                int IsAddModifyOrConfirm = 0;
                // AddModifyFlag is 0 for ADD or ADDORDER, 1 for CONFIRM and 2 for every other action.
                if (_action.Equals(EltaDor.Utility.Enums.Action.ADD) || _action.Equals(EltaDor.Utility.Enums.Action.ADDORDER))
                {
                    IsAddModifyOrConfirm = 0;
                }
                else if (_action.ToString().ToUpper().Equals("CONFIRM"))
                {
                    IsAddModifyOrConfirm = 1;
                }
                else
                {
                    IsAddModifyOrConfirm = 2;
                }
                string ReturnError = "";
                Dictionary<string, string> req = new Dictionary<string, string>();
                req.Add("ClientCode", ClientCode);
                req.Add("Source", EltaDor.Framework.EltaDorApplication.DealerInfo.Source);
                req.Add("TradingAccount", TradingAccount);
                req.Add("Exchange", Exchange);
                req.Add("Scrip", HttpUtility.UrlEncode(Scrip));
                req.Add("BuySellIndicator", BuySell);
                req.Add("Quantity", Qty);
                req.Add("Price", price);
                req.Add("TriggerPrice", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                req.Add("ProductType", productType);
                req.Add("OrderId", string.IsNullOrEmpty(_orderid) ? "0" : _orderid);
                req.Add("AddModifyFlag", Convert.ToString(IsAddModifyOrConfirm));
                req.Add("DeliveryFlag", deliveryFlag);

                var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var data = jsSerializer.Serialize(req);
                Dictionary<string, object> retJson = new Framework.Services.WebRequestProcessor("/TradingAPI/Services.ProcessRequest", "POST", data, "GetMarginComputation", "Order").FetchedData;
                if (retJson != null)
                {
                    // CustomMessage is read only when ErrorCode is 0. A null response or any other
                    // code leaves ReturnError empty, so the background path writes an empty string
                    // to the status box.
                    if (Convert.ToInt32(retJson["ErrorCode"].ToString()).Equals(0))
                    {
                        ReturnError = retJson["CustomMessage"].ToString();
                    }
                }
                // The button path shows the message and moves focus to submit after OK. The
                // automatic path formats the message into the status box instead.
                if (frmButtonClick)
                {
                    if (!String.IsNullOrEmpty(ReturnError))
                    {
                        if (UI.Utility.CommonUtility.ShowMessage(ReturnError) == System.Windows.Forms.DialogResult.OK)
                        {
                            btnSubmit.Focus();
                        }
                    }
                }
                else
                {
                    MarginAnalysisDisplay(ReturnError);
                }

            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Returns the URL's response text, or an empty string on any exception.
        /// </summary>
        private string ReadDataURL(string URL)
        {
            try
            {
                Framework.Services.DataURL objDataUrlListedScriptCache = new Framework.Services.DataURL(URL, null, Framework.EltaDorApplication.ProxyCredientials);
                return objDataUrlListedScriptCache.ExecuteUrl(false);
            }
            catch { return string.Empty; }
        }
        private delegate void delMarginAnalysisDisplay(string sMessage);
        /// <summary>
        /// Writes the margin message into the status box on the UI thread. A message starting with
        /// "-" is shown as is, with each "\r\r" turned into a space. Otherwise each section is
        /// relabelled and bracketed.
        /// </summary>
        private void MarginAnalysisDisplay(string urldata)
        {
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
                        if (urldata.StartsWith("-"))
                        {
                            toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.FromArgb(100, 10, 100);
                            urldata = urldata.Replace("\r\r", " ").ToString();
                            toolStripOrderStatusLabel.Text = urldata;
                        }
                        else
                        {
                            // For example, "Current Available Balance : 500\r\rProjected Margin
                            // Requirement for this Order : 200\r\rTentative Post execution the
                            // Available Balance Would be : 300" becomes "[ Available Balance :
                            // 500 ]   [ Order Margin :  200 ]   [ Tentative Balance :  300]". The
                            // final "]" is appended.
                            urldata = urldata.Replace("Current Available Balance :", "[ Available Balance :  ");
                            urldata = urldata.Replace("Projected Margin Requirement for this Order :", "[ Order Margin : ");


                            urldata = urldata.Replace("Tentative Post execution the Available Balance Would be :", "[ Tentative Balance : ");
                            urldata = urldata.Replace("Tentative Post Execution Available Balance Would be :", "[ Tentative Balance : ");

                            toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.FromArgb(100, 10, 100);
                            urldata = urldata.Replace("\r\r", " ]   ").ToString();
                            if (!string.IsNullOrEmpty(urldata.Trim()) && !urldata.Trim().EndsWith("]"))
                            {
                                urldata = urldata + "]";
                            }
                            toolStripOrderStatusLabel.Text = urldata;

                            if (urldata.Contains("[ Order Margin :") && !toolStripOrderStatusLabel.Text.Equals(string.Empty))
                            {
                                // 23 is the length of "[ Available Balance :  ". The text up to "]
                                // [ Order", " 500 " in the example, parses with its spaces. The
                                // selection is coloured blue when the value is positive and red
                                // when it is negative.
                                int Startpos = toolStripOrderStatusLabel.Text.IndexOf("[ Available Balance :  ") + 23;
                                string stravlbal = toolStripOrderStatusLabel.Text.Substring(Startpos, toolStripOrderStatusLabel.Text.IndexOf("]   [ Order") - Startpos);
                                toolStripOrderStatusLabel.Select(Startpos, stravlbal.Length);
                                if (Convert.ToDouble(stravlbal) > 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 200);
                                }
                                else if (Convert.ToDouble(stravlbal) < 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(200, 0, 0);
                                }
                                
                                // 17 is the length of "[ Order Margin : ", so the order margin
                                // value, " 200 " in the example, is selected and coloured the same
                                // way.
                                Startpos = toolStripOrderStatusLabel.Text.IndexOf("[ Order Margin : ") + 17;
                                stravlbal = toolStripOrderStatusLabel.Text.Substring(Startpos, toolStripOrderStatusLabel.Text.IndexOf("]   [ Tentative Balance") - Startpos);
                                toolStripOrderStatusLabel.Select(Startpos, stravlbal.Length);
                                if (Convert.ToDouble(stravlbal) > 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 200);
                                }
                                else if (Convert.ToDouble(stravlbal) < 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(200, 0, 0);
                                }
                                // The value runs to the last "]". When it is negative, the 23
                                // characters of the label are overwritten with "[ Insufficient
                                // Fund :  " and the start position is recomputed from the new
                                // label. A value that does not parse throws, is logged, and leaves
                                // the colouring partly applied.
                                Startpos = toolStripOrderStatusLabel.Text.IndexOf("[ Tentative Balance :  ") + 22;
                                stravlbal = toolStripOrderStatusLabel.Text.Substring(Startpos, toolStripOrderStatusLabel.Text.LastIndexOf("]") - Startpos);
                                if (Convert.ToDouble(stravlbal) < 0)
                                {
                                    toolStripOrderStatusLabel.Select(Startpos - 22, 23);
                                    toolStripOrderStatusLabel.SelectedText = "[ Insufficient Fund :  ";
                                    Startpos = toolStripOrderStatusLabel.Text.IndexOf("[ Insufficient Fund :  ") + 23;
                                }
                                toolStripOrderStatusLabel.Select(Startpos, stravlbal.Length);
                                if (Convert.ToDouble(stravlbal) > 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(0, 0, 200);
                                }
                                else if (Convert.ToDouble(stravlbal) < 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.FromArgb(200, 0, 0);
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    EltaDor.Utility.Logging.ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
                }
            }
        }
        private void CallMarginAnalysis()
        {
            try
            {
                // Runs only when symbol, a quantity above zero, client, price and product type are
                // all filled in. Otherwise the status box is cleared. Quantity text that is not
                // numeric throws in Convert.ToInt32 and is swallowed without clearing the status.
                if ((toolStripOrderStatusLabel.Text.Equals("Square-Off Order")) || (toolStripOrderStatusLabel.Text.Equals("Product Conversion")))
                {
                    return;
                }
                if (!string.IsNullOrEmpty(txtSymbol.Text) && !string.IsNullOrEmpty(txtTotalQty.Text) && (Convert.ToInt32(txtTotalQty.Text) > 0) && !string.IsNullOrEmpty(txtClient.Text) && !string.IsNullOrEmpty(txtPrice.Text) && !string.IsNullOrEmpty(cboProductType.Text))
                {
                    string Exchange = "NEPSE";
                    string Qty = txtTotalQty.Text.Trim();
                    string price = txtPrice.Text.Trim();

                    // This parse needs more than two parts: "A-B" stays whole, "A-B-C" gives "A",
                    // and "X~Y~Z" gives the third token "Z". The Enter and Leave handlers split on
                    // more than one part and take the second tilde token.
                    if ((txtSymbol.Text.Contains("-")) && (txtSymbol.Text.Split('-').Length > 2))
                    {
                        int length = txtSymbol.Text.Split('-').Length;
                        _Scrip = txtSymbol.Text.Split('-')[0].Trim();
                    }
                    else if ((txtSymbol.Text.Contains("~")) && (txtSymbol.Text.Split('~').Length > 2))
                    {
                        int length = txtSymbol.Text.Split('~').Length;
                        _Scrip = txtSymbol.Text.Split('~')[2].Trim();
                    }
                    else
                    {
                        _Scrip = txtSymbol.Text.Trim();
                    }

                    // These snapshots are what the Leave handlers compare against, so the next
                    // analysis runs only after client, price or product type change.
                    _client = txtClient.Text.Trim();
                    _Qty = Convert.ToInt32(txtTotalQty.Text.Trim());
                    _Price = Convert.ToDecimal(txtPrice.Text.Trim());
                    _tradingaccount = cboProductType.Text.Trim();

                    // BeginInvoke returns at once. The result reaches the status box later through
                    // MarginAnalysisDisplay on the UI thread.
                    new delMarginAnalysis(MarginAnalysis).BeginInvoke(_Scrip, _client, _tradingaccount, Exchange, Qty, price, "", false, null, null);
                }
                else
                {
                    toolStripOrderStatusLabel.Text = "";
                }
            }
            catch { }
        }
        #region Submit And Cancel Button

        /// <summary>
        /// Handles the Submit Order Button
        /// </summary>
        /// <param name="sender">buttonsubmit</param>
        /// <param name="e">Event Args</param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Guest logins cannot submit. With the Ctrl caption preference on, submitting takes
            // two steps: the first click validates the client and the view's rules and changes the
            // caption to "Ctrl", then a second click or pressing Ctrl on the button submits.
            try
            {
                if (EltaDor.Utility.ConfigurationService.isGuestLogin)
                {
                    UI.Utility.CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                    return;
                }

                bool IsCtrlCaptionRequired = EltaDor.Framework.Controllers.PreferencesController.IsCtrlCaptionRequired_ForNEPSEEQ;
                if (IsCtrlCaptionRequired)
                {
                    if (((System.Windows.Forms.Button)sender).Text == "Ctrl")
                    {
                        SubMitOrder();
                    }
                    else
                    {
                        if (txtClient.Focused)
                        {
                            // When the client box has focus, the client id must exist in the
                            // client map. Otherwise the click stops with focus on the button.
                            if (!openClientMap(sender, e, IsCtrlCaptionRequired))
                            {
                                return;
                            }
                            else
                            {
                                ((System.Windows.Forms.Button)sender).Focus();
                            }
                        }
                        else
                        {
                            ((System.Windows.Forms.Button)sender).Focus();
                        }
                        // The button only arms itself here. SubMitOrder runs on a later click or
                        // Ctrl key while the caption still reads "Ctrl".
                        if (_orderEntryView.RunRulesSuccessFully())
                        {

                            ((System.Windows.Forms.Button)sender).Text = "Ctrl";

                        }
                    }
                }
                else
                {
                    if (txtClient.Focused)
                    {
                        if (!openClientMap(sender, e, IsCtrlCaptionRequired))
                        {
                            return;
                        }
                        else
                        {
                            ((System.Windows.Forms.Button)sender).Focus();
                        }
                    }
                    else
                    {
                        ((System.Windows.Forms.Button)sender).Focus();
                    }

                    this.Select(true, true);
                    // In one-step mode the rules run and the order is submitted in the same click.
                    if (_orderEntryView.RunRulesSuccessFully())
                    {
                        SubMitOrder();
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SubmitButton_Click:" + ex.Message + " " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Submits the Order
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                // The result is used only in the CONFIRM branch. New orders go on to refocus or
                // close however the submission went.
                bool result = _orderEntryView.SubmitOrder();
                if (!_action.ToString().Equals("CONFIRM"))
                {
                    // A sell in a "DEL" account with more than 10 available but fewer than 10
                    // ordered shows a hint after the order has been sent. It does not block the
                    // order.
                    if ((_buyOrSell.ToString().Equals("SELL")) && (_orderEntryView.GetDeliveryFlag(_tradingaccount).Equals("DEL")) && (AvailableQty > 10) && (_Qty < 10))
                    {
                        UI.Utility.CommonUtility.ShowMessage("Please give the Order Qty more than 10 as available Asset Qty is more than 10", "");
                    }
                    // Modify forms close after submission. A normal entry form stays open, with
                    // focus back at the symbol for the next order.
                    if (this.Text.Contains("MODIFY PRODUCT ORDER"))
                    {
                        this.Close();
                    }
                    else if (toolStripOrderStatusLabel.Text.Contains("Modify Order"))
                    {
                        this.Close();
                    }
                    else
                    {
                        this.ActiveControl = this.txtSymbol;
                        txtSymbol.Focus();
                    }
                }
                else if (_action.ToString().Equals("CONFIRM") & result)
                {
                    pnlBuySell.Enabled = true;
                    _orderEntryView.SetValue((int)EltaDor.Utility.Enums.InfoFields.ModifyFlag, "ADDORDER");
                    _orderEntryView.SetValue(662, _Scrip);
                    _orderEntryView.SetValue((int)EltaDor.Utility.Enums.InfoFields.OrderNumber, "");
                    _orderEntryView.SetValue((int)EltaDor.Utility.Enums.InfoFields.ExchangeOrderNumber, "");
                    _action = EltaDor.Utility.Enums.Action.ADD;

                    cboType.Enabled = true;
                    toolStripOrderStatusLabel.Text = " New Order";
                    lblOrderValue.Text = "";
                    if (btnSubmit.Visible && _buyOrSell == Enums.BuyOrSellType.BUY)
                    {

                        btnSubmit.Text = "BUY";
                    }
                    if (btnSubmit.Visible && _buyOrSell == Enums.BuyOrSellType.SELL)
                    {

                        btnSubmit.Text = "SELL";
                    }

                    applyColor(OrderEntryType.ToString());
                    toolStripOrderStatusLabel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    this.ActiveControl = this.txtSymbol;
                    txtSymbol.Focus();
                    lblTotalQty.Text = "Quantity";
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError(strMessageString + ".SubMitOrder", ex, "1");
            }
        }

        /// <summary>
        /// The client id is read only in one-step mode or while the client box has focus. A lone
        /// single quote is looked up as a double quote. An unknown id moves focus to the button and
        /// returns false.
        /// </summary>
        public bool openClientMap(object sender, EventArgs e, bool isCtrlCaptionRequired)
        {
            string clientid = string.Empty;
            if (!isCtrlCaptionRequired || txtClient.Focused)
            {
                clientid = txtClient.Text.ToString();
            }
            if (clientid.Equals("'"))
            {
                clientid = "\"";
            }
            using (EltaDor.DAL.MapClientDAL mapclient = new EltaDor.DAL.MapClientDAL())
            {
                if (!mapclient.IsClientIdPresent(clientid))
                {
                    ((System.Windows.Forms.Button)sender).Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Key down event for the BUy SELL Button
        /// </summary>
        /// <param name="sender">Buy sell Button</param>
        /// <param name="e">KeyEvent Args</param>
        private void btnSubmit_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Ctrl while the armed button has focus acts as the second click of the
            // two-step submit.
            if ((e.KeyCode == Keys.ControlKey) && ((Button)sender).Text == "Ctrl")
            {
                btnSubmit_Click(sender, new System.EventArgs());
            }
        }

        /// <summary>
        /// Handles the Leave event for the submit Button
        /// </summary>
        /// <param name="sender"> buttonsubmit</param>
        /// <param name="e">EventArgs</param>
        private void btnSubmit_Leave(object sender, EventArgs e)
        {
            // Leaving disarms the button. "Ctrl" becomes "Submit" and is then replaced by
            // BuySellCaption when set, so the caption shows BUY or SELL, even for a modify.
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Submit";
            }
            if (btnSubmit.Visible && !string.IsNullOrEmpty(BuySellCaption))
            {
                ((Button)sender).Text = BuySellCaption;
            }
            // The status line is reset from the view only when no order book is embedded.
            // Shift-Tab away moves focus to the product type.
            if (((Button)sender).Text != "Ctrl" && objOrdersBookForm == null)
            {
                toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue((int)Enums.InfoFields.Status).ToString();
            }

            if (Control.ModifierKeys == Keys.Shift)
            {
                cboProductType.Focus();
            }
        }

        #endregion Submit And Cancel Button

        #region Workspace Function Implementation

        /// <summary>
        /// This function is  called when save workspace is invoked, this function save all the required status of form for a specific workspace.
        /// save teh variable or value in name value pair as shown below
        /// examples
        /// workspaceTable.Add("Action", _action);
        /// workspaceTable.Add("BuySell", _buyOrSell);
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // Stores the layout flags, entry type, action, side, size and position under fixed
            // keys that LoadWorkspaceDetails reads back. The trading data itself is not stored, so
            // a restored form starts with whatever _data holds.
            Hashtable workspaceTable = new Hashtable();
            workspaceTable.Add("IsSell", isSell);
            workspaceTable.Add("TitleBar", TitleBar);
            workspaceTable.Add("LabelOn", IsLabelOn);
            workspaceTable.Add("StatusBar", IsStatusBarEnable);
            workspaceTable.Add("OrderEntryType", OrderEntryType);
            workspaceTable.Add("Action", _action);
            workspaceTable.Add("BuyOrSell", _buyOrSell);
            workspaceTable.Add("CurrentSize", Size);
            workspaceTable.Add("Top", Top);
            workspaceTable.Add("Left", Left);
            return workspaceTable;
        }

        /// <summary>
        /// This function is  called when Load workspace is invoked, this function loads workspace from the file for cuurnt workspace.
        /// load the workspace depending upon the number passed as shown below please 
        /// examples
        /// if (workspaceTable.ContainsKey("Action"))
        /// {
        ///    _action = (EltaDor.Utility.Enums.Action)workspaceTable["Action"];
        /// }
        /// works as 
        /// </summary>
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, System.Windows.Forms.Form mainFormInstance)
        {
            // Restores only the keys present. Each stored value is cast to its original type, so a
            // wrong type throws. IsLoadIngFromWorkSpace is set and the view is built before Show,
            // so the Load handler skips IntializeView.
            MdiParent = mainFormInstance;
            IsLoadIngFromWorkSpace = true;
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
                OrderEntryType = (EltaDor.Utility.Enums.OrderEntryType)wspTable["OrderEntryType"];
            }
            if (wspTable.ContainsKey("Action"))
            {
                _action = (EltaDor.Utility.Enums.Action)wspTable["Action"];
            }
            if (wspTable.ContainsKey("BuyOrSell"))
            {
                _buyOrSell = (EltaDor.Utility.Enums.BuyOrSellType)wspTable["BuyOrSell"];
            }
            if (wspTable.ContainsKey("CurrentSize"))
            {
                Size = (System.Drawing.Size)wspTable["CurrentSize"];
            }
            if (wspTable.ContainsKey("Top"))
            {
                Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                Left = Convert.ToInt32(wspTable["Left"]);
            }
            IntializeView(_action, _buyOrSell, _data);
            base.Show();
        }
        #endregion

        #region "Customize"

        /// <summary>
        /// Applies the customize Values to the Order Entry
        /// </summary>
        /// <param name="customizeDO">CustomizeDO object</param>
        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {
        }

        #endregion

        /// <summary>
        /// Clears the form and schedules the focus
        /// </summary>
        /// <param name="sender">Button Clear</param>
        /// <param name="e">EventArgs</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the view, then writes the last symbol back into the box and fields 167 and
            // 662, and sets quantity to 0, so the user stays on the same scrip.
            try
            {
                _orderEntryView.Clear();
                txtSymbol.Text = _Scrip;
                _orderEntryView.SetValue(167, _Scrip);
                _orderEntryView.SetValue(662, _Scrip);
                _orderEntryView.SetValue((int)Enums.TWSOrderFields.QUANTITY, 0);
                this.ActiveControl = this.txtSymbol;
                txtSymbol.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Sets the client in the view, then updates market depth and the order book.
        /// FetchAllDetail reads the client from the text box, not from this argument.
        /// </summary>
        public void SetActiveClient(string Client)
        {
            try
            {
                _orderEntryView.SetValue((int)Enums.TWSOrderFields.ENDCLIENTCODE, Client);
                FetchAllDetail("Client");
            }
            catch { }
        }

        /// <summary>
        /// these functions are used for Validations
        /// </summary>
        private void txtPrice_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Records that Tab was pressed in the price box before focus moves.
                if (e.KeyCode == Keys.Tab)
                {
                    IsPricetab = true;
                }
            }
            catch { }
        }

        private void txtDisQty_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            try
            {
                txtSymbol.SelectAll();
            }
            catch { }
        }
        /// <summary>
        /// Does nothing without a symbol. Unless the category is "SL", a price of 0 switches the
        /// order type to "MO" and any other price switches it to "LO". The order value is quantity
        /// times price, so 100 and 250.5 give "Order value: 25050.0". Without both values positive,
        /// it is fetched from a quote instead.
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtSymbol.Text))
                {
                    return;
                }
                if (!cboCategory.Text.Equals("SL"))
                {
                    if (!String.IsNullOrEmpty(txtPrice.Text))
                    {
                        if (Convert.ToDouble(txtPrice.Text).Equals(0.0) && (!cboCategory.Text.Equals("MO")))
                        {
                            _orderEntryView.SetkeyValuetradingObject((int)Enums.InfoFields.OrderType, "MO");
                        }
                        else if (!Convert.ToDouble(txtPrice.Text).Equals(0.0) && (!cboCategory.Text.Equals("LO")))
                        {
                            _orderEntryView.SetkeyValuetradingObject((int)Enums.InfoFields.OrderType, "LO");
                        }
                    }
                }

                if (!String.IsNullOrEmpty(txtPrice.Text) && !string.IsNullOrEmpty(txtTotalQty.Text))
                {
                    // A quantity with decimals passes the decimal check but makes Convert.ToInt32
                    // throw. The catch swallows it and the rest of this handler, including the
                    // focus move, is skipped.
                    if (Convert.ToDecimal(txtPrice.Text) > 0 && Convert.ToDecimal(txtTotalQty.Text) > 0)
                    {
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                        {
                            txtOrderValue.Text = ((Convert.ToInt32(txtTotalQty.Text)) * Convert.ToDecimal(txtPrice.Text)).ToString() + " ";
                        }
                        else
                        {
                            lblOrderValue.Text = "Order value: " + ((Convert.ToInt32(txtTotalQty.Text)) * Convert.ToDecimal(txtPrice.Text)).ToString();
                        }
                    }
                    else
                    {
                        new SetapiValue(GetOrderValue).BeginInvoke(null, null);
                    }
                }
                else
                {
                    new SetapiValue(GetOrderValue).BeginInvoke(null, null);
                }
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
                {
                    if (!String.IsNullOrEmpty(txtPrice.Text))
                    {
                        // Margin analysis reruns only when the price is positive and differs from
                        // the last snapshot in _Price.
                        if ((Convert.ToDecimal(txtPrice.Text.Trim()) > 0) && (!(_Price).Equals(Convert.ToDecimal(txtPrice.Text.Trim()))))
                        {
                            CallMarginAnalysis();
                        }
                    }
                }
                // Forward tab goes to validity when the trading source is "7", where the client
                // box is hidden, and to the client box otherwise. Shift leaves focus where reverse
                // tabbing puts it.
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") && Control.ModifierKeys != Keys.Shift)
                {
                    cboValidity.Focus();
                }
                else
                {
                    if (Control.ModifierKeys != Keys.Shift)
                    {
                        txtClient.SelectAll();
                        txtClient.Focus();
                    }
                }
            }
            catch { }
        }



        /// <summary>
        /// Leaving the symbol box restores the accept button cleared by the Enter handler. It
        /// applies the same parse as the Enter handler: "ABC - Long Name" gives "ABC", and
        /// "X~ABC~Y" gives "ABC". Details are fetched only for a changed symbol.
        /// </summary>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtSymbol.Text.ToUpper().Contains("( INDEX )"))
                {
                    this.lblSecurityName.Text = "";
                    return;
                }
                if (AcceptButton == null)
                {
                    AcceptButton = btnSubmit;
                }

                lblOrderValue.Text = "";
                txtOrderValue.Text = "";
                if (txtSymbol.Text.Contains("-"))
                {
                    lblSecurityName.Text = txtSymbol.Text;
                    lblSecurityName.Text = lblSecurityName.Text.Substring(lblSecurityName.Text.IndexOf("-") + 1);
                }

                string symbol = string.Empty;
                if ((txtSymbol.Text.Contains("-")) && (txtSymbol.Text.Split('-').Length > 1))
                {
                    symbol = txtSymbol.Text.Split('-')[0].Trim();
                }
                else if ((txtSymbol.Text.Contains("~")) && (txtSymbol.Text.Split('~').Length > 1))
                {
                    symbol = txtSymbol.Text.Split('~')[1].Trim();
                }
                else
                {
                    symbol = txtSymbol.Text;
                }
                txtSymbol.Text = symbol;

                if (!string.IsNullOrEmpty(symbol))
                {
                    if (!_Scrip.Equals(symbol))
                    {
                        lbldpr.Text = "";
                        _Scrip = symbol;
                        FetchAllDetail("Symbol");
                        if (Framework.Controllers.PreferencesController.IsMarginAnalysis)
                        {
                            CallMarginAnalysis();
                        }
                    }
                }
                // Tab out of the symbol box goes to quantity. The flag is set in txtSymbol_KeyDown
                // and cleared here so the next leave is not affected.
                if (_symbolTabPressed)
                {
                    txtTotalQty.Focus();
                    _symbolTabPressed = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Both radios share this handler, and the branch is chosen by the sender's name, not its
        /// Checked value. The side is written to the view both as the buy/sell field and as key 616
        /// ("S" or "B"), and the caption and colours follow.
        /// </summary>
        private void BuySellRadio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((RadioButton)sender).Name.Equals("rdbSell"))
                {
                    isSell = true;
                    _buyOrSell = Enums.BuyOrSellType.SELL;
                    _orderEntryView.SetValue((int)EltaDor.Utility.Enums.InfoFields.BuyorSell, "SELL");
                    _orderEntryView.SetKeyValues(616, "S");
                    if (_action.ToString().Equals("CONFIRM"))
                    {
                        btnSubmit.Text = "MODIFY";
                    }
                    else
                    {
                        btnSubmit.Text = "SELL";
                    }
                    BuySellCaption = "SELL";
                    ApplyBackColor();
                }
                else
                {
                    isSell = false;
                    _buyOrSell = Enums.BuyOrSellType.BUY;
                    _orderEntryView.SetValue((int)EltaDor.Utility.Enums.InfoFields.BuyorSell, "BUY");
                    _orderEntryView.SetKeyValues(616, "B");
                    if (_action.ToString().Equals("CONFIRM"))
                    {
                        btnSubmit.Text = "MODIFY";
                    }
                    else
                    {
                        btnSubmit.Text = "BUY";
                    }
                    BuySellCaption = "BUY";
                    ApplyBackColor();
                }

            }
            catch
            {
            }
        }

        private void ApplyBackColor()
        {
            try
            {
                // Errors from applyColor are swallowed, so a colouring failure never interrupts a
                // side change.
                applyColor(OrderEntryType.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Reduces "CODE - Name" to "CODE", or "X~CODE~Y" to "CODE", before fetching details. An
        /// empty box does nothing. Forward tab goes to validity.
        /// </summary>
        private void txtClient_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtClient.Text))
            {
                if ((txtClient.Text.Contains("-")) && (txtClient.Text.Split('-').Length > 1))
                {
                    txtClient.Text = txtClient.Text.Split('-')[0].Trim();
                }
                else if ((txtClient.Text.Contains("~")) && (txtClient.Text.Split('~').Length > 1))
                {
                    txtClient.Text = txtClient.Text.Split('~')[1].Trim();
                }
                FetchAllDetail("Client");

                if (Control.ModifierKeys != Keys.Shift)
                {
                    cboValidity.Focus();
                }
            }
        }


        private void txtClient_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only for trading source "6": when the view already holds this client and the
                // product type list is still empty, details are reloaded and focus moves to the
                // product type, or to validity with Shift.
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("6"))
                {
                    if (_orderEntryView.GetValue((int)Enums.TWSOrderFields.ENDCLIENTCODE).ToString().Equals(txtClient.Text) && (!string.IsNullOrEmpty(txtClient.Text)))
                    {
                        if (cboProductType.Items.Count.Equals(0))
                        {
                            OpenOrderBookMDepth();
                            if (Control.ModifierKeys != Keys.Shift)
                            {
                                cboProductType.Focus();
                            }
                            else
                         if (Control.ModifierKeys == Keys.Shift)
                            {
                                cboValidity.Focus();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtClient_TextChanged", ex, strMessageString);
            }    
        }

        private void OpenOrderBookMDepth()
        {
            try
            {
                // With no symbol yet, the client drives the refresh. Otherwise the symbol does.
                if (string.IsNullOrEmpty(txtSymbol.Text))
                {
                    FetchAllDetail("Client");
                }
                else
                {
                    FetchAllDetail("Symbol");
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the distinct uppercase account names from "ACCOUNT,TYPE" entries that also
        /// appear in the dealer's account list for the exchange plus "#EQUITY". For derivative and
        /// commodity exchanges only types starting with "MAR" or "MPT" are kept, and for "OFSNSE"
        /// only "DEL". Other exchanges keep all types.
        /// </summary>
        private IList GetListFormTradingAccountList(string exchange, string[] orderFields)
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            try
            {
                string[] tradingAccountList = null;
                if (Framework.EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(exchange.ToUpper() + "#EQUITY"))
                {
                    tradingAccountList = (string[])Framework.EltaDorApplication.DealerInfo.TradingAccountExchangeList[exchange.ToUpper() + "#EQUITY"].Clone();
                }
                if (!string.IsNullOrEmpty(exchange) && orderFields != null && orderFields.Length > 0 && orderFields[0] != null)
                {
                    for (int i = 0; i < orderFields.Length; i++)
                    {
                        string[] words = orderFields[i].Split(',');
                        if (words.Length == 2)
                        {
                            switch (exchange)
                            {
                                case "FOBSE":
                                case "FONSE":
                                case "MCX":
                                case "NCDEX":
                                case "CDNSE":
                                case "CDBSE":
                                case "MCXSX":

                                    // continue inside a switch that is inside a loop moves on to
                                    // the next orderFields entry. For example, "A1,MAR" on "FONSE"
                                    // against a list entry "A1,x" gives "A1", while "A1,DEL" there
                                    // is skipped.
                                    if (!(words[1].StartsWith("MAR") || words[1].StartsWith("MPT"))) { continue; } break;
                                case "OFSNSE":
                                    if (!(words[1].StartsWith("DEL"))) { continue; } break;
                            }
                            if (tradingAccountList != null)
                            {
                                for (int j = 0; j < tradingAccountList.Length; j++)
                                {
                                    // An account entry without a comma makes Substring throw. The
                                    // catch returns the names collected so far.
                                    if (!string.IsNullOrEmpty(tradingAccountList[j]) && !al.Contains(words[0].ToUpper()) && words[0].Trim().ToUpper().Equals(tradingAccountList[j].Substring(0, tradingAccountList[j].IndexOf(",")).Trim().ToUpper()))
                                    {
                                        al.Add(words[0].ToUpper());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return al;
        }


        private void TradingAccount_CheckedChange(object sender, EventArgs e)
        {
            try
            {
                // The account name is the radio's Name minus its first two characters, so "rbCASH"
                // gives "CASH". Nothing happens when it equals the current account.
                if (!_tradingaccount.Equals(((RadioButton)sender).Name.Substring(2).Trim()))
                {
                    _orderEntryView.SetValue((int)Enums.TWSOrderFields.ACCOUNTINFO, ((RadioButton)sender).Name.Substring(2));
                    _tradingaccount = ((RadioButton)sender).Name.Substring(2).Trim();
                    if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
                    {
                        if (!string.IsNullOrEmpty(((RadioButton)sender).Text))
                        {
                            CallMarginAnalysis();
                        }
                    }
                }
            }
            catch { }
        }

        private void RadioButton_Leave(object sender, EventArgs e)
        {
        }

        private delegate void GetServerUrlDetails(string nseprice, string bseprice);

        /// <summary>
        /// Reuses the one-string delegate to marshal to the UI thread. The latest price, or the
        /// close when that is missing, gives a range of plus or minus 2%, so 500 gives Low 490 and
        /// High 510. When neither value is usable, the range comes from the scrip master. The quote
        /// request uses the symbol box text, not scripCode.
        /// </summary>
        private void SetDPROHLC(string scripCode)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(SetDPROHLC);
                    this.Invoke(del, new object[] { scripCode });
                }
                else
                {
                    _Scrip = scripCode;
                    string champsOHLC = "ltp,close";
                    string urlOHLC = "Tickers=NEPSE." + this.txtSymbol.Text + "&Columns=" + champsOHLC;
                    var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    var ohlc = new Framework.Services.WebRequestProcessor(EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + urlOHLC).GetResponse();
                    var ohlcJson = jsSerializer.Deserialize<Dictionary<string, string>>(ohlc);
                    String strOpenPrice = string.Empty;
                    if (ohlcJson != null)
                    {
                        try
                        {
                            if (ohlcJson["data"] != null)
                            {
                                if (Convert.ToInt32(ohlcJson["ErrorCode"].ToString()).Equals(0))
                                {
                                    var finalJson = jsSerializer.Deserialize<List<Dictionary<string, string>>>(ohlcJson["data"].ToString());
                                    if (finalJson != null && finalJson.Count > 0)
                                    {
                                        var data = finalJson[0];
                                        string close = data.ContainsKey("close") ? data["close"] : String.Empty;
                                        string ltp = data.ContainsKey("ltp") ? data["ltp"] : String.Empty;
                                        if (!String.IsNullOrEmpty(ltp) || !String.IsNullOrEmpty(close))
                                        {
                                            decimal dprlow = 0;
                                            decimal dprhigh = 0;
                                            if (!string.IsNullOrEmpty(ltp) && Convert.ToDecimal(ltp) > 0)
                                            {
                                                dprlow = (Convert.ToDecimal(ltp) - Convert.ToDecimal(ltp) * 2 / 100);
                                                dprhigh = Convert.ToDecimal(ltp) + Convert.ToDecimal(ltp) * 2 / 100;
                                                lbldpr.Text = "Price Range ( Low: " + Math.Round(dprlow, 2) + ", High: " + Math.Round(dprhigh, 2) + " )";
                                            }
                                            else if (!string.IsNullOrEmpty(close) && Convert.ToDecimal(close) > 0)
                                            {
                                                dprlow = Convert.ToDecimal(close) - Convert.ToDecimal(close) * 2 / 100;
                                                dprhigh = Convert.ToDecimal(close) + Convert.ToDecimal(close) * 2 / 100;
                                                lbldpr.Text = "Price Range ( Low: " + Math.Round(dprlow, 2) + ", High: " + Math.Round(dprhigh, 2) + " )";
                                            }
                                            else
                                            {
                                                GetDPRFromScripMaster(_Scrip);
                                            }
                                        }
                                        else
                                        {
                                            GetDPRFromScripMaster(_Scrip);
                                        }
                                    }
                                    else { GetDPRFromScripMaster(_Scrip); }
                                }
                                else { GetDPRFromScripMaster(_Scrip); }
                            }
                            else { GetDPRFromScripMaster(_Scrip); }
                        }
                        catch { }
                    }
                }
            }
            catch
            { }
            finally
            {
                // The finally block runs even after an error, so an empty range label always falls
                // back to the scrip master, and the label ends up blue.
                if (string.IsNullOrEmpty(lbldpr.Text)) { GetDPRFromScripMaster(_Scrip); }
                lbldpr.ForeColor = System.Drawing.Color.Blue;
            }
        }
        private void GetDPRFromScripMaster(string scripCode)
        {
            try
            {
                DataTable dtUserPriceRange = new DataTable();
                // Single quotes are doubled because the value is placed inside a quoted SQL
                // literal.
                string safeScripCode = (scripCode ?? string.Empty).Replace("'", "''");
                using (EltaDor.DAL.SecuritiesDAL securityDAL = new EltaDor.DAL.SecuritiesDAL())
                {
                    dtUserPriceRange = securityDAL.GetIndexDetail("select UpperCKTLimit,LowerCKTLimit,PreOpenDPRHigh,PreOpenDPRLow,FiftyTwoWeekHigh,FiftyTwoWeekLow from nepsescripmaster where Shortname='" + safeScripCode + "'");
                }
                if (dtUserPriceRange != null)
                {
                    if (dtUserPriceRange.Rows.Count > 0)
                    {
                        // Reads the pre-open range columns of the first matching row. A blank
                        // value shows as 0.
                        double low = (!string.IsNullOrEmpty(dtUserPriceRange.Rows[0]["PreOpenDPRLow"].ToString())) ? Convert.ToDouble(dtUserPriceRange.Rows[0]["PreOpenDPRLow"].ToString()) : 0;
                        double high = (!string.IsNullOrEmpty(dtUserPriceRange.Rows[0]["PreOpenDPRHigh"].ToString())) ? Convert.ToDouble(dtUserPriceRange.Rows[0]["PreOpenDPRHigh"].ToString()) : 0;
                        lbldpr.Text = "Price Range ( Low: " + Math.Round(low, 2) + ", High: " + Math.Round(high, 2) + " )";
                    }
                }
            }
            catch { }
        }
        private void GetQuoteDetails(string exchange, string scripCode)
        {
            // The exchange argument is not passed on. The lookup uses scripCode alone.
            SetDPROHLC(scripCode);
        }
        private void FetchAllDetail(string callFrom)
        {
            // The symbol is split as in the Leave handler but not trimmed here. When it matches
            // _prevsymbol the method returns, so the market depth and filter are not reset for an
            // unchanged symbol.
            if (callFrom.Equals("Symbol"))
            {
                string symbol = string.Empty;
                if ((txtSymbol.Text.Contains("-")) && (txtSymbol.Text.Split('-').Length > 1))
                {
                    int length = txtSymbol.Text.Split('-').Length;
                    symbol = txtSymbol.Text.Split('-')[0];
                }
                else if ((txtSymbol.Text.Contains("~")) && (txtSymbol.Text.Split('~').Length > 1))
                {
                    int length = txtSymbol.Text.Split('~').Length;
                    symbol = txtSymbol.Text.Split('~')[1];
                }
                else
                {
                    symbol = txtSymbol.Text;
                }
                if (_prevsymbol.Equals(symbol))
                {
                    return;
                } _prevsymbol = symbol;
                string strSource = string.Empty;
                string strExchange = string.Empty;
                objMarketPicture.AddScrip("NEPSE", symbol, "", symbol, "", txtClient.Text);
                if (objOrdersBookForm != null)
                {
                    // The order book filter includes the client saved by the client branch when
                    // one is set.
                    if (!string.IsNullOrEmpty(client))
                    {
                        objOrdersBookForm.SetFilterFromDashboard(" clientcode='" + client + "' and Symbol='" + txtSymbol.Text.Trim() + "'");
                    }
                    else
                    {
                        objOrdersBookForm.SetFilterFromDashboard(" Symbol='" + txtSymbol.Text.Trim() + "'");
                    }
                }
            }
            else if (callFrom.Equals("Client"))
            {
                // Takes the text before the first dash, so "C01-Name" gives "C01", and writes it
                // back into the box. Repeats of the same client are skipped.
                client = (txtClient.Text.Split('-')[0]).ToString();
                if (_prevClientCode.Equals(client))
                {
                    return;
                }
                _prevClientCode = client;
                objMarketPicture.AddScrip("NEPSE", txtSymbol.Text, "", txtSymbol.Text, "", txtClient.Text);
                if (objOrdersBookForm != null)
                {
                    if (!string.IsNullOrEmpty(txtSymbol.Text.Trim()))
                    {
                        objOrdersBookForm.SetFilterFromDashboard(" clientcode='" + client + "' and Symbol='" + txtSymbol.Text.Trim() + "'");
                    }
                    else
                    {
                        objOrdersBookForm.SetFilterFromDashboard(" clientcode='" + client + "'");
                    }
                }
                txtClient.Text = client;
            }
        }

        /// <summary>
        /// Same order value logic as txtPrice_Leave, with "Order Value" spelt with a capital V.
        /// Forward tab goes to price.
        /// </summary>
        private void txtTotalQty_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtPrice.Text) && !string.IsNullOrEmpty(txtTotalQty.Text))
                {
                    if (Convert.ToDecimal(txtPrice.Text) > 0 && Convert.ToDecimal(txtTotalQty.Text) > 0)
                    {
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                        {
                            txtOrderValue.Text = ((Convert.ToInt32(txtTotalQty.Text)) * Convert.ToDecimal(txtPrice.Text)).ToString() + " ";
                        }
                        else
                        {
                            lblOrderValue.Text = "Order Value: " + ((Convert.ToInt32(txtTotalQty.Text)) * Convert.ToDecimal(txtPrice.Text)).ToString();
                        }
                    }
                    else
                    {
                        new SetapiValue(GetOrderValue).BeginInvoke(null, null);
                    }
                }
                else
                {
                    new SetapiValue(GetOrderValue).BeginInvoke(null, null);
                }
                if (Control.ModifierKeys != Keys.Shift)
                {
                    txtPrice.Focus();
                }
            }
            catch { }
        }
        /// <summary>
        /// Started with BeginInvoke but marshals straight back to the UI thread, so the quote
        /// request itself runs on the UI thread. The value is quantity times the latest price, or
        /// the close when the latest price is missing. The "*" marks a value estimated from a
        /// quote, so 10 at 300 gives "Order Value: *3000".
        /// </summary>
        private void GetOrderValue()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetapiValue del = new SetapiValue(GetOrderValue);
                    this.Invoke(del);
                }
                else
                {
                    lblOrderValue.Text = "";
                    txtOrderValue.Text = "";
                    string champsOHLC = "close,ltp";
                    string urlOHLC = "Tickers=NEPSE." + this.txtSymbol.Text + "&Columns=" + champsOHLC;
                    var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    var ohlc = new Framework.Services.WebRequestProcessor(EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + urlOHLC).GetResponse();
                    var ohlcJson = jsSerializer.Deserialize<Dictionary<string, string>>(ohlc);
                    String strOpenPrice = string.Empty;
                    if (ohlcJson != null)
                    {
                        try
                        {
                            if (ohlcJson["data"] != null)
                            {
                                if (Convert.ToInt32(ohlcJson["ErrorCode"].ToString()).Equals(0))
                                {
                                    var finalJson = jsSerializer.Deserialize<List<Dictionary<string, string>>>(ohlcJson["data"].ToString());
                                    if (finalJson != null && finalJson.Count > 0)
                                    {
                                        var data = finalJson[0];
                                        string close = data.ContainsKey("close") ? data["close"] : String.Empty;
                                        string ltp = data.ContainsKey("ltp") ? data["ltp"] : String.Empty;
                                        if (!String.IsNullOrEmpty(txtTotalQty.Text) && (!String.IsNullOrEmpty(ltp) || !String.IsNullOrEmpty(close)))
                                        {
                                            if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                            {
                                                txtOrderValue.Text = ((Convert.ToInt32(txtTotalQty.Text)) * (!string.IsNullOrEmpty(ltp) ? Convert.ToDecimal(ltp) : Convert.ToDecimal(close))).ToString() + " ";
                                            }
                                            else
                                            {
                                                lblOrderValue.Text = "Order Value: *" + ((Convert.ToInt32(txtTotalQty.Text)) * (!string.IsNullOrEmpty(ltp) ? Convert.ToDecimal(ltp) : Convert.ToDecimal(close))).ToString();
                                            }
                                        }
                                        else { lblOrderValue.Text = ""; txtOrderValue.Text = ""; }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
        #region Focus Reset Function

        private void OrderEntryDashboard_Shown(object sender, EventArgs e)
        {
            // When the form opens without a symbol, focus starts in the symbol box.
            if (string.IsNullOrEmpty(txtSymbol.Text))
            {
                txtSymbol.Focus();
            }
        }

        private void grpProductType_Leave(object sender, EventArgs e)
        {
            // Forward tab goes to submit and reverse tab goes back to the client box.
            if (Control.ModifierKeys != Keys.Shift)
            { btnSubmit.Focus(); }
            else if (Control.ModifierKeys == Keys.Shift)
            { txtClient.Focus(); }

        }

        private void btnClear_Leave(object sender, EventArgs e)
        {
            // Reverse tab from clear goes to submit, the control placed just before it.
            if (Control.ModifierKeys == Keys.Shift)
            {
                btnSubmit.Focus();
            }
        }

        private void cboType_Leave(object sender, EventArgs e)
        {
        }
        #endregion Focus Reset Function

        #region Validation Function

        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Tab sets the flag that txtSymbol_Leave uses to send focus to quantity. Ctrl+A
                // selects all, and SuppressKeyPress stops the key from reaching the box as input.
                if (e.KeyCode == Keys.Tab)
                {
                    _symbolTabPressed = true;
                }
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtSymbol.SelectAll();
                    e.SuppressKeyPress = true;
                }
            }
            catch { }
        }

        private void txtClient_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects the whole client code, and suppressing the key keeps it from
                // reaching the box as input.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtClient.SelectAll();
                    e.SuppressKeyPress = true;
                }
            }
            catch { }
        }

        #endregion Validation Function

        private void cboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The trigger price box shows white for the stop-loss categories "SL" and "SL-M"
                // and light gray for all others. Only its colour changes here.
                if (cboCategory.Text.Equals("SL") || cboCategory.Text.Equals("SL-M"))
                {
                    txtTrigPrice.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    txtTrigPrice.BackColor = Color.LightGray;
                }
            }
            catch { }
        }

        private void pnlMdepth_Paint(object sender, PaintEventArgs e)
        {
        }

        private void txtParticipant_Leave(object sender, EventArgs e)
        {
            try
            {
                // Reads the id between the last pair of parentheses, so "Some Name (42)" gives
                // "42". The id is written to field 180, and the remarks field gets a
                // negotiated-deal note.
                if (txtParticipant.Text.Contains("("))
                {
                    string memberid = txtParticipant.Text.Substring(txtParticipant.Text.LastIndexOf('(') + 1, (txtParticipant.Text.LastIndexOf(')') - txtParticipant.Text.LastIndexOf('(')) - 1);
                    _orderEntryView.SetKeyValues((int)Enums.TWSOrderFields.USER_REMARKS, "Negotiated Deal with MemberCode " + memberid);
                    _orderEntryView.SetKeyValues(180, memberid);
                }
            }
            catch
            { }
        }

        private void cboProductType_Leave(object sender, EventArgs e)
        {
            try
            {
                // A changed product type reruns margin analysis when that preference is on. Blank
                // text, or text equal to _tradingaccount, is ignored.
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
                {
                    if (!string.IsNullOrEmpty(cboProductType.Text))
                    {
                        if (!_tradingaccount.Equals(cboProductType.Text.Trim()))
                        {
                            CallMarginAnalysis();
                        }
                    }
                }
            }
            catch { }
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // "NEGOTIATED DEAL" enables the participant box and sets key 622 to "ND". Any
                // other type clears and disables the participant box.
                if (cboType.Text.Equals("NEGOTIATED DEAL"))
                {
                    txtParticipant.Enabled = true;
                    _orderEntryView.SetKeyValues(622, "ND");
                }
                else
                {
                    txtParticipant.Text = string.Empty;
                    txtParticipant.Enabled = false;
                }
            }
            catch { }
        }

        private void cboValidity_Leave(object sender, EventArgs e)
        {
            try
            {
                // Reverse tab from validity goes to price when the trading source is "7", because
                // the client box is hidden there, and to the client box otherwise.
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") && Control.ModifierKeys == Keys.Shift)
                {
                    txtPrice.Focus();
                }

                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") && Control.ModifierKeys == Keys.Shift)
                {
                    txtClient.Focus();
                }
            }
            catch { }
        }

        private void cboCategory_Leave(object sender, EventArgs e)
        {
            // Reverse tab from the category combo goes back to the order type combo.
            if (Control.ModifierKeys == Keys.Shift)
            { cboType.Focus(); }
        }

        private void cboType_Leave_1(object sender, EventArgs e)
        {
            // Forward tab from the order type combo goes to the category combo.
            if (Control.ModifierKeys != Keys.Shift)
            {
                cboCategory.Focus();
            }
        }

        private void txtClient_Enter(object sender, EventArgs e)
        {
            // Selects the whole client code on entry so typing replaces it.
            txtClient.SelectAll();
        }

        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects the whole price, and suppressing the key keeps it from reaching
                // the box as input.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtPrice.SelectAll();
                    e.SuppressKeyPress = true;
                }
            }
            catch { }
        }

        private void txtTotalQty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects the whole quantity, and suppressing the key keeps it from
                // reaching the box as input.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    txtTotalQty.SelectAll();
                    e.SuppressKeyPress = true;
                }
            }
            catch { }
        }

    }
}
