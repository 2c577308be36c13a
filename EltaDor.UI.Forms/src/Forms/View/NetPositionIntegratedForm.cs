/*
 * Turns filter requests from dashboard, order entry and scrip views into query text. It shows
 * parts of that text in the filter combo boxes and passes the query to the grid's data view
 * through ChangeFilter, always with the "DAILYINTEGRATED^" prefix. Load chooses a dashboard or a
 * common setup path. The dashboard path builds the VirtualGridDataView, wires menu and view
 * events, and may start feed registration in the background and recompute M2M. The filter methods
 * share _query, which holds the last filter text; an empty input sets it to "1 = 2" so the grid
 * shows nothing.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.DAL;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms;
using System.Security.Policy;
using System.Linq;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.View
{
    public partial class NetPositionIntegratedForm : BaseForm, ICustomize, EltaDor.UI.Utility.IPrintable, EltaDor.UI.Utility.IWorkspace
    {
        /// <summary>
        /// Expects a query whose first clause is an equality holding the client, whose second is an
        /// " in" list of exchanges, and whose third is the segment clause. Any parse failure, such
        /// as fewer than three parts or a missing '=' or " in", is swallowed by the empty catch.
        /// The combos may then be partly updated and no filter is applied.
        /// </summary>
        public void CallChangeFilter(string QueryString)
        {
            try
            {
                // Clauses are split on " and " with its spaces, so those letters inside a client
                // code or value do not cut the query.
                string[] tradesplitupcliet = QueryString.Split(new string[] { " and " }, StringSplitOptions.None);
                // Takes the text after '=', drops single quotes and trims, so "ClientCode = 'C1'"
                // becomes "C1".
                cboClient.Text = tradesplitupcliet[0].Split('=')[1].ToString().Replace("'", "").Trim().ToString();
                // For "Exchange in ('NSE','BSE')", the part after " in" is " ('NSE','BSE')".
                // Removing quotes and trimming gives "(NSE,BSE)", the form matched below.
                string tradesplitupExchange = tradesplitupcliet[1].Split(new string[] { " in" }, StringSplitOptions.None)[1].ToString().Replace("'", "").Trim();

                // Only these four list strings change cboExchange; any other list leaves the combo
                // text as it was.
                if (tradesplitupExchange.Equals("(NSE,BSE)"))
                {
                    cboExchange.Text = "NSE+BSE";
                }
                else if (tradesplitupExchange.Equals("(FONSE,FOBSE)"))
                {
                    cboExchange.Text = "NSE+BSE";
                }
                else if (tradesplitupExchange.Equals("(CDNSE,CDBSE,MCXSX)"))
                {
                    cboExchange.Text = "CDNSE+CDBSE+MCXSX";
                }
                else if (tradesplitupExchange.Equals("(MCX,NCDEX)"))
                {
                    cboExchange.Text = "MCX+NCDEX";
                }

                string tradesplitupMarketSegment = string.Empty;

                // With the "(NSE,BSE)" list the segment clause is read as an equality after '=';
                // every other exchange list expects the segment as an " in" list in part 2.
                if (tradesplitupExchange.Equals("(NSE,BSE)"))
                {
                    tradesplitupMarketSegment = tradesplitupcliet[2].Split('=')[1].ToString().Replace("'", "").Trim();
                }
                else
                {
                    tradesplitupMarketSegment = tradesplitupcliet[2].Split(new string[] { " in" }, StringSplitOptions.None)[1].ToString().Replace("'", "").Trim(); ;
                }

                // Any segment text other than exactly "Equities" shows "F+O", including a list of
                // several values.
                if (tradesplitupMarketSegment.Equals("Equities"))
                {
                    cboMktSegment.Text = "Equities";
                }
                else
                {
                    cboMktSegment.Text = "F+O";
                }

                // The remaining combos are reset to "(ALL)" because the query carries no
                // constraint for them.
                cboSecurity.Text = "(ALL)";
                cboTradingAccount.Text = "(ALL)";
                cboExpiryDate.Text = "(ALL)";
                cboClientType.Text = "(ALL)";

                // The original query string is passed on, not the combo texts; the combos only
                // display it.
                _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + QueryString);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes one of three routes. When the selected-scrip preference is on, My Net Position is
        /// not open and the text holds the settlement clause, it narrows by UMC and shows a scrip
        /// name. An empty string empties the grid. Any other text is treated as a single client
        /// code.
        /// </summary>
        public void SetFilterFromDashboard(string clientcode)
        {
            try
            {
                if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen && clientcode.Contains("NetPositionType = 'Settlement'"))
                {
                    // The split uses bare "and" with no spaces, so those letters inside any value
                    // also cut the text. Symbol[0] is the first clause, and Symbol[2] supplies the
                    // UMC value used below.
                    string[] Symbol = clientcode.Split(new string[] { "and" }, StringSplitOptions.None);
                    // The first clause's value must be non-empty and a third "and" part must exist,
                    // because the code then reads Symbol[2].
                    if (!string.IsNullOrEmpty(Symbol[0].Split('=')[1].Replace("'", "").Trim()) && Symbol.Length > 2)
                    {
                        // Looks up the cached NETPOSITIONQUERY table to turn the UMC into a
                        // display name. The first matching row's Scrip wins, so a row with Scrip
                        // "ABC " shows "ABC".
                        DataTable npDt = EltaDorApplication.ReportDataCache.GetDataTable("NETPOSITIONQUERY");
                        var scrip = npDt.AsEnumerable()
                            .Where(table => table.Field<string>("UMC") == Symbol[2].Split('=')[1].Replace("'", "").Trim())
                            .Select(table => table.Field<string>("Scrip")).ToList();

                        if (scrip.Count > 0)
                        {
                            cboSecurity.Text = scrip[0].Trim().ToString();
                        }
                        else
                        {
                            // With no matching row, the value of the first clause is shown
                            // instead.
                            cboSecurity.Text = clientcode.Split(new string[] { "and" }, StringSplitOptions.None)[0].Split('=')[1].Replace("'", "").Trim();
                        }
                    }
                    else
                    {
                        cboSecurity.Text = "(ALL)";
                    }

                    // With more than two parts, the filter is rebuilt as settlement plus UMC only,
                    // dropping every other clause. Otherwise the text is used unchanged.
                    if (Symbol.Length > 2)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^ NetPositionType = 'Settlement' and UMC = '" + Symbol[2].Split('=')[1].Replace("'", "").Trim() + "'");
                    }
                    else
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + clientcode);
                    }

                    cboExchange.Text = "(ALL)";
                    cboMktSegment.Text = "(ALL)";
                    cboClient.Text = "(ALL)";
                    cboSecurity.Focus();

                    // Clears the selected-scrip flag after this route has applied its filter.
                    NPwithselectedScrip = false;
                }
                else if (string.IsNullOrEmpty(clientcode))
                {
                    // "1 = 2" is never true, so the view shows no rows, and _query keeps it for
                    // later use.
                    _query = "1 = 2";
                    if (_myNetPositionIntegratedView != null)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                    }
                    rchMessage.Text = "";
                }
                else
                {
                    // Single quotes are doubled so a code like A'B becomes 'A''B' inside the
                    // literal. The added clause limits rows to settlement positions.
                    _query = " ClientCode = '" + clientcode.Replace("'", "''") + "' and NetPositionType = 'Settlement'";
                    if (_myNetPositionIntegratedView != null)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                    }

                    // Focuses the grid, then its first data cell at row 1, column 1, but only when
                    // rows exist.
                    grdNetPositionIntegrated.Select();
                    if (grdNetPositionIntegrated != null && grdNetPositionIntegrated.RowCount > 0)
                    {
                        grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.SetFocus);
                    }
                }
            }
            catch (Exception generalException)
            {
                // Exceptions are logged with their stack trace and not rethrown, so the caller
                // never sees a failure.
                EltaDor.Utility.Logging.FileLogger.logMessage("TradesForm - SetFilterFromDashboard() " + generalException.Message + " : " + generalException.StackTrace);
            }
        }

        /// <summary>
        /// Follows the same three routes as SetFilterFromDashboard. In the fallback, SearchString
        /// is treated as a ready-made condition and the settlement clause is appended to it.
        /// </summary>
        public void SetFilterFromOrderEntryDashboard(string SearchString)
        {
            try
            {
                if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen && SearchString.Contains("NetPositionType = 'Settlement'"))
                {
                    string[] Symbol = SearchString.Split(new string[] { "and" }, StringSplitOptions.None);
                    if (!string.IsNullOrEmpty(Symbol[0].Split('=')[1].Replace("'", "").Trim()) && Symbol.Length > 2)
                    {
                        DataTable npDt = EltaDorApplication.ReportDataCache.GetDataTable("NETPOSITIONQUERY");
                        var scrip = npDt.AsEnumerable()
                            .Where(table => table.Field<string>("UMC") == Symbol[2].Split('=')[1].Replace("'", "").Trim())
                            .Select(table => table.Field<string>("Scrip")).ToList();

                        if (scrip.Count > 0)
                        {
                            cboSecurity.Text = scrip[0].Trim().ToString();
                        }
                        else
                        {
                            cboSecurity.Text = SearchString.Split(new string[] { "and" }, StringSplitOptions.None)[0].Split('=')[1].Replace("'", "").Trim();
                        }
                    }
                    else
                    {
                        cboSecurity.Text = "(ALL)";
                    }

                    if (Symbol.Length > 2)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^ NetPositionType = 'Settlement' and UMC = '" + Symbol[2].Split('=')[1].Replace("'", "").Trim() + "'");
                    }
                    else
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + SearchString);
                    }

                    cboExchange.Text = "(ALL)";
                    cboMktSegment.Text = "(ALL)";
                    cboClient.Text = "(ALL)";
                    cboSecurity.Focus();

                    NPwithselectedScrip = false;
                }
                else if (string.IsNullOrEmpty(SearchString))
                {
                    _query = "1 = 2";
                    if (_myNetPositionIntegratedView != null)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                    }
                    rchMessage.Text = "";
                }
                else
                {
                    // For example, "UMC = 'X'" becomes "UMC = 'X' and NetPositionType =
                    // 'Settlement'".
                    _query = SearchString + " and NetPositionType = 'Settlement'";
                    if (_myNetPositionIntegratedView != null)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                    }

                    grdNetPositionIntegrated.Select();
                    if (grdNetPositionIntegrated != null && grdNetPositionIntegrated.RowCount > 0)
                    {
                        grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.SetFocus);
                    }
                }
            }
            catch (Exception generalException)
            {
                FileLogger.logMessage("TradesForm - SetFilterFromDashboard() " + generalException.Message + " : " + generalException.StackTrace);
            }
        }

        /// <summary>
        /// May be called from a non-UI thread. In that case it re-posts itself to the grid's thread
        /// with BeginInvoke and returns at once. The filter is applied later by that queued call,
        /// which has its own catch.
        /// </summary>
        public void SetFilterFromScripDashboard(string Scrip)
        {
            try
            {
                if (this.grdNetPositionIntegrated.InvokeRequired)
                {
                    DelScripDashBoard delegateObj = new DelScripDashBoard(SetFilterFromScripDashboard);
                    this.grdNetPositionIntegrated.BeginInvoke(delegateObj, new object[] { Scrip });
                }
                else if (string.IsNullOrEmpty(Scrip))
                {
                    _query = "1 = 2";
                    if (_myNetPositionIntegratedView != null)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                    }
                    rchMessage.Text = "";
                }
                else
                {
                    // Filters by UMC with single quotes doubled and keeps only settlement rows.
                    _query = " UMC = '" + Scrip.Replace("'", "''") + "' and NetPositionType = 'Settlement'";
                    if (_myNetPositionIntegratedView != null)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                    }

                    grdNetPositionIntegrated.Select();
                    if (grdNetPositionIntegrated != null && grdNetPositionIntegrated.RowCount > 0)
                    {
                        grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.SetFocus);
                    }
                }
            }
            catch (Exception exception)
            {
                FileLogger.logMessage("TradesForm - SetFilterFromScripDashboard() " + exception.Message + " : " + exception.StackTrace);
            }
        }

        /// <summary>
        /// Records the active MDI child's name and hides the labels for dashboard use. It then runs
        /// one setup path, applies a configured market-watch filter, and sets the grid-line
        /// preference and filter panel visibility. Last, it marks the title when the form is opened
        /// outside.
        /// </summary>
        private void NetPositionIntegratedForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (MdiParent != null && this.ParentForm.ActiveMdiChild != null)
                {
                    // The name is captured only when another MDI child exists. Otherwise
                    // ActiveMdiChildForm keeps its earlier value, empty when none was taken.
                    if (MdiParent.MdiChildren.Length > 1)
                    {
                        ActiveMdiChildForm = this.ParentForm.ActiveMdiChild.Name;
                    }
                }

                if (_IsThisOpenFromDashBoard)
                {
                    lblFilterBar.Visible = false;
                    lblTreeView.Visible = false;
                }
            }
            catch { }


            // The setup paths run outside the first try; the dashboard path catches and logs its
            // own errors.
            if (_IsThisOpenFromDashBoard)
            {
                NetPositionIntegratedForm_Load_Dashboard();
            }
            else
            {
                NetPositionIntegratedForm_Load_Common();
            }

            // The market-watch filter applies when the selected-scrip preference is on or the
            // recorded child is CombinedNetPositionForm. It applies only while My Net Position is
            // not open and a filter is configured. It runs after setup, so it replaces the filter
            // the view was built with.
            if (PreferencesController.IsOpenNetPositionSelectedScrip || ActiveMdiChildForm.Equals("CombinedNetPositionForm"))
            {
                if (!PreferencesController.IsMyNetPositionOpen)
                {
                    if (!string.IsNullOrEmpty(ConfigurationService.NPMarketWatchFilter))
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + ConfigurationService.NPMarketWatchFilter);
                    }
                }
            }

            if (_myNetPositionIntegratedView != null)
            {
                // When the trading source is "7", the FTLiteShowGrid preference decides whether
                // grid lines are shown; otherwise ShowGrid does.
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    _myNetPositionIntegratedView.ShowGrid = PreferencesController.FTLiteShowGrid;
                }
                else
                {
                    _myNetPositionIntegratedView.ShowGrid = PreferencesController.ShowGrid;
                }
            }
            ControlFilterPanelVisiblity();

            // The StartsWith check keeps the "[OutSide]" prefix from being added twice if Load
            // runs again.
            if (OpenOutSide && !this.Text.ToString().StartsWith("[OutSide]"))
            {
                this.Text = "[OutSide] " + this.Text.Trim();
            }

        }

        /// <summary>
        /// Acts only for forms not opened from a dashboard. The three panels are first shown, then
        /// hidden again when FilterBar is false.
        /// </summary>
        private void ControlFilterPanelVisiblity()
        {
            if (!_IsThisOpenFromDashBoard)
            {
                panel1.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;
                if (FilterBar == false)
                {
                    panel1.Visible = false;
                    panel2.Visible = false;
                    panel3.Visible = false;

                    if (grdNetPositionIntegrated.RowCount > 0)
                    {
                        grdNetPositionIntegrated.Select();
                        grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.SetFocus);
                    }

                    // With the panels hidden, the split container moves to the top-left corner and
                    // grows 44 pixels taller. The label then offers "Show FilterBar".
                    splitContainer1.Location = new System.Drawing.Point(0, 0);
                    splitContainer1.Size = new System.Drawing.Size(splitContainer1.Width, splitContainer1.Height + 44);
                    lblFilterBar.Text = "Show FilterBar";
                }
                else
                {
                    // With the filter bar shown, focus goes to the security combo when the trading
                    // source is "7", or when dynamic all-clients data is off and the dealer has an
                    // active client. Otherwise it goes to the client combo.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") || (!ConfigurationService.DynamicDealerAllClientsData && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                    {
                        cboSecurity.Select();
                    }
                    else
                    {
                        cboClient.Select();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the grid's data view for dashboard use, wires its events and theme, and may start
        /// feed registration and M2M recalculation depending on configuration and counters.
        /// </summary>
        private void NetPositionIntegratedForm_Load_Dashboard()
        {
            try
            {
                // The LTP table is loaded here only when _npCount is 1.
                if (_npCount == 1)
                {
                    LTPCache.GetLTPTable();
                }
                ReportName = "NETPOSITIONQUERY";
                // The view is created with _query as its initial filter, so an earlier SetFilter
                // call that set _query before Load decides the first rows shown.
                _myNetPositionIntegratedView = new VirtualGridDataView(grdNetPositionIntegrated, contextMenuStripIntegratedNetPosition, "RS", "Int Net Position", "Netposition^DAILYINTEGRATED^SCRIP|Descending", _query);

                contextMenuStripIntegratedNetPosition.Opening += contextMenuStripIntegratedNetPosition_Opening;
                _myNetPositionIntegratedView.OnUserMenuItemClicked += _myNetPositionIntegratedView_OnUserMenuItemClicked;

                _myNetPositionIntegratedView.CanShowRowHeader = false;
                _myNetPositionIntegratedView.CanSelectDeactiveGrid = true;
                _myNetPositionIntegratedView.OnViewDataChanged += View_OnViewDataChanged;
                _myNetPositionIntegratedView.onRowColorChange += View_RowColorChange;

                ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["TitleBar"]).Checked = TitleBar;
                ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["TitleBar"]).Click += NetPositionIntegratedTitleBar_Click;

                _myNetPositionIntegratedView.CanSort = true;
                // The view is wired and configured before it becomes the grid's data source.
                grdNetPositionIntegrated.DataSource = _myNetPositionIntegratedView;

                formCustomize("Int Net Position", false);

                // Feed registration starts asynchronously through the delegate's BeginInvoke,
                // without waiting. It needs net position data not held in memory, a form not
                // opened via _isopenfromAdvanceMP, and either a client type other than "A", or
                // type "A" with dynamic all-clients data or no active client.
                if (!EltaDor.Utility.ConfigurationService.inMemoryReportsDataNetposition && !_isopenfromAdvanceMP)
                {
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false ||
                        (EltaDorApplication.DealerInfo.ClientType.Equals("A") == true &&
                        (ConfigurationService.DynamicDealerAllClientsData || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        delRegisterFeed reg = RegisterFeed;
                        reg.BeginInvoke(null, null);
                    }
                }

                ApplyTheam(this.Name, Application.OpenForms);

                // M2M is recalculated for the first form under the same client-type rule. When
                // _npCount is 0 and the form came from _isopenfromAdvanceMP, the LTP table is
                // loaded and M2M recalculated without that rule.
                if (!EltaDor.Utility.ConfigurationService.inMemoryReportsDataNetposition && _npCount == 1)
                {
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false ||
                        (EltaDorApplication.DealerInfo.ClientType.Equals("A") == true &&
                        (ConfigurationService.DynamicDealerAllClientsData || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                    }
                }
                else if (!EltaDor.Utility.ConfigurationService.inMemoryReportsDataNetposition && _npCount == 0 && _isopenfromAdvanceMP)
                {
                    LTPCache.GetLTPTable();
                    EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                }

                if (_isopenfromAdvanceMP)
                {
                    // Counts forms opened through _isopenfromAdvanceMP.
                    _npfromF6Count += 1;
                }

                DisplayStatusBar();
            }
            catch (Exception exception)
            {
                // Errors are reported through ErrorLogger with strMessageString plus "1" as the
                // message.
                ErrorLogger.HandleError("NetPositionIntegratedForm_Load_Dashboard", exception, strMessageString + "1");
            }
        }
        /// <summary>
        /// Does nothing while the filter bar is hidden. Otherwise it picks the security or client
        /// combo by the same rule used in ControlFilterPanelVisiblity and gives it focus.
        /// </summary>
        public void SetFocusOnControl()
        {
            if (FilterBar)
            {
                if (ConfigurationService.getTradingSource().Trim().Equals("7") || (!ConfigurationService.DynamicDealerAllClientsData && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    cboSecurity.Select();
                    cboSecurity.Focus();
                }
                else
                {
                    cboClient.Select();
                    cboClient.Focus();
                }
            }
        }

    }

}
