/*
 * Shows the trade book in a Syncfusion grid that a VirtualGridDataView feeds, with a filter bar of
 * combos, a filter dialog, dashboard and security-toolbar entry points, and a context menu for
 * export, printing, window placement and trade modification. Each filter path ends in the view's
 * ChangeFilter, called with "TradeDetails^" and a where text that is mostly kept in _searchString.
 * StatusBarDataDisplay uses that text to total buy and sell values from the report cache. Load
 * must run first: it fills the combos, creates the view, applies the first filter and only then
 * attaches the filter-bar handlers, which FormClosing detaches. The flags bCanChangeFilter and
 * _isFormCall suppress rebuilds while code sets controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using EltaDor.Framework.Controllers;
using EltaDor.CustomControls;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using EltaDor.UI.Controllers;
using EltaDor.DAL;
using Syncfusion.Windows.Forms.Grid;


namespace EltaDor.UI.Forms.View
{
    /// <summary>
    ///
    /// </summary>
    public partial class TradesForm : BaseForm, ICustomize, IWorkspace, IPrintable, ISecurityToolbar, IWin32Window
    {
        #region -- Member Fields --

        /// <summary>
        /// Shared by all trades windows. The filter-bar menu item sets it to the opposite of the
        /// bar's visibility at the moment of the click. Load reads it on the self-order path to
        /// decide whether the bar stays visible after the dealer's code is filled in. Because it is
        /// static, a choice made in one window carries over to the next one opened.
        /// </summary>
        private static bool IsRetainOrderplacebyPanal = false;

        /// <summary>
        ///string message string
        /// </summary>
        private string _strMessageString = "Forms.View.TradesForm.";
        /// <summary>
        /// Flag to Fire SelectionChngedORCheckedChanged Events
        /// </summary>
        private bool _isFormCall = false;
        /// <summary>
        /// The grid's data source. InitializeView creates it during Load and FormClosing closes it.
        /// The dashboard setters and FormClosing check it for null, but the other methods use it
        /// directly, so they expect Load to have run. Filters reach it through ChangeFilter as
        /// "TradeDetails^" followed by the where text, for example "TradeDetails^ ClientCode = 'A1'
        /// ".
        /// </summary>
        private VirtualGridDataView _tradeView = null;
        /// <summary>
        /// To specify if the window is being opened through Dashboard.
        /// </summary>
        public bool _IsThisOpenFromDashBoard;

        /// <summary>
        /// Gate for filter rebuilding. While it is false, CreateSearchString returns an empty
        /// string at once. The dashboard setters and the BSE and commodity branches of the exchange
        /// handler hold it false while they replace data sources or filters, then set it back to
        /// true themselves.
        /// </summary>
        private bool bCanChangeFilter = true;
        /// <summary>
        /// Passed as the scrip name to CreateSearchString. An empty value adds no
        /// UnderlyingSecurity entry to the filter, and the $Scrip$ placeholder is replaced with
        /// empty text.
        /// </summary>
        private string _symbol = string.Empty;
        /// <summary>
        /// Set by LoadWorkspaceDetails before it shows the form. Load then leaves the TitleBar
        /// check mark alone, and Shown selects the first data row.
        /// </summary>
        private bool _isLoadingFromWorkspace = false;
        /// <summary>
        /// The clause built from the filter-bar controls by the latest CreateSearchString call,
        /// before it is joined with _queryString.
        /// </summary>
        private string _filterbarqueryString;
        /// <summary>
        /// Joined after the filter-bar clause with " AND ". When it is empty, the joined text ends
        /// in " AND ", and CreateSearchString replaces that result with a complete clause.
        /// </summary>
        private string _queryString;
        /// <summary>
        /// Filter passed to the constructor. During the first load it preselects the exchange and
        /// scrip in the combos, sets the window title and drives the status-bar totals. Load's
        /// finally block clears it. chkAllSec and SetFilterExpression also clear it, so later
        /// filter-bar changes no longer see it.
        /// </summary>
        private string _marketWatchSearch = "";
        /// <summary>
        /// Starting filter for the view. InitializeView adds the active client to it before handing
        /// it to the VirtualGridDataView constructor. The dashboard setters overwrite it with each
        /// new filter.
        /// </summary>
        public string strFilter = string.Empty;
        /// <summary>
        /// True after the filter dialog was cancelled. CreateFilterForm then builds a fresh dialog
        /// instead of reusing the old one.
        /// </summary>
        private bool bIsCancel;
        /// <summary>
        /// Filter dialog kept between openings. SetFilterExpression reads GetOrderPlacedByValue
        /// from it when the incoming query names ClientCode, and its Scrip when the query names
        /// Scrip. It must therefore exist by then.
        /// </summary>
        private TradeFilterForm _tradeFilterForm = null;
        // Typed Form, not MainForm: Mono (no WPF) cannot load a type with a field of the main window's type.
        private Form _mainForm;
        /// <summary>
        /// Only the value "Trades Modification" changes behaviour. With it, InitializeView builds
        /// the modification view, the filter bar stays hidden and several menu items are hidden or
        /// disabled. It has to be set before Load, through ViewName or LoadWorkspaceDetails.
        /// </summary>
        private string _viewName;
        /// <summary>
        /// Colour settings node for the current view. InitializeView and Customize pick it by view
        /// name, and ApplyBackgroundColorOnView reloads it by the grid view's name. The row colour
        /// handler reads the Buy and Sell entries from it.
        /// </summary>
        private XmlNode xmlNode;
        /// <summary>
        /// The where text the grid is meant to show. CreateSearchString, the dashboard setters,
        /// SetFilterExpression and SetFilterfromSecurity write it. The status-bar totals, Create
        /// Profile and a cancelled filter dialog read it back.
        /// </summary>
        private string _searchString = null;
        /// <summary>
        /// Static and true at start, so the first window opens with the filter bar hidden. The
        /// filter-bar menu item flips it, and each window opened afterwards follows the last
        /// choice.
        /// </summary>
        private static bool _tradesFilterHidden = true;
        /// <summary>
        /// Row colour cache keyed by "Buy" or "Sell". Each value is a two-element array with the
        /// back colour at index 0 and the fore colour at index 1.
        /// </summary>
        private Dictionary<string, object[]> colorCollection = new Dictionary<string, object[]>();
        /// <summary>
        /// Shared window counter. FormClosing decrements it only for windows not opened from the
        /// dashboard.
        /// </summary>
        public static int _tbCount = 0;
        /// <summary>
        /// Logical window state used by the Resize handler. Its default is Normal, which is the
        /// state the first maximize is checked against.
        /// </summary>
        FormWindowState wndstate;
        #region delegate

        /// <summary>
        /// Matches View_OnViewDataChanged, so that handler can re-post itself to the UI thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void crossThreadDataChangeDelegate(object sender, VirtualGridDataChangedEventArgs e);
        private delegate void crossThreadColorDelegate(object sender, RowColorEventArgs e);
        private delegate void DelOnlineBackUp(string fileName, VirtualGridDataView _view, DialogResult result, IWin32Window win);
        /// <summary>
        /// Matches SetFilterFromScripDashboard, so it can re-post itself to the grid's UI thread.
        /// </summary>
        private delegate void DelScripDashBoard(string Scrip);

        #endregion

        #endregion

        #region -- Properties --

        /// <summary>
        /// Instance access to the static counter, so a value set through any window is seen by all
        /// of them.
        /// </summary>
        public int TBCount
        {
            get
            {
                return _tbCount;
            }
            set
            {
                _tbCount = value;
            }
        }

        /// <summary>
        /// Static accessor for the shared filter-bar state. Load reads it to decide whether to show
        /// the bar, and the filter-bar menu item writes it.
        /// </summary>
        public static bool TradesFilterHidden
        {
            get
            {
                return _tradesFilterHidden;
            }
            set
            {
                _tradesFilterHidden = value;
            }
        }

        /// <summary>
        /// Write-only. Set it before the form is shown, because InitializeView and the Load and
        /// menu handlers compare it with "Trades Modification".
        /// </summary>
        public string ViewName
        {
            set
            {
                _viewName = value;
            }
        }

        #endregion

        #region -- Constructor --
        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TradesForm()
        {
            InitializeComponent();
            applyLayout("Trades");
            applyFont("Trades");
        }
        /// <summary>
        /// For MDI Call
        /// </summary>
        /// <param name="strFilterCondition"></param>
        public TradesForm(string strFilterCondition)
        {
            // The filter goes into two fields. _marketWatchSearch is consumed and cleared by the
            // first load, while strFilter becomes the view's starting filter in InitializeView.
            _marketWatchSearch = strFilterCondition;
            strFilter = _marketWatchSearch;
            InitializeComponent();
            applyLayout("Trades");
            applyFont("Trades");
        }
        public TradesForm(string strFilterCondition, bool isFromDashBoard)
        {
            // The flag is set to true whatever isFromDashBoard holds. It hides the filter bar and
            // several menu items, makes CreateSearchString return the stored search string, and
            // stops Escape from closing the window.
            _IsThisOpenFromDashBoard = true;
            _marketWatchSearch = strFilterCondition;
            strFilter = _marketWatchSearch;
            InitializeComponent();
            applyLayout("Trades");
            applyFont("Trades");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="clientcode"></param>
        public void SetFilterFromDashboard(string clientcode)
        {
            // Filters the grid to one client and writes the filter straight to the view, without
            // going through CreateSearchString. For client code A1 the filter becomes " ClientCode
            // = 'A1' ". With the self-order preference on, " and OrderPlacedBy = '<dealer code>' "
            // follows. Because the form is a dashboard one, later CreateSearchString calls return
            // this stored _searchString.
            try
            {
                if (string.IsNullOrEmpty(clientcode))
                {
                    // " 1=2 " matches no row, so an empty selection on the dashboard shows an
                    // empty grid rather than all trades.
                    _marketWatchSearch = " 1=2 ";
                    strFilter = _marketWatchSearch;
                    if (_tradeView != null)
                    {
                        // The view is still null if this runs before Load has created it. The
                        // filter is then only kept in strFilter, which InitializeView uses as the
                        // starting filter.
                        _tradeView.ChangeFilter("TradeDetails^" + strFilter);
                    }
                }
                else
                {
                    // Held false while the filter is replaced directly, so a filter-bar handler
                    // firing in between rebuilds nothing.
                    bCanChangeFilter = false;
                    strFilter = " ClientCode = '" + EscapeSqlValue(clientcode) + "' ";
                    if (PreferencesController.PreferredSelfOrderTrade)
                    {

                        // With the self-order preference on, the dealer's own trades are the only
                        // ones kept, even on dashboard filters.
                        strFilter += " and OrderPlacedBy = '" + EscapeSqlValue(EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString()) + "' ";
                    }
                    _searchString = strFilter;
                    if (_tradeView != null)
                    {
                        _tradeView.ChangeFilter("TradeDetails^" + strFilter);
                    }
                    bCanChangeFilter = true;
                    // Focus moves to the grid. When rows exist, the current cell goes to row 1,
                    // column 1 and is scrolled into view, so the first data row is ready for the
                    // keyboard.
                    grdTradeDetails.Select();
                    if (grdTradeDetails != null && grdTradeDetails.RowCount > 0)
                        grdTradeDetails.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);

                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("TradesForm - SetFilterFromDashboard() "
                                 + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same flow as SetFilterFromDashboard, but the caller supplies a complete where text,
        /// which is used as given without quote doubling. Only the self-order addition is built
        /// here. An empty or null text shows the empty grid through the " 1=2 " filter.
        /// </summary>
        public void SetFilterFromOrderEntryDashboard(string SearchString)
        {
            try
            {
                if (string.IsNullOrEmpty(SearchString))
                {
                    _marketWatchSearch = " 1=2 ";
                    strFilter = _marketWatchSearch;
                    if (_tradeView != null)
                    {
                        _tradeView.ChangeFilter("TradeDetails^" + strFilter);
                    }
                }
                else
                {
                    bCanChangeFilter = false;
                    strFilter = SearchString;
                    if (EltaDor.Framework.Controllers.PreferencesController.PreferredSelfOrderTrade)
                    {
                        strFilter += " and OrderPlacedBy = '" + EscapeSqlValue(EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString()) + "' ";
                    }
                    _searchString = strFilter;
                    if (_tradeView != null)
                    {
                        _tradeView.ChangeFilter("TradeDetails^" + strFilter);
                    }
                    bCanChangeFilter = true;
                    grdTradeDetails.Select();
                    if (grdTradeDetails != null && grdTradeDetails.RowCount > 0)
                        grdTradeDetails.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);

                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("TradesForm - SetFilterFromDashboard() "
                                 + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Scrip"></param>
        public void SetFilterFromScripDashboard(string Scrip)
        {
            // Filters the grid to one instrument code. For Scrip ABC the filter is " Code = 'ABC'
            // ", so it matches the Code column, not the Scrip column. The self-order preference
            // adds the dealer's OrderPlacedBy condition, as in the other dashboard setters.
            try
            {
                // Dashboard calls may arrive on another thread. The call is re-posted to the
                // grid's UI thread and this invocation returns.
                if (grdTradeDetails.InvokeRequired)
                {
                    DelScripDashBoard d = new DelScripDashBoard(SetFilterFromScripDashboard);
                    this.grdTradeDetails.BeginInvoke(d, new object[] { Scrip });
                    return;
                }
                if (string.IsNullOrEmpty(Scrip))
                {
                    _marketWatchSearch = " 1=2 ";
                    strFilter = _marketWatchSearch;
                    if (_tradeView != null)
                    {
                        _tradeView.ChangeFilter("TradeDetails^" + strFilter);
                    }
                }
                else
                {
                    bCanChangeFilter = false;
                    strFilter = " Code = '" + EscapeSqlValue(Scrip) + "' ";
                    if (PreferencesController.PreferredSelfOrderTrade)
                    {
                        strFilter += " and OrderPlacedBy = '" + EscapeSqlValue(EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString()) + "' ";
                    }
                    _searchString = strFilter;
                    if (_tradeView != null)
                    {
                        _tradeView.ChangeFilter("TradeDetails^" + strFilter);
                    }
                    bCanChangeFilter = true;
                    grdTradeDetails.Select();
                    if (grdTradeDetails != null && grdTradeDetails.RowCount > 0)
                        grdTradeDetails.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);

                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("TradesForm - SetFilterFromScripDashboard() "
                                 + ex.Message + " : " + ex.StackTrace);
            }
        }
        #endregion

        #region -- Event Handlers --

        /// <summary>
        /// Called when the Form Load Event has occurred
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void TradesForm_Load(object sender, EventArgs e)
        {

            try
            {

                // FillCombos runs before the view exists. Besides the lists, it fills client
                // codes, product types and symbols and picks the exchange, which may come from the
                // market-watch filter. It must come before InitializeView, whose
                // CreateSearchString call reads these combos.
                FillCombos();

                // InitializeView swallows its own exceptions, so a null view after the first
                // attempt is retried once.
                InitializeView();
                if (_tradeView == null)
                {
                    InitializeView();

                }
                // The shared hidden flag decides the bar's first state and the menu check mark. In
                // the modification view the bar is neither shown nor checked, even when the flag
                // says visible.
                if (TradesFilterHidden)
                {
                    ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuFilterBar"])).Checked = false;
                    pnlFilterBarData.Hide();
                }
                else
                {
                    if (_viewName != "Trades Modification")
                    {
                        ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuFilterBar"])).Checked = true;
                        ShowFilterBarPanel();
                    }
                     
                }
                
                    
                
                // The instrument list follows the preferred exchange. NSE, BSE, NCDEX or MCX,
                // CDNSE and MCXSX each have a list, and any other exchange keeps the NSE list set
                // by FillCombos. The handlers are not attached yet, so these assignments do not
                // rebuild the filter.
                if (PreferencesController.PreferredExchange.ToString().Equals("NSE"))
                {
                    cboInstrumentType.DataSource = ListService.GetListValue("TradesNSEInstrumentTypeList");
                }
                else if (PreferencesController.PreferredExchange.ToString().Equals("BSE"))
                {
                    cboInstrumentType.DataSource = ListService.GetListValue("TradesBSEInstrumentTypeList");
                }
                else if (PreferencesController.PreferredExchange.ToString().Equals("NCDEX") || PreferencesController.PreferredExchange.ToString().Equals("MCX"))
                {
                    cboInstrumentType.DataSource = ListService.GetListValue("TradesMCXInstrumentTypeList");
                }
                //---for cds and mcxsx
                if (PreferencesController.PreferredExchange.ToString().Equals("CDNSE"))
                {
                    cboInstrumentType.DataSource = ListService.GetListValue("TradesCDNSEInstrumentTypeList");
                }
                if (PreferencesController.PreferredExchange.ToString().Equals("MCXSX"))
                {
                    cboInstrumentType.DataSource = ListService.GetListValue("TradesMCXSXInstrumentTypeList");
                }
                // With the self-order preference on, the bar is shown long enough to put the
                // dealer's code into the order-placed-by box. The filter is then built and
                // applied, and the bar is hidden unless the shared retain flag asks to keep it.
                // For a market-watch filter such as "Exchange = 'NSE'", the query gains " AND
                // Exchange = 'NSE'" and the title becomes "Trades - [ Exchange = 'NSE' ]".
                if (PreferencesController.PreferredSelfOrderTrade)
                {
                    ShowFilterBarPanel();
                    
                    txtOrderPlacedBy.Text = EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString();
                    string query = CreateSearchString(_symbol);
                    if (!string.IsNullOrEmpty(_marketWatchSearch))
                    {
                        query = query + " AND " + _marketWatchSearch;
                        Text = "Trades - [ " + _marketWatchSearch + " ]";
                    }
                    if (query != null && !query.Equals(string.Empty))
                    {
                        _tradeView.ChangeFilter("TradeDetails^" + query);

                    }
                    else
                    {
                        _tradeView.ChangeFilter("TradeDetails^");
                    }

                    if (IsRetainOrderplacebyPanal)
                    {
                        ShowFilterBarPanel();
                    }
                    else
                    {
                        pnlFilterBarData.Visible = false;
                    }  

                    if (grdTradeDetails.RowCount > 0)
                    {
                        grdTradeDetails.Select();
                        grdTradeDetails.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);

                    }
                }
                else if (grdTradeDetails.RowCount > 0)
                {
                    grdTradeDetails.Select();
                    grdTradeDetails.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
                }
                // Handlers are attached only after the combos are filled and the first filter is
                // applied. This keeps FillCombos from triggering a filter rebuild on every
                // assignment.
                chkAllSec.CheckedChanged += new System.EventHandler(this.chkAllSec_CheckedChanged);
                cboExchng.SelectedIndexChanged += new EventHandler(this.cboExchng_SelectedIndexChanged);
                cboInstrumentType.SelectedIndexChanged += new System.EventHandler(this.cboInstrumentType_SelectedIndexChanged);
                cboOrderType.SelectedIndexChanged += new EventHandler(this.SelectedIndex_Changed);
                cboPro.SelectedIndexChanged += new EventHandler(this.SelectedIndex_Changed);
                cboBoth.SelectedIndexChanged += new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerFrom.TextChanged += new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerTo.TextChanged += new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerFrom.ValueChanged += new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerTo.ValueChanged += new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerFrom.KeyPress += new KeyPressEventHandler(this.SelectedIndex_Changed);
                dateTimePickerTo.KeyPress += new KeyPressEventHandler(this.SelectedIndex_Changed);
                cboClientCode.SelectedIndexChanged += new System.EventHandler(SelectedIndex_Changed);
                cboProductType.SelectedIndexChanged += new System.EventHandler(SelectedIndex_Changed);
                txtOrderPlacedBy.Leave += new System.EventHandler(txtOrderPlacedBy_TextChanged);
                cboSymbol.SelectedIndexChanged += new System.EventHandler(this.SelectedIndex_Changed);
                cxtTradeDetails.Opening += new System.ComponentModel.CancelEventHandler(this.cxtTradeDetails_Opening);
                _tradeView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_tradeView_OnUserMenuItemClicked);
                _tradeView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                _tradeView.onRowColorChange += new RowColorChange(View_onRowColorChange);
                // The no-records text is shown when the first filter leaves the grid empty. The
                // data-change and row colour handlers keep it up to date afterwards.
                if (_tradeView.RowCount == 0)
                {
                    txtError.Visible = true;
                }
                else
                {
                    txtError.Visible = false;
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("TradesDetailsFormLoad "
                      + ex.Message + " : " + ex.StackTrace);
            }
            finally
            {
                // The market-watch filter is consumed by the first load. Clearing it lets later
                // filter-bar changes stop adding it.
                if (_marketWatchSearch != null && !_marketWatchSearch.Equals(string.Empty))
                {
                    _marketWatchSearch = "";
                }
            }

            // On workspace restore the TitleBar check is set by LoadWorkspaceDetails instead.
            if (!_isLoadingFromWorkspace)
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["TitleBar"])).Checked = TitleBar;
            }
            // The "[OutSide]" title prefix is how the menu, workspace save and resize code tell a
            // detached window from an MDI child. A window already marked outside therefore gets
            // the prefix only once.
            if (OpenOutSide)
            {
                if (!this.Text.ToString().StartsWith("[OutSide]"))
                {
                    this.Text = "[OutSide] " + this.Text.Trim();
                }

            }
        }

        private void ShowFilterBarPanel()
        {
            // Hidden first, so a dashboard window ends hidden even if the bar was visible before.
            pnlFilterBarData.Visible = false;
            // Dashboard-hosted windows never show the filter bar.
            if (!_IsThisOpenFromDashBoard)
            {
                pnlFilterBarData.Visible = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAllSec_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while SetFilterExpression sets combos from code. Checking the box drops the
            // market-watch filter and rebuilds _searchString from the filter bar.
            // CreateSearchString's return value is not used; the _searchString it leaves behind is
            // what gets applied. Unchecking runs the normal rebuild through SelectedIndex_Changed.
            if (_isFormCall)
                return;
            _marketWatchSearch = "";
            if (chkAllSec.Checked)
            {
                _searchString = string.Empty;
                CreateSearchString(_symbol);
                _tradeView.ChangeFilter("TradeDetails^" + _searchString);
            }
            else
            {
                SelectedIndex_Changed(sender, e);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboExchng_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isFormCall)
                return;
            // The current order type is remembered so it can be kept when the new list still
            // contains it. Otherwise the first entry is chosen. For example, switching from NSE to
            // BSE with a type that appears in both lists keeps that type selected.
            string prevOrderType = cboOrderType.Text.Trim();
            if (cboExchng.Text.Equals("NSE"))
            {
                cboInstrumentType.DataSource = ListService.GetListValue("TradesNSEInstrumentTypeList");
                cboOrderType.DataSource = ListService.GetListValue("TradesDefaultOrderTypeList");
                if (cboOrderType.FindStringExact(prevOrderType.ToString()) != -1)
                {
                    cboOrderType.Text = prevOrderType;
                }
                else
                {
                    cboOrderType.SelectedIndex = 0;
                }
            }
            else if (cboExchng.Text.Equals("BSE"))
            {
                // While the flag is false, any rebuild raised while the lists are replaced gets an
                // empty string from CreateSearchString. The SelectedIndex_Changed call at the end
                // of this handler applies the full filter once the combos are settled.
                bCanChangeFilter = false;
                cboOrderType.DataSource = ListService.GetListValue("TradesBSEOrderTypeList");
                cboInstrumentType.DataSource = ListService.GetListValue("TradesBSEInstrumentTypeList");
                if (cboOrderType.FindStringExact(prevOrderType.ToString()) != -1)
                {
                    cboOrderType.Text = prevOrderType;
                }
                else
                {
                    cboOrderType.SelectedIndex = 0;
                }
                bCanChangeFilter = true;
                // Reset to the first instrument after the gate is reopened. When this changes the
                // selection, the instrument handler runs and reloads the order-type and symbol
                // lists for it.
                cboInstrumentType.SelectedIndex = 0;
            }
            else if (cboExchng.Text.Equals("MCX") || cboExchng.Text.Equals("COMNSE") || cboExchng.Text.Equals("COMBSE") || cboExchng.Text.Equals("NCDEX") || cboExchng.Text.Equals("ACE"))
            {
                bCanChangeFilter = false;
                cboOrderType.DataSource = ListService.GetListValue("TradesDefaultOrderTypeList");
                cboInstrumentType.DataSource = ListService.GetListValue("TradesMCXInstrumentTypeList");
                if (cboOrderType.FindStringExact(prevOrderType.ToString()) != -1)
                {
                    cboOrderType.Text = prevOrderType;
                }
                else
                {
                    cboOrderType.SelectedIndex = 0;
                }
                bCanChangeFilter = true;
                cboInstrumentType.SelectedIndex = 0;
            }
            //---for cds and mcxsx
            else if (cboExchng.Text.Equals("CDNSE"))
            {
                cboInstrumentType.DataSource = ListService.GetListValue("TradesMCXSXFOInstrumentTypeList");
                cboOrderType.DataSource = ListService.GetListValue("TradesDefaultOrderTypeList");
                if (cboOrderType.FindStringExact(prevOrderType.ToString()) != -1)
                {
                    cboOrderType.Text = prevOrderType;
                }
                else
                {
                    cboOrderType.SelectedIndex = 0;
                }
            }
            else if (cboExchng.Text.Equals("MCXSX"))
            {
                cboInstrumentType.DataSource = ListService.GetListValue("TradesMCXSXFOInstrumentTypeList");
                cboOrderType.DataSource = ListService.GetListValue("TradesDefaultOrderTypeList");
                if (cboOrderType.FindStringExact(prevOrderType.ToString()) != -1)
                {
                    cboOrderType.Text = prevOrderType;
                }
                else
                {
                    cboOrderType.SelectedIndex = 0;
                }
            }
            else if (cboExchng.Text.Equals("MCXSXEQ"))
            {
                cboInstrumentType.DataSource = ListService.GetListValue("TradesMCXSXEQInstrumentTypeList");
                cboOrderType.DataSource = ListService.GetListValue("TradesFilterOrderTypeListNSE");
                if (cboOrderType.FindStringExact(prevOrderType.ToString()) != -1)
                {
                    cboOrderType.Text = prevOrderType;
                }
                else
                {
                    cboOrderType.SelectedIndex = 0;
                }
            }
            else if (cboExchng.Text.Equals("MCXSXFO"))
            {
                cboInstrumentType.DataSource = ListService.GetListValue("TradesMCXSXFOInstrumentTypeList");
                cboOrderType.DataSource = ListService.GetListValue("TradesFilterOrderTypeListNSE");
                if (cboOrderType.FindStringExact(prevOrderType.ToString()) != -1)
                {
                    cboOrderType.Text = prevOrderType;
                }
                else
                {
                    cboOrderType.SelectedIndex = 0;
                }
            }

            else if (cboExchng.Text.Equals("NSEL"))
            {
                cboInstrumentType.DataSource = ListService.GetListValue("TradesNSELInstrumentTypeList");
            }
            else if (cboExchng.Text.Equals("NSE+BSE") || cboExchng.Text.Equals("MCX+NCDEX"))
            {
                cboInstrumentType.DataSource = ListService.GetListValue("TradesNSELInstrumentTypeList");
            }
            else if (cboExchng.Text.Equals("(ALL)"))
            {
                cboInstrumentType.DataSource = ListService.GetListValue("TradesNSEInstrumentTypeList");
            }
            // Runs for each exchange, including names that no branch above matches, so the grid
            // follows the new exchange.
            SelectedIndex_Changed(sender, e);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboInstrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isFormCall)
                    return;
                // The order-type list depends on the instrument type and on whether the exchange
                // text contains "BSE", so NSE+BSE and the BSE names get the BSE list. Each matched
                // case then rebuilds the filter. Instrument text that no case matches leaves the
                // order-type list unchanged and skips the rebuild.
                switch (cboInstrumentType.Text)
                {
                    case "E":
                        {
                            if (!cboExchng.Text.Contains("BSE"))
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesNSEEOrderTypeList");
                            }
                            else
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesBSEOrderTypeList");
                            }
                            SelectedIndex_Changed(sender, e);
                            break;
                        }
                    case "F":
                    case "O":
                    case "F+O":
                        {
                            if (!cboExchng.Text.Contains("BSE"))
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesNSEFOOrderTypeList");
                            }
                            else
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesBSEOrderTypeList");
                            }
                            SelectedIndex_Changed(sender, e);
                            break;
                        }
                    case "E+F":
                        {
                            if (!cboExchng.Text.Contains("BSE"))
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesNSEEFOrderTypeList");
                            }
                            else
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesBSEOrderTypeList");
                            }
                            SelectedIndex_Changed(sender, e);
                            break;
                        }
                    case "E+O":
                        {
                            if (!cboExchng.Text.Contains("BSE"))
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesNSEEOOrderTypeList");
                            }
                            else
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesBSEOrderTypeList");
                            }
                            SelectedIndex_Changed(sender, e);
                            break;
                        }
                    case "(ALL)":
                        {
                            if (!cboExchng.Text.Contains("BSE"))
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesDefaultOrderTypeList");
                            }
                            else
                            {
                                cboOrderType.DataSource = ListService.GetListValue("TradesBSEOrderTypeList");
                            }
                            SelectedIndex_Changed(sender, e);
                            break;
                        }
                }
                // The symbol list is reloaded for every instrument change, matched or not, because
                // it is filtered by exchange and instrument type. Errors in this handler are
                // swallowed.
                FillScripComboBox();

            }
            catch
            {
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void FillScripComboBox()
        {
            // Rebuilds the symbol combo from the distinct scrips in the trade table, narrowed to
            // the chosen exchange and instrument type. It then preselects the scrip named in the
            // market-watch filter when that scrip is in the list.
            try
            {
                // The old binding is removed first, so the combo shows no stale entries. If the
                // query returns no data set, the combo stays unbound.
                cboSymbol.DataSource = null;

                string whereClause = string.Empty;

                // Exchange "(ALL)" adds no exchange condition. Each piece of the clause starts
                // with " and " because it follows the scrip condition in the query. For exchange
                // NSE with instrument F the clause is " and Exchange = 'NSE' and InstrumentType
                // like 'F%'".
                if (!cboExchng.Text.Equals("(ALL)"))
                {
                    if (cboInstrumentType.Text.Equals("(ALL)") && cboExchng.Text.Equals("NSE"))
                    {
                        // For NSE or BSE with all instrument types, derivative trades stored under
                        // the FO exchange names are included as well.
                        whereClause = " and ( Exchange = '" + cboExchng.Text + "' OR Exchange = 'FONSE') ";
                    }
                    else if (cboInstrumentType.Text.Equals("(ALL)") && cboExchng.Text.Equals("BSE"))
                    {
                        whereClause = " and ( Exchange = '" + cboExchng.Text + "' OR Exchange = 'FOBSE') ";
                    }
                    else
                    {
                        whereClause = " and Exchange = '" + cboExchng.Text + "'";
                    }
                }

                // For exchange "(ALL)" and instrument E+O the clause is " and ( InstrumentType
                // like 'E%' OR InstrumentType like 'O%')".
                if (!cboInstrumentType.Text.Equals("(ALL)"))
                {
                    if (!string.IsNullOrEmpty(whereClause))
                    {
                        if (!cboInstrumentType.Text.Contains("+"))
                        {
                            // Instrument types match by prefix. A combined type such as "E+O"
                            // becomes two prefix conditions joined by OR.
                            whereClause += " and InstrumentType like '" + cboInstrumentType.Text + "%'";
                        }
                        else
                        {
                            whereClause += " and ( InstrumentType like '" + cboInstrumentType.Text.Split('+')[0] + "%' OR " +
                                "InstrumentType like '" + cboInstrumentType.Text.Split('+')[1] + "%')";
                        }
                    }
                    else
                    {
                        if (!cboInstrumentType.Text.Contains("+"))
                        {
                            whereClause = " and InstrumentType like '" + cboInstrumentType.Text + "%'";
                        }
                        else
                        {
                            whereClause = " and ( InstrumentType like '" + cboInstrumentType.Text.Split('+')[0] + "%' OR " +
                            "InstrumentType like '" + cboInstrumentType.Text.Split('+')[1] + "%')";
                        }
                    }
                }


                // The "(ALL)" row gets sort key 0 and the scrips get 1, so "(ALL)" is always first
                // in the symbol list.
                string QueryString = "SELECT Scrip FROM ( select '(ALL)' as Scrip, 0 as order1 union select DISTINCT Scrip, 1 as order1 " +
                                           "from TradeDetails Where ifnull(Scrip,'') <> '' " + whereClause + " ) a order by order1";
                DataSet dsSymbol;
                // The data access object is disposed as soon as the symbols are read.
                using (TradesDAL tradesDAL = new TradesDAL())
                {
                    dsSymbol = tradesDAL.GetSymbol(QueryString);
                }

                if (dsSymbol != null)
                {
                    this.cboSymbol.ValueMember = "Scrip";
                    this.cboSymbol.DisplayMember = "Scrip";
                    this.cboSymbol.DataSource = dsSymbol.Tables[0];
                }

                string _Symbol = string.Empty;

                //Check filter exists before having MW request and set the exising filter
                if (!string.IsNullOrEmpty(_marketWatchSearch))
                {
                    // The market-watch filter is split on upper-case "AND" and each part on '='.
                    // The value after the first '=', unquoted, is taken as the scrip to preselect.
                    string[] keyValArray = _marketWatchSearch.Split(new string[] { "AND" }, StringSplitOptions.None);
                    foreach (string keyval in keyValArray)
                    {
                        if (keyval.ToUpper().Contains("SCRIP"))
                        {
                            // For the filter "Exchange = 'NSE' AND Scrip = 'ABC'", the second
                            // piece, " Scrip = 'ABC'", contains SCRIP. Splitting it on '=' gives "
                            // 'ABC'", which becomes ABC. If several pieces match, the last one
                            // wins.
                            string[] keyvalsplit = keyval.Split('=');
                            _Symbol = keyvalsplit[1].Replace("'", "").Trim();
                        }
                    }
                }

                //Search for symbol in the cbo of available symbols
                if (!string.IsNullOrEmpty(_Symbol))
                {
                    // The comparison is exact and case-sensitive, so a scrip that differs only in
                    // case is not preselected.
                    var rslt = from DataRow row in dsSymbol.Tables[0].AsEnumerable() where (row.Field<string>("Scrip").Equals(_Symbol)) select row;
                    bool symbolExists = rslt.Count() > 0;
                    // The scrip is preselected only if it appears in the loaded list.
                    if (symbolExists)
                    {
                        cboSymbol.Text = _Symbol;
                    }
                }
            }
            catch
            {

            }
        }

        #region -- Context Menu Item Click --

        /// <summary>
        /// Dispatches the view's context menu by the clicked item's name. Items with no name, and
        /// names that no case matches, do nothing.
        /// </summary>
        private void _tradeView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            string saveValue;
            if (((EltaDorMenuItem)sender).Name != null)
            {
                saveValue = ((EltaDorMenuItem)sender).Name;
                // One menu item serves both directions. The current title decides whether this is
                // a move out of or back into the main window.
                if (saveValue.ToUpper().Equals("MNUOPENOUTSIDE") || saveValue.ToUpper().Equals("MNUOPENINSIDE"))
                {
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                        saveValue = "mnuOpenInSide";
                    else
                        saveValue = "mnuOpenOutSide";
                }

                switch (saveValue)
                {


                    case "menuFilter":
                        CreateFilterForm();

                        break;
                    // Asks Yes or No and passes the answer, the view and this window to
                    // OnlineBackUP. The name passed is "ModifiedTrades" for the modification view
                    // and "Trades" otherwise. An empty grid only gets a "No records" message.
                    case "mnuConvertToText":
                        if (grdTradeDetails.RowCount != 0)
                        {
                            DialogResult result = CommonUtility.ShowMessage("Do you want to Convert into text format", "ConvertToText", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (_viewName == "Trades Modification")
                                CommonUtility.OnlineBackUP("ModifiedTrades", _tradeView, result, this);
                            else
                                CommonUtility.OnlineBackUP("Trades", _tradeView, result, this);
                        }
                        else
                            CommonUtility.ShowMessage("No records to be generated", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    // Dashboard windows ignore this item. In the modification view only the shared
                    // retain flag changes, and the bar itself stays as it is. Hiding the bar docks
                    // the grid to fill the window.
                    case "mnuFilterBar":
                        if (!_IsThisOpenFromDashBoard)
                        {
                            // Static, so the choice to keep the filter bar visible is shared by
                            // all trade windows opened later.
                            IsRetainOrderplacebyPanal = !pnlFilterBarData.Visible;
                            if (_viewName != "Trades Modification")
                            {
                                if (pnlFilterBarData.Visible)
                                {
                                    pnlFilterBarData.Hide();
                                    ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuFilterBar"])).Checked = false;
                                    grdTradeDetails.Dock = DockStyle.Fill;
                                    TradesFilterHidden = true;
                                }
                                else
                                {
                                    pnlFilterBarData.Show();
                                    ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuFilterBar"])).Checked = true;
                                    TradesFilterHidden = false;
                                }
                            }
                        }
                        break;
                    // Opens a new market-watch window in profile mode as a child of the same MDI
                    // parent, then clears it. It is filled with keys built from the cached trade
                    // rows that match the current _searchString, so the profile follows the filter
                    // in effect.
                    case "mnuCreateProfile":
                        #region Create Profile
                        OrdersBookDAL order = new OrdersBookDAL();
                        MarketWatchForm profile = new MarketWatchForm();
                        profile._CreateProfileCall = true;
                        profile.ShowMe(this.MdiParent);
                        profile.Text = "Trades";
                        profile.ViewInstance.IsSelectLastRow = false;
                        profile.ViewInstance.AvailableColumns = profile.ViewInstance.AvailableColumns;
                        profile.ViewInstance.ClearData();
                        DataTable _dt = EltaDor.Framework.EltaDorApplication.ReportDataCache.GetProfileData("TradeDetails", _searchString);
                        profile.ViewInstance.AddScrips(CommonUtility.returnMapKeyArray(_dt, ""));
                        #endregion
                        break;
                    case "mnuRefresh":
                        _tradeView.RefreshGrid();
                        break;
                    // Acts on the first selected row only. Its BS value picks the side, and the
                    // row itself travels to the trade adaptor in the command context. Nothing
                    // happens when no row is selected.
                    case "Modify":

                        string _strBuySell = null;

                        ArrayList _selectedItem = _tradeView.GetSelectedItem() as ArrayList;

                        if (_selectedItem.Count > 0)
                        {
                            DataRow selectedOrder = (DataRow)_selectedItem[0];

                            if (selectedOrder != null)
                            {
                                _strBuySell = selectedOrder["BS"].ToString();
                            }
                            // Trimmed side "B" sends a buy context and "S" a sell context. Any
                            // other value sends nothing.
                            if (_strBuySell.Trim().Equals("B"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.TRADESVIEW, Commands.PlaceBuyOrder, BuyOrSellType.BUY, selectedOrder));
                            }
                            else if (_strBuySell.Trim().Equals("S"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.TRADESVIEW, Commands.PlaceBuyOrder, BuyOrSellType.SELL, selectedOrder));
                            }
                        }
                        break;
                    case "StatusBar":
                        if (pnlStatusBar.Visible)
                        {
                            pnlStatusBar.Visible = false;
                            ((ToolStripMenuItem)(cxtTradeDetails.Items["StatusBar"])).Checked = false;
                        }
                        else
                        {
                            pnlStatusBar.Visible = true;
                            ((ToolStripMenuItem)(cxtTradeDetails.Items["StatusBar"])).Checked = true;
                        }
                        break;
                    case "mnuPrint":
                        Print();
                        break;
                    // Writes every row, using the view's selected columns, as comma-separated
                    // text. The header line is the column names, each followed by a comma, so
                    // columns Scrip and Qty give "Scrip,Qty,". Data lines end with a trailing
                    // comma in the same way.
                    case "mnuSaveAll":
                        StringBuilder csv = new StringBuilder();
                        string cellText = string.Empty;
                        if (_tradeView != null)
                        {
                            if (_tradeView.RowCount > 0)
                            {
                                // Data rows are read from positions 1 to RowCount
                                // of the array returned by GetFullData.
                                int rowCount = _tradeView.RowCount;
                                int columnIndex = 0;
                                for (columnIndex = 0; columnIndex < _tradeView.SelectedColumns.Count; columnIndex++)
                                {
                                    csv.Append(_tradeView.SelectedColumns[columnIndex] + ",");
                                }
                                csv.AppendLine();
                                string[][] strGrid = _tradeView.GetFullData(false);
                                for (int rws = 1; rws <= rowCount; rws++)
                                {

                                    for (columnIndex = 0; columnIndex < _tradeView.SelectedColumns.Count; columnIndex++)
                                    {

                                        cellText = strGrid[rws][columnIndex];
                                        // Commas inside a value become spaces, so the unquoted CSV
                                        // keeps one field per column.
                                        if (cellText.Contains(","))
                                        {
                                            cellText = cellText.Replace(",", " ");
                                        }
                                        csv.Append(cellText + ",");
                                    }
                                    csv.AppendLine();
                                }
                            }
                        }
                        // The builder has text only when the grid had rows, because the header is
                        // written inside the row-count check. An empty grid therefore opens no
                        // save dialog.
                        if (csv.Length > 0)
                        {
                            string filePath = EltaDor.Utility.ConfigurationService.getSaveOrders();
                            SaveFileDialog fileDialog = new SaveFileDialog();

                            fileDialog.Filter = "Trades Report(*.csv)|*.csv";

                            fileDialog.InitialDirectory = filePath;
                            fileDialog.RestoreDirectory = true;
                            // The dialog starts in the configured save folder, and
                            // RestoreDirectory puts the process's current directory back
                            // afterwards. A StreamWriter created with just a path replaces any
                            // existing file with that name.
                            if (fileDialog.ShowDialog() == DialogResult.OK)
                            {
                                string fileName = fileDialog.FileName;
                                if (fileName != "")
                                {
                                    using (StreamWriter sw = new StreamWriter(fileName))
                                    {
                                        sw.Write(csv);
                                        sw.Close();
                                    }
                                }
                            }
                            fileDialog.Dispose();
                        }
                        break;
                    // Same export as Save All, but only for the selected rows, written in the
                    // order GetSelectedItemIndexes returns them.
                    case "mnuSave":
                        StringBuilder csvSelected = new StringBuilder();
                        string selectedCellText = string.Empty;
                        if (_tradeView != null)
                        {
                            if (_tradeView.RowCount > 0)
                            {
                                int rowCount = _tradeView.RowCount;
                                int columnIndex = 0;
                                for (columnIndex = 0; columnIndex < _tradeView.SelectedColumns.Count; columnIndex++)
                                {
                                    csvSelected.Append(_tradeView.SelectedColumns[columnIndex] + ",");
                                }
                                csvSelected.AppendLine();
                                string[][] strGrid = _tradeView.GetFullData(false);
                                ArrayList selectedRowIndexes = _tradeView.GetSelectedItemIndexes();

                                for (int rws = 0; rws < selectedRowIndexes.Count; rws++)
                                {

                                    for (columnIndex = 0; columnIndex < _tradeView.SelectedColumns.Count; columnIndex++)
                                    {

                                        // Selected row indexes are used directly as positions in
                                        // the array returned by GetFullData.
                                        selectedCellText = strGrid[Convert.ToInt32(selectedRowIndexes[rws])][columnIndex];
                                        if (selectedCellText.Contains(","))
                                        {
                                            selectedCellText = selectedCellText.Replace(",", " ");
                                        }
                                        csvSelected.Append(selectedCellText + ",");
                                    }
                                    csvSelected.AppendLine();
                                }
                            }
                        }
                        if (csvSelected.Length > 0)
                        {
                            string filePathSelected = EltaDor.Utility.ConfigurationService.getSaveOrders();
                            SaveFileDialog fileDialogSelected = new SaveFileDialog();

                            fileDialogSelected.Filter = "Trades Report(*.csv)|*.csv";

                            fileDialogSelected.InitialDirectory = filePathSelected;
                            fileDialogSelected.RestoreDirectory = true;
                            if (fileDialogSelected.ShowDialog() == DialogResult.OK)
                            {
                                string fileName = fileDialogSelected.FileName;
                                if (fileName != "")
                                {
                                    using (StreamWriter sw = new StreamWriter(fileName))
                                    {
                                        sw.Write(csvSelected);
                                        sw.Close();
                                    }
                                }
                            }
                            fileDialogSelected.Dispose();
                        }
                        break;
                    // Clearing MdiParent turns the window into a top-level form. The title prefix
                    // and OpenOutSide record the detached state, and SaveWorkspaceDetails reads
                    // that state back from the title.
                    case "mnuOpenOutSide":
                        MdiParent = null;
                        this.Focus();
                        if (!this.Text.ToString().StartsWith("[OutSide]"))
                        {
                            this.Text = "[OutSide] " + this.Text.Trim();
                        }

                        OpenOutSide = true;
                        break;
                    // Reattaches the window to the main form and maximizes the main form.
                    case "mnuOpenInSide":
                        MdiParent = MainFormController._mainForm;
                        MainFormController._mainForm.WindowState = FormWindowState.Maximized;
                        if (this.Text.ToString().StartsWith("[OutSide]"))
                        {
                            // Only the first "[OutSide]" prefix is removed.
                            Regex name = new Regex(Regex.Escape("[OutSide]"));
                            this.Text = name.Replace(this.Text, "", 1).Trim();
                        }
                        OpenOutSide = false;
                        break;
                    // Turning above-all on hides the window, takes it out of the MDI area and
                    // shows it again on top. A window already outside becomes TopMost. An MDI
                    // window is shown owned by the main form, and the main form's TopMost is
                    // cleared.
                    case "mnuAboveAll":
                        if (!((ToolStripMenuItem)(cxtTradeDetails.Items["mnuAboveAll"])).Checked)
                        {
                            AboveAll = true;
                            ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuAboveAll"])).Checked = true;
                            this.Visible = false;
                            this.ShowInTaskbar = false;
                            MdiParent = null;

                            if (this.Text.ToString().StartsWith("[OutSide]"))
                            {
                                this.BringToFront();
                                this.TopMost = true;
                                this.Show();
                            }
                            else
                            {
                                // Showing with the main form as owner keeps this window above it
                                // while it stays separate from the MDI area.
                                this.Show(MainFormController._mainForm);
                                this.BringToFront();
                                MainFormController._mainForm.TopMost = false;
                            }
                        }
                        else
                        {
                            AboveAll = false;
                            ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuAboveAll"])).Checked = false;
                            // Turning "above all" off closes this window and asks the main form to
                            // open the trades report again.
                            Close();
                            EltaDorApplication.MainFormController.OpenNetPositionReport("mnuTrades");
                        }

                        // The above-all state is stored in the layout so it persists for this view
                        // name.
                        CustomizeUserInterface.UpdateLayoutXMLAboveAllAfterClose(_tradeView.Name, AboveAll);
                        break;
                }
            }
        }
        #endregion

        #region cxtTradeDetails_Opening
        /// <summary>
        /// Each time the menu opens, the enabled, visible and checked state of its items is
        /// refreshed from the form's current state. Later steps override earlier ones: the
        /// dashboard step hides "open outside" even after the parent check made it visible.
        /// </summary>
        private void cxtTradeDetails_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Focus();
            cxtTradeDetails.Items["mnuConvertToText"].Enabled = true;
            cxtTradeDetails.Items["SizeToFitColumn"].Enabled = true;
            // A window that is a child or MDI child offers "open outside", and a top-level one
            // offers "open inside".
            if (this.MdiParent != null || this.Parent!=null)
            {
                cxtTradeDetails.Items["mnuOpenOutSide"].Visible = true;
                cxtTradeDetails.Items["mnuOpenInSide"].Visible = false;
            }
            else
            {
                cxtTradeDetails.Items["mnuOpenOutSide"].Visible = false;
                cxtTradeDetails.Items["mnuOpenInSide"].Visible = true;
            }

            if (AboveAll)
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuAboveAll"])).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuAboveAll"])).Checked = false;
            }

            if (_IsThisOpenFromDashBoard)
            {
                cxtTradeDetails.Items["menuFilter"].Visible = false;
                cxtTradeDetails.Items["mnuFilterBar"].Visible = false;
                cxtTradeDetails.Items["TitleBar"].Visible = false;
                cxtTradeDetails.Items["mnuOpenOutSide"].Visible = false;
                cxtTradeDetails.Items["mnuAboveAll"].Visible = false;
            }
            if (pnlFilterBarData.Visible)
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuFilterBar"])).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["mnuFilterBar"])).Checked = false;
            }
            // An empty grid gets a white background and the no-records text. Create Profile is
            // disabled because there are no rows to build it from.
            if (_tradeView.RowCount > 0)
            {
                txtError.Visible = false;
                cxtTradeDetails.Items["mnuCreateProfile"].Enabled = true;
            }
            else
            {
                _tradeView.BackGroundColor = System.Drawing.Color.White;
                txtError.Visible = true;
                cxtTradeDetails.Items["mnuCreateProfile"].Enabled = false;
            }

            if (pnlStatusBar.Visible)
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["StatusBar"])).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["StatusBar"])).Checked = false;
            }

            if (_viewName == "Trades Modification")
            {
                cxtTradeDetails.Items["menuFilter"].Visible = false;
                cxtTradeDetails.Items["Copy"].Visible = false;
                cxtTradeDetails.Items[16].Visible = false;
                cxtTradeDetails.Items[16].Visible = false;
                cxtTradeDetails.Items["mnuCreateProfile"].Enabled = false;
                cxtTradeDetails.Items["mnuFilterBar"].Enabled = false;
            }

            // Modify starts disabled, so it stays off when nothing is selected.
            cxtTradeDetails.Items["Modify"].Enabled = false;
            ArrayList _selectedItem = _tradeView.GetSelectedItem() as ArrayList;
            if (_selectedItem.Count > 0)
            {
                DataRow selectedOrder = (DataRow)_selectedItem[0];

                if (selectedOrder != null)
                {
                    // Modify needs three things: the trade's exchange must be in the dealer's
                    // exchange list, the source must not be "7", and the dealer must hold the
                    // TRADEMODIFY reference code.
                    if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains(selectedOrder["Exchange"].ToString())
                        && EltaDor.Framework.EltaDorApplication.DealerInfo.Source != "7"
                        && EltaDor.Framework.EltaDorApplication.DealerInfo.AccRefCodeList.Contains("TRADEMODIFY"))
                    {
                        cxtTradeDetails.Items["Modify"].Enabled = true;
                    }
                    else
                    {
                        cxtTradeDetails.Items["Modify"].Enabled = false;
                    }
                }
            }
        }
        #endregion

        #region -- View Event Handler  --

        /// <summary>
        /// Called by the view for each row it colours. For a row whose BS is "S", the Sell
        /// attribute is looked up. When its default attribute is "Y", the colours come from its
        /// BackgroundColor/Default and ForegroundColor/Default texts, otherwise from the
        /// UserDefined ones. Each text is split on commas and passed to getFormatedColor.
        /// </summary>
        private void View_onRowColorChange(object sender, RowColorEventArgs e)
        {
            // A row is being coloured, so the grid is not empty and the no-records text is hidden.
            txtError.Visible = false;
            DataRow row = e.Row;
            if (row != null)
            {
                // Any side other than "B" is treated as a sell, so colorKey is never empty.
                string buySale = row["BS"].ToString().Trim().Equals("B") ? "Buy" : "Sell";
                string colorKey = string.Empty;
                char[] seperator = new char[1] { ',' };
                if (!buySale.Equals(string.Empty))
                {
                    colorKey = buySale;
                }
                XmlNode node = null;
                object[] clr = null;
                // Colours are cached per side ("Buy" or "Sell") after the first XML lookup.
                // Customize clears the cache so new colours take effect.
                if (!colorCollection.TryGetValue(colorKey, out clr))
                {
                    node = xmlNode.SelectSingleNode("Attribute[@name = '" + colorKey.Trim() + "']");
                    // A missing colour entry gives white on black and is not cached, so the lookup
                    // repeats for each row.
                    if (node == null)
                    {
                        e.RowBackColor = Color.White;
                        e.RowForeColor = Color.Black;
                        return;
                    }

                    string currentColor = node.Attributes.GetNamedItem("default").InnerText;

                    // default="Y" selects the Default colour node, and any other value selects
                    // UserDefined.
                    if (currentColor == "Y")
                    {
                        currentColor = "Default";
                    }
                    else
                    {
                        currentColor = "UserDefined";
                    }



                    string bkgColor = node.SelectSingleNode("BackgroundColor/" + currentColor).InnerText;


                    string forColor = node.SelectSingleNode("ForegroundColor/" + currentColor).InnerText;


                    string[] bkgclr = bkgColor.Split(seperator);
                    e.RowBackColor = getFormatedColor(bkgclr);

                    string[] frgclr = forColor.Split(seperator);
                    e.RowForeColor = getFormatedColor(frgclr);

                    clr = new object[2];
                    clr[0] = e.RowBackColor;
                    clr[1] = e.RowForeColor;

                    // The key is absent here because TryGetValue failed, so Add does not throw.
                    colorCollection.Add(colorKey, clr);
                }
                else
                {
                    e.RowBackColor = (System.Drawing.Color)clr[0];
                    e.RowForeColor = (System.Drawing.Color)clr[1];
                }
            }
        }
        #endregion -- View Event Handler  --

        #endregion

        #region IWorkspace Members

        /// <summary>
        ///
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        /// <param name="Umc"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // With the all-securities handler attached, each of these two assignments that changes
            // the box raises CheckedChanged. Checking applies the filter-bar filter with the
            // market-watch filter dropped, and unchecking runs the normal rebuild. Setting the
            // exchange text can then trigger the exchange handler when the name is in its list.
            chkAllSec.CheckState = CheckState.Checked; // if one selects from status bar , all securities should be considered.
            chkAllSec.Checked = false;
            cboExchng.Text = sourceName;

            // Setting the instrument text can fire the instrument handler, which reloads the order
            // types and symbols for it.
            string instType = LookUpService.GetInstrumentType(sourceName, Umc);
            // Only E, F and O instrument types are mapped. Any other type leaves the instrument
            // combo unchanged.
            if (instType.Equals("E"))
                cboInstrumentType.Text = "E";
            else if (instType.Equals("F"))
                cboInstrumentType.Text = "F";
            else if (instType.Equals("O"))
                cboInstrumentType.Text = "O";
        }
        #endregion

        #region ICustomize Members

        /// <summary>
        /// To Customize this form
        /// This method is Responsible for changing the colors of the View,
        /// what ever the changes are slected in The Customize Suer Interface.
        /// </summary>
        /// <param name="customizeDO"></param>
        public void Customize(CustomizeDO customizeDO)
        {

            // Picks the colour node by view name and applies the customised settings to the view.
            // It then empties the row colour cache and refreshes, so rows are coloured again from
            // the new node.
            if (_viewName == "Trades Modification")
                xmlNode = getFormNode("Trades Modification", CustomizeType.enumColor);
            else
                xmlNode = getFormNode("Trades", CustomizeType.enumColor);

            formCustomize(_tradeView.Name, false);
            // The cache must be emptied before the refresh, or rows keep the old colours.
            colorCollection.Clear();
            _tradeView.RefreshGrid();
        }
        #endregion

        #region IWorkspace Members

        /// <summary>
        /// Captures the window and grid layout under fixed keys that LoadWorkspaceDetails reads
        /// back. "TitleBar" stores the FormBorderStyle, and "OpenOutSide" is taken from the title
        /// prefix. The column profile is stored together with a separate reference to its selected
        /// column list.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable.Add("GridBackColor", this._tradeView.BackGroundColor);
            wspTable.Add("GridForeColor", this._tradeView.ForeGroundColor);
            wspTable.Add("SizeWidth", this.Size.Width);
            wspTable.Add("SizeHeight", this.Size.Height);
            wspTable.Add("GridWidth", this.grdTradeDetails.Width);
            wspTable.Add("GridHeight", this.grdTradeDetails.Height);
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);
            wspTable.Add("TitleBar", this.FormBorderStyle);
            wspTable.Add("StatusBar", this.pnlStatusBar.Visible);
            wspTable.Add("ViewName", _tradeView.Name);
            wspTable.Add("OpenOutSide", this.Text.StartsWith("[OutSide]"));
            wspTable.Add("SelectedColumnList", this._tradeView.ViewColumnProfile.SelectedColumnList);
            wspTable.Add("ViewColumnProfile", _tradeView.ViewColumnProfile);
            return wspTable;
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="wspTable"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Restores a saved window. The parent is chosen before Show, so the window opens
            // either detached or as a child of the main form. A missing key leaves the matching
            // setting as it is.
            bool _opennOutSide = false;
            _isLoadingFromWorkspace = true;
            if (wspTable.ContainsKey("OpenOutSide"))
            {
                _opennOutSide = Convert.ToBoolean(wspTable["OpenOutSide"]);
            }
            if (_opennOutSide)
            {
                this.MdiParent = null;
            }
            else
            {
                this.MdiParent = mainFormInstance;
            }
            // A Hashtable gives null for a missing key. A table without "ViewName" therefore
            // leaves _viewName null, and the normal trades view is built.
            _viewName = (string)wspTable["ViewName"];

            // Show raises Load, and Load creates _tradeView. _viewName must be set before this
            // call so the modification view is built, and the view properties can be set only
            // after it.
            base.Show();
             if (_opennOutSide && !this.Text.ToString().StartsWith("[OutSide]"))
                {
                    this.Text = "[OutSide] " + this.Text.Trim();
                }
            if (wspTable.ContainsKey("ViewName"))
            {
                _tradeView.Name = (string)wspTable["ViewName"];
                _viewName = (string)wspTable["ViewName"];
            }

            // Colours are unboxed with a cast, so the stored values must be Color instances, as
            // SaveWorkspaceDetails writes them.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _tradeView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }

            if (wspTable.ContainsKey("GridForeColor"))
            {
                _tradeView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }

            // The size is restored only when both width and height are present. The same holds for
            // the grid size below.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));

            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }

            if (wspTable.ContainsKey("GridWidth") && wspTable.ContainsKey("GridHeight"))
            {
                grdTradeDetails.Size = new Size(Convert.ToInt32(wspTable["GridWidth"]), Convert.ToInt32(wspTable["GridHeight"]));

            }

           
                // The selected column list is copied into a new ArrayList before the profile is
                // applied, so the profile does not share the workspace's list.
                if (wspTable.ContainsKey("ViewColumnProfile") && wspTable["ViewColumnProfile"] != null && wspTable.ContainsKey("SelectedColumnList") && wspTable["SelectedColumnList"] != null)
                {
                    ((ColumnProfile)wspTable["ViewColumnProfile"]).SelectedColumnList = new ArrayList(wspTable["SelectedColumnList"] as ArrayList);
                    _tradeView.SetPortFolioColumnProfile(wspTable["ViewColumnProfile"] as ColumnProfile);
                }         
            

            if (wspTable.ContainsKey("StatusBar"))
            {
                pnlStatusBar.Visible = (bool)wspTable["StatusBar"];
            }
            // "TitleBar" holds a FormBorderStyle. None means no title bar and clears the menu
            // check; any other style sets it.
            if (wspTable.ContainsKey("TitleBar"))
            {
                FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }

            if (FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["TitleBar"])).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["TitleBar"])).Checked = true;

            }

            if (pnlStatusBar.Visible)
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["StatusBar"])).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)(cxtTradeDetails.Items["StatusBar"])).Checked = false;

            }
        }
        #endregion

        #region IPrintable Members
        /// <summary>
        /// Call Print Report in Utility with two Parameter.
        /// Calling a method for printing
        /// </summary>
        public void Print()
        {
            // Prints the view's current data with its headings, sizes and names. PrintPreview
            // below passes the same arguments.
            EltaDor.UI.Utility.PrintReport.Print(_tradeView.GetData(false), _tradeView.ColumnHeadings, _tradeView.ColCount, _tradeView.RowCount, _tradeView.Name, _tradeView.ProfileName, _tradeView.PortFolioName);
        }

        /// <summary>
        /// PrintPreview
        /// </summary>
        public void PrintPreview()
        {
            EltaDor.UI.Utility.PrintReport.PrintPreview(_tradeView.GetData(false), _tradeView.ColumnHeadings, _tradeView.ColCount, _tradeView.RowCount, _tradeView.Name, _tradeView.ProfileName, _tradeView.PortFolioName);
        }
        #endregion

        #region -- Methods  --
        /// <summary>
        /// Set Combo box will all enteries from Order Book Filter.
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="orderType"></param>
        /// <param name="buySell"></param>
        /// <param name="proCli"></param>
        /// <param name="instrumentName"></param>
        /// <param name="queryString"></param>
        internal void SetFilterExpression(string exchange, string orderType, string buySell,
            string proCli, string instrumentName, string queryString, string Symbol, string Series)
        {
            // Applies the choices made in the filter dialog. Handlers that _isFormCall does not
            // guard, on the pro, buy/sell, client, symbol and order-type combos, still rebuild the
            // filter as their text changes. The ChangeFilter call at the end runs last, so the
            // grid ends with queryString.
            try
            {
                // Suppresses the exchange, instrument and all-securities handlers while the combos
                // are set from code, so they do not each rebuild the filter.
                _isFormCall = true;
                cboInstrumentType.Text = instrumentName;
                cboExchng.Text = exchange;
                cboPro.Text = proCli;
                cboBoth.Text = buySell;
                #region ClientCode
                if (queryString.Contains("ClientCode"))
                {
                    // Takes the client code from the text after "ClientCode". It is read from the
                    // first quote up to one character before the first ')'. For example,
                    // "ClientCode = 'A1')" gives start 14 and end 16, which yields "A1".
                    string clientCodeText = queryString.Substring(queryString.IndexOf("ClientCode"));
                    int currentPos = clientCodeText.IndexOf("'") + 1;
                    int lastPos = clientCodeText.IndexOf(')') - 1;
                    cboClientCode.Text = clientCodeText.Substring(currentPos, lastPos - currentPos);
                    txtOrderPlacedBy.Text = _tradeFilterForm.GetOrderPlacedByValue();
                }
                else
                {
                    cboClientCode.Text = "(ALL)";
                }
                #endregion
                #region Symbol
                // The symbol comes from the dialog's Scrip property, not from the query text. An
                // empty value falls back to "(ALL)".
                if (queryString.Contains("Scrip"))
                {
                    if (!string.IsNullOrEmpty(_tradeFilterForm.Scrip))
                    {
                        cboSymbol.Text = _tradeFilterForm.Scrip;
                    }
                    else
                    {
                        cboSymbol.Text = "(ALL)";
                    }
                }
                else
                {
                    cboSymbol.Text = "(ALL)";
                    
                }
                #endregion
                // Trade rows store the exchange order number, so an order-number condition coming
                // from the filter form is retargeted to that column.
                queryString = queryString.Replace("OrderNo =", "ExchangeOrderNumber =");
                _searchString = queryString;
                cboOrderType.Text = orderType;
                // Reset before ChangeFilter, so handlers fired by later user edits rebuild the
                // filter again.
                _isFormCall = false;
                // The market-watch filter is dropped, so later status totals and title resets use
                // _searchString.
                _marketWatchSearch = "";
                _tradeView.ChangeFilter("TradeDetails^" + queryString);
                // The status message shows the symbol and the order type combo's text.
                DisplayStatusMessage(Symbol, Series, orderType, instrumentName, buySell);
            }
            catch { }
        }
        #region ISecurityToolbar

        /// <summary>
        /// To Set Filter Based on Security Chart.
        /// </summary>
        /// <param name="Exch"></param>
        /// <param name="Scrip"></param>
        /// <param name="Umc"></param>
        public void SetFilterfromSecurity(string Exch, string Scrip, string Umc)
        {
            // Filters the grid to one security picked on a security chart. For Exch NSE and a
            // scrip containing '~', the exchange used for lookup and filtering becomes FONSE. If
            // the stored scrip is "ABC~F:1", the instrument combo gets F. A scrip without '~' is
            // treated as instrument type E on the given exchange.
            try
            {
                string CompleteScrip = Scrip;
                string queryString = string.Empty;
                string lookupExchange = string.Empty;
                string InstrumentType = string.Empty;
                // Setting the exchange text can fire the exchange handler, which rebuilds from the
                // filter bar. The ChangeFilter call below then replaces that filter with the
                // security filter.
                cboExchng.Text = Exch;
                // A scrip containing '~' is looked up again in the trades under the exchange's FO
                // name. The instrument type is taken from the text between '~' and ':' of the
                // stored scrip.
                if (Scrip.Contains("~"))
                {
                    string Query = string.Empty;
                    if (Exch.Equals("NSE"))
                    {
                        lookupExchange = "FONSE";
                    }
                    else if (Exch.Equals("BSE"))
                    {
                        lookupExchange = "FOBSE";
                    }
                    else
                    {
                        lookupExchange = Exch;
                    }
                    Query = "Select Scrip From tradedetails where Exchange = '" + EscapeSqlValue(lookupExchange) + "' and Code = '" + EscapeSqlValue(Umc) + "'";
                    using (TradesDAL trade = new TradesDAL())
                    {
                        Scrip = trade.GetScripFromOrderTrade(Query);
                    }                    
                    if (!string.IsNullOrEmpty(Scrip))
                    {
                        cboInstrumentType.Text = Scrip.Split('~')[1].Split(':')[0].Trim();
                    }
                }
                else
                {
                    cboInstrumentType.Text = "E";
                    lookupExchange = Exch;
                }
                if (!string.IsNullOrEmpty(Scrip))
                {
                    cboSymbol.Text = Scrip;
                }
                else
                {
                    cboSymbol.Text = CompleteScrip;
                }
                // The filter matches exchange, scrip and code together, each value with its quotes
                // doubled, for example "Exchange = 'FONSE' and Scrip = 'ABC~F:1' and Code =
                // '123'".
                queryString = "Exchange = '" + EscapeSqlValue(lookupExchange) + "' and Scrip = '" + EscapeSqlValue(Scrip) + "' and Code = '" + EscapeSqlValue(Umc) + "'";
                _tradeView.ChangeFilter("TradeDetails^" + queryString);
                statusBarMessage.Text = "All Orders For '" + Scrip + "' of Order Type " + cboOrderType.Text;
                _searchString = queryString;
                StatusBarDataDisplay(queryString);
                // Trading source "7" always filters on the dealer's own client code.
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                {
                    cboClientCode.Text = EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode;
                }
                else if (!string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboClientCode.Text = EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient;
                }
                else
                {
                    cboClientCode.Text = "(ALL)";
                }
                cboProductType.Text = "(ALL)";
                cboPro.Text = "(ALL)";
                cboBoth.Text = "Both";
                txtOrderPlacedBy.Text = string.Empty;


            }
            catch { }
        }

        /// <summary>
        /// Doubles single quotes so a value can be used inside a quoted SQL literal.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal. For
            // example O'Neil becomes O''Neil. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        /// <summary>
        /// To Fill Combo Boxes at the Start of the Forms
        /// </summary>
        private void FillCombos()
        {
            // The lists are loaded before any handler is attached. FillClientCodeAndProductType
            // also loads symbols and selects the exchange, so it must come after the exchange list
            // is bound.
            cboExchng.DataSource = ListService.GetListValue("TradesExchangeList");
            cboOrderType.DataSource = ListService.GetListValue("TradesDefaultOrderTypeList");
            cboBoth.DataSource = ListService.GetListValue("TradesBuySell");
            // Source "7" gets a fixed pro/client list that the user cannot change.
            if (EltaDor.Framework.EltaDorApplication.DealerInfo.Source == "7")
            {
                cboPro.DataSource = ListService.GetListValue("PROCLI");
                cboPro.Enabled = false;
            }
            else
            {
                cboPro.DataSource = ListService.GetListValue("TradesProCli");
            }
            cboInstrumentType.DataSource = ListService.GetListValue("TradesNSEInstrumentTypeList");
            FillClientCodeAndProductType();
            // Selects the third buy/sell entry.
            cboBoth.SelectedIndex = 2;
            cboPro.SelectedIndex = 0;
            cboOrderType.SelectedIndex = 0;
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedIndex_Changed(object sender, EventArgs e)
        {
            // Shared handler for most filter-bar controls. It rebuilds the where text, applies it,
            // refreshes the status-bar totals and resets the title. The title is reset only when
            // no market-watch filter is pending. The "[OutSide] " prefix is kept, so a detached
            // window stays recognisable.
            try
            {
                string query = CreateSearchString(_symbol);

                if (query != null && !query.Equals(string.Empty))
                {
                    _tradeView.ChangeFilter("TradeDetails^" + query);
                }
                else
                {
                    _tradeView.ChangeFilter("TradeDetails^");
                }

                if (_marketWatchSearch != null && !_marketWatchSearch.Equals(string.Empty))
                {
                    StatusBarDataDisplay(_marketWatchSearch);
                }
                else
                {
                    StatusBarDataDisplay(_searchString);
                }
                if (string.IsNullOrEmpty(_marketWatchSearch))
                {
                    if (this.Text.StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] Trades";
                    }
                    else
                    {
                        this.Text = "Trades";
                    }
                }

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("TradesDetailsFormChangeFilter "
                      + ex.Message + " : " + ex.StackTrace);

            }
        }

        /// <summary>
        ///
        /// </summary>
        private void InitializeView()
        {
            // Creates the view for this window. For an active client C1 and a constructor filter "
            // Code = 'X' ", the starting filter is " Code = 'X'  and ClientCode = 'C1'". With no
            // constructor filter it is just " ClientCode = 'C1'".
            try
            {
                if (_viewName == "Trades Modification")
                {
                    // The modification view shows only rows flagged IsModified = 'TRUE', sorted by
                    // ETIME ascending, and never shows the filter bar.
                    _tradeView = new VirtualGridDataView(this.grdTradeDetails, this.cxtTradeDetails, "RS", "Trades Modification", "Trade^TradeDetails^ETIME|Ascending", "IsModified = 'TRUE'");
                    Text = "Modified & Cancelled Trades";
                    pnlFilterBarData.Hide();
                }
                else
                {
                    if (!string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        if (!string.IsNullOrEmpty(strFilter))
                        {
                            // An active client narrows the initial filter, combined with any
                            // filter passed to the constructor.
                            strFilter += " and ClientCode = '" + EscapeSqlValue(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient) + "'";
                        }
                        else
                        {
                            strFilter = " ClientCode = '" + EscapeSqlValue(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient) + "'";
                        }
                    }
                    _searchString = strFilter;
                    _tradeView = new VirtualGridDataView(this.grdTradeDetails, this.cxtTradeDetails, "RS", "Trades", "Trade^TradeDetails^ETIME|Ascending", strFilter, true);

                }
                // The status-bar totals are computed for the filter-bar query as soon as the view
                // exists.
                string query = CreateSearchString(_symbol);
                StatusBarDataDisplay(query);
                // Trading source "7" takes its grid-line setting from a separate preference.
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    _tradeView.ShowGrid = PreferencesController.FTLiteShowGrid;
                }
                else
                {
                    _tradeView.ShowGrid = PreferencesController.ShowGrid;
                }
                // Plain white and black are the starting colours. LoadWorkspaceDetails can replace
                // them with saved ones.
                _tradeView.BackGroundColor = Color.White;
                _tradeView.ForeGroundColor = Color.Black;

                _tradeView.CanShowRowHeader = false;
                _tradeView.CanSort = true;
                _tradeView.DefaultGridBorderStyle = GridBorderStyle.DashDot;

                // The row colour handler reads this node, so it is loaded before the grid is bound
                // to the view.
                if (_viewName == "Trades Modification")
                {
                    xmlNode = getFormNode("Trades Modification", CustomizeType.enumColor);
                }
                else
                {
                    xmlNode = getFormNode("Trades", CustomizeType.enumColor);
                }

                grdTradeDetails.DataSource = _tradeView;
                applyViewColor(_tradeView.Name);

                SetFormAttributes(cboOrderType.Text);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("TradesDetailsFormOpen "
                      + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Loads the colour node for the view's own name and sets the grid background from its
        /// "View" attribute, using the same Default or UserDefined rule as the row colours. A
        /// missing attribute gives white. It replaces xmlNode, so row colours are read from this
        /// node afterwards.
        /// </summary>
        private void ApplyBackgroundColorOnView()
        {
            xmlNode = getFormNode(_tradeView.Name, CustomizeType.enumColor);
            XmlNode node;
            char[] seperator = new char[1] { ',' };
            node = xmlNode.SelectSingleNode("Attribute[@name = 'View']");
            if (node == null)
            {
                _tradeView.BackGroundColor = System.Drawing.Color.White;
                return;
            }

            string currentColor = node.Attributes.GetNamedItem("default").InnerText;

            if (currentColor == "Y")
            {
                currentColor = "Default";
            }
            else
            {
                currentColor = "UserDefined";
            }



            string bkgColor = node.SelectSingleNode("BackgroundColor/" + currentColor).InnerText;

            string[] bkgclr = bkgColor.Split(seperator);
            _tradeView.BackGroundColor = getFormatedColor(bkgclr);
        }

        /// <summary>
        /// Keeps the status-bar totals and the no-records text in step with the view's data after
        /// each change.
        /// </summary>
        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // View data events can come from a worker thread. They are marshalled to the UI thread
            // before touching controls.
            if (this.InvokeRequired)
            {
                crossThreadDataChangeDelegate d = new crossThreadDataChangeDelegate(View_OnViewDataChanged);
                this.BeginInvoke(d, new object[] { sender, e });
                return;
            }


            if (_marketWatchSearch != null && !_marketWatchSearch.Equals(string.Empty))
            {
                StatusBarDataDisplay(_marketWatchSearch);
            }
            else
            {
                StatusBarDataDisplay(_searchString);
            }

            if (_tradeView.RowCount == 0)
            {
                txtError.Visible = true;
            }
            else
            {
                txtError.Visible = false;
            }
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="ScripName"></param>
        /// <returns></returns>
        private string CreateSearchString(string ScripName)
        {
            // A form opened from the dashboard ignores the filter bar and keeps whatever search
            // string the dashboard setters stored.
            if (_IsThisOpenFromDashBoard)
            {
                return _searchString;
            }
            
            string whereClause = string.Empty;
            string buySell;
            string queryString = string.Empty;
            string instrumentTypeFirst = string.Empty;
            string instrumentTypeSecond = string.Empty;
            // Collects the filter-bar choices under the keys QueryBuilder reads. Hashtable.Add
            // throws on a duplicate, but each key is added at most once. The two ClientCode
            // additions exclude each other, since one needs a client other than "(ALL)" and the
            // other needs "(ALL)".
            Hashtable OrderFilter = new Hashtable();

            try
            {
                // While another method is rebuilding the filter, this returns "". Callers then
                // apply an unfiltered "TradeDetails^" filter.
                if (!bCanChangeFilter)
                    return "";
                //For NSE,BSE And Both Exchange
                if (cboExchng.SelectedItem.Equals("(ALL)"))
                {
                    OrderFilter.Add("NSEBSE", "ALL");
                }
                else
                {
                    OrderFilter.Add("NSEBSE", cboExchng.Text);
                }
                //For Instrument Type
                if (cboInstrumentType.Text.Trim().Length != 0 && !cboInstrumentType.Text.Equals("(All)"))
                {
                    OrderFilter.Add("InstrumentType", cboInstrumentType.Text);
                }
                //For Order Type
                if (!cboOrderType.Text.Equals("(All)"))
                {
                    OrderFilter.Add("OrderType", cboOrderType.Text);
                }
                //For Scrip Name
                if (ScripName != null && ScripName.Trim().Length != 0)
                {
                    OrderFilter.Add("UnderlyingSecurity", ScripName);
                }
                // The from picker's text is always added under "Time". The times themselves are
                // substituted below.
                OrderFilter.Add("Time", dateTimePickerFrom.Text);

                //For Both Sell and Buy
                if (cboBoth.Text.Equals("B"))
                {
                    buySell = "B " ;
                }
                else if (cboBoth.Text.Equals("S"))
                {
                    buySell = "S ";
                }
                else
                {
                    buySell = "Both";
                }
                OrderFilter.Add("BS", buySell);
                //For Both Pro & Cli
                OrderFilter.Add("PCWithOutClient", cboPro.Text);

                //For Client Code
                if (cboClientCode.Text != "(ALL)")
                {
                    OrderFilter.Add("ClientCode", EscapeSqlValue(cboClientCode.Text));
                }
                //For Product Type
                if (cboProductType.Text != "(ALL)")
                {
                    OrderFilter.Add("ProductType", EscapeSqlValue(cboProductType.Text));
                }
                //For Order Placed By
                if (PreferencesController.PreferredSelfOrderTrade)
                {
                    OrderFilter.Add("OrderPlacedBy", EscapeSqlValue(EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString()));
                }
                else if (!string.IsNullOrEmpty(txtOrderPlacedBy.Text))
                {
                    OrderFilter.Add("OrderPlacedBy", EscapeSqlValue(txtOrderPlacedBy.Text));
                }
                if (cboSymbol.Text != "(ALL)" && cboSymbol.Text != "")
                    OrderFilter.Add("Scrip", EscapeSqlValue(cboSymbol.Text));
                // The active client is added only when the client combo is on "(ALL)", so an
                // explicit client choice is not overridden here.
                if (!string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
                {
                    if (cboClientCode.Text == "(ALL)")
                    {
                        OrderFilter.Add("ClientCode", EscapeSqlValue(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient));
                    }
                }
                // QueryBuilder leaves placeholders such as $Scrip$ and $FromTimePeriod$ in the
                // clause. They are substituted below.
                whereClause = QueryBuilder.BuildQuery(queryString, OrderFilter, false, false, false);
                whereClause = whereClause.Replace("$Scrip$", EscapeSqlValue(ScripName));
                // The time pickers contribute only the time of day in 24-hour "HH:mm:ss" form. The
                // date part of the picker value is ignored.
                whereClause = whereClause.Replace("$FromTimePeriod$", "'" + dateTimePickerFrom.Value.ToString("HH:mm:ss") + "'");
                whereClause = whereClause.Replace("$ToTimePeriod$", "'" + dateTimePickerTo.Value.ToString("HH:mm:ss") + "'");
                // A combined instrument type such as "E+F" is split into "E" and "F" for the two
                // instrument placeholders. For a single type both placeholders become empty.
                if (cboInstrumentType.Text.Contains("+"))
                {
                    char[] delimiterChars = { '+' };
                    string sWord = cboInstrumentType.Text.Trim();
                    string[] words = sWord.Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);
                    instrumentTypeFirst = words[0];
                    instrumentTypeSecond = words[1];
                }
                whereClause = whereClause.Replace("$InstrumentTypeFirst$", instrumentTypeFirst);
                whereClause = whereClause.Replace("$InstrumentTypeSecond$", instrumentTypeSecond);
                _filterbarqueryString = whereClause;
                // TrimEnd with an empty array trims trailing white space, so a clause of only
                // spaces counts as empty.
                if (whereClause.TrimEnd(new char[0]).Length > 0)
                {
                    // Joins the filter-bar clause with _queryString. When _queryString is empty
                    // the result ends in " AND ". In that case it is replaced by the market-watch
                    // filter if one is set, otherwise by the filter-bar clause alone.
                    _searchString = _filterbarqueryString + " AND " + _queryString;
                    // For a filter-bar clause "Exchange = 'NSE'" and an empty _queryString, the
                    // joined text "Exchange = 'NSE' AND " ends in " AND " and the length test
                    // passes. The result is then the clause itself, or the market-watch filter if
                    // one is set.
                    if (_searchString.EndsWith(" AND ") && _filterbarqueryString.Length > 4)
                        if (_marketWatchSearch != null && !_marketWatchSearch.Equals(string.Empty))
                        {
                            _searchString = _marketWatchSearch;
                        }
                        else
                        {
                            _searchString = _filterbarqueryString;
                        }
                }
                else
                {
                    // If the filter bar produced nothing, only _queryString is used.
                    _searchString = _queryString;
                }
                bCanChangeFilter = true;


                // The status message is refreshed with the current order type on every rebuild.
                SetFormAttributes(cboOrderType.Text);


                // The active client restriction is appended last, so it applies on top of every
                // other condition.
                if (!string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
                {
                    _searchString = _searchString + " and ClientCode = '" + EscapeSqlValue(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient) + "' ";
                }
                return _searchString;
            }

            catch (Exception ex)
            {

                FileLogger.logMessage("TradesDetailsFormSearchString "
                       + ex.Message + " : " + ex.StackTrace);
            }
            // Any exception returns null. Callers treat null like empty and clear the filter.
            return null;
        }

        /// <summary>
        /// In DepthForm shortName is being passsed as scripCode
        /// </summary>
        /// <param name="source"></param>
        /// <param name="scripCode"></param>
        /// <param name="symbol"></param>
        /// <param name="series"></param>
        /// <returns></returns>
        private string DisplayRecordInTrade(string source, string scripCode, string symbol, string series)
        {
            // Builds a code and symbol filter. The string starts as null, and appending to null
            // gives just the appended text. Code 123 and symbol ABC give " Code = '123' AND Symbol
            // = 'ABC'". With no code the text starts with " AND ", and with both null the result
            // is null.
            string defaultQuery = null;

            if (scripCode != null)
            {
                defaultQuery += " Code = '" + EscapeSqlValue(scripCode) + "'";
            }
            if (symbol != null)
            {
                defaultQuery += " AND Symbol = '" + EscapeSqlValue(symbol) + "'";
            }
            return defaultQuery;
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="Symbol"></param>
        /// <param name="Series"></param>
        /// <param name="OrderType"></param>
        /// <param name="instrumentName"></param>
        /// <param name="BuySell"></param>
        private void DisplayStatusMessage(string Symbol, string Series, string OrderType, string instrumentName, string BuySell)
        {
            // All five arguments must be non-null, because their Length, ToUpper or Equals is
            // read. "BOTH" in any case becomes a space.
            if (BuySell.ToUpper().Equals("BOTH"))
                BuySell = " ";
            if (BuySell.Trim().Length > 0)
            {
                if (BuySell.Equals("B"))
                    BuySell = " Buy ";
                else
                    BuySell = " Sell ";
            }
            if (Symbol.Length > 0)
            {
                string _symbol = " " + Symbol + " " + Series + " ";
            }
            if (OrderType.ToUpper().Contains("(ALL)"))
            {
                OrderType = " ALL ";
            }
            else
            {
                OrderType = " " + OrderType + " ";
            }
            if (OrderType.Contains("ALL"))
            {
                OrderType = " ";
            }
            if (instrumentName.Length > 0)
            {
                string _instrumentName = " " + instrumentName + " ";
            }
            string statusOrderTypeMessage = String.Empty;
            // Only the symbol and the order type combo text reach the message. The other local
            // values computed above are not shown.
            if (string.IsNullOrEmpty(Symbol))
            {
                statusOrderTypeMessage = "All Orders For All the Securities of Order Type All";
            }
            else
            {
                statusOrderTypeMessage = "All Orders For '" + Symbol + "' of Order Type " + cboOrderType.Text;
            }
            statusBarMessage.Text = statusOrderTypeMessage;
            // Brackets are removed, so "(ALL)" shows as "ALL".
            statusBarMessage.Text = statusBarMessage.Text.Replace("(", "");
            statusBarMessage.Text = statusBarMessage.Text.Replace(")", "");
        }

        /// <summary>
        /// Writes the status message, from the market-watch filter when one is set. "Exchange =
        /// 'NSE' AND Code = '1' AND Scrip = 'ABC'" splits on '=' into four pieces, and the fourth,
        /// " 'ABC'", names the security. "Exchange = 'NSE'" gives two pieces, and " 'NSE'" is shown
        /// as the order-type part.
        /// </summary>
        private void SetFormAttributes(string status)
        {
            if (string.IsNullOrEmpty(_marketWatchSearch))
            {
                statusBarMessage.Text = "All Orders For All the Securities of Order Type " + status;
            }
            else
            {
                // The market-watch filter is split on '='. With at most two '=', the text after the first
                // becomes the order-type part. Otherwise the fourth piece is taken as the
                // security.
                string[] searchItems = _marketWatchSearch.Split('=');
                statusBarMessage.Text = searchItems.Length <= 3 ?
                    "All Orders For All the Securities of Order Type " + searchItems[1] :
                    "All Orders For " + searchItems[3].ToString() + " of Order Type " + status;
            }
            statusBarMessage.Text = statusBarMessage.Text.Replace("(", "");
            statusBarMessage.Text = statusBarMessage.Text.Replace(")", "");
        }

        /// <summary>
        /// Fills the status-bar totals for a where text. Amounts and average prices are formatted
        /// with N4, then trimmed of trailing zeros. When a table has no rows, its labels keep their
        /// previous text.
        /// </summary>
        private void StatusBarDataDisplay(string searchString)
        {
            string buyQuantity = string.Empty;
            string sellQuantity = string.Empty;
            string buyValue = string.Empty;
            string sellValue = string.Empty;
            string buyATP = string.Empty;
            string sellATP = string.Empty;
            string rowCount = "0";
            string search = "";
            string nv = string.Empty;
            string tv = string.Empty;
            // When no search string is passed, the market-watch filter is used, so the totals
            // still match what the grid shows.
            if (string.IsNullOrEmpty(searchString) && !string.IsNullOrEmpty(_marketWatchSearch))
            {
                searchString = _marketWatchSearch;
            }
            if (searchString == null)
                searchString = "";
            if (!searchString.Equals(string.Empty))
                search = searchString;
            // The result is read as three tables: table 0 holds the buy totals, table 1 the sell
            // totals and table 2 the row count. An empty search string totals every trade in the
            // cache.
            DataSet queryresult = EltaDorApplication.ReportDataCache.ComputeValue("TRADEDETAILS", search);
            if (queryresult != null)
            {
                if (queryresult.Tables[0].Rows.Count > 0)
                {
                    buyQuantity = queryresult.Tables[0].Rows[0]["BuyQty"].ToString();

                    if (!string.IsNullOrEmpty(queryresult.Tables[0].Rows[0]["BuyAmt"].ToString()))
                    {
                        double dBuyValue = Convert.ToDouble(queryresult.Tables[0].Rows[0]["BuyAmt"]);
                        buyValue = dBuyValue.ToString("N4");

                    }
                    if (!string.IsNullOrEmpty(queryresult.Tables[0].Rows[0]["BuyATP"].ToString()))
                    {
                        double dBuyATP = Convert.ToDouble(queryresult.Tables[0].Rows[0]["BuyATP"]);
                        buyATP = dBuyATP.ToString("N4");

                    }
                    statusBarBuyQuantity.Text = "B Q/L:" + RemoveLastZerosAfterDecimal(buyQuantity);
                    statusBarBuyValue.Text = "B Val: " + RemoveLastZerosAfterDecimal(buyValue);
                    statusBarBuyATP.Text = "B ATP: " + RemoveLastZerosAfterDecimal(buyATP);
                }
                if (queryresult.Tables[1].Rows.Count > 0)
                {
                    sellQuantity = queryresult.Tables[1].Rows[0]["SellQty"].ToString();

                    if (!string.IsNullOrEmpty(queryresult.Tables[1].Rows[0]["SellAmt"].ToString()))
                    {
                        double dSellValue = Convert.ToDouble(queryresult.Tables[1].Rows[0]["SellAmt"]);
                        sellValue = dSellValue.ToString("N4");

                    }
                    if (!string.IsNullOrEmpty(queryresult.Tables[1].Rows[0]["SellATP"].ToString()))
                    {
                        double dSellATP = Convert.ToDouble(queryresult.Tables[1].Rows[0]["SellATP"]);
                        sellATP = dSellATP.ToString("N4");
                    }
                    statusBarSellQuantity.Text = "S Q/L:" + RemoveLastZerosAfterDecimal(sellQuantity);
                    statusBarSellValue.Text = "S Val: " + RemoveLastZerosAfterDecimal(sellValue);
                    statusBarSellATP.Text = "S ATP: " + RemoveLastZerosAfterDecimal(sellATP);
                }
                
                if (queryresult.Tables[2].Rows.Count > 0)
                {
                    rowCount = queryresult.Tables[2].Rows[0]["Count"].ToString();

                    statusBarRowCount.Text = rowCount;
                }
                // Net and total value parse the formatted amounts back in the current culture,
                // with group separators accepted, and treat a missing amount as 0. For buy
                // 1,500.2500 and sell 500.0000, NV is 1000.25 and TV is 2000.25.
                nv = Convert.ToString((string.IsNullOrEmpty(buyValue)?0:Convert.ToDouble(buyValue)) - (string.IsNullOrEmpty(sellValue)?0:Convert.ToDouble(sellValue)));
                statusBarNV.Text = "NV: " + RemoveLastZerosAfterDecimal(nv);
                tv = Convert.ToString((string.IsNullOrEmpty(buyValue) ? 0 : Convert.ToDouble(buyValue)) + (string.IsNullOrEmpty(sellValue) ? 0 : Convert.ToDouble(sellValue)));
                statusBarTotVal.Text = "TV: " + RemoveLastZerosAfterDecimal(tv);
            }
        }
        /// <summary>
        /// Strips trailing zeros from the fractional part of a formatted number. For example
        /// "1,234.5000" becomes "1,234.5" and "12.0000" becomes "12". Text without a '.' is
        /// returned unchanged. If a non-digit is met while scanning from the right, int.Parse
        /// throws and the exception is swallowed, so the digits already trimmed stay trimmed.
        /// </summary>
        private string RemoveLastZerosAfterDecimal(string number)
        {
            // Callers pass non-null strings here, since the status-bar values start as empty
            // strings.
            if (!number.Contains("."))
            {
                return number; 
            }
            string Val = number.Split('.')[1].ToString();
            try
            {
                string fraction = number.Split('.')[1].ToString();
                // Walks the fraction from its last digit and stops at the first non-zero digit.
                // Each zero passed removes one character from Val.
                for (int i = fraction.Length - 1; i >= 0; i--)
                {
                    if (!int.Parse(fraction[i].ToString()).Equals(0))
                    { break; }
                    Val = Val.Substring(0, Val.Length - 1);
                } 
            }
            catch { }
            // If the whole fraction was zeros, only the integer part is returned, with no trailing
            // '.'.
            if (string.IsNullOrEmpty(Val))
            {
                Val = number.Split('.')[0].ToString();
            }
            else
            {
                return number.Split('.')[0].ToString() + "." + Val;
            }
            return Val;
        }

        private double getValidData(string val)
        {
            // Null or empty text counts as 0.
            if (val == null || val.Length == 0)
                return 0;
            else
                return Convert.ToDouble(val);
        }

        /// <summary>
        /// Opens the position conversion window for the first selected row as a child of the same
        /// MDI parent. Nothing happens when no row is selected.
        /// </summary>
        private void PositionConversion()
        {
            string sell = string.Empty;
            string buy;
            ArrayList _selectedItem = _tradeView.GetSelectedItem() as ArrayList;
            if (_selectedItem.Count > 0)
            {
                DataRow selectedOrder = (DataRow)_selectedItem[0];
                if (selectedOrder != null)
                {
                    buy = selectedOrder["BS"].ToString().Trim().Equals("B") ? selectedOrder["Quantity"].ToString() : selectedOrder["M2MSellQty"].ToString();

                    EltaDor.UI.Forms.Tools.PositionConversion positionConversion = new EltaDor.UI.Forms.Tools.PositionConversion(selectedOrder);
                    positionConversion.MdiParent = this.MdiParent;
                    positionConversion.Show();
                }

            }
        }
        /// <summary>
        /// Shows the filter dialog modally. On OK, this method only refreshes the totals and shows
        /// the underlying-security warning. On Cancel, the previous _searchString is applied to the
        /// grid again.
        /// </summary>
        private void CreateFilterForm()
        {
            // A new filter form is built the first time and after a cancel. Otherwise the same
            // instance keeps its previous choices.
            if (_tradeFilterForm == null || bIsCancel)
            {
                _tradeFilterForm = new TradeFilterForm(this,this.Name);
            }
            _tradeFilterForm.ShowDialog(this);
            if (_tradeFilterForm.DialogResult == DialogResult.OK)
            {
                bIsCancel = false;
                if (_marketWatchSearch != null && !_marketWatchSearch.Equals(string.Empty))
                {
                    StatusBarDataDisplay(_marketWatchSearch);
                }
                else
                {
                    StatusBarDataDisplay(_searchString);
                }
                if (_tradeFilterForm.ExternalCheck && _tradeFilterForm.CheckUnderlying)
                {
                    CommonUtility.ShowMessage("Underlying security not found in scripmaster", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (_tradeFilterForm.DialogResult == DialogResult.Cancel)
            {
                _tradeView.ChangeFilter("TradeDetails^" + _searchString);
                bIsCancel = true;
            }
        }

        /// <summary>
        /// To Fill ClientCode And ProductType
        /// </summary>
        private void FillClientCodeAndProductType()
        {
            // Reloads the client and product combos, then the symbol list, then selects the
            // exchange, and finally puts both combos on their first entry, "(ALL)". Client codes
            // depend on the pro/client combo's text. Blank values are skipped.
            try
            {
                using (TradesDAL trade = new TradesDAL())
                {
                    cboClientCode.DataSource = null;
                    cboClientCode.Items.Clear();
                    cboClientCode.Refresh();
                    cboProductType.DataSource = null;
                    cboProductType.Items.Clear();
                    cboProductType.Refresh();
                    string _exchangeFilter = String.Empty;

                    DataSet ds = trade.GetClientCode(cboPro.Text.Trim());
                    // "(ALL)" is always the first entry, even with no rows, so selecting Items[0]
                    // below never fails for lack of items.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cboClientCode.Items.Add("(ALL)");
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            if (ds.Tables[0].Rows[i][0].ToString() != "")
                            {
                                cboClientCode.Items.Add(ds.Tables[0].Rows[i][0].ToString());
                            }

                        }

                    }
                    else
                    {
                        cboClientCode.Items.Add("(ALL)");
                    }

                    ds = trade.GetProductType();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cboProductType.Items.Add("(ALL)");
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            if (ds.Tables[0].Rows[i][0].ToString() != "")
                            {
                                cboProductType.Items.Add(ds.Tables[0].Rows[i][0].ToString());
                            }
                        }
                    }
                    else
                    {
                        cboProductType.Items.Add("(ALL)");
                    }

                    //Check filter exists before having MW request and set the exising filter
                    if (!string.IsNullOrEmpty(_marketWatchSearch))
                    {
                        // Same parsing as the scrip lookup. FONSE and FOBSE map back to NSE and
                        // BSE because those are the names the exchange combo lists.
                        string[] keyValArray = _marketWatchSearch.Split(new string[] { "AND" }, StringSplitOptions.None);
                        foreach (string keyval in keyValArray)
                        {
                            if (keyval.ToUpper().Contains("EXCHANGE"))
                            {
                                string[] keyvalsplit = keyval.Split('=');
                                _exchangeFilter = keyvalsplit[1].Replace("'", "").Trim().ToUpper();
                                if (_exchangeFilter.Trim().Equals("FONSE"))
                                {
                                    _exchangeFilter = "NSE";
                                }
                                else if (_exchangeFilter.Trim().Equals("FOBSE"))
                                {
                                    _exchangeFilter = "BSE";
                                }
                            }
                        }
                    }
                    // Symbols are loaded before the exchange is selected.
                    FillScripComboBox();
                    // When this is reached from FillCombos during Load, no exchange handler is
                    // attached yet, so choosing the exchange here does not rebuild the filter.
                    if (!string.IsNullOrEmpty(_exchangeFilter))
                    {
                        cboExchng.Text = _exchangeFilter;
                    }
                    else
                    {
                        cboExchng.SelectedIndex = 0;
                    }

                    cboClientCode.EndUpdate();
                    cboProductType.EndUpdate();
                    cboClientCode.Text = cboClientCode.Items[0].ToString();
                    cboProductType.Text = cboProductType.Items[0].ToString();

                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("FillClientCodeAndProductType "
                      + ex.Message + " : " + ex.StackTrace);
            }
        }


        #endregion -- Methods  --

        /// <summary>
        /// Detaches the same filter-bar handlers that Load attached, then closes the view. Removing
        /// with a new delegate works because delegates for the same method on the same instance
        /// compare equal.
        /// </summary>
        private void TradesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                chkAllSec.CheckedChanged -= new System.EventHandler(this.chkAllSec_CheckedChanged);
                cboExchng.SelectedIndexChanged -= new EventHandler(this.cboExchng_SelectedIndexChanged);
                cboInstrumentType.SelectedIndexChanged -= new System.EventHandler(this.cboInstrumentType_SelectedIndexChanged);
                cboOrderType.SelectedIndexChanged -= new EventHandler(this.SelectedIndex_Changed);
                cboPro.SelectedIndexChanged -= new EventHandler(this.SelectedIndex_Changed);
                cboBoth.SelectedIndexChanged -= new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerFrom.TextChanged -= new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerTo.TextChanged -= new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerFrom.ValueChanged -= new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerTo.ValueChanged -= new EventHandler(this.SelectedIndex_Changed);
                dateTimePickerFrom.KeyPress -= new KeyPressEventHandler(this.SelectedIndex_Changed);
                dateTimePickerTo.KeyPress -= new KeyPressEventHandler(this.SelectedIndex_Changed);
                cboClientCode.SelectedIndexChanged -= new System.EventHandler(SelectedIndex_Changed);
                cboProductType.SelectedIndexChanged -= new System.EventHandler(SelectedIndex_Changed);
                cboSymbol.SelectedIndexChanged -= new System.EventHandler(this.SelectedIndex_Changed);
                txtOrderPlacedBy.Leave -= new System.EventHandler(txtOrderPlacedBy_TextChanged);
            }
            catch
            {

            }
            // The shared instance counter counts only windows not opened from the dashboard.
            if (!_IsThisOpenFromDashBoard)
                _tbCount--;

            if (_tradeView != null)
            {
                _tradeView.CloseView();
            }
        }

        /// <summary>
        /// Explicit IWin32Window implementation that returns the form's window handle.
        /// </summary>
        IntPtr IWin32Window.Handle
        {
            get
            {
                return this.Handle;
            }
        }

        /// <summary>
        /// Attached to the text box's Leave event in Load, so the filter is rebuilt when focus
        /// leaves the box, not on every keystroke. Enter does the same through the key handler
        /// below.
        /// </summary>
        private void txtOrderPlacedBy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FilterChange();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtOrderPlacedBy_TextChanged", ex, _strMessageString + "3");
            }
        }

        /// <summary>
        /// Same rebuild as SelectedIndex_Changed, without the title reset. Errors are swallowed.
        /// </summary>
        private void FilterChange()
        {
            try
            {                
                string query = CreateSearchString(_symbol);

                if (query != null && !query.Equals(string.Empty))
                {
                    _tradeView.ChangeFilter("TradeDetails^" + query);
                }
                else
                {
                    _tradeView.ChangeFilter("TradeDetails^");
                }

                if (_marketWatchSearch != null && !_marketWatchSearch.Equals(string.Empty))
                {
                    StatusBarDataDisplay(_marketWatchSearch);
                }
                else
                {
                    StatusBarDataDisplay(_searchString);
                }
                
            }
            catch { }
        }
        private void txtOrderPlacedBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    FilterChange();
                }
            }
            catch(Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtOrderPlacedBy_KeyPress", ex, _strMessageString + "3");
            }
        }

        /// <summary>
        /// The tooltip repeats the message, so the full text can be read from it.
        /// </summary>
        private void statusBarMessage_MouseHover(object sender, EventArgs e)
        {
            statusBarMessage.ToolTip = statusBarMessage.Text;
        }

        /// <summary>
        /// Only the first focus request from the dashboard moves to the first row. Later requests
        /// just focus the grid and keep the user's current cell.
        /// </summary>
        private bool setFocusFromDashboardFirstTime = true;

        public void setFocusFromDashboard()
        {
            try
            {
                grdTradeDetails.Select();
                if(setFocusFromDashboardFirstTime)
                {
                    setFocusFromDashboardFirstTime = false;
                    if(grdTradeDetails.RowCount > 0)
                        grdTradeDetails.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
                }
            }
            catch{}
        }

        /// <summary>
        /// Reloads the client codes for the new pro/client choice and selects the first entry,
        /// which is "(ALL)" in both branches.
        /// </summary>
        private void cboPro_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cboClientCode.Items.Clear();
                DataSet ds;
                using (TradesDAL trade = new TradesDAL())
                {
                    ds = trade.GetClientCode(cboPro.Text.Trim());
                }
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cboClientCode.Items.Add("(ALL)");
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        if (ds.Tables[0].Rows[i][0].ToString() != "")
                        {
                            cboClientCode.Items.Add(ds.Tables[0].Rows[i][0].ToString());
                        }
                    }
                }
                else
                {
                    cboClientCode.Items.Add("(ALL)");
                }
                cboClientCode.Text = cboClientCode.Items[0].ToString();
            }
            catch{}
        }

        /// <summary>
        /// Opens the order book for the order behind the first selected trade. For OrderNo 1001 the
        /// request text is "OrderId =1001 Status=ALL".
        /// </summary>
        private void grdTradeDetails_CellDoubleClick(object sender, GridCellClickEventArgs e)
        {
            try
            {
                ArrayList _selectedItem = _tradeView.GetSelectedItem() as ArrayList;
                if (_selectedItem.Count > 0)
                {
                    DataRow _selectedOrder = (DataRow)_selectedItem[0];
                    if (_selectedOrder != null)
                    {
                        EltaDorApplication.MainFormController.OpenOrderBookFromTradeBook("OrderId =" + _selectedOrder["OrderNo"].ToString() + " Status=ALL");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Enter on the grid does the same as a double click.
        /// </summary>
        private void grdTradeDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    ArrayList _selectedItem = _tradeView.GetSelectedItem() as ArrayList;
                    if (_selectedItem.Count > 0)
                    {
                        DataRow selectedOrder = (DataRow)_selectedItem[0];
                        if (selectedOrder != null)
                        {
                            EltaDorApplication.MainFormController.OpenOrderBookFromTradeBook("OrderId =" + selectedOrder["OrderNo"].ToString() + " Status=ALL");
                        }
                    }
                }
            }
            catch{}
        }

        private void TradesForm_Activated(object sender, EventArgs e)
        {
            ConfigurationService.isCloseForm = false;
        }

        /// <summary>
        /// Escape closes the window, except when it is hosted on the dashboard.
        /// </summary>
        private void TradesForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!_IsThisOpenFromDashBoard)
                {
                    if (e.KeyCode == Keys.Escape)
                        Close();
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Turns the maximize button into a toggle. On the first maximize, the form takes the
        /// screen size when outside, or the MDI size less 10 by 25 inside, and wndstate becomes
        /// Maximized. The next maximize hits the second branch, which shrinks the form to the
        /// configured minimum, returns it to Normal and sets wndstate back to Normal.
        /// </summary>
        private void TradesForm_Resize(object sender, EventArgs e)
        {
            try
            {
                // Windows Forms maximize is taken over. On the first maximize the form is moved to
                // the origin and sized to the screen or the MDI area, then set back to Normal.
                // wndstate records that it is logically maximized.
                if (wndstate != WindowState && (wndstate).Equals(FormWindowState.Normal) && (WindowState).Equals(FormWindowState.Maximized))
                {
                    Point Location = new System.Drawing.Point(0, 0);
                    this.Location = Location;
                    if (this.Text.Contains("[OutSide]"))
                        this.ClientSize = new System.Drawing.Size(EltaDor.Utility.ConfigurationService.ScreenWidth, EltaDor.Utility.ConfigurationService.ScreenHeight);
                    else
                        this.ClientSize = new System.Drawing.Size(EltaDor.Utility.ConfigurationService.MDI_X - 10, EltaDor.Utility.ConfigurationService.MDI_Y - 25);
                    this.WindowState = FormWindowState.Normal;
                    wndstate = FormWindowState.Maximized;
                }
                else if ((wndstate).Equals(FormWindowState.Maximized) && (WindowState).Equals(FormWindowState.Maximized))
                {
                    this.ClientSize = new System.Drawing.Size(EltaDor.Utility.ConfigurationService.MDI_Min_Wdith, EltaDor.Utility.ConfigurationService.MDI_Min_Height);
                    this.WindowState = FormWindowState.Normal;
                    wndstate = FormWindowState.Normal;
                }

                // While the form is logically maximized, any resize that leaves it Maximized is
                // put back to Normal, so the real maximized state never sticks.
                if ((wndstate).Equals(FormWindowState.Maximized))
                    this.WindowState = FormWindowState.Normal;
            }
            catch { }
        }

        /// <summary>
        /// The view's own column profile is applied again here. Row 1 is the first data row, as in
        /// the MoveTo calls elsewhere, and errors are swallowed.
        /// </summary>
        private void TradesForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The column profile is reapplied once the form is shown. When restoring a
                // workspace, the first data row is selected.
                _tradeView.SetPortFolioColumnProfile(_tradeView.ViewColumnProfile);
                if (_isLoadingFromWorkspace)
                {
                    int row = 1;
                    grdTradeDetails.SelectRow(row);
                }
            }
            catch { }
        }
    }
}
