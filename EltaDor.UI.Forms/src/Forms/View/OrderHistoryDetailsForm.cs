/*
 * Shows order history in a grid backed by a VirtualGridDataView, filtered by a filter bar of
 * combos, a date range and an order-placed-by box. Load fills the combos first, partly from an
 * initial filter string, then builds the view with that string plus the active client, and only
 * then attaches its change handlers. Each later change rebuilds a condition in CreateSearchString
 * through QueryBuilder and hands it to ChangeFilter with an "OrderDetailsQuery^" prefix, while the
 * status bar shows a message and a row count. Row colours come from a colour XML node keyed by
 * side and status, and the window also saves CSV, prints and restores its bounds from a workspace.
 * The open-window counter and the filter-bar visibility flags are static, so every instance shares
 * them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    public partial class OrderHistoryDetailsForm : BaseForm, IWorkspace, ICustomize, IPrintable
    {
        /// <summary>
        /// Static, so every order history window shares one counter. FormClosing decrements it, and
        /// OHCount reads and writes this same shared value from any instance.
        /// </summary>
        public static int _ohCount = 0;

        public int OHCount
        {
            get { return _ohCount; }
            set { _ohCount = value; }
        }

        /// <summary>
        /// Set to true by LoadWorkspaceDetails before the form is shown.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        public bool IsLoadingFromWorkspace
        {
            get { return _isLoadingFromWorkspace; }
            set { _isLoadingFromWorkspace = value; }
        }

        /// <summary>
        /// Current filter condition, without the "OrderDetailsQuery^" prefix. Load passes its
        /// starting value to the view, and CreateSearchString and SetFilterExpression overwrite it
        /// later.
        /// </summary>
        private string _queryString;

        public string QueryString
        {
            get { return _queryString; }
            set { _queryString = value; }
        }

        /// <summary>
        /// Prefix for error codes. Each handler appends its own suffix, so a failure in Load is
        /// logged with this text plus "1".
        /// </summary>
        string strMessageString = "Forms.View.OrderHistoryDetailsForm.";        
        /// <summary>
        /// ProOrCli clause chosen through cboPro: "ProOrCli='PRO'", "ProOrCli='CLI'" or empty. It
        /// narrows the client-code list loaded from OrdersBookDAL, not the grid rows.
        /// </summary>
        private string _FilterOnClientCode = string.Empty;
        /// <summary>
        /// The filter text the form was opened with. FillCombos reads the exchange and scrip from
        /// it, SetFormAttributes builds the status message from it, and chkAllSec clears it.
        /// </summary>
        public string _marketWatchfilter = string.Empty;
        /// <summary>
        /// Instrument type to reselect after PopulateInstrumentType refills its combo. It is
        /// cleared after that first use.
        /// </summary>
        private string _InstrumentType = string.Empty;
        /// <summary>
        /// Both flags are static, so the filter-bar state chosen in one window decides how the next
        /// window starts in Load.
        /// </summary>
        private static bool IsRetainOrderplacebyPanal = false;
        private static bool OrderHistoryFilterHidden = true;
        /// <summary>
        /// Null until Intialise_orderHistoryDetails runs in Load, so any handler that uses it must
        /// not fire before then.
        /// </summary>
        private VirtualGridDataView _orderHistoryDetails;  
        /// <summary>
        /// Colour configuration for "Order History". When it is null, every row is drawn with black
        /// text on white.
        /// </summary>
        private XmlNode xmlNode;
        
        /// <summary>
        /// The grid view is not built here. That waits for Load, so the combos can be filled first.
        /// </summary>
        public OrderHistoryDetailsForm()
        {
            InitializeComponent();
            this.applyLayout("Order History");
            this.applyFont("Order History");
            _queryString = "";
            _marketWatchfilter = _queryString;
        }

        /// <summary>
        /// The given condition becomes both the first grid filter and _marketWatchfilter, from
        /// which FillCombos preselects the exchange and scrip.
        /// </summary>
        public OrderHistoryDetailsForm(string strFilterCondition)
        {
            InitializeComponent();
            this.applyLayout("Order History");
            this.applyFont("Order History");
            _queryString = strFilterCondition;
            _marketWatchfilter = _queryString;
         }

        /// <summary>
        /// Builds the grid view for the given condition, narrowed to the active client when one is
        /// set. Example: condition "Exchange='NSE'" with active client X'Y gives "Exchange='NSE'
        /// and ClientCode = 'X''Y'", and an empty condition gives just the ClientCode clause.
        /// </summary>
        private void Intialise_orderHistoryDetails(string strFilterCondition)
        {
            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
            {
                // Quotes are doubled so that a client code containing ' stays inside the
                // single-quoted literal.
                string activeClient = EltaDorApplication.DealerInfo.ActiveClient.Replace("'", "''");
                if (string.IsNullOrEmpty(strFilterCondition))
                {
                    strFilterCondition = " ClientCode = '" + activeClient + "'";
                }
                else
                {
                    strFilterCondition = strFilterCondition + " and ClientCode = '" + activeClient + "'";
                }
            }
            // The argument names OrderDetailsQuery, the same source used as the prefix in every
            // ChangeFilter call and in the count query of ViewRowCount.
            _orderHistoryDetails = new VirtualGridDataView(grdOrderHistory, cxtMenuOrderHistory, "RS", "Order History", "OrderHistory^OrderDetailsQuery^BrokerTranID|Ascending", strFilterCondition);
            _orderHistoryDetails.CanShowRowHeader = false;
            _orderHistoryDetails.ShowGrid = false;
            _orderHistoryDetails.DefaultGridBorderStyle = GridBorderStyle.DashDot;
            _orderHistoryDetails.CanSort = true;
            _orderHistoryDetails.BackGroundColor = Color.White;
            _orderHistoryDetails.ForeGroundColor = Color.Blue;
            _orderHistoryDetails.CanShowRowHeader = false;           
            
            // The ShowGrid=false set above is overridden here by the preference that matches the
            // configured trading source. Source "7" selects the FT-lite preference.
            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
            {
                _orderHistoryDetails.ShowGrid = PreferencesController.FTLiteShowGrid;
            }
            else
            {
                 _orderHistoryDetails.ShowGrid = PreferencesController.ShowGrid;
            }
             
            grdOrderHistory.DataSource = _orderHistoryDetails;
            _orderHistoryDetails.Name = "Order History";
            // applyViewColor receives the name assigned on the line before, so the name must be
            // set first.
            applyViewColor(_orderHistoryDetails.Name);
            // The colour node is loaded here for the row colour handler. Customize reloads it
            // after changes.
            xmlNode = getFormNode("Order History", CustomizeType.enumColor);
        }

        /// <summary>
        /// Raised when the view's data changes. The status bar then shows the grid's current row
        /// count.
        /// </summary>
        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {           
            this.statusBarRowCount.Text = grdOrderHistory.RowCount.ToString();
        }
       
        /// <summary>
        /// Order matters here. FillCombos runs before the view exists and before this method
        /// attaches the combo and picker handlers, so filling and preselecting values does not run
        /// FilterChange against a null view.
        /// </summary>
        private void OrderHistoryDetails_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.FillCombos();
                // The first grid filter is the constructor's condition, not one built from the
                // combos.
                this.Intialise_orderHistoryDetails(_queryString);

                _orderHistoryDetails.RefreshGrid();                
                // With every argument empty, the message reads "All Orders for All Securities for
                // OrderType for All ".
                DisplayStatusMessage("", "", "", "", "");
                // When the static flag says the bar was last shown, ControlFilterPanelVisiblity
                // still shows it only if IsRetainOrderplacebyPanal is also set.
                if (OrderHistoryFilterHidden)
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuFilterBar"]).Checked = false;
                    OrdersBookFilterpanel.Hide();
                }
                else
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuFilterBar"]).Checked = true;
                    ControlFilterPanelVisiblity();
                }                  
                
                ContextMenuStrip = cxtMenuOrderHistory;

                this.cxtMenuOrderHistory.Items["mnuStatusBar"].Click += new System.EventHandler(this.OrderHistoryStatusBar_Click);
                this.cxtMenuOrderHistory.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenuOrderHistory_Opening);

                    // The Reason menu item is always disabled in this window.
                    cxtMenuOrderHistory.Items["mnuReason"].Enabled = false;                   
                
                _orderHistoryDetails.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_orderHistoryDetails_OnUserMenuItemClicked);

                // Check marks for the status bar and title bar start out matching the current form
                // state.
                if (statusBarOrderHistory.Visible)
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuStatusBar"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuStatusBar"]).Checked = false;
                }               

                if (this.FormBorderStyle == FormBorderStyle.None)
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuTitleBar"]).Checked = false;
                }
                else
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuTitleBar"]).Checked = true;
                }

                // The row colour and data-changed handlers are attached only after the initial
                // refresh.
                this._orderHistoryDetails.onRowColorChange +=new EltaDor.Framework.Views.RowColorChange(_orderHistoryDetails_onRowColorChange);
                this._orderHistoryDetails.OnViewDataChanged += new ViewDataChanged(this.View_OnViewDataChanged);
                // Row 1 is the first data row of the grid. The move is skipped when the grid is
                // empty.
                if (grdOrderHistory.RowCount > 0)
                {
                    this.grdOrderHistory.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
                }                

                // Handlers are attached only now, after the combos are filled and the view exists.
                // Exchange, instrument type, side, PRO/CLI, order type, status and symbol all
                // share Combo_SelectedIndexChanged.
                this.chkAllSec.CheckedChanged += new System.EventHandler(this.chkAllSec_CheckedChanged);
                this.cboExchng.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
                this.cboInstrumentType.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
                this.cboPro.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
                this.cboBoth.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
                this.cboOrderType.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
                this.cboOrderStatus.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
                this.TodateTimePicker.ValueChanged += new System.EventHandler(this.TimePicker_ValueChanged);
                this.FromdateTimePicker.ValueChanged += new System.EventHandler(this.TimePicker_ValueChanged);
                // Wired to Leave rather than TextChanged, so the grid refilters once when focus
                // leaves the box, not on every keystroke.
                txtOrderPlacedBy.Leave+=new System.EventHandler(this.txtOrderPlacedBy_TextChanged);
                cboClientCode.SelectedIndexChanged += new System.EventHandler(this.cboClientCode_SelectedIndexChanged);
                this.cboSymbol.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryDetails_Load", ex, this.strMessageString + "1");
             }
        }

        /// <summary>
        /// An entry not in the list falls back to "(ALL)". CreateSearchString reads that as no
        /// client filter, or as the active client when one is set.
        /// </summary>
        private void cboClientCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!cboClientCode.Items.Contains(cboClientCode.Text.Trim()))
            {
                cboClientCode.Text = "(ALL)";
            }
            _queryString = CreateSearchString(cboOrderStatus.Text);
            // With the partial-trade preference, a Traded filter also takes orders with any
            // executed quantity. The Replace matches only if the built condition contains exactly
            // "Status='Traded'". FilterChange does not apply this widening.
            if (cboOrderStatus.Text.ToUpper().Equals("TRADED") && PreferencesController.IsPartialTrade)
            {
                _queryString = _queryString.Replace("Status='Traded'", "Status ='Traded' OR (TotalExecutedQuantity <> '0')");
            }
            _orderHistoryDetails.ChangeFilter("OrderDetailsQuery^" + _queryString);
        }

        /// <summary>
        /// Always hides the panel first. It shows the panel again and focuses the grid only when
        /// the static IsRetainOrderplacebyPanal is set.
        /// </summary>
        private void ControlFilterPanelVisiblity()
        {
            OrdersBookFilterpanel.Visible = false;
            if (IsRetainOrderplacebyPanal)
            {
                OrdersBookFilterpanel.Visible = true;
                grdOrderHistory.Select();
            }
        }

        /// <summary>
        /// Reads the 'View' attribute of the colour node. If its "default" is "Y" the Default child
        /// is used, otherwise the UserDefined child. The comma-separated value is converted by
        /// getFormatedColor, and a missing attribute gives white.
        /// </summary>
        private void ApplyBackgroundColorOnView()
        {
            xmlNode = getFormNode(_orderHistoryDetails.Name, CustomizeType.enumColor);
            XmlNode viewColorRecord = xmlNode.SelectSingleNode("Attribute[@name = 'View']");

           char[] delimiterChars = {',' };

           if (viewColorRecord == null)
            {
                _orderHistoryDetails.BackGroundColor = Color.White;
                return;
            }
            String defaultVal = viewColorRecord.Attributes.GetNamedItem("default").InnerText;
            if (defaultVal == "Y")
            {
                defaultVal = "Default";
            }
            else
            {
                defaultVal = "UserDefined";
            }
            string strBackGroundColor = viewColorRecord.SelectSingleNode("BackgroundColor/" + defaultVal).InnerText;
            string[] splits = strBackGroundColor.Split(delimiterChars);
            this._orderHistoryDetails.BackGroundColor =this.getFormatedColor(splits);
        }

        /// <summary>
        /// Dispatches the view's own context-menu items by name. Unknown names do nothing, and any
        /// exception is logged with suffix "2".
        /// </summary>
        private void _orderHistoryDetails_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                if (((EltaDorMenuItem)sender).Name != null)
                {
                      String Name = ((EltaDorMenuItem)sender).Name;

                    switch (Name)
                    {
                        case "mnuRefresh":
                            _orderHistoryDetails.RefreshGrid();
                            break;

                        case "mnuFilter":
                            CreateFilterForm();
                            break;

                        case "mnuPrint":
                            this.Print();
                            break;
                        case "mnuSave":
                                // Builds the CSV in memory: a header line of selected column
                                // names, then one line per row. Each value is followed by a comma,
                                // so every line ends in one.
                                StringBuilder orderHistoryBuilder = new StringBuilder();
                                string strCSVData = string.Empty;
                                // With no view or no rows the builder stays empty, and no save
                                // dialog appears.
                                if (this._orderHistoryDetails != null && this._orderHistoryDetails.RowCount > 0)
                                {
                                    int noOfRows = this._orderHistoryDetails.RowCount;

                                    for (int i = 0; i < this._orderHistoryDetails.SelectedColumns.Count; i++)
                                    {
                                        orderHistoryBuilder.Append(this._orderHistoryDetails.SelectedColumns[i] + ",");
                                    }

                                    orderHistoryBuilder.AppendLine();
                                    // Rows 1 through RowCount of this array are written, in the
                                    // selected-column order used for the header.
                                    string[][] wsData = this._orderHistoryDetails.GetFullData(false);
                                    for (int row = 1; row <= noOfRows; row++)
                                    {
                                        for (int col = 0; col < this._orderHistoryDetails.SelectedColumns.Count; col++)
                                        {
                                            strCSVData = wsData[row][col];
                                            
                                            // Values are not quoted, so commas become spaces to
                                            // keep the columns aligned. For example, "1,250" is
                                            // saved as "1 250".
                                            if (strCSVData.Contains(","))
                                                strCSVData = strCSVData.Replace( ",", " ");

                                            orderHistoryBuilder.Append(strCSVData + ",");
                                             
                                        }
                                        orderHistoryBuilder.AppendLine();
                                    }
                                }

                                if (orderHistoryBuilder.Length > 0)
                                {
                                    // The dialog starts in the configured save-orders directory
                                    // and restores the working directory afterwards.
                                    string initialDir = ConfigurationService.getSaveOrders();


                                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                                    saveFileDialog.Filter = "OrderHistory Report(*.csv)|*.csv";
                                    saveFileDialog.InitialDirectory = initialDir;
                                    saveFileDialog.RestoreDirectory = true;

                                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        string selectedDir = saveFileDialog.FileName;

                                        if (selectedDir != "")
                                        {
                                            // StreamWriter overwrites any existing file at the
                                            // chosen path.
                                            using (StreamWriter stWrFilter = new StreamWriter(selectedDir))
                                            {

                                                stWrFilter.Write(orderHistoryBuilder);
                                                stWrFilter.Close();
                                            }
                                        }

                                    }

                                    // Disposed whether the user saved or cancelled.
                                    saveFileDialog.Dispose();
                                }
                                break;
                        case "mnuFilterBar":
                          
                            // The retain flag takes the new visibility before the toggle, so both
                            // statics end up matching it. Showing the bar sets the retain flag and
                            // clears OrderHistoryFilterHidden, and hiding it does the reverse.
                            IsRetainOrderplacebyPanal = !OrdersBookFilterpanel.Visible;
                            OrdersBookFilterpanel.Visible = !OrdersBookFilterpanel.Visible;
                           
                            if (OrdersBookFilterpanel.Visible)
                            {
                                        OrderHistoryFilterHidden = false;
                            }
                              else
                              {
                                        OrderHistoryFilterHidden = true;
                              }                            
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryUserMenuItemClicked ", ex, strMessageString + "2");
            }
        }

        /// <summary>
        /// Each time the menu opens, the Grid and Filter Bar check marks are synced with the actual
        /// state, which other code can change in between.
        /// </summary>
        private void cxtMenuOrderHistory_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (_orderHistoryDetails.ShowGrid)
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuGrid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuGrid"]).Checked = false;
                }
                if (this.OrdersBookFilterpanel.Visible)
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuFilterBar"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuFilterBar"]).Checked = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cxtMenuOrderHistory_Opening", ex, strMessageString + "2");
            }
        }

        /// <summary>
        /// Toggles the status bar and keeps its menu check mark in step. Load sets the initial mark
        /// from the bar's visibility.
        /// </summary>
        private void OrderHistoryStatusBar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (statusBarOrderHistory.Visible)
                {
                    statusBarOrderHistory.Visible = false;
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuStatusBar"]).Checked = false;
                }
                else
                {
                    statusBarOrderHistory.Visible = true;
                    ((ToolStripMenuItem)this.cxtMenuOrderHistory.Items["mnuStatusBar"]).Checked = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryStatusBar_Click", ex, strMessageString + "3");
            }
        }

        #region Orders Filter

        /// <summary>
        /// The dialog is kept between calls, so a filter confirmed with OK reopens with its earlier
        /// settings. bIsCancel records whether the last dialog was cancelled.
        /// </summary>
        TradeFilterForm _ordersFilter;
        private bool bIsCancel;

        public void CreateFilterForm()
        {
            // A cancelled dialog is replaced by a fresh one, discarding its unconfirmed edits. A
            // DialogResult other than OK or Cancel leaves bIsCancel unchanged.
            if (_ordersFilter == null ||bIsCancel)
            {
                _ordersFilter = new TradeFilterForm(this, this.Name);
            }
            _ordersFilter.Text = "Order History Filter";
            _ordersFilter.chkUnderLyingSecurity.Visible = false;
            _ordersFilter.ShowDialog(this);
            if (_ordersFilter.DialogResult == DialogResult.OK)
            {
                _queryString = this.QueryString;
                bIsCancel = false;
            }
            else if (_ordersFilter.DialogResult == DialogResult.Cancel)
            {

                bIsCancel = true;
            }
        }

        #endregion

        #region FilterChange

        /// <summary>
        /// Builds the grid condition from the filter-bar controls. Keys go into a Hashtable for
        /// QueryBuilder.BuildQuery, and placeholders in its result are then replaced. It also
        /// writes cboOrderStatus, _queryString and the status bar message, so calling it has
        /// effects beyond the returned string.
        /// </summary>
        private string CreateSearchString(string status)
        {
            string dummyValue = "";

            string SearchString=string.Empty;

            string _InstrumentTypeFirst = string.Empty;
            string _InstrumentTypeSecond = string.Empty;
            
            System.Collections.Hashtable FilterHashTable = new System.Collections.Hashtable();           
            
            // The status argument is written back to its combo, so callers passing
            // cboOrderStatus.Text leave it unchanged.
            cboOrderStatus.Text = status;

            // Each combo's no-filter entry is matched with its own spelling: "(All)" for exchange,
            // instrument and order type, "(ALL)" for client code and "All" for status. A match
            // adds no key, except the exchange, which then adds "ALL".
            if (cboExchng.SelectedItem.Equals("(All)"))
            {
                FilterHashTable.Add("NSEBSE", "ALL");
            }
            else
            {
                FilterHashTable.Add("NSEBSE", cboExchng.Text);
            }



            if (!cboInstrumentType.Text.Equals("(All)"))
            {
                FilterHashTable.Add("InstrumentType", cboInstrumentType.Text);
            }

            if (!cboOrderType.Text.Equals("(All)"))
            {
                FilterHashTable.Add("OrderType", cboOrderType.Text);
            }

            if (!cboClientCode.Text.Equals("(ALL)"))
            {
                FilterHashTable.Add("ClientCode", cboClientCode.Text);
            }

            if (!cboSymbol.Text.Equals("ALL"))
            {
                FilterHashTable.Add("Scrip", cboSymbol.Text);
            }

            // cboBoth "B" becomes Buy and "S" becomes Sell; anything else becomes Both. The BS key
            // is always added.
            string BuySell;
            if (cboBoth.Text.Equals("B"))
            {
                BuySell = "Buy";
            }
            else if (cboBoth.Text.Equals("S"))
            {
                BuySell = "Sell";
            }
            else
            {
                BuySell = "Both";
            }
            FilterHashTable.Add("BS", BuySell);

            // Always added, so "(All)", "PRO", "CLI" or "SELF" reaches BuildQuery exactly as
            // displayed.
            FilterHashTable.Add("PCWithOutClient", cboPro.Text);

            if (!status.Equals("All"))
            {
                FilterHashTable.Add("OrderStatus", status);
            }

            // Only the from picker's text goes in under Time. The $FromTimePeriod$ and
            // $ToTimePeriod$ placeholders below receive both pickers' text, quoted.
            FilterHashTable.Add("Time", FromdateTimePicker.Text);

            // With the self-order preference, the dealer's own client code becomes the initiator
            // and txtOrderPlacedBy is ignored.
            if (EltaDor.Framework.Controllers.PreferencesController.PreferredSelfOrderTrade)
            {
                FilterHashTable.Add("OrderInitiator", EltaDorApplication.DealerInfo.ClientCode.ToString());
            }
            else
            {
                if (!string.IsNullOrEmpty(txtOrderPlacedBy.Text))
                {
                    FilterHashTable.Add("OrderInitiator", txtOrderPlacedBy.Text);
                }
            }

            // Reached only when no client was chosen, so it never meets the ClientCode key added
            // above. Hashtable.Add throws on a duplicate key.
            if (!string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient) && cboClientCode.Text == "(ALL)")
            {
                FilterHashTable.Add("ClientCode", EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient);
            }

            string returnString = QueryBuilder.BuildQuery(dummyValue, FilterHashTable, false, false, false);

            returnString = returnString.Replace("$FromTimePeriod$", "'" + FromdateTimePicker.Text + "'");
            returnString = returnString.Replace("$ToTimePeriod$","'" + TodateTimePicker.Text + "'");

            // Removes this exact time clause text if BuildQuery produced it, so it does not
            // restrict the rows. Any other spacing would not match.
            returnString = returnString.Replace("AND (FilterTime >= '01:30:00'  AND FilterTime <= '23:59:59')", "");
          
            // A combined type such as "F+O" puts "F" into $InstrumentTypeFirst$ and "O" into
            // $InstrumentTypeSecond$. A single type replaces both placeholders with empty text.
            if (cboInstrumentType.Text.Contains("+"))
            {
                char[] charSeps = { '+' };
                string instrumentTypes = cboInstrumentType.Text.Trim();
                string[] sArrayInst = instrumentTypes.Split(charSeps, StringSplitOptions.RemoveEmptyEntries);
                _InstrumentTypeFirst = sArrayInst[0];
                _InstrumentTypeSecond = sArrayInst[1];
            }
            returnString = returnString.Replace("$InstrumentTypeFirst$",_InstrumentTypeFirst);
            returnString = returnString.Replace("$InstrumentTypeSecond$", _InstrumentTypeSecond);
            
            SearchString = returnString;
            // Kept as the current query so later handlers and the filter dialog see the same
            // condition that was returned.
            _queryString = SearchString;

            // SetFormAttributes first resets the status message, then the exchange summary is
            // appended. A condition ending in "AND Status ='Traded'" and containing 'NSE' adds "
            // of Traded of NSE".
            this.SetFormAttributes(cboOrderStatus.Text);
            string exchString = FindExchangeInSearchString(SearchString);
            if (exchString.Length > 0)
            {
                statusBarMessage.Text += " of " + exchString;
            }

            return SearchString;
        }

        /// <summary>
        /// Builds the status message from _marketWatchfilter split on '='. When the filter is empty
        /// the passed status is used. With two parts the text after the '=' is the order type; with
        /// three or more, the text after the second '=' is the subject. Example: "Status=(Traded)"
        /// gives "All Orders For All the Securities of Order Type Traded" once parentheses are
        /// stripped.
        /// </summary>
        private void SetFormAttributes(string status)
        {
                if (string.IsNullOrEmpty(_marketWatchfilter))
                {
                    statusBarMessage.Text = "All Orders For All the Securities of Order Type " + status;
                }
                else
                {
                    string[] strOrderArray = _marketWatchfilter.Split(new char[] { '=' });
                    if (strOrderArray.Length <= 2)
                    {
                        statusBarMessage.Text = "All Orders For All the Securities of Order Type " + strOrderArray[1];
                    }
                    else
                    {
                        statusBarMessage.Text = "All Orders For " + strOrderArray[2].ToString() + " of Order Type " + status;
                    }
                }
                statusBarMessage.Text = statusBarMessage.Text.Replace("(", "");
                statusBarMessage.Text = statusBarMessage.Text.Replace(")", "");
        }
        
        /// <summary>
        /// Summarises a condition for the status bar: the status value first, then each exchange
        /// literal found, joined with " + ". It returns empty for null or empty input, or when any
        /// step throws.
        /// </summary>
        private string FindExchangeInSearchString(string searchstr)
        {
            string returnString = "";
            try
            {
                if (!string.IsNullOrEmpty(searchstr))
                {
                    if (searchstr.Contains("AND Status ="))
                    {
                        // Skips the 13 characters "AND Status ='" and drops the final character of
                        // the string. For example, a condition ending "AND Status ='Traded'" gives
                        // "Traded of ". The result is sensible only when the status clause ends
                        // the string.
                        returnString = searchstr.Substring((searchstr.IndexOf("AND Status =") + 13), (searchstr.Length - searchstr.IndexOf("AND Status =") - 14)) + " of ";
                    }
                    if (searchstr.Contains("'BSE'") || searchstr.Contains("'FOBSE'"))
                    {
                        // BSE together with FOBSE, or BSE alone, both read "BSE"; FOBSE is shown
                        // only without BSE. NSE and FONSE below follow the same rule.
                        if (searchstr.Contains("'BSE'") && searchstr.Contains("'FOBSE'"))
                        {
                            returnString += "BSE + ";
                        }
                        else if (searchstr.Contains("'BSE'"))
                        {
                            returnString += "BSE + ";
                        }
                        else
                        {
                            returnString += "FOBSE + ";
                        }
                    }
                    if (searchstr.Contains("'MCX'"))
                    {
                        returnString += "MCX + ";
                    }
                    if (searchstr.Contains("'NCDEX'"))
                    {
                        returnString += "NCDEX + ";
                    }
                    if (searchstr.Contains("'NSE'") || searchstr.Contains("'FONSE'"))
                    {
                        if (searchstr.Contains("'NSE'") && searchstr.Contains("'FONSE'"))
                        {
                            returnString += "NSE + ";
                        }
                        else if (searchstr.Contains("'NSE'"))
                        {
                            returnString += "NSE + ";
                        }
                        else
                        {
                            returnString += "FONSE + ";
                        }
                    }
                    if (searchstr.Contains("'CDNSE'"))
                    {
                        returnString += "CDNSE + ";
                    }
                    if (searchstr.Contains("'CDBSE'"))
                    {
                        returnString += "CDBSE + ";
                    }
                    if (searchstr.Contains("'MCXSX'"))
                    {
                        returnString += "MCXSX + ";
                    }
                    if (searchstr.Contains("'MCXSXEQ'"))
                    {
                        returnString += "MCXSXEQ + ";
                    }
                    // When the F% pattern is also present, MCXSXFO is added after MCXSXEQ.
                    if (searchstr.Contains("'MCXSXEQ'") && searchstr.Contains("' 'F%'"))
                    {
                        returnString += "MCXSXFO + ";
                    }
                    // A clause listing this full set of exchanges means no exchange restriction,
                    // so the whole summary, status included, is cleared.
                    if (searchstr.Contains("('NSE','BSE','MCX','NCDEX','CDNSE','CDBSE','FONSE','MCXSX','FOBSE')"))
                    {
                        returnString = "";
                    }

                    if (!string.IsNullOrEmpty(returnString))
                    {
                        // Drops the last three characters, normally the trailing " + ". For
                        // example, "Traded of NSE + " becomes "Traded of NSE".
                        returnString = returnString.Remove(returnString.Length - 3, 3);
                    }
                    
                }
                else
                {
                    return "";
                }
                return returnString;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Maps cboPro to a ProOrCli clause and reloads the client-code list with it.
        /// Combo_SelectedIndexChanged applies the same mapping for cboPro.
        /// </summary>
        private void cboPro_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPro.Text.Equals("PRO"))
            {
                _FilterOnClientCode = "ProOrCli='PRO'";
            }
            else if (cboPro.Text.Equals("CLI")) //CLI
            {
                _FilterOnClientCode = "ProOrCli='CLI'";
            }
            else
            {
                _FilterOnClientCode = string.Empty;
            }

            using (EltaDor.DAL.OrdersBookDAL _ordersbookDal = new EltaDor.DAL.OrdersBookDAL())
            {
                // A null list leaves the current client codes in the combo.
                System.Collections.ArrayList arrayListClientCodes = _ordersbookDal.GetClientfromOrdersBookQuery(_FilterOnClientCode);
                if (arrayListClientCodes != null)
                {
                    cboClientCode.DataSource = arrayListClientCodes;
                }
            }
        }
        #endregion

        #region Query Filter
        
        /// <summary>
        /// The argument is not used as given; the condition is always rebuilt from the filter bar.
        /// After ChangeFilter, the symbol combo follows the filter dialog's Scrip, or "(ALL)" when
        /// there is none. The first row is selected and the row count refreshed.
        /// </summary>
        private void FilterChange(string FilterCondition)
        {
             try
             {
                FilterCondition = this.CreateSearchString(cboOrderStatus.Text);
                _orderHistoryDetails.ChangeFilter("OrderDetailsQuery^" + FilterCondition);
                if (_ordersFilter != null && !string.IsNullOrEmpty(_ordersFilter.Scrip))
                {
                    cboSymbol.Text = _ordersFilter.Scrip;
                }
                else
                {
                    cboSymbol.Text = "(ALL)";
                }
                
               // Row 1 is the first data row. Selection is skipped when the filter matches
               // nothing.
               if (_orderHistoryDetails.RowCount > 0)
                {
                   grdOrderHistory.SelectRow(1);
                }
                statusBarRowCount.Text = grdOrderHistory.RowCount.ToString();
             }
            catch (Exception ex)
             {
                ErrorLogger.HandleError("FilterChange", ex, strMessageString + "8");
             }
        }

        /// <summary>
        /// Counts matching rows in OrderDetailsQuery with a direct count query and shows that
        /// count. A null or blank condition leaves the status bar unchanged.
        /// </summary>
        private void ViewRowCount(string FilterCondition)
        {
            using (OrdersBookDAL _ordersbookDal = new OrdersBookDAL())
            if (FilterCondition != null && FilterCondition.Trim().Length != 0)
                {
                DataTable result = _ordersbookDal.GetOrdersQty("select count(*) from OrderDetailsQuery where " + FilterCondition);
                  
                    if (result.Rows.Count > 0)
                    {
                        statusBarRowCount.Text = result.Rows[0][0].ToString();
                    }               
                }
        }
        #endregion 

        /// <summary>
        /// Clearing _marketWatchfilter makes the next status message generic before the filter is
        /// rebuilt.
        /// </summary>
        private void chkAllSec_CheckedChanged(object sender, System.EventArgs e)
        {
             try
             {
                _marketWatchfilter = ""; 
                FilterChange("");
             }
            catch (Exception ex)
             {
                ErrorLogger.HandleError("chkAllSec_CheckedChanged", ex, "2");
             }
        }

        /// <summary>
        /// Exchange changes only refill the instrument-type list, and cboPro changes only reload
        /// the client codes. Every other combo rebuilds the grid filter through FilterChange. Inner
        /// errors log with the strMessageString prefix, outer ones with a bare "9".
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
             try
             {
                 if (sender == cboExchng)
                 {
                     PopulateInstrumentType(true);
                 }
                else if (sender.Equals(cboPro))
                {
                    #region Filter on PRO or Client
                    try
                    {
                        if (cboPro.Text.Equals("PRO"))
                        {
                            _FilterOnClientCode = "ProOrCli='PRO'";
                        }
                        else if (cboPro.Text.Equals("CLI")) //CLI
                        {
                            _FilterOnClientCode = "ProOrCli='CLI'";
                        }
                        else
                        {
                            _FilterOnClientCode = string.Empty;
                        }

                        using (EltaDor.DAL.OrdersBookDAL _ordersbookDal = new EltaDor.DAL.OrdersBookDAL())
                        {
                            System.Collections.ArrayList arrayListClientCodes = _ordersbookDal.GetClientfromOrdersBookQuery(_FilterOnClientCode);
                            if (arrayListClientCodes != null)
                            {
                                cboClientCode.DataSource = arrayListClientCodes;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.HandleError("Combo_SelectedIndexChanged", ex, strMessageString + "9");
                    }
                    #endregion

                }
                else
                {
                    FilterChange("");
                }
             }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("Combo_SelectedIndexChanged", ex, "9");
            }
        }

        /// <summary>
        /// Either date picker changing rebuilds the whole condition, since both dates feed
        /// CreateSearchString.
        /// </summary>
        private void TimePicker_ValueChanged(object sender, System.EventArgs e)
        {
             try
             {   
                 FilterChange("");
             }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("TimePicker_ValueChanged", ex, "3");
            }
        }

        private void txtOrderPlacedBy_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                    FilterChange("");
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtOrderPlacedBy_TextChanged", ex, "3");
            }
        }

        /// <summary>
        /// Called for each row to choose its colours, and it also refreshes the row count. A null
        /// row leaves the colours as they are.
        /// </summary>
        private void _orderHistoryDetails_onRowColorChange(object sender, RowColorEventArgs e)
        {
            try
            {
                DataRow row = e.Row;

                #region Status Bar Count Update
                this.statusBarRowCount.Text = this._orderHistoryDetails.RowCount.ToString();

                #endregion

                if (row != null)
                {
                    if (xmlNode == null)
                    {
                        e.RowBackColor = Color.White;
                        e.RowForeColor = Color.Black;
                        return;
                    }

                    // The attribute name is the side plus the status through CamelCaps. BS "B"
                    // gives "Buy ", and any other BS value counts as "Sell". buyorsell is never
                    // empty, so the side is always part of the name.
                    string Status = row["Status"].ToString();
                    string buyorsell = row["BS"].ToString().Equals("B")? "Buy": "Sell";
                    string BuySell = string.Empty;

                    char[] delimiterChars = { ',' };

                    if (!buyorsell.Equals(string.Empty))
                    {
                        BuySell = buyorsell;
                    }

                    if (!Status.Equals(string.Empty))
                    {
                        BuySell = BuySell + " " + CommonServiceUtility.CamelCaps(Status);
                    }
                   
                    XmlNode customeColorRecord = xmlNode.SelectSingleNode("Attribute[@name = '" + BuySell + "']");

                    // Without an attribute for this side and status, the row is drawn black on
                    // white.
                    if (customeColorRecord == null)
                    {
                        e.RowBackColor = Color.White;
                        e.RowForeColor = Color.Black;
                        return;
                    }

                    if (customeColorRecord == null)
                    {
                        customeColorRecord = xmlNode.SelectSingleNode("Attribute[@name = 'View']");
                    }

                    // A "default" of "Y" selects the Default background and foreground, anything
                    // else the UserDefined ones. Each value is comma-separated and converted by
                    // getFormatedColor.
                    String defaultVal = customeColorRecord.Attributes.GetNamedItem("default").InnerText;
                    if (defaultVal == "Y")
                    {
                        defaultVal = "Default";
                    }
                    else
                    {
                        defaultVal = "UserDefined";
                    }

                    string buyBg = customeColorRecord.SelectSingleNode("BackgroundColor/" + defaultVal).InnerText;
                    string buyFg = customeColorRecord.SelectSingleNode("ForegroundColor/" + defaultVal).InnerText;

                    string[] splits = buyBg.Split(delimiterChars);
                    e.RowBackColor = this.getFormatedColor(splits);

                    splits = buyFg.Split(delimiterChars);
                    e.RowForeColor = this.getFormatedColor(splits);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrdersBookCustomize_Click", ex, strMessageString + "22");
            }
        }

        /// <summary>
        /// Print hands the view's data, column count and row count to ExcelFile rather than a
        /// printer. The context menu's Print item runs this.
        /// </summary>
        public void Print()
        {
            ExcelFile excelFile = new ExcelFile(this._orderHistoryDetails.GetData(true), "OrderHistory", this._orderHistoryDetails.ColCount, this._orderHistoryDetails.RowCount);
        }
        public void ShowHeader(ArrayList view)
        {
        }

        /// <summary>
        /// Passes the view's data, headings, counts and names to PrintReport.PrintPreview.
        /// </summary>
        public void PrintPreview()
        {
            EltaDor.UI.Utility.PrintReport.PrintPreview(
                 this._orderHistoryDetails.GetData(false),
                 this._orderHistoryDetails.ColumnHeadings,
                 this._orderHistoryDetails.ColCount,
                 this._orderHistoryDetails.RowCount,
                 this._orderHistoryDetails.FormName,
                 this._orderHistoryDetails.ProfileName,
                 this._orderHistoryDetails.PortFolioName);

        }

        #region Customize

        /// <summary>
        /// Reloads the colour node so onRowColorChange sees the new settings, then refreshes so
        /// every row is recoloured.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            xmlNode = getFormNode("Order History", CustomizeType.enumColor);
            this.formCustomize(this._orderHistoryDetails.Name, false);
            this._orderHistoryDetails.RefreshGrid();
        }

        public void GetFonts() { }

        public void GetColors() { }

        #endregion

        #region Workspace Related Methods
        
        /// <summary>
        /// Only position and size are saved; filter choices are not part of the workspace.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable["Top"] = this.Top;
            wspTable["Left"] =this.Left;            
            wspTable["Width"] = this.Size.Width;
            wspTable["Height"] = this.Size.Height;         

            return wspTable;
        }

        /// <summary>
        /// The form is made an MDI child and shown before its bounds are applied. Top and Left are
        /// set independently when present, and size is set only when both Width and Height exist.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {

            IsLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;

            this.Show();

            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }

            if ((wspTable.ContainsKey("Width")) && (wspTable.ContainsKey("Height")))
            {
                this.Size = new System.Drawing.Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }
        }
        #endregion

        #region EventHandlers
        private void OrderHistoryDetailsForm_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// The shared counter is decremented, and CloseView runs in finally even if that step
        /// throws.
        /// </summary>
        private void OrderHistoryDetailsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                _ohCount--;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryDetailsForm_KeyDown", ex, strMessageString + "6");
            }
            finally
            {
                _orderHistoryDetails.CloseView();
            }
        }

        /// <summary>
        /// Refreshes again once the window is shown, after the refresh already done in Load.
        /// </summary>
        private void OrderHistoryDetailsForm_Shown(object sender, EventArgs e)
        {
            try
            {
                _orderHistoryDetails.RefreshGrid();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryDetailsForm_Shown", ex, strMessageString + "7");
            }
        }
        
        #endregion

        /// <summary>
        /// Applies a condition built elsewhere. The status message comes from the given parts, and
        /// "OrderNo =" is renamed to "ExchangeOrderNumber =" before filtering. The status bar count
        /// then comes from ViewRowCount's own query rather than from the grid.
        /// </summary>
        internal void SetFilterExpression(string queryString, string Symbol, string Series, string OrderType, string instrumentName, string BuySell)
        {
            try
            {
                DisplayStatusMessage(Symbol, Series, OrderType, instrumentName, BuySell);
                queryString = queryString.Replace("OrderNo =", "ExchangeOrderNumber =");
                this.QueryString = queryString;
                _orderHistoryDetails.ChangeFilter("OrderDetailsQuery^" + this.QueryString);
                if (_orderHistoryDetails.RowCount > 0)
                {
                   grdOrderHistory.SelectRow(1);
                }
                ViewRowCount(this.QueryString);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SetFilterExpression", ex, " Open OH from Trade Filter Form");
            }
        }

        /// <summary>
        /// Example: Symbol "ABC", Series "EQ", OrderType "(All)", instrumentName "" and BuySell "B"
        /// give "All  Buy Orders for ABC EQ for  OrderType for All ". "Both" blanks the side, any
        /// other non-empty side than "B" gives Sell, and an order type containing "ALL" is blanked.
        /// </summary>
        private void DisplayStatusMessage(string Symbol, string Series, string OrderType, string instrumentName, string BuySell)
        {
            string strBuySell = (BuySell.ToUpper().Equals("BOTH")) ? " " : BuySell;
            if (strBuySell.Trim().Length > 0)
            {
                strBuySell = (strBuySell.Equals("B")) ? " Buy " : " Sell ";
            }

            string strSeries = (Symbol.Length > 0) ? " " + Symbol + " " + Series + " " : " All Securities ";
            string strOrderType = (OrderType.ToUpper().Contains("(ALL)")) ? " ALL " : " " + OrderType + " ";
            strOrderType = (strOrderType.Contains("ALL")) ? " " : strOrderType;
            string strInstrumentName = (instrumentName.Length > 0) ?  " " + instrumentName + " " : " All ";
            
            string statusMessage = "All " +  strBuySell + "Orders for" + strSeries + "for " + strOrderType.Trim() + " OrderType for" + strInstrumentName;
            statusBarMessage.Text = statusMessage;


        }

         
        public void ShowForm()
        {
        }

        private void OrderHistoryDetailsForm_Activated(object sender, System.EventArgs e)
        {
            ConfigurationService.isCloseForm = false;
        }

        #region Novel Implementation

        /// <summary>
        /// Fills every filter combo. The exchange and scrip come from _marketWatchfilter, split on
        /// "AND"; a part containing EXCHANGE or SCRIP supplies the text after its '='. Example:
        /// "Exchange='FONSE' AND Scrip='ABC'" selects NSE and symbol ABC.
        /// </summary>
        private void FillCombos()
        {
            string currentSeleExchange=string.Empty;
            try
            {
                string _Symbol = string.Empty;
                if (!string.IsNullOrEmpty(_marketWatchfilter))
                {
                    string[] filterstruct = _marketWatchfilter.Split(new String[] { "AND" }, StringSplitOptions.None);
                    
                    foreach (string filterRecord in filterstruct)
                    {
                        if (filterRecord.ToUpper().Contains("EXCHANGE"))
                        {
                            string[] Exchange = filterRecord.Split(new char[] { '=' });
                            currentSeleExchange = Exchange[1].Replace("'", "").Trim().ToUpper();
                            // FONSE and FOBSE map to NSE and BSE, because the exchange combo
                            // offers no FO entries.
                            if (currentSeleExchange.Trim().Equals("FONSE"))
                            {
                                currentSeleExchange = "NSE";
                            }
                            else if (currentSeleExchange.Trim().Equals("FOBSE"))
                            {
                                currentSeleExchange = "BSE";
                            }
                        }
                        else if (filterRecord.ToUpper().Contains("SCRIP"))
                        {
                            string[] strScrip = filterRecord.Split(new char[] { '=' });
                            _Symbol = strScrip[1].Replace("'", "").Trim();
                        }
                    }
                }
                //Exchange Combo
                this.cboExchng.Items.Clear();
                // Only exchanges in the dealer's list are offered. The combined NSE+BSE and
                // MCX+NCDEX entries appear only when both halves are present.
                this.cboExchng.Items.Add("(All)");
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                {
                    this.cboExchng.Items.Add("NSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    this.cboExchng.Items.Add("BSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                {
                    this.cboExchng.Items.Add("MCX");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                {
                    this.cboExchng.Items.Add("NCDEX");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                {
                    this.cboExchng.Items.Add("CDNSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                {
                    this.cboExchng.Items.Add("CDBSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                {
                    this.cboExchng.Items.Add("MCXSX");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    this.cboExchng.Items.Add("NSE+BSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") && EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                {
                    this.cboExchng.Items.Add("MCX+NCDEX");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                {
                    this.cboExchng.Items.Add("OFSNSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                {
                    this.cboExchng.Items.Add("COMNSE");
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                {
                    this.cboExchng.Items.Add("COMBSE");
                }

                // The exchange from the filter is preselected by text, otherwise "(All)". The
                // instrument list is then refilled for that exchange.
                if (!string.IsNullOrEmpty(currentSeleExchange))
                {
                    this.cboExchng.Text = currentSeleExchange;
                }
                else
                {
                    this.cboExchng.SelectedIndex = 0;
                }
                PopulateInstrumentType(true);

                // cboOrderType and cboOrderStatus start on their no-filter entry, and cboBoth
                // starts on "Both" at index 2.
                cboOrderType.Items.Clear();
                cboOrderType.Items.Add("(All)");
                cboOrderType.Items.Add("NL");
                cboOrderType.Items.Add("RL");
                cboOrderType.Items.Add("ST");
                cboOrderType.Items.Add("SL");
                cboOrderType.Items.Add("NT");
                cboOrderType.Items.Add("OL");
                cboOrderType.Items.Add("MKT");
                cboOrderType.Items.Add("AU");
                cboOrderType.Items.Add("MIT");
                cboOrderType.SelectedIndex = 0;
                
                cboBoth.Items.Clear();
                cboBoth.Items.Add("B");
                cboBoth.Items.Add("S");
                cboBoth.Items.Add("Both");
                cboBoth.SelectedIndex = 2;

                cboPro.Items.Clear();
                cboPro.Items.Clear();

                // When the dealer source is "7", SELF is the only choice and the combo is
                // disabled.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.Source == "7")
                {
                    cboPro.Items.Add("SELF");
                    this.cboPro.Enabled = false;
                }
                else
                {
                    cboPro.Items.Add("(All)");
                    cboPro.Items.Add("PRO");
                    cboPro.Items.Add("CLI");
                }
                cboPro.SelectedIndex = 0;
                cboSymbol.DataSource = null;
               
                //fill Clientcode & Symbol
                using (OrdersBookDAL _ordersbookDal = new OrdersBookDAL())
                {
                   // The client list uses the current _FilterOnClientCode, which is empty until a
                   // PRO or CLI choice sets it.
                   ArrayList arrayListClientCodes =  _ordersbookDal.GetClientfromOrdersBookQuery(_FilterOnClientCode);
                   if (arrayListClientCodes != null)
                   {
                       cboClientCode.DataSource = arrayListClientCodes;
                   }
                    DataSet _ds = new DataSet();
                    _ds = _ordersbookDal.GetSymbolOrder();
                    if (_ds != null)
                    {
                        cboSymbol.DataSource = _ds.Tables[0];
                        cboSymbol.DisplayMember = "Scrip";
                    }
                    // The scrip from the filter is selected only if it appears in the loaded
                    // symbol table.
                    if (!string.IsNullOrEmpty(_Symbol))
                    {
                            bool result = _ds.Tables[0].AsEnumerable().Where(c => c.Field<string>("Scrip").Equals(_Symbol)).Count() > 0;
                            if(result)
                            {
                                cboSymbol.Text = _Symbol;
                            }
                    }
                }
                
                //OrderStatus
                cboOrderStatus.Items.Clear();
                // "All" must keep this spelling, because CreateSearchString adds no status key for
                // it.
                cboOrderStatus.Items.Add("All");
                cboOrderStatus.Items.Add("Inprocess");
                cboOrderStatus.Items.Add("Accepted");
                cboOrderStatus.Items.Add("Cancelled");
                cboOrderStatus.Items.Add("Traded");
                cboOrderStatus.Items.Add("Rejected");
                cboOrderStatus.Items.Add("Frozen");
                cboOrderStatus.Items.Add("AMO");
                cboOrderStatus.Items.Add("VTD");
                cboOrderStatus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("FillCombos", ex, strMessageString + "10");
            }
        }
        /// <summary>
        /// Rebuilds the instrument-type list for the selected exchange. NSE, BSE and NSE+BSE get E,
        /// F, O and their pairs; OFSNSE gets E; MCX, NCDEX and MCX+NCDEX get F; CDNSE, CDBSE and
        /// MCXSX get F, O and F+O. Any other exchange, or fillAll false, leaves only "(All)".
        /// </summary>
        private void PopulateInstrumentType(bool fillAll)
        {
            try
            {
                cboInstrumentType.Items.Clear();
                if (fillAll && !cboExchng.Text.Equals("NSE+BSE") && !cboExchng.Text.Equals("MCX+NCDEX"))
                {
                    cboInstrumentType.Items.Add("(All)");
                    if (cboExchng.Text.Equals("NSE") || cboExchng.Text.Equals("BSE"))
                    {
                        cboInstrumentType.Items.Add("E");
                        cboInstrumentType.Items.Add("F");
                        cboInstrumentType.Items.Add("O");
                        cboInstrumentType.Items.Add("E+F");
                        cboInstrumentType.Items.Add("E+O");
                        cboInstrumentType.Items.Add("F+O");
                    }
                    else if (cboExchng.Text.Equals("OFSNSE"))
                    {
                        cboInstrumentType.Items.Add("E");
                    }
                    else if (cboExchng.Text.Equals("MCX") || cboExchng.Text.Equals("NCDEX"))
                    {
                        cboInstrumentType.Items.Add("F");
                    }
                    else if (cboExchng.Text.Equals("CDNSE") || cboExchng.Text.Equals("CDBSE") || cboExchng.Text.Equals("MCXSX"))
                    {
                        cboInstrumentType.Items.Add("F");
                        cboInstrumentType.Items.Add("O");
                        cboInstrumentType.Items.Add("F+O");
                    }
                }
                else if (fillAll && cboExchng.Text.Equals("NSE+BSE"))
                {
                    cboInstrumentType.Items.Add("(All)");
                    cboInstrumentType.Items.Add("E");
                    cboInstrumentType.Items.Add("F");
                    cboInstrumentType.Items.Add("O");
                    cboInstrumentType.Items.Add("E+F");
                    cboInstrumentType.Items.Add("E+O");
                    cboInstrumentType.Items.Add("F+O");
                }
                else if (fillAll && cboExchng.Text.Equals("MCX+NCDEX"))
                {
                    cboInstrumentType.Items.Add("(All)");
                    cboInstrumentType.Items.Add("F");
                }
                else
                {
                    cboInstrumentType.Items.Add("(All)");
                }
                // _InstrumentType is reselected once, when the form came with a filter and the new
                // list holds it. It is then cleared, so later exchange changes fall back to
                // "(All)".
                if (!string.IsNullOrEmpty(_marketWatchfilter) && !string.IsNullOrEmpty(_InstrumentType) && cboInstrumentType.Items.Contains(_InstrumentType))
                {
                    cboInstrumentType.Text = _InstrumentType;
                }
                else
                {
                    cboInstrumentType.SelectedIndex = 0;
                }
                _InstrumentType = string.Empty;
            }
            catch
            {
            }
        }
        #endregion
         
    }
}
