/*
 * Shows MTFPosition rows in a virtual grid, filtered by client code, NSE code, BSE code and
 * periodicity combo boxes. The constructor builds the starting query, creates the
 * VirtualGridDataView that ties the grid to its context menu, and wires its events. Go turns the
 * combo texts into a SELECT and hands it to ChangeFilter. Refresh asks for a single download of
 * MTFPosition, resets the remembered selections to "(ALL)" and applies a filter that matches no
 * rows. Whenever the view's data changes, PopulateComboBox refills the combos from distinct
 * MTFPosition values and restores the remembered selections. Workspace save and load carry size,
 * position, border style, grid colours and selected columns through a Hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.DAL;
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

namespace EltaDor.UI.Forms.View
{
    public partial class MTFReport : BaseForm, ICustomize, IPrintable, IWorkspace
    {
        /// <summary>
        /// View behind grdMTFReport, created in InitializeView. Every handler and interface method
        /// reads it, so it must exist before any event can fire.
        /// </summary>
        private VirtualGridDataView _MTFReport;
        /// <summary>
        /// Read by InitializeView to skip the initial customisation and grid refresh;
        /// LoadWorkspaceDetails sets it to true.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Together with _clientCode and _nseCode, holds the value last applied by Go, or "(ALL)"
        /// after Refresh. PopulateComboBox uses these to reselect items after it clears and refills
        /// the combos; an empty value means select index 0.
        /// </summary>
        private string _bseCode = string.Empty;
        private string _clientCode = string.Empty;
        private string _nseCode = string.Empty;
        /// <summary>
        /// Current filter text. It keeps the form it was last given: wrapped as "MTFPosition^(...)"
        /// in InitializeView, a bare SELECT after Go or Refresh.
        /// </summary>
        private string _query = string.Empty;
        /// <summary>
        /// Prefix for error-log message keys. Each handler appends its own number, so btnGo_Click
        /// logs under "Forms.View.MTFReport.4".
        /// </summary>
        private string strMessageString = "Forms.View.MTFReport.";
        private ReportClass objReportClass = new ReportClass();
        /// <summary>
        /// Static, so one lock is shared by every open instance of this form and serialises their
        /// combo refills.
        /// </summary>
        private static object lockObject = new object();

        public MTFReport()
        {
            // Must run before InitializeView, which reads and fills the controls created here.
            InitializeComponent();
            InitializeView();
            applyLayout("MTF Report");
        }

        private void MTFReport_Load(object sender, System.EventArgs e)
        {
            // The three code combos get the shared character filter on KeyPress. cboPeriodicity is
            // a DropDownList and is left out.
            this.cboBseCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
            this.cboClientCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
            this.cboNseCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
            this.ApplyTheam(Name, System.Windows.Forms.Application.OpenForms);
        }

        /// <summary>
        /// Runs each time the context menu opens. It enables both sell items when the grid has a
        /// data source, and syncs the mnuGrid check with the view's ShowGrid. Exceptions go to the
        /// error logger under key suffix 2.
        /// </summary>
        private void ctxtMenuMTF_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                VirtualGridDataView view = grdMTFReport.DataSource;
                if (view != null)
                {
                    DataRow drMtfReport;
                    drMtfReport = (DataRow)_MTFReport.GetSelectedItem();
                    SetReportFor();
                    ctxtMenuMTF.Items["mnuNseSell"].Enabled = true;
                    ctxtMenuMTF.Items["mnuBseSell"].Enabled = true;
                }

                // The mnuGrid check mark mirrors ShowGrid, so the menu shows the current grid-line
                // state.
                if (_MTFReport.ShowGrid)
                {
                    ((ToolStripMenuItem)ctxtMenuMTF.Items["mnuGrid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuMTF.Items["mnuGrid"]).Checked = false;
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("ctxtMenuMTF_Opening", ex, strMessageString + 2);
            }
        }

        /// <summary>
        /// To populate the data based on the filter of combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Rebuilds the SELECT from the current combo texts; the view receives it with a
                // trailing "^".
                _query = QueryGenerator();
                _MTFReport.ChangeFilter(_query + "^");
                // The applied texts are stored only after ChangeFilter returns. When
                // PopulateComboBox next refills the combos, it reselects these values.
                _clientCode = cboClientCode.Text;
                _nseCode = cboNseCode.Text;
                _bseCode = cboBseCode.Text;
            }
            catch (System.Exception exc)
            {
                ErrorLogger.HandleError("btnGo_Click", exc, strMessageString + 4);
            }
        }

        /// <summary>
        /// Refreshing the truncate query.MTFPosition Data will be populated in Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A dealer with ClientType "A" must have an active client before downloading.
                // Otherwise an information message is shown and nothing is requested.
                if (EltaDorApplication.DealerInfo.ClientType == "A" && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    FileLogger.ShowInfomartion("Please select ActiveClientCode before download.");
                    return;
                }

                string clientCode = string.Empty;
                // The "(ALL)" display entry is sent to the download as "ALL"; any other text is
                // passed through as typed.
                if (cboClientCode.Text.Equals("(ALL)"))
                {
                    clientCode = "ALL";
                }
                else
                {
                    clientCode = cboClientCode.Text;
                }
                // Periodicity code from SetReportFor, e.g. "Expiry" gives "1".
                EltaDorApplication.DealerInfo.ReportFor = SetReportFor();
                EltaDorApplication.TradeController._isSingleDownload = true;
                // Registers extended download properties under the key "MTFPosition"; the last
                // element of the array is the client code chosen above.
                EltaDorApplication.TradeController.RptExtenedProp.Add("MTFPosition", new object[] { false, false, "", 0, clientCode });

                _MTFReport.RefreshReport("MTFPosition", ReportDownloadType.SingleDownload, clientCode);

                // Resetting to "(ALL)" makes PopulateComboBox reselect the "(ALL)" entry that
                // FillCombos puts at index 0 of the NSE and BSE combos.
                _clientCode = "(ALL)";
                _nseCode = "(ALL)";
                _bseCode = "(ALL)";
                PopulateComboBox();
                // "1 = 2" is never true, so the grid empties after a refresh until the user
                // presses Go.
                _query = "Select * FROM MTFPosition WHERE 1 = 2";

                _MTFReport.ChangeFilter(_query + "^");
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnRefresh_Click", ex, strMessageString + 5);
            }
        }

        /// <summary>
        /// To invoke the Delegate
        /// </summary>
        private delegate void crossThreadDataChangeDelegate();
        /// <summary>
        /// To have the look for Squareoff & Trigger Order in MTF Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MTFReport_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                // Menu actions run only while the grid has focus.
                if (grdMTFReport.Focused)
                {
                    string strMenuItem = ((EltaDorMenuItem)sender).Name;
                    VirtualGridDataView virtualView = e.View as VirtualGridDataView;
                    if ((((EltaDorMenuItem)sender).Name != null) && (virtualView != null))
                    {
                        DataRow _drMTFReport;

                        _drMTFReport = _MTFReport.GetSelectedItem() as DataRow;
                        if (_drMTFReport != null)
                        {
                            switch (strMenuItem)
                            {
                                // NSE sell is sent only when the row's NSECODE value is not the
                                // text "null"; the BSE branch checks BSECode the same way.
                                case "mnuNseSell":
                                    if (!(_drMTFReport["NSECODE"].Equals("null")))
                                    {
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.MTFPositionNSE, Commands.Sell, BuyOrSellType.Sell, _drMTFReport));
                                    }
                                    break;
                                case "mnuBseSell":
                                    if (!(_drMTFReport["BSECode"].Equals("null")))
                                    {
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.MTFPositionBSE, Commands.Sell, BuyOrSellType.Sell, _drMTFReport));
                                    }
                                    break;
                                // Square-off reads the row from the event's view, not from
                                // _MTFReport. The sign of OPENQTY picks the side: 50 sends a Sell,
                                // -50 sends a Buy, and 0 returns without a command. The sender is
                                // NetPosition.
                                case "mnuSquareOff":
                                    DataRow dr = (DataRow)virtualView.GetSelectedItem();
                                    if (dr == null)
                                        return;
                                    double openQty = Convert.ToDouble(dr["OPENQTY"]);
                                    if (openQty == 0)
                                        return;
                                    if (openQty > 0)
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.NetPosition, Commands.SquareOff, BuyOrSellType.Sell, dr));
                                    else
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.NetPosition, Commands.SquareOff, BuyOrSellType.Buy, dr));
                                    break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("_MTFReport_OnUserMenuItemClicked", ex, strMessageString + 6);
            }
        }

        /// <summary>
        /// Used to Navigate the Combo Box List based on Down key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow opens a closed drop-down list. It does nothing when the list is
            // already open.
            if (sender is ComboBox && e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (!((ComboBox)sender).DroppedDown)
                    ((ComboBox)sender).DroppedDown = true;
            }
        }


        /// <summary>
        /// Used to select appropriate row in the grid when tab is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab from Refresh selects row 1 of the grid, but only when the grid has rows.
            if (e.KeyCode == Keys.Tab)
            {
                if (this.grdMTFReport.RowCount > 0)
                {
                    grdMTFReport.SelectRow(1);
                }
            }
        }

        /// <summary>
        /// Used to focus in the client code combo when tab is pressed on the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMTFReport_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab meets both conditions. Focus goes first to cboClientCode, then to
            // btnRefresh, so the second call decides where focus ends.
            if (e.KeyCode == Keys.Tab)
            {
                cboClientCode.Focus();
            }
            if (e.KeyCode == Keys.Tab && e.Shift)
            {
                btnRefresh.Focus();
            }
        }

        private void MTFReport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Periodicity items are added in this order, and index 0 "(ALL)" is selected. With every
        /// combo at "(ALL)", QueryGenerator returns "Select ... FROM MTFPosition WHERE 1 = 1",
        /// which is wrapped as "MTFPosition^(Select ... WHERE 1 = 1)".
        /// </summary>
        private void InitializeView()
        {
            cboPeriodicity.Items.Clear();
            cboPeriodicity.Items.Add("(ALL)");
            cboPeriodicity.Items.Add("Daily");
            cboPeriodicity.Items.Add("Expiry");
            cboPeriodicity.SelectedIndex = 0;
            FillCombos();
            _query = QueryGenerator();
            _query = "MTFPosition^(" + _query + ")";
            // For client types other than "A", "1 = 1" becomes "1 = 2", so those users see no rows
            // until Go or Refresh.
            if (EltaDorApplication.DealerInfo.ClientType != "A") _query = _query.Replace("1 = 1", "1 = 2");

            _MTFReport = new VirtualGridDataView(grdMTFReport, ctxtMenuMTF, "RS", "MTF Report", _query, "");
            _MTFReport.CanMoveColumn = true;
            _MTFReport.CanShowRowHeader = false;
            _MTFReport.ShowGrid = PreferencesController.ShowGrid;
            ContextMenuStrip = ctxtMenuMTF;
            _MTFReport.Name = "MTF Report";
            grdMTFReport.DataSource = _MTFReport;
            // A workspace load skips formCustomize and the initial RefreshGrid here.
            if (!_isLoadingFromWorkspace)
            {
                formCustomize(_MTFReport.Name, false);
                _MTFReport.RefreshGrid();
            }
            // Handlers are attached after DataSource is set. OnViewDataChanged refills the combos
            // each time the view's data changes.
            ctxtMenuMTF.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuMTF_Opening);
            _MTFReport.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(this._MTFReport_OnUserMenuItemClicked);
            _MTFReport.OnViewDataChanged += new ViewDataChanged(_MTFReport_OnViewDataChanged);
            // The mnuTitleBar check follows the current border style: unchecked only for
            // FormBorderStyle.None.
            if (FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtMenuMTF.Items["mnuTitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuMTF.Items["mnuTitleBar"]).Checked = true;
            }
            // First fill of the combos from the data already in MTFPosition.
            PopulateComboBox();
        }

        /// <summary>
        /// To populate the combo based on the Report Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MTFReport_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            PopulateComboBox();
        }

        /// <summary>
        /// Adds the fixed combo entries. With trading source "7" and no multi-level client, the
        /// client combo holds only the dealer's own code and is disabled. A type "A" dealer gets
        /// the active client, or "(ALL)" when none is set, also disabled. Otherwise "(ALL)" is
        /// added only when the preference allows it; without it the client combo gets no entry
        /// here. "(ALL)" is always added and selected in the NSE and BSE combos.
        /// </summary>
        private void FillCombos()
        {
            if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
            {
                cboClientCode.Items.Add(EltaDorApplication.DealerInfo.ClientCode);
                cboClientCode.Enabled = false;
            }
            else if (EltaDorApplication.DealerInfo.ClientType == "A")
            {
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboClientCode.Items.Insert(0, new ListItem(EltaDorApplication.DealerInfo.ActiveClient, EltaDorApplication.DealerInfo.ActiveClient));
                    cboClientCode.SelectedIndex = 0;
                }
                else
                {
                    cboClientCode.Items.Add("(ALL)");
                    cboClientCode.SelectedIndex = 0;
                }
                cboClientCode.Enabled = false;
            }
            else if (PreferencesController.IsShowAllOptionInReports)
            {
                cboClientCode.Items.Add("(ALL)");
                cboClientCode.SelectedIndex = 0;
            }
            cboNseCode.Items.Add("(ALL)");
            cboBseCode.Items.Add("(ALL)");
            cboNseCode.SelectedIndex = 0;
            cboBseCode.SelectedIndex = 0;
        }

        /// <summary>
        /// To populate the Data Type based on the avaliable data
        /// </summary>
        private void PopulateComboBox()
        {
            // When called off the UI thread, re-invokes itself synchronously on the UI thread and
            // returns, because combo items must be changed on that thread.
            if (this.InvokeRequired)
            {
                crossThreadDataChangeDelegate _mthd = new crossThreadDataChangeDelegate(PopulateComboBox);
                this.Invoke(_mthd);
                return;
            }
            lock (lockObject)
            {
                // Clearing first and then calling FillCombos keeps the fixed entries at index 0,
                // ahead of the distinct values from the database.
                cboClientCode.Items.Clear();
                cboNseCode.Items.Clear();
                cboBseCode.Items.Clear();
                FillCombos();
                OrdersBookDAL _orderDAL = new OrdersBookDAL();

                // Distinct client codes are loaded only when the dealer's Source is not "7" and
                // ClientType is not "A". In those cases FillCombos has already set the client
                // entries.
                if (EltaDorApplication.DealerInfo.Source != "7" && EltaDorApplication.DealerInfo.ClientType != "A")
                {
                    DataTable dtClientCode = _orderDAL.GetOrdersDetails("(SELECT DISTINCT ClientCode FROM MTFPosition)", "", "");

                    for (int i = 0; i < dtClientCode.Rows.Count; i++)
                    {
                        cboClientCode.Items.Add(dtClientCode.Rows[i][0]);
                    }
                }

                DataTable dtNseCode = _orderDAL.GetOrdersDetails("(SELECT DISTINCT NSECode FROM MTFPosition)", "", "");
                for (int i = 0; i < dtNseCode.Rows.Count; i++)
                {
                    cboNseCode.Items.Add(dtNseCode.Rows[i][0]);
                }

                DataTable dtBseCode = _orderDAL.GetOrdersDetails("(SELECT DISTINCT BSECode FROM MTFPosition)", "", "");
                for (int i = 0; i < dtBseCode.Rows.Count; i++)
                {
                    (cboBseCode.Items.Add(dtBseCode.Rows[i][0])).ToString();
                }

                // Reselection by value. IndexOf returns -1 when the remembered value is no longer
                // in the list, and that leaves no item selected.
                if (cboClientCode.Enabled)
                {
                    if (_clientCode.Equals(string.Empty))
                        cboClientCode.SelectedIndex = 0;
                    else
                        cboClientCode.SelectedIndex = cboClientCode.Items.IndexOf(_clientCode);
                }

                if (_nseCode.Equals(string.Empty))
                    cboNseCode.SelectedIndex = 0;
                else
                    cboNseCode.SelectedIndex = cboNseCode.Items.IndexOf(_nseCode);

                if (_bseCode.Equals(string.Empty))
                    cboBseCode.SelectedIndex = 0;
                else
                    cboBseCode.SelectedIndex = cboBseCode.Items.IndexOf(_bseCode);
                // Final client selection, applied even when the combo is disabled. With no
                // remembered value and no active client, index 0 is chosen. An active client
                // overrides through Text. Otherwise IndexOf is used: "(ALL)" upper-cases to
                // "(ALL)", not "ALL", so it takes this last branch.
                if ((_clientCode.Equals(string.Empty) || _clientCode.ToUpper().Equals("ALL")) && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboClientCode.SelectedIndex = 0;
                }
                else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                else
                    cboClientCode.SelectedIndex = cboClientCode.Items.IndexOf(_clientCode);
            }
        }

        /// <summary>
        /// To return whether it is Daily Risk /Expiry Risk
        /// </summary>
        /// <returns>The periodicity code</returns>
        private string SetReportFor()
        {
            // Case-insensitive map from periodicity text to report code: "(ALL)"→"0",
            // "Expiry"→"1", "Daily"→"2". Any other text gives "".
            if (cboPeriodicity.Text.ToUpper().Equals("(ALL)"))
                return "0";
            else if (cboPeriodicity.Text.ToUpper().Equals("EXPIRY"))
                return "1";
            else if (cboPeriodicity.Text.ToUpper().Equals("DAILY"))
                return "2";

            return "";
        }

        /// <summary>
        /// To genarate filter expression from combobox
        /// </summary>
        private string QueryGenerator()
        {
            // Each non-"(ALL)" combo adds "Column= 'value' AND ", with single quotes doubled. The
            // base query already ends in " AND ", so cutting the last 5 characters always drops
            // exactly one trailing " AND ". Example: NSE "ABC" and the rest "(ALL)" gives "...
            // WHERE 1 = 1 AND NSECode= 'ABC'". Periodicity text is compared directly with
            // PositionDay, e.g. 'Daily'.
            string whereCondition = string.Empty;
            string query = "Select Exchange,ClientCode,ISINCode,NSECode,BSECode,OpenQty,PendingQty,TradedQty,AvailableQty,DPID,Source,BuyPrice,ValueOfStock,CostOfStock,CostOfStockPercentage,LTP,M2M,M2MLossPercentage,SegmentAccount,PositionDay FROM MTFPosition WHERE 1 = 1 AND ";

            if (!string.IsNullOrEmpty(cboNseCode.Text.Trim()) && cboNseCode.Text.Trim() != "(ALL)")
            {
                whereCondition += "NSECode= '" + cboNseCode.Text.Trim().Replace("'", "''") + "' AND ";
            }
            if (!string.IsNullOrEmpty(cboClientCode.Text.Trim()) && cboClientCode.Text.Trim() != "(ALL)")
            {
                whereCondition += "ClientCode= '" + cboClientCode.Text.Trim().Replace("'", "''") + "' AND ";
            }
            if (!string.IsNullOrEmpty(cboBseCode.Text.Trim()) && cboBseCode.Text.Trim() != "(ALL)")
            {
                whereCondition += "BSECode= '" + cboBseCode.Text.Trim().Replace("'", "''") + "' AND ";
            }
            if (!string.IsNullOrEmpty(cboPeriodicity.Text.Trim()) && cboPeriodicity.Text.Trim() != "(ALL)")
            {
                whereCondition += "PositionDay= '" + cboPeriodicity.Text.Trim().Replace("'", "''") + "' AND ";
            }
            if (!string.IsNullOrEmpty(whereCondition))
            {
                whereCondition = query + whereCondition;
            }
            else whereCondition = query;

            if (whereCondition.Length > 5)
                whereCondition = whereCondition.Remove(whereCondition.Length - 5, 5);

            return whereCondition;
        }

        /// <summary>
        /// Customize Row and Columns
        /// </summary>
        /// <param name="customizeDO"></param>
        public void Customize(CustomizeDO customizeDO)
        {
            // The customizeDO argument is not read. The saved layout for this view name is
            // reapplied and the grid is redrawn.
            formCustomize(_MTFReport.Name, false);
            _MTFReport.RefreshGrid();
        }

        public void Print()
        {
            // Print passes GetData() and the view's Name. PrintPreview passes GetData(false) and
            // FormName instead.
            PrintReport.Print(_MTFReport.GetData(), _MTFReport.ColumnHeadings, _MTFReport.ColCount, _MTFReport.RowCount, _MTFReport.Name, _MTFReport.ProfileName, _MTFReport.PortFolioName);
        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(_MTFReport.GetData(false), _MTFReport.ColumnHeadings, _MTFReport.ColCount, _MTFReport.RowCount, _MTFReport.FormName, _MTFReport.ProfileName, _MTFReport.PortFolioName);
        }

        /// <summary>
        /// To load all the properties of MTF Report.
        /// </summary>
        /// <returns>Hashtable with all the properties</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // These keys must match the ones read back in LoadWorkspaceDetails.
            return new Hashtable{
                                    {"CurrentSize",this.Size},
                                    {"TitleBar",FormBorderStyle},
                                    {"Top",this.Top},
                                    {"Left",this.Left},
                                    {"GridBackColor",_MTFReport.BackGroundColor},
                                    {"GridForeColor",_MTFReport.ForeGroundColor},
                                    {"SelectedColumns",_MTFReport.SelectedColumns}
                                };
        }

        /// <summary>
        /// To Set all the properties of MTF Report.
        /// </summary>
        /// <param name="wspTable">Hashtable contains all the properties</param>
        /// <param name="mainFormInstance">Instance of the main form</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The flag is set, and the form is attached to the MDI parent and shown, before any
            // saved value is applied. Each key is optional, so a missing key keeps the current
            // value. The casts expect the types that SaveWorkspaceDetails stores.
            _isLoadingFromWorkspace = true;
            MdiParent = mainFormInstance;
            Show();
            if (wspTable.ContainsKey("CurrentSize")) Size = (Size)wspTable["CurrentSize"];
            if (wspTable.ContainsKey("Top")) Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left")) Left = Convert.ToInt32(wspTable["Left"]);
            if (wspTable.ContainsKey("TitleBar")) FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];

            if (wspTable.ContainsKey("GridBackColor")) _MTFReport.BackGroundColor = (Color)wspTable["GridBackColor"];
            if (wspTable.ContainsKey("GridForeColor")) _MTFReport.ForeGroundColor = (Color)wspTable["GridForeColor"];
            if (wspTable.ContainsKey("SelectedColumns")) _MTFReport.SelectedColumns = (ArrayList)wspTable["SelectedColumns"];
        }
    }
}
