/*
 * Shows trade-modification records in a virtual grid and lets the user narrow them with a filter
 * dialog, export or preview them, and start a download of the trade-modify log. One of two
 * initialisers builds the grid view, depending on whether the window starts with a filter
 * condition, and wires the view's data-changed and menu events back into this form. Filter text
 * arrives through FilterChange or SetFilterExpression and reaches the view as a
 * "TradeModifyQuery^" string, while ViewRowCount writes a count for the condition into the status
 * bar. Window position and size are saved to, and restored from, a workspace Hashtable, and
 * LoadWorkspaceDetails sets IsLoadingFromWorkspace before showing the form so that Load skips its
 * own customisation.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using EltaDor.DAL;
using System.Data;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;
using EltaDor.Framework.Views;
using EltaDor.Framework;
using EltaDor.CustomControls;
using EltaDor.Utility.Logging;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Class to handle the Trade Modify report screen
    /// </summary>
    public partial class TradeModifyReport : BaseForm, IWorkspace, EltaDor.Framework.Interfaces.ICustomize, IPrintable
    {

        #region Variables

        /// <summary>
        /// Replaced with a new instance on every ViewRowCount call, so it only ever holds the last
        /// one used.
        /// </summary>
        OrdersBookDAL _ordersbookDal;
        /// <summary>
        /// The grid's data source and the object every filter, refresh, export and close call in
        /// this form goes through; both constructors set it before anything else can use it.
        /// </summary>
        private VirtualGridDataView _orderHistoryDetails;
        /// <summary>
        /// Set true by LoadWorkspaceDetails before Show, so TradeModifyReport_Load sees it and
        /// skips formCustomize.
        /// </summary>
        private bool _isLoadingFromWorkspace = false;
        /// <summary>
        /// Read by View_OnViewDataChanged to recount rows; only this property's setter changes it,
        /// and ViewRowCount does nothing while it is null or blank.
        /// </summary>
        private string _queryString;
        XmlNode xmlNode;
        /// <summary>
        /// Kept between calls to CreateFilterForm so the same dialog, with the user's earlier
        /// choices, is shown again.
        /// </summary>
        TradeFilterForm _ordersFilter;
        /// <summary>
        /// Once a filter dialog is cancelled this stays true, so every later CreateFilterForm call
        /// builds a new TradeFilterForm.
        /// </summary>
        private bool bIsCancel = false;
        #endregion

        #region Intializations
        public bool IsLoadingFromWorkspace
        {
            get { return _isLoadingFromWorkspace; }
            set { _isLoadingFromWorkspace = value; }
        }
        public string QueryString
        {
            get { return _queryString; }
            set { _queryString = value; }
        }
        /// <summary>
        /// Prefix for the error codes passed to ErrorLogger; each handler appends its own digit.
        /// </summary>
        string strMessageString = "Forms.View.TradeModifyReport";
        public TradeModifyReport()
        {
            InitializeComponent();
            // Unfiltered start: the view uses the "TRADEMODIFYLOG" source with a null filter.
            Intialise_orderHistoryDetails();

        }
        public TradeModifyReport(string strFilterCondition)
        {
            InitializeComponent();

            // Filtered start: the condition goes to the view together with the "TradeModifyQuery"
            // source.
            Intialise_orderHistoryDetails(strFilterCondition);
        }
        private void Intialise_orderHistoryDetails()
        {
            _orderHistoryDetails = new VirtualGridDataView(grdOrderHistory, cxtMenuOrderHistory, "RS", "Trade Modify", "TRADEMODIFYLOG", null);
            _orderHistoryDetails.CanShowRowHeader = false;
            _orderHistoryDetails.ShowGrid = false;
            _orderHistoryDetails.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard;
            _orderHistoryDetails.CanSort = true;
            _orderHistoryDetails.BackGroundColor = Color.White;
            _orderHistoryDetails.ForeGroundColor = Color.Black;
            _orderHistoryDetails.CanShowRowHeader = false;
            // ShowGrid ends up as the user's preference; the false set a few lines above is
            // overwritten here.
            _orderHistoryDetails.ShowGrid = PreferencesController.ShowGrid;
            grdOrderHistory.DataSource = _orderHistoryDetails;
            _orderHistoryDetails.Name = "Trade Modify Report";
            _orderHistoryDetails.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
            // The layout is looked up by the view's Name, so Name has to be set before this call.
            applyLayout(_orderHistoryDetails.Name);
            _orderHistoryDetails.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_orderHistoryDetails_OnUserMenuItemClicked);
        }
        private void Intialise_orderHistoryDetails(string strFilterCondition)
        {
            // Unlike the unfiltered initialiser, this one also uses blue text, handles row colour
            // changes and reads the "Orders Book" colour node into xmlNode.
            _orderHistoryDetails = new VirtualGridDataView(grdOrderHistory, cxtMenuOrderHistory, "RS", "Trade Modify", "TradeModifyQuery", strFilterCondition);
            _orderHistoryDetails.CanShowRowHeader = false;
            _orderHistoryDetails.ShowGrid = false;
            _orderHistoryDetails.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard;
            _orderHistoryDetails.CanSort = true;
            _orderHistoryDetails.BackGroundColor = System.Drawing.Color.White;
            _orderHistoryDetails.ForeGroundColor = System.Drawing.Color.Blue;
            _orderHistoryDetails.CanShowRowHeader = false;
            _orderHistoryDetails.ShowGrid = PreferencesController.ShowGrid;
            grdOrderHistory.DataSource = _orderHistoryDetails;
            _orderHistoryDetails.Name = "Trade Modify Report";
            _orderHistoryDetails.onRowColorChange += new RowColorChange(_orderHistoryDetails_onRowColorChange);
            _orderHistoryDetails.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
            applyLayout(_orderHistoryDetails.Name);
            _orderHistoryDetails.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_orderHistoryDetails_OnUserMenuItemClicked);
            // The colour settings are read from the "Orders Book" node rather than a node named
            // after this report.
            xmlNode = getFormNode("Orders Book", BaseForm.CustomizeType.enumColor);
        }
        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // Recounts rows for the stored QueryString whenever the view's data changes.
            ViewRowCount(QueryString);
        }


        /// <summary>
        /// Handle the load event of the TradeModifyReport
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TradeModifyReport_Load(object sender, EventArgs e)
        {
            try
            {
                // When the window is rebuilt from a workspace, the saved state is used and the
                // form customisation is skipped.
                if (!IsLoadingFromWorkspace)
                    formCustomize(_orderHistoryDetails.Name, false);
                _orderHistoryDetails.RefreshGrid();
                DisplayStatusMessage("", "", "", "", "");

                ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryDetails_Load", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// This is used to handle user menu item collection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _orderHistoryDetails_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                // If sender is not an EltaDorMenuItem, the cast gives null, the Name access
                // throws, and the catch below logs it.
                if ((sender as EltaDorMenuItem).Name != null)
                {
                    string stTag = (sender as EltaDorMenuItem).Name;
                    // Only these three item names do anything; any other name falls through the
                    // switch without effect.
                    switch (stTag)
                    {
                        case "mnuRefresh":
                            _orderHistoryDetails.RefreshGrid();
                            break;
                        case "mnuFilter":
                            this.CreateFilterForm();
                            break;
                        case "mnuPrint":
                            Print();
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryUserMenuItemClicked ", ex, strMessageString + "2");
            }
        }

        #endregion Intializations

        #region Context Menu Handling
        /// <summary>
        /// handles the cxtMenuOrderHistory control Opening event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxtMenuOrderHistory_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Keeps the mnuGrid check mark in step with the view's current ShowGrid value each
                // time the menu opens.
                if (_orderHistoryDetails.ShowGrid)
                {
                    ((ToolStripMenuItem)cxtMenuOrderHistory.Items["mnuGrid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)cxtMenuOrderHistory.Items["mnuGrid"]).Checked = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cxtMenuOrderHistory_Opening", ex, strMessageString + "2");
            }
        }
        #endregion Context Menu Handling

        #region Status Menu Handling
        /// <summary>
        /// handles the statusBarOrderHistory control click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderHistoryStatusBar_Click(object sender, EventArgs e)
        {

        }
        #endregion Status Menu Handling

        #region filter contextmenu


        /// <summary>
        /// Create a filter form
        /// </summary>


        public void CreateFilterForm()
        {
            if (_ordersFilter == null || bIsCancel)
            {
                _ordersFilter = new TradeFilterForm(this, this.Name);

            }
            // The caption and the hidden underlying-security box are set on every opening, whether
            // the dialog is new or reused.
            _ordersFilter.Text = "Trade History Filter";
            _ordersFilter.chkUnderLyingSecurity.Visible = false;
            // Modal: the result is read only after the dialog closes. An OK result changes nothing
            // here; only Cancel is recorded.
            _ordersFilter.ShowDialog(this);
            if (_ordersFilter.DialogResult == DialogResult.OK)
            {
            }
            else if (_ordersFilter.DialogResult == DialogResult.Cancel)
            {
                bIsCancel = true;
            }
        }

        /// <summary>
        /// To apply the filter
        /// </summary>
        /// <param name="FilterCondition"></param>

        private void FilterChange(string FilterCondition)
        {
            // The view receives the query name and the condition joined by "^".
            _orderHistoryDetails.ChangeFilter("TradeModifyQuery^" + FilterCondition);
            if (_orderHistoryDetails.RowCount > 0)
                grdOrderHistory.SelectRow(1);
            ViewRowCount(FilterCondition);
        }


        private void ViewRowCount(string FilterCondition)
        {
            _ordersbookDal = new OrdersBookDAL();
            // A null or blank condition leaves the status bar text as it was.
            if (FilterCondition != null && FilterCondition.Trim().Length != 0)
            {

                DataTable Qty = _ordersbookDal.GetOrdersQty("select count(*) from OrderDetailsQuery where " + FilterCondition + "");
                if (Qty.Rows.Count > 0)
                {
                    // The count comes from the first cell of the first row of the result.
                    statusBarRowCount.Text = Qty.Rows[0][0].ToString();
                }

            }
        }




        #endregion filter contextmenu

        private void _orderHistoryDetails_onRowColorChange(object sender, RowColorEventArgs e)
        {

        }

        public void Print()
        {
            // Exports all grid data with its column and row counts under the name "OrderHistory".
            ExcelFile _excel = new ExcelFile(_orderHistoryDetails.GetData(true), "OrderHistory", _orderHistoryDetails.ColCount, _orderHistoryDetails.RowCount);

        }

        public void ShowHeader(ArrayList view)
        {

        }


        public void PrintPreview()
        {
            // Uses GetData(false), where Print uses GetData(true), and passes the view's headings
            // and names for the preview.
            PrintReport.PrintPreview(_orderHistoryDetails.GetData(false), _orderHistoryDetails.ColumnHeadings, _orderHistoryDetails.ColCount,
                _orderHistoryDetails.RowCount, _orderHistoryDetails.FormName, _orderHistoryDetails.ProfileName, _orderHistoryDetails.PortFolioName);
        }

        #region IWorkspace Members

        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {
        }

        public void GetFonts()
        {
        }

        public void GetColors()
        {
        }

        /// <summary>
        /// Saves the four keys that LoadWorkspaceDetails reads back.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);
            wspTable.Add("Width", this.Size.Width);
            wspTable.Add("Height", this.Size.Height);
            return wspTable;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Must be set before Show, because Show raises Load and the Load handler checks this
            // flag.
            IsLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            this.Show();
            // Each key is optional; a missing Top or Left keeps the position Show gave, and the
            // size is set only when both Width and Height are present.
            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
                this.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
        }

        #endregion

        private void OrderHistoryDetailsForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Close raises FormClosing, whose handler also calls CloseView, so the view is
                    // closed from both places.
                    Close();
                    _orderHistoryDetails.CloseView();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("TradeModifyReport_KeyDown", ex, strMessageString + "6");
            }
        }

        private void OrderHistoryDetailsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                _orderHistoryDetails.CloseView();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("TradeModifyReport_KeyDown", ex, strMessageString + "6");
            }
            finally
            {
                // The finally block runs CloseView again even after the try block has already
                // called it.
                _orderHistoryDetails.CloseView();
            }
        }

        private void OrderHistoryDetailsForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Refreshes again once the form is on screen, after the refresh in Load.
                _orderHistoryDetails.RefreshGrid();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryDetailsForm_Shown", ex, strMessageString + "7");
            }
        }

        private void DisplayStatusMessage(string Symbol, string Series, string OrderType, string instrumentName, string BuySell)
        {


        }

        /// <summary>
        /// This method is used to SetFilterExpression ByExchange
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="Symbol"></param>
        /// <param name="Series"></param>
        /// <param name="OrderType"></param>
        /// <param name="instrumentName"></param>
        /// <param name="BuySell"></param>
        internal void SetFilterExpression(string queryString, string Symbol, string Series, string OrderType, string instrumentName, string BuySell)
        {
            // Turns the query into a " + " separated list of exchanges; an empty result leaves
            // queryString as it is.
            string searchstr = FindExchangeInSearchString(queryString);
            if (!string.IsNullOrEmpty(searchstr))
            {
                // Example: "BSE + NSE" becomes "'BSE','NSE'", so queryString becomes "(Exchange in
                // ('BSE','NSE'))"; any other conditions in the incoming string are not kept.
                searchstr = "'" + searchstr.Replace(" + ", "','") + "'";
                queryString = "(Exchange in (" + searchstr + "))";

            }
            _orderHistoryDetails.ChangeFilter("TradeModifyQuery^" + queryString);

            DisplayStatusMessage(Symbol, Series, OrderType, instrumentName, BuySell);
        }


        /// <summary>
        /// This method id used to find Exchange in search string
        /// </summary>
        /// <param name="searchstr"></param>
        /// <returns></returns>
        private string FindExchangeInSearchString(string searchstr)
        {
            string exc = "";
            try
            {
                if (!string.IsNullOrEmpty(searchstr))
                {
                    if (searchstr.Contains("AND Status ="))
                    {
                        // Takes the text after "AND Status =" and one more character, up to but
                        // not including the last character. For example "AND Status ='Open'" gives
                        // "Open", and " of " is then appended.
                        exc = searchstr.Substring(searchstr.IndexOf("AND Status =") + 13, searchstr.Length - searchstr.IndexOf("AND Status =") - 14) + " of ";
                    }
                    // Each pair is checked together so that both names are added, in a fixed
                    // order, when both appear.
                    if (searchstr.Contains("'BSE'") || searchstr.Contains("'FOBSE'"))
                    {
                        if (searchstr.Contains("'BSE'") && searchstr.Contains("'FOBSE'"))
                        {
                            exc += "BSE + FOBSE + ";
                        }
                        else if (searchstr.Contains("'BSE'"))
                        {
                            exc += "BSE + ";
                        }
                        else
                        {
                            exc += "FOBSE + ";
                        }
                    }
                    if (searchstr.Contains("'NSEL'"))
                        exc += "NSEL + ";
                    if (searchstr.Contains("'MCX'"))
                        exc += "MCX + ";
                    if (searchstr.Contains("'NCDEX'"))
                        exc += "NCDEX + ";
                    if (searchstr.Contains("'NSE'") || searchstr.Contains("'FONSE'"))
                    {
                        if (searchstr.Contains("'NSE'") && searchstr.Contains("'FONSE'"))
                        {
                            exc += "NSE + FONSE + ";
                        }
                        else if (searchstr.Contains("'NSE'"))
                        {
                            exc += "NSE + ";
                        }
                        else
                        {
                            exc += "FONSE + ";
                        }
                    }
                    if (searchstr.Contains("'CDNSE'"))
                        exc += "CDNSE + ";
                    if (searchstr.Contains("'MCXSX'"))
                        exc += "MCXSX + ";
                    // The full list of all exchanges counts as no exchange restriction, so
                    // everything built so far is discarded, including any status text.
                    if (searchstr.Contains("('NSE','BSE','MCX','NCDEX','ACE','CDNSE','FONSE','MCXSX','NSEL','FOBSE')"))
                        exc = "";
                    if (!string.IsNullOrEmpty(exc))
                    {
                        // Drops the trailing " + ". For example "BSE + NSE + " becomes "BSE +
                        // NSE".
                        exc = exc.Remove(exc.Length - 3, 3);
                    }
                }
                else return "";
                return exc;
            }
            catch { return ""; }
        }
        #region "RMS Tradelog report"

        private void btnRefresh_Click(object sender, EventArgs e)
        {

            // The "TradeModifyLog" entry marks a download in progress; while it is present, later
            // clicks only show this message.
            if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("TradeModifyLog"))
            {
                MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                return;
            }
            // Only a dealer whose account reference list contains "TRADEMODIFY" can start the
            // download; for anyone else the click does nothing.
            if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("TRADEMODIFY") && EltaDorApplication.TradeController._isDealer)
            {
                EltaDorApplication.TradeController._isSingleDownload = true;
                // The marker entry is added before the request, so a second click during the
                // download is turned away.
                EltaDorApplication.TradeController.RptExtenedProp.Add("TradeModifyLog", new object[] { false, false, "", 0, "" });
                EltaDorApplication.ApplicationController.GetTradeReport("TradeModifyLog", ReportDownloadType.A, "");
            }
        }
        #endregion
    }
}
