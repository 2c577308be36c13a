/*
 * Provides a Windows Forms order-entry screen that collects symbol, side, quantity, price, client
 * and market type, and hands rule checks, value lookups, clearing and submission to the
 * DataEntryView kept in _orderEntryView. The constructor stores the side, action, incoming data
 * and sender, applies customization and calls InitialiseView. Load then prepares the controls,
 * wires key handlers, places focus according to the incoming TradingObject array, sets the submit
 * caption and optionally turns on auto-complete and margin analysis. Submission can be two-step: a
 * first click validates and relabels the button "Ctrl", and a second click or a Ctrl key press
 * submits. Context-menu handlers toggle the title bar, status bar, always-on-top mode and
 * detachment from the MDI parent, and closing the form releases the view, market views and chart
 * data.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Syncfusion.Windows.Forms;
using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid.Grouping;


using EltaDor.UI.Forms.Base;
using EltaDor.UI.Controllers;
using EltaDor.UI.Utility;

using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Views;

using static EltaDor.Utility.Enums;
using EltaDorUtil = EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDorUtilAction = EltaDor.Utility.Enums.Action;


using System.IO.Compression;

#endregion


namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// NEPSE Order Entry Form.
    /// </summary>
    public partial class NEPSEOrderEntry : BaseForm, ISecurityToolbar, ICustomize, ITradeForm, IWorkspace
    {
        #region Private Member Decleration

        /// <summary>
        /// Holds "BUY" or "SELL" once Load or OrderEntry_KeyDown has set the submit caption;
        /// SubmitButton_Leave copies it back onto the button after a "Ctrl" prompt, and while it is
        /// empty the button keeps "Submit".
        /// </summary>
        private string BuySellCaption = string.Empty;
        private string ExchScrip = string.Empty;
        #region Priviate field Variable decalaratio

        /// <summary>
        /// The view the form delegates to for RunRulesSuccessFully, GetValue, Clear, symbol
        /// auto-complete and the price and quantity KeyDown handlers; it is disposed in
        /// OrderEntry_FormClosed.
        /// </summary>
        private EltaDor.Framework.Views.DataEntryView _orderEntryView;
        /// <summary>
        /// Set once in the constructor; MODIFY blocks the keypad shortcuts that open new buy or
        /// sell forms, and NEW is one condition for symbol auto-complete.
        /// </summary>
        private EltaDor.Utility.Enums.Action _action;
        /// <summary>
        /// Chooses the submit caption ("BUY" or "SELL") and which menu command reopens the form
        /// when always-on-top mode is switched off.
        /// </summary>
        private EltaDor.Utility.Enums.BuyOrSellType _buyOrSell;
        /// <summary>
        /// When not null, this is treated as a TradingObject array and element 0 is read for focus,
        /// auto-complete and caption decisions, so it must hold at least one element.
        /// </summary>
        private object _data;
        /// <summary>
        /// When true, Load skips IntializeView; binding and key-handler registration still run.
        /// </summary>
        private bool _isLoadIngFromWorkSpace = false;

        private ToolTip whatisthistip;
        private ToolTip FastOrder;
        /// <summary>
        /// One-shot permission for the next whatisthistip popup; set by the "what is this" menu
        /// item and cleared by whatisthistip_Popup.
        /// </summary>
        private bool _isToolTipClicked = false;
        private string _sender = string.Empty;
        /// <summary>
        /// Prefix added to the method name in error-log messages from this form.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.OrderEntry";
        /// <summary>
        /// Filled from the order's T_NestOrderNo only under the CONFIRM action while the
        /// margin-required preference is on; otherwise it stays empty.
        /// </summary>
        private string _orderid = string.Empty;
        private string _Scrip = string.Empty;
        private string _tradingaccount = string.Empty;
        private string _client = string.Empty;

        /// <summary>
        /// Written only through the OrderEntryType property or read directly; the property setter
        /// also retitles the form.
        /// </summary>
        private EltaDorUtil.Enums.OrderEntryType _orderEntryType;

        #endregion Priviate field Variable decalaratio

        #region Private Variables
        /// <summary>
        /// Tab flags for price, client and disclosed quantity, defaulting to false.
        /// </summary>
        private bool IsPricetab = false;
        private bool IsClienttab = false;
        private bool IsDisQtytab = false;
        //Binding Veriable
        private int _Qty;
        private decimal _Price;
        private EltaDor.Framework.Views.MarketPictureView _marketPictureView;
        private EltaDor.Framework.Views.VirtualGridDataView _bestBuySell;
        private object _lockObj = new object();
        private object _lockObjCap = new object();
        /// <summary>
        /// Assigned "Market Picture ( Best Five ) - " in Load just before DisplayMdepth is called.
        /// </summary>
        public string _formName = string.Empty;
        private string T_DfcScipcode = string.Empty;
        string _currentSymbol = string.Empty;
        //End - veriable

        ToolTip ToolTipOnChart = new ToolTip();
        List<BarData> listData = new List<BarData>();
        #endregion Private Member Decleration
        #region ControlRegion
        private System.ComponentModel.IContainer components;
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
        private Label lblDayHighLow;
        private Panel panel7;
        private Panel panel9;
        private Panel panel12;
        private TableLayoutPanel tableLayoutPanel1;
        private EltaDor.CustomControls.VirtualGrid grdBidOfferInfo;
        private Panel panel11;
        private Label lblLastUpdateTimeValue;
        private Label lblTotalSellQuantity;
        private Label lblTotalBuyQuantity;
        private Label label8;
        private Label lblVolInLot;
        private Label lblVolInLotValue;
        private Label lblFarMonth;
        private Label label7;
        private Label label4;
        private Label lblFarMonthValue;
        private Label lblLastUpdateTime;
        private Label lblNearMonthValue;
        private Label lbl52WH;
        private Label lblNearMonth;
        private Label label3;
        private Label lbl52WLvalue;
        private Label lblATP;
        private Label lbl52WHValue;
        private Label lbl52WL;
        private Label lblATPValue;
        private Panel panel8;
        private Label lblTodayCloseValue;
        private Panel panel2;
        private Label label6;
        private Label lblPendingSellQty;
        private Label label2;
        private Label lblPendingBuyQty;
        private Label lblQty;
        private Label lblQtyValue;
        private Label lblM2M;
        private Label lblM2MValue;
        private Label lblMTMPos;
        private Label lblMTMPosValue;
        private Label lblGainOrLoss;
        private Label lblGainLossValue;
        private Label lblValue;
        private Label lblValueData;
        private Label lblBplValue;
        private Label label1;
        private Panel panelChart;
        private global::System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Label lblBPLChart;
        private Label lblBPLValueChart;
        private Label lblNetChart;
        private Label lblNetValueChart;
        private Label lblLTQ;
        private PictureBox picTrendIndicator;
        private Label lblChange;
        private Label lblChangeValue;
        private Label lblCloseValue;
        private Label lblLowValue;
        private Label label5;
        private Label lblDPRValue;
        private Label lblPercent;
        private Label lblHighValue;
        private Label lblOpenValue;
        private Label lblValueInLacs;
        private Label lblPercentValue;
        private Label lblVol;
        private Label lblLTT;
        private Label lblLTTValue;
        private Label lblValueInLacsData;
        private Label lblVolValue;
        private Label lblLTQValue;
        private Label lblClose;
        private Label lblLow;
        private Label lblOpen;
        private Label lblHigh;
        private Panel panel1;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.GroupBox grpMarketType;
        private System.Windows.Forms.RadioButton rdbContinuous;
        private System.Windows.Forms.RadioButton rdbSpecialPreOpen;
        private System.Windows.Forms.RadioButton rdbOddLot;
        private System.Windows.Forms.RadioButton rdbPreOpen;
        private System.Windows.Forms.GroupBox grpProductType;
        private System.Windows.Forms.DateTimePicker dtpOrderDateOrDay;
        private System.Windows.Forms.Label lblOrderDateOrDay;
        private System.Windows.Forms.Panel pnlBuySell;
        private System.Windows.Forms.RadioButton rdbSell;
        private System.Windows.Forms.RadioButton rdbBuy;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.TextBox txtTotalQty;
        private System.Windows.Forms.Label lblMarket;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Button btnMarginReq;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.Label lblPriceFactor;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblMinQty;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.ComboBox cboValidity;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblDisQty;
        private System.Windows.Forms.TextBox txtDisQty;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtUserRemarks;
        private System.Windows.Forms.Label lblUserRemarks;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.TextBox txtPAN;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboProCli;
        #endregion ControlRegion
        #endregion Private Member Decleration

        #region Properties

        private bool IsLoadIngFromWorkSpace
        {
            get { return _isLoadIngFromWorkSpace; }
            set { _isLoadIngFromWorkSpace = value; }
        }

        /// <summary>
        /// Assigning this property also calls ToggleBetweenOrders, which resets the caption to
        /// "Order Entry", so any later caption change must come after the assignment.
        /// </summary>
        private EltaDorUtil.Enums.OrderEntryType OrderEntryType
        {
            get { return _orderEntryType; }
            set
            {
                _orderEntryType = value;
                ToggleBetweenOrders(_orderEntryType);
            }
        }

        #endregion Properties

        #region Contructor
        /// <summary>
        /// Initialize a new instance of <see cref="NEPSEOrderEntry"/> form with default values.
        /// </summary>
        public NEPSEOrderEntry()
            : this(EltaDorUtil.Enums.BuyOrSellType.BUY, EltaDorUtil.Enums.OrderEntryType.NEPSE,
                   EltaDorUtilAction.NEW, null, null)
        {
        }

        /// <summary>
        /// Initialize a new insatnce of <see cref="NEPSEOrderEntry"/> form.
        /// </summary>
        /// <param name="buyOrSell"></param>
        /// <param name="action"></param>
        public NEPSEOrderEntry(EltaDorUtil.Enums.BuyOrSellType buyOrSell, EltaDorUtil.Enums.OrderEntryType orderEntryType,
                              EltaDorUtilAction action, object data, string sender)
        {
            // Must run first: the OrderEntryType setter touches btnSubmit, and the CONFIRM branch
            // writes dtpOrderDateOrDay.
            InitializeComponent();
            IsLabelOn = true;

            // The assignment goes through the property, so the title becomes "Order Entry" and
            // btnSubmit becomes the AcceptButton here; the MODIFY caption below is applied
            // afterwards and therefore survives.
            OrderEntryType = orderEntryType;
            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;
            _sender = sender;
            // The order entry type name is the customization key; customizeToolStripMenuItem_Click
            // passes the same key to OpenCustomizeDialog.
            formCustomize(_orderEntryType.ToString(), false);

            // CONFIRM and MODIFY both cast data to TradingObject[] and read element 0, so for
            // these actions data must hold at least one TradingObject; under CONFIRM a failed read
            // or date conversion is swallowed and leaves the defaults. The order id is read
            // first, so a bad date does not lose it.
            if (action.ToString().Equals("CONFIRM"))
            {
                try
                {
                    if (EltaDor.Framework.Controllers.PreferencesController.IsMarginReq)
                    {
                        _orderid = Convert.ToString(((TradingObject[])data)[0].GetValue(Order_NTIDs.T_NestOrderNo).ToString());
                    }
                    // Only a "VTD" activity type copies the order's expiry date into the date
                    // picker; any other type keeps the picker's default value.
                    if (((TradingObject[])data)[0].GetValue(Order_NTIDs.T_ActivityType).ToString().Equals("VTD"))
                    {
                        dtpOrderDateOrDay.Value = Convert.ToDateTime(((TradingObject[])data)[0].GetValue(Order_AppIDs.ApplicationID_OrderExpiryDate).ToString());
                    }
                }
                catch
                {
                }
            }
            //Modify order caption for delivery orders.
            if (action.ToString().Equals(Commands.MODIFY.ToString()))
                if (((TradingObject[])data)[0].GetValue(Order_NTIDs.T_CPCode).ToString().Equals("DELIVERY"))
                    this.Text = "MODIFY PRODUCT ORDER (" + buyOrSell.ToString() + ")";

            // Called last, once the side, action, data and sender fields are all set.
            InitialiseView();
        }
        #endregion Contructor


        #region Load Event
        /// <summary>
        /// Load the Order Entry Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            // For one executing-assembly version prefix or one configured member id, margin
            // requirement is switched off on the static preference, so every later reader sees
            // false. The margin button is hidden and Submit and Clear take its tab positions.
            // Failures are swallowed.
            try
            {
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300") || EltaDorUtil.ConfigurationService.GetMemberId().Equals(EltaDorUtil.ConfigurationService.Company_SCSI))
                {
                    EltaDor.Framework.Controllers.PreferencesController.IsMarginReq = false;
                    btnMarginReq.Visible = false;
                    btnSubmit.TabIndex = 24;
                    btnClear.TabIndex = 25;
                }
            }
            catch
            { }


            // Order matters: the margin-required preference shows the button and margin analysis
            // then hides it, so analysis wins when both are on; later checks in Load can hide it
            // again.
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
            }
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
            {
                btnMarginReq.Visible = false;
            }
            // IntializeView runs only for forms not restored from a workspace, whereas binding and
            // key-handler registration run in both cases; each registration call adds another set
            // of handlers, so it belongs here once per load.
            if (IsLoadIngFromWorkSpace == false)
            {
                IntializeView(_action, _buyOrSell, _data);
            }
            OrderControlBinding();
            RegisterTextBoxKeyPress();

            //If any information about instrument is coming from Workspace then Tab should be on the text box need to fill remaining values.
            if (_data != null)
            {
                // Focus rules from the incoming order: a product type with no scrip code focuses
                // the symbol box, and a non-empty minimum quantity focuses the quantity box, which
                // wins because it runs later. These Data entries are cast to string and compared,
                // so they must be non-null strings.
                if (!((string)((TradingObject[])_data)[0].Data[Order_NTIDs.T_ProductType]).Equals("") && ((string)((TradingObject[])_data)[0].Data[Order_NTIDs.T_ScripCode]).Equals(""))
                {
                    txtSymbol.Focus();
                }
                if (!((string)((TradingObject[])_data)[0].Data[Order_NTIDs.T_MinimumQty]).Equals(""))
                {
                    txtTotalQty.Focus();
                    txtTotalQty.Select();
                }

                // Arbitrage dealers are locked to "CLI" with the dealer's own client code, and
                // both fields are disabled so the values cannot be edited.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.IsArbitrage)
                {
                    cboProCli.Enabled = false;
                    txtClient.Enabled = false;
                    cboProCli.Text = "CLI";
                    txtClient.Text = EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode;
                }
                // SelectTotalQty applies the focus rule again according to whether T_TotalQty
                // holds a string or an integer.
                SelectTotalQty();
                //Hiding Margin Button if Order is a modify order available at Workspace. 
                if (((string)((TradingObject[])_data)[0].Data[Order_AppIDs.T_CSetN]).Equals("MODIFYTRADE"))
                    btnMarginReq.Visible = false;

            }
            //BUY SELL captions of button if IsCtrlCaptionRequired is false.
            if (btnSubmit.Visible && _buyOrSell == BuyOrSellType.BUY)
            {
                // Caption follows the order side; BuySellCaption keeps it so Leave and KeyDown can
                // restore it after "Ctrl".
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";
            }
            if (btnSubmit.Visible && _buyOrSell == BuyOrSellType.SELL)
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";
            }

            // The status label starts in black showing the view's order type text, such as
            // "Square-Off Order", which the check near the end of Load compares against.
            IsStatusBarEnable = true;
            IsLabelOn = true;
            // A shared static flag, so opening this form clears the spread setting for any other
            // reader of CommonUtility.
            CommonUtility.isSpread = false;
            toolStripOrderStatusLabel.ForeColor = Color.Black;
            toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(Order_AppIDs.ApplicationID_OrderType).ToString();

            //Close Form on Esc Key press.
            txtSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(txtSymbol_PreviewKeyDown);

            //Auto Suggest for Client and Symbol
            if (EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOn)
            {
                // Client suggestions need smart search on, the client-suggestion stop preference
                // off, and a static sender form that is set and is not "DPH".
                if (!EltaDor.Framework.Controllers.PreferencesController.IsStopAutoSuggestionForClientSearch
                    && EltaDor.Framework.Trading.TradingObject._senderform != null
                    && !EltaDor.Framework.Trading.TradingObject._senderform.ToString().Equals("DPH"))
                {
                    LoadAutoCompleteForClient();
                }

                // This line reads _data[0] only when _data is non-null, as in the check used above.
                if (_data != null && ((TradingObject[])_data)[0].GetValue(Order_AppIDs.ApplicationID_OrderType).ToString().Equals("New Order")
                    && _action.Equals(EltaDorUtil.Enums.Action.NEW))
                {
                    // Symbol suggestions are added only for new orders whose order type reads "New
                    // Order", filtered by the trimmed instrument text.
                    _orderEntryView.SetAutoCompleteForSymbol(Order_NTIDs.T_DfcScipcode, "NEPSE", cboInstrument.Text.Trim());
                }
            }

            //Get margin.
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
            {
                // Margin analysis runs when the configured trading source equals "7", or when the
                // dealer's client type is "A" and an active client is set.
                if (EltaDorUtil.ConfigurationService.getTradingSource().Equals("7")
                    || (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")
                    && !string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    CallMarginAnalysis();
                }
            }

            // Square-off and product-conversion orders never show the margin button, whatever the
            // preferences set earlier.
            if ((toolStripOrderStatusLabel.Text.Equals("Square-Off Order")) ||
                 (toolStripOrderStatusLabel.Text.Equals("Product Conversion")))
            {
                btnMarginReq.Visible = false;
            }

            // Market depth is shown at load only when the symbol box is already filled, for
            // example by a workspace entry or a preselected order.
            _formName = "Market Picture ( Best Five ) - ";
            if (!string.IsNullOrEmpty(txtSymbol.Text))
                DisplayMdepth();
        }
        //Close Form on Esc Key press.
        void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // With the symbol box focused, Escape closes the form, whereas OrderEntry_KeyDown only
            // hides it and clears the symbol.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        //Auto Suggest for Client
        private void LoadAutoCompleteForClient()
        {
            try
            {
                // Cleared first so that, when no preloaded list exists, no earlier suggestions
                // remain on the box.
                txtClient.AutoCompleteCustomSource = null;

                // The shared preloaded client list is looked up under "CLIENTALL"; when the key is
                // missing or the value is null, the box keeps its current auto-complete mode and
                // gets no custom source.
                string key = "CLIENTALL";
                AutoCompleteStringCollection _clientList = null;
                if (EltaDorUtil.ConfigurationService.preLoadedClientList.ContainsKey(key))
                    _clientList = (AutoCompleteStringCollection)EltaDorUtil.ConfigurationService.preLoadedClientList[key];

                if (_clientList != null)
                {
                    txtClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtClient.AutoCompleteCustomSource = _clientList;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the form's message prefix and not rethrown, so the form
                // still opens without suggestions.
                ErrorLogger.HandleError(_strMessageString + ".LoadAutoCompleteForClient() ", ex, "1");
            }
        }

        #endregion 

        #region Button Click Event

        /// <summary>
        /// Fetches the response text for a URL through DataURL using the application's proxy
        /// credentials; any exception yields an empty string, so a failed fetch looks the same to a
        /// caller as an empty response.
        /// </summary>
        private string ReadDataURL(string URL)
        {
            try
            {
                DataURL _dataURL = new DataURL(URL, null,
                    EltaDor.Framework.EltaDorApplication.ProxyCredientials);

                string strResponseData = _dataURL.ExecuteUrl(false);
                return strResponseData;
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Clciking on submit button Order Bynow get executed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Guest logins are stopped with a message before any focus change, rule check or
                // submission.
                if (EltaDorUtil.ConfigurationService.isGuestLogin)
                {
                    CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                    return;
                }

                bool ctrlcaptionflag = true;
                string exchangeType = string.Empty;

                if (exchangeType.Equals(ExchangeList.NSECM.ToString()))
                {
                    ctrlcaptionflag = EltaDor.Framework.Controllers.PreferencesController.IsCtrlCaptionRequired_ForNSEEQ;
                }
                else if (exchangeType.Equals(ExchangeList.BSECM.ToString()))
                {
                    ctrlcaptionflag = EltaDor.Framework.Controllers.PreferencesController.IsCtrlCaptionRequired_ForBSEEQ;
                }

                // Two-step path, traced: on the first click the caption is "BUY", so focus moves
                // to the button and the rules run; on success the caption becomes "Ctrl". A second
                // click, or the Ctrl key through SubmitButton_KeyDown, then finds "Ctrl" and calls
                // SubMitOrder without running the rules again. When openClientMap returns false,
                // the click stops before validation.
                if (ctrlcaptionflag)
                {
                    //Condition to ckeck if Ctrl text on button is present or not to process submit button. 
                    if (((Button)sender).Text == "Ctrl")
                    {
                        SubMitOrder();
                    }
                    else
                    {
                        // The client map is checked only when the click comes while the client box
                        // still has focus; otherwise the button simply takes focus.
                        if (txtClient.Focused)
                        {
                            //Code to check if client is open or not.
                            if (openClientMap(sender, e, ctrlcaptionflag)) { ((Button)sender).Focus(); }
                            else { return; }

                        }
                        else ((Button)sender).Focus();

                        //Code to check if submit button has focus and if button have ctrl text then  do not call submit order function.
                        if (_orderEntryView.RunRulesSuccessFully())
                        {
                            ((Button)sender).Text = "Ctrl";
                        }
                    }
                }
                else
                {
                    //Code to check if client is open or not.
                    if (txtClient.Focused)
                    {
                        //Code to check if submit button has focus, if submit button does't have focus, assigns focus to submit button
                        if (openClientMap(sender, e, ctrlcaptionflag)) { ((Button)sender).Focus(); }
                        else { return; }
                    }
                    else ((Button)sender).Focus();

                    // Single-step path: focus moves to the next control, and the order is
                    // submitted right away if the view's rules pass.
                    this.Select(true, true);
                    if (_orderEntryView.RunRulesSuccessFully())
                    {
                        SubMitOrder();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and stack trace, and the form stays
                // open.
                ErrorLogger.Errorlog("SubmitButton_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }

        //On Ctrl key Down, Submit get called.
        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Ctrl while the button shows "Ctrl" does the same as the second click of the
            // two-step submit.
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey && ((Button)sender).Text == "Ctrl")
            {
                SubmitButton_Click(sender, new EventArgs());
            }
        }

        //Reset the button Caption on Leave
        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // Leaving the button cancels a pending "Ctrl" confirmation: the caption goes back to
            // "Submit", then to BuySellCaption when the button is visible and a side caption is
            // known.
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
                // The status label returns to black with the order type text, replacing any
                // message shown during confirmation.
                toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(Order_AppIDs.ApplicationID_OrderType).ToString();
            }
        }

        /// <summary>
        /// On clicking on clear button all the values set to default.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Resetting the fields to their defaults is left entirely to the view.
            _orderEntryView.Clear();
        }

        #endregion TotalQty KeyEvent

        #region Context Menu

        private void cxtMenuOrder_Opening(object sender, CancelEventArgs e)
        {
            // Syncs the check marks with the current state before the menu shows: both title-bar
            // items follow TitleBar, the status item follows IsStatusBarEnable, and the label-on
            // item follows AboveAll.
            this.Focus();
            if (TitleBar == true)
            {
                titleBarToolStripMenuItem2.Checked = true;
                titleBarToolStripMenuItem1.Checked = true;
            }
            else
            {
                titleBarToolStripMenuItem2.Checked = false;
                titleBarToolStripMenuItem1.Checked = false;
            }
            if (IsStatusBarEnable == true)
            {
                statusBarToolStripMenuItem.Checked = true;
            }
            else
            {
                statusBarToolStripMenuItem.Checked = false;
            }
            if (AboveAll == true)
            {
                labelOnToolStripMenuItem.Checked = true;
            }
            else
            {
                labelOnToolStripMenuItem.Checked = false;
            }

            // A "[OutSide]" prefix on the caption marks a detached form, and the menu item text
            // offers the opposite action.
            if (this.Text.ToString().StartsWith("[OutSide]") == true)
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
                // Attaching reparents the form under the main MDI form unless it is in
                // always-on-top mode, in which case only the main form's TopMost is cleared. Then
                // the first "[OutSide]" is stripped; the brackets are escaped so they match
                // literally, for example "[OutSide] Order Entry" becomes "Order Entry".
                if (OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
                {
                    if (AboveAll == false)
                        this.MdiParent = MainFormController._mainForm;
                    else
                        MainFormController._mainForm.TopMost = false;
                    if (this.Text.ToString().StartsWith("[OutSide]") == true)
                    {
                        Regex isEmail = new Regex(Regex.Escape("[OutSide]"));
                        this.Text = isEmail.Replace(this.Text, "", 1).Trim();
                        OutInsideOrderForm.Text = "Detach Order Form Outside";
                    }
                }
                else if (OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
                {
                    // Detaching removes the MDI parent, adds the prefix only when it is absent so
                    // repeated detaches do not stack it, and keeps the form on top in
                    // always-on-top mode; any failure here is swallowed.
                    this.MdiParent = null;
                    if (this.Text.ToString().StartsWith("[OutSide]") == false)
                    {
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                    OutInsideOrderForm.Text = "Attach Order Form Inside";
                    if (AboveAll == true)
                        this.TopMost = true;

                }

            }
            catch
            {
            }
        }
        #endregion Context Menu

        #region Frm Evts

        private void whatIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lets exactly one following whatisthistip popup through; see whatisthistip_Popup.
            _isToolTipClicked = true;
            try
            {
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError(_strMessageString + ".whatIsToolStripMenuItem_Click", Ex, "1");
            }
        }

        /// <summary>
        /// This menu path moves focus and calls SubMitOrder directly; RunRulesSuccessFully and the
        /// "Ctrl" step are not called here.
        /// </summary>
        private void submitOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Select(true, true);
            SubMitOrder();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same customization key that the constructor passed to formCustomize.
            CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        /// <summary>
        /// Flips the status bar and keeps the label's visibility and the menu check mark in step
        /// with IsStatusBarEnable.
        /// </summary>
        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsStatusBarEnable == true)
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
        /// Turning always-on-top on hides the form, removes it from the MDI parent and shows it
        /// again owned by the main form. Turning it off closes this form and asks
        /// MainFormController to open a new one through the buy or sell menu command that matches
        /// _buyOrSell.
        /// </summary>
        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AboveAll == false)
            {
                AboveAll = true;
                labelOnToolStripMenuItem.Checked = true;
                this.Visible = false;
                ShowInTaskbar = false;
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
                if (_buyOrSell.ToString().ToUpper().Equals("BUY"))
                    EltaDor.Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                else
                    EltaDor.Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
            }
        }

        /// <summary>
        /// The title bar is shown by switching the border between None and FixedSingle, with
        /// TitleBar and the check mark kept in step.
        /// </summary>
        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (TitleBar == true)
            {

                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                titleBarToolStripMenuItem1.Checked = false;
                TitleBar = false;

            }
            else
            {
                TitleBar = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                titleBarToolStripMenuItem1.Checked = true;
            }
        }

        /// <summary>
        /// Cancels every popup of whatisthistip unless the flag is set; an allowed popup clears the
        /// flag, so the next one is cancelled again.
        /// </summary>
        void whatisthistip_Popup(object sender, PopupEventArgs e)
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

        /// <summary>
        /// Keypad + opens a buy form and keypad - opens a sell form, except under MODIFY. For a
        /// SPREAD order with the price box focused, minus sets the shared isAllowNegative flag
        /// instead, so it can be typed as a sign. Escape sets the shared close flag, hides the form
        /// and clears the symbol.
        /// </summary>
        private void OrderEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add)
            {
                if (_action.Equals(EltaDorUtilAction.MODIFY) == false)
                {
                    EltaDor.Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Subtract)
            {
                if (_action.Equals(EltaDorUtilAction.MODIFY) == false)
                {
                    if (_orderEntryView.GetValue(Order_NTIDs.T_BuySell).ToString().Equals("SPREAD") && txtPrice.Focused)
                    {
                        CommonUtility.isAllowNegative = true;
                    }
                    else
                        CommonUtility.isAllowNegative = false;

                    if (!CommonUtility.isAllowNegative)
                    {
                        EltaDor.Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                        e.SuppressKeyPress = true;
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                EltaDorUtil.ConfigurationService.isCloseForm = true;
                this.Visible = false;
                txtSymbol.Text = "";
            }

            //Reset the button caption
            if (!btnSubmit.Text.Equals("Ctrl") && btnSubmit.Visible && _buyOrSell == BuyOrSellType.BUY)
            {
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";
            }
            if (!btnSubmit.Text.Equals("Ctrl") && btnSubmit.Visible && _buyOrSell == BuyOrSellType.SELL)
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";
            }
        }

        /// <summary>
        /// Errors while disposing the view are swallowed; the finally block still closes the market
        /// picture and best buy/sell views, clears every series' points and then removes the
        /// series.
        /// </summary>
        private void OrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_orderEntryView != null)
                {
                    this._orderEntryView.Dispose();
                }
            }
            catch 
            { }
            finally
            {
                _marketPictureView.CloseView();
                _bestBuySell.CloseView();

                foreach (var item in chart1.Series)
                {
                    item.Points.Clear();
                }
                chart1.Series.Clear();
            }
        }

        #endregion Frm Evts


        #region Non-Event Methods
        private void cboDerOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        
        #endregion Non-Event Methods

        /// <summary>
        /// Leaving the combo with no selection selects its last item; with an empty list this sets
        /// -1 again, and any exception is swallowed.
        /// </summary>
        private void cboCpBroker_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((ComboBox)sender).SelectedIndex.Equals(-1))
                {
                    ((ComboBox)sender).SelectedIndex = ((ComboBox)sender).Items.Count - 1;
                }
            }
            catch { }
        }

        /// <summary>
        /// String and integer T_TotalQty values follow the same rule: an empty minimum quantity
        /// focuses the symbol box, otherwise the quantity text is selected. Any other type leaves
        /// focus unchanged, and an exception focuses and selects the quantity box.
        /// </summary>
        void SelectTotalQty()
        {
            try
            {
                if (CommonUtility.CheckType(((TradingObject[])_data)[0].Data[Order_NTIDs.T_TotalQty]).Equals("String"))
                {
                    if (String.IsNullOrEmpty(((TradingObject[])_data)[0].Data[Order_NTIDs.T_MinimumQty].ToString()))
                    {
                        this.ActiveControl = txtSymbol; txtSymbol.Focus();
                    }
                    else
                    {
                        this.ActiveControl = txtTotalQty; txtTotalQty.SelectAll();
                    }
                }
                else if (CommonUtility.CheckType(((TradingObject[])_data)[0].Data[Order_NTIDs.T_TotalQty]).Equals("Integer"))
                {
                    if (String.IsNullOrEmpty(((TradingObject[])_data)[0].Data[Order_NTIDs.T_MinimumQty].ToString()))
                    {
                        this.ActiveControl = txtSymbol; txtSymbol.Focus();
                    }
                    else
                    {
                        this.ActiveControl = txtTotalQty; txtTotalQty.SelectAll();
                    }
                }
            }
            catch { txtTotalQty.Focus(); txtTotalQty.SelectAll(); }
        }

        /// <summary>
        /// The form caption becomes "Order Entry" and btnSubmit becomes the AcceptButton, so Enter
        /// anywhere on the form raises SubmitButton_Click.
        /// </summary>
        private void ToggleBetweenOrders(EltaDorUtil.Enums.OrderEntryType ordertype)
        {
            this.Text = "Order Entry";
            this.AcceptButton = btnSubmit;
        }

        /// <summary>
        /// Character filtering comes from CommonUtility's shared KeyPress handlers, and KeyDown
        /// handling for price and quantities comes from _orderEntryView, which must already be set.
        /// Each call adds handlers, so calling it twice would run each one twice per key.
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {//Code for PriceTextBox_KeyPress,loat QunatityTextBox_KeyPress loat PriceTextBox_KeyPress
            txtTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtDisQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

            txtPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtDisQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown); 
            txtTotalQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
        }
        //EndCode for PriceTextBox_KeyPress,loat QunatityTextBox_KeyPress loat PriceTextBox_KeyPress
    }
}
