/*
 * Shows order instruction rows in a virtual grid through a VirtualGridDataView, lets the user
 * narrow them with eight filter combo boxes, and turns context-menu, toolbar and key actions on
 * the selected row into trading commands sent to TradeAdaptor or TradeController. Load builds the
 * view, wires events and fills the filter boxes. Leaving a filter box runs FilterChange, which
 * builds an AND expression in the shared _filterExpression, applies it to the view, refills the
 * boxes from TradesDAL with the same expression, then clears it. Refresh marks a pending download
 * in RptExtenedProp, drops the cached query and asks the view to re-download; RefreshForm later
 * reapplies the filters and re-enables the button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.WebLinks;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using EltaDor.UI.Controllers;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OIBookForm : BaseForm, ICustomize, IWorkspace, IPrintable ,IRefreshForm
    {
        #region Private Fields

        /// <summary>
        /// Lets RefreshClick call itself again through Invoke when it is reached from a thread
        /// other than the UI thread.
        /// </summary>
        private delegate void BtnRefreshClick();

        /// <summary>
        /// Scratch buffer for the current filter. CreateSearchString appends clauses to it,
        /// FilterChange hands it to ChangeFilter, and FillComboBox sends it to GetComboboxList.
        /// Both FillComboBox's finally block and FilterChange reset it to empty afterwards. It must
        /// be empty before CreateSearchString runs, or the new clauses are joined with AND onto the
        /// previous ones.
        /// </summary>
        private string _filterExpression = string.Empty;

        /// <summary>
        /// Accumulator for CreateFilterString, which appends to whatever the field already holds.
        /// </summary>
        private string _filterString = string.Empty;

        private delegate void AsyncSubmitOrders();

        /// <summary>
        /// View name copied from the form's Text in InitializeView. It is passed to
        /// VirtualGridDataView, and it is compared with "Order Pool" and "Order Instruction Book"
        /// to gate the slice menu item and the keyboard shortcuts.
        /// </summary>
        private string _currentView = string.Empty;


        /// <summary>
        /// Used by ReportRefresh to marshal RefreshForm(string) onto the UI thread.
        /// </summary>
        private delegate void RefreshUI(string reportname);

        /// <summary>
        /// CancelAllOrders starts dcancelAllOrders through this delegate's BeginInvoke, so the row
        /// scan and the cancel command run on a thread-pool thread instead of the UI thread.
        /// </summary>
        private delegate void deleCancelAllOrders();

        private Hashtable CheckBoxValues = new Hashtable();

        /// <summary>
        /// Queue drained by SubmitOrder, which places each entry and then clears the list.
        /// </summary>
        private ArrayList _tradingObjects = new ArrayList();
        /// <summary>
        /// Static, so the filter bar state is shared by every instance of this form: hiding the bar
        /// in one window makes the next OIBookForm's Load start with the bar hidden and the menu
        /// item unchecked.
        /// </summary>
        private static bool _tradesFilterHidden = false;
        /// <summary>
        /// Read by OIBookForm_Load and toggled by the mnuFilterBar branch of
        /// _FaOrderBookView_OnUserMenuItemClicked.
        /// </summary>
        public static bool TradesFilterHidden
        {
            get { return _tradesFilterHidden; }
            set { _tradesFilterHidden = value; }
        }

        /// <summary>
        /// Data view bound to grdOrderPool; selection, filtering, refresh, printing and the context
        /// menu all go through it. InitializeGridView creates it, and it must exist before
        /// RegisterEvents and FillComboBox run, because both touch it or its events.
        /// </summary>
        private VirtualGridDataView _FaOrderBookView;
        /// <summary>
        /// Colour customisation node for "Order Instruction Book". View_RowColorChange searches its
        /// Attribute children for each row, and ICustomize.Customize reloads it. If it is null, the
        /// row colour lookup throws inside that handler's empty catch and the row keeps the colours
        /// it arrived with.
        /// </summary>
        System.Xml.XmlNode xmlNode;
        /// <summary>
        /// Set by LoadWorkspaceDetails before it calls Show, so the Load that Show triggers skips
        /// formCustomize and the TitleBar check in InitializeGridView; the workspace values are
        /// applied after Show returns.
        /// </summary>
        private bool _isLoadingFromWorkspace = false;

        private BulkOrderView _orderSliceView = null;

        private int keyColIndex;
        private int chkColIndex;
        private int excColIndex;
        private int SelectedIndex;
        private bool _isInChangeFilter;
        private WebLinksForm _frmBrowser;

        /// <summary>
        /// Toolbar pieces built in code by InitializeDropDownButton. Their internal visibility lets
        /// other types in the same assembly reach them.
        /// </summary>
        internal ToolStripDropDownButton dropDownButton1;
        internal ToolStripDropDown dropDown;
        /// <summary>
        /// Each of these four buttons routes through ShowMessage, which picks the command from its
        /// Tag string.
        /// </summary>
        internal ToolStripButton btnBuyEQ;
        internal ToolStripButton btnSellEQ;
        internal ToolStripButton btnBuyDerv;
        internal ToolStripButton btnSellDerv;
        
        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent has to run first because InitializeDropDownButton adds its drop-down
        /// button to toolStrip1, which the designer code creates.
        /// </summary>
        public OIBookForm()
        {
            InitializeComponent();

            //Initilaising drop down button Add with BUY/SELL Tools Strip dropdown button and menu items
            InitializeDropDownButton();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The order matters. InitializeView creates _FaOrderBookView, RegisterEvents then
        /// subscribes to its events, the static filter bar flag is applied to the panel and menu
        /// item, and FillComboBox loads the filter lists. The first data row is focused last, once
        /// the grid has its data.
        /// </summary>
        private void OIBookForm_Load(object sender, EventArgs e)
        {
            InitializeView();
            DownLoadReports();

            RegisterEvents();
            this.MaximizeBox = false;
            // Nothing here catches exceptions, so a context menu lacking an item named
            // mnuFilterBar makes the cast yield null and the Checked assignment throws out of
            // Load.
            if (OIBookForm.TradesFilterHidden)
            {
                (((ToolStripMenuItem)ctxtMenuOrderPool.Items["mnuFilterBar"])).Checked = false;
                pnlTop.Hide();
            }
            else
            {
                (((ToolStripMenuItem)ctxtMenuOrderPool.Items["mnuFilterBar"])).Checked = true;
                pnlTop.Show();

            }
            FillComboBox(_currentView);
          
            this.Focus();

            // Either the grid or the view reporting rows is enough. Row 1 is the first row under
            // the column header the view shows, so MoveTo(1, 1) puts the focused current cell on
            // its first data column and SelectRow highlights that row.
            if (grdOrderPool.RowCount > 0 || _FaOrderBookView.RowCount > 0)
            {

                grdOrderPool.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.SetFocus);
                grdOrderPool.SelectRow(1);

            }
        }

        /// <summary>
        /// Records the view name, hides the Modify button and Add toolbar for client type "E", and
        /// leaves the Modify button disabled for every client type before the grid view is built.
        /// </summary>
        private void InitializeView()
        {
            // Text is the designer caption "OIBookForm" unless a caller or LoadWorkspaceDetails
            // set it before the form was shown. The "Order Instruction Book" checks in the key
            // handlers match only when it was set to that exact name.
            _currentView = this.Text;

            if(EltaDorApplication.DealerInfo.ClientType.Equals("E"))
            {
                this.button1.Visible = false;
                this.toolStrip1.Visible = false;
            }
          
         

            this.pnlButtons.Visible = true;
            this.button1.Enabled = false;

            this.StartPosition = FormStartPosition.CenterScreen;

            InitializeGridView(this.Text);
        }

        /// <summary>
        /// Method to intialize the grid and view columns
        /// </summary>
        /// <param name="ViewName"></param>
        private void InitializeGridView(string ViewName)
        {
            // Client type "F" gets the terminal report descriptor and any other value gets the
            // dealer one. The same choice appears in FillComboBox's GetComboboxList call, and the
            // query names embedded here are the cache tables RefreshClick removes.
            string clientType = EltaDorApplication.DealerInfo.ClientType;
            if (clientType.Equals("F"))
            {
                // _filterExpression is normally empty at this point, so the view starts without a
                // filter; the caret-separated descriptor string is handed to the view unchanged.
                _FaOrderBookView = new VirtualGridDataView(grdOrderPool, ctxtMenuOrderPool, "RS", _currentView, "FATERMINALOIBOOK^FAOIBOOKQUERY^FAORDERID|Ascending", _filterExpression, false);
            }
            else
            {
                _FaOrderBookView = new VirtualGridDataView(grdOrderPool, ctxtMenuOrderPool, "RS", _currentView, "FADEALEROIBOOK^FADEALEROIBOOKQUERY^FAORDERID|Ascending", _filterExpression, false);
            }

            _FaOrderBookView.DefaultGridBorderStyle = GridBorderStyle.Solid;
            _FaOrderBookView.BackGroundColor = Color.White;
            _FaOrderBookView.ForeGroundColor = Color.Black;
            _FaOrderBookView.CanShowRowHeader = false;
            // Grid lines follow the stored user preference rather than a fixed value.
            _FaOrderBookView.ShowGrid = PreferencesController.ShowGrid;
            _FaOrderBookView.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            _FaOrderBookView.CanShowColumnHeader = true;
            _FaOrderBookView.CanSort = true;
            _FaOrderBookView.CanDragRow = false;
            // Each row the view colours is passed through View_RowColorChange, which can override
            // its back and fore colours.
            _FaOrderBookView.onRowColorChange +=new RowColorChange(View_RowColorChange);
            // Loaded here so that xmlNode exists before the grid is bound and starts asking for
            // row colours.
            xmlNode = getFormNode("Order Instruction Book", BaseForm.CustomizeType.enumColor);

            grdOrderPool.DataSource = _FaOrderBookView;
            // A workspace load skips the customisation and the TitleBar menu sync here, because
            // LoadWorkspaceDetails sets the border style and grid check itself after Show returns.
            if (!_isLoadingFromWorkspace)
            {
                formCustomize(_FaOrderBookView.Name, false);
                ((ToolStripMenuItem)ctxtMenuOrderPool.Items["TitleBar"]).Checked = TitleBar;
            }
            // Runs on both the normal and the workspace path, after the grid is bound to the view.
            applyLayout(_FaOrderBookView.Name);
        }

        /// <summary>
        /// Builds a lookup key of exchange, side and status from the row, finds the matching
        /// Attribute element in xmlNode, and sets the row's back and fore colours from its Default
        /// or UserDefined children. A row without a matching element is drawn black on white. Any
        /// exception, such as a missing column or a missing colour child, is swallowed, and the row
        /// keeps the colours it arrived with.
        /// </summary>
        private void View_RowColorChange(object sender, RowColorEventArgs e)
        {
            try
            {
                
                    DataRow selectedPacket = e.Row;
                    if (selectedPacket != null)
                    {

                        selectedPacket.BeginEdit();
                        try
                        {

                        string exchange = selectedPacket["Exchange"].ToString();
                        string oIStatus = selectedPacket["OIStatus"].ToString();
                        // The indicator is trimmed and must equal "B" exactly to read as Buy;
                        // anything else, including an empty value or "BUY", becomes "Sell". For
                        // that reason side is never empty, so the next check always adds it.
                        string side = (selectedPacket["BuySellIndicator"].ToString().Trim().Equals("B") ? "Buy" : "Sell");
                        string packet = string.Empty;
                        string[] color;
                        char[] delimiterChar = { ',' };

                        // Trace: Exchange "NSE", indicator " B ", empty OIStatus gives the key
                        // "NSE Buy". An empty Exchange with indicator "S" gives " Sell", with a
                        // leading space.
                        if (!exchange.Equals(string.Empty))
                            packet = exchange;
                        if (!side.Equals(string.Empty))
                            packet = packet + " " + side;
                        if (!oIStatus.Equals(string.Empty))
                            packet = packet + " " + CommonServiceUtility.CamelCaps(oIStatus);

                        // The key is embedded in an XPath equality test on the name attribute, so
                        // it has to match the customisation XML name exactly, including case and
                        // spacing.
                        System.Xml.XmlNode node = xmlNode.SelectSingleNode("Attribute[@name = '" + packet + "']");
                        if (node == null)
                        {
                            e.RowBackColor = Color.White;
                            e.RowForeColor = Color.Black;
                            return;
                        }

                        // A default attribute of "Y" selects the Default colour child; any other
                        // value selects UserDefined.
                        string colorType = node.Attributes.GetNamedItem("default").InnerText;
                        if (colorType == "Y") colorType = "Default"; else colorType = "UserDefined";
                        // Particular Packet backcolor
                        string backColor = node.SelectSingleNode("BackgroundColor/" + colorType).InnerText;
                        string foreColor = node.SelectSingleNode("ForegroundColor/" + colorType).InnerText;
                        // Each colour is stored as comma-separated text, which getFormatedColor
                        // turns back into a Color.
                        color = backColor.Split(delimiterChar);
                        e.RowBackColor = getFormatedColor(color);
                        color = foreColor.Split(delimiterChar);
                        e.RowForeColor = getFormatedColor(color);

                        selectedPacket.EndEdit();
                        selectedPacket.AcceptChanges();
                        }
                        finally
                        {
                            selectedPacket.EndEdit();
                        }
                    }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method to fill the values of various
        /// filter control with data from DB
        /// </summary>
        /// <param name="viewName"></param>
        private void FillComboBox(string viewName)
        {
            // Refills the eight filter boxes with the distinct values that survive the current
            // filter. When _filterExpression is empty, as on Load, refresh and data changes, it
            // becomes "1=1" and the lists cover all rows. When called from FilterChange it holds
            // the live filter, so the lists narrow to matching rows.
            try
            {
                // Leave handlers are detached while the boxes are refilled and re-attached in the
                // finally block, even if the fetch throws. Removing a handler that is not attached
                // does nothing, and each += below is matched by a -= here, so repeated calls keep
                // a single subscription per box.
                cboExchangeOIB.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboExchangeOIB.SelectedIndexChanged -= new EventHandler(cboSelectedItem_SelectedIndexChanged);

                cboBuySellIndicator.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboOrderPlaBy.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboOrderStatus.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);

                cboTradinAccount.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboClientNameOIB.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboClientCode.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboScrip.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                try
                {
                    DataSet dsFilterList = new DataSet();
                    // "1=1" is an always-true condition, so an unfiltered fetch still sends a
                    // valid expression.
                    if (string.IsNullOrEmpty( _filterExpression))
                    {
                        _filterExpression = "1=1";
                    }

                    // Client type "F" asks for the terminal lists and any other value for the
                    // dealer lists. The DAL object is disposed when the using block ends.
                    using (TradesDAL tradesObj = new TradesDAL())
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("F"))
                        {
                            dsFilterList = tradesObj.GetComboboxList("FATERMINALOIBOOK", _filterExpression);
                        }
                        else
                        {
                            dsFilterList = tradesObj.GetComboboxList("FADEALEROIBOOK",  _filterExpression);
                        }
                    }

                    // Table positions are fixed: 0 Exchange, 1 ClientCode, 2 ClientName, 3 Scrip,
                    // 4 TradingAccount, 5 BuySellIndicator, 6 OIStatus, 7 OrderPlacedBy. Each call
                    // passes the box's current text together with the table and column names. A
                    // null DataSet leaves the boxes untouched.
                    if (dsFilterList != null)
                    {
                        //Fill combo with filter values
                        CommonServiceUtility.FillComboBox(cboClientNameOIB, dsFilterList.Tables[2], cboClientNameOIB.Text, "ClientName", "ClientName");
                        CommonServiceUtility.FillComboBox(cboClientCode, dsFilterList.Tables[1], cboClientCode.Text, "ClientCode", "ClientCode");
                        CommonServiceUtility.FillComboBox(cboOrderPlaBy, dsFilterList.Tables[7], cboOrderPlaBy.Text, "OrderPlacedBy", "OrderPlacedBy");
                        CommonServiceUtility.FillComboBox(cboExchangeOIB, dsFilterList.Tables[0], cboExchangeOIB.Text, "Exchange", "Exchange");

                        string oldvalue = cboScrip.Text;

                        // A Scrip text of "all" in any letter case is replaced by " all" with a
                        // leading space before the fill. CreateSearchString trims before
                        // comparing, so " all" still counts as no scrip filter.
                        if (oldvalue.ToLower() == "all")
                        {
                            this.cboScrip.Text = " all";
                        }
                        CommonServiceUtility.FillComboBox(cboScrip, dsFilterList.Tables[3], cboScrip.Text, "Scrip", "Scrip");
                        CommonServiceUtility.FillComboBox(cboTradinAccount, dsFilterList.Tables[4], cboTradinAccount.Text, "TradingAccount", "TradingAccount");
                        CommonServiceUtility.FillComboBox(cboBuySellIndicator, dsFilterList.Tables[5], cboBuySellIndicator.Text, "BuySellIndicator", "BuySellIndicator");
                        CommonServiceUtility.FillComboBox(cboOrderStatus, dsFilterList.Tables[6], cboOrderStatus.Text, "OIStatus", "OIStatus");

                    }

                }
                finally
                {
                    // Cleared here so the next CreateSearchString starts from an empty expression,
                    // whether the fetch succeeded or threw.
                    _filterExpression = string.Empty;
                    cboExchangeOIB.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);

                    cboBuySellIndicator.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
                    cboOrderPlaBy.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
                    cboOrderStatus.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);

                    cboTradinAccount.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
                    cboClientNameOIB.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
                    cboClientCode.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
                    cboScrip.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the filter boxes to the view. Trace: Exchange "NSE", Client Code "All", Scrip
        /// "INFY" gives " Exchange ='NSE' AND Scrip = 'INFY'". All boxes empty or "All" gives
        /// "1=1". The view is filtered, the boxes are refilled under the same expression, and the
        /// first row is selected. Exceptions are swallowed, so a failed filter leaves the grid as
        /// it was.
        /// </summary>
        private void FilterChange(object sender, string viewName)
        {
           try
            {
                
                // CreateSearchString appends to _filterExpression, so it relies on the field being
                // empty on entry; FillComboBox's finally block and the reset below keep it that
                // way between calls.
                _filterExpression = CreateSearchString(sender, viewName);
                

                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = "1=1";
                }
                _FaOrderBookView.ChangeFilter(_filterExpression);
                // Refilling after ChangeFilter lets the other boxes show only values present in
                // the filtered rows, because FillComboBox reads the still-set _filterExpression.
                FillComboBox(viewName);
                _filterExpression = string.Empty;
                // Row 1 is the first data row below the header.
                if (grdOrderPool.RowCount > 0)
                {
                  
                    grdOrderPool.SelectRow(1);
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Doubles each apostrophe so a value can sit inside a quoted filter literal: A'B becomes
        /// A''B. Null becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Visits the eight boxes in a fixed order: exchange, client code, client name, scrip,
        /// trading account, buy/sell, status, placed-by. A box is skipped when its trimmed text is
        /// empty or equals "all" in any case. The first clause is written without AND and later
        /// ones are prefixed with " AND ". Values are matched exactly from the box's Text, so typed
        /// text is used as well as list picks.
        /// </summary>
        private string CreateSearchString(object sender, string currentViewName)
        {
            if (cboExchangeOIB.Text.ToLower().Trim() != "all" && cboExchangeOIB.Text.Trim() != "")
            {

                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " Exchange ='" + EscapeFilterValue(cboExchangeOIB.Text) + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND Exchange ='" + EscapeFilterValue(cboExchangeOIB.Text) + "'";
                }
            }

            if (cboClientCode.Text.ToLower().Trim() != "all" && cboClientCode.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " ClientCode = '" + EscapeFilterValue(cboClientCode.Text) + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND ClientCode = '" + EscapeFilterValue(cboClientCode.Text) + "'";
                }
            }

            if (cboClientNameOIB.Text.ToLower().Trim() != "all" && cboClientNameOIB.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " ClientName = '" + EscapeFilterValue(cboClientNameOIB.Text) + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND ClientName = '" + EscapeFilterValue(cboClientNameOIB.Text) + "'";
                }
            }

            if (cboScrip.Text.ToLower().Trim() != "all" && cboScrip.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " Scrip = '" + EscapeFilterValue(cboScrip.Text) + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND Scrip = '" + EscapeFilterValue(cboScrip.Text) + "'";
                }
            }

            if (cboTradinAccount.Text.ToLower().Trim() != "all" && cboTradinAccount.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " TradingAccount ='" + EscapeFilterValue(cboTradinAccount.Text) + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND TradingAccount ='" + EscapeFilterValue(cboTradinAccount.Text) + "'";
                }
            }

            if (cboBuySellIndicator.Text.ToLower().Trim() != "all" && cboBuySellIndicator.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " BuySellIndicator ='" + EscapeFilterValue(cboBuySellIndicator.Text) + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND BuySellIndicator ='" + EscapeFilterValue(cboBuySellIndicator.Text) + "'";
                }
            }

            if (cboOrderStatus.Text.ToLower().Trim() != "all" && cboOrderStatus.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " OIStatus ='" + EscapeFilterValue(cboOrderStatus.Text) + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND OIStatus ='" + EscapeFilterValue(cboOrderStatus.Text) + "'";
                }
            }

            if (cboOrderPlaBy.Text.ToLower().Trim() != "all" && cboOrderPlaBy.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " OrderPlacedBy ='" + EscapeFilterValue(cboOrderPlaBy.Text) + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND OrderPlacedBy ='" + EscapeFilterValue(cboOrderPlaBy.Text) + "'";
                }
            }

            // Returns the shared field itself. The caller still owns resetting it.
            return _filterExpression;
        }
        /// <summary>
        /// Builds a differently shaped filter into _filterString. A SelectedIndex above 0 produces
        /// an equality clause, so the entry at index 0 never filters. For client code, scrip and
        /// client name, text that is not a list pick, not empty and not "all" becomes a prefix
        /// match: typed scrip "INF" gives " Scrip like 'INF%'".
        /// </summary>
        private string CreateFilterString(object sender, string currentViewName)
        {
            if (cboExchangeOIB.SelectedIndex > 0)
            {

                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " Exchange ='" + cboExchangeOIB.Text.ToString() + "'";
                }
                else
                {
                    _filterString = _filterString + " AND Exchange ='" + cboExchangeOIB.Text.ToString() + "'";
                }
            }
           
            if (cboBuySellIndicator.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " BuySellIndicator ='" + cboBuySellIndicator.Text.ToString() + "'";
                }
                else
                {
                    _filterString = _filterString + " AND BuySellIndicator ='" + cboBuySellIndicator.Text.ToString() + "'";
                }
            }

            // Client code falls back to a LIKE prefix match when the text was typed instead of
            // picked from the list.
            if (cboClientCode.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " ClientCode ='" + cboClientCode.Text.ToString() + "'";
                }
                else
                {
                    _filterString = _filterString + " AND ClientCode ='" + cboClientCode.Text.ToString() + "'";
                }
            }
            else if (cboClientCode.Text.ToLower().Trim() != "all" && cboClientCode.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " ClientCode like '" + cboClientCode.Text + "%'";
                }
                else
                {
                    _filterString = _filterString + " AND ClientCode like '" + cboClientCode.Text + "%'";
                }
            }

            if (cboOrderPlaBy.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " OrderPlacedBy ='" + cboOrderPlaBy.Text.ToString() + "'";
                }
                else
                {
                    _filterString = _filterString + " AND OrderPlacedBy ='" + cboOrderPlaBy.Text.ToString() + "'";
                }
            }
        
            // Scrip uses the same pick-or-prefix rule as client code.
            if (cboScrip.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " Scrip ='" + cboScrip.Text.ToString() + "'";
                }
                else
                {
                    _filterString = _filterString + " AND Scrip ='" + cboScrip.Text.ToString() + "'";
                }
            }
            else if (cboScrip.Text.ToLower().Trim() != "all" && cboScrip.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " Scrip like '" + cboScrip.Text + "%'";
                }
                else
                {
                    _filterString = _filterString + " AND Scrip like '" + cboScrip.Text + "%'";
                }
            }


            if (cboTradinAccount.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " TradingAccount ='" + cboTradinAccount.Text.ToString() + "'";
                }
                else
                {
                    _filterString = _filterString + " AND TradingAccount ='" + cboTradinAccount.Text.ToString() + "'";
                }
            }

            if (cboOrderStatus.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " OIStatus ='" + cboOrderStatus.Text.ToString() + "'";
                }
                else
                {
                    _filterString = _filterString + " AND OIStatus ='" + cboOrderStatus.Text.ToString() + "'";
                }
            }

            if (cboClientNameOIB.SelectedIndex > 0)
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " ClientName ='" + cboClientNameOIB.Text.ToString() + "'";
                }
                else
                {
                    _filterString = _filterString + " AND ClientName ='" + cboClientNameOIB.Text.ToString() + "'";
                }
            }
            else if (cboClientNameOIB.Text.ToLower().Trim() != "all" && cboClientNameOIB.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterString))
                {
                    _filterString = _filterString + " ClientName like '" + cboClientNameOIB.Text + "%'";
                }
                else
                {
                    _filterString = _filterString + " AND ClientName like '" + cboClientNameOIB.Text + "%'";
                }
            }

            // Returns the accumulated field, which keeps any clauses from earlier calls.
            return _filterString;
        }

        /// <summary>
        /// Method to register various events
        /// for this OrdersPoolForm
        /// </summary>
        private void RegisterEvents()
        {
            // Filters are applied when focus leaves a box, not when its selection changes. Must
            // run after InitializeGridView because it subscribes to events on _FaOrderBookView.
            cboExchangeOIB.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);

            cboBuySellIndicator.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboOrderPlaBy.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboOrderStatus.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);

            cboTradinAccount.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboClientNameOIB.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboClientCode.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);
            cboScrip.Leave += new EventHandler(cboSelectedItem_SelectedIndexChanged);

            // Context menu item clicks raised by the view are routed to
            // _FaOrderBookView_OnUserMenuItemClicked by menu ID.
            _FaOrderBookView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_FaOrderBookView_OnUserMenuItemClicked);

            // Opening recomputes item visibility and enabled state from the selected row every
            // time the menu is shown.
            ctxtMenuOrderPool.Opening += new System.ComponentModel.CancelEventHandler(ctxtMenuOrderPool_Opening);
            button1.Click += new EventHandler(button1_Click);
            grdOrderPool.CellDoubleClick += new GridCellClickEventHandler(grdOrderPool_CellDoubleClick);
            grdOrderPool.KeyPress += new KeyPressEventHandler(grdOrderPool_KeyPress);

            // When the view's data changes, the filter lists are refilled so they reflect the new
            // rows.
            _FaOrderBookView.OnViewDataChanged += new ViewDataChanged(_FaOrderBookView_OnViewDataChanged);
            this.grdOrderPool.CellClick += new GridCellClickEventHandler(grdOrderPool_CellClick);
        }

        private void grdOrderPool_CellClick(object sender,GridCellClickEventArgs e)
        {
        }

        /// <summary>
        /// Builds the "Add" drop-down with four buttons and appends it to toolStrip1, which
        /// InitializeView hides for client type "E".
        /// </summary>
        private void InitializeDropDownButton()
        {
            dropDownButton1 = new ToolStripDropDownButton();
            dropDown = new ToolStripDropDown();

            // Dropdownbutton
            dropDownButton1.Text = "Add";
            // The Tag strings are what ShowMessage switches on, so a Tag must match a case label
            // there or its click does nothing.
            dropDownButton1.Tag = "mnuAddButton";
            dropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            dropDownButton1.DropDown = dropDown;
            dropDownButton1.DropDownDirection = ToolStripDropDownDirection.BelowRight;
            dropDownButton1.ShowDropDownArrow = true;

            // Popup Menus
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

            // click events
            btnBuyEQ.Click += new EventHandler(ShowMessage);
            btnSellEQ.Click += new EventHandler(ShowMessage);
            btnBuyDerv.Click += new EventHandler(ShowMessage);
            btnSellDerv.Click += new EventHandler(ShowMessage);

            // dropdown
            dropDown.Items.AddRange(new ToolStripItem[] { btnBuyEQ, btnSellEQ, btnBuyDerv, btnSellDerv });
            // toolStrip1 has to exist already, which is why the constructor calls this after
            // InitializeComponent.
            toolStrip1.Items.Add(dropDownButton1);
        }

        /// <summary>
        /// Places each queued TradingObject through TradeController with this form as the second
        /// argument, then empties the queue. If any PlaceOrder throws, the empty catch skips Clear,
        /// so the list keeps all its entries, the already placed ones included.
        /// </summary>
        private void SubmitOrder()
        {

            try
            {
                foreach (TradingObject tradingObject in _tradingObjects)
                {
                    EltaDorApplication.TradeController.PlaceOrder(tradingObject, this);
                }
                _tradingObjects.Clear();
            }
            catch
            {

            }

        }

        /// <summary>
        /// Opens the bulk slice for the selected row. A held quantity of exactly "0" is refused.
        /// The side is Buy when the indicator reads B or BUY in any case; any other value counts as
        /// Sell.
        /// </summary>
        private void SliceOrder()
        {
            BuyOrSellType side;
            
            // A selection that is not a single DataRow makes this null. The indexer below then
            // throws, and the exception ends in the menu click handler's empty catch.
            DataRow _sliceData = _FaOrderBookView.GetSelectedItem() as DataRow;

            // The check compares text, so only the exact string "0" is refused; "0.00" or an empty
            // value goes through to the slice command.
            if (_sliceData["HeldQty"].ToString().Equals("0"))
            {
                CommonUtility.ShowMessage("[Held Qty] Not Avialable for Slicing Order.");
                return;
            }
            if (_sliceData["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || _sliceData["BuySellIndicator"].ToString().Trim().ToUpper().Equals("B"))
            {
                side = BuyOrSellType.Buy;
            }
            else
            {
                side = BuyOrSellType.Sell;
            }
            if (_sliceData != null)
            {
                // The BulkSlice command carries the OIBook sender, the resolved side and the whole
                // row.
                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OIBook, Commands.BulkSlice, side, _sliceData));
            }
        }

        private void AdhocRequest()
        {
            ArrayList SliceArray = null;
            // The view can return either an ArrayList of rows or a single DataRow; the ArrayList
            // cast is tried first and a failed cast falls back to a DataRow.
            object result = _FaOrderBookView.GetSelectedItem();
            if (result != null)
            {
                try
                {
                    SliceArray = (ArrayList)result;
                    DataRow data = SliceArray[0] as DataRow;
                }
                catch
                {
                    DataRow data = (DataRow)result;
                }

            }

        }

        /// <summary>
        /// Opens the history window for the selected instruction as a child of the same MDI parent.
        /// It resolves the selection with the same ArrayList-or-DataRow fallback used elsewhere,
        /// and shows a prompt when nothing is selected.
        /// </summary>
        private void ViewOIHistory()
        {
            DataRow rowData = null;
            ArrayList rowDataArrayList = null;
            object result = _FaOrderBookView.GetSelectedItem();
            if (result != null)
            {
                // An empty ArrayList makes the index throw, and the fallback cast then fails too,
                // so that exception leaves this method; GetSelectedPacket does the same resolution
                // with type tests and returns null instead.
                try
                {
                    rowDataArrayList = (ArrayList)result;
                    rowData = rowDataArrayList[0] as DataRow;
                }
                catch
                {
                    rowData = (DataRow)result;
                }
            }
            if (rowData != null)
            {
                // Column lookup on a DataRow ignores case, so "faOrderID" reads the same column
                // other handlers read as FAOrderID.
                OIHistoryView form = new OIHistoryView(rowData["faOrderID"].ToString()) { MdiParent = this.MdiParent, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen };
                form.Show();
            }
            else
            {
                CommonUtility.ShowMessage("Please Select an Order Instruction !!");
            }
        }

        /// <summary>
        /// Accepts the instruction on the current grid row. It pins that row as the selection,
        /// places an Accept through TradeController, and for rows not in a Modify or Cancel
        /// Requested state then opens an order command chosen by the scrip's series. The whole body
        /// sits in an empty catch, so any failure ends the action silently.
        /// </summary>
        private void AcceptedOrder()
        {
            try
            {
                // THIS IS USED TO SELECT THE CURRENT ROW OF GRID 
                ArrayList RowArr = new ArrayList();
                // The current cell's row becomes the selection so the accept acts on the row the
                // cursor is on, even when nothing was explicitly selected; grdOrderPool_MouseDown
                // pins the selection the same way.
                RowArr.Add(grdOrderPool.CurrentCell.RowIndex);
                _FaOrderBookView.SetSelectedItem(grdOrderPool.CurrentCell.RowIndex, RowArr);

                DataRow data = _FaOrderBookView.GetSelectedItem() as DataRow;

                BuyOrSellType side;
                TradeOrderType orderType;
                if (data != null)
                {
                    TradingObject tradingObject = null;

                    // Only an exact "B" reads as Buy here; "BUY" or a padded value becomes Sell.
                    if (data["BuySellIndicator"].ToString().Equals("B"))
                    {
                        side = BuyOrSellType.Buy;
                    }
                    else
                    {
                        side = BuyOrSellType.Sell;
                    }


                    // Both branches assign Regular, so every exchange gets the same order type.
                    if ((data["Exchange"].ToString().Equals("NSE")) || (data["Exchange"].ToString().Equals("BSE")))
                    {
                        orderType = TradeOrderType.Regular;

                    }
                    else
                    {
                        orderType = TradeOrderType.Regular;
                    }


                    tradingObject = new TradingObject(CommandContextSender.OIBook, EltaDor.Utility.Enums.Action.Accept, side, orderType, data);

                    // The accept is placed before the held-quantity and series checks below, so it
                    // has already been sent even when those checks stop the follow-up.
                    EltaDorApplication.TradeController.PlaceOrder(tradingObject, this);

                    // For these two statuses the method ends after the lookup below whether or not
                    // accepted rows exist; no order command is raised.
                    if (data["OIStatus"].ToString().Equals("Modify Requested")
                        || data["OIStatus"].ToString().Equals("Cancel Requested"))
                    {
                        DataTable dsOrder = null;
                        string query = "";
                        long faOrderId;
                        // A non-numeric FAOrderID ends the method here. Only the parsed long is
                        // put into the query text.
                        if (!long.TryParse(data["FAOrderID"].ToString(), out faOrderId))
                        {
                            return;
                        }
                        using (OrdersBookDAL dal = new OrdersBookDAL())
                        {
                            query = "Select * from OrdersBook where Status = 'ACCEPTED' and FAOrderID= " + faOrderId;
                            dsOrder = dal.GetOrdersQty(query);
                            if (dsOrder.Rows.Count.Equals(0))
                            {
                                return;
                            }

                        }
                    }
                    else
                    {
                        // Convert.ToInt32 on text such as "10.5" throws a FormatException, which
                        // the outer empty catch swallows, so no message is shown for that case.
                        if (Convert.ToInt32(data["HeldQty"].ToString()) <= 0)
                        {
                            CommonUtility.ShowMessage("[Held Qty] Not Available for Placing Order.");
                            return;
                        }

                        // The indicator is re-read here with a case-insensitive "B" test, so "b"
                        // now counts as Buy although the Accept above treated it as Sell.
                        if (data["BuySellIndicator"].ToString().ToUpper().Equals("B"))
                        {
                            side = BuyOrSellType.Buy;
                        }
                        else
                        {
                            side = BuyOrSellType.Sell;
                        }
                        try
                        {
                            ExternalFields scrip = EltaDor.Framework.Services.LookUpService.GetScripCodeDetails(data["Exchange"].ToString(), data["Scrip"].ToString());
                            // A missing SecurityMaster entry is tolerated for exchange "ANY" or
                            // any exchange containing "FO". For such an exchange other than
                            // "FONSE", the series read below dereferences the null scrip and
                            // throws, and the catch shows the scrip-not-found message.
                            if (scrip != null || data["Exchange"].ToString().ToUpper().Equals("ANY") || data["Exchange"].ToString().ToUpper().Contains("FO"))
                            {
                                string series;
                                // Series selection: exchange "ANY" gives "ANY", exchange "FONSE"
                                // gives "FUTURE", and any other exchange takes the Series field of
                                // the scrip details.
                                if (data["Exchange"].ToString().ToUpper().Equals("ANY"))
                                {
                                    series = "ANY";
                                }
                                else if (data["Exchange"].ToString().Equals("FONSE"))
                                {
                                    series = "FUTURE";
                                }
                                else
                                {
                                     series = scrip.GetFieldValue("Series").ToString();
                                }
                                if (data != null)
                                {
                                    // The listed series codes and the default case raise the same
                                    // EquityBuy command. So a row from exchange "NSE" with series
                                    // "EQ" and one with an unlisted series both open an equity
                                    // order.
                                    switch (series)
                                    {
                                        case "EQ":
                                        case "B1":
                                        case "A":
                                        case "B":
                                        case "Z":
                                        case "G":
                                        case "R":
                                        case "TS":
                                        case "F":
                                        case "T":
                                        case "S":
                                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OIBook, Commands.EquityBuy, side, data));
                                            break;
                                        // Trace: exchange "FONSE" maps to "FUTURE" and raises
                                        // FutureBuy for the row's side.
                                        case "FUTURE":
                                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OIBook, Commands.FutureBuy, side, data));
                                            break;
                                        // Unlike the other cases, this one sends FaOrderBook as
                                        // the context sender with the LeverageTrade command.
                                        case "ANY":
                                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FaOrderBook, Commands.LeverageTrade, side, data));
                                            break;
                                        default:
                                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OIBook, Commands.EquityBuy, side, data));
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                CommonUtility.ShowMessage("No Scrip Detail Found in SecurityMaster.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                        catch (Exception)
                        {
                            // Any failure in the lookup or the dispatch is reported with the same
                            // message as a missing scrip.
                            CommonUtility.ShowMessage("No Scrip Detail Found in SecurityMaster.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Asks for confirmation and sends UnpickOrder for the selected row. The selection is cast
        /// straight to DataRow, so an ArrayList selection throws InvalidCastException into the
        /// empty catch and nothing happens.
        /// </summary>
        private void UnpickOrder()
        {

            try
            {
                DataRow data = (DataRow)_FaOrderBookView.GetSelectedItem();
                if (data != null)
                {
                    string packId = data["BuySellIndicator"].ToString();
                    BuyOrSellType side;
                    // "BUY" or a trimmed "B" in any case counts as Buy; every other value is Sell.
                    if (data["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || data["BuySellIndicator"].ToString().Trim().ToUpper().Equals("B"))
                    {
                        side = BuyOrSellType.Buy;
                    }
                    else
                    {
                        side = BuyOrSellType.Sell;
                    }
                    string sBseNseOptions = data["Exchange"].ToString();
                    DialogResult dialogResult = CommonUtility.ShowMessage("Do you want to Unpick this order", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.Yes)
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OIBook, Commands.UnpickOrder, side, data));
                    }
                }
                else
                {
                    CommonUtility.ShowMessage("There are no Selected Orders", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shared by the Reject and Cancel menu items. An action of "Reject" asks for confirmation
        /// and sends RejectOionbehalf; any other action, "Cancel" in practice, asks the cancel
        /// question and sends CancelOrder. Answering No sends nothing.
        /// </summary>
        private void RejectOrder(string action)
        {
            string resultMessage = "";
            DataRow data = null;
            ArrayList dataArrayList = null;
            // Uses the ArrayList-or-DataRow fallback to find the row.
            object result = _FaOrderBookView.GetSelectedItem();
            if (result != null)
            {
                if (result != null)
                {
                    try
                    {
                        dataArrayList = (ArrayList)result;
                        data = dataArrayList[0] as DataRow;
                    }
                    catch
                    {
                        data = (DataRow)result;
                    }

                }
            }
            if (data != null)
            {
                string packId = data["BuySellIndicator"].ToString();
                BuyOrSellType side;
                if (data["BuySellIndicator"].ToString().ToUpper().Equals("BUY") || data["BuySellIndicator"].ToString().Trim().ToUpper().Equals("B"))
                {
                    side = BuyOrSellType.Buy;
                }
                else
                {
                    side = BuyOrSellType.Sell;
                }
                string sBseNseOptions = data["Exchange"].ToString();
                if (action.Equals("Reject"))
                {
                    resultMessage = "Do you want to Reject this order";
                }
                else
                {
                    resultMessage = "Do you want to Cancel this order";
                }
                DialogResult dialogResult = CommonUtility.ShowMessage(resultMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                // The action string is compared again because the prompt wording alone does not
                // decide which command is sent.
                if (dialogResult == DialogResult.Yes && action.Equals("Reject"))
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OIBook, Commands.RejectOionbehalf, side, data));
                }
                else if (dialogResult == DialogResult.Yes)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OIBook, Commands.CancelOrder, side, data));
                }
            }
            else
            {
                CommonUtility.ShowMessage("No scrip is selected.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ModifyOrder()
        {
        }

        /// <summary>
        /// Click handler for the four Add buttons. Each opens an order window with no source row:
        /// the equity buttons raise EquityBuy and the derivative buttons raise FutureBuy, with the
        /// side taken from the Tag. A Tag that matches no case does nothing. The sender must be a
        /// ToolStripButton or the cast throws.
        /// </summary>
        private void ShowMessage(object sender, EventArgs e)
        {
            ToolStripButton mnu = (ToolStripButton)sender;

            switch (mnu.Tag.ToString())
            {
                case "mnuBuyEquity":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Default, Commands.EquityBuy, BuyOrSellType.Buy, null));
                    break;
                case "mnuSellEquity":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Default, Commands.EquityBuy, BuyOrSellType.Sell, null));
                    break;
                case "mnuBuyDerivative":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Default, Commands.FutureBuy, BuyOrSellType.Buy, null));
                    break;
                case "mnuSellDerivative":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.Default, Commands.FutureBuy, BuyOrSellType.Sell, null));
                    break;
            }

        }

        private void SuitabilityCheck()
        {
        }

        #endregion

        #region User Menu Jobs
        /// <summary>
        /// Cancelling all orders
        /// </summary>
        public void CancelAllOrders()
        {
            // Asks first; on Yes the scan and the command run asynchronously, so this method
            // returns before any orders are cancelled.
            DialogResult dialogResult = CommonUtility.ShowMessage("Do you Want to Cancel All Orders", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dialogResult == DialogResult.Yes)
            {
                deleCancelAllOrders dConCancelAllOrders = new deleCancelAllOrders(dcancelAllOrders);
                // No EndInvoke is called, so the caller never sees a result; dcancelAllOrders
                // reports its own outcome with message boxes.
                dConCancelAllOrders.BeginInvoke(null, null);

            }


        }

        /// <summary>
        /// Collects every row from the view whose trimmed, upper-cased OIStatus is PICKED or
        /// UNPICKED, so "Picked " qualifies, and sends them all in one CancelOrder command. It runs
        /// on the thread-pool thread started by CancelAllOrders.
        /// </summary>
        private void dcancelAllOrders()
        {
            try
            {
                // Each element is enumerated as a DataRow; an element of another type throws and
                // lands in the catch below.
                ArrayList data = _FaOrderBookView.GetQuotePacketData();
                ArrayList arraylist = new ArrayList();
                if (data != null && data.Count > 0)
                {
                    foreach (DataRow row in data)
                    {
                        if (row["OIStatus"].ToString().Trim().ToUpper().Equals("PICKED") || row["OIStatus"].ToString().Trim().ToUpper().Equals("UNPICKED"))
                        {
                            arraylist.Add(row);
                        }
                    }

                }
                if (arraylist.Count > 0)
                {
                    // The command always carries Buy as its side, whatever the rows' own
                    // indicators say, with the rows passed as a DataRow array.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OIBook, Commands.CancelOrder, BuyOrSellType.Buy, arraylist.ToArray(typeof(DataRow))));

                }
                else
                {
                    CommonUtility.ShowMessage("There are no Orders to Cancel", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                // Any exception during the scan or the dispatch produces this message.
                CommonUtility.ShowMessage("The Orders has been traded before cancelling", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Refresh

        /// <summary>
        /// May be called from any thread; it marshals onto the UI thread before refreshing.
        /// RefreshForm(string) does not use the report name and only refills the filter lists.
        /// </summary>
        public void ReportRefresh(string reportname)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    RefreshUI dRefreshUI = new RefreshUI(RefreshForm);
                    this.Invoke(dRefreshUI, new object[] { reportname });

                }
                else
                {
                    RefreshForm(reportname);
                }
            }
            catch
            {
            }
        }

        private void RefreshForm(string reportname)
        {
            FillComboBox(_currentView);

        }

        private void DownLoadReports()
        {
        }

        /// <summary>
        /// Returns selected packet
        /// </summary>
        /// <returns></returns>
        public DataRow GetSelectedPacket()
        {
            // Resolves the selection with type tests instead of casts. An ArrayList yields its
            // first element when that element is a DataRow, a DataRow is returned as is, and an
            // empty list, null or any other type gives null.
            DataRow data = null;
            ArrayList dataArrayList = null;
            object result = _FaOrderBookView.GetSelectedItem();
            if (result != null)
            {
                if (result is ArrayList)
                {
                    dataArrayList = (ArrayList)result;
                    if (dataArrayList.Count > 0)
                    {
                        data = dataArrayList[0] as DataRow;
                    }
                }
                else if (result is DataRow)
                {
                    data = (DataRow)result;
                }
            }
            return data;
        }

        #endregion

        #region EventHandlers

        private void ctxtMenuOrderPool_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rebuilds the context menu for the selected row each time it opens. Row-specific
            // items start visible only with a selection, and the client type and row status then
            // refine them. Items are looked up by name, so a missing name throws and the empty
            // catch leaves the menu half updated.
            try
            {
                // Any client type other than "F" is treated as "E" for the rest of this handler.
                string clientType = EltaDorApplication.DealerInfo.ClientType;
                if (clientType.Equals("F"))
                {
                    clientType = "F";
                }
                else
                {
                    clientType = "E";
                }

                DataRow selectedPacket = null;

                // Client type "E" expects a single DataRow selection, while "F" expects an
                // ArrayList and takes its first element. A selection of the other shape leaves
                // selectedPacket null, which hides the row actions.
                if (clientType.Equals("E"))
                {
                    selectedPacket = _FaOrderBookView.GetSelectedItem() as DataRow;
                }
                else
                {
                    ArrayList packets = _FaOrderBookView.GetSelectedItem() as ArrayList;
                    if (packets != null && packets.Count > 0)
                    {
                        try
                        {
                            selectedPacket = packets[0] as DataRow;
                        }
                        catch
                        {
                            selectedPacket = packets[0] as DataRow;
                        }
                    }
                }
                // The filter bar check mark follows the panel's actual visibility, not the static
                // flag.
                if (pnlTop.Visible)
                {
                    ((ToolStripMenuItem)ctxtMenuOrderPool.Items["mnuFilterBar"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuOrderPool.Items["mnuFilterBar"]).Checked = false;
                }

                // Enabled states below are written only when a row is selected, so without a
                // selection they keep the values left by the previous opening; the row items are
                // hidden in that case anyway.
                if (selectedPacket != null)
                {
                    ctxtMenuOrderPool.Items["mnuAccepted"].Visible = true;
                    ctxtMenuOrderPool.Items["mnuRejected"].Visible = true;
                    ctxtMenuOrderPool.Items["mnuUnpick"].Visible = true;
                    ctxtMenuOrderPool.Items["mnuModify"].Visible = true;
                    ctxtMenuOrderPool.Items["mnuCancel"].Visible = true;
                    ctxtMenuOrderPool.Items["mnuUnderlyingOrder"].Visible = true;
                }
                else
                {
                    ctxtMenuOrderPool.Items["mnuAccepted"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuRejected"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuUnpick"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuModify"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuCancel"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuUnderlyingOrder"].Visible = false;
                }

                // Defaults for both client types; the branches below override slice and the row
                // items.
                ctxtMenuOrderPool.Items["mnuOrderBook"].Visible = false;
                ctxtMenuOrderPool.Items["mnuTradeBook"].Visible = true;
                ctxtMenuOrderPool.Items["mnuSlice"].Visible = true;
                ctxtMenuOrderPool.Items["mnuOIHistory"].Visible = true;
                ctxtMenuOrderPool.Items["mnuPickSelected"].Visible = false;



                if (clientType.Equals("F"))
                {
                    if (selectedPacket != null)
                    {
                        // For client type "F", Modify and Cancel are enabled unless the status is
                        // exactly Cancelled, Rejected or Executed.
                        if (!selectedPacket["OIStatus"].ToString().Equals("Cancelled") && !selectedPacket["OIStatus"].ToString().Equals("Rejected") && !selectedPacket["OIStatus"].ToString().Equals("Executed"))
                        {
                            ctxtMenuOrderPool.Items["mnuModify"].Enabled = true;
                            ctxtMenuOrderPool.Items["mnuCancel"].Enabled = true;
                        }
                        else
                        {
                            ctxtMenuOrderPool.Items["mnuModify"].Enabled = false;
                            ctxtMenuOrderPool.Items["mnuCancel"].Enabled = false;
                        }
                    }

                    // Client type "F" never sees accept, reject, unpick or slice, and gets the
                    // adhoc request and suitability items instead.
                    ctxtMenuOrderPool.Items["mnuAccepted"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuRejected"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuUnpick"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuSlice"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuAdhocRequest"].Visible = true;
                    ctxtMenuOrderPool.Items["mnuSuitabilityCheck"].Visible = true;
                    if (selectedPacket != null)
                    {
                        // Instructions whose OrderTakenBy is "FAD" hide Modify and Cancel.
                        if (selectedPacket["OrderTakenBy"].ToString().Equals("FAD"))
                        {
                            ctxtMenuOrderPool.Items["mnuModify"].Visible = false;
                            ctxtMenuOrderPool.Items["mnuCancel"].Visible = false;
                        }
                        else
                        {
                            ctxtMenuOrderPool.Items["mnuModify"].Visible = true;
                            ctxtMenuOrderPool.Items["mnuCancel"].Visible = true;
                        }
                    }
                }
                else if (clientType.Equals("E"))
                {
                    if (selectedPacket != null)
                    {
                        // Trace: client type "E", status "Picked", Quantity "100", HeldQty "60",
                        // view "Order Instruction Book", exchange "NSE". This branch enables
                        // accept, reject, unpick and slice, the Picked rule below keeps slice
                        // enabled, and the quantity check disables unpick.
                        if (!selectedPacket["OIStatus"].ToString().Equals("Cancelled") && !selectedPacket["OIStatus"].ToString().Equals("Rejected") && !selectedPacket["OIStatus"].ToString().Equals("Executed") && !selectedPacket["OIStatus"].ToString().Equals("Cancel Requested"))
                        {
                            ctxtMenuOrderPool.Items["mnuAccepted"].Enabled = true;
                            ctxtMenuOrderPool.Items["mnuRejected"].Enabled = true;
                            ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = true;


                            // Slice is shown only outside the "Order Pool" view.
                            if (!_currentView.Equals("Order Pool"))
                            {
                                ctxtMenuOrderPool.Items["mnuSlice"].Visible = true;
                                ctxtMenuOrderPool.Items["mnuSlice"].Enabled = true;
                            }
                        }
                        else if (selectedPacket["OIStatus"].ToString().Equals("Executed") || selectedPacket["OIStatus"].ToString().Equals("Rejected"))
                        {
                            // Executed or Rejected rows hide Accept and disable reject, unpick and
                            // slice.
                            ctxtMenuOrderPool.Items["mnuAccepted"].Visible = false;
                            ctxtMenuOrderPool.Items["mnuRejected"].Enabled = false;
                            ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;

                            if (!_currentView.Equals("Order Pool"))
                            {
                                ctxtMenuOrderPool.Items["mnuSlice"].Enabled = false;
                            }
                        }
                        else
                        {
                            // This branch catches the remaining statuses: Cancelled and "Cancel
                            // Requested", which the first condition excludes. Accept stays visible
                            // while reject, unpick and slice are disabled.
                            ctxtMenuOrderPool.Items["mnuAccepted"].Visible = true;
                            ctxtMenuOrderPool.Items["mnuRejected"].Enabled = false;
                            ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;
                            if (!_currentView.Equals("Order Pool"))
                            {
                                ctxtMenuOrderPool.Items["mnuSlice"].Enabled = false;
                            }
                        }


                        // This rule overrides the slice state set above: slice is enabled only for
                        // status "Picked", outside "Order Pool", on an exchange other than ANY.
                        if (selectedPacket["OIStatus"].ToString().Equals("Picked") && !_currentView.Equals("Order Pool") && !selectedPacket["Exchange"].ToString().ToUpper().Equals("ANY"))
                        {
                            ctxtMenuOrderPool.Items["mnuSlice"].Enabled = true;
                        }
                        else
                        {
                            ctxtMenuOrderPool.Items["mnuSlice"].Enabled = false;
                        }

                        // Modify and Cancel Requested rows keep Accept visible but block reject
                        // and unpick, whatever the branches above set.
                        if (selectedPacket["OIStatus"].ToString().Equals("Modify Requested") || selectedPacket["OIStatus"].ToString().Equals("Cancel Requested"))
                        {
                            ctxtMenuOrderPool.Items["mnuAccepted"].Visible = true;
                            ctxtMenuOrderPool.Items["mnuRejected"].Enabled = false;
                            ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;

                        }

                        // The quantities are compared as text, so "100" and "100.0" count as
                        // different and unpick is disabled.
                        if (!selectedPacket["Quantity"].ToString().Equals(selectedPacket["HeldQty"].ToString()))
                        {
                            ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;

                        }
                    }

                    // Client type "E" never sees Modify, Cancel, adhoc request or suitability,
                    // regardless of the row.
                    ctxtMenuOrderPool.Items["mnuModify"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuCancel"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuOrderBook"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuAdhocRequest"].Visible = false;
                    ctxtMenuOrderPool.Items["mnuSuitabilityCheck"].Visible = false;
                    if (selectedPacket != null)
                    {
                        // For "FAD" rows, client type "E" loses the accept, reject, unpick and
                        // slice actions and keeps the underlying order view.
                        if (selectedPacket["OrderTakenBy"].ToString().Equals("FAD"))
                        {
                            ctxtMenuOrderPool.Items["mnuModify"].Visible = false;
                            ctxtMenuOrderPool.Items["mnuCancel"].Visible = false;
                            ctxtMenuOrderPool.Items["mnuAccepted"].Visible = false;
                            ctxtMenuOrderPool.Items["mnuRejected"].Enabled = false;
                            ctxtMenuOrderPool.Items["mnuUnpick"].Enabled = false;
                            ctxtMenuOrderPool.Items["mnuUnderlyingOrder"].Visible = true;
                            ctxtMenuOrderPool.Items["mnuSlice"].Visible = false;
                        }
                    }
                }

                // Pick stays hidden for both client types.
                ctxtMenuOrderPool.Items["mnuPick"].Visible = false;

                // SizeToFit depends on the view's row count, not the grid's.
                if (_FaOrderBookView.RowCount > 0)
                {
                    (((ContextMenuStrip)sender).Items["SizeToFit"]).Enabled = true;
                }
                else
                {
                    (((ContextMenuStrip)sender).Items["SizeToFit"]).Enabled = false;
                }
            }
            catch
            {
            }
        }

        #region View Events

        private void _FaOrderBookView_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // Refills the filter lists and, when the grid has exactly one row, selects it. Both
            // steps run only when the event arrives on the UI thread; an event raised on another
            // thread is not marshalled and does nothing here.
            try
            {
                if (!InvokeRequired)
                {
                    FillComboBox(_currentView);
                }

                if (!InvokeRequired && grdOrderPool.RowCount == 1)
                {
                    grdOrderPool.SelectRow(1);
                }
            }

            catch (Exception)
            {
            }
        }

        private void _FaOrderBookView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Dispatches view menu clicks by the item's descriptor ID. An empty ID or a view that
            // is not a VirtualGridDataView is ignored. Exceptions from the actions are swallowed
            // here, which is where the row helpers' errors end up.
            try
            {
                string menuId = ((EltaDorMenuItem)sender).MenuItemDescriptor.ID;
                VirtualGridDataView view = e.View as VirtualGridDataView;
                if (string.IsNullOrEmpty(menuId) || view == null)
                {
                    return;
                }

                // The filter bar toggle is handled before the row count check so it works on an
                // empty grid. It flips the static TradesFilterHidden, so later instances open in
                // the same state.
                if (menuId.Equals("mnuFilterBar"))
                {
                    if (!TradesFilterHidden)
                    {
                        pnlTop.Hide();
                        ((ToolStripMenuItem)ctxtMenuOrderPool.Items["mnuFilterBar"]).Checked = false;
                        grdOrderPool.Dock = DockStyle.Fill;
                        TradesFilterHidden = true;
                    }
                    else
                    {
                        pnlTop.Show();
                        ((ToolStripMenuItem)ctxtMenuOrderPool.Items["mnuFilterBar"]).Checked = true;
                        TradesFilterHidden = false;
                    }
                    return;
                }

                // Every other action, Cancel All included, needs at least one row in the grid.
                if (grdOrderPool.RowCount <= 0)
                {
                    CommonUtility.ShowMessage("No record exist.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DataRow rowData = null;
                ArrayList rowDataArrayList = null;
                object result = null;

                switch (menuId)
                {
                    // Both pick IDs do nothing.
                    case "mnuPick":
                    case "mnuPickSelected":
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
                    // Opens a trades window filtered to the selected instruction. FAOrderID 1234
                    // gives the filter "FAOrderID = 1234" and the title "Trades- [FAOrderID =
                    // 1234]".
                    case "mnuTradeBook":
                        result = _FaOrderBookView.GetSelectedItem();
                        if (result != null)
                        {
                            try
                            {
                                rowDataArrayList = (ArrayList)result;
                                rowData = rowDataArrayList[0] as DataRow;
                            }
                            catch
                            {
                                rowData = (DataRow)result;
                            }
                        }
                        if (rowData != null)
                        {
                            TradesForm tradesForm = new TradesForm("FAOrderID = " + rowData["FAOrderID"].ToString()) { Text = "Trades- [FAOrderID = " + rowData["FAOrderID"].ToString() + "]", MdiParent = this.MdiParent, ShowInTaskbar = false };
                            tradesForm.Show();
                        }
                        else
                        {
                            CommonUtility.ShowMessage("No scrip is selected.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    // Opens an orders book window filtered the same way, by the selected
                    // FAOrderID, under the same MDI parent.
                    case "mnuUnderlyingOrder":
                        result = _FaOrderBookView.GetSelectedItem();
                        if (result != null)
                        {
                            try
                            {
                                rowDataArrayList = (ArrayList)result;
                                rowData = rowDataArrayList[0] as DataRow;
                            }
                            catch
                            {
                                rowData = (DataRow)result;
                            }
                        }
                        if (rowData != null)
                        {
                            OrdersBookForm ordersForm = new OrdersBookForm("FAOrderID = " + rowData["FAOrderID"].ToString()) { Text = "Orders Book - [FAOrderID = " + rowData["FAOrderID"].ToString() + "]", MdiParent = this.MdiParent, ShowInTaskbar = false };
                            ordersForm.Show();
                        }
                        else
                        {
                            CommonUtility.ShowMessage("No scrip is selected.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    case "mnuAdhocRequest":
                        AdhocRequest();
                        break;
                    case "mnuOIHistory":
                        ViewOIHistory();
                        break;
                    case "mnuSuitabilityCheck":
                        SuitabilityCheck();
                        break;
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Refresh clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Starts a report re-download unless one is already registered for this client type.
            try
            {
                // The button stays disabled until refreshView re-enables it after the download, or a
                // failed request re-enables it.
                btnRefresh.Enabled = false;
                if (EltaDorApplication.DealerInfo.ClientType.Equals("E"))
                {
                    // A key in RptExtenedProp marks a download already in progress; the button is
                    // left disabled in that case.
                    if (((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("FADealerOIBook"))
                    {
                        MessageBox.Show("Report download in progress, wait for download completed.", " EltaDor");
                        return;
                    }
                }
                else if (EltaDorApplication.DealerInfo.ClientType.Equals("F"))
                {
                    if (((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("FATerminalOIBook"))
                    {
                        MessageBox.Show("Report download in progress, wait for download completed.", " EltaDor");
                        return;
                    }
                }
                // Reached for client type "F" with no pending key, for "E" with no pending key,
                // and for any other client type without a check.
                RefreshClick();
            }
            catch
            {
            }
        }

        private void RefreshClick()
        {
            // Marshals itself onto the UI thread, then marks the download, clears the cached query
            // table and starts the view's report refresh.
            try
            {
                if (this.InvokeRequired)
                {
                    BtnRefreshClick dBtnRefreshClick = new BtnRefreshClick(RefreshClick);
                    this.Invoke(dBtnRefreshClick);
                }
                else
                {
                    // Controller flags are set before the download starts so the controller treats
                    // it as a single download not started from the download report form.
                    EltaDorApplication.TradeController._isSingleDownload = true;
                    EltaDorApplication.TradeController.IsFromDownloadReportForm = false;
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("E"))
                    {
                        // The cached query table is dropped first so the view reloads fresh data
                        // instead of the cached rows.
                        EltaDorApplication.ReportDataCache.RemoveDataCacheTable("FADEALEROIBOOKQUERY");
                        ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).Add("FADealerOIBook", new object[] { false, false, "", 0, "" });
                        // Dictionary.Add above throws if the key is already present, which sends
                        // control to the catch instead of refreshing.
                        _FaOrderBookView.RefreshReport("FADealerOIBook",ReportDownloadType.AfterLogin,"");
                    }
                    else
                    {
                        EltaDorApplication.ReportDataCache.RemoveDataCacheTable("FAOIBOOKQUERY");
                        ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).Add("FATerminalOIBook", new object[] { false, false, "", 0, "" });
                        _FaOrderBookView.RefreshReport("FATerminalOIBook", ReportDownloadType.AfterLogin,"");
                    }
                    // The filter lists are refilled right after the download request, using the
                    // cleared _filterExpression, so they cover all rows.
                    FillComboBox(_currentView);

                }
            }
            catch(Exception ex)
            {
                ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).Remove(EltaDorApplication.DealerInfo.ClientType.Equals("E") ? "FADealerOIBook" : "FATerminalOIBook");
                // On failure the pending key is removed and the button re-enabled so the user can
                // retry. If the failure came from Add finding an existing key, that earlier entry
                // is removed too.
                btnRefresh.Enabled = true;
                ErrorLogger.HandleError("RefreshClick", ex, "FADealerOIBook5");
            }
        }

        /// <summary>
        /// Thread-safe entry point for a completed refresh: it marshals to the UI thread and runs
        /// refreshView.
        /// </summary>
        public void RefreshForm()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(RefreshForm));
            }
            else
            {
                refreshView();

            }
        }

        /// <summary>
        /// Reapplies whatever the filter boxes show to the new data, repaints the grid, and
        /// re-enables the Refresh button that btnRefresh_Click disabled.
        /// </summary>
        void refreshView()
        {
            FilterChange(null, _currentView);
            this.grdOrderPool.Refresh();
            btnRefresh.Enabled = true;

        }

        /// <summary>
        /// Modifying Orders
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            ModifyOrder();
        }

        /// <summary>
        /// Double click happened in grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdOrderPool_CellDoubleClick(object sender, GridCellClickEventArgs e)
        {
        }

        private void grdOrderPool_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grdOrderPool_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+F3 raises ModifyOrder only in the "Order Instruction Book" view for client
            // type "F".
            if (e.Shift && e.KeyCode == Keys.F3 && _currentView.Equals("Order Instruction Book") && EltaDorApplication.DealerInfo.ClientType.Equals("F"))
            {

                ModifyOrder();
            }
        }

        private void grdOrderPool_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter, seen as a carriage return, accepts the current row only in the "Order
            // Instruction Book" view for client type "E".
            if (e.KeyChar == '\r' && _currentView.Equals("Order Instruction Book") && EltaDorApplication.DealerInfo.ClientType.Equals("E"))
            {
                AcceptedOrder();
            }
        }

        private void grdOrderPool_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click pins the selection to the current cell's row before the context menu
            // opens. It uses the current cell, not the row under the pointer, so both can differ.
            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;
                case MouseButtons.Right:
                    ArrayList arraylist = new ArrayList();
                    arraylist.Add(grdOrderPool.CurrentCell.RowIndex);
                    _FaOrderBookView.SetSelectedItem(grdOrderPool.CurrentCell.RowIndex, arraylist);
                    break;
            }
        }

        /// <summary>
        /// Detaches the filter Leave handlers before closing the view, so focus leaving a box while
        /// the form closes cannot run FilterChange against the closed view.
        /// </summary>
        private void OIBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                cboExchangeOIB.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboBuySellIndicator.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboOrderPlaBy.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboOrderStatus.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboTradinAccount.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboClientNameOIB.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboClientCode.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                cboScrip.Leave -= new EventHandler(cboSelectedItem_SelectedIndexChanged);
                _FaOrderBookView.CloseView();
            }
            catch
            {
            }
        }

        #endregion

        #region FilterChange

        /// <summary>
        /// Named for selection changes but attached to Leave, so the filter is reapplied each time
        /// focus leaves any of the eight boxes.
        /// </summary>
        private void cboSelectedItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterChange(sender, _currentView);
        }

        #endregion

        #region Workspace
        /// <summary>
        /// Saves the name, grid colour, grid-line check, position, size and border style.
        /// LoadWorkspaceDetails reads them back under the same keys.
        /// </summary>
        Hashtable IWorkspace.SaveWorkspaceDetails()
        {
            Hashtable _hashTable = new Hashtable();
            _hashTable["Name"] = this.Text;
            _hashTable["GridBackColor"] = _FaOrderBookView.BackGroundColor;
            // The grid-line state comes from the "Grid" menu item's check mark, not from the view.
            _hashTable["ShowGrid"] = (((ToolStripMenuItem)ctxtMenuOrderPool.Items["Grid"]).Checked);
            _hashTable["Top"] = this.Top;
            _hashTable["Left"] = this.Left;
            _hashTable["Width"] = this.Size.Width;
            _hashTable["Height"] = this.Size.Height;
            // Stored under "TitleBar" as the FormBorderStyle value, which LoadWorkspaceDetails
            // casts straight back.
            _hashTable["TitleBar"] = this.FormBorderStyle;
            return _hashTable;
        }

        /// <summary>
        /// Restores a saved window. The order matters: the flag and Text are set before Show, so
        /// the Load that Show triggers uses the saved name as _currentView and skips its own
        /// customisation. Values that need the view are applied after Show, once Load has created
        /// it.
        /// </summary>
        void IWorkspace.LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            _isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;

            if (wspTable.ContainsKey("Name"))
            {
                this.Text = wspTable["Name"].ToString();
            }

            // _FaOrderBookView is created during the Load that Show raises, so the grid colour can
            // only be applied after this call.
            Show();
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _FaOrderBookView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("ShowGrid"))
            {
                // A saved bool true becomes "True" through ToString, which the case-insensitive
                // comparison accepts.
                if (wspTable["ShowGrid"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase))
                {
                    (((ToolStripMenuItem)ctxtMenuOrderPool.Items["Grid"])).Checked = true;
                }
                else
                {
                    (((ToolStripMenuItem)ctxtMenuOrderPool.Items["Grid"])).Checked = false;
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
            // Size is restored only when both Width and Height were saved.
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                this.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }
        }
        #endregion Workspace

        #region IPrintable

        /// <summary>
        /// Prints the view's data with its headings, counts and names; PrintPreview passes the same
        /// arguments.
        /// </summary>
        void IPrintable.Print()
        {
            PrintReport.Print(_FaOrderBookView.GetData(false), _FaOrderBookView.ColumnHeadings, _FaOrderBookView.ColCount, _FaOrderBookView.RowCount, _FaOrderBookView.Name, _FaOrderBookView.ProfileName, _FaOrderBookView.PortFolioName);
        }

        void IPrintable.PrintPreview()
        {
            PrintReport.PrintPreview(_FaOrderBookView.GetData(false), _FaOrderBookView.ColumnHeadings, _FaOrderBookView.ColCount, _FaOrderBookView.RowCount, _FaOrderBookView.Name, _FaOrderBookView.ProfileName, _FaOrderBookView.PortFolioName);
        }

        #endregion

        #region ICustomize Implementation

        /// <summary>
        /// Applies changed customisation settings. It reloads the colour node so
        /// View_RowColorChange uses the new colours, reapplies the form customisation, and repaints
        /// the grid. It does nothing before the view exists, and it swallows any failure.
        /// </summary>
        void ICustomize.Customize(CustomizeDO customizeDO)
        {
            try
            {
                if (_FaOrderBookView != null)
                {
                    xmlNode = getFormNode("Order Instruction Book", BaseForm.CustomizeType.enumColor);
                    formCustomize(_FaOrderBookView.Name, false);
                    grdOrderPool.RefreshGrid();
                }
            }
            catch
            {
            }
        }

        #endregion ICustomize Implementation
    }
}
