/*
 * Runs a Windows Forms window for entering derivative orders. The window binds its controls to a
 * DataEntryView, which stores order values under numeric keys, runs validation rules and submits
 * orders. The constructor and Load build that view (unless LoadWorkspaceDetails already did), bind
 * each control to a key and wire key-press filters; SetDataToForm later reloads the same window
 * with new TradingObject data. Submitting can first POST the order to a margin computation service
 * and ask the user about a shortfall, and with the Ctrl-caption preference it takes a second
 * press. A System.Timers.Timer polls a quote service on a pool thread, where an Interval of 1
 * means "fetch now, with circuit limits and day range", and the replies are marshalled back to the
 * UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using System.Timers;
using EltaDor.UI.Controllers;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using EltaDor.DAL;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Public class for OrderEntry Form.
    /// </summary>
    public class DerivativeOrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region Local Variables

        #region Private Variables
        /// <summary>
        /// Action the window was opened with. It is handed to the DataEntryView and also compared
        /// by its name ("CONFIRM", "ADDORDER", EditTradeOrder) and against UPDATE and ADD, so
        /// renaming enum members changes behaviour in several handlers here.
        /// </summary>
        private Enums.Action _action;
        /// <summary>
        /// Current side of the order. The view's event handler resyncs it from
        /// _orderEntryView.BuyOrSell on every event, and it chooses the submit caption, the quote
        /// column (BidPrice for sell, OfferPrice otherwise) and which menu reopens the form when
        /// Above All is turned off.
        /// </summary>
        private BuyOrSellType _buyOrSell;
        /// <summary>
        /// Order data, passed in as object but cast to TradingObject[] wherever it is read, and
        /// only element 0 is ever used. The parameterless constructor passes null, so reads are
        /// either null-checked or sit behind action tests that the designer's ADD action does not
        /// meet.
        /// </summary>
        private object _data;
        /// <summary>
        /// Set by LoadWorkspaceDetails before it builds the view and calls Show, so that the Load
        /// handler keeps the view built there instead of creating another one.
        /// </summary>
        private bool _isLoadIngFromWorkSpace;
        /// <summary>
        /// One-shot gate for the help tooltip: the What Is This? menu item sets it, the next
        /// whatisthistip Popup clears it, and every popup that finds it false is cancelled.
        /// </summary>
        private bool _isToolTipClicked;
        /// <summary>
        /// Key-press handler chain currently attached to the price and trigger price boxes. Each
        /// re-registration walks its invocation list to detach the old handlers before a new chain
        /// is built, so choosing a filter again does not stack filters on those two boxes.
        /// </summary>
        private KeyPressEventHandler kp;
        /// <summary>
        /// Backing store for OrderEntryType; assign through the property so the panel set-up in
        /// ToggleBetweenOrders runs.
        /// </summary>
        private OrderEntryType _orderEntryType;
        /// <summary>
        /// The view that stores order values under numeric keys (bound in OrderControlBinding),
        /// runs the rules, submits, and raises OnEnableOrDisableControls. It is created in
        /// IntializeView, must exist before OrderControlBinding and RegisterTextBoxKeyPress run,
        /// and is disposed in OrderEntry_FormClosed.
        /// </summary>
        private DataEntryView _orderEntryView;
        /// <summary>
        /// Set by txtDerOrderPrice_PreviewKeyDown when Tab is pressed and read and cleared by
        /// txtDerOrderPrice_Leave. PreviewKeyDown fires before Leave, which lets the Leave handler
        /// tell a Tab exit from a mouse click and apply the skip-tab routing only to Tab.
        /// </summary>
        private bool IsPricetab = false;
        /// <summary>
        /// Tab flag for the client box, set in txtDerOrderClient_PreviewKeyDown and consumed by
        /// txtDerOrderClient_Leave.
        /// </summary>
        private bool IsClienttab = false;
        /// <summary>
        /// Tab flag for the disclosed quantity box, set in txtDerOrderDisQty_PreviewKeyDown and
        /// consumed by txtDerOrderDisQty_Leave.
        /// </summary>
        private bool IsDisQtytab = false;
        /// <summary>
        /// Quote polling timer created in Load and started when the window is activated; its
        /// Elapsed handler runs on a thread-pool thread. Handlers set Interval to 1 to ask for an
        /// immediate fetch that also requests circuit limits and day range; each tick then sets
        /// 500000 ms, which also restarts the countdown because the timer is running.
        /// </summary>
        private System.Timers.Timer tmr;
        /// <summary>
        /// Serializes MarginAnalysis, so only one margin request is built, sent and reported at a
        /// time.
        /// </summary>
        private object _lockMarginReq = new object();
        /// <summary>
        /// Guards tmr.Interval, which the timer thread tests for the value 1 and rewrites while UI
        /// handlers set it to 1 to force a full refresh.
        /// </summary>
        private object _lockTimerInterval = new object();
        /// <summary>
        /// A margin reply that btnMarginReq_Click shows once and then clears; MarginAnalysis
        /// empties it at the start of every request.
        /// </summary>
        private string _marginReqUrlData = string.Empty;
        #endregion

        #region Readonly Variables

        /// <summary>
        /// Prefix for ErrorLogger.HandleError messages, e.g.
        /// "Forms.Orders.DerivativeOrderEntry.LoadAutoCompleteForClient() ".
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.DerivativeOrderEntry";

        #endregion

        #region Public Variables

        /// <summary>
        /// Submit caption, "BUY" or "SELL", set from the side in Load, SetDataToForm and
        /// OrderEntry_KeyDown. SubmitButton_Leave restores it after the "Ctrl" step, and
        /// chkTrailingSL_CheckedChanged chooses the trailing stop loss colours and arrows from it.
        /// </summary>
        private string BuySellCaption = string.Empty;
        /// <summary>
        /// Order id read from TradingObject key 629 for CONFIRM actions; margin requests send it as
        /// OrderId, or "0" when it is empty.
        /// </summary>
        string _orderid = string.Empty;
        /// <summary>
        /// When true (chosen per exchange in cboDerOrderExchange_SelectedIndexChanged), submitting
        /// takes two steps: the first press runs the rules and turns the caption to "Ctrl", the
        /// second press submits. The public Action string on this line is compared with "ADDORDER"
        /// in SetUrlDetail before a quoted price is filled in.
        /// </summary>
        private bool isCtrlCaptionRequired = true;        public string Action = string.Empty;
        /// <summary>
        /// Client code last sent by CallMarginAnalysis or captured in SetDataToForm. The view event
        /// handler compares it with the client box, so margin analysis reruns only when the client
        /// actually changes.
        /// </summary>
        private string _client = string.Empty;
        /// <summary>
        /// Last symbol seen: key 662 when data is loaded, the symbol box text after
        /// txtDerOrderSymbol_Leave. A different symbol schedules a quick quote refresh, and an
        /// empty value makes SetDataToForm clear the DPR and day range labels.
        /// </summary>
        private string dfc = string.Empty;

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the form is being loaded from the workspace.
        /// </summary>
        private bool IsLoadIngFromWorkSpace
        {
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
        /// Gets or sets the order entry type and toggles the form accordingly.
        /// </summary>
        private OrderEntryType OrderEntryType
        {
            get
            {
                return _orderEntryType;
            }
            set
            {
                // The new type is stored before the toggle runs; every assignment, including the
                // one in the constructor and in LoadWorkspaceDetails, re-runs the panel set-up.
                _orderEntryType = value;
                ToggleBetweenOrders(_orderEntryType);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DerivativeOrderEntry"/> class for Designer.
        /// </summary>
        public DerivativeOrderEntry()
            : this(BuyOrSellType.Buy, OrderEntryType.Derivatives, Enums.Action.ADD, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DerivativeOrderEntry"/> class.
        /// </summary>
        /// <param name="buyOrSell">Type of buy or sell.</param>
        /// <param name="orderEntryType">Type of order entry.</param>
        /// <param name="action">Enums.Action.</param>
        /// <param name="data">object.</param>
        public DerivativeOrderEntry(BuyOrSellType buyOrSell, OrderEntryType orderEntryType, Enums.Action action, object data)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Turned on before anything else, because the label-visibility branches in this
            // constructor and in the handlers only act while IsLabelOn is true.
            IsLabelOn = true;
            // Assigned through the property, which titles the window, shows and docks the order
            // panel, and makes the submit button the AcceptButton so Enter submits.
            OrderEntryType = orderEntryType;

            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;

            // Applies the base form's customization for this entry type with true; the view event
            // handler calls it again with false each time it resyncs the side.
            formCustomize(OrderEntryType.ToString(),true);
            // Confirming a VTD order: key 183 is the value bound to the validity combo. When key
            // 324 holds a date, it is turned into a DateTime through
            // ConvertDateTimeTypeFromDDMMMYY and shown in the date picker.
            if (action.ToString().Equals("CONFIRM") && (((TradingObject[])data)[0].GetValue(183)).ToString().Equals("VTD"))
            {
                try
                {
                    // A blank key 324 leaves the picker at its default date; any cast or parse
                    // failure is swallowed and the window still opens.
                    if (!string.IsNullOrEmpty((((TradingObject[])data)[0].GetValue(324)).ToString()))
                    {
                        dtpOrderDateOrDay.Value = Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMMYY((((TradingObject[])data)[0].GetValue(324)).ToString()));
                    }

                    this._orderid = Convert.ToString((((TradingObject[])data)[0].GetValue(629)).ToString());
                }
                catch
                {
                }
            }

            // Every CONFIRM action, VTD or not, reads the order id from key 629; a failure leaves
            // _orderid empty, which margin requests send as "0".
            if (action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    this._orderid = Convert.ToString((((TradingObject[])data)[0].GetValue(629)).ToString());
                }
                catch
                {
                }
            }

            // Editing a DELIVERY product order (key 626) retitles the window with the side and the
            // lot size taken from Data[869]. SubMitOrder looks for "MODIFY PRODUCT ORDER" in the
            // title to close the window once the order is sent.
            if (action.ToString().Equals(Commands.EditTradeOrder.ToString()) && (((TradingObject[])data)[0].GetValue(626)).ToString().Equals("DELIVERY"))
            {
                this.Text = "MODIFY PRODUCT ORDER (" + buyOrSell.ToString() + ") and LotSize is " + (int)(((TradingObject[])data)[0].Data)[869];
            }

            // Key 381, bound to the instrument name box, decides the label: "SPREAD" shows the
            // contract-type label in place of the instrument-name label. The view event handler
            // repeats this test on every change.
            if (data != null)
            {
                if ((((TradingObject[])data)[0].Data)[381].ToString().Equals("SPREAD"))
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

        #region Form Events

        /// <summary>
        /// Handles the Load event of the OrderEntry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            #region Margin Check .. 
            try
            {
                // For a given assembly version prefix, or when the member id equals a member id
                // constant in ConfigurationService, margin and charges are switched off. The
                // button is hidden, submit and clear take tab indices 21 and 22, and any failure
                // while reading these values is ignored.
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") || ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI))
                {
                    // This static preference is read again a few lines below and in SetDataToForm,
                    // so clearing it keeps the button hidden for the rest of this window's checks.
                    PreferencesController.IsMarginReq = false;
                    btnMarginReq.Visible = false;
                    btnSubmitDerOrder.TabIndex = 21;
                    btnClearDerOrder.TabIndex = 22;
                }
            }
            catch
            {
            }

            #endregion
            // Created with a 1000 ms interval but not started here. OrderEntry_Activated starts it
            // with Interval 1, Escape and FormClosing stop it, and OrderEntry_FormClosed unhooks
            // and disposes it.
            tmr = new System.Timers.Timer(1000);
            //Hook up the Elapsed event for the timer.
            tmr.Elapsed += new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);

            if (PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
            }
            else
            {
                btnMarginReq.Visible = false;
            }

            // LoadWorkspaceDetails has already built the view when this flag is set; the binding
            // below then uses that view.
            if (!IsLoadIngFromWorkSpace)
            {
            	IntializeView(_action, _buyOrSell, _data);
            }
            // Must run after IntializeView, since the binding and the key-press wiring that
            // follows both use _orderEntryView.
            OrderControlBinding();

            // Trading source "7" relabels the margin button; SetDataToForm repeats this, and
            // SubmitButton_Click picks its dialog caption from the same setting.
            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                btnMarginReq.Text = "Ord Charges";
            }

            // Editing a CDNSE order whose key 5004 reads NETPOSITION takes the disclosed quantity
            // box out of the tab order.
            if (_action.ToString().Equals(Commands.EditTradeOrder.ToString()) && (((TradingObject[])_data)[0].GetValue(164)).ToString().Equals("CDNSE") && (((TradingObject[])_data)[0].GetValue(5004)).ToString().ToUpper().Equals("NETPOSITION")) 
            {
                txtDerOrderDisQty.TabStop = false;
            }

            // Called only from Load. Apart from the price filter, which is swapped through kp, its
            // handlers are added with += and would stack if it ran a second time.
            RegisterTextBoxKeyPress();
            
            if (_data != null)
            {
                // An incoming symbol (key 662 not empty) on a derivatives form puts the cursor in
                // Total Qty; SelectTotalQty at the end of Load makes the same choice again.
                if ((!((string)(((TradingObject[])_data)[0].Data)[662]).Equals("")) && OrderEntryType.Equals(OrderEntryType.Derivatives))
                {
                    this.txtDerOrderTotalQty.Focus();
                    this.txtDerOrderTotalQty.Select();

                }
                // Arbitrage dealers get Pro/Cli forced to CLI and the dealer's own client code,
                // with both fields disabled.
                if (EltaDorApplication.DealerInfo.IsArbitrage)
                {
                    this.cboDerOrderProCli.Enabled = false;
                    this.txtDerOrderClient.Enabled = false;
                    cboDerOrderProCli.Text = "CLI";
                    txtDerOrderClient.Text = EltaDorApplication.DealerInfo.ClientCode;
                }
                // Data marked MODIFYTRADE in key 632 hides the margin button.
                if (((string)(((TradingObject[])_data)[0].Data)[632]).Equals("MODIFYTRADE"))
                {
                    this.btnMarginReq.Visible = false;
                }
            }


            // Caption by side; OrderEntry_KeyDown and SetDataToForm repeat this mapping.
            if (_buyOrSell == BuyOrSellType.Buy)
            {
                BuySellCaption = "BUY";
            }

            if (_buyOrSell == BuyOrSellType.Sell)
            {
                BuySellCaption = "SELL";
            }
            btnSubmitDerOrder.Text = BuySellCaption;
            IsStatusBarEnable = true;
            IsLabelOn = true;

            // Instrument names beginning with "SP" set the static CommonUtility.isSpread flag. The
            // instrument Leave handler and SetDataToForm apply the same prefix test, and
            // OrderEntry_KeyDown sets the flag from key 381 when minus is pressed.
            if (txtDerOrderInstrumentName.Text.ToUpper().StartsWith("SP"))
            {
                CommonUtility.isSpread = true;
            }
            else
            {
                CommonUtility.isSpread = false;
            }

            // Hooked up here rather than in the designer; leaving the broker combo with nothing
            // selected picks the last broker in its list.
            cboDerOrderCpBroker.Leave += new EventHandler(cboDerOrderCpBroker_Leave);

            toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
            // Key 323 is bound to this status box and holds the status text that later checks
            // compare with literals such as "Square-Off Order", "Product Conversion" and "Modify
            // Order".
            toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();

            // Escape pressed in the symbol box closes the window through Close().
            this.txtDerOrderSymbol.PreviewKeyDown += new PreviewKeyDownEventHandler(txtDerOrderSymbol_PreviewKeyDown);

            // At load time margin analysis runs only for trading source "7", or for client type
            // "A" with an active client. Other dealers get it from the view handler when the
            // client field changes.
            if (PreferencesController.IsMarginAnalysis)
            {
                if (ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    CallMarginAnalysis();
                }
            }

            // Square-off and product-conversion windows do not offer the margin button;
            // btnMarginReq_Click and CallMarginAnalysis also return early for these two statuses.
            if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                btnMarginReq.Visible = false;
            }

            // With data present, SelectTotalQty chooses between the symbol box and the quantity
            // box.
            if (_data != null)
            {
                SelectTotalQty();
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtDerOrderSymbol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        void txtDerOrderSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Escape))
                Close();
        }

        /// <summary>
        /// Loads the autocomplete for client.
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                // Cleared first, so the box does not keep an old list when the cache has none.
                txtDerOrderClient.AutoCompleteCustomSource = null;
                string _clientCombine = "CLIENTALL";

                AutoCompleteStringCollection _acsClient = null;

                // Client suggestions come from the shared preload cache under "CLIENTALL"; a
                // missing or null entry leaves the box without autocomplete.
                if (ConfigurationService.preLoadedClientList.ContainsKey(_clientCombine))
                {
                    _acsClient = (AutoCompleteStringCollection)ConfigurationService.preLoadedClientList[_clientCombine];
                }

                if (_acsClient != null)
                {
                    txtDerOrderClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtDerOrderClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtDerOrderClient.AutoCompleteCustomSource = _acsClient;
                }
            }
            catch (Exception err)
            {
                // Failures are logged with code "1" and the box keeps whatever state it reached.
                ErrorLogger.HandleError(this._strMessageString + ".LoadAutoCompleteForClient() ", err, "1");
            }
        }

        /// <summary>
        /// Selects the total qty.
        /// </summary>
        private void SelectTotalQty()
        {
            try
            {
                // Key 169 (Total Qty) is typed by CommonUtility.CheckType. Both the "String" and
                // the "Integer" result route focus the same way, and any other result leaves focus
                // where it is.
                if (CommonUtility.CheckType((((TradingObject[])_data)[0].Data)[169]).Equals("String"))
                {
                    if (OrderEntryType.Equals(OrderEntryType.Derivatives))
                    {

                        // No symbol yet (key 662 empty) sends the user to the symbol box;
                        // otherwise the whole quantity is selected so typing replaces it.
                        if (string.IsNullOrEmpty(((TradingObject[])_data)[0].Data[662].ToString()))
                        {
                            ActiveControl = txtDerOrderSymbol;
                            txtDerOrderSymbol.Focus();
                        }
                        else
                        {
                            ActiveControl = this.txtDerOrderTotalQty;
                            this.txtDerOrderTotalQty.SelectAll();
                        }
                    }
                }
                else if (CommonUtility.CheckType((((TradingObject[])_data)[0].Data)[169]).Equals("Integer"))
                {
                    if (OrderEntryType.Equals(OrderEntryType.Derivatives))
                    {
                        if (string.IsNullOrEmpty(((TradingObject[])_data)[0].Data[662].ToString()))
                        {
                            ActiveControl = txtDerOrderSymbol;
                            this.txtDerOrderSymbol.Focus();
                        }
                        else
                        {
                            this.ActiveControl = this.txtDerOrderTotalQty;
                            this.txtDerOrderTotalQty.SelectAll();
                        }
                    }
                }
            }
            catch
            {
                // Any failure, such as a null entry in the data, falls back to selecting the
                // quantity.
                this.txtDerOrderTotalQty.Focus();
                this.txtDerOrderTotalQty.SelectAll();
            }
        }

        /// <summary>
        /// Fetches a URL through DataURL with the application's proxy credentials and returns the
        /// text. Any exception gives an empty string, so a caller cannot tell a failed call from an
        /// empty reply.
        /// </summary>
        private string ReadDataURL(string URL)
        {
            string strResult;
            try
            {

                DataURL _dt = new DataURL(URL, null, EltaDorApplication.ProxyCredientials);
                strResult = _dt.ExecuteUrl(false);

            }
            catch
            {
                strResult = string.Empty;
            }
            return strResult;
        }

        /// <summary>
        /// Handles the Click event of the SubmitButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Guest logins stop here, before any margin request, client check or rule check.
                if (ConfigurationService.isGuestLogin)
                {
                    CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                    return;
                }

                // Resets the status line to the view's status (key 323), which clears an earlier
                // red shortfall message.
                toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();

                // Margin computation is requested only for dealers with IsMarginComputation, and
                // only on a press whose caption is not "Ctrl", so the second step of a two-step
                // submit does not ask again.
                if (EltaDorApplication.DealerInfo.IsMarginComputation)
                {
                    #region CALL WEB SERVICE

                    string AccountId = "";
                    // Remarks (key 184) are read before the request, so a shortfall note can be
                    // appended to the user's own remarks.
                    AccountId = _orderEntryView.GetValue(184).ToString();

                    if (((Button)sender).Text != "Ctrl")
                    {

                        try
                        {
                            // Values sent from the view: 662 goes out as Scrip, 620 as
                            // ProductType, 616 as the buy/sell indicator and 619 as DeliveryFlag;
                            // MarginAnalysis sends the same mapping.
                            string Symbol = _orderEntryView.GetValue(662).ToString();
                            string TradingAccount = _orderEntryView.GetValue(620).ToString();
                            string BuySellIndicator = _orderEntryView.GetValue(616).ToString();
                            string ProductType = _orderEntryView.GetValue(619).ToString();


                            int AddModifyFlag = 0;
                            // AddModifyFlag from the action name: "ADDORDER" gives 0, "CONFIRM"
                            // gives 1, and any other name gives 2. MarginAnalysis uses the same
                            // table.
                            if (_action.ToString().ToUpper().Equals("ADDORDER"))
                            {
                                AddModifyFlag = 0;
                            }
                            else if (_action.ToString().ToUpper().Equals("CONFIRM"))
                            {
                                AddModifyFlag = 1;
                            }
                            else
                            {
                                AddModifyFlag = 2;
                            }


                            string marginData = string.Empty;

                            // Builds the same JSON body as MarginAnalysis, except that client,
                            // trading account, exchange, quantity and price are read straight from
                            // the controls. A blank trigger price is sent as "0".
                            Dictionary<string, string> orderDetail = new Dictionary<string, string>();
                            orderDetail.Add("ClientCode", txtDerOrderClient.Text.Trim());
                            orderDetail.Add("Source", EltaDorApplication.DealerInfo.Source);
                            orderDetail.Add("TradingAccount", cboDerOrderProductType.Text.Trim());
                            orderDetail.Add("Exchange", cboDerOrderExchange.Text.Trim());
                            orderDetail.Add("Scrip", Symbol);
                            orderDetail.Add("BuySellIndicator", BuySellIndicator);
                            orderDetail.Add("Quantity", txtDerOrderTotalQty.Text.Trim());
                            orderDetail.Add("Price", txtDerOrderPrice.Text.Trim());
                            orderDetail.Add("TriggerPrice", string.IsNullOrEmpty(txtDerOrderTrigPrice.Text) ? "0" : txtDerOrderTrigPrice.Text);
                            // ProductType is the value of key 620, as MarginAnalysis sends it.
                            orderDetail.Add("ProductType", TradingAccount);
                            orderDetail.Add("OrderId", string.IsNullOrEmpty(_orderid) ? "0" : _orderid);
                            orderDetail.Add("AddModifyFlag", Convert.ToString(AddModifyFlag));
                            orderDetail.Add("DeliveryFlag", ProductType);

                            // JavaScriptSerializer turns the dictionary into a flat JSON object
                            // such as {"ClientCode":"...","Quantity":"50",...}.
                            JavaScriptSerializer js = new JavaScriptSerializer();
                            string jsonstr = js.Serialize(orderDetail);

                            string _url = "/TradingAPI/Services.ProcessRequest";

                            // Posts to the trading API under the name GetMarginComputation;
                            // FetchedData is read as a dictionary carrying ErrorCode and
                            // CustomMessage.
                            WebRequestProcessor wb = new WebRequestProcessor(_url, "POST", jsonstr, "GetMarginComputation", "Order");
                            Dictionary<string, object> dict = wb.FetchedData;
                            if (dict != null)
                            {
                                // Only ErrorCode 0 yields a message. A null dictionary leaves
                                // marginData empty; a missing key throws into the inner catch.
                                // Either way the order still goes on to submission.
                                if (Convert.ToInt32(dict["ErrorCode"].ToString()).Equals(0))
                                {
                                    marginData = dict["CustomMessage"].ToString();
                                }
                            }

                           
                            // A reply starting "0|" with text in field 6 is a shortfall. For
                            // example "0|a|b|c|d|e|Short by 500" puts "Short by 500" in red in the
                            // status line and asks whether to continue, with No as the default.
                            if (marginData.StartsWith("0|"))
                            {
                                if (marginData.Split('|').Length > 6 && !string.IsNullOrEmpty(marginData.Split('|')[6]))
                                {
                                    toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Red;
                                    toolStripOrderStatusLabel.Text = marginData.Split('|')[6];
                                    string messageBoxCaption = "";
                                    // The dialog caption depends on the trading source.
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                        messageBoxCaption = "Market Pulse";
                                    }
                                    else
                                    {
                                        messageBoxCaption = "EltaDor";
                                    }

                                    DialogResult dr = MessageBox.Show(marginData.Split('|')[6] + ", Do you want to continue? ", messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                                    // Declining closes the window without submitting anything.
                                    if (dr == DialogResult.No)
                                    {
                                        this.Close();
                                        return;

                                    }
                                    // Accepting appends the shortfall text to the remarks value
                                    // (key 184), so it travels with the order, and shows it as a
                                    // broadcast message in the main form.
                                    _orderEntryView.SetkeyValuetradingObject(184, AccountId.Trim() + " " + marginData.Split('|')[6]);
                                    EltaDorApplication.MainFormController.SetBroadcastMessage("Margin Shortfall Accepted: " + marginData.Split('|')[6]);
                                }
                                else
                                {
                                    // No shortfall: the remarks go back to the user's own text and
                                    // the status line is reset.
                                    _orderEntryView.SetkeyValuetradingObject(184, AccountId.Trim());
                                    toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
                                }
                            }
                        }
                        catch (Exception Errpr)
                        {
                            // Margin errors are only logged; submission continues below.
                            ErrorLogger.Errorlog("SubmitButton_Click:" + Errpr.Message + " " + Errpr.StackTrace);
                        }
                    }
                    else
                    {
                        // The "Ctrl" press skips the margin request and only resets the status
                        // line.
                        toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                        toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
                     }

                    #endregion

                }
                else
                {
                    toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
                }

                // Smart stop loss values
                _orderEntryView.SetKeyValues(10003, ((chkTrailingSL.Visible) ? chkTrailingSL.Checked : false));
                // The advancing stop loss values go into the view before any submit: key 10003
                // takes the trailing checkbox only while it is visible, and key 10005 takes the
                // LTP move, or "0" when blank.
                _orderEntryView.SetKeyValues(10005, ((string.IsNullOrEmpty(txtLTPChange.Text)) ? "0" : txtLTPChange.Text));

                bool success = false;

                // Two-step mode: the first press focuses the button and, if the rules pass, turns
                // the caption to "Ctrl". A click on the "Ctrl" caption, or a Ctrl key press routed
                // through SubmitButton_KeyDown, then calls SubMitOrder without running the rules
                // again here.
                if (isCtrlCaptionRequired)
                {
                    if (((Button)sender).Text == "Ctrl")
                    {
                        SubMitOrder();
                    }
                    else
                    {
                        // If the client box still has focus, the client code must exist in
                        // MapClientDAL before anything else; an unknown code stops the submit.
                        // Focusing the button fires the Leave handler of the field being left.
                        if (this.txtDerOrderClient.Focused)
                        {
                            success = openClientMap(sender, e, isCtrlCaptionRequired);

                            if (success)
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
                        // The caption changes only when the view's rules pass, so a failed check
                        // leaves the button ready for another first press.
                        if (_orderEntryView.RunRulesSuccessFully())
                        {
                            ((Button)sender).Text = "Ctrl";
                        }
                    }
                }
                else
                {

                    // Single-step mode: the same client check, then the rules and the submit in
                    // one press.
                    if (this.txtDerOrderClient.Focused)
                    {
                        success = openClientMap(sender, e, isCtrlCaptionRequired);

                        if (success)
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

                    // SubMitOrder runs only when the view's rules pass.
                    if (_orderEntryView.RunRulesSuccessFully())
                    {
                        SubMitOrder();
                    }

                }
            }

            catch (Exception er)
            {
                // Any other failure is logged and the window stays open.
                ErrorLogger.Errorlog("SubmitButton_Click:" + er.Message + " " + er.StackTrace);
            }

        }

        /// <summary>
        /// Handles the KeyDown event of the SubmitButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Ctrl while the button shows "Ctrl" replays the click, which then takes the
            // submit branch.
            if (e.KeyCode == Keys.ControlKey && ((Button)sender).Text == "Ctrl")
            {
                SubmitButton_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Handles the Leave event of the SubmitButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // Leaving the button cancels a pending second step: "Ctrl" becomes "Submit", and then
            // the BUY/SELL caption when one is known.
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Submit";
            }

            if (!string.IsNullOrEmpty(BuySellCaption))
            {
                ((Button)sender).Text = BuySellCaption;
            }

            // In two-step mode the status line is reset, unless it shows scrip info or a balance
            // (text containing ", Scrip Info :" or "Bal.: "), which is kept.
            if (isCtrlCaptionRequired)
            {
                if (((Button)sender).Text != "Ctrl" && !this.toolStripOrderStatusLabel.Text.Contains(", Scrip Info :") && !this.toolStripOrderStatusLabel.Text.Contains("Bal.: "))
                {
                    toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the ClearButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // The view owns the bound values, so clearing goes through it.
            _orderEntryView.Clear();
        }

        /// <summary>
        /// Handles the Opening event of the cxtMenuOrder control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void cxtMenuOrder_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Focus();

            // Both context menus share this handler, so their check marks follow the form's state
            // each time either one opens; the "Above All" item (labelOnToolStripMenuItem) mirrors
            // AboveAll.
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

            if (IsStatusBarEnable) statusBarToolStripMenuItem.Checked = true;
            else statusBarToolStripMenuItem.Checked = false;

            if (AboveAll) labelOnToolStripMenuItem.Checked = true;
            else labelOnToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Handles the Click event of the cxtMenuOrder control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cxtMenuOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the attach/detach item's current caption. "Attach Order Form Inside"
                // makes the window an MDI child again, or only drops TopMost when Above All is on.
                if (OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
                {
                    if (!AboveAll)
                        MdiParent = MainFormController._mainForm;
                    else
                    {
                        TopMost = false;
                    }
                    // The "[OutSide]" prefix is removed once: "[OutSide] Derivatives Order Entry"
                    // becomes "Derivatives Order Entry". The item's caption flips back only when
                    // the prefix was present.
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        Regex objAlphaRegex = new Regex(@"\[OutSide\]");
                        this.Text = objAlphaRegex.Replace(this.Text, "", 1).Trim();
                        OutInsideOrderForm.Text = "Detach Order Form Outside";
                    }

                }
                else if (OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
                {
                    // Detaching clears MdiParent, adds the "[OutSide] " prefix once, flips the
                    // caption, and keeps the window on top when Above All is on.
                    MdiParent = null;
                    this.Focus();

                    if (!this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                    OutInsideOrderForm.Text = "Attach Order Form Inside";

                    if (AboveAll)
                    {
                        TopMost = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the whatIsToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void whatIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _isToolTipClicked = true;
        }

        /// <summary>
        /// Handles the Click event of the titleBarToolStripMenuItem1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Switches between a borderless and a sizable window; the title bar items of both
            // menus use this handler.
            if (TitleBar)
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                TitleBar = false;
                titleBarToolStripMenuItem1.Checked = false;
            }
            else
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                TitleBar = true;
                titleBarToolStripMenuItem1.Checked = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the submitOrderToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void submitOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Submit Order menu item submits straight away, without the client check, the
            // margin request or the two-step caption.
            this.Select(true, true);
            SubMitOrder();
        }

        /// <summary>
        /// Handles the Click event of the closeToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handles the Click event of the customizeToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the shared customize dialog keyed by the entry type's name.
            CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        /// <summary>
        /// Handles the Click event of the statusBarToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hides or shows the status line and keeps the menu check mark in step with
            // IsStatusBarEnable.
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
        /// Handles the Click event of the labelOnToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning Above All on hides the window, takes it out of MDI and shows it again owned
            // by the main form, whose TopMost is cleared. Turning it off closes this window and
            // asks the main controller to open a new buy or sell derivatives form by menu name.
            if (!AboveAll)
            {
                AboveAll = true;
                labelOnToolStripMenuItem.Checked = true;
                Visible = false;
                ShowInTaskbar = false;
                this.MdiParent = null;
                Show(MainFormController._mainForm);
                this.BringToFront();
                MainFormController._mainForm.TopMost = false;
            }
            else
            {
                AboveAll = false; labelOnToolStripMenuItem.Checked = false;
                this.Close();
                if (_buyOrSell.ToString().ToUpper().Equals("BUY"))
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceDervBuyOrders");
                else
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceDervSellOrders");
            }
        }

        /// <summary>
        /// Handles the Popup event of the whatisthistip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PopupEventArgs"/> instance containing the event data.</param>
        private void whatisthistip_Popup(object sender, PopupEventArgs e)
        {
            // Shows a tooltip only when the What Is This? item armed the flag, and disarms it; all
            // other popups are cancelled.
            if (_isToolTipClicked)
                _isToolTipClicked = false;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Handles the KeyDown event of the OrderEntry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void OrderEntry_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this sees keys before the focused control. Numpad plus, unless
            // the action is UPDATE, opens a new buy form through the trade adaptor and swallows
            // the key.
            if (e.KeyCode == Keys.Add && !(_action).Equals(Enums.Action.UPDATE))
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.TRADE, Commands.NewBuy, BuyOrSellType.Buy, null));
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Subtract && !(_action).Equals(Enums.Action.UPDATE))
            {
                // Numpad minus in the price box of a SPREAD order (key 381) is let through as a
                // minus sign. Anywhere else on a derivatives form it opens a new sell form
                // (command NewBuy with side Sell), and the key is not suppressed.
                if (_orderEntryView.GetValue(381).ToString().Equals("SPREAD") && txtDerOrderPrice.Focused)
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
                    if(OrderEntryType.Equals(OrderEntryType.Derivatives))
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.TRADE, Commands.NewBuy, BuyOrSellType.Sell, null));
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape hides the window instead of closing it: the timer stops, the smart stop
                // loss controls are reset and ConfigurationService.isCloseForm is set.
                // OrderEntry_Activated clears that flag and restarts polling.
                try
                {
                    tmr.Enabled = false;
                    tmr.Stop();

                }
                catch { }

                chkTrailingSL.Checked = false;
                chkTrailingSL.Visible = false;
                lblSmartStopLoss.Visible = false;

                ConfigurationService.isCloseForm = true;
                this.Visible = false;
            }

            // Every key press ends by restoring the submit caption from the side.
            if (_buyOrSell == BuyOrSellType.Buy)
            {
                BuySellCaption = "BUY";
            }

            if (_buyOrSell == BuyOrSellType.Sell)
            {
                BuySellCaption = "SELL";
            }

            btnSubmitDerOrder.Text = BuySellCaption;
        }

        /// <summary>
        /// Handles the FormClosed event of the OrderEntry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosedEventArgs"/> instance containing the event data.</param>
        private void OrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped, unhooked and disposed, with errors ignored, before the view is
            // disposed; both steps are skipped when no view was built.
            if (_orderEntryView != null)
            {
                try
                {
                    tmr.Enabled = false;
                    tmr.Stop();
                    tmr.Elapsed -= new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);
                    tmr.Dispose();

                }
                catch { }

                _orderEntryView.Dispose();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboDerOrderExchange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboDerOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDerOrderPrice.KeyPress += null;
            txtDerOrderTrigPrice.KeyPress += null;
            // An exchange change hides the price factor and minimum quantity labels and restores
            // the quantity label captions.
            lblPriceFactor.Visible = false;
            lblMinQty.Visible = false;
            // The designer constructor's null data skips this step.
            if (_data != null && ((TradingObject[])_data)[0].GetValue(183).ToString().Equals(ValidityType.VTD.ToString()))
            {
                // VTD validity (key 183 of the incoming data) enables the order date picker.
                dtpOrderDateOrDay.Enabled = true;

                if (IsLabelOn)
                {
                    lblOrderDateOrDay.Text = "DDMMMYYYY";
                }
            }

            label1.Text = "Total Qty";
            label2.Text = "Dis Qty";

            string _exchange = string.Empty;

            // With the exchange combo hidden the exchange counts as empty, so the Ctrl-caption
            // setting keeps its previous value.
            if (cboDerOrderExchange.Visible)
                _exchange = cboDerOrderExchange.Text;

            // Chooses the two-step submit preference for FONSE, FOBSE, CDNSE, MCXSX or CDBSE; any
            // other name keeps the previous setting.
            if (_exchange.Equals(ExchangeList.FONSE.ToString()))
            {
                isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForNSEFO;
            }
            else if (_exchange.Equals(ExchangeList.FOBSE.ToString()))
            {
                isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForBSEFO;
            }
            else if (_exchange.Equals(ExchangeList.CDNSE.ToString()))
            {
                isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForCDNSE;
            }
            else if (_exchange.Equals(ExchangeList.MCXSX.ToString()))
            {
                isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForMCXSX;
            }
            else if (_exchange.Equals(ExchangeList.CDBSE.ToString()))
            {
                isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForCDBSE;
            }

        }

        /// <summary>
        /// Performs Margin Analysis for the clients
        /// </summary>
        private delegate void delMarginAnalysis(string ClientCode, string TradingAccount, string Exchange, string Qty,string price, string trigprice, bool frmButtonClick);
        /// <summary>
        /// Posts the order to the margin computation service and reports the reply, as a popup when
        /// frmButtonClick is true and in the status line otherwise. Callers invoke it through
        /// delMarginAnalysis directly, which runs it on the calling thread; the popup and display
        /// methods switch to the UI thread themselves when needed.
        /// </summary>
        private void MarginAnalysis(string ClientCode, string TradingAccount, string Exchange, string Qty,string price, string trigprice, bool frmButtonClick)
        {
            try
            {
                // Held for the whole request, so overlapping calls run one after another.
                lock (_lockMarginReq)
                {

                    // Empties the cached reply before a new request is made.
                    _marginReqUrlData = "";
                    string accountid = _orderEntryView.GetValue(184).ToString();
                    string Symbol = _orderEntryView.GetValue(662).ToString();
                    string ProductType = _orderEntryView.GetValue(620).ToString();
                    string BuySellIndicator = _orderEntryView.GetValue(616).ToString();
                    string TransCode = _orderEntryView.GetValue(619).ToString();

                    int AddModifyFlag=0;
                    if (_action.ToString().ToUpper().Equals("ADDORDER"))
                    {
                        AddModifyFlag = 0;
                    }
                    else if (_action.ToString().ToUpper().Equals("CONFIRM"))
                    {
                        AddModifyFlag = 1;
                    }
                    else
                    {
                        AddModifyFlag = 2;
                    }

                    string marginData = string.Empty;

                    // Same body as in SubmitButton_Click, but client, trading account, exchange,
                    // quantity and prices come from the parameters.
                    Dictionary<string, string> orderDetail = new Dictionary<string, string>();
                    orderDetail.Add("ClientCode", ClientCode);
                    orderDetail.Add("Source", EltaDorApplication.DealerInfo.Source);
                    orderDetail.Add("TradingAccount", TradingAccount);
                    orderDetail.Add("Exchange", Exchange);
                    orderDetail.Add("Scrip", Symbol);
                    orderDetail.Add("BuySellIndicator", BuySellIndicator);
                    orderDetail.Add("Quantity", Qty);
                    orderDetail.Add("Price", price);
                    orderDetail.Add("TriggerPrice", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                    orderDetail.Add("ProductType", ProductType);
                    orderDetail.Add("OrderId", string.IsNullOrEmpty(_orderid) ? "0" : _orderid);
                    orderDetail.Add("AddModifyFlag", Convert.ToString(AddModifyFlag));
                    orderDetail.Add("DeliveryFlag", TransCode);

                    JavaScriptSerializer js = new JavaScriptSerializer();
                    string jsonstr = js.Serialize(orderDetail);

                    string _url = "/TradingAPI/Services.ProcessRequest";

                    WebRequestProcessor wb = new WebRequestProcessor(_url, "POST", jsonstr, "GetMarginComputation", "Order");
                    Dictionary<string, object> dict = wb.FetchedData;
                    if (dict != null)
                    {
                        // A non-zero ErrorCode leaves marginData empty; a missing key throws and
                        // is logged by the outer catch.
                        int ErrorCode =  Convert.ToInt32(dict["ErrorCode"].ToString());
                        if (ErrorCode.Equals(0))
                        {
                            marginData = dict["CustomMessage"].ToString();
                        }
                    }


                    // A button request with no message shows nothing. A background request always
                    // goes to the status line, so an empty reply clears it.
                    if (frmButtonClick)
                    {
                        if (!string.IsNullOrEmpty(marginData))
                        {
                            MarginAnalysisPopUp(marginData);
                        }
                    }
                    else
                    {
                        MarginAnalysisDisplay(marginData);
                    }
                }
            }
            catch (Exception errr)
            {
                ErrorLogger.Errorlog("MarginAnalysis:" + errr.Message + " " + errr.StackTrace);
            }
        }

        /// <summary>
        /// Delegate Of MarginAnalysisDisplay Function
        /// </summary>
        /// <param name="sMessage"></param>
        delegate void delMarginAnalysisDisplay(string sMessage);


        /// <summary>
        /// Shows the user-facing part of a margin reply in a message box on the UI thread: field 6
        /// for replies starting "0|", field 1 for replies starting "-". For example "-1|some text"
        /// shows "some text". Pressing OK returns focus to the submit button; other replies are
        /// ignored.
        /// </summary>
        private void MarginAnalysisPopUp(string urldata)
        {
            try
            {
                // Invoke blocks the calling thread until the UI thread has shown and closed the
                // message.
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(MarginAnalysisPopUp);
                    this.Invoke(del, new object[] { urldata });
                }
                else
                {
                    if (urldata.StartsWith("0|"))
                    {
                        if (urldata.Split('|').Length > 6)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                            {
                                if (CommonUtility.ShowMessage(urldata.Split('|')[6]) == DialogResult.OK)
                                {
                                    this.btnSubmitDerOrder.Focus();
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
                                if (CommonUtility.ShowMessage(urldata.Split('|')[1]) == DialogResult.OK)
                                {
                                    this.btnSubmitDerOrder.Focus();
                                }
                            }
                        }


                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Diplay URL Data in Form
        /// </summary>
        /// <param name="urldata"></param>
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
                    // Replies starting with "-" are shown unchanged in purple, with "\r\r" breaks
                    // turned into spaces.
                    if (urldata.StartsWith("-"))
                    {
                        toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                        toolStripOrderStatusLabel.Text = urldata.Replace("\r\r", " ").ToString();
                    }
                    else
                    {
                        // Otherwise the status line is emptied, an empty reply stops here, and the
                        // known long labels are shortened and the text put in brackets.
                        toolStripOrderStatusLabel.Text = string.Empty;

                        if (string.IsNullOrEmpty(urldata))
                        {
                            return;
                        }
                        // For example "Current Available Balance :1000 Projected Margin
                        // Requirement for this Order :200 Tentative Post execution the Available
                        // Balance Would be :-50" becomes "[ Available Balance :  1000 , Order
                        // Margin : 200 , Tentative Balance : -50", with two spaces after the first
                        // colon.
                        urldata = urldata.Replace("Current Available Balance :", "[ Available Balance :  ");
                        urldata = urldata.Replace("Projected Margin Requirement for this Order :", ", Order Margin : ");
                        urldata = urldata.Replace("Tentative Post execution the Available Balance Would be :", ", Tentative Balance : ");
                        urldata = urldata.Replace("Tentative Post Execution Available Balance Would be :", ", Tentative Balance : ");
                        toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                        urldata = urldata.Replace("\r\r", ", ").ToString();
                        // Brackets are added only where missing; the example gains " ]" at the
                        // end.
                        if (!urldata.Trim().StartsWith("["))
                        {
                            urldata = "[ " + urldata;
                        }
                        if (!urldata.Trim().EndsWith("]"))
                        {
                            urldata = urldata + " ]";
                        }
                        // Only the first three comma parts are kept, with the third trimmed of its
                        // bracket before " ]" is added back, giving "[ Available Balance :  1000 ,
                        // Order Margin : 200 , Tentative Balance : -50 ]".
                        string[] sdat = urldata.Split(',');
                        toolStripOrderStatusLabel.Text = sdat[0] + "," + (sdat.Length > 1 ? sdat[1] : "") + "," + (sdat.Length > 2 ? sdat[2].TrimEnd().TrimEnd(']').TrimEnd() : "") + " ]";
                        if (urldata.Contains(", Order Margin :") && !this.toolStripOrderStatusLabel.Text.Equals(string.Empty))
                        {

                            int spoint = this.toolStripOrderStatusLabel.Text.IndexOf("[ Available Balance :  ") + 23;
                            string numval = toolStripOrderStatusLabel.Text.Substring(spoint, toolStripOrderStatusLabel.Text.IndexOf(", Order") - spoint);
                            toolStripOrderStatusLabel.Select(spoint, numval.Length);
                            if (Convert.ToDouble(numval) > 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                            }
                            else if (Convert.ToDouble(numval) < 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                            }

                            // 17 is the length of ", Order Margin : "; in the example numval is
                            // "200 ", running up to ", Tentative Balance".
                            spoint = toolStripOrderStatusLabel.Text.IndexOf(", Order Margin : ") + 17;
                            numval = toolStripOrderStatusLabel.Text.Substring(spoint, toolStripOrderStatusLabel.Text.IndexOf(", Tentative Balance") - spoint);
                            toolStripOrderStatusLabel.Select(spoint, numval.Length);
                            if (Convert.ToDouble(numval) > 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                            }
                            else if (Convert.ToDouble(numval) < 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                            }

                            // 22 is the length of ", Tentative Balance : "; the value runs to two
                            // characters before the end, dropping " ]", which gives "-50" in the
                            // example.
                            spoint = toolStripOrderStatusLabel.Text.IndexOf(", Tentative Balance : ") + 22;
                            numval = toolStripOrderStatusLabel.Text.Substring(spoint, toolStripOrderStatusLabel.Text.Length - 2 - spoint);
                            // A negative tentative balance swaps the label for ", Insufficient
                            // Fund : ", also 22 characters, so spoint still points at the value;
                            // "-50" is then coloured red.
                            if (Convert.ToDouble(numval) < 0)
                            {
                                toolStripOrderStatusLabel.Select(spoint - 22, 22);
                                toolStripOrderStatusLabel.SelectedText = ", Insufficient Fund : ";
                                spoint = toolStripOrderStatusLabel.Text.IndexOf(", Insufficient Fund : ") + 22;
                            }
                            toolStripOrderStatusLabel.Select(spoint, numval.Length);
                            if (Convert.ToDouble(numval) > 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                            }
                            else if (Convert.ToDouble(numval) < 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                            }

                        }

                    }

                }

            }
            catch (Exception errr)
            {
                ErrorLogger.Errorlog("MarginAnalysis:" + errr.Message + " " + errr.StackTrace);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnMarginReq control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnMarginReq_Click(object sender, EventArgs e)
        {
            try
            {
                // Square-off and product-conversion windows get no margin popup.
                if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    return;
                }

                if (!_orderEntryView.RunRulesSuccessFully())
                {
                    return;
                }

                // MPT orders (key 619) are refused when the trigger price (key 181, the trigger
                // box) is blank or zero. "0.00" converts to 0 and shows the message, while a blank
                // value short-circuits before the conversion.
                if (string.IsNullOrEmpty(_orderEntryView.GetValue(181).ToString()) || Convert.ToDouble(_orderEntryView.GetValue(181).ToString()).Equals(0))
                {
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        CommonUtility.ShowMessage("Trigger Price can NOT be zero or blank for Margin Plus Order.");
                        return;
                    }
                }

                    #region CALL WEB SERVICE

                    string ClientCode = txtDerOrderClient.Text.Trim();
                    string TradingAccount = cboDerOrderProductType.Text.Trim();
                    string Exchange = cboDerOrderExchange.Text.Trim();
                    string Qty = txtDerOrderTotalQty.Text.Trim();
                    string price = txtDerOrderPrice.Text.Trim();
                    string trigprice = txtDerOrderTrigPrice.Text;
                    string marginData = string.Empty;
                        // A cached reply is shown once and cleared; otherwise a fresh request is
                        // made and shown as a popup.
                        if (!string.IsNullOrEmpty(_marginReqUrlData))
                        {
                            MarginAnalysisPopUp(_marginReqUrlData);
                            _marginReqUrlData = "";
                        }
                        else
                        {
                            // Calling the delegate runs MarginAnalysis synchronously on the UI
                            // thread, so the window waits for the service's reply.
                            delMarginAnalysis del = new delMarginAnalysis(MarginAnalysis);
                            del(ClientCode, TradingAccount, Exchange, Qty, price, trigprice, true);
                        }
                    #endregion

            }
            catch (Exception errr)
            {
                ErrorLogger.Errorlog("btnMarginReq_Click:" + errr.Message + " " + errr.StackTrace);
            }
        }

        /// <summary>
        /// Handles the Leave event of the cboDerOrderProductType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboDerOrderProductType_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the trading account combo refreshes margin analysis when the preference
                // is on.
                if (PreferencesController.IsMarginAnalysis)
                {
                    CallMarginAnalysis();
                }

                // MPT orders with a blank or zero trigger price send the cursor to the trigger
                // box; a trigger that does not parse throws and is swallowed.
                if (this._orderEntryView.GetValue(181).ToString().Equals(string.Empty) || Convert.ToDouble(this._orderEntryView.GetValue(181).ToString()).Equals(0))
                {
                    if (this._orderEntryView.GetValue(619).ToString().ToUpper().Equals("MPT"))
                    {
                        this.txtDerOrderTrigPrice.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Call the MarginAnalysis Function with value only when values are changed
        /// </summary>
        private void CallMarginAnalysis()
        {
            try
            {

                // Square-off and product-conversion windows skip the analysis and keep their
                // status text.
                if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    return;
                }

                // Runs only with a symbol (key 662), a positive whole quantity, a client, a price
                // and a trading account. Quantity "0" clears the status line; "1.5" makes
                // Convert.ToInt32 throw, which the catch swallows, leaving the status line
                // unchanged.
                if (!string.IsNullOrEmpty(_orderEntryView.GetValue(662).ToString()) && !string.IsNullOrEmpty(this.txtDerOrderTotalQty.Text) && Convert.ToInt32(this.txtDerOrderTotalQty.Text) > 0 && !string.IsNullOrEmpty(this.txtDerOrderClient.Text) && !string.IsNullOrEmpty(this.txtDerOrderPrice.Text) && !string.IsNullOrEmpty(this.cboDerOrderProductType.Text))
                {
                    // Records the client that was sent, so the view handler can skip a repeat
                    // request for the same client.
                    _client = this.txtDerOrderClient.Text.Trim();
                    string TradingAccount = this.cboDerOrderProductType.Text.Trim();
                    string Exchange = this.cboDerOrderExchange.Text.Trim();
                    string Qty = this.txtDerOrderTotalQty.Text.Trim();
                    string price = this.txtDerOrderPrice.Text.Trim();
                    string trigprice = txtDerOrderTrigPrice.Text;

                    delMarginAnalysis del = new delMarginAnalysis(MarginAnalysis);
                        del(_client, TradingAccount, Exchange, Qty, price, trigprice, false);
                }
                else
                {
                    // Missing inputs clear the status line and forget the client, so the next
                    // complete entry sends a request.
                    toolStripOrderStatusLabel.Text = "";
                    _client = string.Empty;
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Local Events

        /// <summary>
        /// Toggles the between orders.
        /// </summary>
        /// <param name="ordertype">The ordertype.</param>
        private void ToggleBetweenOrders(OrderEntryType ordertype)
        {
                // Whatever type is passed, the window is set up as the derivatives entry. The
                // panel is docked and the submit button made the AcceptButton only while the panel
                // is still hidden, which happens the first time only.
                this.Text = "Derivatives Order Entry";
                if (!DerivativeOrderEntryPanel.Visible)
                {
                    this.AcceptButton = this.btnSubmitDerOrder;
                    this.DerivativeOrderEntryPanel.Show();
                    this.DerivativeOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                }
        }

        /// <summary>
        /// Registers the price text box.
        /// </summary>
        private void RegisterPriceTextBox()
        {
            try
            {
                // The exchange comes from key 164 of the incoming data, not from the combo; with
                // no data it stays empty and the general price filter is used.
                string exchange = string.Empty;
                if (_data != null)
                {
                    exchange = (string)(((TradingObject[])_data)[0].Data)[164];
                }

                // Detaches every handler in the current kp chain from both boxes before a new
                // chain is built, so each box keeps a single price filter.
                if (kp != null)
                {
                    foreach (Delegate d in this.kp.GetInvocationList())
                    {
                        KeyPressEventHandler h = (KeyPressEventHandler)d;

                        txtDerOrderPrice.KeyPress -= h;
                        txtDerOrderTrigPrice.KeyPress -= h;
                    }
                }

                // The four-decimal exchanges CDNSE, CDBSE and MCXSX get DerPriceTextBox_KeyPress;
                // every other exchange gets PriceTextBox_KeyPress.
                if (exchange.Equals(ExchangeList.CDNSE.ToString()) || exchange.Equals(ExchangeList.CDBSE.ToString()) || exchange.Equals(ExchangeList.MCXSX.ToString()))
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
            catch { }
        }

        /// <summary>
        /// Registers the text box key press.
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            // Same exchange source as RegisterPriceTextBox: key 164 of the data, or empty when
            // there is none.
            string exchange = string.Empty;

            if (_data != null)
            {
                exchange = (string)(((TradingObject[])_data)[0].Data)[164];
            }

                // Total Qty and Dis Qty take the numeric filter; price, trigger, profit price and
                // LTP move take price filters. All of these also get the view's price or quantity
                // key-down handler.
                this.txtDerOrderTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
                if (kp != null)
                {
                    foreach (Delegate d in this.kp.GetInvocationList())
                    {
                        KeyPressEventHandler h = (KeyPressEventHandler)d;

                        txtDerOrderPrice.KeyPress -= h;
                        txtDerOrderTrigPrice.KeyPress -= h;
                    }
                }

                if (exchange.Equals(ExchangeList.CDNSE.ToString()) || exchange.Equals(ExchangeList.CDBSE.ToString()) || exchange.Equals(ExchangeList.MCXSX.ToString()))
                {
                    kp = null;
                    kp += new KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
                }
                else
                {
                    kp = null;
                    kp += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                }

                this.txtDerOrderPrice.KeyPress += kp;
                this.txtDerOrderTrigPrice.KeyPress += kp;
                this.txtDerOrderDisQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

                // These handlers belong to _orderEntryView, so this method must run after
                // IntializeView.
                this.txtDerOrderPrice.KeyDown += new KeyEventHandler(this._orderEntryView.PriceTextBox_KeyDown);
                this.txtDerOrderTrigPrice.KeyDown += new KeyEventHandler(this._orderEntryView.PriceTextBox_KeyDown);
                this.txtDerOrderDisQty.KeyDown += new KeyEventHandler(this._orderEntryView.QunatityTextBox_KeyDown);
                this.txtDerOrderTotalQty.KeyDown += new KeyEventHandler(this._orderEntryView.QunatityTextBox_KeyDown);
                // The profit price box uses the combined equity and derivative price filter
                // whatever the exchange.
                txtMpLoPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
                txtMpLoPrice.KeyDown += new KeyEventHandler(this._orderEntryView.PriceTextBox_KeyDown);
                txtLTPChange.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                txtLTPChange.KeyDown += new KeyEventHandler(this._orderEntryView.PriceTextBox_KeyDown);
        }

        /// <summary>
        /// Intializes the view.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="buyOrSell">Type of buy or sell.</param>
        /// <param name="data">The data.</param>
        private void IntializeView(Enums.Action action, BuyOrSellType buyOrSell, object data)
        {
            try
            {
                // Every view starts with trade type LO.
                TradeOrderType tradetype = TradeOrderType.LO;

                // The view is given the form itself, and its OnEnableOrDisableControls event
                // drives orderEntryView_OnEnableOrDisableControls.
                _orderEntryView = new DataEntryView(this, action, buyOrSell, tradetype, data);
                _orderEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(orderEntryView_OnEnableOrDisableControls);
            }
            catch (Exception err)
            {
                // A failure is logged with a code ending in "3" and leaves _orderEntryView as it
                // was.
                ErrorLogger.HandleError("IntializeView", err, this._strMessageString + "3");
            }
        }

        /// <summary>
        /// Orders the control binding.
        /// </summary>
        private void OrderControlBinding()
        {
            // Binds each view key to its control; the optional third argument names the list for a
            // combo. Keys used elsewhere in this class: 323 status, 164 exchange, 167 symbol, 169
            // quantity, 170 price, 174 client, 176 Dis Qty, 177 trading account, 181 trigger
            // price, 183 validity, 184 remarks, 324 order date, 899 category, 1811 profit price,
            // 10003 trailing checkbox, 10005 LTP move.
            _orderEntryView.SetControls(323, toolStripOrderStatusLabel);
            _orderEntryView.SetControls(322, lblDerOrderBuySell);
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

            _orderEntryView.SetControls(10005, txtLTPChange);
            _orderEntryView.SetControls(10003, chkTrailingSL);

            // Refresh runs once all controls are bound.
            _orderEntryView.Refresh();
        }

        /// <summary>
        /// Subs the mit order.
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                // After the view submits, the window closes for a product-order modify (by title),
                // for a status of "Modify Order", or when the AutoCloseOrderForm preference is on.
                _orderEntryView.SubmitOrder();
                if (this.Text.Contains("MODIFY PRODUCT ORDER"))
                {
                    this.Close();
                    return;
                }
                else if (toolStripOrderStatusLabel.Text.Contains("Modify Order"))
                {
                    this.Close();
                    return;
                }
                else if (PreferencesController.AutoCloseOrderForm)
                {
                    Close();
                    return;
                }

                // A window that stays open clears the advancing stop loss keys 10004, 10006 and
                // 10005 and the LTP move box, so the next order starts without them.
                if (ConfigurationService.AdvancingStopLoss)
                {
                    this._orderEntryView.SetKeyValues(10004, "");
                    this._orderEntryView.SetKeyValues(10006, "");
                    this._orderEntryView.SetKeyValues(10005, "");
                    txtLTPChange.Text = "";
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("SubMitOrder", err, this._strMessageString + "1");
            }
        }

        /// <summary>
        /// Handles the Leave event of the txtDerOrderClient control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDerOrderClient_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only a forward Tab out of the client box (Shift not held) applies skip-tab
                // routing.
                if (Control.ModifierKeys != Keys.Shift && this.IsClienttab)
                {
                    // For FONSE the skip preference alone decides; for FOBSE the client box must
                    // also be filled, because the emptiness test sits inside the FOBSE clause.
                    // Focus goes to Dis Qty when it is enabled, otherwise to Validity.
                    if ((cboDerOrderExchange.Text.ToUpper().Equals("FONSE") && PreferencesController.IsSkipTabRequired_NSEFO) || (cboDerOrderExchange.Text.ToUpper().Equals("FOBSE") && PreferencesController.IsSkipTabRequired_BSEFO && !string.IsNullOrEmpty(this.txtDerOrderClient.Text)))
                    {
                        if (this.txtDerOrderDisQty.Enabled)
                        {
                            this.txtDerOrderDisQty.Focus();
                        }
                        else
                        {
                            this.cboDerOrderValidity.Focus();
                        }
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("CDNSE") && PreferencesController.IsSkipTabRequired_CDNSE) || (cboDerOrderExchange.Text.ToUpper().Equals("CDBSE") && PreferencesController.IsSkipTabRequired_CDBSE) ||
                    (cboDerOrderExchange.Text.ToUpper().Equals("MCXSX") && PreferencesController.IsSkipTabRequired_MCXSX))
                    {
                        // For the CDNSE, CDBSE and MCXSX preferences a client code is required
                        // before the skip.
                        if (!string.IsNullOrEmpty(this.txtDerOrderClient.Text))
                        {
                            if (this.txtDerOrderDisQty.Enabled)
                            {
                                this.txtDerOrderDisQty.Focus();
                            }
                            else
                            {
                                this.cboDerOrderValidity.Focus();
                            }
                        }
                    }
                    // The Tab flag is reset on every Leave that used it.
                    this.IsClienttab = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Handles the Leave event of the txtDerOrderDisQty control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDerOrderDisQty_Leave(object sender, EventArgs e)
        {
            try
            {
                // A forward Tab out of Dis Qty goes to Validity whenever the exchange's skip-tab
                // preference is on.
                if (Control.ModifierKeys != Keys.Shift && this.IsDisQtytab)
                {
                    if ((cboDerOrderExchange.Text.ToUpper().Equals("FONSE") && PreferencesController.IsSkipTabRequired_NSEFO) || (cboDerOrderExchange.Text.ToUpper().Equals("FOBSE") && PreferencesController.IsSkipTabRequired_BSEFO))
                    {
                        this.cboDerOrderValidity.Focus();
                    }
                    else if ((cboDerOrderExchange.Text.ToUpper().Equals("CDNSE") && PreferencesController.IsSkipTabRequired_CDNSE) || (cboDerOrderExchange.Text.ToUpper().Equals("CDBSE") && PreferencesController.IsSkipTabRequired_CDBSE) ||
                    (cboDerOrderExchange.Text.ToUpper().Equals("MCXSX") && PreferencesController.IsSkipTabRequired_MCXSX))
                    {
                        this.cboDerOrderValidity.Focus();
                    }
                    this.IsDisQtytab = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Handles the EnableOrDisableControls event of the orderEntryView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EnableDisableEventArgs"/> instance containing the event data.</param>
        private void orderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            try
            {

                // The view sets IsRefreshfromOrderForm for a full refresh. An event with column id
                // -1 then asks for an immediate quote with the extra columns, clears the flag,
                // resyncs the side and colours, and returns before any other change.
                if (_orderEntryView.IsRefreshfromOrderForm)
                {
                    if (e.ColumnDefinationID.Equals(-1))
                    {
                        lock (_lockTimerInterval) { tmr.Interval = 1; }
                        _orderEntryView.IsRefreshfromOrderForm = false;

                        if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
                        {
                            isSell = true;
                            _buyOrSell = BuyOrSellType.Sell;
                            applyColor(OrderEntryType.ToString());
                        }
                        else
                        {
                            isSell = false;
                            _buyOrSell = BuyOrSellType.Buy;
                            applyColor(OrderEntryType.ToString());
                        }
                        this.Refresh();
                        return;
                    }
                }

                // Dis Qty is enabled only for CDBSE or CDNSE orders whose category is not SL.
                if (cboDerOrderExchange.Text.Equals("CDBSE") || cboDerOrderExchange.Text.Equals("CDNSE"))
                {
                    if (!cboDerCategory.Text.Equals(Enums.OrderCategory.SL.ToString()))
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

                // Resyncs the form's side with the view on every event, reapplying the base
                // customization with false.
                if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
                {
                    isSell = true;
                    _buyOrSell = BuyOrSellType.Sell;
                    formCustomize(OrderEntryType.ToString(), false);
                    this.Refresh();
                }
                else
                {
                    isSell = false;
                    _buyOrSell = BuyOrSellType.Buy;
                    formCustomize(OrderEntryType.ToString(), false);
                    this.Refresh();
                }

                // Exchange changes (164) and full refreshes (-1) retitle with the exchange, e.g.
                // "FONSE Order Entry"; later lines retitle again for the Derivatives and
                // OrderEntry types.
                if (e.ColumnDefinationID.Equals(164) || e.ColumnDefinationID.Equals(-1))
                {
                    this.Text = _orderEntryView.GetValue(164) + " Order Entry";
                }


                // After an exchange change, focus goes to key 166 when no symbol (key 167) is set,
                // or to quantity (169) for ADDORDER; OnMarket and BestFive types are left alone.
                if (e.ColumnDefinationID == 164 && !OrderEntryType.Equals(OrderEntryType.OnMarket) && !OrderEntryType.Equals(OrderEntryType.BestFive))
                {
                    if (string.IsNullOrEmpty(_orderEntryView.GetValue(167).ToString()))
                    {
                        _orderEntryView.SetFocus(166);
                    }
                    else if (_orderEntryView.GetValue(632).ToString().Equals("ADDORDER"))
                    {
                        _orderEntryView.SetFocus(169);
                    }
                }

                // Source "7" dealers get Pro/Cli locked, the client locked unless MultiLevelClient
                // is on, the CP broker (key 180) disabled and its label cleared.
                if (EltaDorApplication.DealerInfo.Source == "7")
                {
                    cboDerOrderProCli.Enabled = false;

                    if (ConfigurationService.MultiLevelClient == false)
                        txtDerOrderClient.Enabled = false;
                    label15.Text = string.Empty;

                    _orderEntryView.ControlEnableOrDisable(180, false);
                }

                // The MPT product (key 619) shows the profit price checkbox and box in place of
                // the date label, disables Dis Qty, and selects category MO unless the status is
                // Modify Order.
                if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                {
                    txtDerOrderDisQty.Enabled = false;
                    chkProfitPrice.Visible = true;
                    this.txtMpLoPrice.Visible = true;
                    if (IsLabelOn)
                    {
                        this.lblMpLoPrice.Visible = true;
                        lblOrderDateOrDay.Visible = false;
                    }

                    if (this.cboDerCategory.Items.Contains("MO") && !_orderEntryView.GetValue(323).ToString().ToUpper().Equals("MODIFY ORDER"))
                    {
                        this.cboDerCategory.SelectedIndex = this.cboDerCategory.Items.IndexOf("MO");
                    }
                    // CONFIRM hides the profit price controls and clears the static
                    // TradingObject.MLPrice.
                    if (_orderEntryView.GetValue(632).ToString().ToUpper().Equals("CONFIRM"))
                    {
                        chkProfitPrice.Visible = false;
                        this.txtMpLoPrice.Visible = false;
                        if (IsLabelOn)
                            this.lblMpLoPrice.Visible = false;
                        TradingObject.MLPrice = false;
                    }

                    // Square-Off Order unticks and disables profit price; unticking a ticked box
                    // fires chkProfitPrice_Click, which also clears key 1811.
                    if (_orderEntryView.GetValue(323).ToString().ToUpper().Equals("SQUARE-OFF ORDER"))
                    {
                        chkProfitPrice.Checked = false;
                        chkProfitPrice.Enabled = false;
                        this.txtMpLoPrice.Enabled = false;
                        if (IsLabelOn)
                            this.lblMpLoPrice.Enabled = false;
                        TradingObject.MLPrice = false;
                    }
                }
                else
                {
                    chkProfitPrice.Visible = false;
                    this.txtMpLoPrice.Visible = false;
                    if (IsLabelOn)
                    {
                        this.lblMpLoPrice.Visible = false;
                        lblOrderDateOrDay.Visible = true;
                    }
                }

                // A trading account change (177) colours profit price green and trigger price
                // yellow for MPT, and white for other products.
                if (e.ColumnDefinationID.Equals(177))
                {
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        this.txtMpLoPrice.BackColor = Color.LightGreen;
                        this.txtDerOrderTrigPrice.BackColor = Color.Yellow;
                    }
                    else
                    {
                        this.txtMpLoPrice.BackColor = Color.White;
                        this.txtDerOrderTrigPrice.BackColor = Color.White;
                    }
                }

                // OrderEntry-type confirms of MPT orders also clear MLPrice.
                if (OrderEntryType.Equals(OrderEntryType.OrderEntry) && _orderEntryView.GetValue(619).ToString().Equals("MPT") && _orderEntryView.GetValue(632).ToString().ToUpper().Equals("CONFIRM"))
                {
                    TradingObject.MLPrice = false;
                }

                // Instrument names containing "SPREAD" swap the instrument-name label for the
                // contract-type label.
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
                // The smart stop loss controls appear only with AdvancingStopLoss, a non-zero
                // trigger price and MPT. They show the initial LTP (key 10004) and the cover gap
                // (key 10006), with "0" for blanks.
                if (ConfigurationService.AdvancingStopLoss && !string.IsNullOrEmpty(txtDerOrderTrigPrice.Text) && !Convert.ToDouble(txtDerOrderTrigPrice.Text).Equals(0) && _orderEntryView.GetValue(619).ToString().Equals("MPT"))
                {
                    lblSmartStopLoss.Visible = true;
                    chkTrailingSL.Visible = true;

                    txt1stOrderPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10004))) ? "0" : _orderEntryView.GetValue(10004).ToString();
                    txtModifyTriggerPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10006))) ? "0" : _orderEntryView.GetValue(10006).ToString();
                    // 913 is the collapsed width; chkTrailingSL_CheckedChanged widens the form to
                    // 1050 when the box is ticked.
                    if (!chkTrailingSL.Checked)
                    {
                        this.Width = 913;
                    }
                    // A forward change of the trigger price (181) moves focus to the trailing
                    // checkbox.
                    if (e.ColumnDefinationID.Equals(181) && !Control.ModifierKeys.Equals(Keys.Shift))
                    {
                        chkTrailingSL.Focus();
                    }
                }
                else
                {
                    // Otherwise the controls are hidden and unticked and the form collapses to
                    // width 913.
                    chkTrailingSL.Visible = false;
                    chkTrailingSL.Checked = false;
                    lblSmartStopLoss.Visible = false;
                    this.Width = 913;
                }
                // Spread titles use parts 0, 2 and 3 of the symbol split on '~', ':' and '-': for
                // parts [S, x, N, F] a sell shows "Near Month Buy : N, Far Month Sell : F", a buy
                // the reverse. With fewer than four parts the split throws and the empty catch
                // ends the handler here.
                if (OrderEntryType.Equals(OrderEntryType.Derivatives) && (txtDerOrderInstrumentName.Text.Equals("SPREAD")))
                {
                    this.Text += txtDerOrderSymbol.Text.Trim();
                    string[] symbolParts = txtDerOrderSymbol.Text.Trim().Split('~', ':', '-');

                    if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
                    {
                      this.Text = "Derivatives Spread Order Entry [ Symbol : " + symbolParts[0] + " (  Near Month Buy : " + symbolParts[2] + ", Far Month Sell : " + symbolParts[3] + " ) ]";
                    }
                    else
                    {
                       this.Text = "Derivatives Spread Order Entry [ Symbol : " + symbolParts[0] + " ( Near Month Sell : " + symbolParts[2] + ", Far Month Buy : " + symbolParts[3] + " ) ]";
                    }
                }
                else if (OrderEntryType.Equals(OrderEntryType.OrderEntry))
                {
                    this.Text = "Equity Order Entry";
                }
                else if (OrderEntryType.Equals(OrderEntryType.Derivatives))
                {
                    this.Text = "Derivatives Order Entry";
                }

                // A window without an MDI parent always gets the "[OutSide] " prefix back, since
                // the title was just rebuilt.
                if (this.MdiParent == null && !this.Text.StartsWith("[OutSide]"))
                {
                    this.Text = "[OutSide] " + this.Text.Trim();
                }

                // Shift+Tab out of Dis Qty (176) goes back to the price box.
                if (e.ColumnDefinationID.Equals(176) && Control.ModifierKeys.Equals(Keys.Shift))
                {
                    txtDerOrderPrice.Focus();
                }

                // A client change (174) reruns margin analysis for dealers not covered at load
                // (source not "7", client type not "A"), and only when the code differs from
                // _client.
                if (e.ColumnDefinationID.Equals(174) && PreferencesController.IsMarginAnalysis)
                {
                    if (!ConfigurationService.getTradingSource().Equals("7") && !EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(txtDerOrderClient.Text) && !(_client.Equals(txtDerOrderClient.Text.Trim())))
                    {
                        CallMarginAnalysis();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds the scrip.
        /// </summary>
        /// <param name="sourceName">Name of the source.</param>
        /// <param name="scripCode">The scrip code.</param>
        /// <param name="umc">The umc.</param>
        /// <param name="shortName">Name of the short.</param>
        /// <param name="longName">Name of the long.</param>

        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // Fills the scrip through the view, then asks for an immediate full quote for it.
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
            lock (_lockTimerInterval) { tmr.Interval = 1; }
        }

        #region Interface Methods

        /// <summary>
        /// ICustomize Method implementation.
        /// </summary>
        /// <param name="customizeDO">CustomizeDO object.</param>
        public void Customize(CustomizeDO customizeDO)
        {
        }

        /// <summary>
        /// To set the data in Order Entry Form.
        /// </summary>
        /// <param name="buyOrSell">To hold the BuyOrSell property.</param>
        /// <param name="data">Trading Data Object.</param>
        /// <param name="action">Trading Action.</param>
        /// <param name="sender">The source requesting the form.</param>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Enums.Action action, string sender)
        {
            try
            {
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    btnMarginReq.Text = "Ord Charges";
                }

                // Reuses the open window for new data. _data is replaced even with null or an
                // empty array, but only a non-empty array is pushed into the view.
                _data = data;

                if (data != null && ((TradingObject[])data).Length > 0)
                {
                    // Only element 0 is loaded. Focusing quantity and then the submit button fires
                    // their Enter and Leave handlers, and SelectTotalQty picks the final focus.
                    _orderEntryView.SetValue(((TradingObject[])data)[0]);
                    this.txtDerOrderTotalQty.Focus();
                    this.btnSubmitDerOrder.Focus();
                    SelectTotalQty();

                    // The current client and symbol are captured, so the view handler and the
                    // symbol Leave handler react only to later changes.
                    _client = this.txtDerOrderClient.Text.Trim();
                    dfc = _orderEntryView.GetValue(662).ToString();
                }

                if (buyOrSell == BuyOrSellType.Buy)
                {
                    BuySellCaption = "BUY";
                }

                if (buyOrSell == BuyOrSellType.Sell)
                {
                    BuySellCaption = "SELL";
                }
                btnSubmitDerOrder.Text = BuySellCaption;
                // Trigger and profit price colours are reset; the view handler colours them again
                // on a trading account change.
                txtDerOrderTrigPrice.BackColor = Color.White;
                txtMpLoPrice.BackColor = Color.White;

                if (PreferencesController.IsMarginReq)
                {
                    btnMarginReq.Visible = true;
                }
                else
                {
                    btnMarginReq.Visible = false;
                }



                // Same margin analysis condition as in Load.
                if (PreferencesController.IsMarginAnalysis)
                {
                    if (ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                    {
                        CallMarginAnalysis();
                    }
                }

                // The price filters are chosen again for the new data's exchange.
                RegisterPriceTextBox();

                if (txtDerOrderInstrumentName.Text.ToUpper().StartsWith("SP"))
                {
                    CommonUtility.isSpread = true;
                }
                else
                {
                    CommonUtility.isSpread = false;
                }
                // With no symbol the DPR and day range labels are cleared, so the previous
                // instrument's figures are not shown.
                if (string.IsNullOrEmpty(dfc))
                {
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                }

                // A window opened from "EXCEL" always floats outside MDI with the prefix;
                // otherwise Above All keeps it floating, and by default it becomes an MDI child of
                // the main form.
                if (sender.Equals("EXCEL"))
                {
                    MdiParent = null;
                    if (!this.Text.StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text;
                    }
                }
                else if (AboveAll)
                {
                    MdiParent = null;
                }
                else
                {
                    MdiParent = MainFormController._mainForm;
                }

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
        /// Shows circuit limits, close and day range from a pipe-delimited tick of at least seven
        /// fields: "a|b|110|90|105|95|100" gives " [ DPR : 90 ~ 110 ] Close: 100" and "Day High:
        /// 105 Low: 95". Calls from other threads go through a blocking Invoke.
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
                        // The DPR label keeps its old text when either limit is blank, whereas the
                        // day range label is cleared.
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[2])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[3])))
                        {
                            lbldpr.Text = " [ DPR : " + Convert.ToString(tickFields[3]) + " ~ " + Convert.ToString(tickFields[2]) + " ] Close: " + Convert.ToString(tickFields[6]);

                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[4])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[5])))
                        {
                            lblDayHighLow.Text = "Day High: " + Convert.ToString(tickFields[4]) + " Low: " + Convert.ToString(tickFields[5]);

                        }
                        else
                        {
                            lblDayHighLow.Text = "";

                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// To save the workspace details.
        /// </summary>
        /// <returns>Hashtable object.</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Saves layout and mode only; order data is not stored. LoadWorkspaceDetails reads the
            // same keys.
            Hashtable wspTable = new Hashtable();
            wspTable.Add("IsSell", isSell);
            wspTable.Add("TitleBar", TitleBar);
            wspTable.Add("LabelOn", IsLabelOn);
            wspTable.Add("StatusBar", IsStatusBarEnable);
            wspTable.Add("OrderEntryType", OrderEntryType);
            wspTable.Add("Action", _action);
            wspTable.Add("BuyOrSell", _buyOrSell);
            wspTable.Add("CurrentSize", Size);
            wspTable.Add("Top", Top);
            wspTable.Add("Left", Left);
            return wspTable;
        }

        /// <summary>
        /// To load the workspace details.
        /// </summary>
        /// <param name="wspTable">Hashtable object.</param>
        /// <param name="mainFormInstance">Form object.</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {           
            // Restores from the saved keys, skipping any that are absent, then builds the view and
            // shows the window. IsLoadIngFromWorkSpace tells the Load handler that the view
            // already exists.
            MdiParent = mainFormInstance;
            IsLoadIngFromWorkSpace = true;

            if (wspTable.ContainsKey("TitleBar"))
                TitleBar = (Boolean)wspTable["TitleBar"];
            if (wspTable.ContainsKey("LabelOn"))
                IsLabelOn = (Boolean)wspTable["LabelOn"];
            if (wspTable.ContainsKey("StatusBar"))
                IsStatusBarEnable = (Boolean)wspTable["StatusBar"];
            if (wspTable.ContainsKey("IsSell"))
                isSell = (Boolean)wspTable["IsSell"];

            // Assigning OrderEntryType runs the panel set-up again.
            if (wspTable.ContainsKey("OrderEntryType"))
                OrderEntryType = (OrderEntryType)wspTable["OrderEntryType"];
            if (wspTable.ContainsKey("Action"))
                _action = (Enums.Action)wspTable["Action"];
            if (wspTable.ContainsKey("BuyOrSell"))
                _buyOrSell = (BuyOrSellType)wspTable["BuyOrSell"];
            if (wspTable.ContainsKey("CurrentSize"))
                Size = (Size)wspTable["CurrentSize"];
            if (wspTable.ContainsKey("Top"))
                Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                Left = Convert.ToInt32(wspTable["Left"]);

            // The view is built from whatever _data the constructor stored.
            IntializeView(_action, _buyOrSell, _data);

            Show();
        }

        #endregion

        /// <summary>
        /// Handles the Deactivate event of the OrderEntry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OrderEntry_Deactivate(object sender, EventArgs e)
        {
            if (_orderEntryView != null)
            {
                // Passes false to the view's SetHandler whenever the window loses activation.
                _orderEntryView.SetHandler(false);
            }
        }

        /// <summary>
        /// Handles the Activated event of the OrderEntry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OrderEntry_Activated(object sender, EventArgs e)
        {
            try
            {
                // Clears the flag that Escape and FormClosing set when they hide the window.
                ConfigurationService.isCloseForm = false;

                if (_orderEntryView != null)
                {
                    // A new order whose key 123456 is true puts focus on key 166; a non-bool value
                    // throws and is swallowed.
                    if (_orderEntryView.GetValue(632).ToString().Equals("ADDORDER") && (bool)_orderEntryView.GetValue(123456))
                        _orderEntryView.SetFocus(166);
                }

                // Smart search loads client suggestions unless stopped by preference, and symbol
                // suggestions for a "New Order" opened with ADD, filtered by exchange and
                // instrument.
                if (PreferencesController.IsSmartSearchOn)
                {
                    if (!PreferencesController.IsStopAutoSuggestionForClientSearch)
                    {
                        LoadAutoCompleteForClient();
                    }

                    if (_orderEntryView != null)
                    {
                        if (_data != null && ((TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(Enums.Action.ADD))
                        {
                            _orderEntryView.SetAutoCompleteForSymbol(167, cboDerOrderExchange.Text.Trim(), txtDerOrderInstrumentName.Text.Trim());
                        }
                    }

                }

                // Unless ConfigurationService._logintime is set, a stopped timer restarts with
                // Interval 1, so reactivating a hidden window fetches a full quote straight away.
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

        /// <summary>
        /// Runs on a thread-pool thread. A tick that finds Interval 1 is a first call; under the
        /// lock it then sets 500000 ms, so the next routine fetch is that far off unless a handler
        /// sets a shorter interval.
        /// </summary>
        private void GetLTPInfofromServiceServer_Timer(object sender,ElapsedEventArgs e)
        {
            try
            {      
                    bool _fstCalled = false;
                    lock (_lockTimerInterval)
                    {
                        if (tmr.Interval.Equals(1))
                        {
                           _fstCalled = true;
                        }
                        tmr.Interval = 500000;
                    }

                    #region Web Sevice Call

                        // Nothing is fetched until key 2002 has a value.
                        if (!string.IsNullOrEmpty(_orderEntryView.GetValue(2002).ToString()))
                        {
                            string columns = string.Empty;
                            // Sell windows ask for BidPrice and other windows for OfferPrice, both
                            // with ltp; first calls add circuit limits, high, low and close.
                            if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                            {
                                columns = "BidPrice,ltp";
                            }
                            else
                            {
                                columns = "OfferPrice,ltp";
                            }

                            if (_fstCalled)
                            {
                                columns = columns + ",UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close";
                            }

                            string sArrResult;
                            sArrResult = string.Empty;
                            
                            // For example exchange FONSE, key 2002 "X", a sell window and a first
                            // call give
                            // "Tickers=FONSE.X&Columns=BidPrice,ltp,UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close",
                            // appended to the API server's /FeedAPI/Services.GetSpecifiedQuote?.
                            string Tickers = "Tickers=" + _orderEntryView.GetValue(164).ToString() + "." + _orderEntryView.GetValue(2002).ToString() + "&Columns=" + columns;
                            JavaScriptSerializer js = new JavaScriptSerializer();
                            string urlpath = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + Tickers;

                            WebRequestProcessor wb = new WebRequestProcessor(urlpath);
                            string wbresponse = wb.GetResponse();

                            // The reply is a JSON object whose data member is a string holding a
                            // JSON array; only the first quote is passed on. Any failure is
                            // swallowed and the next tick tries again.
                            Dictionary<string, string> dict = js.Deserialize<Dictionary<string, string>>(wbresponse);
                            if (dict != null)
                            {
                                var data = js.Deserialize<List<Dictionary<string, string>>>(dict["data"].ToString());
                                if (data != null && data.Count > 0)
                                {
                                    Dictionary<string, string> data1 = data[0];
                                    SetUrlDetail(data1);
                                }
                            }
                        }

                    #endregion

            }
            catch {
            }
        }

        delegate void GetServerUrlDetails(Dictionary<string, string> UrlData);

        /// <summary>
        /// Applies a quote to the labels and, for new LO orders, to the price.
        /// </summary>
        private void SetUrlDetail(Dictionary<string, string> tickDetails)
        {
            try
            {
               
                // BeginInvoke queues the call on the UI thread without making the timer thread
                // wait.
                if (this.InvokeRequired)
                {
                    GetServerUrlDetails del = new GetServerUrlDetails(SetUrlDetail);
                    BeginInvoke(del, new object[] { tickDetails });
                }
                else
                {
                    // Circuit limits, close and day range are read only from replies with more
                    // than six entries; a missing key throws and is logged by the catch below.
                    if (tickDetails.Count>6)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(tickDetails["LOWERCKTLIMIT"])) && !string.IsNullOrEmpty(Convert.ToString(tickDetails["UPPERCKTLIMIT"])))
                        {
                            lbldpr.Text = " [ DPR : " + tickDetails["LOWERCKTLIMIT"].ToString() + " ~ " + tickDetails["UPPERCKTLIMIT"].ToString() + " ] Close: " + tickDetails["Close"].ToString();

                        }

                        if (!string.IsNullOrEmpty(Convert.ToString(tickDetails["High"])) && !string.IsNullOrEmpty(Convert.ToString(tickDetails["Low"])))
                        {
                            lblDayHighLow.Text = "Day High: " + tickDetails["High"] + " Low: " + tickDetails["Low"];
                        }
                        else
                        {
                            lblDayHighLow.Text = "";
                        }
                    }
                    // With more than five entries, an LO order for ADDORDER whose price is blank
                    // or zero ("", "0", "0.00", "0.0000") takes the bid price (sell) or offer
                    // price (buy).
                    if (tickDetails.Count > 5)
                    {
                    if (cboDerCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                    {
                        if (string.IsNullOrEmpty(txtDerOrderPrice.Text) || txtDerOrderPrice.Text.Equals("0.00") || txtDerOrderPrice.Text.Equals("0") || txtDerOrderPrice.Text.Equals("0.0000"))
                        {
                            // The raw quote goes into the box, while key 170 receives the
                            // formatted value chosen from the reply's exchange field.
                            txtDerOrderPrice.Text = _buyOrSell.ToString().ToUpper().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString();

                            // Currency exchanges are stored with four decimals and the others with
                            // two, for example "101.25" becomes "101.2500" or "101.25".
                            if (tickDetails["exchange"].ToString() == "CDNSE" || tickDetails["exchange"].ToString() == "MCXSX" || tickDetails["exchange"].ToString() == "CDBSE")
                            {
                                _orderEntryView.SetkeyValuetradingObject(170, string.Format("{0:F4}", Convert.ToDouble(_buyOrSell.ToString().ToUpper().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString())));
                            }
                            else
                            {
                                _orderEntryView.SetkeyValuetradingObject(170, string.Format("{0:F2}", Convert.ToDouble(_buyOrSell.ToString().ToUpper().Equals("SELL") ? tickDetails["BidPrice"].ToString() : tickDetails["OfferPrice"].ToString())));
                            }
                        }
                    }
                    }
                }
            }
            catch(Exception er)
            {
                ErrorLogger.HandleError("SetUrlDetail() : ", er, "");
            }

        }


        /// <summary>
        /// Open the ClientMap
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool openClientMap(object sender, EventArgs e,bool isCtrlCaptionRequired)
        {
            // Checks the client code against MapClientDAL and returns true when it is found;
            // otherwise it focuses the sender button and returns false.
            string clientCode = string.Empty;

            // The code is read only in single-step mode or while the client box has focus, and
            // only while the panel is enabled; otherwise an empty code is looked up.
            if (!isCtrlCaptionRequired || txtDerOrderClient.Focused)
            {
                if (DerivativeOrderEntryPanel.Enabled)
                {
                    clientCode = txtDerOrderClient.Text.ToString();

                    // A lone single quote is looked up as a double quote.
                    if (clientCode.Equals("'"))
                    {
                        clientCode = "\"";
                    }
                }
            }
            using (MapClientDAL _dalObj = new MapClientDAL())
            {
                if (!_dalObj.IsClientIdPresent(clientCode))
                {
                    ((Button)sender).Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboProductType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // MPT selections rerun the trading account Leave logic: margin analysis and the
                // jump to a blank or zero trigger price.
                if (_orderEntryView.GetValue(619).ToString().ToUpper().Equals("MPT"))
                {
                    cboDerOrderProductType_Leave(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Click event of the lblMpSlPrice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void lblMpSlPrice_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the TextChanged event of the txtMpLoPrice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtMpSlPrice_TextChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Handles the TextChanged event of the txtCpBroker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtCpBroker_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the Leave event of the txtDerOrderInstrumentName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDerOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            // Same "SP" prefix test as Load: spread instruments show the contract-type label and
            // set CommonUtility.isSpread.
            if (txtDerOrderInstrumentName.Text.ToUpper().StartsWith("SP"))
            {
                if (IsLabelOn)
                {
                    lblContractType.Visible = true;
                    lblInstrumentName.Visible = false;
                }
                CommonUtility.isSpread = true;
            }
            else
            {
                if (IsLabelOn)
                {
                    lblContractType.Visible = false;
                    lblInstrumentName.Visible = true;
                }
                CommonUtility.isSpread = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the chkProfitPrice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkProfitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to CheckedChanged; the designer ticks the box before attaching it, so it
                // runs only on later changes. Ticking enables profit price and sets the static
                // TradingObject.MLPrice; unticking clears the box, key 1811 and MLPrice.
                if (this.chkProfitPrice.Checked)
                {
                    this.txtMpLoPrice.Enabled = true;
                    this.lblMpLoPrice.Enabled = true;
                    TradingObject.MLPrice = true;
                }
                else
                {
                    this.txtMpLoPrice.Text = string.Empty;
                    this.txtMpLoPrice.Enabled = false;
                    this.lblMpLoPrice.Enabled = false;
                    TradingObject.MLPrice = false;
                    _orderEntryView.SetValue(1811, "");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the txtDerOrderPrice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtDerOrderPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Leave event of the cboDerOrderCpBroker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboDerOrderCpBroker_Leave(object sender, EventArgs e)
        {
            try
            {
                // With no selection the last broker is picked, e.g. index 2 of three items; an
                // empty list sets -1 again.
                if (((ComboBox)sender).SelectedIndex.Equals(-1))
                {
                    ((ComboBox)sender).SelectedIndex = ((ComboBox)sender).Items.Count - 1;
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the Leave event of the cboDerOrderExchange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboDerOrderExchange_Leave(object sender, EventArgs e)
        {
            try
            {
                // Repeats RegisterPriceTextBox's filter swap whenever an exchange is shown; the
                // filter still follows key 164 of the data rather than the combo text.
                if (!string.IsNullOrEmpty(cboDerOrderExchange.Text))
                {
                    string exchange = string.Empty;
                    if (_data != null)
                    {
                        exchange = (string)(((TradingObject[])_data)[0].Data)[164];
                    }

                    if (kp != null)
                    {
                        foreach (Delegate d in this.kp.GetInvocationList())
                        {
                            KeyPressEventHandler h = (KeyPressEventHandler)d;

                            txtDerOrderPrice.KeyPress -= h;
                            txtDerOrderTrigPrice.KeyPress -= h;
                        }
                    }

                    if (exchange.Equals(ExchangeList.CDNSE.ToString()) || exchange.Equals(ExchangeList.CDBSE.ToString()) || exchange.Equals(ExchangeList.MCXSX.ToString()))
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
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Leave event of the txtDerOrderPrice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDerOrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // A minus sign anywhere but at the front resets the price: "12-5" becomes "0.00",
                // while "-5" is kept for spreads.
                if (!txtDerOrderPrice.Text.StartsWith("-") && txtDerOrderPrice.Text.Contains("-"))
                {
                    txtDerOrderPrice.Text = "0.00";
                }

                // Focus routing applies only to a forward exit.
                if (Control.ModifierKeys != Keys.Shift)
                {
                // With the exchange's skip-client preference on: if retain-last-client is set and
                // a client is filled, focus goes to Dis Qty when enabled; otherwise a Tab with
                // skip-tab goes to Validity, skip-trading-account goes to the CP broker, and
                // anything else to the trading account.
                if ((
               ((cboDerOrderExchange.Text.ToUpper().Equals("FONSE") && PreferencesController.IsSkipClientforRetainlastClient_ForNSEFO) ||
               (cboDerOrderExchange.Text.ToUpper().Equals("FOBSE") && PreferencesController.IsSkipClientforRetainlastClient_ForBSEFO))) ||
               ((cboDerOrderExchange.Text.ToUpper().Equals("CDNSE") && PreferencesController.IsSkipClientforRetainlastClient_ForCDNSE) ||
               (cboDerOrderExchange.Text.ToUpper().Equals("CDBSE") && PreferencesController.IsSkipClientforRetainlastClient_ForCDBSE) ||
               (cboDerOrderExchange.Text.ToUpper().Equals("MCXSX") && PreferencesController.IsSkipClientforRetainlastClient_ForMCXSX))
               )
                {
                    if (PreferencesController.IsRetainLastClientID_ForNSEFO && cboDerOrderExchange.Text.Equals("FONSE") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && txtDerOrderDisQty.Enabled)
                    {
                            txtDerOrderDisQty.Focus();
                    }

                    if (PreferencesController.IsRetainLastClientID_ForNSEFO && cboDerOrderExchange.Text.Equals("FONSE") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && !txtDerOrderDisQty.Enabled)
                    {
                        if (PreferencesController.IsSkipTabRequired_NSEFO && IsPricetab)
                        {
                            cboDerOrderValidity.Focus();
                        }
                        else if (PreferencesController.IsSkipTradingAcc_ForNSEFO)
                        {
                            cboDerOrderCpBroker.Focus();
                        }
                        else
                        {
                            cboDerOrderProductType.Focus();
                        }
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForBSEFO && cboDerOrderExchange.Text.Equals("FOBSE") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && txtDerOrderDisQty.Enabled)
                    {

                        txtDerOrderDisQty.Focus();
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForBSEFO && cboDerOrderExchange.Text.Equals("FOBSE") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && !txtDerOrderDisQty.Enabled)
                    {
                        if (PreferencesController.IsSkipTabRequired_BSEFO && IsPricetab)
                        {
                            cboDerOrderValidity.Focus();
                        }
                        else if (PreferencesController.IsSkipTradingAcc_ForBSEFO)
                        {
                            cboDerOrderCpBroker.Focus();
                        }
                        else
                        {
                            cboDerOrderProductType.Focus();
                        }
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForCDNSE && cboDerOrderExchange.Text.Equals("CDNSE") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && txtDerOrderDisQty.Enabled)
                    {
                        txtDerOrderDisQty.Focus();
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForCDNSE && cboDerOrderExchange.Text.Equals("CDNSE") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && !txtDerOrderDisQty.Enabled)
                    {
                        if (PreferencesController.IsSkipTabRequired_CDNSE && IsPricetab)
                        {
                            cboDerOrderValidity.Focus();
                        }
                        else if (PreferencesController.IsSkipTradingAcc_ForCDNSE)
                        {
                            cboDerOrderCpBroker.Focus();
                        }
                        else
                        {
                            cboDerOrderProductType.Focus();
                        }
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForMCXSX && cboDerOrderExchange.Text.Equals("MCXSX") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && txtDerOrderDisQty.Enabled)
                    {
                        txtDerOrderDisQty.Focus();
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForMCXSX && cboDerOrderExchange.Text.Equals("MCXSX") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && !txtDerOrderDisQty.Enabled)
                    {
                        if (PreferencesController.IsSkipTabRequired_MCXSX && IsPricetab)
                        {
                            cboDerOrderValidity.Focus();

                        }
                        else if (PreferencesController.IsSkipTradingAcc_ForMCXSX)
                        {
                            cboDerOrderCpBroker.Focus();
                        }
                        else
                        {
                            cboDerOrderProductType.Focus();
                        }
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForCDBSE && cboDerOrderExchange.Text.Equals("CDBSE") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && txtDerOrderDisQty.Enabled)
                    {
                        txtDerOrderDisQty.Focus();
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForCDBSE && cboDerOrderExchange.Text.Equals("CDBSE") && (!string.IsNullOrEmpty(txtDerOrderClient.Text)) && !txtDerOrderDisQty.Enabled)
                    {
                        if (PreferencesController.IsSkipTabRequired_CDBSE && IsPricetab)
                        {
                            cboDerOrderValidity.Focus();

                        }
                        else if (PreferencesController.IsSkipTradingAcc_ForCDBSE)
                        {
                            cboDerOrderCpBroker.Focus();
                        }
                        else
                        {
                            cboDerOrderProductType.Focus();
                        }
                    }


                    IsPricetab = false;
                }
                else if (cboDerOrderExchange.Text.ToUpper().Equals("FONSE") && PreferencesController.IsSkipTabRequired_NSEFO && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
                {
                    // Without skip-client, a Tab with the exchange's skip-tab preference and a
                    // filled client goes to Validity when Dis Qty is disabled, and to Dis Qty
                    // otherwise.
                    if (!txtDerOrderDisQty.Enabled)
                    {
                        cboDerOrderValidity.Focus();
                    }
                    else
                    {
                        txtDerOrderDisQty.Focus();
                    }
                }
                else if (cboDerOrderExchange.Text.ToUpper().Equals("FOBSE") && PreferencesController.IsSkipTabRequired_BSEFO && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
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
                else if (cboDerOrderExchange.Text.ToUpper().Equals("CDNSE") && PreferencesController.IsSkipTabRequired_CDNSE && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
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
                else if (cboDerOrderExchange.Text.ToUpper().Equals("CDBSE") && PreferencesController.IsSkipTabRequired_CDBSE && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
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
                else if (cboDerOrderExchange.Text.ToUpper().Equals("MCXSX") && PreferencesController.IsSkipTabRequired_MCXSX && !string.IsNullOrEmpty(txtDerOrderClient.Text) && IsPricetab)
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
                IsPricetab = false;
                }
                // For categories other than SL and SL-M on non-spread instruments, the category
                // follows the price: "0" sets key 899 to MO and returns, "101.5" sets LO, each
                // only when the category differs. A price that does not parse throws and is
                // swallowed.
                if (!cboDerCategory.Text.Equals(Enums.OrderCategory.SL.ToString()) && !cboDerCategory.Text.Equals("SL-M") && !_orderEntryView.GetValue(381).ToString().Contains("SPREAD"))
                {
                if (!string.IsNullOrEmpty(txtDerOrderPrice.Text))
                {
                    double dPrice = Convert.ToDouble(txtDerOrderPrice.Text);
                    if (dPrice.Equals(0) && !cboDerCategory.Text.Equals(Enums.OrderCategory.MO.ToString()))
                    {
                        _orderEntryView.SetkeyValuetradingObject(899, Enums.OrderCategory.MO.ToString());
                        return;

                    }
                }

                if (!string.IsNullOrEmpty(txtDerOrderPrice.Text))
                {
                    if (!Convert.ToDouble(txtDerOrderPrice.Text).Equals(0) && !cboDerCategory.Text.Equals(Enums.OrderCategory.LO.ToString()))
                    {
                        _orderEntryView.SetkeyValuetradingObject(899, Enums.OrderCategory.LO.ToString());
                    }
                }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the cboDerOrderExpiryDate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboDerOrderExpiryDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // For VTD validity the expiry becomes the order date, capped at today plus
            // DealerInfo.VTDays. With VTDays 30, an expiry 60 days away stores today+30 in key 324
            // as dd-MMM-yy, and one 10 days away stores the expiry text.
            if (cboDerOrderExpiryDate.SelectedItem != null && cboDerOrderValidity.SelectedItem != null && cboDerOrderValidity.SelectedItem.Equals(ValidityType.VTD.ToString()))
            {
                dtpOrderDateOrDay.Value = DateTime.Parse(cboDerOrderExpiryDate.SelectedItem.ToString());
                _orderEntryView.SetValue(383, cboDerOrderExpiryDate.Text.ToString());
                if (Convert.ToDateTime(cboDerOrderExpiryDate.SelectedItem) > DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays))
                {
                    _orderEntryView.SetValue(324, DateTime.Now.AddDays(EltaDorApplication.DealerInfo.VTDays).ToString("dd-MMM-yy"));
                }
                else
                {
                    _orderEntryView.SetValue(324, cboDerOrderExpiryDate.Text.ToString());
                }
            }
            // Any expiry commit, VTD or not, asks for an immediate full quote.
            lock (_lockTimerInterval) { tmr.Interval = 1; }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtDerOrderClient control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtDerOrderClient_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape closes the window; Tab arms the skip-tab routing in txtDerOrderClient_Leave.
            if (e.KeyCode.Equals(Keys.Escape))
                Close();

            if (e.KeyCode == Keys.Tab)
                IsClienttab = true;
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtDerOrderPrice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtDerOrderPrice_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Tab arms the routing in txtDerOrderPrice_Leave.
                if (e.KeyCode == Keys.Tab)
                    IsPricetab = true;
            }
            catch { }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtDerOrderDisQty control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtDerOrderDisQty_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Tab arms the routing in txtDerOrderDisQty_Leave.
                if (e.KeyCode == Keys.Tab)
                    IsDisQtytab = true;
            }
            catch { }
        }

        /// <summary>
        /// Handles the Enter event of the txtDerOrderSymbol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDerOrderSymbol_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selecting the whole symbol lets typing replace it.
                txtDerOrderSymbol.SelectAll();
            }
            catch { }
        }

        /// <summary>
        /// Handles the MouseDown event of the DerivativeOrderEntryPanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void DerivativeOrderEntryPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking an empty area of the panel activates the form.
            this.Focus();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkTrailingSL control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkTrailingSL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking moves the trailing group to (904, 1) and widens the form to 1050 to show
                // it; unticking hides the group and sets width 915.
                if (chkTrailingSL.Checked)
                {
                    this.grpTrailingSL.Location = new System.Drawing.Point(904, 1);
                    this.Width = 1050;
                    grpTrailingSL.Visible = true;
                    // For MPT, sell windows get a down arrow and "-", buy windows an up arrow and
                    // "+"; other products reverse the pairing. The cover gap box is gold either
                    // way.
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        if (BuySellCaption.Equals("SELL"))
                        {
                            this.grpTrailingSL.BackColor = System.Drawing.Color.FromArgb(150, 150, 250);
                            this.txtLTPChange.BackColor = System.Drawing.Color.Bisque;
                            this.txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                            this.lblLTPUPDown.Text = "v";
                            this.lblIndicator.Text = "-";

                        }
                        else
                        {
                            this.grpTrailingSL.BackColor = System.Drawing.Color.FromArgb(250, 150, 150);
                            this.txtLTPChange.BackColor = System.Drawing.Color.LightCyan;
                            this.txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                            this.lblLTPUPDown.Text = "^";
                            this.lblIndicator.Text = "+";
                        }
                    }
                    else
                    {
                        this.grpTrailingSL.BackColor = System.Drawing.Color.Transparent;
                        if (this.BuySellCaption.Equals("BUY"))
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
                    grpTrailingSL.Visible = false;
                    this.Width = 915;
                }
            }
            catch { }
        }
 

        /// <summary>
        /// Handles the FormClosing event of the DerivativeOrderEntry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void DerivativeOrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The smart stop loss controls are reset on every close.
            chkTrailingSL.Checked = false;
            chkTrailingSL.Visible = false;
            lblSmartStopLoss.Visible = false;

            // With InMemoryOrderForm the timer stops, isCloseForm is set and the window is hidden,
            // as on Escape; e.Cancel is not set here.
            if (PreferencesController.InMemoryOrderForm)
            {
                try
                {
                    tmr.Enabled = false;
                    tmr.Stop();
                    
                }
                catch { }

                chkTrailingSL.Checked = false;
                chkTrailingSL.Visible = false;
                lblSmartStopLoss.Visible = false;

                ConfigurationService.isCloseForm = true;
                this.Visible = false; 
            }
        }

        /// <summary>
        /// Handles the Leave event of the chkTrailingSL control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkTrailingSL_Leave(object sender, EventArgs e)
        {
            chkTrailingSL.BackColor = Color.Transparent;
            // A forward exit goes to the LTP move box when ticked, and to Pro/Cli otherwise; the
            // yellow highlight from Enter is removed first.
            if (!Control.ModifierKeys.Equals(Keys.Shift))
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

        /// <summary>
        /// Handles the Enter event of the chkTrailingSL control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkTrailingSL_Enter(object sender, EventArgs e)
        {
            // Highlights the small checkbox while it has focus.
            chkTrailingSL.BackColor = Color.Yellow;
        }
        /// <summary>
        /// Handles the Leave event of the txtDerOrderSymbol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDerOrderSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                // A new symbol sets the next quote 60 ms out; since Interval is not 1, that tick
                // asks only for the price and ltp columns.
                if (!string.IsNullOrEmpty(txtDerOrderSymbol.Text) && !txtDerOrderSymbol.Text.Equals(dfc))
                {
                    dfc = txtDerOrderSymbol.Text;
                    tmr.Interval = 60;
                }
            }
            catch { }
        }

        private void cboDerOrderStrikePrice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Changing the strike asks for an immediate full quote; the option type handler
                // below does the same.
                lock (_lockTimerInterval) { tmr.Interval = 1; }
            }
            catch { }
        }

        private void cboDerOrderOptionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                lock (_lockTimerInterval) { tmr.Interval = 1; }
            }
            catch { }
        }        

        #endregion

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container before the base form's disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.cxtMenuOrder.SuspendLayout();
            this.cxtMenuFastOrder.SuspendLayout();
            this.DerivativeOrderEntryPanel.SuspendLayout();
            this.grpTrailingSL.SuspendLayout();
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
            this.toolStripOrderStatusLabel.Location = new System.Drawing.Point(0, 94);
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
            this.DerivativeOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DerivativeOrderEntryPanel.Location = new System.Drawing.Point(0, 0);
            this.DerivativeOrderEntryPanel.Name = "DerivativeOrderEntryPanel";
            this.DerivativeOrderEntryPanel.Size = new System.Drawing.Size(1032, 94);
            this.DerivativeOrderEntryPanel.TabIndex = 8;
            this.DerivativeOrderEntryPanel.Visible = false;
            this.DerivativeOrderEntryPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DerivativeOrderEntryPanel_MouseDown);
            // 
            // lblMarket
            // 
            this.lblMarket.Font = new System.Drawing.Font("Arial Narrow", 8.25F);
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
            this.lblIstOrderPrice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblIstOrderPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
            this.lblTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTriggerPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
            this.lblLTPChange.Font = new System.Drawing.Font("Tahoma", 8.25F);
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
            this.btnMarginReq.Size = new System.Drawing.Size(87, 23);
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
            this.lbldpr.Font = new System.Drawing.Font("Tahoma", 8.25F);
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
            this.txtMpLoPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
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
            this.label9.Location = new System.Drawing.Point(99, 4);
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
            this.lblDayHighLow.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblDayHighLow.ForeColor = System.Drawing.Color.Purple;
            this.lblDayHighLow.Location = new System.Drawing.Point(760, 97);
            this.lblDayHighLow.Name = "lblDayHighLow";
            this.lblDayHighLow.Size = new System.Drawing.Size(270, 16);
            this.lblDayHighLow.TabIndex = 1;
            this.lblDayHighLow.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // DerivativeOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1032, 115);
            this.Controls.Add(this.lblDayHighLow);
            this.Controls.Add(this.DerivativeOrderEntryPanel);
            this.Controls.Add(this.toolStripOrderStatusLabel);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 400);
            this.MaximizeBox = false;
            this.Name = "DerivativeOrderEntry";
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
            this.grpTrailingSL.ResumeLayout(false);
            this.grpTrailingSL.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Designer Variables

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
        /// A read-only RichTextBox docked at the bottom serves as the status line;
        /// MarginAnalysisDisplay relies on its Select, SelectedText and SelectionColor to colour
        /// figures.
        /// </summary>
        private System.Windows.Forms.RichTextBox toolStripOrderStatusLabel;
        private System.Windows.Forms.Panel DerivativeOrderEntryPanel;
        /// <summary>
        /// Margin and charges button; Load, SetDataToForm and the view data decide its visibility,
        /// and it is relabelled for trading source "7".
        /// </summary>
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
        /// <summary>
        /// Submit button, also the AcceptButton; its caption cycles between BUY/SELL and "Ctrl" in
        /// two-step mode.
        /// </summary>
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
        /// Order date picker bound to key 324; it is set from the data on a VTD confirm and from
        /// the expiry combo.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpOrderDateOrDay;
        private System.Windows.Forms.Label lblOrderDateOrDay;
        private System.Windows.Forms.Label lbldpr;
        private System.Windows.Forms.Label lblDayHighLow;
        private System.Windows.Forms.Label lblSmartStopLoss;
        /// <summary>
        /// Trailing stop loss checkbox bound to key 10003; it is visible only in the smart stop
        /// loss case and widens the form when ticked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTrailingSL;
        /// <summary>
        /// Advancing stop loss group shown beside the order panel when the trailing checkbox is
        /// ticked.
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
        private System.Windows.Forms.Label lblMarket;

        #endregion
    }
}
