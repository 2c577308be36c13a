/*
 * Shows the day's orders in a virtual grid, lets the trader narrow them with filter strings, and
 * sends modify and cancel requests for orders whose status is still open. Load builds the filter
 * in _searchString from the opening filter, the active client and the self-order preference, then
 * binds a VirtualGridDataView to the grid. Menu clicks, the filter form, the security toolbar and
 * the dashboards all end in ApplyFilter, which re-filters the view and refreshes the status bar
 * counts. Modify and cancel actions gather DataRows from the view, keep the ones IsOpenOrder
 * accepts, and turn each into a TradingObject. The workspace methods save and restore the window
 * with its filter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// The orders book: the day's orders from OrdersBookQuery, kept current by ReportDataCache.
    /// Modify and cancel go to the trading server through TradeController.PlaceOrder, as
    /// MultipleOrderModification's resubmission does.
    /// </summary>
    public partial class OrdersBookForm : BaseForm, IWorkspace, IPrintable
    {
        #region -- Member Fields --

        /// <summary>
        /// Shared by every order book window: the main form allows three at a time.
        /// </summary>
        private static int _obCount = 0;
        /// <summary>
        /// Report description handed to VirtualGridDataView at load; its parts are separated by '^'
        /// and '|'.
        /// </summary>
        private const string ReportName = "OrdersBook^OrdersBookQuery^OrderDateTime|Descending";
        /// <summary>
        /// Statuses of orders still at the exchange, the ones TradingObject modifies and cancels.
        /// </summary>
        private static readonly string[] OpenStatuses = { "ACCEPTED", "AMO", "VTD", "INPROCESS" };
        /// <summary>
        /// Prefix of the message key ErrorLogger gets when a cancel fails; CancelOrders appends
        /// "1".
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.OrdersBookForm.";
        /// <summary>
        /// Null until Load succeeds, so the row helpers check it before reading rows.
        /// </summary>
        private VirtualGridDataView _orderView = null;
        private TradeFilterForm _tradeFilterForm = null;
        /// <summary>
        /// The filter in force; it is counted in the status bar, shown there in brackets and saved
        /// with the workspace.
        /// </summary>
        private string _searchString = string.Empty;
        /// <summary>
        /// Only shown in the status bar; no filter uses it.
        /// </summary>
        private string _instrumentType = string.Empty;
        /// <summary>
        /// Set by LoadWorkspaceDetails so that Load leaves the TitleBar menu check for the restored
        /// value.
        /// </summary>
        private bool _isLoadingFromWorkspace = false;
        /// <summary>
        /// Cleared by the first setFocusFromDashboard call that finds rows, so only that call moves
        /// the current cell.
        /// </summary>
        private bool setFocusFromDashboardFirstTime = true;
        /// <summary>
        /// The filter the book was opened with (market watch, order number, dashboard); read by
        /// the filter form.
        /// </summary>
        public string _marketWatchfilter = string.Empty;
        /// <summary>
        /// To specify if the window is being opened through Dashboard.
        /// </summary>
        public bool _IsThisOpenFromDashBoard;
        /// <summary>
        /// Scrip code the scrip dashboard last filtered on.
        /// </summary>
        public int Token;
        /// <summary>
        /// Lets SetFilterFromScripDashboard re-post itself to the grid's thread.
        /// </summary>
        private delegate void DelScripDashBoard(string Scrip);

        #endregion

        #region -- Properties --

        /// <summary>
        /// Instance access to the static count, so every book reads and writes the same number.
        /// </summary>
        public int OBCount
        {
            get { return _obCount; }
            set { _obCount = value; }
        }

        /// <summary>
        /// True when the selected order can still be modified or cancelled.
        /// </summary>
        public bool EnableModify
        {
            // True if any one selected row has an open status, even when others in the selection
            // do not.
            get { return SelectedRows().Exists(IsOpenOrder); }
        }

        /// <summary>
        /// True when the book shows at least one order that can still be cancelled.
        /// </summary>
        public bool EnableCancelAll
        {
            // Counts open rows across every row the view holds, not just the selection.
            get { return OpenRows(null).Count > 0; }
        }

        #endregion

        #region -- Constructor --

        public OrdersBookForm() : this(string.Empty)
        {
        }

        public OrdersBookForm(string strFilterCondition)
        {
            // A null filter becomes empty, so the AndFilter and regex calls that read it later
            // never see null.
            _marketWatchfilter = strFilterCondition ?? string.Empty;
            InitializeComponent();
            // Runs after InitializeComponent because it works on the controls that call creates.
            applyLayout("Orders Book");
            applyFont("Orders Book");
        }

        public OrdersBookForm(string strFilterCondition, bool isFromDashBoard) : this(strFilterCondition)
        {
            // Only recorded here; Load reads it to skip the active-client clause, and FormClosing
            // to leave the window count alone.
            _IsThisOpenFromDashBoard = isFromDashBoard;
        }

        public OrdersBookForm(string strFilterCondition, string instrumentType) : this(strFilterCondition)
        {
            // Null becomes empty so StatusBarDataDisplay can test it with IsNullOrEmpty.
            _instrumentType = instrumentType ?? string.Empty;
        }

        #endregion

        #region -- Event Handlers --

        private void OrdersBookForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The filter is built here, not in the constructor, so a filter restored by
                // LoadWorkspaceDetails before Show is used. Example: empty opening filter and
                // active client A1 give "ClientCode = 'A1'".
                _searchString = _marketWatchfilter;
                if (!_IsThisOpenFromDashBoard && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    _searchString = AndFilter(_searchString, "ClientCode = '" + EscapeSqlValue(EltaDorApplication.DealerInfo.ActiveClient) + "'");
                }
                if (PreferencesController.PreferredSelfOrderTrade)
                {
                    _searchString = AndFilter(_searchString, "OrderPlacedBy = '" + EscapeSqlValue(EltaDorApplication.DealerInfo.ClientCode) + "'");
                }
                // The view must exist before StatusBarDataDisplay and the grid selection below,
                // which read its rows.
                _orderView = new VirtualGridDataView(grdOrderDetails, cxtOrderDetails, "RS", "Orders Book", ReportName, _searchString, true);
                _orderView.ShowGrid = PreferencesController.ShowGrid;
                _orderView.CanShowRowHeader = false;
                _orderView.CanSort = true;
                _orderView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
                grdOrderDetails.DataSource = _orderView;
                applyViewColor(_orderView.Name);
                _orderView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_orderView_OnUserMenuItemClicked);
                _orderView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                StatusBarDataDisplay();
                if (grdOrderDetails.RowCount > 0)
                {
                    grdOrderDetails.Select();
                    // Only done when rows exist; an empty grid has no cell at (1,1).
                    grdOrderDetails.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged; the title bar and outside-window steps below still
                // run.
                FileLogger.logMessage("OrdersBookForm - Load() " + ex.Message + " : " + ex.StackTrace);
            }
            if (!_isLoadingFromWorkspace && cxtOrderDetails.Items["TitleBar"] != null)
            {
                ((ToolStripMenuItem)cxtOrderDetails.Items["TitleBar"]).Checked = TitleBar;
            }
            // The StartsWith test keeps the prefix from being added twice.
            if (OpenOutSide && !this.Text.StartsWith("[OutSide]"))
            {
                this.Text = "[OutSide] " + this.Text.Trim();
            }
        }

        private void OrdersBookForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dashboard books are not counted against the three-window limit.
            if (!_IsThisOpenFromDashBoard && _obCount > 0)
                _obCount--;
            // The view is only created by a successful Load, so it may be null here.
            if (_orderView != null)
                _orderView.CloseView();
        }

        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // The view may raise this off the UI thread; the call is re-posted with BeginInvoke
            // and returns at once, the label being updated later.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ViewDataChanged(View_OnViewDataChanged), new object[] { sender, e });
                return;
            }
            StatusBarDataDisplay();
        }

        private void _orderView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // The switch goes by the ToolStripItem's Name, so the menu items must keep these
            // names.
            string name = ((ToolStripItem)sender).Name;
            switch (name)
            {
                case "mnuOpenOutSide":
                case "mnuOpenInSide":
                    // One item serves both ways: the title tells whether the window is outside.
                    OpenOutSide = !this.Text.StartsWith("[OutSide]");
                    // A null MdiParent makes the window top-level; otherwise it goes back into the
                    // main form.
                    this.MdiParent = OpenOutSide ? null : MainFormController._mainForm;
                    // Example: "[OutSide] Orders Book" becomes "Orders Book", and the reverse adds
                    // the prefix.
                    this.Text = OpenOutSide ? "[OutSide] " + this.Text.Trim() : this.Text.Substring("[OutSide]".Length).Trim();
                    break;
                case "mnuModify":
                case "mnuSelectedBulkOrder":
                    ModifyOrder();
                    break;
                case "mnuAllOrders":
                    // Passes every open row in the view, selected or not; an empty column name
                    // opens the price box only.
                    ModifyOrders(OpenRows(null), string.Empty);
                    break;
                case "mnuTriggerPrice":
                case "mnuLimitandTriggerPrice":
                    // Both items take open rows with a trigger price above zero and differ only in
                    // the column name passed on.
                    ModifyOrders(OpenRows(r => Convert.ToDouble(r["TriggerPrice"]) > 0), name == "mnuTriggerPrice" ? "TRIGGERPRICE" : "BOTH");
                    break;
                case "mnuCancel":
                    CancelOrder();
                    break;
                case "mnuCancelAll":
                    CancelAllOrders();
                    break;
                case "mnuCancelAllLimitOrder":
                    // Open orders with a zero trigger price; a DBNull value cannot be converted
                    // here.
                    CancelOrders(OpenRows(r => Convert.ToDouble(r["TriggerPrice"]) == 0), "all limit orders");
                    break;
                case "mnuCancelAllStopLossOrder":
                    CancelOrders(OpenRows(r => Convert.ToDouble(r["TriggerPrice"]) > 0), "all stoploss orders");
                    break;
                case "mnuUpdateRemarks":
                    // SelectedRows is called twice, once for the test and once for the list handed
                    // over.
                    if (SelectedRows().Count > 0)
                        EltaDorApplication.MainFormController.OpenUserRemarksForm(new ArrayList(SelectedRows()));
                    break;
                case "mnuFilter":
                    // The filter form is reused across clicks and rebuilt only once disposed.
                    if (_tradeFilterForm == null || _tradeFilterForm.IsDisposed)
                        _tradeFilterForm = new TradeFilterForm(this, this.Name);
                    _tradeFilterForm.ShowDialog(this);
                    break;
                case "mnuConvertToText":
                    if (grdOrderDetails.RowCount != 0)
                    {
                        DialogResult result = CommonUtility.ShowMessage("Do you want to Convert into text format", "ConvertToText", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        // The Yes/No answer is passed on rather than checked here.
                        CommonUtility.OnlineBackUP("Orders", _orderView, result, this);
                    }
                    else
                        CommonUtility.ShowMessage("No records to be generated", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "StatusBar":
                    // The menu check follows the panel's new visibility, so the two cannot drift
                    // apart.
                    pnlStatusBar.Visible = !pnlStatusBar.Visible;
                    ((ToolStripMenuItem)sender).Checked = pnlStatusBar.Visible;
                    break;
                case "All":
                    // Each View item starts again from ViewFilter, so a new status replaces the
                    // last one instead of adding to it.
                    ApplyFilter(ViewFilter());
                    break;
                case "Accepted+Traded":
                    ApplyFilter(AndFilter(ViewFilter(), "(Status = 'ACCEPTED' or Status = 'TRADED')"));
                    break;
                case "Rejected":
                case "Traded":
                case "Cancelled":
                case "Accepted":
                case "Inprocess":
                case "Frozen":
                    // The status filter is the upper-cased item text, as the main menu's views do.
                    ApplyFilter(AndFilter(ViewFilter(), "Status = '" + name.ToUpper() + "'"));
                    break;
                case "AMO":
                case "VTD":
                    // These two filter on OrderTerms, not on Status, with the item name unchanged.
                    ApplyFilter(AndFilter(ViewFilter(), "OrderTerms = '" + name + "'"));
                    break;
            }
        }

        #endregion

        #region -- Methods --

        /// <summary>
        /// Opens the price modification window on the selected pending orders; it resubmits
        /// them through DataEntryView and TradeController.PlaceOrder.
        /// </summary>
        public void ModifyOrder()
        {
            // Unlike the menu's all-orders choices, this uses only the selection, dropping rows
            // that are not open.
            ModifyOrders(SelectedRows().FindAll(IsOpenOrder), string.Empty);
        }

        /// <summary>
        /// Opens the modification window with the price boxes the columns name (BulkModifyColumn:
        /// empty the price, "BOTH" price and trigger price, any other the trigger price only).
        /// </summary>
        private void ModifyOrders(List<DataRow> rows, string columns)
        {
            // Set before the empty check, so the column choice is stored even when no window
            // opens.
            ConfigurationService.BulkModifyColumn = columns;
            if (rows.Count == 0)
            {
                CommonUtility.ShowMessage("Select a pending order to modify.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Each row becomes a MODIFYORDER/CONFIRM TradingObject with its own side and order
            // type.
            TradingObject[] orders = rows.ConvertAll(r => new TradingObject(CommandContextSender.MODIFYORDER, Action.CONFIRM, Side(r), OrderType(r), r)).ToArray();
            // The window's side is taken from the first row only, even when the rows mix buys and
            // sells.
            MultipleOrderModification modification = new MultipleOrderModification(Side(rows[0]), OrderEntryType.EquityOrderEntry, Action.CONFIRM, orders);
            // Opens alongside the book, inside the same MDI parent or outside if the book is
            // outside.
            modification.MdiParent = this.MdiParent;
            modification.Show();
        }

        /// <summary>
        /// Cancels the selected pending orders after the trader confirms.
        /// </summary>
        public void CancelOrder()
        {
            // The selection is filtered to open orders; closed rows in it are dropped, not
            // reported.
            CancelOrders(SelectedRows().FindAll(IsOpenOrder), "the selected order(s)");
        }

        /// <summary>
        /// Cancels every pending order the book shows after the trader confirms.
        /// </summary>
        public void CancelAllOrders()
        {
            CancelOrders(OpenRows(null), "all pending orders");
        }

        /// <summary>
        /// Sends one cancel per order to the trading server, as the order book's cancel
        /// TradingObject built from the order's row.
        /// </summary>
        private void CancelOrders(List<DataRow> rows, string what)
        {
            // Both the empty-list message and the confirmation come before any order is sent.
            if (rows.Count == 0)
            {
                CommonUtility.ShowMessage("No pending order to cancel.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (CommonUtility.ShowMessage("Do you want to cancel " + what + "?", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (DataRow row in rows)
            {
                try
                {
                    // Each row is sent as its own ORDERBOOK/DELETE request; no batch request is
                    // made.
                    EltaDorApplication.TradeController.PlaceOrder(new TradingObject(CommandContextSender.ORDERBOOK, Action.DELETE, Side(row), OrderType(row), row), this);
                }
                catch (Exception ex)
                {
                    // One failed cancel is logged and the loop goes on with the remaining rows.
                    ErrorLogger.HandleError("OrdersBookForm - CancelOrders()", ex, _strMessageString + "1");
                }
            }
        }

        /// <summary>
        /// An order the exchange still holds, which can be modified or cancelled.
        /// </summary>
        private static bool IsOpenOrder(DataRow row)
        {
            // Status is trimmed and upper-cased first, so " accepted " counts as open; a DBNull
            // status converts to "" and does not.
            return Array.IndexOf(OpenStatuses, Convert.ToString(row["Status"]).Trim().ToUpper()) >= 0;
        }

        /// <summary>
        /// Any BS value starting with "S" after trim and upper-casing is a sell; everything else,
        /// empty included, is a buy.
        /// </summary>
        private static BuyOrSellType Side(DataRow row)
        {
            return Convert.ToString(row["BS"]).Trim().ToUpper().StartsWith("S") ? BuyOrSellType.SELL : BuyOrSellType.BUY;
        }

        /// <summary>
        /// The order form kind of the order's exchange.
        /// </summary>
        private static TradeOrderType OrderType(DataRow row)
        {
            // The exchange is trimmed and upper-cased before TradeAdaptor maps it.
            return TradeAdaptor.OrderType(Convert.ToString(row["Exchange"]).Trim().ToUpper());
        }

        /// <summary>
        /// Returns an empty list when the view is missing or its selection is not an ArrayList;
        /// non-DataRow items are skipped.
        /// </summary>
        private List<DataRow> SelectedRows()
        {
            List<DataRow> rows = new List<DataRow>();
            ArrayList selected = _orderView == null ? null : _orderView.GetSelectedItem() as ArrayList;
            if (selected != null)
                foreach (object item in selected)
                    if (item is DataRow) rows.Add((DataRow)item);
            return rows;
        }

        /// <summary>
        /// A null match keeps every open row; otherwise a row must be open and pass match.
        /// </summary>
        private List<DataRow> OpenRows(Predicate<DataRow> match)
        {
            List<DataRow> rows = new List<DataRow>();
            ArrayList all = _orderView == null ? null : _orderView.GetQuotePacketData();
            if (all != null)
                foreach (object item in all)
                    if (item is DataRow && IsOpenOrder((DataRow)item) && (match == null || match((DataRow)item)))
                        rows.Add((DataRow)item);
            return rows;
        }

        private static string AndFilter(string filter, string condition)
        {
            // Example: ("", "X") gives "X"; (" ", "X") gives "X"; ("A", "B") gives "A and B".
            return string.IsNullOrEmpty(filter) || filter.Trim().Length == 0 ? condition : filter + " and " + condition;
        }

        /// <summary>
        /// The filter the View menu narrows: the one the book was opened with, less the status of
        /// the main menu's status views (Status ='TRADED'), which the View menu's status replaces.
        /// </summary>
        private string ViewFilter()
        {
            // Example: "Status ='TRADED'" matches and gives an empty base filter; "Status =
            // 'TRADED'", with a space after '=', does not match and is kept.
            return System.Text.RegularExpressions.Regex.IsMatch(_marketWatchfilter, @"^\s*Status\s*='\w+'\s*$") ? string.Empty : _marketWatchfilter;
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles each quote so a value stays inside its SQL string literal: "O'Neil" becomes
            // "O''Neil".
            return value == null ? null : value.Replace("'", "''");
        }

        private void ApplyFilter(string filter)
        {
            // The filter is stored even before the view exists, so the status bar and workspace
            // still see it.
            _searchString = filter ?? string.Empty;
            if (_orderView != null)
                _orderView.ChangeFilter("OrdersBookQuery^" + _searchString);
            StatusBarDataDisplay();
        }

        /// <summary>
        /// Rows shown, pending orders among them, and the filter in force.
        /// </summary>
        private void StatusBarDataDisplay()
        {
            int total, pending;
            // Both counts come from the DAL with the same query name, not from the grid's rows.
            using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
            {
                total = ordersBookDAL.GetOrdersCount("OrdersBookQuery", _searchString);
                // Example: filter "ClientCode = 'A1'" is counted again as "ClientCode = 'A1' and
                // UPPER(Status) in ('ACCEPTED','AMO','VTD','INPROCESS')".
                pending = ordersBookDAL.GetOrdersCount("OrdersBookQuery", AndFilter(_searchString, "UPPER(Status) in ('" + string.Join("','", OpenStatuses) + "')"));
            }
            lblStatus.Text = "Orders: " + total + "   Pending: " + pending
                + (string.IsNullOrEmpty(_instrumentType) ? "" : "   Instrument: " + _instrumentType)
                + (string.IsNullOrEmpty(_searchString) ? "" : "   [" + _searchString + "]");
            // The "No orders to display" box shows only when the view exists and holds no rows.
            txtError.Visible = _orderView != null && _orderView.RowCount == 0;
        }

        /// <summary>
        /// Filter chosen in the order filter form.
        /// </summary>
        internal void SetFilterExpression(string exchange, string orderType, string buySell, string proCli,
            string instrumentName, string queryString, string Symbol, string Series, bool isAMO)
        {
            // The other arguments only label the status bar; queryString alone filters, plus the
            // AMO clause.
            string filter = queryString ?? string.Empty;
            if (isAMO)
                filter = AndFilter(filter, "OrderTerms = 'AMO'");
            ApplyFilter(filter);
            // Runs after ApplyFilter because that call rewrites lblStatus; the label text is
            // prefixed onto the new counts. Example: no Symbol gives "Orders of NSE ...".
            lblStatus.Text = "Orders of " + (string.IsNullOrEmpty(Symbol) ? exchange : Symbol + " " + Series) + " " + orderType + " " + buySell + "   " + lblStatus.Text;
        }

        /// <summary>
        /// Filter on the scrip chosen in the security toolbar.
        /// </summary>
        public void SetFilterfromSecurity(string Exch, string Scrip, string Umc)
        {
            // When Scrip contains "~", NSE becomes FONSE and BSE becomes FOBSE; other exchanges
            // and scrips without "~" keep Exch.
            string exchange = Scrip.Contains("~") ? (Exch.Equals("NSE") ? "FONSE" : Exch.Equals("BSE") ? "FOBSE" : Exch) : Exch;
            ApplyFilter("Exchange = '" + EscapeSqlValue(exchange) + "' and Code = '" + EscapeSqlValue(Umc) + "'");
        }

        /// <summary>
        /// The client dashboard passes a client code; the order entry dashboard passes a whole
        /// condition (" clientcode='A1' and Symbol='X'"), which is used as it is.
        /// </summary>
        public void SetFilterFromDashboard(string clientcode)
        {
            // A value holding "=" is taken as a whole condition; an empty value goes on empty and
            // ends as " 1=2 ".
            SetDashboardFilter(string.IsNullOrEmpty(clientcode) || clientcode.Contains("=") ? clientcode : " ClientCode = '" + EscapeSqlValue(clientcode) + "' ");
        }

        public void SetFilterFromOrderEntryDashboard(string SearchString)
        {
            SetDashboardFilter(SearchString);
        }

        public void SetFilterFromScripDashboard(string Scrip)
        {
            // The dashboard may call from another thread; the call is re-posted on the grid's
            // thread and returns before the filter is applied.
            if (grdOrderDetails.InvokeRequired)
            {
                grdOrderDetails.BeginInvoke(new DelScripDashBoard(SetFilterFromScripDashboard), new object[] { Scrip });
                return;
            }
            // An empty scrip is passed as null, so SetDashboardFilter shows no rows.
            SetDashboardFilter(string.IsNullOrEmpty(Scrip) ? null : " Code = '" + EscapeSqlValue(Scrip) + "' ");
        }

        /// <summary>
        /// An empty dashboard selection shows no rows (" 1=2 ") rather than the whole book.
        /// </summary>
        private void SetDashboardFilter(string filter)
        {
            if (string.IsNullOrEmpty(filter))
                filter = " 1=2 ";
            else if (PreferencesController.PreferredSelfOrderTrade)
                filter += " and OrderPlacedBy = '" + EscapeSqlValue(EltaDorApplication.DealerInfo.ClientCode) + "' ";
            // Stored as the opening filter too, so later View menu choices narrow the dashboard
            // selection.
            _marketWatchfilter = filter;
            ApplyFilter(filter);
        }

        /// <summary>
        /// Every call focuses the grid; only the first call that finds rows moves the current cell.
        /// </summary>
        public void setFocusFromDashboard()
        {
            grdOrderDetails.Select();
            if (setFocusFromDashboardFirstTime && grdOrderDetails.RowCount > 0)
            {
                setFocusFromDashboardFirstTime = false;
                grdOrderDetails.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
            }
        }

        #endregion

        #region -- IWorkspace, IPrintable --

        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable.Add("Location", this.Location);
            wspTable.Add("Size", this.Size);
            wspTable.Add("WindowState", this.WindowState);
            // The whole filter in force is saved, including clauses Load added.
            wspTable.Add("Filter", _searchString);
            wspTable.Add("TitleBar", TitleBar);
            return wspTable;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            _isLoadingFromWorkspace = true;
            if (wspTable["Filter"] != null)
                _marketWatchfilter = (string)wspTable["Filter"];
            this.MdiParent = mainFormInstance;
            this.Show();
            // Position, size and state are applied after Show, once the window is in its MDI
            // parent.
            this.Location = (Point)wspTable["Location"];
            this.Size = (Size)wspTable["Size"];
            this.WindowState = (FormWindowState)wspTable["WindowState"];
            if (wspTable["TitleBar"] != null)
                TitleBar = (bool)wspTable["TitleBar"];
        }

        public void Print()
        {
            // GetData(false) supplies the rows; the grid's column headings and counts describe
            // them to PrintReport.
            PrintReport.Print(_orderView.GetData(false), _orderView.ColumnHeadings, _orderView.ColCount, _orderView.RowCount, _orderView.Name, _orderView.ProfileName, _orderView.PortFolioName);
        }

        public void PrintPreview()
        {
            // Takes the same arguments as Print but opens a preview.
            PrintReport.PrintPreview(_orderView.GetData(false), _orderView.ColumnHeadings, _orderView.ColCount, _orderView.RowCount, _orderView.Name, _orderView.ProfileName, _orderView.PortFolioName);
        }

        #endregion
    }
}
