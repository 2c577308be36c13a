/*
 * Builds and submits orders of up to three legs, each with its own exchange, instrument, expiry,
 * strike, option type, buy or sell side, quantity, price, trigger price, validity and trading
 * account. The constructors only record where the form was opened from: the caller's form name, a
 * view name, exchange codes, a quantity or a net-position table. The Load handler then binds the
 * lists, picks the leg count and captions from that context and from preferences, creates the
 * DataEntryView, fills the client code and remarks, and hands off to one Show… routine.
 * Combined-depth paths keep two ten-row tables, where rows 0–4 hold the first exchange's depth and
 * rows 5–9 the second's. InitializeCMDDataTable must build those rows before GetHistoryPacket
 * downloads a feed packet and setAllFieldValue writes into them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using static EltaDor.Framework.EltaDorApplication;
using System.Speech.Synthesis;
using System.Speech.Synthesis.TtsEngine;
using System.Security.Cryptography;
using EltaDor.Framework.Views;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Orders
{
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {
        private string strMessageString = "Forms.Orders.MultiLegOrderEntry";
        /// <summary>
        /// Chains to the two-argument constructor with the SuperClose command name and null data,
        /// so this form gets the same setup as that overload.
        /// </summary>
        public MultiLegOrderEntry()
            : this(Commands.SuperClose.ToString(), null)
        { }

        #region "Private Variables"

        #region "Validity Index Change"
        /// <summary>
        /// Index-change and toolbar-cleared flags, one set per leg; the digit suffix is the leg
        /// number, matching the controls such as cboExpiryDate1 and cboStrikePrice1.
        /// </summary>
        bool _expiryDateIndexChange1, _strikePriceIndexChange1, _optionTypeIndexChange1, _isToolBarCleared1;
        bool _expiryDateIndexChange2, _strikePriceIndexChange2, _optionTypeIndexChange2, _isToolBarCleared2;
        bool _expiryDateIndexChange3, _strikePriceIndexChange3, _optionTypeIndexChange3, _isToolBarCleared3;
        /// <summary>
        /// Contains Leg 1 value of Dataview hashtable
        /// </summary>
        private Hashtable _hashTableDate1 = new Hashtable();

        /// <summary>
        /// Selected script code into order ticket for Instrument
        /// </summary>
        private string _currentCode1 = string.Empty;

        /// <summary>
        /// Assign script symbol for combo leg1
        /// </summary>
        private string _currentSymbol1 = string.Empty;

        /// <summary>
        /// Assign script series for combo leg1
        /// </summary>
        private string _CurrentSeries1 = string.Empty;

        /// <summary>
        /// Assign script Strike Price for combo leg1
        /// </summary>
        private string _CurrentStrikePrice1 = string.Empty;

        private string _currentInstrumentName1 = string.Empty;
        #endregion "Validity Index Change"

        #region "Order"
        /// <summary>
        /// Order data entry view
        /// </summary>
        private DataEntryView _OrderDataEntryView;
        #endregion "Order"

        #region "Predefined Variables for Leg1"
        /// <summary>
        /// Assign T_ExpiryDate for combo leg1
        /// </summary>
        private string T_ExpiryDate1 = string.Empty;

        /// <summary>
        /// Assign T_StrikePrice for combo leg1
        /// </summary>
        private string T_StrikePrice1 = string.Empty;

        /// <summary>
        /// Assign T_OptionType for combo leg1
        /// </summary>
        private string T_OptionType1 = string.Empty;

        /// <summary>
        /// Assigns DFCS script code for combo leg1
        /// </summary>
        private string T_DfcScipcode1 = string.Empty;

        /// <summary>
        /// Assign T_InstrumentName for combo leg1
        /// </summary>
        private string T_InstrumentName1 = string.Empty;

        /// <summary>
        /// Assign T_InstrumentType script code for combo leg1
        /// </summary>
        private string T_InstrumentType1 = string.Empty;

        /// <summary>
        /// Assign LotSize for combo Leg1
        /// </summary>
        private int T_LotSize1 = 1;

        /// <summary>
        /// Assign Tick Size for price for combo leg1
        /// </summary>
        private double T_priceTickSize1 = 1;
        #endregion "Predefined Variables for Leg1"

        #region "Validity Index for Leg2"
        /// <summary>
        /// Contains Leg 2 value of Dataview hashtable
        /// </summary>
        private Hashtable _hashTableDate2 = new Hashtable();

        /// <summary>
        /// Selected script code into order ticket for Instrument
        /// </summary>
        private string _currentCode2 = string.Empty;

        /// <summary>
        /// Assign script symbol for combo leg2
        /// </summary>
        private string _currentSymbol2 = string.Empty;

        /// <summary>
        /// Assign script series for combo leg2
        /// </summary>
        private string _CurrentSeries2 = string.Empty;

        /// <summary>
        /// Assign script Strike Price for combo leg2
        /// </summary>
        private string _CurrentStrikePrice2 = string.Empty;

        private string _currentInstrumentName2 = string.Empty;
        #endregion "Validity Index for Leg2"

        #region "Predefined Variables for Leg2"
        /// <summary>
        /// Assign T_ExpiryDate for combo leg2
        /// </summary>
        private string T_ExpiryDate2 = string.Empty;
        /// <summary>
        /// Assign T_StrikePrice for combo leg2
        /// </summary>
        private string T_StrikePrice2 = string.Empty;
        /// <summary>
        /// Assign T_OptionType for combo leg2
        /// </summary>
        private string T_OptionType2 = string.Empty;
        /// <summary>
        /// Assigns DFCS script code for combo leg2
        /// </summary>
        private string T_DfcScipcode2 = string.Empty;
        /// <summary>
        /// Assign T_InstrumentName for combo leg2
        /// </summary>
        private string T_InstrumentName2 = string.Empty;
        /// <summary>
        /// Assign T_InstrumentType script code for combo leg2
        /// </summary>
        private string T_InstrumentType2 = string.Empty;
        /// <summary>
        /// Assign LotSize for combo Leg2
        /// </summary>
        private int T_LotSize2 = 1;

        /// <summary>
        /// Assign Tick Size for price for combo leg2
        /// </summary>
        private double T_priceTickSize2 = 1;
        #endregion "Predefined Variables for Leg2"

        #region "Validity Index for Leg3"
        /// <summary>
        /// Contains Leg 3 value of Dataview hashtable
        /// </summary>
        private Hashtable _hashTableDate3 = new Hashtable();

        /// <summary>
        /// Selected script code into order ticket for Instrument
        /// </summary>
        private string _currentCode3 = string.Empty;

        /// <summary>
        /// Assign script symbol for combo leg3
        /// </summary>
        private string _currentSymbol3 = string.Empty;

        /// <summary>
        /// Assign script series for combo leg3
        /// </summary>
        private string _CurrentSeries3 = string.Empty;

        /// <summary>
        /// Assign script Strike Price for combo leg3
        /// </summary>
        private string _CurrentStrikePrice3 = string.Empty;

        private string _currentInstrumentName3 = string.Empty;
        #endregion "Validity Index for Leg3"

        #region "Predefined Variables for Leg3"
        /// <summary>
        /// Assign T_ExpiryDate for combo leg3
        /// </summary>
        private string T_ExpiryDate3 = string.Empty;
        /// <summary>
        /// Assign T_StrikePrice for combo leg3
        /// </summary>
        private string T_StrikePrice3 = string.Empty;
        /// <summary>
        /// Assign T_OptionType for combo leg3
        /// </summary>
        private string T_OptionType3 = string.Empty;
        /// <summary>
        /// Assigns DFCS script code for combo leg3
        /// </summary>
        private string T_DfcScipcode3 = string.Empty;
        /// <summary>
        /// Assign T_InstrumentName for combo leg3
        /// </summary>
        private string T_InstrumentName3 = string.Empty;
        /// <summary>
        /// Assign T_InstrumentType script code for combo leg3
        /// </summary>
        private string T_InstrumentType3 = string.Empty;
        /// <summary>
        /// Assign LotSize for combo Leg3
        /// </summary>
        private int T_LotSize3 = 1;

        /// <summary>
        /// Assign Tick Size for price for combo leg3
        /// </summary>
        private double T_priceTickSize3 = 1;
        #endregion "Predefined Variables for Leg3"

        /// <summary>
        /// _action, _buyOrSell and _data are handed unchanged to the DataEntryView created in Load.
        /// In this file only the three-string constructor sets _buyOrSell.
        /// </summary>
        private EltaDor.Utility.Enums.Action _action;
        private EltaDor.Utility.Enums.BuyOrSellType _buyOrSell;
        private readonly object _data;
        private Dictionary<string, string> _tradingAccountAndDeliveryFlagDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Quantity supplied by the opening screen; the constructors that take it also copy it into
        /// txtGrabQty.
        /// </summary>
        private int _availableQty;
        private string M_ClientType = "";
        private Color BlueColor = Color.DarkBlue;
        private Color RedColor = Color.FromArgb(192, 0, 0);
        /// <summary>
        /// Name of the opening context. Load compares it exactly to "OPENFROMBROADCASTMSG",
        /// "NETPOSITIONINTEGRATEDFORM", "CombinedMarketDepth" and "DPHoldingReport". When it stays
        /// empty, Load falls through to its default branches.
        /// </summary>
        private string ActiveForm = string.Empty;

        /// <summary>
        /// View name compared with "COMBINEDBESTSELL" and "COMBINEDBESTBUY" in a constructor, and
        /// with "COMBINEDANYORDER" in Load. The three-string constructor stores its window argument
        /// here rather than in ActiveForm.
        /// </summary>
        private string _viewName = string.Empty;

        /// <summary>
        /// Client code given by the DP holding path; Load writes it into txtClientCode after the
        /// dealer defaults, so it takes precedence.
        /// </summary>
        private string _clientCode = string.Empty;

        /// <summary>
        /// Instrument codes for the first and second exchange; GetHistoryPacket uses them as feed
        /// keys after a per-exchange prefix.
        /// </summary>
        private string _Exch1Code = string.Empty;
        private string _Exch2Code = string.Empty;

        /// <summary>
        /// Ten-row depth tables. Rows 0–4 belong to the first exchange passed to
        /// InitializeCMDDataTable and rows 5–9 to the second; setAllFieldValue relies on this
        /// layout.
        /// </summary>
        public DataTable BestBuyTable = new DataTable();
        public DataTable BestSellTable = new DataTable();

        private string Ex1Price = string.Empty;
        private string Ex2Price = string.Empty;

        private int Ex1Qty = 0;
        private int Ex2Qty = 0;

        /// <summary>
        /// Row index copied once from VirtualGridDataView's static combined-depth row index when
        /// the form is constructed; later changes to that static value are not seen.
        /// </summary>
        private int rowIndex;

        /// <summary>
        /// Set after the first InitializeCMDDataTable call has added the columns. Later calls only
        /// rebuild rows, because adding a column name a DataTable already has throws.
        /// </summary>
        private bool _isInitializedCMD;

        private string Ex1 = string.Empty;
        private string Ex2 = string.Empty;
        private int ExchangeLeg = 0;
        /// <summary>
        /// Starts as an empty table rather than null, so Load's Rows.Count checks simply skip it.
        /// The net-position constructor replaces it with rows carrying Remarks, ClientCode,
        /// OpenQty, Exchange, Token and OpenPosition.
        /// </summary>
        private DataTable dtNetposition = new DataTable();
        /// <summary>
        /// Set by Load when the active MDI child's name contains "MarketWatch"; together with the
        /// Smart Sauda preference it decides the default remarks text.
        /// </summary>
        bool fromMarketWatch = false;
        ArrayList tradingList = new ArrayList();

        private KeyPressEventHandler kp1;
        private KeyPressEventHandler kp2;
        private KeyPressEventHandler kp3;

        #endregion "Private Variables"

        #region "Controls"
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ContextMenuStrip cxtBulkOrders;
        private System.Windows.Forms.ToolTip toolTipWhatisThis;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUserRemarks;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblProcessMsg;
        private System.Windows.Forms.ComboBox cboLeg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlLeg1;
        private System.Windows.Forms.ComboBox cboInstrumentName1;
        private System.Windows.Forms.TextBox txtPrice1;
        private System.Windows.Forms.TextBox txtTotalQty1;
        private System.Windows.Forms.ComboBox cboStrikePrice1;
        private System.Windows.Forms.TextBox txtSeries1;
        private System.Windows.Forms.ComboBox cboOptType1;
        private System.Windows.Forms.ComboBox cboBuySell1;
        private System.Windows.Forms.TextBox txtSymbol1;
        private System.Windows.Forms.TextBox txtCode1;
        private System.Windows.Forms.ComboBox cboExpiryDate1;
        private System.Windows.Forms.Panel pnlLeg3;
        private System.Windows.Forms.ComboBox cboInstrumentName3;
        private System.Windows.Forms.TextBox txtPrice3;
        private System.Windows.Forms.TextBox txtTotalQty3;
        private System.Windows.Forms.ComboBox cboStrikePrice3;
        private System.Windows.Forms.TextBox txtSeries3;
        private System.Windows.Forms.ComboBox cboOptType3;
        private System.Windows.Forms.ComboBox cboBuySell3;
        private System.Windows.Forms.TextBox txtSymbol3;
        private System.Windows.Forms.TextBox txtCode3;
        private System.Windows.Forms.ComboBox cboExpiryDate3;
        private System.Windows.Forms.Panel pnlLeg2;
        private System.Windows.Forms.ComboBox cboInstrumentName2;
        private System.Windows.Forms.TextBox txtPrice2;
        private System.Windows.Forms.TextBox txtTotalQty2;
        private System.Windows.Forms.ComboBox cboStrikePrice2;
        private System.Windows.Forms.TextBox txtSeries2;
        private System.Windows.Forms.ComboBox cboOptType2;
        private System.Windows.Forms.ComboBox cboBuySell2;
        private System.Windows.Forms.TextBox txtSymbol2;
        private System.Windows.Forms.TextBox txtCode2;
        private System.Windows.Forms.ComboBox cboExpiryDate2;
        private System.Windows.Forms.Label lblleg1;
        private System.Windows.Forms.Label lblleg2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblInstrName;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblleg3;
        private System.Windows.Forms.ComboBox cboExchangeL3;
        private System.Windows.Forms.ComboBox cboExchangeL2;
        private System.Windows.Forms.ComboBox cboExchangeL1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboValidityL3;
        private System.Windows.Forms.ComboBox cboTradingAccountL3;
        private System.Windows.Forms.ComboBox cboValidityL2;
        private System.Windows.Forms.ComboBox cboTradingAccountL2;
        private System.Windows.Forms.ComboBox cboValidityL1;
        private System.Windows.Forms.ComboBox cboTradingAccountL1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblClientName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTrigPrice3;
        private System.Windows.Forms.TextBox txtTrigPrice2;
        private System.Windows.Forms.TextBox txtTrigPrice1;
        private System.Windows.Forms.TextBox txtGrabQty;
        private System.Windows.Forms.Label lblGrabQty;
        private System.Windows.Forms.Button btnGrabQty;
        #endregion "Controls"

        #region Constructor
        /// <summary>
        /// Accepts a caption and data but only runs InitializeComponent, leaving every context
        /// field at its default.
        /// </summary>
        public MultiLegOrderEntry(string formCaption, object data)
        {
            //Initialize the components
            InitializeComponent();
        }

        /// <summary>
        /// Only records the opening context; everything else is decided in Load.
        /// </summary>
        public MultiLegOrderEntry(string activeform)
        {
            //Initialize the components
            InitializeComponent();

            ActiveForm = activeform;
        }

        public MultiLegOrderEntry(string activeform, string viewName, string ExCode1, string ExCode2)
        {
            //Initialize the components
            InitializeComponent();
            _Exch1Code = ExCode1;
            _Exch2Code = ExCode2;
            ActiveForm = activeform;
            // The row index is read now, at construction, not when the form loads.
            rowIndex = VirtualGridDataView._CombineDepthRowIndex;
            _viewName = viewName;
            _Exch1Code = EltaDorApplication.ApplicationController.SelectedPacket.MapKey;
        }

        /// <summary>
        /// The table must hold at least one row when activeform is "NETPOSITIONINTEGRATEDFORM",
        /// because Load reads Rows[0] without a count check on that path.
        /// </summary>
        public MultiLegOrderEntry(string activeform, DataTable dt)
        {
            //Initialize the components
            InitializeComponent();

            ActiveForm = activeform;
            dtNetposition = dt;
        }

        public MultiLegOrderEntry(string activeform, string clientCode, string nseCode, string bseCode, int availableQty)
        {
            //Initialize the components
            InitializeComponent();
            ActiveForm = activeform;
            _clientCode = clientCode;
            _Exch1Code = nseCode;
            _Exch2Code = bseCode;
            _availableQty = availableQty;
            // The depth tables must exist before the two fetches below; setAllFieldValue indexes
            // rows 0–9 directly. Here rows 0–4 are labelled "NSE" and rows 5–9 "BSE".
            InitializeCMDDataTable("NSE", "BSE");
            // Each key is the exchange code behind a fixed per-exchange prefix. The second
            // argument picks which half of the tables the packet fills: "NSE" writes rows 0–4 and
            // "BSE" rows 5–9.
            GetHistoryPacket("4.2!" + _Exch1Code, "NSE");
            GetHistoryPacket("1.2!" + _Exch2Code, "BSE");

            // Concatenating with an empty string turns the int into text, e.g. 250 becomes "250".
            txtGrabQty.Text = availableQty + "";
        }


        public MultiLegOrderEntry(string activeform, string viewName, string Exch1Code, string Exch2Code, string Qty)
        {
            //Initialize the components
            InitializeComponent();
            ActiveForm = activeform;
            _Exch1Code = Exch1Code;
            _Exch2Code = Exch2Code;
            // Convert.ToInt32 throws FormatException on non-numeric text, and that escapes the
            // constructor. A null string gives 0.
            _availableQty = Convert.ToInt32(Qty);
            rowIndex = VirtualGridDataView._CombineDepthRowIndex;
            _viewName = viewName;
            // The exchange pair for the depth tables comes from the first row of a shared
            // configuration table chosen by the view. For example, a buy view whose first row has
            // BuyExchange "MCXSX" gives InitializeCMDDataTable("CDNSE", "MCXSX"). When no branch
            // matches or the table is empty, Exchange stays empty and no depth table is built.
            string Exchange = string.Empty;
            if (_viewName.Equals("COMBINEDBESTSELL"))
            {
                if (ConfigurationService.dtCMPSell != null && ConfigurationService.dtCMPSell.Rows.Count > 0)
                    Exchange = ConfigurationService.dtCMPSell.Rows[0]["SellExchange"].ToString();
            }
            if (_viewName.Equals("COMBINEDBESTBUY"))
            {
                if (ConfigurationService.dtCMPBuy != null && ConfigurationService.dtCMPBuy.Rows.Count > 0)
                    Exchange = ConfigurationService.dtCMPBuy.Rows[0]["BuyExchange"].ToString();
            }
            if (Exchange.Equals("BSE") || Exchange.Equals("NSE"))
            {
                InitializeCMDDataTable("NSE", "BSE");
            }
            else if (Exchange.Equals("CDNSE") || Exchange.Equals("MCXSX"))
            {
                InitializeCMDDataTable("CDNSE", "MCXSX");
            }
            else if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX"))
            {
                InitializeCMDDataTable("MCX", "NCDEX");
            }
            else if (Exchange.Equals("MCX") || Exchange.Equals("COMNSE"))
            {
                InitializeCMDDataTable("MCX", "COMNSE");
            }

            // Shows the grab-quantity row and seeds it with the Qty text exactly as passed.
            lblGrabQty.Visible = true;
            txtGrabQty.Visible = true;
            btnGrabQty.Visible = true;
            txtGrabQty.Text = Qty;
        }


        public MultiLegOrderEntry(string OpenWindow, string Exch, string BuyOrSell)
        {
            InitializeComponent();
            // The window name goes into _viewName, not ActiveForm. Load therefore sees an empty
            // ActiveForm and, for "COMBINEDANYORDER", takes the two-leg combined-depth path.
            _viewName = OpenWindow;
            _Exch1Code = Exch;
            _availableQty = 0;
            string Exchange = string.Empty;
            Exchange = Exch;
            // Depth tables are built only for "BSE" or "NSE"; any other exchange leaves them with
            // no rows.
            if (Exchange.Equals("BSE") || Exchange.Equals("NSE"))
            {
                InitializeCMDDataTable("NSE", "BSE");
            }
            // The match is exact and case-sensitive: only "SELL" selects the sell side, and every
            // other value, including "sell", becomes BUY.
            if (BuyOrSell.Equals("SELL"))
            {
                _buyOrSell = BuyOrSellType.SELL;
            }
            else
            {
                _buyOrSell = BuyOrSellType.BUY;
            }
            lblGrabQty.Visible = true;
            txtGrabQty.Visible = true;
            btnGrabQty.Visible = true;
            txtGrabQty.Text = "0";
        }

        #endregion Constructor

        #region Events
        #region "Form Load Event"
        private void MultiLegOrderEntry_Load(object sender, EventArgs e)
        {
            // Every step runs inside one try whose catch discards the exception. A failure partway
            // through leaves the later steps, such as AddEvents or the Show… call, undone with no
            // message.
            try
            {
                // Each combo is given the result of its own GetListValue call. Under WinForms
                // binding, combos bound to one shared list instance share a position and change
                // together.
                cboExchangeL1.DataSource = ListService.GetListValue("EXCHANGELISTMULTILEGORDER");
                cboExchangeL1.SelectedItem = PreferencesController.PreferredExchange;
                cboExchangeL2.DataSource = ListService.GetListValue("EXCHANGELISTMULTILEGORDER");
                cboExchangeL2.SelectedItem = PreferencesController.PreferredExchange;
                cboExchangeL3.DataSource = ListService.GetListValue("EXCHANGELISTMULTILEGORDER");
                cboExchangeL3.SelectedItem = PreferencesController.PreferredExchange;
                BindValidityL1();
                BindValidityL2();
                BindValidityL3();
                BindBuySell();

                EltaDor.Utility.Enums.TradeOrderType orderType;
                // cboLeg index 0 means two legs and index 1 means three, as the MultiLegNo checks
                // below show. The broadcast path starts with two legs and may switch to three
                // later in Load.
                if (ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                {
                    cboLeg.SelectedIndex = 0;
                    txtTrigPrice1.Enabled = true;
                    txtTrigPrice2.Enabled = true;
                    lblleg1.Text = "Leg 1";
                    // On the broadcast and Smart Sauda paths, legs 2 and 3 are captioned "SL" and
                    // "PM" instead of "Leg 2" and "Leg 3".
                    lblleg2.Text = "SL";
                    lblleg3.Text = "PM";
                    this.Text = "Multi Leg Order Entry";
                }
                else if (ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
                {
                    cboLeg.SelectedIndex = 0;
                }
                else if (MdiParent != null && ((Form)sender).MdiParent.ActiveMdiChild != null && ((Form)sender).MdiParent.ActiveMdiChild.Name.Contains("MarketWatch"))
                {
                    fromMarketWatch = true;
                    if (PreferencesController.IsSmartSauda)
                    {
                        if (PreferencesController.MultiLegNo.Equals(2))
                            cboLeg.SelectedIndex = 0;
                        else
                            cboLeg.SelectedIndex = 1;

                        // In Smart Sauda mode only the SL leg's trigger price can be edited.
                        txtTrigPrice1.Enabled = false;
                        txtTrigPrice2.Enabled = true;
                        txtTrigPrice3.Enabled = false;
                        lblleg1.Text = "Leg 1";
                        lblleg2.Text = "SL";
                        lblleg3.Text = "PM";
                        this.Text = "Smart Saudaa ( Cover Order With Profit Making ) . . .";
                    }
                    else
                    {
                        if (PreferencesController.MultiLegNo.Equals(2))
                            cboLeg.SelectedIndex = 0;
                        else
                            cboLeg.SelectedIndex = 1;
                    }

                }
                else
                {
                    // Default path: the leg count comes from the MultiLegNo preference, where 2
                    // gives two legs and anything else three, and all trigger prices are editable.
                    fromMarketWatch = false;
                    if (PreferencesController.MultiLegNo.Equals(2))
                        cboLeg.SelectedIndex = 0;
                    else
                        cboLeg.SelectedIndex = 1;
                    txtTrigPrice1.Enabled = true;
                    txtTrigPrice2.Enabled = true;
                    txtTrigPrice3.Enabled = true;
                    lblleg1.Text = "Leg 1";
                    lblleg2.Text = "Leg 2";
                    lblleg3.Text = "Leg 3";
                    this.Text = "Multi Leg Order Entry";
                }
                // Instruments are bound and the leg-1 exchange handler runs before AddEvents, so
                // those initial selections happen before the events are attached.
                BindInstrument();
                cboExchangeL1SelectionChanged();
                AddEvents();


                ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
                orderType = EltaDor.Utility.Enums.TradeOrderType.MultiLeg;
                // Created only after the controls are bound and themed, with the current action,
                // side and data. orderType is always MultiLeg here.
                _OrderDataEntryView = new DataEntryView(this, _action, _buyOrSell, orderType, _data);

                // For trading source "7" the dealer's own client code is filled in and validated
                // through txtClientCodeLeave. The box is locked unless multi-level clients are
                // allowed.
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    txtClientCode.Text = DealerInfo.ClientCode;
                    txtClientCodeLeave();
                    if (!ConfigurationService.MultiLevelClient)
                    {
                        txtClientCode.Enabled = false;
                    }
                }
                else
                {
                    // Otherwise a client is prefilled only when the dealer's client type is "A"
                    // and an active client is set.
                    if (DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(DealerInfo.ActiveClient))
                    {
                        txtClientCode.Text = DealerInfo.ActiveClient;
                        txtClientCodeLeave();
                    }
                }
                // Runs after the dealer defaults, so on the DP holding path the constructor's
                // client code replaces whatever was filled above.
                if (ActiveForm.Equals("DPHoldingReport"))
                {
                    txtClientCode.Text = _clientCode;
                    txtClientCodeLeave();
                }
                // Remarks priority: Smart Sauda opened from the market watch first, then a
                // non-empty Remarks in the first net-position row with " Multi Leg Order" appended
                // (e.g. "Hedge" becomes "Hedge Multi Leg Order"), and otherwise the plain default
                // text.
                if (PreferencesController.IsSmartSauda && fromMarketWatch)
                {
                    txtUserRemarks.Text = "Smart Saudaa...";
                }
                else if (dtNetposition != null && dtNetposition.Rows.Count > 0 && !string.IsNullOrEmpty(dtNetposition.Rows[0]["Remarks"].ToString()))
                {
                    txtUserRemarks.Text = dtNetposition.Rows[0]["Remarks"].ToString() + " Multi Leg Order";
                }
                else
                {
                    txtUserRemarks.Text = "Multi Leg Order";
                }

                if (!string.IsNullOrEmpty(ActiveForm) && ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                {
                    // A non-empty research-call list must have at least six entries; a shorter one
                    // throws at index 4 or 5 and ends Load through its catch. Entries 4 and 5 both
                    // non-empty select three legs; otherwise leg 3 is hidden.
                    if (ConfigurationService.arrResearchCall.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[4].ToString()) && !string.IsNullOrEmpty(ConfigurationService.arrResearchCall[5].ToString()))
                        {
                            cboLeg.Text = "3Leg";
                            ShowFromResearchCall();
                        }
                        else
                        {
                            cboLeg.Text = "2Leg";
                            HidePanel3();
                            ShowFromResearchCall();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(ActiveForm) && (ActiveForm.Equals("CombinedMarketDepth") || ActiveForm.Equals("DPHoldingReport")))
                {
                    HidePanel3();
                    ShowFromCombinedMarketDepth();
                }
                else if (_viewName.Equals("COMBINEDANYORDER"))
                {
                    HidePanel3();
                    ShowFromCombinedMarketDepth();
                }
                else if (!string.IsNullOrEmpty(ActiveForm) && ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
                {
                    // Quantities lose their sign through Math.Abs, so an OpenQty of -50 shows as
                    // "50"; the side comes from OpenPosition in ShowFromNetposition. With a single
                    // row, leg 2 is disabled instead of filled.
                    txtClientCode.Text = dtNetposition.Rows[0]["ClientCode"].ToString();
                    txtTotalQty1.Text = Math.Abs(Convert.ToInt32(dtNetposition.Rows[0]["OpenQty"])).ToString();
                    if (dtNetposition.Rows.Count > 1)
                    {
                        txtTotalQty2.Text = Math.Abs(Convert.ToInt32(dtNetposition.Rows[1]["OpenQty"])).ToString();
                    }
                    else
                    {
                        pnlLeg2.Enabled = false;
                    }
                    HidePanel3();
                    ShowFromNetposition();
                }
                else
                {
                    // Every context not matched above is filled from the market watch.
                    ShowFromMarketWatch();

                }
            }
            catch { }
        }
        #endregion "Form Load Event"

        #region "Control Events"

        /// <summary>
        /// Runs on each activation. In Smart Sauda mode, focus goes to the client code box when
        /// none will be prefilled (source not "7" and no active client), and otherwise to leg 1's
        /// quantity. The two tests are complements, so exactly one applies; outside Smart Sauda
        /// focus is left alone.
        /// </summary>
        private void MultiLegOrderEntry_Activated(object sender, EventArgs e)
        {
            try
            {
                if (PreferencesController.IsSmartSauda && !ConfigurationService.getTradingSource().Equals("7") && string.IsNullOrEmpty(DealerInfo.ActiveClient))
                {
                    txtClientCode.Focus();
                }
                else if (PreferencesController.IsSmartSauda && (ConfigurationService.getTradingSource().Equals("7") || !string.IsNullOrEmpty(DealerInfo.ActiveClient)))
                {
                    txtTotalQty1.Focus();
                }
            }
            catch
            {
            }
        }
        #endregion "Control Events"

        #endregion Events

        #region Methodes
        /// <summary>
        /// Fills two legs from the net-position rows, but only when the parent's active MDI child
        /// is named NETPOSITIONINTEGRATEDFORM, compared upper-cased. Any other active child leaves
        /// the legs empty.
        /// </summary>
        private void ShowFromNetposition()
        {
            string activeChildName = "";
            if (this.ParentForm.ActiveMdiChild != null)
            {
                activeChildName = this.ParentForm.ActiveMdiChild.Name.ToUpper();
            }
            if (activeChildName.Equals("NETPOSITIONINTEGRATEDFORM"))
            {
                string instrumentFlag = string.Empty;
                // The instrument flag is fixed to "F" and passed to both security lookups.
                instrumentFlag = "F";
                if (instrumentFlag == "F")
                {
                    string exchange = dtNetposition.Rows[0]["Exchange"].ToString();
                    string token = dtNetposition.Rows[0]["Token"].ToString();
                    // Both legs take the exchange from the first row, and the second row
                    // contributes only its token.
                    cboExchangeL1.Text = exchange;
                    cboExchangeL2.Text = exchange;
                    string openPosition = dtNetposition.Rows[0]["OpenPosition"].ToString();
                    // The two legs get opposite buy/sell indexes, swapped between an open position
                    // of "B" and "S". Any other value leaves both combos as they were.
                    if (openPosition.Equals("B"))
                    {
                        cboBuySell1.SelectedIndex = 1;
                        cboBuySell2.SelectedIndex = 0;
                    }
                    else if (openPosition.Equals("S"))
                    {
                        cboBuySell1.SelectedIndex = 0;
                        cboBuySell2.SelectedIndex = 1;
                    }
                    // Resolves leg 1's security from the exchange, flag and token of the first
                    // row. The second lookup runs only when a second row exists.
                    SecurityInformationDataSingleInstance1(exchange, instrumentFlag, token, null, null, null, null, null, null, true);
                    if (dtNetposition.Rows.Count > 1)
                    {
                        token = dtNetposition.Rows[1]["Token"].ToString();
                        SecurityInformationDataSingleInstance2(exchange, instrumentFlag, token, null, null, null, null, null, null, true);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches one market-depth packet for a key and writes its first line into the half of the
        /// depth tables chosen by the exchange. Any failure is logged together with the key.
        /// </summary>
        private void GetHistoryPacket(string key, string exchange)
        {
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    // Only the last trailing caret is cut: "abc^" becomes "abc", and "a^^" becomes
                    // "a^" because Remove starts at the last caret's index.
                    if (key.EndsWith("^"))
                    {
                        key = key.Remove(key.LastIndexOf('^'));
                    }
                    if (!string.IsNullOrEmpty(key))
                    {
                        // The key is URL-encoded into a query string and sent as a GET through
                        // DownloadString, so it must be encoded to survive characters such as '!'
                        // and '^'.
                        string postdata = "Tickers=" + HttpUtility.UrlEncode(key) + "&Compressed=false";

                        JavaScriptSerializer js = new JavaScriptSerializer();

                        string scriptURI = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getHistoryPacket?" + postdata;

                        // ServicePointManager.SecurityProtocol is process-wide, so this assignment
                        // also applies to every later connection the application opens.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | (SecurityProtocolType)768 | (SecurityProtocolType)3072 | (SecurityProtocolType)12288;

                        IWebProxy proxy = WebRequest.DefaultWebProxy;
                        // DefaultWebProxy is the shared process-wide proxy, so giving it default
                        // credentials here affects other requests too.
                        proxy.Credentials = CredentialCache.DefaultCredentials;
                        string strResponse;
                        using (WebClient wc = new WebClient())
                        {
                            wc.Proxy = proxy;
                            strResponse = wc.DownloadString(scriptURI);
                        }
                        Dictionary<String, String> json = js.Deserialize<Dictionary<String, String>>(strResponse);

                        string result = string.Empty;
                        if (json != null)
                        {
                            // A missing "data" or "ErrorCode" key, or a non-numeric code, throws
                            // inside this try and leaves result empty. A non-zero ErrorCode also
                            // leaves it empty.
                            try
                            {
                                if (json["data"] != null)
                                {
                                    int errorCode = Convert.ToInt32(json["ErrorCode"].ToString());
                                    if (errorCode.Equals(0))
                                    {
                                        result = json["data"].ToString();
                                    }
                                }
                            }
                            catch { }
                        }

                        // An empty result splits into one empty string. setAllFieldValue then
                        // finds fewer than five '$' segments and writes nothing.
                        string[] aResult = result.Split('\n');
                        setAllFieldValue(aResult[0], exchange);
                    }
                }
            }
            catch (Exception ExceptionObject)
            {
                ErrorLogger.HandleError("FeedReceiver-GetHistoryPacket() for keys : " + key, ExceptionObject);
            }
        }

        /// <summary>
        /// Builds or rebuilds the ten-row depth tables. Rows 1–5 of each loop (indexes 0–4) are
        /// labelled Exch1 and rows 6–10 (indexes 5–9) Exch2. For example, ("CDNSE", "MCXSX") gives
        /// indexes 0–4 "CDNSE" and 5–9 "MCXSX". Rates start empty and quantities and order counts
        /// at 0.
        /// </summary>
        public void InitializeCMDDataTable(string Exch1, string Exch2)
        {
            try
            {
                DataRow rBuy1;
                DataRow rBuy2;

                DataRow rSell1;
                DataRow rSell2;
                if (!_isInitializedCMD)
                {
                    // Columns are added by name only, so their type is string and the 0 values
                    // below are stored as "0".
                    BestBuyTable.Columns.Add("BuyExchange");
                    BestBuyTable.Columns.Add("BestBuyRate");
                    BestBuyTable.Columns.Add("BestBuyQty");
                    BestBuyTable.Columns.Add("BuyNoOfOrders");

                    for (int i = 1; i <= 10; i++)
                    {
                        rBuy1 = BestBuyTable.NewRow();
                        if (i <= 5)
                        {
                            rBuy1[0] = Exch1;
                        }
                        else
                        {
                            rBuy1[0] = Exch2;
                        }
                        rBuy1[1] = "";
                        rBuy1[2] = 0;
                        rBuy1[3] = 0;
                        BestBuyTable.Rows.Add(rBuy1);
                    }


                    BestSellTable.Columns.Add("SellExchange");
                    BestSellTable.Columns.Add("BestSellRate");
                    BestSellTable.Columns.Add("BestSellQty");
                    BestSellTable.Columns.Add("SellNoOfOrders");

                    for (int i = 1; i <= 10; i++)
                    {
                        rSell1 = BestSellTable.NewRow();
                        if (i <= 5)
                        {
                            rSell1[0] = Exch1;
                        }
                        else
                        {
                            rSell1[0] = Exch2;
                        }
                        rSell1[1] = "";
                        rSell1[2] = 0;
                        rSell1[3] = 0;
                        BestSellTable.Rows.Add(rSell1);
                    }
                    _isInitializedCMD = true;
                }
                else
                {
                    // On later calls the columns are kept, the rows cleared and the same ten-row
                    // layout rebuilt with the new exchange names.
                    BestBuyTable.Rows.Clear();
                    BestSellTable.Rows.Clear();
                    for (int i = 1; i <= 10; i++)
                    {
                        rBuy2 = BestBuyTable.NewRow();
                        if (i <= 5)
                        {
                            rBuy2[0] = Exch1;
                        }
                        else
                        {
                            rBuy2[0] = Exch2;
                        }
                        rBuy2[1] = "";
                        rBuy2[2] = 0;
                        rBuy2[3] = 0;
                        BestBuyTable.Rows.Add(rBuy2);
                    }
                    for (int i = 1; i <= 10; i++)
                    {
                        rSell2 = BestSellTable.NewRow();
                        if (i <= 5)
                        {
                            rSell2[0] = Exch1;
                        }
                        else
                        {
                            rSell2[0] = Exch2;
                        }
                        rSell2[1] = "";
                        rSell2[2] = 0;
                        rSell2[3] = 0;
                        BestSellTable.Rows.Add(rSell2);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Parses one feed line. The fifth '$' segment (index 4) holds depth levels separated by
        /// '|', and each level holds '^'-separated fields in this order: buy rate, buy quantity,
        /// buy orders, sell rate, sell quantity, sell orders. With fewer than five segments nothing
        /// is written.
        /// </summary>
        public void setAllFieldValue(string FeedData, string Exchange)
        {
            string[] rows = FeedData.Split('$');

            if (rows.Length > 4)
            {
                string[] columns = rows[4].Split('|');

                int count = 1;
                foreach (string field in columns)
                {
                    string[] fieldValues = field.Split('^');

                    {
                        // A level with fewer than six fields, or a row beyond index 9 (such as a
                        // sixth "BSE" level, row 10), throws here. The catch skips the rest of
                        // that level, keeping any cells already written for it.
                        try
                        {
                            // First-half exchanges write level n to row n-1, e.g. the third "NSE"
                            // level goes to row 2. Second-half exchanges write to row n+4, e.g.
                            // the third "BSE" level goes to row 7. Any other exchange string
                            // writes nothing, but count still advances.
                            if (Exchange.Equals("NSE") || Exchange.Equals("CDNSE") || Exchange.Equals("MCX"))
                            {
                                SetFieldValueWithBuyTable(count - 1, "BuyExchange", Exchange);
                                SetFieldValueWithBuyTable(count - 1, "BestBuyRate", fieldValues[0].ToString());
                                SetFieldValueWithBuyTable(count - 1, "BestBuyQty", fieldValues[1].ToString());
                                SetFieldValueWithBuyTable(count - 1, "BuyNoOfOrders", fieldValues[2].ToString());
                                SetFieldValueWithSellTable(count - 1, "SellExchange", Exchange);
                                SetFieldValueWithSellTable(count - 1, "BestSellRate", fieldValues[3].ToString());
                                SetFieldValueWithSellTable(count - 1, "BestSellQty", fieldValues[4].ToString());
                                SetFieldValueWithSellTable(count - 1, "SellNoOfOrders", fieldValues[5].ToString());
                            }
                            else if (Exchange.Equals("BSE") || Exchange.Equals("MCXSX") || Exchange.Equals("NCDEX") || Exchange.Equals("COMNSE"))
                            {
                                SetFieldValueWithBuyTable(count + 4, "BuyExchange", Exchange);
                                SetFieldValueWithBuyTable(count + 4, "BestBuyRate", fieldValues[0].ToString());
                                SetFieldValueWithBuyTable(count + 4, "BestBuyQty", fieldValues[1].ToString());
                                SetFieldValueWithBuyTable(count + 4, "BuyNoOfOrders", fieldValues[2].ToString());
                                SetFieldValueWithSellTable(count + 4, "SellExchange", Exchange);
                                SetFieldValueWithSellTable(count + 4, "BestSellRate", fieldValues[3].ToString());
                                SetFieldValueWithSellTable(count + 4, "BestSellQty", fieldValues[4].ToString());
                                SetFieldValueWithSellTable(count + 4, "SellNoOfOrders", fieldValues[5].ToString());
                            }
                        }
                        catch { }

                    }
                    count++;
                }
            }
        }

        /// <summary>
        /// Writes one cell, addressed by row index and column name. It throws on an out-of-range
        /// row or unknown column, so the caller's try/catch absorbs bad indexes.
        /// </summary>
        public void SetFieldValueWithBuyTable(int recordNumber, string fldName, string Value)
        {
            BestBuyTable.Rows[recordNumber][fldName] = Value;
        }

        public void SetFieldValueWithSellTable(int recordNumber, string fldName, string Value)
        {
            BestSellTable.Rows[recordNumber][fldName] = Value;
        }

        /// <summary>
        /// Inflates gzip data by reading 4096-byte chunks until Read returns 0 and appending each
        /// chunk to a growing MemoryStream. Invalid gzip data or a null array (the MemoryStream
        /// constructor throws) makes it return null instead of throwing.
        /// </summary>
        public byte[] Decompress(byte[] gzip)
        {
            try
            {
                // Create a GZIP stream with decompression mode.
                // ... Then create a buffer and write into while reading from the GZIP stream.
                using (GZipStream stream = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress))
                {
                    const int size = 4096;
                    byte[] buffer = new byte[size];
                    using (MemoryStream memory = new MemoryStream())
                    {
                        int count = 0;
                        do
                        {
                            count = stream.Read(buffer, 0, size);
                            if (count > 0)
                            {
                                memory.Write(buffer, 0, count);
                            }
                        }
                        while (count > 0);
                        return memory.ToArray();
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Switches the form to the two-leg layout. Locking cboLeg stops the user from choosing
        /// three legs again while panel 3 is hidden.
        /// </summary>
        private void HidePanel3()
        {
            cboLeg.Enabled = false;
            pnlLeg3.Visible = false;
            // Absolute positions and sizes must stay in step with the designer layout; the submit
            // panel and the code boxes move up into the space left by panel 3.
            panel1.Location = new Point(765, 110);
            txtCode1.Location = new Point(581, 116);
            txtCode2.Location = new Point(607, 116);
            txtCode3.Location = new Point(633, 116);
            groupBox3.Size = new Size(891, 143);
            // Only the width differs by OS flag, 915 against 901 pixels; the height is 196 in both
            // cases.
            if (ConfigurationService.IsWindow10)
                this.Size = new Size(915, 196);
            else
                this.Size = new Size(901, 196);
        }
        #endregion "Methodes"
    }
}
