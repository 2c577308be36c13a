/*
 * Shows one portfolio of scrips in a grid whose VirtualGridDataView subscribes them to the feed,
 * and opens order windows, content pages and other tools for the selected scrip. A static count of
 * loaded watches rises on Load and falls on most closes, and the constructor checks it against the
 * login's limit; a watch over that limit is built but never shown. View events and the Add methods
 * set a modified flag that SaveChangedPortFolio reads and that saving, loading and the prompt
 * clear. SaveWorkspaceDetails writes a Hashtable that LoadWorkspaceDetails reads back, by
 * portfolio name when the title carries one and by the saved rows otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Market Watch: the scrips of a portfolio with their live quotes. The grid is filled and
    /// kept up to date by a VirtualGridDataView, which subscribes the scrips to the feed.
    /// </summary>
    public partial class MarketWatchForm : BaseForm, ISecurityToolbar, ISelectedPacket, IWorkspace, IPrintable, ICustomize
    {
        /// <summary>
        /// Market watches open at present, shared by every instance.
        /// </summary>
        private static int _mwCount;
        /// <summary>
        /// Prefix for error log entries; each handler appends its own method name, as in
        /// "...MarketWatchForm.AutoLoadDefaultPortfolio()".
        /// </summary>
        private string strMessageString = "EltaDor.UI.Forms.Market.MarketWatchForm.";
        private VirtualGridDataView myView;
        /// <summary>
        /// Set by the view's change events and by AddScrip/AddScrips. Cleared by a portfolio save,
        /// by SaveChangedPortFolio, by AutoLoadDefaultPortfolio and at the end of
        /// LoadWorkspaceDetails.
        /// </summary>
        private bool _isPortfolioModified;
        /// <summary>
        /// Set only in the constructor; once true, ShowMe returns at once, so Load never runs and
        /// this watch never enters the count.
        /// </summary>
        private bool _mwLimitover;
        /// <summary>
        /// Makes Load count this instance once, and lets the closing handler subtract it only if it
        /// was counted.
        /// </summary>
        private bool _counted;
        /// <summary>
        /// When true, AutoLoadDefaultPortfolio does nothing. LoadWorkspaceDetails sets it before
        /// ShowMe fires Load, so a restored watch keeps its saved rows.
        /// </summary>
        public bool _CreateProfileCall = false;
        /// <summary>
        /// Saved as the text "TRUE" or "FALSE"; on load a "TRUE" with a portfolio name takes the
        /// rows from the server, not from the local portfolio tables.
        /// </summary>
        public bool IsServerPortfolio = false;

        /// <summary>
        /// The count holds only watches that have loaded. With a limit of 3 and three watches
        /// loaded, _mwCount is 3, 3 &gt;= 3 holds, and this fourth watch is marked over the limit.
        /// </summary>
        public MarketWatchForm()
        {
            // The limit comes with the login (-1 is no limit); a watch over it is built but never
            // shown.
            if (ConfigurationService.MarketWatchLimit != -1 && _mwCount >= ConfigurationService.MarketWatchLimit)
            {
                _mwLimitover = true;
                ConfigurationService.MarketWatchLimitOver = true;
                CommonUtility.ShowMessage("Number of MarketWatch are more than the specified limit of " + ConfigurationService.MarketWatchLimit + ".", "EltaDor");
            }
            // The form and view are still built for an over-limit watch, so callers get a complete
            // object, one that ShowMe will not display.
            InitializeComponent();
            myView = new VirtualGridDataView(grdMarketWatch, cxtMenuMarketWatch, "QP", "Market Watch");
            applyLayout(myView.Name);
            // The source id is trimmed before the compare, so padding around "7" still selects the
            // FTLiteShowGrid preference.
            myView.ShowGrid = ConfigurationService.getTradingSource().Trim().Equals("7") ? PreferencesController.FTLiteShowGrid : PreferencesController.ShowGrid;
            // Deletes, edits and grid additions all go to one handler that marks the portfolio
            // modified; a save raised by the view clears the mark.
            myView.OnViewDataDeleted += myView_OnViewDataChanged;
            myView.OnViewDataChanged += myView_OnViewDataChanged;
            myView.OnGridAdd += myView_OnViewDataChanged;
            myView.OnPortfolioSaved += delegate { _isPortfolioModified = false; };
            myView.OnUserMenuItemClicked += OnUserMenuClick_MenuItems;
            // Bound last, after every view handler is attached.
            grdMarketWatch.DataSource = myView;
        }

        /// <summary>
        /// Gets the view that holds the scrips of this watch.
        /// </summary>
        public VirtualGridDataView ViewInstance
        {
            get { return myView; }
        }

        /// <summary>
        /// Reads and writes the static count, so a set through any instance changes the limit check
        /// for every later watch.
        /// </summary>
        public int MWCount
        {
            get { return _mwCount; }
            set { _mwCount = value; }
        }

        /// <summary>
        /// True when this watch would pass the market watch limit of the user.
        /// </summary>
        public bool MWLimitover
        {
            get { return _mwLimitover; }
        }

        /// <summary>
        /// Shows the watch in the main window: as a tab of the market watch container when the
        /// tab-wise preference is on, else as a child window. A null parent shows it outside.
        /// </summary>
        public void ShowMe(Form mdiparent)
        {
            if (_mwLimitover)
                return;
            // Tab-wise needs a parent; with a null parent the else branch runs, sets MdiParent to
            // null and shows the watch as a top-level window.
            if (PreferencesController.IsMarketWatchTabWise && mdiparent != null)
            {
                // The shared container is reused while it is open, and a new one is made when none
                // exists or the last one has closed.
                if (MainFormController._MktWatchContainer == null || !MainFormController._MktWatchContainer.IsMarketWatchContainerOpen)
                {
                    MainFormController._MktWatchContainer = new MarketWatchContainer();
                    MainFormController._MktWatchContainer.MdiParent = mdiparent;
                    MainFormController._MktWatchContainer.Show();
                }
                MainFormController._MktWatchContainer.AddExistingMarketWatchInNewTab(this);
            }
            else
            {
                MdiParent = mdiparent;
                Show();
                BringToFront();
            }
        }

        private void MarketWatchForm_Load(object sender, EventArgs e)
        {
            // Counting here, and not in the constructor, keeps watches that are never shown out of
            // the count.
            if (!_counted)
            {
                _counted = true;
                _mwCount++;
            }
            formCustomize(myView.Name, false);
            // Runs after the count rises, so the first watch to load sees _mwCount equal to 1.
            AutoLoadDefaultPortfolio();
        }

        /// <summary>
        /// The first watch of the session opens the user's default portfolio.
        /// </summary>
        private void AutoLoadDefaultPortfolio()
        {
            // Skips a workspace restore, a watch that already has rows, and one whose title is no
            // longer the designer's "Market Watch".
            if (_CreateProfileCall || myView.RowCount > 0 || !Text.Equals("Market Watch"))
                return;
            try
            {
                int portfolioID;
                string portfolioName = string.Empty;
                // Only the single loaded watch opens the default portfolio. For any later watch
                // portfolioName stays empty, so the title is left as it is.
                if (_mwCount == 1)
                    CommonUtility.GetSelectedPortfolio(out portfolioID, out portfolioName, myView, EltaDorApplication.DealerInfo.ExchangeNameList);
                if (!string.IsNullOrEmpty(portfolioName))
                    Text = portfolioName;
                // The watch starts unmodified, whatever change events the load raised.
                _isPortfolioModified = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "AutoLoadDefaultPortfolio()", ex, "1");
            }
        }

        private void myView_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            _isPortfolioModified = true;
            // Also clears the application-wide saved flag; nothing in this form sets it back to
            // true.
            ConfigurationService.IsPortfolioSavedMW = false;
        }

        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            myView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
            _isPortfolioModified = true;
            ConfigurationService.IsPortfolioSavedMW = false;
        }

        public void AddScrips(string[][] keymaps)
        {
            myView.AddScrips(keymaps);
            _isPortfolioModified = true;
            ConfigurationService.IsPortfolioSavedMW = false;
        }

        public void AddScrips(DataTable dt)
        {
            // A null key column is passed, and a null or empty result adds nothing, so the
            // modified flag is left unchanged.
            string[][] keymaps = CommonUtility.returnMapKeyArray(dt, null);
            if (keymaps != null && keymaps.Length > 0)
                AddScrips(keymaps);
        }

        public int NoOfScripAdded()
        {
            return myView.NoOfScripAdded();
        }

        public IPacket GetSelectedPacket()
        {
            // Null when nothing is selected or when the selected item is not an IPacket.
            return myView.GetSelectedItem() as IPacket;
        }

        /// <summary>
        /// Makes the selected scrip of this watch the one order and quote windows open for.
        /// </summary>
        public void SetSelectedQuotepacket()
        {
            IPacket packet = GetSelectedPacket();
            // With no packet selected, the application's selected packet stays as it was.
            if (packet != null)
                EltaDorApplication.ApplicationController.SelectedPacket = packet;
        }

        /// <summary>
        /// Offers to save the changes made to the portfolio shown, before another one replaces it.
        /// </summary>
        public void SaveChangedPortFolio()
        {
            // Asks only when the watch has changes and at least one row. A No, an unmodified watch
            // and an empty one all skip the save.
            if (_isPortfolioModified && myView.RowCount > 0
                && CommonUtility.ShowMessage("Do you want to save the changes of " + Text + " ?", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CommonServiceUtility.SavePortFolio(myView, this);
            }
            // Cleared on every path, so the same changes are not offered again.
            _isPortfolioModified = false;
        }

        public void Customize(CustomizeDO customizeDO)
        {
            // When the view's PortFolioBackColor is set, the customize settings are not applied
            // and the grid is not redrawn.
            if (!myView.PortFolioBackColor)
            {
                formCustomize(myView.Name, false);
                myView.RefreshGrid();
            }
        }

        public void Print()
        {
            // Print and PrintPreview pass the same view data, headings and sizes; only the output
            // differs.
            PrintReport.Print(myView.GetData(false), myView.ColumnHeadings, myView.ColCount, myView.RowCount, myView.Name, myView.ProfileName, myView.PortFolioName);
        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(myView.GetData(false), myView.ColumnHeadings, myView.ColCount, myView.RowCount, myView.Name, myView.ProfileName, myView.PortFolioName);
        }

        #region IWorkspace

        /// <summary>
        /// A named portfolio is saved by name; any other watch saves its rows under "Data".
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // Values are stored as their own types; LoadWorkspaceDetails casts them back, such as
            // Color and Size, so the types must match on both sides.
            Hashtable content = new Hashtable();
            content.Add("CurrentSize", this.Size);
            content.Add("Top", this.Top);
            content.Add("Left", this.Left);
            content.Add("GridBackColor", myView.BackGroundColor);
            content.Add("GridForeColor", myView.ForeGroundColor);
            content.Add("SelectedColumnList", myView.ViewColumnProfile.SelectedColumnList);
            content.Add("ViewColumnProfile", myView.ViewColumnProfile);
            content.Add("ShowGrid", myView.ShowGrid);
            content.Add("FormText", this.Text);
            // Written as the upper-cased text of the bool, which the loader compares against
            // "TRUE".
            content.Add("IsServerPortfolio", IsServerPortfolio.ToString().ToUpper());
            // A title of "Growth Portfolio" saves "Growth" as the name and no rows. "Market Watch"
            // saves an empty name and its rows under "Data". The match is case-sensitive and needs
            // the leading space.
            if (this.Text.Contains(" Portfolio"))
            {
                content.Add("PortFolioName", this.Text.Substring(0, this.Text.IndexOf(" Portfolio")).Trim());
            }
            else
            {
                content.Add("PortFolioName", "");
                content.Add("Data", GetViewPortFolio());
            }
            // True only when the watch is neither an MDI child nor inside another control such as
            // a container tab.
            content.Add("OpenOutSide", MdiParent == null && Parent == null);
            return content;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Set first, so the Load that ShowMe triggers below does not load the default
            // portfolio over the restored rows.
            _CreateProfileCall = true;
            // A missing key leaves the view's current setting in place.
            if (wspTable.ContainsKey("GridBackColor"))
                myView.BackGroundColor = (Color)wspTable["GridBackColor"];
            if (wspTable.ContainsKey("GridForeColor"))
                myView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            if (wspTable.ContainsKey("ShowGrid"))
                myView.ShowGrid = (bool)wspTable["ShowGrid"];
            // The Hashtable indexer gives null for a missing key, so an older workspace without
            // column data skips this step. The column list is copied into the profile before the
            // view takes it.
            if (wspTable["ViewColumnProfile"] != null && wspTable["SelectedColumnList"] != null)
            {
                ((ColumnProfile)wspTable["ViewColumnProfile"]).SelectedColumnList = new ArrayList(wspTable["SelectedColumnList"] as ArrayList);
                myView.SetPortFolioColumnProfile(wspTable["ViewColumnProfile"] as ColumnProfile);
            }
            string portfolioName = wspTable.ContainsKey("PortFolioName") ? wspTable["PortFolioName"].ToString() : string.Empty;
            IsServerPortfolio = wspTable.ContainsKey("IsServerPortfolio") && wspTable["IsServerPortfolio"].ToString().ToUpper().Equals("TRUE");
            DataTable dt = null;
            // One of three row sources is used: a server portfolio, a local named portfolio, or
            // the rows saved under "Data". With none of them the watch opens empty.
            if (!string.IsNullOrEmpty(portfolioName) && IsServerPortfolio)
            {
                // The server's tickers are fetched first and then resolved into scrip rows for the
                // dealer's exchanges.
                using (PortfolioDAL pdal = new PortfolioDAL())
                    dt = pdal.GetServerPortfolioDetails(LoadServerTickers(portfolioName), EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio);
            }
            else if (!string.IsNullOrEmpty(portfolioName))
            {
                using (PortfolioDAL pdal = new PortfolioDAL())
                {
                    DataView dv = pdal.GetExchangeName(pdal.GetPortFoiloID(portfolioName), EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio).DefaultView;
                    // Keeps only rows on exchanges in the dealer's search list, plus spacer rows.
                    // The list is put into the IN clause as it stands, so it must already be in
                    // that form.
                    dv.RowFilter = "ExchangeCode in (" + EltaDorApplication.DealerInfo.ExchangeSearchList + ") OR isBlankRow ='TRUE'";
                    dt = dv.ToTable();
                }
            }
            else if (wspTable["Data"] != null)
            {
                // Rows as GetViewPortFolio wrote them: source, scrip code, UMC, short name, long name. A scrip code
                // without "~" is an equity's, which the scrip lookup tells from a derivative by its instrument type.
                dt = new DataTable();
                // Rows are added by position in this column order. Saved {"NSE", code, umc, short,
                // long} becomes ExchangeCode NSE, Token umc, symbol short, ExpiryText code and
                // isBlankRow FALSE; the long name is dropped.
                dt.Columns.AddRange(new DataColumn[] { new DataColumn("ExchangeCode"), new DataColumn("InstrumentType"), new DataColumn("InstrumentName"), new DataColumn("Token"), new DataColumn("symbol"), new DataColumn("ExpiryText"), new DataColumn("isBlankRow") });
                foreach (string[] row in (string[][])wspTable["Data"])
                {
                    // Only the first item marks a spacer; the "-1" values saved with it are
                    // ignored.
                    if (row[0].Equals("BlankRow"))
                        dt.Rows.Add(new object[] { "", "", "", "", "", "", "TRUE" });
                    else
                        dt.Rows.Add(new object[] { row[0], row[1].Contains("~") ? "" : CommonUtility.Equities, "", row[2], row[3], row[1], "FALSE" });
                }
            }
            if (dt != null)
            {
                // "Token" is the key column only for rows rebuilt from saved data (saved data and
                // no portfolio name); DAL tables are mapped with a null key column.
                string[][] keymaps = CommonUtility.returnMapKeyArray(dt, wspTable["Data"] != null && string.IsNullOrEmpty(portfolioName) ? "Token" : null);
                if (keymaps != null && keymaps.Length > 0)
                    myView.AddScrips(keymaps);
            }
            // OpenOutSide was stored as a bool, so its text "True" or "False" converts back; a
            // missing key means inside the main window.
            bool openOutSide = wspTable.ContainsKey("OpenOutSide") && Convert.ToBoolean(wspTable["OpenOutSide"].ToString());
            // The watch is shown before its size, position and title are restored, and Load runs
            // here.
            ShowMe(openOutSide ? null : mainFormInstance);
            if (wspTable.ContainsKey("CurrentSize"))
                this.Size = (Size)wspTable["CurrentSize"];
            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);
            // Setting the title after ShowMe fires TextChanged, which renames the container tab
            // when the watch sits in one.
            if (wspTable.ContainsKey("FormText"))
                this.Text = wspTable["FormText"].ToString();
            // Cleared last, after every restored row has raised its change events.
            _isPortfolioModified = false;
        }

        /// <summary>
        /// Asks the feed API for the tickers of a portfolio kept on the server, as
        /// "exchange.ticker" items.
        /// </summary>
        private string[] LoadServerTickers(string portfolioName)
        {
            List<string> tickers = new List<string>();
            // Only the portfolio name is URL-escaped; the columns and withFeed fields stay empty
            // and compression is off.
            string args = string.Format("UserId={0}&SessionNo={1}&Source={2}&TemplateName={3}&Columns=&compressed=False&withFeed="
                , EltaDorApplication.DealerInfo.ClientCode, EltaDorApplication.DealerInfo.SessionNo, ConfigurationService.getTradingSource(), Uri.EscapeDataString(portfolioName));
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string response = new WebRequestProcessor(ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.LoadMWatch?" + args).GetResponse();
            Dictionary<string, string> values = serializer.Deserialize<Dictionary<string, string>>(response);
            // Any error code other than "0", or no TickerList, gives an empty array, and the
            // server path then finds no scrips.
            if (values != null && values.ContainsKey("TickerList") && values["ErrorCode"].Trim().Equals("0"))
            {
                // TickerList is itself JSON text, a list of objects, so it needs a second
                // deserialize.
                foreach (Dictionary<string, string> ticker in serializer.Deserialize<List<Dictionary<string, string>>>(values["TickerList"]))
                {
                    string exchange, symbol;
                    ticker.TryGetValue("exchange", out exchange);
                    ticker.TryGetValue("ticker", out symbol);
                    // {"exchange":"NSE","ticker":"ACC"} gives "NSE.ACC"; a missing field adds
                    // nothing, so a missing exchange gives ".ACC".
                    tickers.Add(exchange + "." + symbol);
                }
            }
            return tickers.ToArray();
        }

        /// <summary>
        /// The rows of the watch; a spacer row is saved as "BlankRow".
        /// </summary>
        private string[][] GetViewPortFolio()
        {
            List<object> data = myView.GetPortfolioQuotePacketData();
            // A null here is saved as a null "Data" entry, which LoadWorkspaceDetails then skips.
            if (data == null)
                return null;
            string[][] keymap = new string[data.Count][];
            for (int i = 0; i < data.Count; i++)
            {
                IPacket packet = data[i] as IPacket;
                // Any row that is not an IPacket counts as a spacer; "-1" fills the remaining
                // items so every row has five entries.
                keymap[i] = packet != null
                    ? new string[] { packet.SourceName, packet.ScripCode, packet.Umc, packet.ShortName, packet.LongName }
                    : new string[] { "BlankRow", "-1", "-1", "-1", "-1" };
            }
            return keymap;
        }

        #endregion

        private void OnUserMenuClick_MenuItems(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Null when no QuotePacket is selected; only the option chain and content page entries
            // use it, and both check for null.
            QuotePacket qp = myView.GetSelectedItem() as QuotePacket;
            // The item name is upper-cased, so matching ignores case; a name with no case does
            // nothing.
            switch (((ToolStripItem)sender).Name.ToUpper())
            {
                // The order form gets the menu id in its mixed-case form, as OpenOrderForm expects
                // it.
                case "MNUBUYORDERFORMCA":
                    OpenOrderForm("mnuBuyOrderFormCA");
                    break;
                case "MNUSELLORDERFORMCA":
                    OpenOrderForm("mnuSellOrderFormCA");
                    break;
                case "MNUMARKETPICTURE":
                    EltaDorApplication.MainFormController.OpenMarketPicture();
                    break;
                case "MNUMARKETMOVEMENTEQUITY":
                    EltaDorApplication.MainFormController.OpenMarketMovement();
                    break;
                case "MNUOPTIONCHAIN":
                    if (qp != null)
                        EltaDorApplication.MainFormController.OpenOptionChain(qp.SourceName, qp.ShortName, qp.getFieldValue("ExpiryDate"));
                    break;
                case "MNUBUYORDER":
                    OpenOrderForm("mnuPlaceBuyOrders");
                    break;
                case "MNUSELLORDER":
                    OpenOrderForm("mnuPlaceSellOrders");
                    break;
                case "MNUFASTBUYORDER":
                    OpenOrderForm("mnuFastOrderEntryEquity");
                    break;
                case "MNUSTARTSCANNING":
                    EltaDorApplication.MainFormController.OpenPortfolioScanner();
                    break;
                case "MNUSCANNERLOG":
                    EltaDorApplication.MainFormController.OpenAlertLogReport("", "", "", "", "", "", "", "");
                    break;
                // Market Statistics: the content page of the entry, the equity pages for the
                // selected scrip's symbol (an NSE or BSE one).
                case "MNUOVERVIEW": case "MNUNEWS": case "MNUCOMPARESTOCK": case "MNUFINANCIALDATA": case "MNUSTOCKHISTORY": case "MNUCOMPANYRESULT": case "MNUCHARTDATA": case "MNUCOMPANYINFO":
                case "MNUMARKETOVERVIEW": case "MNUMARKETNEWS": case "MNUMARKETSUMMARY": case "MNUTOPGAINERS": case "MNUTOPLOSERS": case "MNUTOPVOLUME": case "MNUMARKETSCREENER":
                case "MNUDAILYTURNOVER": case "MNUCONTRACTDETAILS": case "MNUHISTORICALPRICES": case "MNUPRICEWATCH":
                case "MNUCOMTOPGAINERS": case "MNUCOMTOPLOSERS": case "MNUCOMTOPVOLUME": case "MNUCOMHIGHLOWOI": case "MNUCOMDECREASEINOI": case "MNUCOMINCREASEINOI":
                case "MNUCOMSPOTGAINERSLOSERS": case "MNUCOMADVANCEDECLINES": case "MNUCOMMARKETBREADTH": case "MNUCOMNEWS": case "MNUCOMCLOSINGPRICE": case "MNUCOMCOMMODITYSEARCH": case "MNUCOMINDICES":
                    // Every content page needs the configured content URL; without one a message
                    // is shown and nothing opens.
                    string url = ConfigurationService.GetContentUrl();
                    if (string.IsNullOrEmpty(url))
                    {
                        CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The upper-cased item name picks the page. A scrip from any other source, or
                    // no selection, sends an empty symbol.
                    EltaDorApplication.MainFormController.OpenContentUrlPage(((ToolStripItem)sender).Name.ToUpper(), url, qp != null && (qp.SourceName.Equals("NSE") || qp.SourceName.Equals("BSE")) ? qp.ShortName : "");
                    break;
            }
        }

        /// <summary>
        /// Opens the order window of the menu id through the main window. Kept out of the handlers that call it: Mono, which
        /// has no WPF, cannot compile a method that names MainForm's members, and the watch's other entries go on working there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OpenOrderForm(string menuName)
        {
            MainFormController._mainForm.OpenOrderForm(menuName);
        }

        /// <summary>
        /// Double-click on any data row opens the same buy order form as the "MNUBUYORDERFORMCA"
        /// menu entry.
        /// </summary>
        private void grdMarketWatch_CellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // Row 0 is the header.
            if (e.RowIndex > 0)
                OpenOrderForm("mnuBuyOrderFormCA");
        }

        private void grdMarketWatch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r' in KeyPress and opens the buy order form.
            if (e.KeyChar == '\r')
                OpenOrderForm("mnuBuyOrderFormCA");
        }

        private void grdMarketWatch_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // A click on any cell, the header included, updates the application's selected packet.
            SetSelectedQuotepacket();
        }

        private void MarketWatchForm_TextChanged(object sender, EventArgs e)
        {
            // Keeps the container tab's caption in step with the title; the "   X" suffix is added
            // on every change.
            if (this.Parent != null && this.Parent is TabPage)
                ((TabPage)this.Parent).Text = this.Text + "   X";
        }

        private void MarketWatchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The designer's Tag is "Market Watch^grdMarketWatch"; only a Tag of exactly
            // "FORCECLOSE" skips the prompt.
            string tag = this.Tag == null ? "" : this.Tag.ToString();
            // A watch in a container tab was already confirmed by the container.
            if (!tag.Equals("FORCECLOSE") && !(this.Parent is TabPage) && e.CloseReason == CloseReason.UserClosing
                && CommonUtility.ShowMessage("Do you want to Close Market Watch.", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            // When the owner or MDI parent is closing, the view stays open and the count and limit
            // flag are not changed.
            if (e.CloseReason != CloseReason.FormOwnerClosing && e.CloseReason != CloseReason.MdiFormClosing)
            {
                myView.CloseView();
                if (_counted)
                    _mwCount--;
                _counted = false;
                // Any close that reaches this point also resets the limit flag, so the next watch
                // is checked again.
                ConfigurationService.MarketWatchLimitOver = false;
            }
            try
            {
                // Runs on every close that was not cancelled, owner and MDI closes included; a
                // failure is logged and does not stop the close.
                using (ProfileDAL pdal = new ProfileDAL())
                    pdal.SetGrid("Market Watch", myView.ShowGrid ? 1 : 0);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "MarketWatchForm_FormClosing()", ex, "1");
            }
        }
    }
}
