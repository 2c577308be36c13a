/*
 * Shows a net position grid and keeps its filter in step with filter combos and with filters
 * pushed in from other windows. On load, the form takes one of two paths: a dashboard path or a
 * common path that also fills the combos and the optional tree view. Both paths bind a
 * VirtualGridDataView to grdNetPositionIntegrated using a report spec and the condition held in
 * _query. Both may start an asynchronous feed registration and an M2M recalculation in
 * ReportDataCache. Afterwards, CallChangeFilter, SetFilterFromDashboard and
 * SetFilterFromScripDashboard turn incoming texts into combo values and pass the view a
 * "KEY^condition" string, where KEY is DAILYINTEGRATED or SELFNETPOSITIONQUERY. The static
 * counters are shared by every open instance of the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EltaDor.CustomControls;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.DataFeed;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.Windows.Threading;
using System.Web.UI;
namespace EltaDor.UI.Forms.View
{
    public partial class MyNetPositionReport : BaseForm, ICustomize, IPrintable, IWorkspace
    {
        // Change Filter through F6 option from other tabs.
        public void CallChangeFilter(string QueryString)
        {
            try
            {

                // The query is split on " and " with its spaces, so a client code, exchange or
                // segment value containing "and" is not cut.
                // Piece 0 is expected to be "field = 'client'", piece 1 an exchange "in (...)"
                // list, piece 2 the segment; fewer pieces throw and the empty catch leaves the
                // combos half set.
                String[] Symbol = QueryString.Split(new string[] { " and " }, StringSplitOptions.None);
                // Example: piece 0 "ClientCode = 'C01'" splits on '=' into "ClientCode " and "
                // 'C01'"; dropping the quotes and trimming gives "C01".
                cboClient.Text = Symbol[0].Split('=')[1].ToString().Replace("'", "").Trim();

                // Example: " Exchange in ('NSE','BSE')" splits on " in" to " ('NSE','BSE')", and
                // dropping the quotes leaves "(NSE,BSE)". Only the text after the first " in" is
                // kept.
                string exch = Symbol[1].Split(new string[] { " in" }, StringSplitOptions.None)[1].ToString().Replace("'", "").Trim();

                // The match is exact and case-sensitive, parentheses and commas included, with no
                // spaces. An exchange list not named here leaves cboExchange as it was.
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

                // For the "(NSE,BSE)" list the segment piece is an equality, read after '='. For
                // every other list it is read after " in", so a parenthesised list comes back.
                if (exch.Equals("(NSE,BSE)"))
                {
                    seg = Symbol[2].Split('=')[1].ToString().Replace("'", "").Trim();
                }
                else
                {
                    seg = Symbol[2].Split(new string[] { " in" }, StringSplitOptions.None)[1].ToString().Replace("'", "").Trim();
                }


                // Any segment text other than exactly "Equities", a parenthesised list included,
                // selects "F+O".
                if (seg.Equals("Equities"))
                {
                    cboMktSegment.Text = "Equities";
                }
                else
                {
                    cboMktSegment.Text = "F+O";
                }

                // The incoming query holds no condition for these combos, so they are reset to
                // show every value.
                cboSecurity.Text = "(ALL)";
                cboTradingAccount.Text = "(ALL)";
                cboExpiryDate.Text = "(ALL)";
                cboClientType.Text = "(ALL)";
                // The prefix before '^' names the report query the condition belongs to. The same
                // two names appear in the report specs given to the VirtualGridDataView
                // constructors in the load methods.
                if (PreferencesController.IsMyNetPositionOpen)
                {
                    QueryString = "SELFNETPOSITIONQUERY^" + QueryString;
                }
                else
                {
                    QueryString = "DAILYINTEGRATED^" + QueryString;
                }

                _myNetPositionIntegratedView.ChangeFilter(QueryString);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A dashboard text is handled in one of three ways. If the selected-scrip preference is on
        /// and My Net Position mode is off, a settlement filter text is applied. An empty code
        /// clears the grid. Any other value is treated as a client code and becomes a client
        /// settlement query. Exceptions are logged and not rethrown.
        /// </summary>
        public void SetFilterFromDashboard(string clientcode)
        {
            try
            {
                if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen && clientcode.Contains("NetPositionType = 'Settlement'"))
                {
                    // This splits on a bare "and" with no spaces around it. Piece 0 is read as
                    // "field = 'value'", and piece 2, when present, as the UMC condition.
                    String[] Symbol = clientcode.Split(new string[] { "and" }, StringSplitOptions.None);

                    if (!string.IsNullOrEmpty(Symbol[0].Split('=')[1].Replace("'", "").Trim()) && Symbol.Length > 2)
                    {
                        // The UMC taken from piece 2 is looked up in the cached NETPOSITIONQUERY
                        // table. The Scrip of the first matching row goes into cboSecurity. With
                        // no match, the raw value from piece 0 is shown instead.
                        DataTable dt = EltaDorApplication.ReportDataCache.GetDataTable("NETPOSITIONQUERY");

                        var results = from table in dt.AsEnumerable()
                                      where (table.Field<string>("UMC") == Symbol[2].Split('=')[1].Replace("'", "").Trim())
                                      select table.Field<string>("Scrip");

                        List<string> Data = results.ToList();

                        if (Data.Count > 0)
                        {
                            cboSecurity.Text = Data[0].Trim().ToString();
                        }
                        else
                        {
                            cboSecurity.Text = Symbol[0].Split('=')[1].Replace("'", "").Trim();
                        }
                    }
                    else
                    {
                        cboSecurity.Text = "(ALL)";
                    }

                    string query = string.Empty;

                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        query = "SELFNETPOSITIONQUERY^";
                    }
                    else
                    {
                        query = "DAILYINTEGRATED^";
                    }

                    if (Symbol.Length > 2)
                    {
                        // When the text has more than two pieces, only the UMC from piece 2 is kept
                        // and the rest of the dashboard text is dropped from the filter.
                        _myNetPositionIntegratedView.ChangeFilter(query + " NetPositionType = 'Settlement' and UMC = '" + Symbol[2].Split('=')[1].Replace("'", "").Trim() + "'");
                    }
                    else
                    {
                        _myNetPositionIntegratedView.ChangeFilter(query + clientcode);
                    }

                    // The filter was handed straight to the view, so the exchange, segment and
                    // client combos are set to "(ALL)", and focus goes to the security combo.
                    cboExchange.Text = "(ALL)";
                    cboMktSegment.Text = "(ALL)";
                    cboClient.Text = "(ALL)";
                    cboSecurity.Focus();
                    NPwithselectedScrip = false;
                }
                else if (string.IsNullOrEmpty(clientcode))
                {
                    // The condition "1 = 2" is false for every row, so the grid shows nothing. The
                    // view may not exist yet when this runs, hence the null check before
                    // ChangeFilter.
                    _query = "1 = 2";
                    if (_myNetPositionIntegratedView != null)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                    }
                    rchMessage.Text = "";
                }

                else
                {
                    // Example: clientcode "C01" gives " ClientCode = 'C01' and NetPositionType =
                    // 'Settlement'". This branch uses the DAILYINTEGRATED key whatever mode the
                    // form is in.
                    _query = " ClientCode = '" + clientcode + "' and NetPositionType = 'Settlement'";
                    if (_myNetPositionIntegratedView != null)
                    {
                        _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                    }
                    grdNetPositionIntegrated.Select();

                    // MoveTo(1, 1) makes row 1, column 1 the current cell, and ForceScroll scrolls
                    // it into view. This runs only when the new filter left at least one row.
                    if (grdNetPositionIntegrated != null && grdNetPositionIntegrated.RowCount > 0)
                    {
                        grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ForceScroll);
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("TradesForm - SetFilterFromDashboard() " + ex.Message + " : " + ex.StackTrace);

            }

        }

        public void SetFilterFromScripDashboard(string Scrip)
        {
            try
            {
                // When called from a thread other than the grid's, the method queues itself on the
                // grid's thread with BeginInvoke and returns at once. The filter is then applied
                // later by that queued call.
                if (grdNetPositionIntegrated.InvokeRequired)
                {
                    DelScripDashBoard D = new DelScripDashBoard(SetFilterFromScripDashboard);
                    grdNetPositionIntegrated.BeginInvoke(D, new object[] { Scrip });
                }
                else
                {
                    if (string.IsNullOrEmpty(Scrip))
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
                        // Example: Scrip "12345" gives " UMC = '12345' and NetPositionType =
                        // 'Settlement'", applied under the DAILYINTEGRATED key.
                        _query = " UMC = '" + Scrip + "' and NetPositionType = 'Settlement'";
                        if (_myNetPositionIntegratedView != null)
                        {
                            _myNetPositionIntegratedView.ChangeFilter("DAILYINTEGRATED^" + _query);
                        }
                        grdNetPositionIntegrated.Select();
                        if (grdNetPositionIntegrated != null && grdNetPositionIntegrated.RowCount > 0)
                        {
                            grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ForceScroll);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("TradesForm - SetFilterFromScripDashboard() " + ex.Message + " : " + ex.StackTrace);
            }
        }

        #region Constructor(s)

        #endregion
        #region Global Variables

        /// <summary>
        /// virtual grid view object for NetPositionIntegrated.
        /// </summary>
        private VirtualGridDataView _myNetPositionIntegratedView = null;



        /// <summary>
        /// Holds the condition text given to the view constructor. It is rebuilt by the filter
        /// methods: "1 = 2" shows no rows and "1 = 1" matches every row.
        /// </summary>
        private string _query;

        private bool NPwithselectedScrip = false;

        /// <summary>
        /// Holds the colour customisation node for "My Net Position", read during the common load.
        /// </summary>
        private XmlNode xmlNode;
        /// <summary>
        /// Set to true when the tree view is populated at load, and false when the tree is
        /// collapsed.
        /// </summary>
        private bool TvRefresh;
        /// <summary>
        /// Static, so the count is shared by every instance. It is raised once per common load, and
        /// the LTP table is fetched when the count equals 1.
        /// </summary>
        private static int _npCount;
        /// <summary>
        /// Static count of dashboard loads made while _isopenfromAdvanceMP is set.
        /// </summary>
        private static int _npfromF6Count;
        private bool _isHeaderCreated;
        /// <summary>
        /// Holds the splitter distance as read before a hidden tree view sets it to 0.
        /// </summary>
        private int _TreeViewWindowLength;
        /// <summary>
        /// When true, the form loads through the dashboard path and hides the filter bar and tree
        /// view labels.
        /// </summary>
        public bool _IsThisOpenFromDashBoard = false;
        public bool _isopenfromAdvanceMP = false;
        #endregion
        #region Event(s)

        private string strMessageString;
        private string Scrip;
        private string ReportName;
        /// <summary>
        /// These four fields hold the combo texts as they stand at the end of the common load.
        /// </summary>
        private string PrevExchange;
        private string PrevSegment;
        private string PrevPeriodicity;
        private string PrevClientType;
        /// <summary>
        /// Stays empty unless the form loads as an MDI child while other children exist.
        /// </summary>
        private string ActiveMdiChildForm = string.Empty;

        /// <summary>
        /// netpositionintegrated form load.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event argument.</param>
        private void NetPositionIntegratedForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The name of the previously active MDI child is kept only when other children
                // exist; it stays empty otherwise.
                if (this.MdiParent != null && this.ParentForm.ActiveMdiChild != null && this.MdiParent.MdiChildren.Length > 1)
                {
                    this.ActiveMdiChildForm = this.ParentForm.ActiveMdiChild.Name;
                }

                // A dashboard-hosted form has no filter combos or tree toggle to offer, so both
                // toggle labels are hidden.
                if (_IsThisOpenFromDashBoard)
                {
                    lblFilterBar.Visible = false;
                    lblTreeView.Visible = false;

                }
            }
            catch
            {

            }
            // Both paths create _myNetPositionIntegratedView. The F6 block and the grid settings
            // below rely on it existing, so this call must come first.
            if (_IsThisOpenFromDashBoard)
            {

                NetPositionIntegratedForm_Load_Dashboard();
            }
            else
            {
                NetPositionIntegratedForm_Load_Common();
            }

            #region F6 form

            // ActiveMdiChildForm is empty when the form has no MDI parent or is the only child.
            if (PreferencesController.IsOpenNetPositionSelectedScrip || this.ActiveMdiChildForm.Equals("CombinedNetPositionForm"))
            {
                // In the common path, the same NPMarketWatchFilter text has already been parsed
                // into the combos. Here it is applied to the view as the filter condition.
                if (!PreferencesController.IsMyNetPositionOpen && !string.IsNullOrEmpty(ConfigurationService.NPMarketWatchFilter))
                {
                    string query = string.Empty;

                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        query = "SELFNETPOSITIONQUERY^";
                    }
                    else
                    {
                        query = "DAILYINTEGRATED^";
                    }

                    _myNetPositionIntegratedView.ChangeFilter(query + ConfigurationService.NPMarketWatchFilter);
                }
            }

            #endregion

            if (_myNetPositionIntegratedView != null)
            {
                // When the trading source setting reads "7", grid lines follow FTLiteShowGrid; for
                // any other value they follow ShowGrid.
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
            if (!this.OpenOutSide)
            {
                // do nothing
            }
            else
            {
                // The StartsWith check adds the "[OutSide] " title prefix only once, even if the
                // form loads again.
                if (!this.Text.ToString().StartsWith("[OutSide]"))
                    this.Text = "[OutSide] " + this.Text.Trim();
            }
        }
        /// <summary>
        /// Does nothing for a dashboard-hosted form. Otherwise the three filter panels are shown
        /// first, then hidden again when FilterBar is off.
        /// </summary>
        private void ControlFilterPanelVisiblity()
        {
            if (!_IsThisOpenFromDashBoard)
            {
                panel1.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;

                if (!this.FilterBar)
                {
                    panel1.Visible = false;
                    panel2.Visible = false;
                    panel3.Visible = false;

                    if (grdNetPositionIntegrated.RowCount > 0)
                    {
                        grdNetPositionIntegrated.Select();
                        grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ForceScroll);
                    }
                    // With the panels hidden, the split container moves to the top and its height
                    // grows by 44 pixels; for example, a height of 300 becomes 344.
                    splitContainer1.Location = new System.Drawing.Point(0, 0);
                    splitContainer1.Size = new System.Drawing.Size(splitContainer1.Width, splitContainer1.Height + 44);
                    lblFilterBar.Text = "Show FilterBar";
                }
                else
                {
                    cboSecurity.TabIndex = 0;
                    // Source "7", or a dealer tied to one active client while
                    // DynamicDealerAllClientsData is false, starts focus on the security combo.
                    // Every other case starts on the client combo.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") || (ConfigurationService.DynamicDealerAllClientsData == false && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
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
        /// Unlike the common path, this path never changes _npCount. It creates the view under the
        /// DAILYINTEGRATED key, sorted by SCRIP in descending order, with whatever _query currently
        /// holds.
        /// </summary>
        private void NetPositionIntegratedForm_Load_Dashboard()
        {
            try
            {
               

                // The LTP table is fetched here only when the common-path count is exactly 1.
                if (_npCount == 1)
                    LTPCache.GetLTPTable();
                ReportName = "NETPOSITIONQUERY";
                // The report spec has the form "Netposition^KEY^column|direction"; here it is
                // DAILYINTEGRATED, sorted by SCRIP, Descending.
                _myNetPositionIntegratedView = new VirtualGridDataView(this.grdNetPositionIntegrated, this.contextMenuStripIntegratedNetPosition, "RS", "My Net Position", "Netposition^" + "DAILYINTEGRATED" + "^" + "SCRIP" + "|" + "Descending", _query);
                contextMenuStripIntegratedNetPosition.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStripIntegratedNetPosition_Opening);
                _myNetPositionIntegratedView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_myNetPositionIntegratedView_OnUserMenuItemClicked);
                _myNetPositionIntegratedView.CanShowRowHeader = false;
                _myNetPositionIntegratedView.CanSelectDeactiveGrid = true;
                _myNetPositionIntegratedView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                _myNetPositionIntegratedView.onRowColorChange += new EltaDor.Framework.Views.RowColorChange(View_RowColorChange);
                ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["TitleBar"]).Checked = TitleBar;
                (contextMenuStripIntegratedNetPosition).Items["TitleBar"].Click += new EventHandler(NetPositionIntegratedTitleBar_Click);
                _myNetPositionIntegratedView.CanSort = true;
                this.grdNetPositionIntegrated.DataSource = _myNetPositionIntegratedView;
                this.formCustomize("My Net Position", false);
                this.Text = "My Net Position";

                //MTM CALCULATION...

                if (!ConfigurationService.inMemoryReportsDataNetposition && !_isopenfromAdvanceMP)
                {
                    // A client type other than "A" always registers the feed. Type "A" registers
                    // only when all-clients data is dynamic or no active client is set. The
                    // delegate runs the registration asynchronously through BeginInvoke, so
                    // loading goes on without waiting for it.
                    if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") ||
                                (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                                (ConfigurationService.DynamicDealerAllClientsData || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        delRegisterFeed delMyStatus = new delRegisterFeed(RegisterFeed);
                        IAsyncResult FeedReg = delMyStatus.BeginInvoke(null, null);
                    }
                }

                


                ApplyTheam(Name, Application.OpenForms);

             
                // The expression "!inMemoryReportsDataNetposition == true" reads as "not in
                // memory". In that case the M2M calculation is refreshed when the count is 1,
                // under the same client-type rule as the feed registration. When the form is
                // opened from advance MP with a count of 0, the LTP table is fetched first and
                // then the M2M calculation runs.
                if (!ConfigurationService.inMemoryReportsDataNetposition == true && _npCount == 1)
                {
                    if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") ||
           (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                (ConfigurationService.DynamicDealerAllClientsData || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                    }
                }
                else if (!ConfigurationService.inMemoryReportsDataNetposition == true && _npCount == 0 && _isopenfromAdvanceMP)
                {
                    LTPCache.GetLTPTable();
                    EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                }

                if (this._isopenfromAdvanceMP)
                {
                    _npfromF6Count++;
                }

                DisplayStatusBar();

            }
            catch (Exception ex)
            {

                ErrorLogger.HandleError("NetPositionIntegratedForm_Load_Dashboard", ex, strMessageString + "1");
            }
        }
        /// <summary>
        /// Uses the same focus rule as ControlFilterPanelVisiblity, and applies it only while the
        /// filter bar is shown.
        /// </summary>
        public void SetFocusOnControl()
        {
            if (this.FilterBar)
            {
                if (ConfigurationService.getTradingSource().Trim().Equals("7") || (ConfigurationService.DynamicDealerAllClientsData == false && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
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

        private void NetPositionIntegratedForm_Load_Common()
        {

            try
            {
                // The count is raised before it is checked, so only the first common load in the
                // process fetches the LTP table here.
                _npCount += 1;
                if (_npCount == 1)
                    LTPCache.GetLTPTable();
                this.FillConstantData();
                ConfigurationService.IsNetPositionOpen = true;
                // With the open-with-data preference off and data not held in memory, the grid
                // opens empty through "1 = 2". This applies to any user whose client type is not
                // "A", and to a type "A" user with no active client. A type "A" user with an
                // active client keeps the current _query.
                if (PreferencesController.IsNetPositionwithdata == false)
                {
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

                    // Example: null becomes " NetPositionType = 'Settlement'", and "1 = 2" becomes
                    // "1 = 2 and  NetPositionType = 'Settlement'". Both keep only settlement rows.
                    if (string.IsNullOrEmpty(_query))
                    {
                        _query = " NetPositionType = 'Settlement'";
                    }
                    else
                    {
                        _query += " and  NetPositionType = 'Settlement'";
                    }

                    ReportName = "SELFNETPOSITIONQUERY";
                    // Both branches build the same view: key SELFNETPOSITIONQUERY, sorted by "Net
                    // Qty" in ascending order, with the trailing true argument.
                    _myNetPositionIntegratedView = new VirtualGridDataView(this.grdNetPositionIntegrated, this.contextMenuStripIntegratedNetPosition, "RS", "My Net Position", "Netposition^" + "SELFNETPOSITIONQUERY" + "^" + "Net Qty" + "|" + "Ascending", _query, true);
                }
                else
                {
                    ReportName = "SELFNETPOSITIONQUERY";
                    _myNetPositionIntegratedView = new VirtualGridDataView(this.grdNetPositionIntegrated, this.contextMenuStripIntegratedNetPosition, "RS", "My Net Position", "Netposition^" + "SELFNETPOSITIONQUERY" + "^" + "Net Qty" + "|" + "Ascending", _query, true);
                }

                #endregion

                contextMenuStripIntegratedNetPosition.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStripIntegratedNetPosition_Opening);
                _myNetPositionIntegratedView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_myNetPositionIntegratedView_OnUserMenuItemClicked);
                _myNetPositionIntegratedView.CanShowRowHeader = false;
                _myNetPositionIntegratedView.CanSelectDeactiveGrid = true;
                _myNetPositionIntegratedView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                _myNetPositionIntegratedView.onRowColorChange += new EltaDor.Framework.Views.RowColorChange(View_RowColorChange);
                ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["TitleBar"]).Checked = TitleBar;
                (contextMenuStripIntegratedNetPosition).Items["TitleBar"].Click += new EventHandler(NetPositionIntegratedTitleBar_Click);
                ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"]).Checked = PreferencesController.IsSqrOffPositionwithoutBulkOrder;
                (contextMenuStripIntegratedNetPosition).Items["mnuSquareOffPositionWithOutBulkOrder"].Click += new EventHandler(SquareOffPositionWithOutBulkOrder_Click);
                _myNetPositionIntegratedView.CanSort = true;

                // The designed splitter distance is read here, before the hidden-tree branch below
                // sets it to 0.
                _TreeViewWindowLength = (this.splitContainer1.SplitterDistance);

                // The tree-view preference decides whether the tree is populated or the split
                // collapsed, and the label text offers the opposite action.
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

                this.grdNetPositionIntegrated.DataSource = _myNetPositionIntegratedView;
                this.formCustomize("My Net Position", false);
                xmlNode = this.getFormNode("My Net Position", CustomizeType.enumColor);
                if (PreferencesController.IsMyNetPositionOpen == true)
                {
                    this.Text = "My Net Position";
                }

                // Follows the same client-type rule as the dashboard path for starting the
                // asynchronous feed registration.
                if (!ConfigurationService.inMemoryReportsDataNetposition)
                {
                    if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") ||
                            (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                            (ConfigurationService.DynamicDealerAllClientsData || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        delRegisterFeed delMyStatus = new delRegisterFeed(RegisterFeed);
                        IAsyncResult FeedReg = delMyStatus.BeginInvoke(null, null);
                    }
                }

                if (!ConfigurationService.inMemoryReportsDataNetposition)
                {
                    delRegisterFeed delMyStatus = new delRegisterFeed(RegisterFeed);
                    IAsyncResult FeedReg = delMyStatus.BeginInvoke(null, null);
                }

                // The client list is filled before any client text is assigned, so the assigned
                // value can match an entry in the list.
                this.FillClientCodeCombo();
               
                // A type "A" dealer without dynamic all-clients data is fixed to the active
                // client. The combo is disabled, the trading and security lists are filled for
                // that client, and focus moves to the exchange combo.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && ConfigurationService.DynamicDealerAllClientsData == false)
                {                    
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
               
                // Handlers are attached only after the combos are first filled. Texts set from
                // here on, such as cboExchange in the F6 block, can therefore reach the attached
                // handlers.
                this.cboClient.Enter += new System.EventHandler(Combo_ChangeCommitted);
                this.cboClient.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboExchange.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboMktSegment.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboSecurity.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboPeriodicity.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboTradingAccount.Leave += new EventHandler(Combo_ChangeCommitted);
                this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboexchange_SelectedIndexChanged);
                // The client, security, trading account and expiry combos all share the
                // periodicity KeyDown handler.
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
                        // Refreshes the M2M calculation under the same client-type rule used for
                        // feed registration.
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                    }
                }

                // In My Net Position mode, a non-RMS user with in-memory data also gets an M2M
                // refresh.
                if (PreferencesController.IsMyNetPositionOpen && ConfigurationService.RMSUserType == false && ConfigurationService.inMemoryReportsDataNetposition == true)
                {
                    EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                }

                #region F6 form

                // When the previously active child was CombinedNetPositionForm, the filter is
                // parsed the same way CallChangeFilter parses its query. Otherwise it is split on
                // a bare "and", with piece 1 supplying the UMC used to look up the scrip name.
                if (PreferencesController.IsOpenNetPositionSelectedScrip || this.ActiveMdiChildForm.Equals("CombinedNetPositionForm"))
                {
                    if (!PreferencesController.IsMyNetPositionOpen && !string.IsNullOrEmpty(ConfigurationService.NPMarketWatchFilter))
                    {
                        if (this.ActiveMdiChildForm.Equals("CombinedNetPositionForm"))
                        {
                            // Example: "ClientCode = 'C01' and Exchange in ('NSE','BSE') and
                            // Segment = 'Equities'" gives client C01, exchange "NSE+BSE" and
                            // segment "Equities".
                            String[] Symbol = ConfigurationService.NPMarketWatchFilter.Split(new string[] { " and " }, StringSplitOptions.None);
                            cboClient.Text = Symbol[0].Split('=')[1].ToString().Replace("'", "").Trim();

                            string exch = Symbol[1].Split(new string[] { " in" }, StringSplitOptions.None)[1].ToString().Replace("'", "").Trim();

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
                            DataTable dt = EltaDorApplication.ReportDataCache.GetDataTable("NETPOSITIONQUERY");

                            // Works like the dashboard lookup but reads the UMC from piece 1. The
                            // first matching Scrip is shown, or, with no match, the value from
                            // piece 0.
                            var results = from table in dt.AsEnumerable()
                                          where (table.Field<string>("UMC") == Symbol[1].Split('=')[1].Replace("'", "").Trim())
                                          select table.Field<string>("Scrip");

                            List<string> Data = results.ToList();

                            if (Data.Count > 0)
                            {
                                cboSecurity.Text = Data[0].Trim().ToString();
                            }
                            else
                            {
                                cboSecurity.Text = Symbol[0].Split('=')[1].Replace("'", "").Trim();
                            }
                        }
                        
                        // "1 = 1" holds for every row. The view has already been created, so this
                        // changes only later uses of _query.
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

                // The trading account and expiry combos start at "(ALL)" on every common load.
                cboTradingAccount.Text = "(ALL)";
                cboExpiryDate.Text = "(ALL)";

                // A set active client overrides any client text the F6 block parsed.
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
                }

                cboClient.Focus();
                // The previous values are taken only after every default and F6 assignment above,
                // so they record the combos as the user first sees them.
                PrevExchange = cboExchange.Text;
                PrevSegment = cboMktSegment.Text;
                PrevPeriodicity = cboPeriodicity.Text;
                PrevClientType = cboClientType.Text;
                tvNetPosition.TabStop = false;
                DisplayStatusBar();
                // Autocomplete lists are loaded last, after the combos hold their initial values.
                LoadAutoCompleteForScrip();
                LoadAutoCompleteForClient();
                
            }
            catch (Exception ex)
            {

                ErrorLogger.HandleError("NetPositionIntegratedForm_Load_Common", ex, strMessageString + "1");
            }
        }
        #endregion
    }
}
