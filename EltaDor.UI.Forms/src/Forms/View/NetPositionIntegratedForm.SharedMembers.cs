/*
 * Drives a net position window built on a VirtualGridDataView. Load builds the view with a filter
 * string in _query, fills the filter combos and hooks their Enter, Leave and key events. It also
 * registers the live price feed and turns on M2M calculation. When a combo value changes,
 * Combo_ChangeCommitted rebuilds the filter with QueryGenerator and passes it to the view through
 * ChangeFilter. The static counters _npCount and _npfromF6Count are shared by every instance. Load
 * and RegisterFeed check them against 1, and the close handlers check them against 0 before
 * releasing the LTP table, M2M calculation and the client cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The members the integrated net position form shares with My Net Position (carried over
    /// from NetPositionIntegratedForm, on the integrated report "Int Net Position").
    /// </summary>
    public partial class NetPositionIntegratedForm
    {
        #region Constructor(s)

        /// <summary>
        /// Plain constructor: _query stays null and _IsThisOpenFromDashBoard stays false until load
        /// or a caller sets them. The form therefore closes on Escape and uses the common close
        /// path.
        /// </summary>
        public NetPositionIntegratedForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opened inside a dashboard: the grid shows the rows of the given filter (" 1=2 " for none
        /// until a client is chosen).
        /// </summary>
        public NetPositionIntegratedForm(string strFilterCondition, string openFrom)
        {
            // The flag is set before InitializeComponent and is read later. It sends FormClosed to
            // the dashboard cleanup, hides window-level menu items, disables Escape-to-close and
            // skips client-queue handling on data changes.
            _IsThisOpenFromDashBoard = true;
            // The given filter becomes the starting _query. Later filter commits replace it.
            _query = strFilterCondition;
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Count of open net position windows, shared by every instance.
        /// </summary>
        public int NPCount
        {
            // The getter and setter reach the static field, so a write from any instance changes
            // the count every instance sees. That count drives the == 1 checks in load and
            // RegisterFeed and the == 0 checks on close.
            get { return _npCount; }
            set { _npCount = value; }
        }

        private MultiLegOrderEntry _multiLegOrderEntry;
        /// <summary>
        /// Suggestion list for cboSecurity. LoadAutoCompleteForScrip appends scrip names to it and
        /// then binds it as the combo's custom autocomplete source.
        /// </summary>
        private AutoCompleteStringCollection Scripautoclst = new AutoCompleteStringCollection();
        /// <summary>
        /// Suggestion list for cboClient. LoadAutoCompleteForClient appends client codes to it.
        /// </summary>
        private AutoCompleteStringCollection clientautoclst = new AutoCompleteStringCollection();
        private string TreeHeaderNode;
        private FormWindowState wndstate = FormWindowState.Normal;
        /// <summary>
        /// QueryGenerator sets this to true and sets it back to false when a specific client code
        /// is in the filter. Each context menu opening also resets it to false.
        /// </summary>
        private bool _enableSquareOff;
        /// <summary>
        /// When true, leaving cboTradingAccount moves focus to the grid's cell (1, 1) if the grid
        /// has rows. Combo_ChangeCommitted then clears the flag, so it covers one leave only.
        /// </summary>
        private bool isTabPressfromTradingAccount;
        /// <summary>
        /// When true, leaving cboExchange sends focus back to the tree view or, with the tree
        /// collapsed, to the grid. Combo_ChangeCommitted clears it on every exchange leave.
        /// </summary>
        private bool isShiftTabExchange;
        private bool setFocusFromDashboardFirstTime = true;
        private bool _isLoadingFromWorkspace;

        #region Global Variables

        /// <summary>
        /// virtual grid view object for NetPositionIntegrated.
        /// </summary>
        private VirtualGridDataView _myNetPositionIntegratedView = null;



        /// <summary>
        /// Current row filter. The exact text "1 = 2" means "show nothing", and DisplayStatusBar
        /// tests for that string. Combo_ChangeCommitted sets it to "" when the typed client is not
        /// in the list.
        /// </summary>
        private string _query;

        private bool NPwithselectedScrip = false;

        /// <summary>
        /// Colour settings node for the form. It is read again by load, Customize and
        /// ApplyBackgroundColorOnView.
        /// </summary>
        private XmlNode xmlNode;
        /// <summary>
        /// Set true when the exchange, segment, periodicity or client type differs from its Prev
        /// value, and back to false once the filter has been applied. Load also sets it true when
        /// the tree view is shown.
        /// </summary>
        private bool TvRefresh;
        /// <summary>
        /// Static, so the count is shared by every open instance of this form; the LTP table and
        /// M2M start-up run only when it equals 1.
        /// </summary>
        private static int _npCount;
        /// <summary>
        /// Static count of instances opened from the advanced market picture, shared across all
        /// instances.
        /// </summary>
        private static int _npfromF6Count;
        /// <summary>
        /// Set true once populateTreeView has run during load, that is, when the tree preference is
        /// on.
        /// </summary>
        private bool _isHeaderCreated;
        /// <summary>
        /// Splitter position taken at load before the tree pane may be collapsed to 0.
        /// </summary>
        private int _TreeViewWindowLength;
        public bool _IsThisOpenFromDashBoard = false;
        /// <summary>
        /// On close, true makes the form decrement _npfromF6Count instead of _npCount. The cleanup
        /// checks need both counters at zero.
        /// </summary>
        public bool _isopenfromAdvanceMP = false;
        #endregion

        /// <summary>
        /// Text passed to ErrorLogger together with a numeric suffix that tells which handler
        /// failed, for example "1" for load and "6" for menu opening.
        /// </summary>
        private string strMessageString;
        private string Scrip;
        /// <summary>
        /// Set to "NETPOSITIONQUERY" during load, the same report name RegisterFeed uses when My
        /// Net Position is not open.
        /// </summary>
        private string ReportName;
        /// <summary>
        /// Last applied exchange, segment, periodicity and client type. Combo_ChangeCommitted
        /// returns early when the combo being left still matches its Prev value, so an unchanged
        /// combo does not reload data.
        /// </summary>
        private string PrevExchange;
        private string PrevSegment;
        private string PrevPeriodicity;
        private string PrevClientType;
        /// <summary>
        /// Starts empty, in which case the combined-form branch of the F6 filter parsing is not
        /// taken. Load compares it with "CombinedNetPositionForm".
        /// </summary>
        private string ActiveMdiChildForm = string.Empty;

        /// <summary>
        /// Sets up the stand-alone form on the integrated net position report sorted by scrip
        /// descending, then fills the filter combos and applies any F6 filter.
        /// </summary>
        private void NetPositionIntegratedForm_Load_Common()
        {

            // An exception anywhere in load is logged with suffix "1", and the remaining setup
            // steps are skipped.
            try
            {
                // The count goes up on every common load, so start-up work keyed to the value 1
                // runs only for the first instance.
                _npCount += 1;
                if (_npCount == 1)
                    LTPCache.GetLTPTable();
                // FillConstantData binds the combo lists and builds a first _query from them. The
                // no-data rule just below may then replace that filter with "1 = 2", so these two
                // steps must stay in this order.
                this.FillConstantData();
                // Marks a net position window as open. FormClosed_Common sets it back to false.
                ConfigurationService.IsNetPositionOpen = true;
                // Unless the user prefers opening with data, "1 = 2" starts the grid empty; an "A"
                // user with an active client keeps the existing _query.
                if (PreferencesController.IsNetPositionwithdata == false)
                {
                    // `!x == true` parses as `(!x) == true`, so the block runs only when in-memory
                    // report data is off. For example, with the flag false, !false is true, and
                    // the test passes.
                    if (!ConfigurationService.inMemoryReportsDataNetposition == true)
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                    string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            _query = "1 = 2";
                        }
                        else if (!EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                        {
                                _query = "1 = 2";
                        }
                    }
                }

                #region Reports with data in Memory

               // Reached only when inMemoryReportsDataNetposition is false, so the two inner
               // checks for it being true never hold here.
               if (!ConfigurationService.inMemoryReportsDataNetposition == true)
                {
                    if (ConfigurationService.inMemoryReportsDataNetposition == true
                    && ConfigurationService.RMSUserType == false && _npCount >= 1)
                    {
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                    }

                    if (ConfigurationService.inMemoryReportsDataNetposition == true)
                    {

                        EltaDorApplication.ReportDataCache.htUmcltpCache.Clear();
                        if (ConfigurationService.getTouchLineFeedIntegrated())
                        {
                            EltaDorApplication.WatchController.RemoveTouchLineNPViewScrip();
                        }
                        else
                        {
                            EltaDorApplication.WatchController.RemoveNPViewScrip();
                        }
                    }

                    // _query is handed to the view here as its starting filter. After this point,
                    // changing the _query field alone does not change the grid; a new filter must
                    // go through ChangeFilter.
                    ReportName = "NETPOSITIONQUERY";
                    _myNetPositionIntegratedView = new VirtualGridDataView(this.grdNetPositionIntegrated, this.contextMenuStripIntegratedNetPosition, "RS", "Int Net Position", "Netposition^DAILYINTEGRATED^SCRIP|Descending", _query);
                }
                else
                {
                    ReportName = "NETPOSITIONQUERY";
                    _myNetPositionIntegratedView = new VirtualGridDataView(this.grdNetPositionIntegrated, this.contextMenuStripIntegratedNetPosition, "RS", "Int Net Position", "Netposition^DAILYINTEGRATED^SCRIP|Descending", _query);
                }

                #endregion

                // These handlers are attached once per load. The Opening handler works out which
                // menu items apply to the current selection each time the menu is shown.
                contextMenuStripIntegratedNetPosition.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStripIntegratedNetPosition_Opening);
                _myNetPositionIntegratedView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_myNetPositionIntegratedView_OnUserMenuItemClicked);
                // Row headers are hidden, an inactive grid can still be selected, and sorting is
                // allowed on the view.
                _myNetPositionIntegratedView.CanShowRowHeader = false;
                _myNetPositionIntegratedView.CanSelectDeactiveGrid = true;
                // Every data change in the view reaches View_OnViewDataChanged, which refreshes
                // the status line and may add a client to the combo.
                _myNetPositionIntegratedView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                _myNetPositionIntegratedView.onRowColorChange += new EltaDor.Framework.Views.RowColorChange(View_RowColorChange);
                ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["TitleBar"]).Checked = TitleBar;
                (contextMenuStripIntegratedNetPosition).Items["TitleBar"].Click += new EventHandler(NetPositionIntegratedTitleBar_Click);
                ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"]).Checked = PreferencesController.IsSqrOffPositionwithoutBulkOrder;
                (contextMenuStripIntegratedNetPosition).Items["mnuSquareOffPositionWithOutBulkOrder"].Click += new EventHandler(SquareOffPositionWithOutBulkOrder_Click);
                _myNetPositionIntegratedView.CanSort = true;

                // The splitter width is kept before it may be set to 0 so that showing the tree
                // view later can restore it.
                _TreeViewWindowLength = (this.splitContainer1.SplitterDistance);

                // The tree-view preference decides whether the tree is built or the pane is
                // collapsed. A SplitterDistance of 0 is later read as "tree hidden" by the menu
                // opening, Combo_ChangeCommitted and FillClientCodeCombo.
                if (PreferencesController.IsdisplayTreeViewInNP)
                {
                    populateTreeView();
                    _isHeaderCreated = true;
                    TvRefresh = true;
                    lblTreeView.Text = "Hide Tree View";
                }
                else
                {
                    splitContainer1.SplitterDistance = 0;
                    TvRefresh = false;
                    lblTreeView.Text = "Show Tree View";
                }

                // The grid is bound to the view only after the view's handlers and the tree layout
                // are in place.
                this.grdNetPositionIntegrated.DataSource = _myNetPositionIntegratedView;
                this.formCustomize("Int Net Position", false);
                // Loads the colour node under the report name "Int Net Position", matching the
                // name formCustomize uses on the line above.
                xmlNode = this.getFormNode("Int Net Position", CustomizeType.enumColor);

                // Reports that are not in memory register the live price feed here under the same
                // user-type rule as the dashboard load.
                if (!ConfigurationService.inMemoryReportsDataNetposition)
                {
                    // User-type rule used throughout this class. Non-"A" users always qualify. "A"
                    // users qualify only when all-client data is on or no active client is set.
                    // For example, an "A" dealer with active client "C1" and all-client data off
                    // does not qualify.
                    if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") ||
                            (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                            (ConfigurationService.DynamicDealerAllClientsData || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        // BeginInvoke runs RegisterFeed on a thread-pool thread, and the
                        // IAsyncResult is never waited on. Load carries on while the feed is being
                        // registered, so RegisterFeed may run after the combos are set.
                        delRegisterFeed delMyStatus = new delRegisterFeed(RegisterFeed);
                        IAsyncResult FeedReg = delMyStatus.BeginInvoke(null, null);
                    }
                }

                // This registers the feed again with no user-type check, so a user who passes the
                // check above starts two registrations.
                if (!ConfigurationService.inMemoryReportsDataNetposition)
                {
                    delRegisterFeed delMyStatus = new delRegisterFeed(RegisterFeed);
                    IAsyncResult FeedReg = delMyStatus.BeginInvoke(null, null);
                }

                // Rebuilds the client combo items with "(ALL)" first. The client text set just
                // below must be one of those items for later filter commits to accept it.
                this.FillClientCodeCombo();
               
                // An "A" dealer limited to one client gets the client combo locked to that client,
                // and focus moves on to exchange.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && ConfigurationService.DynamicDealerAllClientsData == false)
                {                    
                    // The combo is filled and then disabled, so the dealer cannot switch away from
                    // the active client. FillTradingAndSecurity then loads the lists that depend
                    // on that client.
                    this.cboClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
                    this.cboClient.Enabled = false;
                    this.FillTradingAndSecurity();
                    this.cboExchange.Focus();                    
                }
                else if(!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    this.cboClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
                    this.FillTradingAndSecurity();
                }

                ApplyTheam(this.Name, Application.OpenForms);
               
                // Each filter combo applies its value when focus leaves it; the client combo also
                // does so on entry.
                this.cboClient.Enter += new System.EventHandler(Combo_ChangeCommitted);
                this.cboClient.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboExchange.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboMktSegment.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboSecurity.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboPeriodicity.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboTradingAccount.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboexchange_SelectedIndexChanged);
                // The client combo shares the periodicity key handler, so Return on it commits the
                // filter at once and Down/Escape open and close its list.
                this.cboClient.KeyDown += new KeyEventHandler(this.cboPeriodicity_KeyDown);
                this.cboPeriodicity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPeriodicity_KeyDown);
                this.cboSecurity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPeriodicity_KeyDown);
                this.cboTradingAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPeriodicity_KeyDown);
                this.cboClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboClient_KeyPress);
                this.cboSecurity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecurity_KeyPress);
                this.cboClientType.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboExpiryDate.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboExpiryDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPeriodicity_KeyDown);
                this.cboTradingAccount.PreviewKeyDown += new PreviewKeyDownEventHandler(this.cboTradingAccount_PreviewKeyDown);
                this.tvNetPosition.PreviewKeyDown += new PreviewKeyDownEventHandler(this.tvNetPosition_PreviewKeyDown);

                // Focus is set again after all handlers are attached, because the earlier Focus
                // call ran before they existed.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && ConfigurationService.DynamicDealerAllClientsData == false)
                {
                    this.cboExchange.Focus();
                }

                if (!ConfigurationService.inMemoryReportsDataNetposition)
                {
                    if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") ||
                                (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                                (ConfigurationService.DynamicDealerAllClientsData || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        // Turns M2M calculation on under the same user-type rule that guards the
                        // feed registration above.
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                    }
                }

                // With in-memory data, M2M is turned on only for a non-RMS user while My Net
                // Position is open.
                if (PreferencesController.IsMyNetPositionOpen && ConfigurationService.RMSUserType == false && ConfigurationService.inMemoryReportsDataNetposition == true)
                {
                    EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                }

                #region F6 form

                // F6 opening: the filter string set by the calling view seeds the combos, using
                // the same piece layout as CallChangeFilter.
                if (PreferencesController.IsOpenNetPositionSelectedScrip || this.ActiveMdiChildForm.Equals("CombinedNetPositionForm"))
                {
                    // The market-watch filter is parsed only when it is non-empty and My Net
                    // Position is not open. Otherwise the security combo starts at "(ALL)".
                    if (!PreferencesController.IsMyNetPositionOpen && !string.IsNullOrEmpty(ConfigurationService.NPMarketWatchFilter))
                    {
                        if (this.ActiveMdiChildForm.Equals("CombinedNetPositionForm"))
                        {
                            // For example, a filter such as "ClientCode = 'C1' and Exchange in
                            // ('NSE','BSE') and InstrumentType = 'Equities'" splits into three
                            // pieces. Piece 0 yields client "C1", and piece 1 after " in" yields
                            // "(NSE,BSE)" once the quotes are removed.
                            String[] Symbol = ConfigurationService.NPMarketWatchFilter.Split(new string[] { " and " }, StringSplitOptions.None);
                            cboClient.Text = Symbol[0].Split('=')[1].ToString().Replace("'", "").Trim();

                            string exch = Symbol[1].Split(new string[] { " in" }, StringSplitOptions.None)[1].ToString().Replace("'", "").Trim();

                            // Maps each exchange group to a combo label. Both "(NSE,BSE)" and
                            // "(FONSE,FOBSE)" map to "NSE+BSE". Any other group leaves cboExchange
                            // unchanged.
                            if (exch.Equals("(NSE,BSE)"))
                            {
                                cboExchange.Text = "NSE+BSE";
                            }
                            else if (exch.Equals("(FONSE,FOBSE)"))
                            {
                                cboExchange.Text = "NSE+BSE";
                            }
                            else if (exch.Equals("(CDNSE,CDBSE,MCXSX)"))
                            {
                                cboExchange.Text = "CDNSE+CDBSE+MCXSX";
                            }
                            else if (exch.Equals("(MCX,NCDEX)"))
                            {
                                cboExchange.Text = "MCX+NCDEX";
                            }

                            string seg = string.Empty;

                            // For "(NSE,BSE)", piece 2 is an equality, so the value after '=' is
                            // used. Other groups use an "in" list. Any segment text other than
                            // "Equities" selects "F+O".
                            if (exch.Equals("(NSE,BSE)"))
                            {
                                seg = Symbol[2].Split('=')[1].ToString().Replace("'", "").Trim();
                            }
                            else
                            {
                                seg = Symbol[2].Split(new string[] { " in" }, StringSplitOptions.None)[1].ToString().Replace("'", "").Trim();
                            }
                            

                            if (seg.Equals("Equities"))
                            {
                                cboMktSegment.Text = "Equities";
                            }
                            else
                            {
                                cboMktSegment.Text = "F+O";
                            }

                            cboSecurity.Text = "(ALL)";                            
                        }
                        else
                        {
                            String[] Symbol = ConfigurationService.NPMarketWatchFilter.Split(new string[] { "and" }, StringSplitOptions.None);
                            // Looks the UMC up in the cached NETPOSITIONQUERY table so that the
                            // combo can show the scrip name stored with that UMC.
                            DataTable dt = EltaDorApplication.ReportDataCache.GetDataTable("NETPOSITIONQUERY");

                            // Here the UMC is taken from piece 1, not piece 2 as in
                            // SetFilterFromDashboard, so the string from a scrip-selected caller
                            // has only two pieces before the UMC.
                            var results = from table in dt.AsEnumerable()
                                          where (table.Field<string>("UMC") == Symbol[1].Split('=')[1].Replace("'", "").Trim())
                                          select table.Field<string>("Scrip");

                            List<string> Data = results.ToList();

                            // The first matching row's Scrip wins. With no match, the value after
                            // '=' in piece 0 is shown instead. For example, with no cached row,
                            // "Scrip = 'ABC' and ..." shows "ABC".
                            if (Data.Count > 0)
                            {
                                cboSecurity.Text = Data[0].Trim().ToString();
                            }
                            else
                            {
                                cboSecurity.Text = Symbol[0].Split('=')[1].Replace("'", "").Trim();
                            }
                        }
                        
                        // "1 = 1" matches every row; the grid view was already built with the
                        // earlier _query, so this only changes the field.
                        _query = "1 = 1";
                    }
                    else
                    {
                        cboSecurity.Text = "(ALL)";
                    }

                }
                else
                {
                    cboSecurity.Text = "(ALL)";
                }

                #endregion

                // Trading account and expiry start unfiltered on every load path.
                cboTradingAccount.Text = "(ALL)";
                cboExpiryDate.Text = "(ALL)";

                // A set active client overrides any client code taken from the F6 filter above.
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
                }

                // Focus ends on the client combo, and its Enter handler commits the filter built
                // from the combo values set above.
                cboClient.Focus();
                // The current values are kept so later changes can be compared with the previous
                // exchange, segment, periodicity and client type.
                PrevExchange = cboExchange.Text;
                PrevSegment = cboMktSegment.Text;
                PrevPeriodicity = cboPeriodicity.Text;
                PrevClientType = cboClientType.Text;
                // The tree stays out of the tab order until Combo_ChangeCommitted applies a filter
                // while the tree pane is open.
                tvNetPosition.TabStop = false;
                // The status line is drawn first. Then both autocomplete lists are loaded from the
                // database using the combo values as they stand at the end of load.
                DisplayStatusBar();
                LoadAutoCompleteForScrip();
                LoadAutoCompleteForClient();
                
            }
            catch (Exception ex)
            {

                // Suffix "1" marks a failure in the common load.
                ErrorLogger.HandleError("NetPositionIntegratedForm_Load_Common", ex, strMessageString + "1");
            }
        }

    /// <summary>
    /// Fetches client codes through NetPositionDAL using the parameterless QueryGenerator overload,
    /// with the self variant used while My Net Position is open. The codes are appended to
    /// clientautoclst, which is then bound as a suggest-append custom source. Any exception is
    /// swallowed, so the combo keeps whatever autocomplete it had.
    /// </summary>
    private void LoadAutoCompleteForClient()
    {

        try
        {
            string _selfquery = QueryGenerator();

            DataSet dsCLientwithTradingInfo = null;
            using (NetPositionDAL objData = new NetPositionDAL())
            {
                if (PreferencesController.IsMyNetPositionOpen)
                {
                    dsCLientwithTradingInfo = objData.GetClientsListSelf(_selfquery);
                }
                else
                {
                    dsCLientwithTradingInfo = objData.GetClientsList(_selfquery);
                }
                // Tables[0] is read only when a DataSet came back, and an empty result adds
                // nothing. The ClientCode column must exist, or Field<string> throws and the catch
                // ends the method.
                if (dsCLientwithTradingInfo != null && dsCLientwithTradingInfo.Tables[0].Rows.Count > 0)
                {
                    string[] clientlist = dsCLientwithTradingInfo.Tables[0].AsEnumerable().Select(x => x.Field<string>("ClientCode")).ToArray();
                    clientautoclst.AddRange(clientlist);
                }
                cboClient.AutoCompleteCustomSource = null;
                if (clientautoclst != null)
                {
                    cboClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                    cboClient.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
                    cboClient.AutoCompleteCustomSource = clientautoclst;
                }
            }
        }
        catch(Exception )
        { 
        }
    }

    /// <summary>
    /// Builds the scrip list from the exchange, segment, client and client type combos only.
    /// Security, trading account and expiry are passed as "", so their conditions are skipped,
    /// while periodicity is still read inside QueryGenerator.
    /// </summary>
    private void LoadAutoCompleteForScrip()
    {
        try
        {
            // For example, with exchange "NSE", all others "(ALL)" and periodicity "Daily", the
            // query is "(Exchange = 'NSE' or Exchange = 'FONSE') AND  NetPositionType = 'Daily' ".
            string query = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(),cboClientType.Text.ToString(), "", "", "");
            DataSet dsScripInfo = new DataSet();

            using (NetPositionDAL objDal = new NetPositionDAL())
            {
                if (PreferencesController.IsMyNetPositionOpen)
                {
                    dsScripInfo = objDal.GetSecuritiesListSelf(query);
                }
                else
                {
                    dsScripInfo = objDal.GetSecuritiesList(query);
                }
                
                // Only the Scrip column of the first table is taken. A null DataSet or zero rows
                // leaves the collection as it was.
                if (dsScripInfo != null && dsScripInfo.Tables[0].Rows.Count > 0)
                {
                    string[] secList = dsScripInfo.Tables[0].AsEnumerable().Select(x => x.Field<string>("Scrip")).ToArray();
                    Scripautoclst.AddRange(secList);
                }
            }
            cboSecurity.AutoCompleteCustomSource = null;
            if (Scripautoclst != null)
            {
                cboSecurity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                cboSecurity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
                cboSecurity.AutoCompleteCustomSource = Scripautoclst;
            }
        }
        catch (Exception e)
        {
            // Failures are logged with the method name appended after strMessageString.
            ErrorLogger.HandleError(strMessageString + ".LoadAutoCompleteForScrip() ", e, "1");
        }
    }

        /// <summary>
        /// Shared Enter and Leave handler for every filter combo. Exchange, segment, periodicity
        /// and client type return early when unchanged. Security, client, trading account and
        /// expiry have no such check, so they re-filter on every leave. A committed change rebuilds
        /// the filter, sends it to the view and records the new Prev values.
        /// </summary>
        private void Combo_ChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to ComboBox. That holds for the event wiring in load and for
                // the call from cboPeriodicity_KeyDown, which passes its own combo.
                if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboPeriodicity"))
                {
                    if (!PrevPeriodicity.Equals(cboPeriodicity.Text))
                    {
                        TvRefresh = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboMktSegment"))
                {
                    if (!PrevSegment.Equals(cboMktSegment.Text))
                    {
                        TvRefresh = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboExchange"))
                {
                    // The Shift+Tab focus move runs before the unchanged check, so it happens even
                    // when the exchange value did not change.
                    if (isShiftTabExchange)
                    {
                        if (splitContainer1.SplitterDistance.Equals(0))
                            grdNetPositionIntegrated.Select();
                        else
                            tvNetPosition.Focus();
                    }
                    isShiftTabExchange = false;

                    if (!PrevExchange.Equals(cboExchange.Text))
                    {
                        TvRefresh = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboClientType"))
                {
                    if (!PrevClientType.Equals(cboClientType.Text))
                    {
                        TvRefresh = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboTradingAccount") && isTabPressfromTradingAccount)
                {
                    if (grdNetPositionIntegrated.RowCount > 0)
                    {
                        grdNetPositionIntegrated.Select();
                        grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.SetFocus);
                    }
                    isTabPressfromTradingAccount = false;
                }

                // The client list is reloaded only for the four combos that narrow which clients
                // exist. A change of security, account or expiry keeps the current list.
                if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboPeriodicity") || ((System.Windows.Forms.ComboBox)sender).Name.Equals("cboMktSegment") || ((System.Windows.Forms.ComboBox)sender).Name.Equals("cboExchange") || ((System.Windows.Forms.ComboBox)sender).Name.Equals("cboClientType"))
                {
                    FillClientCodeCombo();
                }

                // Typed "all" in any case, or an empty client, is normalised to the "(ALL)" label
                // that QueryGenerator treats as "no condition".
                if (string.IsNullOrEmpty(cboClient.Text) || cboClient.Text.ToUpper().Equals("ALL"))
                    cboClient.Text = "(ALL)";
                if (cboTradingAccount.Text.ToUpper().Equals("ALL"))
                    cboTradingAccount.Text = "(ALL)";
                if (cboSecurity.Text.ToUpper().Equals("ALL"))
                    cboSecurity.Text = "(ALL)";

                // The client must be an item of the refreshed combo. "(ALL)" always passes because
                // FillClientCodeCombo inserts it at index 0. An unknown code falls back to the
                // active client, to the dealer's own code for source "7", or to blank.
                if (cboClient.Items.Contains(cboClient.Text.ToString()))
                {
                    FillTradingAndSecurity();
                }
                else
                {
                    if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)) { cboClient.Text = EltaDorApplication.DealerInfo.ActiveClient; }
                    else if (ConfigurationService.getTradingSource().Trim().Equals("7")) { cboClient.Text = EltaDorApplication.DealerInfo.ClientCode; }
                    else { cboClient.Text = ""; }
                    // On the fallback path, _query is cleared and the view filter and Prev values
                    // are left alone. The next commit therefore still sees the old Prev values and
                    // compares against them.
                    _query = "";
                    return;
                }

                // Every combo is passed in, so this filter is the full set of conditions.
                _query = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), cboSecurity.Text.ToString(), cboTradingAccount.Text.ToString(), cboExpiryDate.Text.ToString());
                string Title = string.Empty;
                // The prefix names the report and is joined to the filter with '^'. For example,
                // client "C1" with Daily periodicity sends "DAILYINTEGRATED^ClientCode='C1' AND
                // NetPositionType = 'Daily' ".
                if (PreferencesController.IsMyNetPositionOpen)
                {
                    Title = "SELFNETPOSITIONQUERY^";
                }
                else 
                {
                    Title = "DAILYINTEGRATED^";
                }
                _myNetPositionIntegratedView.ChangeFilter(Title + _query);

                // Prev values are updated only after ChangeFilter has been called, so a failed
                // commit is compared against the last applied state next time.
                PrevExchange = cboExchange.Text;
                PrevSegment = cboMktSegment.Text;
                PrevPeriodicity = cboPeriodicity.Text;
                PrevClientType = cboClientType.Text;
                TvRefresh = false;

                // The tree joins the tab order only while its pane is visible.
                if (this.splitContainer1.SplitterDistance != 0)
                {
                    tvNetPosition.TabStop = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Each exchange selection swaps the segment list to match it.
        /// </summary>
        private void cboexchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FillCombos();
        }
        /// <summary>
        /// Passes the scrip's map key to the view's method of the same name. The open report does
        /// not change the call.
        /// </summary>
        public void AddF6ScripInNetPostion(string Mapkey)
        {
            if(PreferencesController.IsMyNetPositionOpen)
                _myNetPositionIntegratedView.AddF6ScripInNetPostion(Mapkey);
            else
                _myNetPositionIntegratedView.AddF6ScripInNetPostion(Mapkey);
        }

        /// <summary>
        /// Runs on a pool thread started from load. The first window (_npCount == 1) calls
        /// AddFeeds, and any later window calls AddNPView. The report name depends on whether My
        /// Net Position is open. A count of 0 or below does nothing.
        /// </summary>
        private void RegisterFeed()
        { 
            string condition="";
            // The feed condition is always the settlement one, whatever periodicity the combo
            // shows.
            condition=" NetPositionType = 'Settlement' ";
            if (_npCount == 1)
            {
                if (PreferencesController.IsMyNetPositionOpen)
                    _myNetPositionIntegratedView.AddFeeds("SELFNETPOSITIONQUERY", condition, null);
                else
                    _myNetPositionIntegratedView.AddFeeds("NETPOSITIONQUERY", condition, null);
            }
            else if (_npCount > 1)
            {
                if (PreferencesController.IsMyNetPositionOpen)
                    _myNetPositionIntegratedView.AddNPView("SELFNETPOSITIONQUERY", condition);
                else
                    _myNetPositionIntegratedView.AddNPView("NETPOSITIONQUERY", condition);
            }
        }
        /// <summary>
        /// Picks the segment list from the exchange text. For example, "MCX+NCDEX" loads
        /// NetPositionFutureMarketSegment. An exchange that matches none of the branches, such as
        /// "CDNSE+CDBSE+MCXSX", leaves the current list bound.
        /// </summary>
        private void FillCombos()
        {
            if (cboExchange.Text.ToString() == "(ALL)")
                cboMktSegment.DataSource = ListService.GetListValue("NetPositionNSEMarketSegment");
            else if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE") || cboExchange.Text.Equals("NSE+BSE"))
                cboMktSegment.DataSource = ListService.GetListValue("NetPositionBSEMarketSegment");
            else if (cboExchange.Text.Equals("MCX") || cboExchange.Text.Equals("NCDEX") || cboExchange.Text.Equals("MCX+NCDEX"))
                cboMktSegment.DataSource = ListService.GetListValue("NetPositionFutureMarketSegment");
            else if (cboExchange.Text.Equals("CDNSE") || cboExchange.Text.Equals("MCXSX") || cboExchange.Text.Equals("CDBSE"))
                cboMktSegment.DataSource = ListService.GetListValue("NetPositionFOBSEMarketSegment");
        }

        /// <summary>
        /// The check mark reflects whether the title bar is shown. A checked item hides the border,
        /// and an unchecked one restores a sizable border. The check is flipped on each click.
        /// </summary>
        private void NetPositionIntegratedTitleBar_Click(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["TitleBar"])).Checked)
            {
                FormBorderStyle = FormBorderStyle.None;
                ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["TitleBar"])).Checked = false;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["TitleBar"])).Checked = true;
            }
        }
        /// <summary>
        /// Flips the check mark and the in-memory preference, then writes the new value to the
        /// otherpreferences table and broadcasts which mode is now active.
        /// </summary>
        private void SquareOffPositionWithOutBulkOrder_Click(object sender, EventArgs e)
        {
            try
            {
                string _message = "";
                if (((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Checked)
                {
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Checked = false;
                    PreferencesController.IsSqrOffPositionwithoutBulkOrder = false;
                    _message="Configuration changed to SquareOff Position activity using BulkOrder window.";
                }
                else
                {
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Checked = true;
                    PreferencesController.IsSqrOffPositionwithoutBulkOrder = true; 
                    _message="Configuration changed to SquareOff Position activity without BulkOrder window.";
                }

                using (PreferencesDAL objDAL = new PreferencesDAL())
                {
                    // The bool is concatenated into the SQL text, so C# writes it as True or
                    // False.
                    objDAL.UpdateMktOpenWithTab("update otherpreferences set ServersideSqrOffPositionwithBulkOrder = " + PreferencesController.IsSqrOffPositionwithoutBulkOrder + ";");
                }

                EltaDorApplication.MainFormController.SetBroadcastMessage(_message);
            }
            catch
            { }
        }
        /// <summary>
        /// Runs each time the context menu opens. It shows or hides window-level items, first
        /// disables every order and square-off item, and then enables items again from the rows
        /// selected in the view. The first selected row decides buy, sell, conversion, square-off
        /// and rollover. The row count and the NetPositionId values 999999999 and 999999998 gate
        /// the rest.
        /// </summary>
        private void contextMenuStripIntegratedNetPosition_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                this.Focus();
                _enableSquareOff = false;
                // A form that is inside an MDI parent or another control offers "open outside". A
                // free-floating form offers "open inside".
                if (MdiParent != null || this.Parent != null)
                {
                    contextMenuStripIntegratedNetPosition.Items["mnuOpenOutSide"].Visible = true;
                    contextMenuStripIntegratedNetPosition.Items["mnuOpenInSide"].Visible = false;
                }
                else
                {
                    contextMenuStripIntegratedNetPosition.Items["mnuOpenOutSide"].Visible = false;
                    contextMenuStripIntegratedNetPosition.Items["mnuOpenInSide"].Visible = true;
                }

                // A dashboard-hosted copy hides the tree, title bar, open-outside, rollover,
                // filter bar and above-all items, since those act on a standalone window.
                if (_IsThisOpenFromDashBoard)
                {
                    contextMenuStripIntegratedNetPosition.Items["mnuHidetreeview"].Visible = false;
                    contextMenuStripIntegratedNetPosition.Items["mnudisplaytreeview"].Visible = false;
                    contextMenuStripIntegratedNetPosition.Items["titlebar"].Visible = false;
                    contextMenuStripIntegratedNetPosition.Items["mnuOpenOutSide"].Visible = false;
                    contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Visible = false;
                    contextMenuStripIntegratedNetPosition.Items["mnuFilterBar"].Visible = false;
                    contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"].Visible = false;
                }
                // Disabling these items on every opening keeps a previous selection's state from
                // carrying over to a new one.
                contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = false;
                contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = false;
                contextMenuStripIntegratedNetPosition.Items["mnuPrintAllNCR"].Enabled = false;
                contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = false;
                contextMenuStripIntegratedNetPosition.Items["SizeToFitColumn"].Enabled = true;
                contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Enabled = false;
                contextMenuStripIntegratedNetPosition.Items["mnuBuyOrder"].Enabled = false;
                contextMenuStripIntegratedNetPosition.Items["mnuSellOrder"].Enabled = false;
                contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = false;

                if (AboveAll == true)
                {
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"])).Checked = true;
                }
                else
                {
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"])).Checked = false;
                }

                // A collapsed splitter (0) offers "display tree view". An open one offers "hide
                // tree view".
                if (this.splitContainer1.SplitterDistance != 0)
                {
                    ((ContextMenuStrip)sender).Items["mnuHidetreeview"].Enabled = true;
                    ((ContextMenuStrip)sender).Items["mnudisplaytreeview"].Enabled = false;
                }
                else
                {
                    ((ContextMenuStrip)sender).Items["mnudisplaytreeview"].Enabled = true;
                    ((ContextMenuStrip)sender).Items["mnuHidetreeview"].Enabled = false;
                }

                if (_myNetPositionIntegratedView.RowCount > 0)
                {
                    contextMenuStripIntegratedNetPosition.Items["mnuCreateProfile"].Enabled = true;
                    contextMenuStripIntegratedNetPosition.Items["mnuSizeToFit"].Enabled = true;
                    contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = false;
                    contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = false;
                    contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = false;
                    contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = false;

                    if (_myNetPositionIntegratedView.GetSelectedItem() != null)
                    {
                        // The selection is an ArrayList of DataRow objects, and only its first row
                        // is held in drSelected for the per-row checks below.
                        ArrayList SelectRow = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        if (SelectRow.Count > 0)
                        {
                            DataRow drSelected;
                            drSelected = (DataRow)SelectRow[0];

                            // One row enables square-off position unless its NetPositionId is
                            // 999999999 or 999999998. Two rows stay disabled only for exactly
                            // 999999998 followed by 999999999. Three or more rows enable it.
                            if (SelectRow.Count.Equals(1))
                            {
                                if (drSelected["NetPositionId"].Equals(999999999) || drSelected["NetPositionId"].Equals(999999998))
                                {
                                    contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = false;
                                }
                                else
                                {
                                    contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = true;
                                }
                            }
                            else if (SelectRow.Count.Equals(2))
                            {
                                if (((System.Data.DataRow)SelectRow[0])["NetPositionId"].Equals(999999998) && ((System.Data.DataRow)SelectRow[1])["NetPositionId"].Equals(999999999))
                                {
                                    contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = false;
                                    contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = false;
                                }
                                else
                                {
                                    contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = true;
                                    contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = true;
                                }
                            }
                            else if (SelectRow.Count > 2)
                            {
                                contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = true;
                            }
                            // Buy and sell are enabled only when the first row's NetPositionId is
                            // neither 999999999 nor 999999998. Convert.ToInt64 throws on a
                            // non-numeric id, and the outer catch then logs with suffix "6".
                            if (Convert.ToInt64(drSelected["NetPositionId"]) != 999999999)
                            {
                                if (Convert.ToInt64(drSelected["NetPositionId"]) != 999999998)
                                {
                                    contextMenuStripIntegratedNetPosition.Items["mnuBuyOrder"].Enabled = true;
                                    contextMenuStripIntegratedNetPosition.Items["mnuSellOrder"].Enabled = true;
                                }
                                // Conversion and square-off are considered only when Net Qty is
                                // not null and not 0, NetPositionId is 0 or more, and the row's
                                // exchange is in the dealer's exchange list.
                                if (drSelected["Net Qty"] != DBNull.Value && Convert.ToDouble(drSelected["NetPositionId"]) >= 0 && (Convert.ToDouble(drSelected["Net Qty"])) != 0 && (EltaDorApplication.DealerInfo.ExchangeList.Contains(drSelected["Exchange"].ToString())))
                                {
                                    if (drSelected["Group"].ToString().Equals("AU"))
                                    {
                                        contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = false;
                                        contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = false;
                                    }
                                    else
                                    {
                                        // For two rows, the inner Count-equals-1 test is false.
                                        // The rule then depends on the second row's ItemArray[1]
                                        // being the string "999999998" or its ItemArray[2] being
                                        // "999999999". A single row always qualifies.
                                        if (SelectRow.Count.Equals(1) || ((SelectRow.Count.Equals(2) && (SelectRow.Count.Equals(1) || ((System.Data.DataRow)SelectRow[1]).ItemArray[1].Equals("999999998") || ((System.Data.DataRow)SelectRow[1]).ItemArray[2].Equals("999999999")))))
                                        {
                                            contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = true;
                                        }
                                        else if (SelectRow.Count.Equals(3))
                                        {
                                            if (((System.Data.DataRow)SelectRow[2]).ItemArray[1].Equals("(All)") || ((System.Data.DataRow)SelectRow[2]).ItemArray[2].Equals("999999999"))
                                            {
                                                contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = true;
                                            }
                                        }
                                        // TradeType "MFS" keeps square-off disabled. Any other
                                        // trade type also enables square-off position and partial
                                        // square-off.
                                        if (drSelected["TradeType"].ToString().Equals("MFS"))
                                        {
                                            contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = false;
                                        }
                                        else
                                        {
                                            if (SelectRow.Count.Equals(1) || ((SelectRow.Count.Equals(2) && (SelectRow.Count.Equals(1) || ((System.Data.DataRow)SelectRow[1]).ItemArray[1].Equals("999999998") || ((System.Data.DataRow)SelectRow[1]).ItemArray[2].Equals("999999999")))))
                                            {
                                                contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = true;
                                            }
                                            else if (SelectRow.Count.Equals(3))
                                            {
                                                if (((System.Data.DataRow)SelectRow[2]).ItemArray[1].Equals("(All)") || ((System.Data.DataRow)SelectRow[2]).ItemArray[2].Equals("999999999"))
                                                {
                                                    contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = true;
                                                }
                                            }
                                            contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = true;
                                            contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = true;
                                        }
                                    }
                                }
                                // Rollover applies to a single selected row whose InstrumentName
                                // starts with "FUT" and whose Net Qty is not 0.
                                if (SelectRow.Count.Equals(1))
                                {
                                    if (drSelected["InstrumentName"].ToString().StartsWith("FUT"))
                                    {
                                        if (Convert.ToInt32(drSelected["Net Qty"]) != 0)
                                        {
                                            try
                                            {
                                                contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Enabled = true;
                                                DateTime expiry = Convert.ToDateTime(drSelected["Series"].ToString()).Date;
                                                // The week number is 1 + day / 7 with integer
                                                // division. For example, an expiry on the 27th gives
                                                // 4, and today being the 22nd also gives 4. In the
                                                // same month the item reads "RollOver"; otherwise it
                                                // reads "Expiry MoveOver".
                                                int _expWeek = 1 + expiry.Day / 7;
                                                int _todayWeek = 1 + DateTime.Now.Date.Day / 7;
                                                if (_expWeek.Equals(_todayWeek))
                                                {
                                                    if (expiry.Month.Equals(System.DateTime.Now.Date.Month))
                                                    {
                                                        contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Text = "RollOver";
                                                    }
                                                    else
                                                        contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Text = "Expiry MoveOver";
                                                }
                                                else
                                                    contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Text = "Expiry MoveOver";
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                }
                            }
                            drSelected = null;
                        }
                    }
                }
                else
                {
                    // With no rows, the profile, size-to-fit and conversion items are turned off.
                    contextMenuStripIntegratedNetPosition.Items["mnuCreateProfile"].Enabled = false;
                    contextMenuStripIntegratedNetPosition.Items["mnuSizeToFit"].Enabled = false;
                    contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = false;
                }

                // The Grid check mirrors the view's ShowGrid flag each time the menu opens.
                bool gridstate = _myNetPositionIntegratedView.ShowGrid;
                if (gridstate)
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["Grid"])).Checked = true;
                else
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["Grid"])).Checked = false;

                if (FilterBar == true)
                {
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuFilterBar"])).Checked = true;
                }
                else
                {
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuFilterBar"])).Checked = false;
                }

                ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Checked = PreferencesController.IsSqrOffPositionwithoutBulkOrder;
                // The item text switches with the preference. Character 160 is a non-breaking
                // space placed before the ">".
                if (PreferencesController.IsSqrOffPositionwithoutBulkOrder)
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Text = "Preferences" + ((char)160) + "> SquareOffPosition without BulkOrder window";
                else
                    ((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Text = "Preferences" + ((char)160) + "> SquareOffPosition using BulkOrder window";

            }
            catch (Exception ex)
            {
                // Suffix "6" marks a failure while preparing the menu.
                ErrorLogger.HandleError("contextMenuStripIntegratedNetPosition_Opening", ex, strMessageString + "6");
            }
        }

        /// <summary>
        /// Sends server-side requests for each selected row in two passes. The first pass sends an
        /// "$ACTION=Cancel" request for every row whose account is not MarginPlus and broadcasts a
        /// notice for every row. The second pass sends "$ACTION=SquareOff" only for rows with a
        /// non-zero Net Qty. All cancel requests are therefore sent before any square-off request.
        /// </summary>
        private void SquareOffPositionFromServer(ArrayList SelectRow,string NetpositionType)
        {
            try
            {
                if (SelectRow.Count > 0)
                {
                    DataRow drNp;
                    string Scrip = string.Empty;
                    StringBuilder SqrBuilder = new StringBuilder();
                    for (int i = 0; i < SelectRow.Count; i++)
                    {
                        drNp = (DataRow)SelectRow[i];
                        SqrBuilder.Clear();
                        // The lookup key is the exchange in upper case plus "#EQUITY", for example
                        // "NSE#EQUITY". A missing key gives null, and Clone then throws, so the
                        // outer catch logs the error and no further rows are sent.
                        string[] stMarginPlusAllowed = (string[])EltaDorApplication.DealerInfo.TradingAccountExchangeList[(drNp["Exchange"].ToString().Trim().ToUpper() + "#" + "EQUITY")].Clone();

                        // For index instruments, the scrip is read from the
                        // "<Exchange>Scripmaster" table by contract name, with single quotes
                        // doubled. Other rows use the row's Scrip value as it is.
                        if (!string.IsNullOrEmpty(drNp["InstrumentName"].ToString()) && drNp["InstrumentName"].ToString().ToUpper().EndsWith("IDX"))
                        {
                            using (SecuritiesDAL objDal = new SecuritiesDAL())
                            {
                                Scrip = objDal.GetIndexToken("Select Scrip from " + drNp["Exchange"].ToString() + "Scripmaster where ContractName = '" + drNp["DFCScripCode"].ToString().Replace("'", "''") + "'");
                            }
                        }
                        else
                            Scrip = drNp["Scrip"].ToString();

                        // Char 44 is a comma, so an account "ABC" is tested as "ABC,MPT". A match
                        // skips the row with a "not allowed" broadcast.
                        if (stMarginPlusAllowed.Contains(drNp["TradingAccount"].ToString().Trim().ToUpper() + ((char)44) + "MPT"))
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage("MarginPlus SquareOffPosition Not Allowed for Exchange: " + drNp["Exchange"] + ", Scrip: " + drNp["Scrip"] + ", Clientcode: " + drNp["ClientCode"] + " and ProductType:" + drNp["TradingAccount"] + ".");
                            continue;
                        }
                        else
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage("SquareOffPosition request generated for Exchange: " + drNp["Exchange"] + ", Scrip: " + Scrip + ", Clientcode: " + drNp["ClientCode"] + " and ProductType:" + drNp["TradingAccount"] + ".");
                            // The request is a series of KEY=VALUE pairs joined by '$', with the
                            // session, source and placing dealer taken from DealerInfo.
                            SqrBuilder.Append("ORDERTYPE=SquareOffPosition" +
                                                "$SESSIONNO=" + EltaDorApplication.DealerInfo.SessionNo +
                                                "$SOURCE=" + EltaDorApplication.DealerInfo.Source +
                                                "$ORDERPLACEDBY=" + EltaDorApplication.DealerInfo.ClientCode +
                                                "$CLIENTCODE=" + drNp["ClientCode"].ToString().Trim() +
                                                "$TRADINGACCOUNT=" + drNp["TradingAccount"].ToString().Trim() +
                                                "$EXCHANGE=" + drNp["Exchange"].ToString().Trim() +
                                                "$SCRIP=" + Scrip.Trim() +
                                                "$ACTION=Cancel" +
                                                "$NetPositionType=" + NetpositionType);
                            EltaDorApplication.TradeManager.SquareOffPositionFromServer(SqrBuilder.ToString());
                        }
                    }
                    for (int i = 0; i < SelectRow.Count; i++)
                    {
                        // A row is skipped when Net Qty is empty or converts to 0, for example
                        // "0". Only open quantities reach the square-off request.
                        if (!string.IsNullOrEmpty(((System.Data.DataRow)SelectRow[i])["Net Qty"].ToString()) && Convert.ToDouble(((System.Data.DataRow)SelectRow[i])["Net Qty"]) != 0)
                        {
                            drNp = (DataRow)SelectRow[i];
                            SqrBuilder.Clear();
                            Scrip = string.Empty;
                            string[] stMarginPlusAllowed = (string[])EltaDorApplication.DealerInfo.TradingAccountExchangeList[(drNp["Exchange"].ToString().Trim().ToUpper() + "#" + "EQUITY")].Clone();

                            if (!string.IsNullOrEmpty(drNp["InstrumentName"].ToString()) && drNp["InstrumentName"].ToString().ToUpper().EndsWith("IDX"))
                            {
                                SecuritiesDAL objDAL = new SecuritiesDAL();
                                try
                                {
                                    Scrip = objDAL.GetIndexToken("Select Scrip from " + drNp["Exchange"].ToString() + "Scripmaster where ContractName = '" + drNp["DFCScripCode"].ToString().Replace("'", "''") + "'");
                                }
                                finally
                                {
                                    if (objDAL != null)
                                        objDAL.Dispose();
                                }
                            }
                            else
                                Scrip = drNp["Scrip"].ToString();

                            // MarginPlus rows are skipped here without a further message, because
                            // the first pass already broadcast one for them.
                            if (!(stMarginPlusAllowed.Contains(drNp["TradingAccount"].ToString().Trim().ToUpper() + ((char)44) + "MPT")))
                            {
                                // This pass writes to the file log and does not broadcast on the
                                // status bar.
                                EltaDor.Utility.Logging.FileLogger.logMessage("SquareOffPosition request generated for Exchange: " + drNp["Exchange"] + ", Scrip: " + Scrip + ", Clientcode: " + drNp["ClientCode"] + " and ProductType:" + drNp["TradingAccount"] + ".");
                                SqrBuilder.Append("ORDERTYPE=SquareOffPosition" +
                                                    "$SESSIONNO=" + EltaDorApplication.DealerInfo.SessionNo +
                                                    "$SOURCE=" + EltaDorApplication.DealerInfo.Source +
                                                    "$ORDERPLACEDBY=" + EltaDorApplication.DealerInfo.ClientCode +
                                                    "$CLIENTCODE=" + drNp["ClientCode"].ToString().Trim() +
                                                    "$TRADINGACCOUNT=" + drNp["TradingAccount"].ToString().Trim() +
                                                    "$EXCHANGE=" + drNp["Exchange"].ToString().Trim() +
                                                    "$SCRIP=" + Scrip.Trim() +
                                                    "$ACTION=SquareOff" +
                                                    "$NetPositionType=" + NetpositionType);
                                EltaDorApplication.TradeManager.SquareOffPositionFromServer(SqrBuilder.ToString());
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in either pass ends the method. Requests already sent stay sent.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("SquareOffPositionFromServer : ", ex, "");
            }
        }

        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // When fresh-row insertion is on, each data change may bring a new client code through
            // the shared queue. The dashboard-hosted copy skips this.
            if (ConfigurationService.IsFreshRowInsertNetPosition && _IsThisOpenFromDashBoard == false)
            {
                AddClientInCombo();
            }
            // The status line is refreshed on every data change, including in the dashboard copy.
            DisplayStatusBar();
        }

        /// <summary>
        /// Builds the bracketed BQ/SQ/NQ/value/BPL/M2M/TotVal summary from the grid's last row and
        /// colours the M2M and BPL values. Every failure is swallowed, so a bad cell leaves the
        /// status line as it was.
        /// </summary>
        private void DisplayStatusBar()
        {
            try
            {
                // A data-changed event that arrives after the form is disposed does nothing, so
                // disposed controls are never touched.
                if (IsDisposed == false)
                {
                    // The data-changed event can arrive off the UI thread, so the work is
                    // re-posted to the form's thread before any control is touched.
                    if (InvokeRequired)
                    {
                        // SelectNewRow is used only as a parameterless delegate type. The
                        // re-posted call runs the whole method again on the UI thread.
                        BeginInvoke(new SelectNewRow(DisplayStatusBar));
                        return;
                    }
                    try
                    {
                        // "1 = 2" is the filter that matches no rows, so the status line is
                        // cleared instead of reading a row.
                        if (_query.Equals("1 = 2"))
                        {
                            rchMessage.Text = "";
                        }
                        else
                        {
                            StringBuilder message = new StringBuilder();
                            // The status line reads the grid's last row. The column positions used
                            // below depend on which layout is active: with My Net Position open,
                            // BQ/SQ/NQ come from columns 7/10/13; otherwise they come from
                            // 19/22/25.
                            object[] selectRow = _myNetPositionIntegratedView.getSelectedRow(_myNetPositionIntegratedView.RowCount - 1);
                            // A null row, for example when the grid is empty, clears the status
                            // line.
                            if (selectRow != null)
                            {
                                if (PreferencesController.IsMyNetPositionOpen)
                                {
                                    message.Append("[BQ:" + selectRow[7].ToString());
                                    message.Append("][SQ:" + selectRow[10].ToString());
                                    message.Append("][NQ:" + selectRow[13].ToString());
                                    message.Append("][BVal:" + NumberAfterDecimal(selectRow[8].ToString()));
                                    message.Append("][SVal:" + NumberAfterDecimal(selectRow[11].ToString()));
                                    message.Append("][NVal:" + NumberAfterDecimal(selectRow[14].ToString()));
                                    message.Append("][BPL:" + NumberAfterDecimal(selectRow[23].ToString()));
                                    message.Append("][M2M:" + NumberAfterDecimal(selectRow[45].ToString()));
                                    // TotVal is buy value plus sell value, added as decimals.
                                    // Example: 1000.50 + 250.25 gives "1250.75".
                                    message.Append("][TotVal:" + NumberAfterDecimal(Convert.ToString(Convert.ToDecimal(selectRow[8]) + Convert.ToDecimal(selectRow[11]))) + "]");
                                    // The text is assigned only after every value has been
                                    // converted. If a conversion fails, for example
                                    // Convert.ToDecimal on DBNull, the previous status text stays.
                                    rchMessage.Text = message.ToString();
                                    // The coloured span starts just after the "[M2M:" tag, which
                                    // is 5 characters long. Its length is the raw value's string
                                    // length, so it can differ from the trimmed text that is
                                    // shown. Example: raw "150.50" is shown as "150.5", so the
                                    // span covers one character past it.
                                    int start = rchMessage.Text.IndexOf("[M2M:") + 5;
                                    rchMessage.Select(start, selectRow[45].ToString().Length);
                                    // Positive values are coloured blue and negative ones red.
                                    // Zero keeps the default colour.
                                    if (Convert.ToDouble(selectRow[45]) > 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(selectRow[45]) < 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }

                                    start = rchMessage.Text.IndexOf("[BPL:") + 5;
                                    rchMessage.Select(start, selectRow[23].ToString().Length);
                                    if (Convert.ToDouble(selectRow[23]) > 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(selectRow[23]) < 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    // Clears the selection so the caret is not left inside the
                                    // coloured span.
                                    rchMessage.Select(0, 0);
                                }
                                else
                                {
                                    // Non-self layout: same fields as above, taken at different
                                    // column indexes. M2M is in column 44 here and in column 45
                                    // above.
                                    message.Append("[BQ:" + selectRow[19].ToString());
                                    message.Append("][SQ:" + selectRow[22].ToString());
                                    message.Append("][NQ:" + selectRow[25].ToString());
                                    message.Append("][BVal:" + NumberAfterDecimal(selectRow[20].ToString()));
                                    message.Append("][SVal:" + NumberAfterDecimal(selectRow[23].ToString()));
                                    message.Append("][NVal:" + NumberAfterDecimal(selectRow[26].ToString()));
                                    message.Append("][BPL:" + NumberAfterDecimal(selectRow[32].ToString()));
                                    message.Append("][M2M:" + NumberAfterDecimal(selectRow[44].ToString()));
                                    message.Append("][TotVal:" + NumberAfterDecimal(Convert.ToString(Convert.ToDecimal(selectRow[20]) + Convert.ToDecimal(selectRow[23]))) + "]");
                                    rchMessage.Text = message.ToString();
                                    int start = rchMessage.Text.IndexOf("[M2M:") + 5;
                                    rchMessage.Select(start, selectRow[44].ToString().Length);
                                    if (Convert.ToDouble(selectRow[44]) > 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(selectRow[44]) < 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }

                                    start = rchMessage.Text.IndexOf("[BPL:") + 5;
                                    rchMessage.Select(start, selectRow[32].ToString().Length);
                                    if (Convert.ToDouble(selectRow[32]) > 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(selectRow[32]) < 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    rchMessage.Select(0, 0);
                                }
                            }
                            else
                            {
                                rchMessage.Text = string.Empty;
                            }
                        }
                    }
                    catch
                    { }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Trims trailing zeros from the fractional part of a value's string form. Example:
        /// "12.5000" gives "12.5", "12.000" gives "12", and "12" is returned unchanged. Only the
        /// text after the first dot is looked at.
        /// </summary>
        private string NumberAfterDecimal(string number)
        {
            if (!number.Contains("."))
            {
                return number;
            }
            // Only the text between the first and second dot is used as the fraction, and the
            // whole part is the text before the first dot.
            string numberAfterDecimal = number.Split('.')[1].ToString();
            try
            {
                string Number = number.Split('.')[1].ToString();

                // Walks the fraction from its right end and drops one character per trailing '0',
                // stopping at the first non-zero digit. A non-digit makes int.Parse throw; the
                // catch keeps whatever has been trimmed so far.
                for (int i = Number.Length - 1; i >= 0; i--)
                {
                    if (int.Parse(Number[i].ToString()) == 0)
                    {
                        numberAfterDecimal = numberAfterDecimal.Substring(0, (numberAfterDecimal.Length - 1));
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch
            { }

            // If every fractional digit was zero, the integer part alone is returned, so no
            // trailing dot is left behind.
            if (string.IsNullOrEmpty(numberAfterDecimal))
            {
                numberAfterDecimal = number.Split('.')[0].ToString();
            }
            else
            {
                return ((number.Split('.')[0].ToString()) + "." + numberAfterDecimal);
            }
            return numberAfterDecimal;
        }

        /// <summary>
        /// Escape closes only the standalone window. A dashboard-hosted copy ignores it.
        /// </summary>
        private void NetPositionIntegratedForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (_IsThisOpenFromDashBoard == false)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        this.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                // Suffix "5" marks a key-handling failure.
                ErrorLogger.HandleError("NetPositionIntegratedForm_KeyDown", ex, this.strMessageString + "5");
            }
        }

        private void NetPositionIntegratedForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            {
                // Open-window counters are kept separately for the F6-opened and the normal
                // instances. The cache cleanup below only runs when both reach zero.
                if (_isopenfromAdvanceMP == false)
                {
                    _npCount--;
                }
                if (_isopenfromAdvanceMP == true)
                {
                    _npfromF6Count--;
                }

                // The counter is decremented before either cleanup runs, so their zero checks
                // already count this window as closed.
                if (_IsThisOpenFromDashBoard == true)
                {
                    NetPositionIntegratedForm_FormClosed_Dashboard();
                }
                else
                {
                    NetPositionIntegratedForm_FormClosed_Common();
                }
                try
                {
                    // Turns M2M calculation off and then on again after a 1 ms pause, only for the
                    // standalone My Net Position window when in-memory report data is used.
                    if ((this.Text.Contains("My Net Position")) && (ConfigurationService.inMemoryReportsDataNetposition) && (_IsThisOpenFromDashBoard == false))
                    {
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                        System.Threading.Thread.Sleep(1);
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                    }

                    // Stamps the close time both in memory and in the profile database under the
                    // key OrderbyMyPosition.
                    ConfigurationService.NewFunctionality["OrderbyMyPosition"] = DateTime.Now.ToString();

                    using (ProfileDAL profileDAL = new ProfileDAL())
                    {
                        // The timestamp uses DateTime.Now.ToString, so its format follows the
                        // current culture, and the same text is kept in memory and in the
                        // database.
                        profileDAL.UpdateRecord(@"Update NewFunctionality set `Value` = '" + DateTime.Now.ToString() + "' where `Key` = 'OrderbyMyPosition'");
                    }
                }
                catch
                { }

                // The client cache is only cleared when the last normal instance closes and data
                // is not held in memory. For dealers with client type "A", it is cleared only when
                // dynamic all-client data is on or no active client is set.
                if (ConfigurationService.inMemoryReportsDataNetposition == false)
                {
                    if (_npCount == 0)
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (ConfigurationService.DynamicDealerAllClientsData == true || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                        {
                            EltaDorApplication.ReportDataCache.htUmcltpCache.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Net Position Form Closed On Dashboard Terminal
        /// </summary>
        private void NetPositionIntegratedForm_FormClosed_Dashboard()
        {
            // Dashboard cleanup skips the IsNetPositionOpen reset and the tree-preference save,
            // which are done only by the common close.
            try
            {
                if (ConfigurationService.inMemoryReportsDataNetposition == false)
                {
                    // The LTP table and M2M calculation are shared by every open net-position
                    // window, so they are released only when no window of either kind remains.
                    if (_npCount == 0 && _npfromF6Count == 0)
                    {
                        {
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (ConfigurationService.DynamicDealerAllClientsData == true || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                            {
                                LTPCache.ClearLTPTable();
                                EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                            }
                        }
                    }
                }
                try
                {
                    // CloseView has its own empty catch, so a failure there is not logged under
                    // suffix "10".
                    if (_myNetPositionIntegratedView != null)
                        _myNetPositionIntegratedView.CloseView();
                }
                catch { }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("NetPositionIntegratedForm_FormClosed_Dashboard", ex, this.strMessageString + "10");
            }
        }

        /// <summary>
        /// Net Position Form Closed On Common Terminal
        /// </summary>
        private void NetPositionIntegratedForm_FormClosed_Common()
        {
            try
            {
                // Cleared whenever a standalone window closes, whatever the counters show.
                ConfigurationService.IsNetPositionOpen = false;

                if (ConfigurationService.inMemoryReportsDataNetposition == false)
                {
                    if (_npCount == 0 && _npfromF6Count == 0)
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (ConfigurationService.DynamicDealerAllClientsData == true || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                        {
                            LTPCache.ClearLTPTable();
                        }
                    }
                }
                // The preference is stored as 1 or 0 in an integer column.
                int npIsDisplayTreeview = 0;
                if (PreferencesController.IsdisplayTreeViewInNP)
                {
                    npIsDisplayTreeview = 1;
                }
                else
                {
                    npIsDisplayTreeview = 0;
                }
                string sSql = string.Empty;
                // Persists the tree-view visibility preference as 1 or 0 for the non-default
                // preferences row.
                sSql = "UPDATE GeneralPreferences SET IsDisplayTreeViewInNP = " + npIsDisplayTreeview + " where IsDefault = 0";
                using (NetPositionDAL npimp = new NetPositionDAL())
                {
                    npimp.UpdateDisplayTreeViewInNP(sSql);
                }
            }
            catch
            { }


            try
            {
                // The view is closed before M2M calculation is turned off. M2M is stopped only
                // when both counters are zero and the user-type rule passes.
                _myNetPositionIntegratedView.CloseView();

                if (ConfigurationService.inMemoryReportsDataNetposition == false)
                {
                    if (_npCount == 0 && _npfromF6Count == 0)
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (ConfigurationService.DynamicDealerAllClientsData == true || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                        {
                            EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                        }
                    }
                }

                // Unhooks the combo and tree handlers so they do not fire during teardown. Each
                // line must match the handler that was attached.
                cboClient.Enter -= new EventHandler(Combo_ChangeCommitted);
                cboClient.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboExchange.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboMktSegment.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboSecurity.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboPeriodicity.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboTradingAccount.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboClientType.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboExpiryDate.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboExchange.SelectedIndexChanged -= new EventHandler(cboexchange_SelectedIndexChanged);
                cboSecurity.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboTradingAccount.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboClient.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboPeriodicity.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboClient.KeyPress -= new KeyPressEventHandler(cboClient_KeyPress);
                cboSecurity.KeyPress -= new KeyPressEventHandler(cboSecurity_KeyPress);
                cboExpiryDate.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboTradingAccount.PreviewKeyDown -= new PreviewKeyDownEventHandler(cboTradingAccount_PreviewKeyDown);
                tvNetPosition.PreviewKeyDown -= new PreviewKeyDownEventHandler(tvNetPosition_PreviewKeyDown);
                // Discards any client codes still queued for this form so that a later instance
                // does not pick up stale entries.
                ClearQueue();

            }
            catch (Exception ex)
            {
                // Suffix "10" is shared with the dashboard close, so the method name tells the two
                // apart.
                ErrorLogger.HandleError("NetPositionIntegratedForm_FormClosed_Common", ex, this.strMessageString + "10");
            }
        }

        /// <summary>
        /// The body is empty on purpose: the loop condition itself dequeues each item until
        /// TryDequeue reports that the queue is empty.
        /// </summary>
        private void ClearQueue()
        {
            string strTempItem;
            do
            {
            }
            while (ConfigurationService.NetPositionQueue.TryDequeue(out strTempItem));
        }

        private void cboPeriodicity_KeyDown(object sender, KeyEventArgs e)
        {
            // Down opens a closed drop-down and Escape closes an open one. Return on the client
            // combo commits the filter immediately.
            if (e.KeyCode == Keys.Down && ((ComboBox)sender).DroppedDown == false)
            {
                ((ComboBox)sender).DroppedDown = true;
            }
            else if (e.KeyCode == Keys.Escape && ((ComboBox)sender).DroppedDown)
            {
                ((ComboBox)sender).DroppedDown = false;
            }

            if (e.KeyCode == Keys.Return && ((ComboBox)sender).Name.Equals("cboClient"))
            {
                Combo_ChangeCommitted(sender, e);
                // After Return commits the client filter, the custom autocomplete list is bound
                // again.
                cboClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
        }

        private void cboClient_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Restores the custom autocomplete list after a Shift+Backspace style key
                // combination or after Tab.
                if ((e.KeyData.Equals(Keys.Back | Keys.Shift | Keys.LButton)) || (e.KeyData.Equals(Keys.Tab)))
                {
                    cboClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-reads the colour node, reapplies the saved form settings and redraws the grid so that
        /// a new customisation shows at once.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            xmlNode = getFormNode("Int Net Position", CustomizeType.enumColor);
            formCustomize("Int Net Position", false);
            _myNetPositionIntegratedView.RefreshGrid();
        }

        private void ApplyBackgroundColorOnView()
        {
            char[] comaDelimiter = { ',' };
            // The node is looked up by the view's Name, not by the fixed "Int Net Position" name
            // used at load.
            xmlNode = getFormNode(_myNetPositionIntegratedView.Name, CustomizeType.enumColor);
            // If there is no 'View' attribute in the colour settings, the view falls back to a
            // white background.
            XmlNode columnAttributeNode = xmlNode.SelectSingleNode("Attribute[@name = 'View']");
            if (columnAttributeNode == null)
            {
                _myNetPositionIntegratedView.BackGroundColor = Color.White;
                return;
            }
            // "Y" selects the default colour node; any other value selects the user-defined one.
            // The value is a comma-separated colour list.
            string Default = columnAttributeNode.Attributes.GetNamedItem("default").InnerText;
            if (Default == "Y")
            {
                Default = "Default";
            }
            else
            {
                Default = "UserDefined";
            }
            string odd_even_Colors = columnAttributeNode.SelectSingleNode("BackgroundColor/" + Default).InnerText;
            string[] odd_even_ColorArr = odd_even_Colors.Split(comaDelimiter);
            _myNetPositionIntegratedView.BackGroundColor = getFormatedColor(odd_even_ColorArr);
        }


        /// <summary>
        /// Prints the Print
        /// </summary>
        public void Print()
        {
            // Prints the view's data with its headings, counts, profile and portfolio names under
            // the title "Integrated NetPosition".
            EltaDor.UI.Utility.PrintReport.Print(_myNetPositionIntegratedView.GetData(false), _myNetPositionIntegratedView.ColumnHeadings, _myNetPositionIntegratedView.ColCount, _myNetPositionIntegratedView.RowCount, "Integrated NetPosition", _myNetPositionIntegratedView.ProfileName, _myNetPositionIntegratedView.PortFolioName);
        }

        public void PrintPreview()
        {
        }

        #region IWorkspace

        /// <summary>
        /// Stores position, size and the outside flag under five keys that LoadWorkspaceDetails
        /// reads back by the same names.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return new Hashtable() { 
                { "Top", this.Top },
                { "Left", this.Left }, 
                { "Width", this.Size.Width }, 
                { "Height", this.Size.Height }, 
                { "OpenOutSide", this.OpenOutSide } 
            };
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // A missing OpenOutSide key keeps the current value, which then decides the MDI
            // parent.
            if (wspTable.ContainsKey("OpenOutSide")) { OpenOutSide = Convert.ToBoolean(wspTable["OpenOutSide"]); }
            // The MDI parent is set before Show so that an outside window is not shown as a child
            // first. Position and size are applied after Show, because the form may reposition
            // itself when shown.
            if (OpenOutSide) { this.MdiParent = null; } else { this.MdiParent = mainFormInstance; }
            this.Show();

            if (wspTable.ContainsKey("Top")) { this.Top = Convert.ToInt32(wspTable["Top"]); }
            if (wspTable.ContainsKey("Left")) { this.Left = Convert.ToInt32(wspTable["Left"]); }
            // The size is applied only when both Width and Height are stored, so a half-saved
            // entry leaves the size untouched.
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height")) { this.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"])); }
        }

        #endregion IWorkspace

        /// <summary>
        /// Example: A'B becomes A''B, which stays one literal inside 'A''B'.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            // Doubles single quotes so that a value cannot end the quoted literal in the filter
            // string. Null passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a row filter from the combo selections. "(ALL)" or empty means no condition for
        /// that field. Combined choices expand to OR groups; for example, "NSE" also matches FONSE.
        /// </summary>
        private string QueryGenerator(string Exchange, string MarketSegment, string Client, string clientType, string Security, string TradingAccount, string Expiry)
        {
            // Worked example: exchange "BSE", segment, client and security "(ALL)", and
            // periodicity "Daily" produce "(Exchange = 'BSE' or Exchange = 'FOBSE') AND
            // NetPositionType = 'Daily' ". Each call also resets _enableSquareOff as a side
            // effect.
            StringBuilder query = new StringBuilder();

            // Square-off starts enabled and is disabled below only when a specific client is
            // chosen.
            _enableSquareOff = true;

            if (!(string.IsNullOrEmpty(Exchange)) && Exchange != "(ALL)")
            {
                // Only NSE, NSE+BSE, MCX+NCDEX and BSE expand into OR groups. Any other label,
                // such as "MCX" or "CDNSE+CDBSE+MCXSX", becomes an exact Exchange match on that
                // text.
                if (Exchange.Equals("NSE"))
                {
                    query.Append("(Exchange = 'NSE' or Exchange = 'FONSE') AND ");
                }
                else if (Exchange.Equals("NSE+BSE"))
                {
                    query.Append("(Exchange = 'NSE' or Exchange = 'FONSE' or Exchange = 'BSE' or Exchange = 'FOBSE') AND ");
                }
                else if (Exchange.Equals("MCX+NCDEX"))
                {
                    query.Append("(Exchange = 'MCX' or Exchange = 'NCDEX') AND ");
                }
                else if (Exchange.Equals("BSE"))
                {
                    query.Append("(Exchange = 'BSE' or Exchange = 'FOBSE') AND ");
                }
                else
                {
                    query.Append("Exchange='" + EscapeQueryValue(Exchange) + "' AND ");
                }
            }

            if (!(string.IsNullOrEmpty(MarketSegment)) && MarketSegment != "(ALL)")
            {
                // The combined segment labels expand into OR groups over InstrumentType. Any other
                // segment is matched by name.
                if (MarketSegment == "F+O")
                {
                    query.Append("(InstrumentType = 'Futures' or InstrumentType = 'Options') AND ");
                }
                else if (MarketSegment == "E+F")
                {
                    query.Append(" (InstrumentType  = 'Equities' or InstrumentType  = 'Futures') AND ");
                }
                else if (MarketSegment == "E+O")
                {
                    query.Append(" (InstrumentType = 'Equities' or InstrumentType = 'Options') AND ");
                }
                else
                {
                    query.Append(" InstrumentType='" + EscapeQueryValue(MarketSegment) + "' AND ");
                }
            }

            // A specific client type adds an equality condition; "(ALL)" or empty adds nothing.
            if (!string.IsNullOrEmpty(clientType) && clientType != "(ALL)" && !string.IsNullOrEmpty(clientType))
            {
                query.Append("ClientType ='" + EscapeQueryValue(clientType) + "' AND ");
            }
            if (!string.IsNullOrEmpty(Client) && Client != "(ALL)")
            {
                // to enable or disable the squareoff button
                _enableSquareOff = false; // if there is client code in combobox

                if (!string.IsNullOrEmpty(Client))
                {
                    query.Append("ClientCode='" + EscapeQueryValue(Client) + "' AND ");
                }
            }
            // The Expiry parameter only gates this condition; the value written into the filter is
            // read from cboExpiryDate.Text.
            if (!string.IsNullOrEmpty(Expiry) && !(cboExpiryDate.Text.Equals("(ALL)")) && !string.IsNullOrEmpty(Expiry))
            {
                query.Append("Series='" + EscapeQueryValue(cboExpiryDate.Text) + "' AND ");
            }
            // A specific scrip adds an exact Scrip match.
            if (!string.IsNullOrEmpty(Security) && Security != "(ALL)")
            {
                query.Append(" Scrip='" + EscapeQueryValue(Security) + "' AND ");
            }
            // Periodicity always adds a condition when it is set: "Daily", or "Settlement" for any
            // other choice.
            if (!string.IsNullOrEmpty(cboPeriodicity.Text))
            {
                if (cboPeriodicity.Text == "Daily")
                {
                    query.Append(" NetPositionType = 'Daily' AND ");
                }
                else
                {
                    query.Append(" NetPositionType = 'Settlement' AND ");
                }
            }
            // A specific trading account adds an exact TradingAccount match.
            if (!string.IsNullOrEmpty(TradingAccount) && TradingAccount != "(ALL)" && !string.IsNullOrEmpty(TradingAccount))
            {
                query.Append("TradingAccount='" + EscapeQueryValue(TradingAccount) + "' AND ");
            }

            // Every condition ends with "AND", so a closing "1 = 1" keeps the string valid. Here
            // it is then stripped. Example: "ClientCode='X' AND  1 = 1" becomes "ClientCode='X' ".
            // With no filters at all, " 1 = 1" remains.
            query.Append(" 1 = 1");
            return query.ToString().Replace("AND  1 = 1", "");
        }

        /// <summary>
        /// Binds the exchange, segment, periodicity and client-type lists, puts every filter back
        /// to its default, and stores the resulting filter in _query. Load calls this before the
        /// view exists, so the grid starts with that filter unless load replaces it.
        /// </summary>
        private void FillConstantData()
        {
            cboExchange.DataSource = ListService.GetListValue("NetPositionExchangeList");
            cboMktSegment.DataSource = ListService.GetListValue("NetPositionNSEMarketSegment");
            // The periodicity list is bound only once, so a reload keeps the existing binding.
            if (cboPeriodicity.DataSource == null)
            {
                cboPeriodicity.DataSource = ListService.GetListValue("NetPositionBSEPeriodicity");
            }

            // Selects "Daily" by default. IndexOf returns -1 if the item is absent, which leaves
            // no selection.
            cboPeriodicity.SelectedIndex = cboPeriodicity.Items.IndexOf("Daily");
            string prferedexchange = PreferencesController.PreferredExchange;
            if (prferedexchange != "" && prferedexchange != null)
            {
                cboExchange.Text = prferedexchange;
            }
            // This overwrites the preferred exchange set just above, so the exchange always starts
            // at "(ALL)".
            cboExchange.Text = "(ALL)";
            // With the exchange at "(ALL)", FillCombos binds NetPositionNSEMarketSegment, the same
            // list bound a few lines above.
            FillCombos();
            cboClientType.DataSource = ListService.GetListValue("NetPositionPanicProCli");
            cboClient.Text = "(ALL)";
            cboExchange.Text = "(ALL)";
            cboMktSegment.Text = "(ALL)";

            // An active client preselects that client; otherwise the filter covers all clients.
            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
            {
                cboClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
            }
            else
            {
                cboClient.Text = "(ALL)";
            }
            // Security, trading account and expiry may still be empty here, so their conditions
            // are skipped. For example, with no active client and "Daily" selected, _query becomes
            // " NetPositionType = 'Daily' ".
            _query = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), cboSecurity.Text.ToString(), cboTradingAccount.Text.ToString(), cboExpiryDate.Text.ToString());
        }

        /// <summary>
        /// Method for show all client view
        /// </summary>
        private void FillClientCodeCombo()
        {
            // InvokeRequired is checked on cboExchange, and the whole method is re-posted to the
            // UI thread because it rewrites combo items and tree nodes.
            if (cboExchange.InvokeRequired)
            {
                BeginInvoke(new SelectNewRow(FillClientCodeCombo));
                return;
            }

            try
            {
                // The parameterless QueryGenerator overload supplies the filter for the client
                // list. The self DAL call is used while My Net Position is open.
                string query = QueryGenerator();
                DataSet ds = null;
                using (NetPositionDAL npDAL = new NetPositionDAL())
                {
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        ds = npDAL.GetClientsListSelf(query);
                    }
                    else
                    {
                        ds = npDAL.GetClientsList(query);
                    }

                    // "(ALL)" is always the first entry, whatever the query returns.
                    cboClient.Items.Clear();
                    cboClient.Items.Insert(0, "(ALL)");
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // With the tree pane collapsed, only the combo is filled. For trading
                        // sources "6" and "7" with multi-level clients, the ClientWise tree nodes
                        // are rebuilt as well. Otherwise only the combo is filled.
                        if (splitContainer1.SplitterDistance == 0)
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                cboClient.Items.Add(ds.Tables[0].Rows[i]["ClientCode"].ToString());
                            }
                        }
                        else if (ConfigurationService.getTradingSource().Trim().Equals("6") || (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.MultiLevelClient))
                        {
                            TreeNode[] NLParentNode = tvNetPosition.Nodes.Find("ClientWise", true);
                            if (NLParentNode.Length > 0)
                            {
                                NLParentNode[0].Nodes.Clear();
                            }
                            string clientCode = "";

                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                cboClient.Items.Add(ds.Tables[0].Rows[i]["ClientCode"].ToString());
                                // Tree nodes take the code from column 0, while the combo reads
                                // the ClientCode column.
                                clientCode = ds.Tables[0].Rows[i][0].ToString();
                                // Node keys are "ClientWise" plus the code, so the Find call skips
                                // duplicates and blank codes are ignored.
                                if (clientCode != "" && NLParentNode[0].Nodes.Find("ClientWise" + clientCode, true).Length == 0)
                                {
                                    NLParentNode[0].Nodes.Add("ClientWise" + clientCode, clientCode);
                                    NLParentNode[0].Tag = "ClientWise";
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                cboClient.Items.Add(ds.Tables[0].Rows[i]["ClientCode"].ToString());
                            }
                        }
                    }
                    // For source "7" without multi-level clients, the combo is locked to the
                    // dealer's own client code.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                    {
                        cboClient.Text = EltaDorApplication.DealerInfo.ClientCode;
                        cboClient.Enabled = false;
                    }
                    if (!(ConfigurationService.getTradingSource().Trim().Equals("7")) || ConfigurationService.MultiLevelClient)
                    {
                        // A typed client that is not in the refreshed list is reset to "(ALL)".
                        if (!cboClient.Items.Contains(cboClient.Text))
                        {
                            cboClient.Text = "(ALL)";
                        }
                    }
                    // Sorting is switched on for every trading source except "7", so those combos
                    // list codes in sorted order.
                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        cboClient.Sorted = true;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
