/*
 * Runs two order screens in one form, chosen by the window title when the form loads: the 'Order
 * Pool' view, filtered by four combos and picked by double-click, Enter, row selection or check
 * box, and an instruction-book view for any other title, driven by a context menu. A
 * VirtualGridDataView bound to grdOrderPool supplies the rows. Most actions resolve the view's
 * selected item to a DataRow and send it to the trade adaptor as a command. Load must build the
 * view before events are wired and menu items are looked up. Report names registered in
 * RptExtenedProp mark downloads in progress, and Refresh checks them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using Syncfusion.Windows.Forms.Grid;

using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Controllers;
using EltaDor.UI.Utility;

using EltaDor.DAL;
using static EltaDor.Utility.Enums;
using System.Web.Script.Serialization;
using EltaDor.Utility;
using EltaDor.UI.Forms.View;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderPool : BaseForm, ICustomize, IWorkspace, IPrintable, IRefreshForm
    {
        #region Declaration

        #region Varaibles

        /// <summary>
        /// The grid's data source for whichever view this form shows. It is created once in
        /// InitializeGridView and read by most handlers, so a handler that runs before it exists
        /// would hit a null reference.
        /// </summary>
        private VirtualGridDataView _FaOrderBookView;
        /// <summary>
        /// Filter text shared by FillComboBox, CreateSearchString and FilterChange. FillComboBox
        /// turns an empty value into '1=1', CreateSearchString appends clauses to whatever it
        /// holds, and FilterChange empties it again after applying it.
        /// </summary>
        private string _filterExpression = String.Empty;
        /// <summary>
        /// Set only by LoadWorkspaceDetails. While it is true, InitializeGridView skips
        /// formCustomize and the TitleBar menu check, and LoadWorkspaceDetails then applies the
        /// saved border style itself.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Window title captured by InitializeView. The context-menu, key and double-click handlers
        /// compare it with 'Order Pool' to decide which view's behaviour applies.
        /// </summary>
        private string _currentView = String.Empty;
        /// <summary>
        /// Check-box state per order, keyed by the text in the key column rather than by row index,
        /// so a tick follows its order when the grid is sorted or refreshed. Model_SaveCellInfo
        /// writes it, Model_QueryCellInfo reads it back, and a pick-all clears it.
        /// </summary>
        private Hashtable CheckBoxValues = new Hashtable();
        private ArrayList _tradingObjects = new ArrayList();
        /// <summary>
        /// Static, so hiding the filter bar in one window decides whether the next OrderPool window
        /// opens with the bar hidden.
        /// </summary>
        private static bool _tradesFilterHidden;
        /// <summary>
        /// Colour settings node for the current view. It is loaded by getFormNode, and
        /// View_RowColorChange searches it for an Attribute matching each row.
        /// </summary>
        private System.Xml.XmlNode xmlNode;
        private BulkOrderView _orderSliceView;
        /// <summary>
        /// Column positions found by matching header text in row 0. All three start at zero and are
        /// reset whenever the header row is queried. keyColIndex is also reset by AddCheckBox and
        /// whenever the view's data changes.
        /// </summary>
        private int keyColIndex, chkColIndex, excColIndex;
        /// <summary>
        /// The Add button and its drop-down items, built in InitializeDropDownButton. Each item's
        /// Tag string is what ShowMessage switches on.
        /// </summary>
        internal ToolStripDropDownButton dropDownButton1;
        internal ToolStripDropDown dropDown;
        internal ToolStripButton btnBuyEQ;
        internal ToolStripButton btnSellEQ;
        internal ToolStripButton btnBuyDerv;
        internal ToolStripButton btnSellDerv;
        /// <summary>
        /// When true, FilterChange detaches the combo Leave handlers and returns without attaching
        /// them again.
        /// </summary>
        private bool _stopFilter;
        /// <summary>
        /// True only while FilterChange is building and applying a filter; its finally block resets
        /// it even if a step throws.
        /// </summary>
        private bool _isInChangeFilter;

        #endregion

        #region Delegates

        private delegate void AsyncSubmitOrders();
        /// <summary>
        /// Signature for dcancelAllOrders, which CancelAllOrders invokes asynchronously.
        /// </summary>
        private delegate void deleCancelAllOrders();
        /// <summary>
        /// Lets RefreshClick invoke itself again on the UI thread.
        /// </summary>
        private delegate void BtnRefreshClick();
        /// <summary>
        /// Lets ReportRefresh marshal RefreshForm(string) onto the UI thread.
        /// </summary>
        private delegate void RefreshUI(string reportname);

        #endregion

        #region Public Properties

        /// <summary>
        /// Wraps the static flag, so reads and writes here affect every instance of the form.
        /// </summary>
        public static bool TradesFilterHidden
        {
            get { return _tradesFilterHidden; }
            set { _tradesFilterHidden = value; }
        }

        #endregion

        #endregion

        #region Constructor

        public OrderPool()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The drop-down is added to toolStrip1, so it must be built after InitializeComponent
            // has created that strip.
            InitializeDropDownButton();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// The order of these calls matters. InitializeView creates the data view and hands it the
        /// context menu, and DownLoadReports requests its data. Only after that can RegisterEvents
        /// subscribe to the view and the menu-item lookups below succeed.
        /// </summary>
        private void OrderPool_Load(object sender, EventArgs e)
        {
            InitializeView();
            DownLoadReports();
            RegisterEvents();
            this.MaximizeBox = false;
            // Applies the shared filter-bar flag, so a new window matches the last choice made in
            // any OrderPool window.
            if (TradesFilterHidden)
            {
                (ctxtMenuOrderPool.Items["mnuFilterBar"] as ToolStripMenuItem).Checked = false;
                pnlTop.Hide();
            }
            else
            {
                (ctxtMenuOrderPool.Items["mnuFilterBar"] as ToolStripMenuItem).Checked = true;
                pnlTop.Show();
            }
        }

        /// <summary>
        /// Chooses the layout by the current title. The pool view shows the filter group, hides the
        /// Modify button and the Add tool strip, fills the combos and wires their Leave handlers.
        /// Every other title gets only the grid.
        /// </summary>
        private void InitializeView()
        {
            _currentView = this.Text;
            // Detaching first means the Active call below leaves exactly one Leave handler per
            // combo, even if this method runs again. Removing a handler that is not attached does
            // nothing.
            DeActive();
            if (this.Text.Equals("Order Pool"))
            {
                // The designer makes pnlTop 39 high and pnlInnerT 45, so this grows the top panel
                // to fit the filter group.
                pnlTop.Size = pnlInnerT.Size;
                pnlInnerT.Visible = true;
                button1.Visible = false;
                toolStrip1.Visible = false;
                pnlButtons.Visible = true;
                InitializeGridView(this.Text);
                // _filterExpression is still empty at this point, so FillComboBox sets it to
                // '1=1'. The first filter built later therefore starts from that text.
                FillComboBox(_currentView);
                Active();
            }
            else
            {
                InitializeGridView(this.Text);
            }
        }

        /// <summary>
        /// Builds the VirtualGridDataView for the given view name, applies the common display
        /// flags, binds it to grdOrderPool and loads the matching colour node. Only the pool view
        /// gets the check-box model handlers and a visible Pick Selected button.
        /// </summary>
        private void InitializeGridView(string ViewName)
        {
            if (ViewName.Equals("Order Pool") == true)
            {
                try
                {
                    // The pool view uses one fixed report specification string; the other views
                    // choose between two strings by client type below.
                    _FaOrderBookView = new VirtualGridDataView(grdOrderPool, ctxtMenuOrderPool, "RS", _currentView, "FADEALERPOOLAREA^FADEALERPOOLAREA^FAORDERID|Ascending", _filterExpression, false);
                    _FaOrderBookView.DefaultGridBorderStyle = GridBorderStyle.Solid;
                    _FaOrderBookView.BackGroundColor = Color.White;
                    _FaOrderBookView.ForeGroundColor = Color.Black;
                    _FaOrderBookView.CanShowRowHeader = false;
                    _FaOrderBookView.CanShowColumnHeader = true;
                    _FaOrderBookView.CanSort = true;
                    _FaOrderBookView.CanDragRow = false;
                    _FaOrderBookView.ShowGrid = PreferencesController.ShowGrid;
                    grdOrderPool.DataSource = _FaOrderBookView;
                    // Row colours come from View_RowColorChange, which reads the xmlNode loaded on
                    // the next line.
                    this._FaOrderBookView.onRowColorChange += new RowColorChange(View_RowColorChange);
                    xmlNode = getFormNode("Order Pool", CustomizeType.enumColor);
                    // Hooked only in this branch, so check-box cells exist only in the pool view.
                    AddCheckBox();
                    btnPickAll.Text = "Pick Selected";
                    btnPickAll.Visible = true;
                }
                catch (Exception exc)
                {
                    // A failure while building the pool view is shown in a message box rather than
                    // thrown.
                    CommonUtility.ShowMessage(exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Client type 'F' selects the terminal specification; every other value selects
                // the dealer one.
                string clientType = EltaDorApplication.DealerInfo.ClientType;
                if (clientType.Equals("F"))
                    _FaOrderBookView = new VirtualGridDataView(grdOrderPool, ctxtMenuOrderPool, "RS", _currentView, "FATERMINALOIBOOK^FATERMINALOIBOOK^FAORDERID|Ascending", _filterExpression, false);
                else
                    _FaOrderBookView = new VirtualGridDataView(grdOrderPool, ctxtMenuOrderPool, "RS", _currentView, "FADEALEROIBOOK^FADEALEROIBOOK^FAORDERID|Ascending", _filterExpression, false);
                _FaOrderBookView.DefaultGridBorderStyle = GridBorderStyle.Solid;
                _FaOrderBookView.BackGroundColor = Color.White;
                _FaOrderBookView.ForeGroundColor = Color.Black;
                _FaOrderBookView.CanShowRowHeader = false;
                _FaOrderBookView.ShowGrid = PreferencesController.ShowGrid;
                _FaOrderBookView.DefaultGridBorderStyle = GridBorderStyle.Solid;
                _FaOrderBookView.CanShowColumnHeader = true;
                _FaOrderBookView.CanSort = true;
                _FaOrderBookView.CanDragRow = false;
                this._FaOrderBookView.onRowColorChange += new RowColorChange(View_RowColorChange);
                xmlNode = getFormNode("Order Instruction Book", CustomizeType.enumColor);
                grdOrderPool.DataSource = _FaOrderBookView;
                // In these views the button is relabelled and kept hidden, so only the pool view
                // offers a check-box pick.
                this.btnPickAll.Text = "Release All";
                btnPickAll.Visible = false;
            }
            // Skipped during workspace loading; see _isLoadingFromWorkspace.
            if (!_isLoadingFromWorkspace)
            {
                formCustomize(_FaOrderBookView.Name, false);
                (ctxtMenuOrderPool.Items["TitleBar"] as ToolStripMenuItem).Checked = TitleBar;
            }
            // The stored layout is applied in both cases, keyed by the view's name.
            this.applyLayout(_FaOrderBookView.Name);
        }

        /// <summary>
        /// Finds the key column from the header row before hooking the model events. This gives
        /// Model_QueryCellInfo and Model_SaveCellInfo a key index even before the header row is
        /// queried.
        /// </summary>
        private void AddCheckBox()
        {
            // Header cells are in row 0. The loop includes ColCount because grid columns are
            // numbered from 0 to ColCount.
            for (int i = 0; i <= grdOrderPool.ColCount; i++)
            {
                if (grdOrderPool[0, i].Text == "FAOrder ID")
                {
                    keyColIndex = i;
                }
            }
            // With these two model events the grid asks this form for cell styles and hands edited
            // values back. Check-box state is kept in CheckBoxValues and fed back on each query.
            grdOrderPool.Model.QueryCellInfo += new GridQueryCellInfoEventHandler(Model_QueryCellInfo);
            grdOrderPool.Model.SaveCellInfo += new GridSaveCellInfoEventHandler(Model_SaveCellInfo);
        }

        /// <summary>
        /// Row 0 calls record where the key, check-box and exchange columns are. Calls for data
        /// rows in the check-box column turn the cell into a centred boolean check box, decide
        /// whether it is enabled, and restore any saved tick from CheckBoxValues.
        /// </summary>
        private void Model_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            try
            {
                GridModel Model = grdOrderPool.Model;
                if (e.RowIndex == 0)
                {
                    if (e.Style.Text == "FAOrder ID")
                    {
                        keyColIndex = e.ColIndex;
                    }
                    else if (e.Style.Text == "Select Order")
                    {
                        chkColIndex = e.ColIndex;
                    }
                    else if (e.Style.Text == "Exchange")
                    {
                        excColIndex = e.ColIndex;
                    }
                }
                else if (e.RowIndex > 0 && e.ColIndex == chkColIndex)
                {
                    // The checked and unchecked values are the strings 'True' and 'False'.
                    // ValidateCheckBoxSelection, the pick-all loop and the space-bar toggle all
                    // compare against these strings.
                    e.Style.CellType = "CheckBox";
                    e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
                    e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                    e.Style.CellValueType = typeof(bool);
                    e.Style.CheckBoxOptions.CheckedValue = "True";
                    e.Style.CheckBoxOptions.UncheckedValue = "False";
                    if (this.Text == "Order Pool")
                        e.Style.Enabled = true;
                    else
                    {
                        // Outside the pool view the row is selected in the view so its DataRow can
                        // be read. The view's selection therefore ends on whichever check-box cell
                        // was queried last.
                        ArrayList rowList = new ArrayList();
                        rowList.Add(e.RowIndex);
                        _FaOrderBookView.SetSelectedItem(e.RowIndex, rowList);
                        DataRow row = null;
                        ArrayList rowsList = null;
                        object selection = _FaOrderBookView.GetSelectedItem();
                        if (selection != null)
                        {
                            Type itemType = selection.GetType();
                            if (itemType.Name == "ArrayList")
                            {
                                if (selection != null)
                                {
                                    rowsList = (ArrayList)selection;
                                    if (rowsList != null && rowsList.Count > 0)
                                    {
                                        row = rowsList[0] as DataRow;
                                    }
                                }
                            }
                            else
                            {
                                row = (DataRow)selection;
                            }
                        }
                        if (row != null)
                        {
                            // The cell is disabled when the exchange is 'ANY', Work is '1', the
                            // status is not Picked, or a Picked order has HeldQty 0; otherwise
                            // Enabled is left as it was. Example: a Picked row with Work '0' and
                            // HeldQty '40' is left alone, and the same row with HeldQty '0' is
                            // disabled. A non-numeric HeldQty makes int.Parse throw, and the empty
                            // catch then keeps the style as set so far.
                            if ((row["Exchange"].ToString() == "ANY" || row["Work"].ToString() == "1") || (row["OIStatus"].ToString() != "Picked"))
                                e.Style.Enabled = false;
                            else if ((row["OIStatus"].ToString() == "Picked") && (int.Parse(row["HeldQty"].ToString()) == 0))
                                e.Style.Enabled = false;
                        }
                    }
                    // The saved value is looked up by order number, not row index. A cell that was
                    // never ticked has no entry and keeps its existing value.
                    string orderNo = Model[e.RowIndex, keyColIndex].Text;
                    if (orderNo != null)
                    {
                        object checkBoxValue = CheckBoxValues[orderNo];
                        if (checkBoxValue != null)
                        {
                            e.Style.CellValue = checkBoxValue;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores an edited check-box value under the row's order number. Edits in other columns,
        /// and in the header row, are ignored here.
        /// </summary>
        private void Model_SaveCellInfo(object sender, GridSaveCellInfoEventArgs e)
        {
            try
            {
                GridModel Model = grdOrderPool.Model;
                if (e.RowIndex > 0 && e.ColIndex == chkColIndex)
                {
                    string orderNo = Model[e.RowIndex, keyColIndex].Text;
                    if (orderNo != null)
                    {
                        CheckBoxValues[orderNo] = e.Style.CellValue;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Colours a row from the settings node. The lookup name is the exchange, then 'Buy' or
        /// 'Sell', then the status passed through CamelCaps, joined by spaces. Example: Exchange
        /// 'X', BuySellIndicator 'B' and a non-empty status give 'X Buy ' followed by the converted
        /// status. A row with no matching Attribute is drawn black on white.
        /// </summary>
        private void View_RowColorChange(object sender, RowColorEventArgs e)
        {
            // Any failure, such as a missing colour child or a null settings node, is swallowed,
            // and the event's colours stay as they were.
            try
            {
                DataRow row = e.Row;
                if (row != null)
                {
                    row.BeginEdit();
                    string exchange = row["Exchange"].ToString();
                    string status = row["OIStatus"].ToString();
                    // Only 'B' counts as Buy here; any other value, including 'BUY' or an empty
                    // string, gives 'Sell'.
                    string orderType = row["BuySellIndicator"].ToString().Equals("B") ? "Buy" : "Sell";
                    string nodeName = string.Empty;
                    string[] color;

                    char[] splitter = { ',' };
                    // An empty exchange leaves nodeName empty, so the lookup name then starts with
                    // a space, as in ' Sell ...'.
                    if (!exchange.Equals(string.Empty))
                        nodeName = exchange;
                    if (!orderType.Equals(string.Empty))
                        nodeName = nodeName + " " + orderType;
                    if (!status.Equals(string.Empty))
                        nodeName = nodeName + " " + CommonServiceUtility.CamelCaps(status);

                    XmlNode attribute = xmlNode.SelectSingleNode("Attribute[@name = '" + nodeName + "']");
                    if (attribute == null)
                    {
                        e.RowBackColor = Color.White;
                        e.RowForeColor = Color.Black;
                        row.EndEdit();
                        return;
                    }
                    // default='Y' selects the Default colour children; any other value selects
                    // UserDefined.
                    string theme = attribute.Attributes.GetNamedItem("default").InnerText;
                    if (theme == "Y")
                        theme = "Default";
                    else
                        theme = "UserDefined";
                    // Each colour value is a comma-separated string, which is split into parts for
                    // getFormatedColor.
                    string bckValue = attribute.SelectSingleNode("BackgroundColor/" + theme).InnerText;
                    string forValue = attribute.SelectSingleNode("ForegroundColor/" + theme).InnerText;
                    color = bckValue.Split(splitter);
                    e.RowBackColor = getFormatedColor(color);
                    color = forValue.Split(splitter);
                    e.RowForeColor = getFormatedColor(color);
                    // EndEdit followed by AcceptChanges leaves the row Unchanged after this colour
                    // pass.
                    row.EndEdit();
                    row.AcceptChanges();
                }
            }
            catch { }
        }

        /// <summary>
        /// Refills the four filter combos from one DataSet whose tables come in a fixed order:
        /// exchange, client name, buy/sell indicator and placed-by. The current filter text is
        /// passed to the query, so after a filter the lists are narrowed by it. Any failure,
        /// including fewer than four tables, is swallowed.
        /// </summary>
        private void FillComboBox(string viewName)
        {
            try
            {
                DataSet data = new DataSet();
                // An empty filter becomes '1=1', a condition true for every row. The value stays
                // in _filterExpression and becomes the prefix of the next CreateSearchString.
                if (string.IsNullOrEmpty(_filterExpression))
                    _filterExpression = "1=1";
                // The DAL object is disposed as soon as the DataSet is fetched, before the combos
                // are filled.
                using (TradesDAL trade = new TradesDAL())
                {
                    data = trade.GetComboboxList("FADEALERPOOLAREA", _filterExpression);
                }
                if (data != null)
                {
                    CommonServiceUtility.FillComboBox(cboExchangeOP, data.Tables[0], cboExchangeOP.Text, "Exchange", "Exchange");
                    CommonServiceUtility.FillComboBox(cboClientName, data.Tables[1], cboClientName.Text, "ClientName", "ClientName");
                    CommonServiceUtility.FillComboBox(cboOrderType, data.Tables[2], cboOrderType.Text, "BuySellIndicator", "BuySellIndicator");
                    CommonServiceUtility.FillComboBox(cboSourceID, data.Tables[3], cboSourceID.Text, "OrderPlacedBy", "OrderPlacedBy");
                }
            }
            catch { }
        }

        #region For FADealerPoolArea

        /// <summary>
        /// Filtering is driven by each combo's Leave event, not by a selection change. These two
        /// methods remove and add that one handler on all four combos.
        /// </summary>
        private void DeActive()
        {
            cboExchangeOP.Leave -= new System.EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboOrderType.Leave -= new System.EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboSourceID.Leave -= new System.EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboClientName.Leave -= new System.EventHandler(cboSelectedItem_SelectedIndexChanged);
        }

        private void Active()
        {
            cboExchangeOP.Leave += new System.EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboOrderType.Leave += new System.EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboSourceID.Leave += new System.EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboClientName.Leave += new System.EventHandler(cboSelectedItem_SelectedIndexChanged);
        }

        /// <summary>
        /// Applies the combos as a new filter. It builds the expression, refills the combos with
        /// it, passes it to the view, clears it, and selects grid row 1 if any rows remain.
        /// </summary>
        private void FilterChange(object sender, string viewName)
        {
            // Handlers stay detached while the combos are refilled and the first row is selected,
            // so a Leave raised meanwhile cannot start a second pass.
            DeActive();
            if (!_stopFilter)
            {
                _isInChangeFilter = true;
                try
                {
                    _filterExpression = CreateSearchString(sender, viewName);
                    FillComboBox(viewName);
                    _FaOrderBookView.ChangeFilter(_filterExpression);
                    // Cleared so the next CreateSearchString starts fresh; a FillComboBox run in
                    // between sets it to '1=1' again.
                    _filterExpression = string.Empty;
                    if (grdOrderPool.RowCount > 0)
                        grdOrderPool.SelectRow(1);
                }
                finally
                {
                    _isInChangeFilter = false;
                }
                // Reached only when the steps above finish without an exception and _stopFilter is
                // false.
                Active();
            }
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quotes; for example, O'Hara
        /// becomes O''Hara. Null becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends one clause for each combo whose SelectedIndex is above 0, so index 0 counts as
        /// no filter. The first clause added to an empty expression has no AND. Example, starting
        /// empty with exchange 'X' and client 'Ab' chosen from their lists: " Exchange ='X' AND
        /// ClientName ='Ab' AND ClientName like 'Ab%'". When the expression starts as '1=1', every
        /// clause gets AND.
        /// </summary>
        private string CreateSearchString(object sender, string currentViewName)
        {
            if (cboExchangeOP.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterExpression))
                    _filterExpression = _filterExpression + " Exchange ='" + EscapeFilterValue(cboExchangeOP.Text.ToString()) + "'";
                else
                    _filterExpression = _filterExpression + " AND Exchange ='" + EscapeFilterValue(cboExchangeOP.Text.ToString()) + "'";
            }
            if (cboOrderType.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterExpression))
                    _filterExpression = _filterExpression + " BuySellIndicator ='" + EscapeFilterValue(cboOrderType.Text.ToString()) + "'";
                else
                    _filterExpression = _filterExpression + " AND BuySellIndicator ='" + EscapeFilterValue(cboOrderType.Text.ToString()) + "'";
            }
            if (cboSourceID.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterExpression))
                    _filterExpression = _filterExpression + " OrderPlacedBy ='" + EscapeFilterValue(cboSourceID.Text.ToString()) + "'";
                else
                    _filterExpression = _filterExpression + " AND OrderPlacedBy ='" + EscapeFilterValue(cboSourceID.Text.ToString()) + "'";
            }
            if (cboClientName.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterExpression))
                    _filterExpression = _filterExpression + " ClientName ='" + EscapeFilterValue(cboClientName.Text.ToString()) + "'";
                else
                    _filterExpression = _filterExpression + " AND ClientName ='" + EscapeFilterValue(cboClientName.Text.ToString()) + "'";
            }
            // The client text is also matched as a prefix whenever it is neither 'all' (in any
            // case) nor blank. Typed text that is not in the list therefore still filters, and a
            // choice from the list gets both tests.
            if (cboClientName.Text.ToLower().Trim() != "all" && cboClientName.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                    _filterExpression = _filterExpression + " ClientName like '" + EscapeFilterValue(cboClientName.Text) + "%'";
                else
                    _filterExpression = _filterExpression + " AND ClientName like '" + EscapeFilterValue(cboClientName.Text) + "%'";
            }
            // The result is also left in _filterExpression, and FilterChange relies on this when
            // it passes the field to FillComboBox.
            return _filterExpression;
        }

        #endregion For FADealerPoolArea

        /// <summary>
        /// Needs _FaOrderBookView, so Load calls it after InitializeView. If the view is null, the
        /// first line throws and the empty catch skips every subscription below it.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                _FaOrderBookView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_FaOrderBookView_OnUserMenuItemClicked);

                ctxtMenuOrderPool.Opening += new CancelEventHandler(ctxtMenuOrderPool_Opening);
                // The Modify and Refresh button clicks are wired here rather than in the designer.
                this.button1.Click += new System.EventHandler(this.button1_Click);
                this.btnRefresh1.Click += new EventHandler(btnRefresh_Click);
                grdOrderPool.CellDoubleClick += new GridCellClickEventHandler(grdOrderPool_CellDoubleClick);
                grdOrderPool.KeyPress += new KeyPressEventHandler(grdOrderPool_KeyPress);
                grdOrderPool.CellClick += new GridCellClickEventHandler(grdOrderPool_CellClick);
                _FaOrderBookView.OnViewDataChanged += new ViewDataChanged(_FaOrderBookView_OnViewDataChanged);
            }
            catch { }
        }

        /// <summary>
        /// Enables the Modify button unless the selected order is Cancelled, Rejected or Executed.
        /// A deleted row or an empty selection leaves the button as it was.
        /// </summary>
        private void grdOrderPool_CellClick(object sender, GridCellClickEventArgs e)
        {
            DataRow row = null;
            ArrayList rowsList = null;
            // Resolves the selection the same way the other actions in this class do: an ArrayList
            // yields its first element as a DataRow, and any other object is cast to DataRow.
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            if (row != null && row.RowState != DataRowState.Deleted)
            {
                if (!row["OIStatus"].ToString().Equals("Cancelled")
                    && !row["OIStatus"].ToString().Equals("Rejected")
                    && !row["OIStatus"].ToString().Equals("Executed"))
                    button1.Enabled = true;
                else
                    button1.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the Add drop-down for toolStrip1 with four buttons. All four route to
        /// ShowMessage, which tells them apart by Tag.
        /// </summary>
        private void InitializeDropDownButton()
        {
            dropDownButton1 = new ToolStripDropDownButton();
            dropDown = new ToolStripDropDown();
            dropDownButton1.Text = "Add";
            dropDownButton1.Tag = "mnuAddButton";
            dropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            dropDownButton1.DropDown = dropDown;
            dropDownButton1.DropDownDirection = ToolStripDropDownDirection.BelowRight;
            dropDownButton1.ShowDropDownArrow = true;
            btnBuyEQ = new ToolStripButton();
            btnBuyEQ.Text = "Buy Equity";
            btnBuyEQ.Tag = "mnuBuyEquity";
            btnSellEQ = new ToolStripButton();
            btnSellEQ.Text = "Sell Equity";
            btnSellEQ.Tag = "mnuSellEquity";
            btnBuyDerv = new ToolStripButton();
            btnBuyDerv.Text = "Buy Derivative";
            btnBuyDerv.Tag = "mnuBuyDerivative";
            btnSellDerv = new ToolStripButton();
            btnSellDerv.Text = "Sell Derivative";
            btnSellDerv.Tag = "mnuSellDerivative";
            btnBuyEQ.Click += new EventHandler(ShowMessage);
            btnSellEQ.Click += new EventHandler(ShowMessage);
            btnBuyDerv.Click += new EventHandler(ShowMessage);
            btnSellDerv.Click += new EventHandler(ShowMessage);
            dropDown.Items.AddRange(new ToolStripItem[] { btnBuyEQ, btnSellEQ, btnBuyDerv, btnSellDerv });
            toolStrip1.Items.Add(dropDownButton1);
        }

        #endregion

        #region __________ADDITIONAL FUNCTIONS __________

        /// <summary>
        /// This method splits the executed order
        /// </summary>
        private void SliceOrder()
        {
            BuyOrSellType orderType;
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            if (row == null)
                return;
            // HeldQty is compared as text, so only the exact string '0' stops slicing here.
            if (row["HeldQty"].ToString().Equals("0"))
            {
                CommonUtility.ShowMessage("[Held Qty] Not Avialable for Slicing Order.");
                return;
            }
            // Both 'BUY' and 'B', in any case, mean buy; any other value is treated as sell.
            if (row["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || row["BuySellIndicator"].ToString().ToUpper().Equals("B"))
            {
                orderType = BuyOrSellType.BUY;
            }
            else
            {
                orderType = BuyOrSellType.SELL;
            }
            if (row != null)
            {
                // The whole DataRow goes to the trade adaptor with the OrderSlicing command.
                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.OrderSlicing, orderType, row));
            }
        }

        /// <summary>
        /// This method raise the event for Adhoc Request
        /// </summary>
        private void AdhocRequest()
        {
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
        }

        /// <summary>
        /// This method views the selected Order ID Trades in Trade Book
        /// </summary>
        private void ViewOIHistory()
        {
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            if (row != null)
            {
                return;
            }
            CommonUtility.ShowMessage("Please Select an Order Instruction !!");
        }

        /// <summary>
        /// This method Accepts the Order
        /// </summary>
        private void AcceptedOrder()
        {
            // Selects the current cell's row in the view first, so the selection read below is
            // that row rather than one left over from earlier.
            ArrayList rowList = new ArrayList();
            rowList.Add(grdOrderPool.CurrentCell.RowIndex);
            _FaOrderBookView.SetSelectedItem(grdOrderPool.CurrentCell.RowIndex, rowList);
            string exchange;
            BuyOrSellType orderType;
            TradeOrderType orderPriceType;
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            if (row != null)
            {
                TradingObject tradingObject = null;

                if (row["BuySellIndicator"].ToString().Equals("B"))
                {
                    orderType = BuyOrSellType.BUY;
                }
                else
                {
                    orderType = BuyOrSellType.SELL;
                }
                if (row["Exchange"].ToString().Equals("NSE") || row["Exchange"].ToString().Equals("BSE"))
                {
                    orderPriceType = TradeOrderType.EQUITY;
                }
                else
                {
                    orderPriceType = TradeOrderType.EQUITY;
                }

                // A Draft trading object for the row is placed through the trade controller before
                // any of the status or quantity checks below run.
                tradingObject = new TradingObject(CommandContextSender.Controls, EltaDor.Utility.Enums.Action.Draft, orderType, orderPriceType, row);
                EltaDorApplication.TradeController.PlaceOrder(tradingObject, this);

                // Modify Requested and Cancel Requested stop here after the draft. The method
                // looks up ACCEPTED OrdersBook rows for this FAOrderID and returns whether or not
                // any are found.
                if (row["OIStatus"].ToString().Equals("Modify Requested")
                    || row["OIStatus"].ToString().Equals("Cancel Requested"))
                {
                    DataTable tableRecords = null;
                    string query;
                    long faOrderId;
                    // Parsing to long first means only an integer is joined into the query text. A
                    // non-numeric FAOrderID returns without querying.
                    if (!long.TryParse(row["FAOrderID"].ToString(), out faOrderId))
                        return;
                    using (OrdersBookDAL trade = new OrdersBookDAL())
                    {
                        query = "Select * from OrdersBook where Status = 'ACCEPTED' and FAOrderID= "
                            + faOrderId.ToString();
                        tableRecords = trade.GetOrdersQty(query);
                        if (tableRecords.Rows.Count.Equals(0))
                        {
                            return;
                        }
                    }
                    return;
                }
                else if (Convert.ToInt32(row["HeldQty"].ToString()) <= 0)
                {
                    // Reached when HeldQty is zero or below. Convert.ToInt32 throws on a
                    // non-integer HeldQty, and that check sits outside the try below.
                    CommonUtility.ShowMessage("[Held Qty] Not Available for Placing Order.");
                    return;
                }

                // orderType is worked out again here, now ignoring case, so 'b' also counts as
                // buy.
                if (row["BuySellIndicator"].ToString().ToUpper().Equals("B"))
                {
                    orderType = BuyOrSellType.BUY;
                }
                else
                {
                    orderType = BuyOrSellType.SELL;
                }
                try
                {
                    ExternalFields update;
                    // Scrip details are looked up by exchange and scrip. A null result is accepted
                    // only when the exchange is 'ANY' or contains 'FO'.
                    update = LookUpService.GetScripCodeDetails(row["Exchange"].ToString()
                        , row["Scrip"].ToString());
                    if (update != null || row["Exchange"].ToString().ToUpper().Equals("ANY") 
                        || row["Exchange"].ToString().ToUpper().Contains("FO"))
                    {
                        // The routing key is 'ANY' for 'ANY', 'FUTURE' for 'FONSE', and otherwise
                        // the looked-up Series. Example: exchange 'FOX' with no scrip details
                        // passes the test above, but update is null here, so reading Series throws
                        // and the catch shows the 'No Scrip Detail' message.
                        if (row["Exchange"].ToString().ToUpper().Equals("ANY"))
                            exchange = "ANY";
                        else if (row["Exchange"].ToString().Equals("FONSE"))
                            exchange = "FUTURE";
                        else
                            exchange = update.GetFieldValue("Series").ToString();
                        if (row != null)
                        {
                            // EQ, the listed series codes and any unlisted value all send
                            // BuyEquity with the row's side, so a sell row also goes out under
                            // BuyEquity with SELL. FUTURE sends BuyFutures, and ANY uses a
                            // separate command with the TradeForm sender.
                            switch (exchange)
                            {
                                case "EQ":
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.BuyEquity, orderType, row));
                                break;
                                case "B1":
                                case "A"://BSE Group : ABCPXZ
                                case "B"://BSE Group : ABCPXZ
                                case "Z"://BSE Group : ABCPXZ
                                case "G"://BSE Group : ABCPXZ
                                case "R"://BSE Group : ABCPXZ
                                case "TS"://BSE Group : ABCPXZ
                                case "F"://BSE Group : ABCPXZ
                                case "T"://BSE Group : ABCPXZ
                                case "S"://BSE Group : ABCPXZ
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.BuyEquity, orderType, row));
                                break;
                                case "FUTURE":
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.BuyFutures, orderType, row));
                                    break;
                                case "ANY":
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.TradeForm, EltaDor.Utility.Enums.Commands.GarvaBexOrder, orderType, row));                                    
                                    break;
                                default:
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.BuyEquity, orderType, row));
                                    break;
                            }
                        }
                    }
                    else
                        CommonUtility.ShowMessage("No Scrip Detail Found in SecurityMaster.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                { CommonUtility.ShowMessage("No Scrip Detail Found in SecurityMaster.", "", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
        }

        /// <summary>
        /// This method Picks a Single Order
        /// </summary>
        private void PickOrder()
        {
            // Selects the current cell's row, asks for confirmation and sends PickOrder for it. If
            // no row can be resolved, the user is told that nothing is selected.
            ArrayList rowList = new ArrayList();
            rowList.Add(grdOrderPool.CurrentCell.RowIndex);
            _FaOrderBookView.SetSelectedItem(grdOrderPool.CurrentCell.RowIndex, rowList);
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            if (row != null)
            {
                string buysellOrder = row["BuySellIndicator"].ToString();
                BuyOrSellType orderType;
                if (row["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || row["BuySellIndicator"].ToString().ToUpper().Equals("B"))
                {
                    orderType = BuyOrSellType.BUY;
                }
                else
                {
                    orderType = BuyOrSellType.SELL;
                }
                string exchangeType = row["Exchange"].ToString();
                DialogResult msgDlgResult = CommonUtility.ShowMessage("Do you want to Pick this Order", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (msgDlgResult == DialogResult.Yes)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.PickOrder, orderType, row));
                }
            }
            else
                CommonUtility.ShowMessage("There are no Selected Orders", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// This method Picks the Multiple Order by selecting the rows insted of Checkbox
        /// </summary>
        private void PickOrder_Multiple()
        {
            // Any exception, including range[0] failing on an empty selection, is swallowed
            // without a message.
            try
            {
                // Works only in the pool view, and only after the user confirms.
                if (this.Text == "Order Pool")
                {
                    DialogResult msgDlgResult = CommonUtility.ShowMessage
                        ("Do you want to Pick All the selected Orders", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (msgDlgResult == DialogResult.Yes)
                    {
                        GridRangeInfoList gridRangeInfolist = new GridRangeInfoList();
                        // Selections come back as ranges. Whole-row ranges contribute the column-1
                        // text of every row they span; other ranges contribute only that of their
                        // bottom row.
                        gridRangeInfolist = this.grdOrderPool.Selections.GetSelectedRows(true, true);
                        ArrayList range = new ArrayList();
                        for (int i = 0; i < gridRangeInfolist.Count; i++)
                        {
                            if (gridRangeInfolist[i].IsRows == true)
                            {
                                for (int j = gridRangeInfolist[i].Top; j <= gridRangeInfolist[i].Bottom; j++)
                                {
                                    range.Add(grdOrderPool[j, 1].Text);
                                }
                            }
                            else
                            {
                                range.Add(grdOrderPool[gridRangeInfolist[i].Bottom, 1].Text);
                            }
                        }
                        // Walks the grid rows from the top, matching column-1 text against range
                        // in order. Each match adds the row to RowsSelect, selects it in the view
                        // and picks it. Example: row range 3-4 plus a cell in row 7 gives three
                        // texts; rows 3, 4 and 7 match in turn, and the third match clears the
                        // grid selection and stops. The texts must appear in grid order for all of
                        // them to be reached.
                        ArrayList RowsSelect = new ArrayList();
                        int m = 0;
                        for (int i = 1; i <= this.grdOrderPool.RowCount; i++)
                        {
                            if (grdOrderPool[i, 1].Text == range[m].ToString())
                            {
                                RowsSelect.Add(i);
                                // RowsSelect keeps growing, so each SetSelectedItem call receives
                                // every row matched so far, with i as the row argument.
                                _FaOrderBookView.SetSelectedItem(i, RowsSelect);
                                PickMultipleOrders();
                                m++;
                                if (m == range.Count)
                                {
                                    grdOrderPool.Selections.Clear();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// This method picks the orders one by one
        /// </summary>
        private void PickMultipleOrders()
        {
            // Picks whatever the view currently has selected, without asking for confirmation.
            // Callers set the selection first and ask once for the whole batch.
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            if (row != null)
            {
                string buysellOrder = row["BuySellIndicator"].ToString();
                BuyOrSellType orderType;
                if (row["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || row["BuySellIndicator"].ToString().ToUpper().Equals("B"))
                {
                    orderType = BuyOrSellType.BUY;
                }
                else
                {
                    orderType = BuyOrSellType.SELL;
                }
                string exchangeType = row["Exchange"].ToString();
                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.PickOrder, orderType, row));
            }
            else
                CommonUtility.ShowMessage("There are no Selected Orders", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// This method Picks the Multiple Orders
        /// </summary>
        /// <param name="drselectedRow"></param>
        private void PickMultipleOrders(DataRow drselectedRow)
        {
                // Same pick as the overload above, but for a row passed in directly instead of
                // read from the view's selection.
                if (drselectedRow != null)
                {
                    string buysellOrder = drselectedRow["BuySellIndicator"].ToString();
                    BuyOrSellType orderType;
                    if (drselectedRow["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || drselectedRow["BuySellIndicator"].ToString().ToUpper().Equals("B"))
                    {
                        orderType = BuyOrSellType.BUY;
                    }
                    else
                    {
                        orderType = BuyOrSellType.SELL;
                    }
                    string exchangeType = drselectedRow["Exchange"].ToString();
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.PickOrder, orderType, drselectedRow));
                }
                else
                    CommonUtility.ShowMessage("There are no Selected Orders", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Needs at least one ticked check box. In the pool view, after confirmation, it picks
        /// every ticked row and then clears all saved ticks.
        /// </summary>
        private void btnPickAll_Click_1(object sender, EventArgs e)
        {
            if (ValidateCheckBoxSelection())
            {
                if (this.Text == "Order Pool")
                {
                    DialogResult msgDlgResult = CommonUtility.ShowMessage
                        ("Do you want to Pick all the selected Orders ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (msgDlgResult == DialogResult.Yes)
                    {
                        ArrayList rowsList = new ArrayList();
                        // Rows are visited from the bottom up. If picking removes rows from the
                        // view, the indices not yet visited still point at the same rows.
                        for (int i = grdOrderPool.RowCount; i >= 1; i--)
                        {
                            // A row counts as ticked when its check-box cell text is exactly
                            // 'True', the CheckedValue set in Model_QueryCellInfo.
                            if (grdOrderPool[i, chkColIndex].Text == "True")
                            {
                                // rowsList grows with each ticked row, so each SetSelectedItem
                                // call gets every ticked row found so far.
                                rowsList.Add(i);
                                _FaOrderBookView.SetSelectedItem(i, rowsList);
                                PickMultipleOrders();
                            }
                        }
                        // Clearing the whole table resets every tick, including ticks on rows no
                        // longer shown.
                        CheckBoxValues.Clear();
                    }
                }
                else
                {
                    DialogResult msgDlgResult = CommonUtility.ShowMessage
                        ("Do you want to Accept all the selected Orders ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (msgDlgResult == DialogResult.Yes)
                    {
                        int colCount = grdOrderPool.RowCount;
                        ArrayList rowsList = new ArrayList();
                        for (int i = 2; i <= colCount; i++)
                        {
                            if (grdOrderPool[i, 1].Text.ToLower() == "true")
                                System.Windows.Forms.MessageBox.Show(i.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans data rows 1 to RowCount for a check-box cell reading 'True' and returns true at
        /// the first one; otherwise it prompts and returns false. With zero rows the loop never
        /// runs and the prompt appears.
        /// </summary>
        private bool ValidateCheckBoxSelection()
        {
            for (int i = 1; i <= grdOrderPool.RowCount; i++)
            {
                if (grdOrderPool[i, chkColIndex].Text == "True")
                {
                    return true;
                }
            }
            CommonUtility.ShowMessage("Please Select the Orders...");
            return false;
        }

        /// <summary>
        /// This method Resubmits the Order at a single click
        /// </summary>
        private void SubmitOrder()
        {
            // Each queued trading object is placed, then the list is emptied so a second call
            // cannot place the same objects again.
            foreach (TradingObject tradingObject in _tradingObjects)
            {
                EltaDorApplication.TradeController.PlaceOrder(tradingObject, this);
            }
            _tradingObjects.Clear();
        }

        /// <summary>
        /// This method Unpicks a Order
        /// </summary>
        private void UnpickOrder()
        {
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            // Confirms and sends Unpick for the selected row. 'BUY' or 'B', in any case, means
            // buy; anything else means sell.
            if (row != null)
            {
                string buysellOrder = row["BuySellIndicator"].ToString();
                BuyOrSellType orderType;
                if (row["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || row["BuySellIndicator"].ToString().ToUpper().Equals("B"))
                {
                    orderType = BuyOrSellType.BUY;
                }
                else
                {
                    orderType = BuyOrSellType.SELL;
                }
                string exchangeType = row["Exchange"].ToString();
                DialogResult msgDlgResult = CommonUtility.ShowMessage("Do you want to Unpick this order", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (msgDlgResult == DialogResult.Yes)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.Unpick, orderType, row));
                }
            }
            else
                CommonUtility.ShowMessage("There are no Selected Orders", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// This methods rejects a order which is approved already
        /// </summary>
        private void RejectOrder(string action)
        {
            string processEvent = "";
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            if (row != null)
            {
                string buysellOrder = row["BuySellIndicator"].ToString();
                BuyOrSellType orderType;
                if (row["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || row["BuySellIndicator"].ToString().ToUpper().Equals("B"))
                {
                    orderType = BuyOrSellType.BUY;
                }
                else
                {
                    orderType = BuyOrSellType.SELL;
                }
                string exchangeType = row["Exchange"].ToString();
                // action 'Reject' sends RejectOrderIB. Any other value, such as 'Cancel' from the
                // menu handler, sends CancelOrder with a matching confirmation text.
                if (action.Equals("Reject"))
                    processEvent = "Do you want to Reject this order";
                else
                    processEvent = "Do you want to Cancel this order";
                DialogResult msgDlgResult = CommonUtility.ShowMessage
                   (processEvent, "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (msgDlgResult == DialogResult.Yes)
                {
                    if (action.Equals("Reject"))
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.RejectOrderIB, orderType, row));
                    }
                    else
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.CancelOrder, orderType, row));
                    }
                }
            }
            else
                CommonUtility.ShowMessage("No scrip is selected.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// This method modifies a Order
        /// </summary>
        private void ModifyOrder()
        {
            BuyOrSellType orderType;
            ExternalFields update;
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            // Any exception, including a missing OrderStatus column or a failed scrip lookup, ends
            // in the 'No scrip found' message.
            try
            {
                // This check reads OrderStatus, not OIStatus. A null row, or a Cancelled or
                // Rejected order, ends the method with no message.
                if (row != null && !row["OrderStatus"].ToString().Equals("Cancelled") && !row["OrderStatus"].ToString().Equals("Rejected"))
                {
                    if (row["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || row["BuySellIndicator"].ToString().ToUpper().Equals("B"))
                    {
                        orderType = BuyOrSellType.BUY;
                    }
                    else
                    {
                        orderType = BuyOrSellType.SELL;
                    }
                    if (row["Exchange"].ToString().Equals("FONSE"))
                    {
                        string derExchange = row["Exchange"].ToString();
                        int derLength = derExchange.Length;
                        // Keeps the last three characters: 'FONSE' has length 5, so Substring(2)
                        // looks up the scrip under 'NSE'.
                        derExchange = derExchange.Substring(derLength - 3);
                        update = LookUpService.GetScripCodeDetails(derExchange, row["Scrip"].ToString());
                    }
                    else
                    {
                        // A lookup that throws sends control to the catch; otherwise the
                        // ModifyOrder command below is sent with the row and its side.
                        update = LookUpService.GetScripCodeDetails(row["Exchange"].ToString(), row["Scrip"].ToString());
                        if (update != null)
                        {
                            string exchange = update.GetFieldValue("Series").ToString();
                        }
                    }
                    if (row != null)
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.ModifyOrder, orderType, row));
                    }
                    else
                        CommonUtility.ShowMessage("No scrip is selected.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            { CommonUtility.ShowMessage("No scrip found in Security Master.", "", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        /// <summary>
        /// Handles the four Add buttons by Tag. Equity items send BuyEquity and derivative items
        /// send BuyFutures, each with BUY or SELL from the item, no row and the MainForm sender. A
        /// Tag outside these four does nothing.
        /// </summary>
        private void ShowMessage(object sender, EventArgs e)
        {
            ToolStripButton menuItem = (ToolStripButton)sender;
            switch (menuItem.Tag.ToString())
            {
                case "mnuBuyEquity":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.MainForm, EltaDor.Utility.Enums.Commands.BuyEquity, BuyOrSellType.BUY, null));
                    break;
                case "mnuSellEquity":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.MainForm, EltaDor.Utility.Enums.Commands.BuyEquity, BuyOrSellType.SELL, null));
                    break;
                case "mnuBuyDerivative":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.MainForm, EltaDor.Utility.Enums.Commands.BuyFutures, BuyOrSellType.BUY, null));
                    break;
                case "mnuSellDerivative":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.MainForm, EltaDor.Utility.Enums.Commands.BuyFutures, BuyOrSellType.SELL, null));
                    break;
            }
        }

        /// <summary>
        /// After confirmation, runs dcancelAllOrders through delegate BeginInvoke on a thread-pool
        /// thread, so this method returns at once. Nothing calls EndInvoke, so exceptions are
        /// handled inside dcancelAllOrders.
        /// </summary>
        public void CancelAllOrders()
        {
            DialogResult msgDlgResult = CommonUtility.ShowMessage("Do you Want to Cancel All Orders", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (msgDlgResult == DialogResult.Yes)
            {
                deleCancelAllOrders del = new deleCancelAllOrders(dcancelAllOrders);
                del.BeginInvoke(null, null);
            }
        }

        private void dcancelAllOrders()
        {
            // Runs on the thread-pool thread started by CancelAllOrders, so the message boxes
            // below are shown from that thread too.
            try
            {
                // Scans every row the view holds, not just the selection. It collects rows with
                // SendToExchange '1' and OIStatus 'PICKED', after trimming and ignoring case.
                ArrayList OrdersList = _FaOrderBookView.GetQuotePacketData();
                ArrayList rowsList = new ArrayList();
                if (OrdersList != null && OrdersList.Count > 0)
                {
                    foreach (DataRow row in OrdersList)
                    {
                        if (row["SendToExchange"].ToString().Trim().Equals("1")
                            && row["OIStatus"].ToString().Trim().ToUpper().Equals("PICKED"))
                            rowsList.Add(row);
                    }
                }
                if (rowsList.Count > 0)
                {
                    // All matching rows go in one CancelOrder command as a DataRow array, with BUY
                    // passed as the side for the whole batch.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Controls, EltaDor.Utility.Enums.Commands.CancelOrder, BuyOrSellType.BUY, rowsList.ToArray(typeof(DataRow))));
                }
                else
                {
                    CommonUtility.ShowMessage("There are no Orders to Cancel", "", MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                }
            }
            catch
            {
                // Every exception, whatever its source, ends with this same message.
                CommonUtility.ShowMessage("The Orders has been traded before cancelling", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion __________ADDITIONAL FUNCTIONS __________



        #region ReportDownload Events

        /// <summary>
        /// Entry point for report-download notifications, which may arrive on another thread.
        /// Invoke waits for RefreshForm(string) to finish on the UI thread.
        /// </summary>
        public void ReportRefresh(string reportname)
        {
            if (this.InvokeRequired)
            {
                RefreshUI ui = new RefreshUI(RefreshForm);
                this.Invoke(ui, new object[] { reportname });
            }
            else
            {
                RefreshForm(reportname);
            }
        }

        /// <summary>
        /// Only the filter combos are refilled; the report name is not used.
        /// </summary>
        private void RefreshForm(string reportname)
        {
            FillComboBox(_currentView);
        }

        /// <summary>
        /// This method will download the trade reports.
        /// </summary>
        private void DownLoadReports()
        {
            // Registers the report name in RptExtenedProp and requests a single download. Client
            // type 'E' gets the pool report or the dealer instruction report depending on the
            // title; any other type gets the terminal report.
            try
            {
                EltaDorApplication.TradeController._isSingleDownload = true;
                string clientType = EltaDorApplication.DealerInfo.ClientType;
                if (clientType.Equals("E"))
                {
                    if (this.Text.Equals("Order Pool"))
                    {
                        // Add throws if the same report name is already registered, and the empty
                        // catch then skips the download request. btnRefresh_Click uses this same
                        // key as its in-progress test.
                        EltaDorApplication.TradeController.RptExtenedProp.Add("FADealerPoolArea", new object[] { false, false, "", 0, "" });
                        EltaDorApplication.ApplicationController.GetTradeReport("FADealerPoolArea", ReportDownloadType.SingleDownload, "");
                    }
                    else
                    {
                        EltaDorApplication.TradeController.RptExtenedProp.Add("FADealerOIBook", new object[] { false, false, "", 0, "" });
                        EltaDorApplication.ApplicationController.GetTradeReport("FADealerOIBook", ReportDownloadType.SingleDownload, "");
                    }
                }
                else
                {
                    EltaDorApplication.TradeController.RptExtenedProp.Add("FATerminalOIBook", new object[] { false, false, "", 0, "" });
                    EltaDorApplication.ApplicationController.GetTradeReport("FATerminalOIBook", ReportDownloadType.SingleDownload, "");
                }
            }
            catch
            {
            }
        }

        #endregion


        #region

        /// <summary>
        /// Returns the view's selected row for callers outside this form. It gives the first
        /// element when the selection is an ArrayList, a DataRow when the selection is one
        /// directly, and null when nothing is selected or the list is empty. The type test matches
        /// the exact name 'ArrayList', so any other selection type goes to the DataRow cast.
        /// </summary>
        public DataRow GetSelectedPacket()
        {
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            return row;
        }

        #endregion

        #region ContextMenu Events

        /// <summary>
        /// Decides which menu items show and are enabled each time the menu opens, from the view,
        /// the client type and the selected row's OIStatus. Items keep their last Visible and
        /// Enabled values between openings, so any value not set on a given path carries over.
        /// </summary>
        private void ctxtMenuOrderPool_Opening(object sender, CancelEventArgs e)
        {
            // Every client type other than 'F' is treated as 'E' below.
            string clientType = EltaDorApplication.DealerInfo.ClientType;
            if (clientType.Equals("F"))
                clientType = "F";
            else
                clientType = "E";
            DataRow row = null;
            ArrayList rowsList = null;
            object selection = _FaOrderBookView.GetSelectedItem();
            if (selection != null)
            {
                Type itemType = selection.GetType();
                if (itemType.Name == "ArrayList")
                {
                    if (selection != null)
                    {
                        rowsList = (ArrayList)selection;
                        if (rowsList != null && rowsList.Count > 0)
                        {
                            row = rowsList[0] as DataRow;
                        }
                    }
                }
                else
                {
                    row = (DataRow)selection;
                }
            }
            if (pnlTop.Visible == true)
                (ctxtMenuOrderPool.Items["mnuFilterBar"] as ToolStripMenuItem).Checked = true;
            else
                (ctxtMenuOrderPool.Items["mnuFilterBar"] as ToolStripMenuItem).Checked = false;
            // Size to fit is enabled only when the view has rows.
            if (this._FaOrderBookView.RowCount > 0)
                (sender as ContextMenuStrip).Items["SizeToFit"].Enabled = true;
            else
                (sender as ContextMenuStrip).Items["SizeToFit"].Enabled = false;
            // The pool view hides every order action listed here and returns. mnuPick is not in
            // the list, so it keeps its visibility there, while the last line of this method hides
            // it in the other views.
            if (_currentView.Equals("Order Pool"))
            {
                ctxtMenuOrderPool.Items["mnuAccepted"].Visible = false;
                ctxtMenuOrderPool.Items["mnuRejected"].Visible = false;
                ctxtMenuOrderPool.Items["mnuUnpick"].Visible = false;
                ctxtMenuOrderPool.Items["mnuModify"].Visible = false;
                ctxtMenuOrderPool.Items["mnuCancel"].Visible = false;
                ctxtMenuOrderPool.Items["mnuUnderlyingOrder"].Visible = false;
                ctxtMenuOrderPool.Items["mnuOrderBook"].Visible = false;
                ctxtMenuOrderPool.Items["mnuTradeBook"].Visible = false;
                ctxtMenuOrderPool.Items["mnuSlice"].Visible = false;
                ctxtMenuOrderPool.Items["mnuAdhocRequest"].Visible = false;
                ctxtMenuOrderPool.Items["mnuOIHistory"].Visible = false;
                ctxtMenuOrderPool.Items["mnuCancelAll"].Visible = false;
                ctxtMenuOrderPool.Items["mnuPickSelected"].Visible = false;
                return;
            }
            // Instruction-book defaults before the client-type adjustments; Order Book, Cancel All
            // and Pick Selected start hidden.
            ctxtMenuOrderPool.Items["mnuAccepted"].Visible = true;
            ctxtMenuOrderPool.Items["mnuRejected"].Visible = true;
            ctxtMenuOrderPool.Items["mnuUnpick"].Visible = true;
            ctxtMenuOrderPool.Items["mnuModify"].Visible = true;
            ctxtMenuOrderPool.Items["mnuCancel"].Visible = true;
            ctxtMenuOrderPool.Items["mnuUnderlyingOrder"].Visible = true;
            ctxtMenuOrderPool.Items["mnuOrderBook"].Visible = false;
            ctxtMenuOrderPool.Items["mnuTradeBook"].Visible = true;
            ctxtMenuOrderPool.Items["mnuSlice"].Visible = true;
            ctxtMenuOrderPool.Items["mnuOIHistory"].Visible = true;
            ctxtMenuOrderPool.Items["mnuCancelAll"].Visible = false;
            ctxtMenuOrderPool.Items["mnuPickSelected"].Visible = false;
            // Type 'F': Modify, Cancel and Cancel All are usable unless the order is Cancelled,
            // Rejected or Executed. Accept, Reject, Unpick and Slice are hidden, and Adhoc Request
            // is shown. With no row selected, the Enabled flags are not touched.
            if (clientType.Equals("F"))
            {
                if (row != null)
                {
                    if (!row["OIStatus"].ToString().Equals("Cancelled")
                        && !row["OIStatus"].ToString().Equals("Rejected")
                        && !row["OIStatus"].ToString().Equals("Executed"))
                    {
                        ctxtMenuOrderPool.Items["mnuModify"].Enabled = true;
                        ctxtMenuOrderPool.Items["mnuCancel"].Enabled = true;
                        ctxtMenuOrderPool.Items["mnuCancelAll"].Visible = true;
                        ctxtMenuOrderPool.Items["mnuCancelAll"].Enabled = true;
                    }
                    else
                    {
                        ctxtMenuOrderPool.Items["mnuModify"].Enabled = false;
                        ctxtMenuOrderPool.Items["mnuCancel"].Enabled = false;
                        ctxtMenuOrderPool.Items["mnuCancelAll"].Enabled = false;
                    }
                }
                ctxtMenuOrderPool.Items["mnuAccepted"].Visible = false;
                ctxtMenuOrderPool.Items["mnuRejected"].Visible = false;
                ctxtMenuOrderPool.Items["mnuUnpick"].Visible = false;
                ctxtMenuOrderPool.Items["mnuSlice"].Visible = false;
                ctxtMenuOrderPool.Items["mnuAdhocRequest"].Visible = true;
            }
            else if (clientType.Equals("E"))
            {
                // Type 'E': the status branches set Accept, Reject, Unpick and Slice, then later
                // checks override them. Example: OIStatus 'Picked', Exchange 'X', Quantity 100 and
                // HeldQty 60 give Accept and Reject enabled and Slice enabled by the Picked rule.
                // Unpick is disabled because Quantity differs from HeldQty.
                if (row != null)
                {
                    if (!row["OIStatus"].ToString().Equals("Cancelled")
                        && !row["OIStatus"].ToString().Equals("Rejected")
                        && !row["OIStatus"].ToString().Equals("Executed")
                        && !row["OIStatus"].ToString().Equals("Cancel Requested"))
                    {
                        ctxtMenuOrderPool.Items["mnuAccepted"].Enabled = true;
                        ctxtMenuOrderPool.Items["mnuRejected"].Enabled = true;
                        ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = true;
                        if (!_currentView.Equals("Order Pool"))
                        {
                            ctxtMenuOrderPool.Items["mnuSlice"].Visible = true;
                            ctxtMenuOrderPool.Items["mnuSlice"].Enabled = true;
                        }
                    }
                    else if (row["OIStatus"].ToString().Equals("Executed")
                        || row["OIStatus"].ToString().Equals("Rejected"))
                    {
                        ctxtMenuOrderPool.Items["mnuAccepted"].Visible = false;
                        ctxtMenuOrderPool.Items["mnuRejected"].Enabled = false;
                        ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;
                        if (!_currentView.Equals("Order Pool"))
                            ctxtMenuOrderPool.Items["mnuSlice"].Enabled = false;

                    }
                    else
                    {
                        ctxtMenuOrderPool.Items["mnuAccepted"].Visible = true;
                        ctxtMenuOrderPool.Items["mnuRejected"].Enabled = false;
                        ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;
                        if (!_currentView.Equals("Order Pool"))
                            ctxtMenuOrderPool.Items["mnuSlice"].Enabled = false;
                    }
                    // This rule runs after the status branches and decides Slice on its own:
                    // enabled only for a Picked order whose exchange is not 'ANY'.
                    if (row["OIStatus"].ToString().Equals("Picked") && !_currentView.Equals("Order Pool") && !row["Exchange"].ToString().ToUpper().Equals("ANY"))
                        ctxtMenuOrderPool.Items["mnuSlice"].Enabled = true;
                    else
                        ctxtMenuOrderPool.Items["mnuSlice"].Enabled = false;
                    // Requested modifications and cancellations keep Accept visible but disable
                    // Reject and Unpick.
                    if (row["OIStatus"].ToString().Equals("Modify Requested")
                        || row["OIStatus"].ToString().Equals("Cancel Requested"))
                    {
                        ctxtMenuOrderPool.Items["mnuAccepted"].Visible = true;
                        ctxtMenuOrderPool.Items["mnuRejected"].Enabled = false;
                        ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;
                    }
                    // Unpick stays allowed only while the whole quantity is still held; the two
                    // values are compared as text.
                    if (!row["Quantity"].ToString().Equals(row["HeldQty"].ToString()))
                    {
                        ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;
                    }
                }
                // Modify, Cancel, Order Book and Adhoc Request are hidden for this client type.
                ctxtMenuOrderPool.Items["mnuModify"].Visible = false;
                ctxtMenuOrderPool.Items["mnuCancel"].Visible = false;
                ctxtMenuOrderPool.Items["mnuOrderBook"].Visible = false;
                ctxtMenuOrderPool.Items["mnuAdhocRequest"].Visible = false;
            }

            ctxtMenuOrderPool.Items["mnuPick"].Visible = false;
        }

        /// <summary>
        /// After the view's data changes, finds the key column again by header text and refills the
        /// combos, but only when already on the UI thread. A change raised on another thread
        /// updates only the index.
        /// </summary>
        private void _FaOrderBookView_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            try
            {
                for (int i = 0; i <= grdOrderPool.ColCount; i++)
                {
                    if (grdOrderPool[0, i].Text == "FAOrder ID")
                        keyColIndex = i;
                }
                if (!this.InvokeRequired)
                    FillComboBox(_currentView);
            }
            catch
            { }
        }

        /// <summary>
        /// Dispatches context-menu commands by the menu descriptor's ID. Nothing happens when the
        /// ID is empty or the event's view is not a VirtualGridDataView.
        /// </summary>
        private void _FaOrderBookView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            DataRow row = null;
            ArrayList rowsList = null;
            String itemName = ((EltaDorMenuItem)sender).MenuItemDescriptor.ID;
            VirtualGridDataView senderView = e.View as VirtualGridDataView;
            if (!String.IsNullOrEmpty(itemName) && senderView != null)
            {
                // The filter-bar toggle flips the static flag, so the choice carries over to the
                // next OrderPool window.
                if (itemName.Equals("mnuFilterBar"))
                {
                    if (!TradesFilterHidden)
                    {
                        this.pnlTop.Hide();
                        (ctxtMenuOrderPool.Items["mnuFilterBar"] as ToolStripMenuItem).Checked = false;
                        grdOrderPool.Dock = DockStyle.Fill;
                        TradesFilterHidden = true;
                    }
                    else
                    {
                        this.pnlTop.Show();
                        (ctxtMenuOrderPool.Items["mnuFilterBar"] as ToolStripMenuItem).Checked = true;
                        TradesFilterHidden = false;
                    }
                }
                else
                {
                    // Every other command needs at least one grid row; with none, the user gets a
                    // 'No record exist.' message.
                    if (grdOrderPool.RowCount > 0)
                    {
                        switch (itemName)
                        {
                            case "mnuPick":
                                PickOrder();
                                break;
                            case "mnuPickSelected":
                                PickOrder_Multiple();
                                break;
                            case "mnuModify":
                                ModifyOrder();
                                break;
                            case "mnuAccepted":
                                AcceptedOrder();
                                break;
                            case "mnuSlice":
                                SliceOrder();
                                break;
                            case "mnuUnpick":
                                UnpickOrder();
                                break;
                            case "mnuRejected":
                                RejectOrder("Reject");
                                break;
                            case "mnuCancel":
                                RejectOrder("Cancel");
                                break;
                            case "mnuCancelAll":
                                CancelAllOrders();
                                break;
                            case "mnuTradeBook":
                                #region TradeBook

                                row = null;
                                rowsList = null;
                                object selection = _FaOrderBookView.GetSelectedItem();
                                if (selection != null)
                                {
                                    Type itemType = selection.GetType();
                                    if (itemType.Name == "ArrayList")
                                    {
                                        if (selection != null)
                                        {
                                            rowsList = (ArrayList)selection;
                                            if (rowsList != null && rowsList.Count > 0)
                                            {
                                                row = rowsList[0] as DataRow;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        row = (DataRow)selection;
                                    }
                                }
                                if (row != null)
                                {
                                    // Opens the trades window as an MDI sibling, filtered to this
                                    // order's FAOrderID, for example 'FAOrderID = 1234'.
                                    TradesForm objTradesForm = new TradesForm("FAOrderID = " + row["FAOrderID"].ToString());
                                    objTradesForm.Text = "Trades- [FAOrderID = " + row["FAOrderID"].ToString() + "]";
                                    objTradesForm.MdiParent = this.MdiParent;
                                    objTradesForm.ShowInTaskbar = false;
                                    objTradesForm.Show();
                                }
                                else
                                    CommonUtility.ShowMessage("No scrip is selected.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                #endregion
                                break;
                            case "mnuUnderlyingOrder":
                                #region UnderLyingOrder

                                DataRow selRow = null;
                                ArrayList selRowsList = null;
                                object selItem = _FaOrderBookView.GetSelectedItem();
                                if (selItem != null)
                                {
                                    Type itemType = selItem.GetType();
                                    if (itemType.Name == "ArrayList")
                                    {
                                        if (selItem != null)
                                        {
                                            selRowsList = (ArrayList)selItem;
                                            if (selRowsList != null && selRowsList.Count > 0)
                                            {
                                                selRow = selRowsList[0] as DataRow;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        selRow = (DataRow)selItem;
                                    }
                                }
                                if (selRow != null)
                                {
                                    // Same pattern for the orders book window, filtered by the
                                    // selected FAOrderID.
                                    OrdersBookForm objOrdBookForm = new OrdersBookForm("FAOrderID = " + selRow["FAOrderID"].ToString());
                                    objOrdBookForm.Text = "Orders Book - [FAOrderID = " + selRow["FAOrderID"].ToString() + "]";
                                    objOrdBookForm.MdiParent = this.MdiParent;
                                    objOrdBookForm.ShowInTaskbar = false;
                                    objOrdBookForm.Show();
                                }
                                else
                                    CommonUtility.ShowMessage("No scrip is selected.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                #endregion
                                break;
                            case "mnuAdhocRequest":
                                AdhocRequest();
                                break;
                            case "mnuOIHistory":
                                ViewOIHistory();
                                break;
                        }

                    }
                    else
                    {
                        CommonUtility.ShowMessage("No record exist.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        #endregion ContextMenu Events

        /// <summary>
        /// Active attaches this handler to each combo's Leave event, so the filter is rebuilt
        /// whenever focus leaves a filter combo.
        /// </summary>
        private void cboSelectedItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterChange(sender, _currentView);
        }

        private void OrderPool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the data view as soon as the form starts closing.
            _FaOrderBookView.CloseView();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Drops the cached table for this form's report, then refuses to refresh while
                // that report name is still registered in RptExtenedProp. The cache is removed
                // even when the refresh is refused. Non-pool views use the dealer report for type
                // 'E' and the terminal report for type 'F'; any other type removes no cache and
                // skips the test.
                if (this.Text.Equals("Order Pool"))
                {
                    EltaDorApplication.ReportDataCache.RemoveDataCacheTable("FADealerPoolArea");
                    if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("FADealerPoolArea"))
                    {
                        System.Windows.Forms.MessageBox.Show("Report download in progress, wait for download completed.", " EltaDor");
                        return;
                    }
                }
                else if (EltaDorApplication.DealerInfo.ClientType.Equals("E"))
                {
                    EltaDorApplication.ReportDataCache.RemoveDataCacheTable("FADealerOIBook");
                    if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("FADealerOIBook"))
                    {
                        System.Windows.Forms.MessageBox.Show("Report download in progress, wait for download completed.", " EltaDor");
                        return;
                    }
                }
                else if (EltaDorApplication.DealerInfo.ClientType.Equals("F"))
                {
                    EltaDorApplication.ReportDataCache.RemoveDataCacheTable("FATerminalOIBook");
                    if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("FATerminalOIBook"))
                    {
                        System.Windows.Forms.MessageBox.Show("Report download in progress, wait for download completed.", " EltaDor");
                        return;
                    }
                }
                RefreshClick();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public refresh that marshals itself onto the UI thread, then applies the current combo
        /// filter again and repaints the grid.
        /// </summary>
        public void RefreshForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RefreshForm));
                return;
            }
            refreshView();
        }

        private void refreshView()
        {
            // Passes a null sender. CreateSearchString reads only the combos, so the filter is
            // rebuilt from their current state.
            FilterChange(null, _currentView);
            grdOrderPool.Refresh();
        }

        /// <summary>
        /// Registers this form's report as in progress, asks the view to reload it and refills the
        /// combos. It uses the pool report for the pool title, the dealer report for type 'E', and
        /// the terminal report otherwise.
        /// </summary>
        private void RefreshClick()
        {
            try
            {
                // When called off the UI thread, it invokes itself again on the UI thread and does
                // nothing more on the calling thread.
                if (this.InvokeRequired)
                {
                    BtnRefreshClick ui = new BtnRefreshClick(RefreshClick);
                    this.Invoke(ui);
                }
                else
                {
                    EltaDorApplication.TradeController._isSingleDownload = true;
                    EltaDorApplication.TradeController.IsFromDownloadReportForm = false;
                    if (this.Text.Equals("Order Pool"))
                    {
                        EltaDorApplication.TradeController.RptExtenedProp.Add("FADealerPoolArea", new object[] { false, false, "", 0, "" });
                        this._FaOrderBookView.RefreshReport("FADealerPoolArea", ReportDownloadType.SingleDownload, "");
                    }
                    else if (EltaDorApplication.DealerInfo.ClientType.Equals("E"))
                    {
                        EltaDorApplication.TradeController.RptExtenedProp.Add("FADealerOIBook", new object[] { false, false, "", 0, "" });
                        this._FaOrderBookView.RefreshReport("FADealerOIBook", ReportDownloadType.SingleDownload, "");
                    }
                    else
                    {
                        EltaDorApplication.TradeController.RptExtenedProp.Add("FATerminalOIBook", new object[] { false, false, "", 0, "" });
                        this._FaOrderBookView.RefreshReport("FATerminalOIBook", ReportDownloadType.SingleDownload, "");
                    }
                    FillComboBox(_currentView);
                }
            }
            catch (Exception ex)
            {
                // Removing the key on failure stops btnRefresh_Click from treating the report as
                // still downloading. If Add itself threw because the key already existed, this
                // removes that earlier entry too.
                EltaDorApplication.TradeController.RptExtenedProp.Remove(this.Text.Equals("Order Pool") ? "FADealerPoolArea" : EltaDorApplication.DealerInfo.ClientType.Equals("E") ? "FADealerOIBook" : "FATerminalOIBook");
                ErrorLogger.HandleError("RefreshClick", ex, "FADealerOIBook5");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.ModifyOrder();
        }

        private void grdOrderPool_CellDoubleClick(object sender, GridCellClickEventArgs e)
        {
            // Double-clicking a data row in the pool view picks the current row after
            // confirmation; clicks on the header row are ignored.
            if (this._currentView.Equals("Order Pool") && e.RowIndex != 0)
            {
                this.PickOrder();
            }
        }

        private void grdOrderPool_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grdOrderPool_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // In the pool view, Tab moves focus from the grid to the Pick Selected button.
            if (this.Text.Equals("Order Pool"))
            {
                if (e.KeyValue.ToString().Equals("9"))//Tab Key
                {
                    this.btnPickAll.Focus();
                    return;
                }
            }
            // Shift+F3 runs ModifyOrder, but only in the instruction book and only for client type
            // 'F'.
            if (e.Shift && e.KeyCode == Keys.F3 && _currentView.Equals("Order Instruction Book") 
                && EltaDorApplication.DealerInfo.ClientType.Equals("F"))
            {
                this.ModifyOrder();
                return;
            }
        }

        #region IPrintable Members

        void IPrintable.Print()
        {
            // Prints the view's data with its headings, size and names; PrintPreview below passes
            // the same arguments.
            PrintReport.Print(_FaOrderBookView.GetData(false), _FaOrderBookView.ColumnHeadings, _FaOrderBookView.ColCount, _FaOrderBookView.RowCount, this._FaOrderBookView.Name, _FaOrderBookView.ProfileName, _FaOrderBookView.PortFolioName);
        }

        void IPrintable.PrintPreview()
        {
            PrintReport.PrintPreview(_FaOrderBookView.GetData(false), _FaOrderBookView.ColumnHeadings, _FaOrderBookView.ColCount, _FaOrderBookView.RowCount, this._FaOrderBookView.Name, _FaOrderBookView.ProfileName, _FaOrderBookView.PortFolioName);
        }

        #endregion

        #region ICustomize Members
        /// <summary>
        /// Reloads the colour node by the view's name, applies the form customisation again and
        /// refreshes the grid so it redraws with the reloaded settings.
        /// </summary>
        void ICustomize.Customize(CustomizeDO customizeDO)
        {
            if (_FaOrderBookView != null)
            {
                if (this._FaOrderBookView.Name == "Order Pool")
                {
                    xmlNode = getFormNode("Order Pool", CustomizeType.enumColor);
                }
                else
                {
                    xmlNode = getFormNode("Order Instruction Book", CustomizeType.enumColor);
                }
                formCustomize(_FaOrderBookView.Name, false);
                grdOrderPool.RefreshGrid();
            }
        }
        #endregion

        #region IWorkspace Members

        Hashtable IWorkspace.SaveWorkspaceDetails()
        {
            // Saves the title because on reload it decides which view InitializeView builds. The
            // border style is stored under 'TitleBar'.
            Hashtable wspTable = new Hashtable();
            wspTable.Add("Name", this.Text);
            wspTable.Add("GridBackColor", _FaOrderBookView.BackGroundColor);
            wspTable.Add("ShowGrid", (ctxtMenuOrderPool.Items["Grid"] as ToolStripMenuItem).Checked);
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);
            wspTable.Add("Width", this.Size.Width);
            wspTable.Add("Height", this.Size.Height);
            wspTable.Add("TitleBar", this.FormBorderStyle);
            return wspTable;
        }

        void IWorkspace.LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The flag must be set before Show, because Show raises Load, which builds the view
            // and checks the flag.
            _isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            if (wspTable.ContainsKey("Name"))
            {
                // The title is restored before Show for the same reason: Load picks the view from
                // it.
                this.Text = wspTable["Name"].ToString();
            }
            this.Show();
            // Runs after Show, once Load has created _FaOrderBookView.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _FaOrderBookView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("ShowGrid"))
            {
                // Only the text 'true', in any case, ticks the Grid menu item; any other stored
                // value clears it.
                if (wspTable["ShowGrid"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase))
                {
                    (ctxtMenuOrderPool.Items["Grid"] as ToolStripMenuItem).Checked = true;
                }
                else
                {
                    (ctxtMenuOrderPool.Items["Grid"] as ToolStripMenuItem).Checked = false;
                }
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                // The size is restored only when both width and height were saved.
                this.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }
        }
        #endregion

        /// <summary>
        /// On a right click, marks the grid's current-cell row as the view's selection, so the
        /// context menu's Opening handler and its commands read that row. Left clicks change
        /// nothing here.
        /// </summary>
        private void grdOrderPool_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    ArrayList rowList = new ArrayList();
                    rowList.Add(grdOrderPool.CurrentCell.RowIndex);
                    _FaOrderBookView.SetSelectedItem(grdOrderPool.CurrentCell.RowIndex, rowList);
                    break;
                case MouseButtons.Left:
                    break;
            }
        }

        /// <summary>
        /// Handles keys in this order. In the pool view, Enter picks the selection as a batch when
        /// several rows or ranges are selected, and otherwise picks the current row. In the
        /// instruction book, Enter accepts for type 'E'. In the pool view, Space flips the current
        /// row's check box.
        /// </summary>
        private void grdOrderPool_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13 && _currentView.Equals("Order Pool"))
            {
                // A batch is either a range more than one row tall or more than one selected
                // range.
                if (grdOrderPool.Selections.Ranges.ActiveRange.Height > 1 || grdOrderPool.Selections.Count > 1)
                {
                    PickOrder_Multiple();
                    return;
                }
            }
            if (e.KeyChar == (char)13 && _currentView.Equals("Order Pool"))
            {
                PickOrder();
                return;
            }

            if (e.KeyChar == (char)13 && _currentView.Equals("Order Instruction Book") && EltaDorApplication.DealerInfo.ClientType.Equals("E"))
            {
                AcceptedOrder();
                return;
            }

            if (e.KeyChar == (char)32 && _currentView.Equals("Order Pool"))
            {
                // Toggles the cell text between 'True' and 'False', the same strings the check-box
                // cell uses, and then repaints the grid.
                if (grdOrderPool[grdOrderPool.CurrentCell.RowIndex,chkColIndex].Text.Equals("True"))
                    grdOrderPool[grdOrderPool.CurrentCell.RowIndex, chkColIndex].Text = "False";
                else
                    grdOrderPool[grdOrderPool.CurrentCell.RowIndex, chkColIndex].Text = "True";
                grdOrderPool.Refresh();
            }
        }
    }
}
