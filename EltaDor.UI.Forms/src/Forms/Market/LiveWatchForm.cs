/*
 * Shows a live watch grid of scrips and keeps it in step with the rest of the trading UI. The
 * constructor builds a VirtualGridDataView over the grid and its context menu, wires the view's
 * events, and fills it from a scrip-master query; on Shown the rows are sorted on the symbol
 * column and the first row is selected. Workspace save and load carry the layout, colours, fonts,
 * column profile and scrip list in a Hashtable, and load may refill the list from the feed API
 * server or the local portfolio tables. Context-menu clicks are routed by menu name to order
 * forms, alert logs, scanners and content pages. Static counters and ConfigurationService flags
 * such as IsPortfolioSavedMW, MarketWatchLimitOver and rows are shared with other windows and are
 * changed by adds, edits and closing.
 */
#region Using Directives

using EltaDor.CustomControls;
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
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Newtonsoft.Json;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Form that shows Market Watch.
    /// </summary>
    public class LiveWatchForm : BaseForm, ISecurityToolbar, ISelectedPacket, IWorkspace,
                                     IPrintable, ICustomize
    {
        /// <summary>
        /// Static and shared by every instance; the constructor sets it to true, and nothing in
        /// this class sets it back to false.
        /// </summary>
        public static bool isLiveWatchFormLoaded = false;
        #region Variables for Market Watch
        /// <summary>
        /// The data view that owns the grid's rows and columns; adding, sorting, printing and
        /// reading cells all go through it, and the grid reads it as its DataSource.
        /// </summary>
        VirtualGridDataView myView;
        private bool _isLoadingFromWorkspace = false;
        /// <summary>
        /// When true, AutoLoadDefaultPortfolio returns without touching the title or the watch
        /// list.
        /// </summary>
        public bool _CreateProfileCall = false;
        private PortfolioSaveForm _portfolio;
        /// <summary>
        /// Dirty flag for the shown scrip list. The add, delete, change and grid-add paths set it
        /// to true; the portfolio-saved event and a direct close reset it to false.
        /// </summary>
        private bool _isPortfolioModified;
        /// <summary>
        /// Static, so one counter is shared by every form; MWCount exposes it, closing lowers it,
        /// and AutoLoadDefaultPortfolio only reads the selected portfolio when it equals 1.
        /// </summary>
        private static int _mwCount;
        /// <summary>
        /// Prefix placed before the method name in error-log entries, so that a log line names this
        /// class and the failing method.
        /// </summary>
        private string strMessageString = "EltaDor.UI.Forms.Market.LiveWatchForm.";
        System.Xml.XmlNode xmlNode;
        /// <summary>
        /// Cache for row colours, keyed by the Buy/Sell attribute name, holding { back colour, fore
        /// colour }; it is filled the first time an attribute is read from xmlNode and then reused.
        /// </summary>
        Dictionary<string, object[]> colorCollection = new Dictionary<string, object[]>();
        /// <summary>
        /// Created in InitiliazeMarketWatch; LoadWorkspaceDetails holds it for the whole restore,
        /// so two restores on the same form cannot interleave.
        /// </summary>
        private object lockObj;
        private QuotePacket qp;
        /// <summary>
        /// Set by ShowMe. It decides whether closing asks for confirmation and which of the two
        /// menu switches in OnUserMenuClick_MenuItems runs.
        /// </summary>
        private bool isMarketWatchInsideTab;
        /// <summary>
        /// Chooses how a named portfolio is reloaded in LoadWorkspaceDetails: from the feed API
        /// when true, from local portfolio tables when false. It is saved as the text "TRUE" or
        /// "FALSE".
        /// </summary>
        public bool IsServerPortfolio = false;
        #endregion

        /// <summary>
        /// Zero-based view row whose alert tooltip was last handled; starting at -1 makes the first
        /// hover over any data row show its tooltip.
        /// </summary>
        int grdRowIndex = -1;

        /// <summary>
        /// One-shot flag: Leave sets it, and the next DragLeave consumes it to start a single drag
        /// of the selected item.
        /// </summary>
        bool isPreviousMouseDownCompleted;
        bool isDragging = false;
        //To get the watchList count
        public int _livewatchCount = 0;
        /// <summary>
        /// Shows a row's AlertMessage on hover; Dispose releases it.
        /// </summary>
        ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Kept so repeated "customize column" clicks reuse one open form instead of opening
        /// several; it is recreated once it has been disposed.
        /// </summary>
        CustomizeColumnformula objcustomizeform = null;

        private System.ComponentModel.IContainer components;
        private EltaDor.CustomControls.VirtualGrid grdLiveWatch;
        private System.Windows.Forms.ContextMenuStrip cxtMenuMarketWatch;

        /// <summary>
        /// Signature used to re-post the row-colour event onto the UI thread when it is raised from
        /// another thread.
        /// </summary>
        private delegate void crossThreadColorDelegate(object sender, RowColorEventArgs e);

        #region Gets

        /// <summary>
        /// Gets widget instance.
        /// </summary>
        public VirtualGridDataView ViewInstance
        {
            get
            {
                return myView;
            }
        }

        /// <summary>
        /// Instance property over the static counter, so getting or setting it through any form
        /// reads or changes the one value that all forms share.
        /// </summary>
        public int MWCount
        {
            get
            {
                return _mwCount;
            }
            set
            {
                _mwCount = value;
            }
        }
        #endregion

        /// <summary>
        /// Top row of the active selected range, recorded on mouse down.
        /// </summary>
        int startIndex = -1;
        int targetIndex = -1;

        /// <summary>
        /// Builds the form and loads its scrips before isLiveWatchFormLoaded is set. Failures
        /// inside InitiliazeMarketWatch are swallowed there, so the flag is set even when setup
        /// stopped part way.
        /// </summary>
        public LiveWatchForm()
        {
            InitiliazeMarketWatch();
            isLiveWatchFormLoaded = true;
        }

        /// <summary>
        /// Order matters: the designer controls must exist before the view wraps them, the view's
        /// settings and handlers must be in place before it becomes the grid's DataSource, and the
        /// sort column must be chosen before rows are loaded. Any exception ends setup silently,
        /// leaving the steps after it undone.
        /// </summary>
        private void InitiliazeMarketWatch()
        {
            try
            {
                // Creates grdLiveWatch and cxtMenuMarketWatch; the view constructor on the next
                // lines takes both, so this call has to come first.
                InitializeComponent();
                MaximizeBox = false;


                myView = new VirtualGridDataView(grdLiveWatch, cxtMenuMarketWatch, "QP", "Live Watch");

                // Applies the layout stored under the view's name before any event handler is
                // attached, so restoring it does not trigger the dirty-flag handlers.
                applyLayout(myView.Name);

                cxtMenuMarketWatch.Opening += cxtMenuMarketWatch_Opening;                
                // These view events all mark the list as changed or saved. The dirty flag
                // therefore follows edits made through the grid itself, not only calls made on
                // this form.
                myView.OnViewDataDeleted += myView_OnViewDataDeleted;
                myView.OnPortfolioSaved += myView_OnPortfolioSaved;
                myView.OnViewDataChanged += myView_OnViewDataChanged;
                myView.OnGridAdd += myView_OnGridAdd;
                // The row-colour event may be raised off the UI thread; its handler re-posts
                // itself to the UI thread with BeginInvoke.
                myView.onRowColorChange += myView_onRowColorChange;

                // The row header column is shown only when the frozen-ticker option is configured.
                myView.CanShowRowHeader = ConfigurationService.UseFrozenTicker;
                
                //To Get the Grid Lines
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    myView.ShowGrid = PreferencesController.FTLiteShowGrid;
                }
                else
                {
                    myView.ShowGrid = PreferencesController.ShowGrid;
                }
                // The grid starts reading rows only from here on, after the row header and
                // grid-line options have been set.
                grdLiveWatch.DataSource = myView;
                lockObj = new object();

                // Context-menu item clicks raised by the view are routed to the name-based switch
                // in OnUserMenuClick_MenuItems.
                myView.OnUserMenuItemClicked += OnUserMenuClick_MenuItems;

                // The per-cell query handler is attached only when the UseInvisionService option
                // is on.
                if (ConfigurationService.UseInvisionService)
                {
                    grdLiveWatch.QueryCellInfo += grdMarketWatch_QueryCellInfo;
                }

                // Picks the first selected column whose ID is the symbol field as the sort column,
                // descending. Only the profile is set here; the rows are actually sorted later by
                // SortOnField, when the form is shown.
                foreach (ColumnDefinition c in myView.ViewColumnProfile.SelectedColumnList)
                {
                    if (c.ID.Equals((int)Field.SYMBOL))
                    {
                        myView.ViewColumnProfile.SortOn = c;
                        myView.ViewColumnProfile.IsAscending = false;
                        break;
                    }
                }                
                // Runs last, so scrips are added into a view that already has its columns, sort
                // choice and handlers.
                LoadLiveWatchData();
            }
            catch
            {
              
            }
        }

        /// <summary>
        /// Puts this form into the shared market-watch container as a new tab. A container is
        /// created, docked and shown only when none exists or the current one reports it is closed;
        /// otherwise mdiparent is ignored and the existing container is reused. Passing null, as
        /// the outside-window restore does, creates a container with no MDI parent.
        /// </summary>
        public void ShowMe(Form mdiparent)
        {
            if (MainFormController._MktWatchContainer == null || !MainFormController._MktWatchContainer.IsMarketWatchContainerOpen)
            {
                MainFormController._MktWatchContainer = new MarketWatchContainer();
                MainFormController._MktWatchContainer.FormBorderStyle = FormBorderStyle.None;

                MainFormController._MktWatchContainer.MdiParent = mdiparent;
                MainFormController._MktWatchContainer.Dock = DockStyle.Fill;
                MainFormController._MktWatchContainer.Show();
            }
            // Set before the tab is added. From then on closing does not ask for confirmation and
            // menu clicks use the in-tab switch.
            isMarketWatchInsideTab = true;
            MainFormController._MktWatchContainer.AddExistingLiveWatchInNewTab(this);
            _livewatchCount++;
            grdLiveWatch.SetColumnWidth(-1, true);
        }

        /// <summary>
        /// Applies the colour customisation saved under the view's name when the form first loads;
        /// Customize calls the same method later.
        /// </summary>
        private void LiveWatchForm_Load(object sender, EventArgs e)
        {
            formCustomize(myView.Name,false);
        }
        /// <summary>
        /// Sorts the view on the symbol column in descending order. The grid index counts from 1
        /// for the first selected column: with symbol third in SelectedColumnList, SortColumn(3) is
        /// called. Without a symbol column nothing is sorted, and errors are ignored.
        /// </summary>
        private void SortOnField()
        {
            try
            {
                int SortColumnIndex = 1;
                foreach (ColumnDefinition c in myView.ViewColumnProfile.SelectedColumnList)
                {
                    if (c.ID.Equals((int)Field.SYMBOL))
                    {
                        myView.ViewColumnProfile.SortOn = c;
                        myView.ViewColumnProfile.IsAscending = false;
                        myView.SortColumn(SortColumnIndex);
                        break;
                    }
                    SortColumnIndex++;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs once the form is visible: the column profile is reapplied, the rows are sorted on
        /// symbol, and then grid row 1 (the first data row, below header row 0) is selected and
        /// scrolled into view. An empty grid is left with no selection.
        /// </summary>
        private void LiveWatchForm_Shown(object sender, EventArgs e)
        {
            // Passing the view's own profile back to it applies the profile's sort settings,
            // including the symbol column chosen during construction.
            myView.SetPortFolioColumnProfile(myView.ViewColumnProfile);
            SortOnField();
            if (grdLiveWatch != null && grdLiveWatch.RowCount > 0)
            {
                grdLiveWatch.SelectRow(1);
                grdLiveWatch.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
            }
        }
        /// <summary>
        /// Fills the view with every scrip from the local scrip master that has a non-empty short
        /// name, trade cycle 2, ban flag 0, and a company name without "Promoter Share". Each row
        /// gets a fixed exchange code and instrument type, an empty instrument name, isBlankRow
        /// 'FALSE', and ExpiryText built from the short name followed by the series. No rows means
        /// nothing is added; any error is swallowed and leaves the grid as it stands.
        /// </summary>
        private void LoadLiveWatchData()
        {
            #region Add Live Scrip
            try
            {
                DataTable dt = new DataTable();
                using (SecuritiesDAL sdal = new SecuritiesDAL())
                {
                    // The column aliases ExchangeCode, InstrumentType, InstrumentName, Token,
                    // symbol, ExpiryText and isBlankRow are the same set that LoadWorkspaceDetails
                    // builds by hand for returnMapKeyArray.
                    dt = sdal.GetIndexDetail(@"Select 'NEPSE' As ExchangeCode, 'EQUITIES' As InstrumentType, ''As InstrumentName,Token,RTrim(ShortName) as symbol,Concat(RTrim(ShortName),LTrim(Series))As ExpiryText, 'FALSE' as isBlankRow From NEPSEScripMaster Where  IFNull(ShortName,'') != '' and securitytradecycle=2 and banflag=0 and companyname NOT LIKE '%Promoter Share%'");
                }
                if (dt.Rows.Count > 0)
                {
                    // Passing null as the second argument differs from the workspace Data path,
                    // which passes "Token".
                    string[][] keymaps = EltaDor.UI.Utility.CommonUtility.returnMapKeyArray(dt, null);
                    if (keymaps != null && keymaps.Length > 0)
                    {
                        myView.AddScrips(keymaps);
                    }

                    // Lets queued window messages run after the bulk add, so the grid can repaint
                    // before construction continues.
                    Application.DoEvents();
                }
                // The title is set only when the form is already hosted in a TabPage; otherwise
                // the designer's "Live Watch" title stays.
                if (this.Parent != null && this.Parent is TabPage)
                {
                    this.Text = "Live Watch";
                }
            }
            catch
            {

            }
            #endregion
        }

        #region AutoLoadDefaultPortfolio
        /// <summary>
        ///  This method Load default portfolio from DB...
        /// </summary>
        private void AutoLoadDefaultPortfolio()
        {
            try
            {
                // Whatever the portfolio lookup returns, the title ends up as either the portfolio
                // name or "Market Watch".
                if (_CreateProfileCall == false)
                {
                    int PortfolioID;
                    string PortfolioName = "";
                    // Only while exactly one market watch is counted is the selected portfolio
                    // looked up; with any other count PortfolioName stays empty and the title
                    // becomes "Market Watch".
                    if (_mwCount == 1)
                    {
                        CommonUtility.GetSelectedPortfolio(out PortfolioID, out PortfolioName, myView, EltaDorApplication.DealerInfo.ExchangeNameList);
                    }
                    if (string.IsNullOrEmpty(PortfolioName))
                    {
                        this.Text = "Market Watch";
                    }
                    else
                    {
                        this.Text = PortfolioName;
                        // Registers the portfolio watch, so UpdateDefaultMarketWatch can make it the default.
                        if (!ConfigurationService.objWatchList.Contains(PortfolioName))
                            ConfigurationService.objWatchList.Add(PortfolioName);
                    }

                }
            }
            catch (Exception ex)
            {
                // On any failure the generic title is kept and the error is logged with this
                // method's name.
                this.Text = "Market Watch";
                ErrorLogger.HandleError(strMessageString + "AutoLoadDefaultPortfolio()", ex, "1");
            }
        }
        #endregion
        #region Market Watch From FormClosing
        /// <summary>
        /// Decides whether closing goes ahead and what shared state it resets. A standalone form
        /// asks first unless its Tag is "FORCECLOSE"; answering No cancels the close before
        /// anything is changed. Shared state is reset only when the form itself is closed, not when
        /// its owner or MDI parent closes. The grid-line preference is saved in every case that
        /// gets past the prompt.
        /// </summary>
        private void LiveWatchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Tag starts as "Live Watch" from the designer; other code can set it to
                // "FORCECLOSE" to close without the prompt.
                string tag = "";
                if (this.Tag != null)
                {
                    tag = this.Tag.ToString();
                }
                if (!tag.Equals("FORCECLOSE"))
                {
                    // A form living in a container tab closes without asking.
                    if (!isMarketWatchInsideTab)
                    {
                        // Button2 makes "No" the default, so pressing Enter on the prompt keeps
                        // the window open.
                        if ((CommonUtility.ShowMessage("Do you want to Close Market Watch.", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No))
                        {                            
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // When the owner or MDI parent is closing, the view is left open and no counters
                // or flags are touched; only a close aimed at this form runs the clean-up below.
                if (!e.CloseReason.ToString().Equals("FormOwnerClosing"))
                {
                    if ((!e.CloseReason.ToString().Equals("MdiFormClosing")))
                    {
                        // Closes the view, lowers the shared market-watch count, and clears the
                        // limit-over flag so another watch may be opened. With UseInvisionService
                        // on, it also stops packet bypassing and empties the shared rows list.
                        myView.CloseView();
                        _mwCount--;
                        ConfigurationService.MarketWatchLimitOver = false;
                        _isPortfolioModified = false;
                        if (ConfigurationService.UseInvisionService)
                        {
                             ConfigurationService.ByPassPackets = false;
                            ConfigurationService.rows.Clear();
                        }
                    }
                }
                try
                {
                    using (ProfileDAL pdal = new ProfileDAL())
                    {
                        // Stores the current grid-line setting under "Market Watch" as 1 or 0; a
                        // failure here is ignored so that closing still goes ahead.
                        pdal.SetGrid("Market Watch", myView.ShowGrid == true ? 1 : 0);
                    }
                }
                catch
                {
                }
                //To get the WatchList Count
                _livewatchCount--;
            }
            catch
            {
                // If anything above throws, the count is lowered here instead, but only while it
                // is still positive.
                if (_livewatchCount > 0)
                {
                    // Clean-up in this path lowers the count only when it is above zero, so it
                    // never goes negative from here.
                    _livewatchCount--;
                }
            }            
        }
        #endregion

        #region VirtualXaml - Event Hanlder
        /// <summary>
        /// A row deleted from the view marks the list as unsaved here and in the shared
        /// IsPortfolioSavedMW flag.
        /// </summary>
        private void myView_OnViewDataDeleted(object sender, VirtualGridDataChangedEventArgs e)
        {
            _isPortfolioModified = true;
            ConfigurationService.IsPortfolioSavedMW = false;
        }

        /// <summary>
        /// Only the local dirty flag is cleared; the shared IsPortfolioSavedMW flag is left as it
        /// is.
        /// </summary>
        private void myView_OnPortfolioSaved(object sender, VirtualGridDataChangedEventArgs e)
        {
            _isPortfolioModified = false;
        }

        private void myView_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            _isPortfolioModified = true;
            ConfigurationService.IsPortfolioSavedMW = false;
        }

        private void myView_OnGridAdd(object sender, VirtualGridDataChangedEventArgs e)
        {
            _isPortfolioModified = true;
            ConfigurationService.IsPortfolioSavedMW = false;
        }

        /// <summary>
        /// Double-clicking any data row opens the buy order form by its menu name; row 0 is the
        /// header and is ignored. No packet is passed from here.
        /// </summary>
        private void grdMarketWatch_CellDoubleClick(object sender, GridCellClickEventArgs e)
        {
            try
            {
                if (e.RowIndex > 0)
                {
                    MainFormController._mainForm.OpenOrderForm("mnuBuyOrderFormCA");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens a derivative chain for the selected scrip. Nothing happens when there is no
        /// selection, when the source is "OFSNSE", when the instrument type is "I", or when the map
        /// key contains "~S:". Without the AllowDerivativeChain permission a timed message box is
        /// shown. The open-window limit of 5 is read and raised through the new instance's count.
        /// IsDerivativeChainOpen is true only while the form is shown and the scrip is added.
        /// </summary>
        private void OpenDerivativeChain()
        {
            try
            {
                IPacket packet = GetSelectedPacket();
                if (packet != null && !packet.SourceName.Equals("OFSNSE") && !packet.InstrumentType.Equals("I") && !packet.MapKey.Contains(@"~S:"))
                {
                    if (!ConfigurationService.AllowDerivativeChain)
                    {
                        MessageBoxEx.Show("User does not have permission to view Derivative Chain.", " EltaDor", MessageBoxButtons.OK, 5000);
                        return;
                    }
                    DerivativeWatchForm dForm = new DerivativeWatchForm();
                    if (dForm.DerivativeWatchFormCount >= 5)
                    {
                        CommonUtility.ShowMessage(" Already 5 Derivative Watch Form open in UI. \n Please Close one of the Derivative Watch Form Window.", "EltaDor");
                    }
                    else
                    {
                        dForm.DerivativeWatchFormCount++;
                        // When this form sits inside the market-watch container, the new form gets
                        // the container's MDI parent rather than the container itself, so it opens
                        // as a normal MDI window.
                        if (this.ParentForm != null && this.ParentForm.Name.ToUpper().Trim().Equals("MARKETWATCHCONTAINER"))
                        {
                            (dForm).MdiParent = this.ParentForm.MdiParent;
                        }
                        else
                        {
                            (dForm).MdiParent = this.MdiParent;
                        }
                        dForm._isFromOtherForm = true;
                        ConfigurationService.IsDerivativeChainOpen = true;
                        dForm.Show();
                        dForm.AddScrip(packet.SourceName, packet.ScripCode, packet.Umc, packet.ShortName, packet.LongName);
                        ConfigurationService.IsDerivativeChainOpen = false;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        #region grdMarketWatch_KeyPress
        /// <summary>
        /// Enter on the grid opens the buy order form, the same as a double-click.
        /// </summary>
        private void grdMarketWatch_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r') // User has pressed enter;
                {
                    MainFormController._mainForm.OpenOrderForm("mnuBuyOrderFormCA");
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Other MarketWatch Helper Methods

        /// <summary>
        /// Linear search over data rows 1..RowCount for the first cell whose text exactly equals
        /// targetValue (case-sensitive); returns that grid row, or -1. columnIndex is a zero-based
        /// position in the selected column list, and adding 1 skips the row-header column: symbol
        /// at list position 0 is read from grid column 1.
        /// </summary>
        private int GetRowIndexByCellValue(GridControl grid, int columnIndex, string targetValue)
        {
            for (int row = 1; row <= grid.RowCount; row++) // Assuming rows are 1-based indexed
            {
                string cellValue = grid.Model[row, columnIndex + 1].Text;
                if (cellValue == targetValue)
                {
                    return row; // Found the target value in this row
                }
            }
            return -1; // Target value not found in any row
        }


        #region AddScrip
        /// <summary>
        /// Adds a <see cref="IPacket"/> to the <see cref="WatchList"/>
        /// </summary>
        /// <param name="sourceName">Exchange Name to add.</param>
        /// <param name="scripCode">Scrip Code to add.</param>
        /// <param name="Umc">UMC of the Scrip</param>
        /// <param name="shortName">Short name</param>
        /// <param name="longName">Long name</param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            try
            {
                // When a row with this symbol is already shown, it is selected and scrolled into
                // view before the add is passed on to the view.
                // The list holds column definitions, which equal their int ID.
                int symbolColumnIndex = myView.ViewColumnProfile.SelectedColumnList.IndexOf((int)Field.SYMBOL);
                // Without a symbol column there is nothing to match on, so the search is skipped.
                int rowIndex = symbolColumnIndex >= 0 ? GetRowIndexByCellValue(grdLiveWatch, symbolColumnIndex, shortName) : -1;
                if (rowIndex >= 0)
                {
                    // The existing row is only highlighted; the add below still runs, and the view
                    // decides what a repeated scrip does.
                    SelectRow(grdLiveWatch, rowIndex);                
                }
                // With UseInvisionService on, the shared rows list is emptied before every add.
                if (ConfigurationService.UseInvisionService)
                {
                    ConfigurationService.rows.Clear();
                }
                myView.AddScrip(sourceName, scripCode, Umc, shortName, longName);                
                // Both the local and the shared unsaved flags are set after any add attempt that
                // did not throw; exceptions from the add are swallowed.
                _isPortfolioModified = true;
                ConfigurationService.IsPortfolioSavedMW = false;                                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the current selection with the whole given row and scrolls so that column 1 of
        /// that row is visible.
        /// </summary>
        private void SelectRow(GridControl grid, int rowIndex)
        {
            grid.Selections.Clear(); 
            grid.Selections.Add(GridRangeInfo.Row(rowIndex));
            grid.ScrollCellInView(rowIndex, 1);
        }
        #endregion

        /// <summary>
        /// Passes the view's count straight through.
        /// </summary>
        public int NoOfScripAdded()
        {
            return myView.NoOfScripAdded();
        }

        #region AddScrips
        /// <summary>
        /// Adds a multiple <see cref="IPacket"/> list to the <see cref="WatchList"/>
        /// </summary>
        /// <param name="keymaps">The Keymap string array.</param>
        public void AddScrips(string[][] keymaps)
        {
            if (ConfigurationService.UseInvisionService)
            {
                ConfigurationService.rows.Clear();
            }
            myView.AddScrips(keymaps);            
            _isPortfolioModified = true;
            ConfigurationService.IsPortfolioSavedMW = false;
        }

        /// <summary>
        /// Adds a multiple <see cref="IPacket"/> list to the <see cref="WatchList"/>
        /// </summary>
        /// <param name="dt">The Keymap string array.</param>
        public void AddScrips(DataTable dt)
        {
            string[][] keymaps = EltaDor.UI.Utility.CommonUtility.returnMapKeyArray(dt, null);
            if (keymaps != null && keymaps.Length > 0)
            {
                myView.AddScrips(keymaps);
            }
        }
        #endregion

        #region GetSelectedPacket
        /// <summary>
        /// Gets the currently selected item in the view.
        /// </summary>
        /// <returns>Returns the currently selected item in the <see cref="WatchList"/></returns>
        public IPacket GetSelectedPacket()
        {
            // Returns null when nothing is selected or the selected item is not an IPacket, such
            // as a blank row.
            return this.myView.GetSelectedItem() as IPacket;
        }
        #endregion

        #region Customize
        /// <summary>
        /// Call and sets the Customized color.
        /// </summary>
        /// <param name="customizeDO"><see cref="CustomizeDO"/></param>
        public void Customize(CustomizeDO customizeDO)
        {
            if (!myView.PortFolioBackColor)
            {
                formCustomize(myView.Name,false);
                myView.RefreshGrid();
            }
        }
        #endregion

        #region MarketWatchForm_FormClosed
        /// <summary>
        /// Handling the After-form-close activities.
        /// </summary>
        private void MarketWatchForm_FormClosed(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion

        #region Implementing IPrintAble

        /// <summary>
        /// Prints the Data.
        /// </summary>
        public void Print()
        {
            PrintReport.Print(myView.GetData(false), myView.ColumnHeadings, myView.ColCount, myView.RowCount, myView.Name, myView.ProfileName, myView.PortFolioName);
        }

        /// <summary>
        /// Prints Preview of the Data.
        /// </summary>
        public void PrintPreview()
        {
            PrintReport.PrintPreview(myView.GetData(false), myView.ColumnHeadings, myView.ColCount, myView.RowCount, myView.Name, myView.ProfileName, myView.PortFolioName);
        }

        #endregion

        #region IWorkspace Interface Implementation

        /// <summary>
        /// Captures the form's state in a Hashtable for the workspace. Every key is added once, so
        /// Add never meets a duplicate. The title decides how the scrips are kept: a title with "
        /// Portfolio" stores only the portfolio name, while any other title stores an empty name
        /// plus the full row list in "Data". LoadWorkspaceDetails reads the same keys back.
        /// </summary>
        public System.Collections.Hashtable SaveWorkspaceDetails()
        {
            Hashtable content = new Hashtable();

            content.Add("CurrentSize", this.Size);

            content.Add("Top", this.Top);
            content.Add("Left", this.Left);
            content.Add("GridBackColor", myView.BackGroundColor);
            content.Add("GridForeColor", myView.ForeGroundColor);
            content.Add("SelectedColumnList", myView.ViewColumnProfile.SelectedColumnList);
            content.Add("ViewColumnProfile", myView.ViewColumnProfile);
            content.Add("ShowGrid", myView.ShowGrid);
            // Font face, style and size are taken from the grid's "Standard" base style, the same
            // style that LoadWorkspaceDetails writes back to.
            content.Add("Facename", grdLiveWatch.BaseStylesMap["Standard"].StyleInfo.Font.Facename);
            content.Add("FontStyle", grdLiveWatch.BaseStylesMap["Standard"].StyleInfo.Font.FontStyle);
            content.Add("Size", grdLiveWatch.BaseStylesMap["Standard"].StyleInfo.Font.Size);
            content.Add("TrendDownBackColor", myView.TrendDownBackColor);
            content.Add("TrendDownForeColor", myView.TrendDownForeColor);
            content.Add("TrendUpBackColor", myView.TrendUpBackColor);
            content.Add("TrendUpForeColor", myView.TrendUpForeColor);
            content.Add("FormText", this.Text);
            // Stored as upper-case text ("TRUE"/"FALSE"), which is the form the load side compares
            // against.
            content.Add("IsServerPortfolio", IsServerPortfolio.ToString().ToUpper());
            if (this.Text.Contains(" Portfolio"))
            {
                // The portfolio name is the text before the first " Portfolio", trimmed: "Growth
                // Portfolio" gives "Growth".
                content.Add("PortFolioName", this.Text.Substring(0, this.Text.IndexOf(" Portfolio")).Trim());
            }
            else
            {
                content.Add("PortFolioName", "");
                // With no portfolio name the rows themselves are saved, blank rows included, so
                // the list can be rebuilt without any portfolio table.
                content.Add("Data", GetViewPortFolio());
            }
            // True when the title starts with "[OutSide]", the prefix that
            // ChangeFormNameAccordingToOutsideOrInside adds when the form has no parent.
            content.Add("OpenOutSide", ((Text.StartsWith("[OutSide]")) ? true : false));

            return content;
        }
        /// <summary>
        /// Fetches the URL's content using the application's proxy credentials; any exception
        /// returns an empty string instead.
        /// </summary>
        private string ReadDataURL(String URL)
        {
            try
            {
                ProxyCredentials nc = EltaDorApplication.ProxyCredientials;
                DataURL durl = new DataURL( URL,null, nc);
                return durl.ExecuteUrl(true);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Restores a workspace saved by SaveWorkspaceDetails, under lockObj. Each key is applied
        /// only when present; values are cast directly, so a value of the wrong type throws to the
        /// caller, since there is no catch at this level. Scrips come from one of three sources:
        /// the feed API for a server portfolio, the local portfolio tables for a named local one,
        /// or the saved "Data" rows when no name was saved. ShowMe runs after the scrips are added
        /// and before size, position and title are set.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            lock (lockObj)
            {
                // "TrendDownBack" is read as an alternative key; when "TrendDownBackColor" is also
                // present, it is applied later and wins.
                if (wspTable.ContainsKey("TrendDownBack"))
                    myView.TrendDownBackColor = (Color)wspTable["TrendDownBack"];

                if (wspTable.ContainsKey("GridBackColor"))
                {
                    myView.BackGroundColor = (Color)wspTable["GridBackColor"];
                }
                if (wspTable.ContainsKey("GridForeColor"))
                {
                    myView.ForeGroundColor = (Color)wspTable["GridForeColor"];
                }
                if (wspTable.ContainsKey("ShowGrid"))
                {
                    myView.ShowGrid = (bool)wspTable["ShowGrid"];
                }
                if (wspTable.ContainsKey("Facename"))
                {
                    grdLiveWatch.BaseStylesMap["Standard"].StyleInfo.Font.Facename = (string)wspTable["Facename"];

                }
                if (wspTable.ContainsKey("FontStyle"))
                {
                    grdLiveWatch.BaseStylesMap["Standard"].StyleInfo.Font.FontStyle = (FontStyle)wspTable["FontStyle"];

                }
                if (wspTable.ContainsKey("Size"))
                {
                    grdLiveWatch.BaseStylesMap["Standard"].StyleInfo.Font.Size = (float)wspTable["Size"];

                }
                if (wspTable.ContainsKey("TrendDownBackColor"))
                {
                    myView.TrendDownBackColor = (Color)wspTable["TrendDownBackColor"];

                }
                if (wspTable.ContainsKey("TrendDownForeColor"))
                {
                    myView.TrendDownForeColor = (Color)wspTable["TrendDownForeColor"];

                }
                if (wspTable.ContainsKey("TrendUpBackColor"))
                {
                    myView.TrendUpBackColor = (Color)wspTable["TrendUpBackColor"];

                }
                if (wspTable.ContainsKey("TrendUpForeColor"))
                {
                    myView.TrendUpForeColor = (Color)wspTable["TrendUpForeColor"];

                }
                if (wspTable.ContainsKey("ViewColumnProfile"))
                {
                    if (wspTable["ViewColumnProfile"] != null)
                    {
                        // The profile is applied only when a SelectedColumnList was also saved.
                        // The list is copied into a new ArrayList so the profile does not share
                        // the list object held in the table.
                        if (wspTable.ContainsKey("SelectedColumnList") && wspTable["SelectedColumnList"] != null)
                        {
                            ((ColumnProfile)wspTable["ViewColumnProfile"]).SelectedColumnList = new ArrayList(wspTable["SelectedColumnList"] as ArrayList);
                            myView.SetPortFolioColumnProfile(wspTable["ViewColumnProfile"] as EltaDor.Framework.Services.ColumnProfile);
                        }
                    }
                }
                if (wspTable.ContainsKey("PortFolioName"))
                {
                    // A non-empty name reloads the portfolio by name; an empty name falls back to
                    // the saved "Data" rows.
                    if (!wspTable["PortFolioName"].ToString().Equals(string.Empty))
                    {
                        // Only sets the flag; a saved "FALSE" leaves any current true value in
                        // place.
                        if (wspTable.ContainsKey("IsServerPortfolio") && wspTable["IsServerPortfolio"].ToString().ToUpper().Equals("TRUE"))
                        {
                            IsServerPortfolio = true;
                        }
                        if (IsServerPortfolio)
                        {
                            
                            DataTable dt = new DataTable();

                            // Columns and withFeed are sent empty and compressed as "False". The
                            // template name is the saved portfolio name, escaped for the query
                            // string.
                            string args = string.Format("UserId={0}&SessionNo={1}&Source={2}&TemplateName={3}&Columns={4}&compressed={5}&withFeed={6}"
                                           , EltaDorApplication.DealerInfo.ClientCode, EltaDorApplication.DealerInfo.SessionNo, ConfigurationService.getTradingSource(), Uri.EscapeDataString(wspTable["PortFolioName"].ToString())
                                           , string.Empty, false, string.Empty);

                            var javaScriptSerializer = new JavaScriptSerializer();

                            // Synchronous GET to the feed API's LoadMWatch service on the
                            // configured API server; the reply is expected to be a JSON object
                            // whose values are strings.
                            string response = new WebRequestProcessor(ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.LoadMWatch?" + args).GetResponse();


                            Dictionary<string, string> bayValues = javaScriptSerializer.Deserialize<Dictionary<string, string>>(response);

                            string strTickerDetail = string.Empty;
                            if (bayValues != null)
                            {
                                try
                                {
                                    // A missing "TickerList" or "ErrorCode" key throws here. The
                                    // catch below logs it, and the method goes on with an empty
                                    // ticker string.
                                    if (bayValues["TickerList"] != null)
                                    {
                                        if (Convert.ToInt32(bayValues["ErrorCode"].ToString()).Equals(0))
                                        {
                                            // TickerList is itself a JSON string holding an array
                                            // of objects, so it is deserialized a second time.
                                            var tickerList = javaScriptSerializer.Deserialize<List<Dictionary<string, string>>>(bayValues["TickerList"].ToString());

                                            // Builds "exchange.ticker" segments joined by '^'. For
                                            // [{exchange:"A",ticker:"X"},{exchange:"B",ticker:"Y"}]
                                            // the result is "A.X^B.Y". An entry with a ticker but
                                            // no exchange appends its ticker to the previous
                                            // segment.
                                            foreach (var dict in tickerList)
                                            {
                                                string strExchange;
                                                if (dict.TryGetValue("exchange", out strExchange) && !string.IsNullOrEmpty(strExchange))
                                                {
                                                    if (string.IsNullOrEmpty(strTickerDetail))
                                                        strTickerDetail = strExchange + ".";
                                                    else
                                                        strTickerDetail = strTickerDetail + "^" + strExchange + ".";
                                                }

                                                string strTicker;
                                                if (dict.TryGetValue("ticker", out strTicker) && !string.IsNullOrEmpty(strTicker))
                                                    strTickerDetail = strTickerDetail + strTicker;
                                            }
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {

                                    ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);

                                }

                            }

                            // Only the part before the first '|' is used. When nothing was built,
                            // the split yields a single empty string, which is still passed to the
                            // DAL.
                            string[] strResposeTicker = strTickerDetail.Split(new char[] { '|' });

                            string[] tickerList1 = strResposeTicker[0].Split(new char[] { '^' });
                            using (PortfolioDAL pdal = new PortfolioDAL())
                            {
                                // Resolves the ticker strings to scrip rows for the dealer's
                                // exchanges; the expiry preference controls how expiring scrips
                                // are grouped by month.
                                dt = pdal.GetServerPortfolioDetails(tickerList1, EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio);
                            }
                            string[][] keymaps = EltaDor.UI.Utility.CommonUtility.returnMapKeyArray(dt, null);
                            if (keymaps != null && keymaps.Length > 0)
                            {
                                myView.AddScrips(keymaps);
                            }
                        }
                        else
                        {
                            // For a local portfolio, the name is resolved to an ID and its rows
                            // are read, then kept only if their exchange code is in the dealer's
                            // search list or they are blank rows. ExchangeSearchList must already
                            // be text that fits inside an IN (...) filter.
                            using (PortfolioDAL pdal = new PortfolioDAL())
                            {
                                int portfolioID = pdal.GetPortFoiloID(wspTable["PortFolioName"].ToString());
                                DataView dv = pdal.GetExchangeName(portfolioID, EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio).DefaultView;

                                dv.RowFilter = "ExchangeCode in (" + EltaDorApplication.DealerInfo.ExchangeSearchList + ") OR isBlankRow ='TRUE'";
                                string[][] keymaps = EltaDor.UI.Utility.CommonUtility.returnMapKeyArray(dv.ToTable(), null);

                                if (keymaps != null && keymaps.Length > 0)
                                {
                                    myView.AddScrips(keymaps);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Rebuilds the table from the 5-element rows written by GetViewPortFolio
                        // ([source, scrip code, UMC, short name, long name]). ExchangeCode is the
                        // source, Token is the UMC, symbol is the short name and ExpiryText is the
                        // scrip code. "BlankRow" entries become empty rows with isBlankRow "TRUE".
                        if (wspTable.ContainsKey("Data"))
                        {
                            if (wspTable["Data"] != null)
                            {
                                string sourceName = "";
                                string[][] keymap = (string[][])wspTable["Data"];
                                DataTable dt = new DataTable();
                                dt.Columns.AddRange(new DataColumn[] { new DataColumn("ExchangeCode"), new DataColumn("InstrumentType"), new DataColumn("InstrumentName"), new DataColumn("Token"), new DataColumn("symbol"), new DataColumn("ExpiryText"), new DataColumn("isBlankRow") });
                                for (int i = 0; i < keymap.Length; i++)
                                {
                                    sourceName = keymap[i][0];
                                    if (sourceName.Equals("BlankRow"))
                                    {
                                        dt.Rows.Add(new object[] { "", "", "", "", "", "", "TRUE" });
                                    }
                                    else
                                    {
                                        dt.Rows.Add(new object[] { sourceName, "", "", keymap[i][2], keymap[i][3], keymap[i][1], "FALSE" });
                                    }
                                }
                                // Unlike the other restore paths, this one passes "Token" to
                                // returnMapKeyArray, and the result is added without a null or
                                // empty check.
                                string[][] keymaps = EltaDor.UI.Utility.CommonUtility.returnMapKeyArray(dt, "Token");
                                myView.AddScrips(keymaps);
                            }
                        }
                    }
                }

                // OpenOutSide is stored as a bool and read back through its text ("True"/"False").
                // Either way the form goes through ShowMe; the outside case clears MdiParent first
                // and passes no MDI parent.
                bool openOutSide = false;
                if (wspTable.ContainsKey("OpenOutSide"))
                {
                    openOutSide = Convert.ToBoolean(wspTable["OpenOutSide"].ToString());
                }

                if (openOutSide)
                {
                    MdiParent = null;
                    ShowMe(null);
                }
                else
                {
                    ShowMe(mainFormInstance);
                }

                // Size and position are set after ShowMe has placed the form, so the container
                // does not override them afterwards.
                if (wspTable.ContainsKey("CurrentSize"))
                {
                    this.Size = (Size)wspTable["CurrentSize"];
                }
                if (wspTable.ContainsKey("Top"))
                {
                    this.Top = Convert.ToInt32(wspTable["Top"]);
                }
                if (wspTable.ContainsKey("Left"))
                {
                    this.Left = Convert.ToInt32(wspTable["Left"]);
                }
                // Setting the title raises TextChanged, which adds or removes the "[OutSide]"
                // prefix depending on whether the form now has a parent.
                if (wspTable.ContainsKey("FormText"))
                {
                    this.Text = wspTable["FormText"].ToString();
                }

            }
        }

        #endregion

        #region eventhandler for Row Color

        /// <summary>
        /// Chooses a row's colours from its buy/sell side. Off the UI thread, the call is re-posted
        /// with BeginInvoke and this invocation returns without setting colours. A "B" in the BS
        /// column gives " Buy", and anything else gives " Sell". The attribute's default flag picks
        /// the Default or UserDefined colour node. A found pair is cached, so each side is read
        /// from XML at most once.
        /// </summary>
        private void myView_onRowColorChange(object sender, RowColorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                crossThreadColorDelegate crossThreadColorDelegate = new crossThreadColorDelegate(myView_onRowColorChange);
                this.BeginInvoke((Delegate)crossThreadColorDelegate, new object[] { sender, e });
                return;
            }

            DataRow drSelectedRow = e.Row;

            if (drSelectedRow != null)
            {
                string strSource = drSelectedRow["Exchange"].ToString();

                string strBs = (drSelectedRow["BS"].ToString().Trim().Equals("B")) ? "Buy" : "Sell";

                string attributeName = string.Empty;
                string[] strArrayColor;
                char[] strSplitter = new char[]{ ','};

                // strBs is always "Buy" or "Sell", so the name always gets a leading space; the
                // cache key keeps that space and the XPath lookup trims it.
                if (!strBs.Equals(string.Empty))
                    attributeName += " " + strBs;

                XmlNode attributeNode = null;

                object[] objColor = null;

                if (!colorCollection.TryGetValue(attributeName, out objColor))
                {
                    // For " Buy" the query is Attribute[@name = 'Buy'] under xmlNode.
                    attributeNode = xmlNode.SelectSingleNode("Attribute[@name = '" + attributeName.Trim() + "']");

                    // With no matching attribute the row falls back to white on black. Nothing is
                    // cached, so the same lookup runs again for the next row of that side.
                    if (attributeNode == null)
                    {
                        e.RowBackColor = Color.White;
                        e.RowForeColor = Color.Black;
                        return;
                    }

                    // A default attribute of "Y" reads the Default colour child; any other value
                    // reads UserDefined.
                    string strDefaultNode = attributeNode.Attributes.GetNamedItem("default").InnerText;
                    if (strDefaultNode == "Y")
                        strDefaultNode = "Default";
                    else
                        strDefaultNode = "UserDefined";

                    // Colours are stored as comma-separated text and turned into Color values by
                    // getFormatedColor.
                    string strBackGround = attributeNode.SelectSingleNode("BackgroundColor/" + strDefaultNode).InnerText;
                    string strForeGround = attributeNode.SelectSingleNode("ForegroundColor/" + strDefaultNode).InnerText;


                    strArrayColor = strBackGround.Split(strSplitter);
                    e.RowBackColor = getFormatedColor(strArrayColor);

                    strArrayColor = strForeGround.Split(strSplitter);
                    e.RowForeColor = getFormatedColor(strArrayColor);

                    colorCollection.Add(attributeName, new object[] { e.RowBackColor, e.RowForeColor });

                    return;
                }

                e.RowBackColor = (Color)objColor[0];
                e.RowForeColor = (Color)objColor[1];
            }
        }
        #endregion

        /// <summary>
        /// Routes a context-menu click to its action by the upper-cased menu item name. The
        /// selected row is read once as a QuotePacket; its short name becomes the category for
        /// content pages only when its source is "BSE" or "NSE", and is empty otherwise. Names
        /// matched by neither switch do nothing.
        /// </summary>
        private void OnUserMenuClick_MenuItems(object sender, EltaDorMenuItemClickEventArgs e)
        {
            QuotePacket qp = e.View.GetSelectedItem() as QuotePacket;

            string strUrl = string.Empty;
            string strCategory = string.Empty;
            string menuName = ((EltaDorMenuItem)sender).Name.ToUpper();

            if (menuName != null && e.View != null)
            {
                if (qp!=null)
                {
                    if (qp.SourceName.Equals("BSE") || qp.SourceName.Equals("NSE"))
                    {
                        strCategory = qp.ShortName;
                    }
                }
                
                // The in-tab and standalone menus differ in three places. In a tab, the security
                // alert log is opened on the "Security Alert" rows only; a sell order on an OFSNSE packet opens
                // the buy order form; and market summary passes the menu name rather than its
                // text.
                if (isMarketWatchInsideTab)
                {
                    switch (((EltaDorMenuItem)sender).Name.ToUpper())
                    {
                        case "MNUBUYORDERFORMCA":
                            MainFormController._mainForm.OpenOrderForm("mnuBuyOrderFormCA");
                            break;

                        case "MNUSELLORDERFORMCA":
                            MainFormController._mainForm.OpenOrderForm("mnuSellOrderFormCA");
                            break;
                                                
                        // Decides by the application's globally selected packet, not by qp from
                        // this view: an "OFSNSE" packet opens the buy order form.
                        case "MNUSELLORDER":
                            if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                            {
                                MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                            }
                            else
                            {
                                MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                            }
                            break;
                        case "MNUFASTBUYORDER":
                            MainFormController._mainForm.OpenOrderForm("mnuFastOrderEntryEquity");
                            break;
                        // Makes this watch's portfolio the default market watch, if its title is a
                        // registered watch name.
                        case "MNUDMARKETWATCH":
                            UpdateDefaultMarketWatch();
                            break;
                        // Without a selection the alert log opens for all securities; both calls
                        // filter on "Security Alert".
                        case "MNUSECURITYALERTLOG":
                            if (qp != null)
                            {
                                qp = e.View.GetSelectedItem() as QuotePacket;
                                EltaDorApplication.MainFormController.OpenAlertLogReport(qp.SourceName, qp.ScripCode, "", "", "", "", "", "Security Alert");
                            }
                            else
                            {
                                // Security Alert for all Security
                                EltaDorApplication.MainFormController.OpenAlertLogReport("", "", "", "", "", "", "", "Security Alert");
                            }
                            break;
                        case "MNUMARKETMOVEMENTEQUITY":
                            EltaDorApplication.MainFormController.OpenMarketMovement();
                            break;
                        case "MNUMARKETPICTURE":
                            EltaDorApplication.MainFormController.OpenMarketPicture();
                            break;
                        case "MNUOPTIONCHAIN":
                            // Needs a selected row; the chain opens for its source, short name and
                            // the ExpiryDate field value.
                            if (qp != null)
                            {
                                EltaDorApplication.MainFormController.OpenOptionChain(qp.SourceName, qp.ShortName, qp.getFieldValue("ExpiryDate"));
                            }
                            break;

                        // Each content-page case follows the same steps: read the content URL, and
                        // if it is empty show a message and return; otherwise open the page named
                        // after the menu item. The market-wide pages pass an empty category, and
                        // the per-security and commodity pages pass strCategory.
                        case "MNUMARKETSUMMARY":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUTOPGAINERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;

                        case "MNUTOPLOSERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUTOPVOLUME":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUMARKETSCREENER":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUMARKETOVERVIEW":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUMARKETNEWS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUOVERVIEW":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUNEWS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMPARESTOCK":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUSTOCKHISTORY":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMPANYRESULT":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCHARTDATA":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMPANYINFO":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUDAILYTURNOVER":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCONTRACTDETAILS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUHISTORICALPRICES":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUPRICEWATCH":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMTOPGAINERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMTOPLOSERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMTOPVOLUME":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMHIGHLOWOI":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMDECREASEINOI":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMINCREASEINOI":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMSPOTGAINERSLOSERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMADVANCEDECLINES":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMMARKETBREADTH":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMNEWS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMCLOSINGPRICE":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMCOMMODITYSEARCH":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMINDICES":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        // The scanner cases open the portfolio scanner, the full alert log with no
                        // filter, or the alert log filtered on "MarketScanner".
                        case "MNUSTARTSCANNING":
                            EltaDorApplication.MainFormController.OpenPortfolioScanner();
                            break;
                        case "MNUSCANNERLOG":
                            EltaDorApplication.MainFormController.OpenAlertLogReport("", "", "", "", "", "", "", "");
                            break;
                        case "MNUMARKETSCANNER":
                            EltaDorApplication.MainFormController.OpenAlertLogReport("", "", "", "", "", "", "", "MarketScanner");
                            break;
                        case "MNUSECURITYINFORMATION":
                            CommContractInformationForm commContractForm = new CommContractInformationForm();
                            EltaDorApplication.MainFormController.OpenWindow(commContractForm);
                            break;

                        case "MNUCUSTOMIZECOLUMN":
                            OpenCustomizeColumnFormulaForm();
                            break;
                        // The fast buy and sell items open the place-order forms directly, without
                        // the OFSNSE check used for MNUSELLORDER.
                        case "MNUFASTBUY":
                            MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                            break;
                        case "MNUFASTSELL":
                            MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                            break;
                        // Opens the equity fast order window through the main controller.
                        case "MNUCREATETRIGGER":
                            EquityFastOrder ESforder = new EquityFastOrder();
                            EltaDorApplication.MainFormController.OpenWindow(ESforder);
                            break;

                    }
                }
                else
                {
                    // Standalone form: the same menu names as the in-tab switch, apart from the
                    // three differences noted above it.
                    switch (((EltaDorMenuItem)sender).Name.ToUpper())
                    {
                        case "MNUBUYORDERFORMCA":
                            MainFormController._mainForm.OpenOrderForm("mnuBuyOrderFormCA");
                            break;
                        case "MNUSELLORDERFORMCA":
                            MainFormController._mainForm.OpenOrderForm("mnuSellOrderFormCA");
                            break;                                          

                        case "MNUSELLORDER":
                            MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                            break;
                        case "MNUFASTBUYORDER":
                            MainFormController._mainForm.OpenOrderForm("mnuFastOrderEntryEquity");
                            break;
                        case "MNUDMARKETWATCH":
                            UpdateDefaultMarketWatch();
                            break;
                        case "MNUSECURITYALERTLOG":
                            if (qp != null)
                            {
                                qp = e.View.GetSelectedItem() as QuotePacket;
                                EltaDorApplication.MainFormController.OpenAlertLogReport(qp.SourceName, qp.ScripCode, "", "", "", "", "", "");
                            }
                            else
                            {
                                // Security Alert for all Security
                                EltaDorApplication.MainFormController.OpenAlertLogReport("", "", "", "", "", "", "", "");
                            }
                            break;
                        case "MNUMARKETMOVEMENTEQUITY":
                            EltaDorApplication.MainFormController.OpenMarketMovement();
                            break;
                        case "MNUMARKETPICTURE":
                            EltaDorApplication.MainFormController.OpenMarketPicture();
                            break;
                        case "MNUOPTIONCHAIN":
                            if (qp != null)
                            {
                                EltaDorApplication.MainFormController.OpenOptionChain(qp.SourceName, qp.ShortName, qp.getFieldValue("ExpiryDate"));
                            }
                            break;

                        case "MNUMARKETSUMMARY":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            // Only here is the menu item's display text passed as the page name;
                            // every other content case passes the upper-cased item name.
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Text, strUrl, "");
                            break;
                        case "MNUTOPGAINERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUTOPLOSERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUTOPVOLUME":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUMARKETSCREENER":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUMARKETOVERVIEW":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUMARKETNEWS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, "");
                            break;
                        case "MNUOVERVIEW":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;

                        case "MNUNEWS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;

                        case "MNUCOMPARESTOCK":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUSTOCKHISTORY":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMPANYRESULT":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCHARTDATA":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMPANYINFO":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUDAILYTURNOVER":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCONTRACTDETAILS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUHISTORICALPRICES":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUPRICEWATCH":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;

                        // Commodity
                        case "MNUCOMTOPGAINERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMTOPLOSERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMTOPVOLUME":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMHIGHLOWOI":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMDECREASEINOI":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMINCREASEINOI":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMSPOTGAINERSLOSERS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMADVANCEDECLINES":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMMARKETBREADTH":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMNEWS":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMCLOSINGPRICE":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMCOMMODITYSEARCH":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUCOMINDICES":
                            strUrl = ConfigurationService.GetContentUrl();
                            if (string.IsNullOrEmpty(strUrl))
                            {
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            EltaDorApplication.MainFormController.OpenContentUrlPage(((EltaDorMenuItem)sender).Name.ToUpper(), strUrl, strCategory);
                            break;
                        case "MNUSTARTSCANNING":
                            EltaDorApplication.MainFormController.OpenPortfolioScanner();
                            break;
                        case "MNUSCANNERLOG":
                            EltaDorApplication.MainFormController.OpenAlertLogReport("", "", "", "", "", "", "", "");
                            break;
                        case "MNUMARKETSCANNER":
                            EltaDorApplication.MainFormController.OpenAlertLogReport("", "", "", "", "", "", "", "MarketScanner");
                            break;
                        case "MNUSECURITYINFORMATION":
                            CommContractInformationForm commContractForm = new CommContractInformationForm();
                            EltaDorApplication.MainFormController.OpenWindow(commContractForm);
                            break;

                        case "MNUCUSTOMIZECOLUMN":
                            OpenCustomizeColumnFormulaForm();
                            break;
                        case "MNUFASTBUY":
                            MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                            break;
                        case "MNUFASTSELL":
                            MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                            break;
                        case "MNUCREATETRIGGER":
                            EquityFastOrder ESforder = new EquityFastOrder();
                            EltaDorApplication.MainFormController.OpenWindow(ESforder);
                            break;

                    }
                }
            }
        }
        /// <summary>
        /// Shows the column-formula form, creating it only when none exists or the last one was
        /// disposed. It is re-parented to the main form on every call; failures are ignored.
        /// </summary>
        private void OpenCustomizeColumnFormulaForm()
        {
            try
            {
                if (objcustomizeform == null || objcustomizeform.IsDisposed)
                {
                    objcustomizeform = new CustomizeColumnformula(this, myView);
                }
                objcustomizeform.MdiParent = MainFormController._mainForm;
                objcustomizeform.Show();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Stores this watch's portfolio as the default, but only when the title is in
        /// objWatchList. The name is the text before "Portfolio" minus the character before it:
        /// "Growth Portfolio" gives IndexOf 7, Substring(0, 6), "Growth". The ID is written to the
        /// preferences table and to PreferencesController.PortfolioID. A title without "Portfolio"
        /// makes Substring throw, which is swallowed and leaves the default unchanged.
        /// </summary>
        private void UpdateDefaultMarketWatch()
        {
            try
            {
                if (ConfigurationService.objWatchList.Contains(this.Text))
                {
                    int ID = 0;
                    using (PortfolioDAL pdal = new PortfolioDAL())
                    {
                        ID = pdal.GetPortFoiloID(this.Text.Substring(0, this.Text.IndexOf("Portfolio") - 1));
                    }
                    using (PreferencesDAL pdal = new PreferencesDAL())
                    {
                        pdal.UpdateMarketWatchId(ID);
                    }

                    PreferencesController.PortfolioID = ID;
                }
            }
            catch
            {
            }
        }

        #region Form Rename
        /// <summary>
        /// "I" removes the first "[OutSide]" prefix and trims; any other value adds "[OutSide] "
        /// unless it is already there. For example, "Live Watch" with "O" becomes "[OutSide] Live
        /// Watch". Writing Text raises TextChanged again, which calls back here; on that pass the
        /// prefix is already as wanted, so the same text is produced.
        /// </summary>
        private void ChangeFormNameAccordingToOutsideOrInside(string InsideOrOutSide)
        {
            try
            {
                string strOriginal = Text;
                if (InsideOrOutSide.ToUpper().Equals("I"))
                {
                    if (strOriginal.ToString().StartsWith("[OutSide]"))
                    {
                        Regex regex = new Regex(@"\[OutSide\]");
                        strOriginal = regex.Replace(strOriginal, @"", 1).Trim();


                    }

                }
                else
                {
                    if (!strOriginal.ToString().StartsWith("[OutSide]"))
                    {
                        strOriginal = "[OutSide] " + strOriginal.Trim();
                    }

                }

                this.Text = strOriginal;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region cxtMenuMarketWatch_Opening
        /// <summary>
        /// Brings the menu up to date just before it opens. Column sizing is always enabled, while
        /// fitting to rows needs at least one row. The Grid item's check mark follows ShowGrid. The
        /// security-alert item reads "Update/Delete Security Alert" when an alert is cached for the
        /// selected packet's map key, and "Security Alert" otherwise. Items are looked up by name;
        /// a missing "SizeToFit" or "Grid" item throws and is ignored, leaving the later items
        /// unchanged.
        /// </summary>
        private void cxtMenuMarketWatch_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                this.Focus();
                cxtMenuMarketWatch.Items["SizeToFitColumn"].Enabled = true;

                if (myView.RowCount > 0)
                {
                    cxtMenuMarketWatch.Items["SizeToFit"].Enabled = true;
                }
                else
                {
                    cxtMenuMarketWatch.Items["SizeToFit"].Enabled = false;
                }

                if (myView.ShowGrid == true)
                {
                    ((ToolStripMenuItem)cxtMenuMarketWatch.Items["Grid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)cxtMenuMarketWatch.Items["Grid"]).Checked = false;
                }

                if (((EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket) as IPacket) != null)
                {
                    if (cxtMenuMarketWatch.Items["mnuSecurityAlert"] != null)
                    {
                        if (AlertServices.AlertCache.ContainsKey(EltaDorApplication.ApplicationController.SelectedPacket.MapKey))
                        {
                            this.cxtMenuMarketWatch.Items["mnuSecurityAlert"].Text = "Update/Delete Security Alert";
                            this.cxtMenuMarketWatch.Items["mnuSecurityAlert"].Enabled = true;
                        }
                        else
                        {
                            this.cxtMenuMarketWatch.Items["mnuSecurityAlert"].Text = "Security Alert";
                            this.cxtMenuMarketWatch.Items["mnuSecurityAlert"].Enabled = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        #region GetViewPortFolio
        /// <summary>
        /// Used to Save portfolio grid data without add any scrip also like blankrow
        /// If blank row is exist in grid data then add blankrow token only else add exchagecode,scriptcode, .
        /// </summary>
        /// <returns> Grid Data without add Token</returns>
        private string[][] GetViewPortFolio()
        {
            List<object> data = myView.GetPortfolioQuotePacketData();
            string[][] keymap = null;
            if (data != null)
            {
                keymap = new string[data.Count][];
                int rowCount = 0;
                foreach (object row in data)
                {
                    string[] rowKeymap = new string[5];
                    if (row is IPacket)
                    {
                        rowKeymap[0] = ((IPacket)row).SourceName;
                        rowKeymap[1] = ((IPacket)row).ScripCode;
                        rowKeymap[2] = ((IPacket)row).Umc;
                        rowKeymap[3] = ((IPacket)row).ShortName;
                        rowKeymap[4] = ((IPacket)row).LongName;
                    }
                    else
                    {
                        rowKeymap[0] = "BlankRow";
                        rowKeymap[1] = "-1";
                        rowKeymap[2] = "-1";
                        rowKeymap[3] = "-1";
                        rowKeymap[4] = "-1";
                    }
                    keymap[rowCount] = rowKeymap;
                    rowCount++;
                }
            }
            return keymap;
        }

        #endregion
        #region GetPortfolioName
        /// <summary>
        /// This method used to get portfolioname based on portfolioid
        /// </summary>
        /// <param name="portfolioID">int,portfolioid of the portfolio</param>
        private void GetPortfolioName(int portfolioID)
        {
            using (PortfolioDAL pdal = new PortfolioDAL())
            {
                try
                {
                    //if the portfolio name is empty , the form text retains same
                    if (pdal.GetPortFoiloName(portfolioID).Equals(string.Empty))
                    {
                        Text = Text;
                    }
                    else
                    {
                        //if the portfolio name exist then add the portfoilo name with the existing form text
                        Text = Text + " - " + pdal.GetPortFoiloName(portfolioID);
                    }


                }
                catch (Exception ex)
                {

                    CommonUtility.ShowMessage(ex.Message);
                }
            }
        }
        #endregion

        private void grdMarketWatch_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
        }


        #region LiveWatch_Name
        /// <summary>
        /// Keeps the tab caption and the "[OutSide]" prefix in step with the title. In a TabPage,
        /// the caption is the title plus "   X". A form with no parent gets the prefix, and a form
        /// with a parent loses it. Stripping the prefix re-raises this event, which then sets the
        /// caption again from the stripped title.
        /// </summary>
        private void LiveWatchForm_TextChanged(object sender, EventArgs e)
        {
            if (this.Parent != null && this.Parent is TabPage)
                ((TabPage)this.Parent).Text = this.Text + "   X";

            if (this.Parent == null)
            {
                ChangeFormNameAccordingToOutsideOrInside("O");
            }
            else
            {
                ChangeFormNameAccordingToOutsideOrInside("I");
            }
        }
        #endregion

        #region Focus For Market Watch container
        /// <summary>
        /// When hosted in the container, a grid click focuses the container. The container is
        /// reached as Parent.Parent.Parent, so the form must sit exactly three control levels below
        /// it.
        /// </summary>
        private void grdMarketWatch_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null && this.ParentForm.Name.ToUpper().Trim().Equals("MARKETWATCHCONTAINER"))
            {
                ((MarketWatchContainer)this.Parent.Parent.Parent).Focus();
            }
        }
        #endregion

        /// <summary>
        /// Last hovered grid row, where row 0 is the header; DragLeave also reads it and starts a
        /// drag only when it is above 0.
        /// </summary>
        int rowIndex;
        /// <summary>
        /// With default security alerts on, shows the hovered row's AlertMessage as a tooltip. The
        /// grid row is turned into a zero-based view row: hovering grid row 3 reads view row 2. The
        /// tooltip is refreshed only when the row changes, or on every hover over the last row.
        /// Hovering the header gives -1, which hides the tooltip and shows nothing.
        /// </summary>
        private void grdMarketWatch_CellMouseHoverEnter(object sender, GridCellMouseEventArgs e)
        {
            rowIndex = e.RowIndex;
            try
            {
                if (PreferencesController.IsDefaultSecurityAlert && myView.RowCount > 0)
                {
                    int index = rowIndex - 1;
                    if (grdRowIndex != index || index == myView.RowCount - 1)
                    {
                        _toolTip.Hide(grdLiveWatch);
                        grdRowIndex = index;
                        if (index >= 0 && index <= myView.RowCount)
                        {
                            string strSecAlertDesc = myView.GetCellValue(index, "AlertMessage");
                            if (!string.IsNullOrEmpty(strSecAlertDesc))
                            {
                                _toolTip.Show(strSecAlertDesc, grdLiveWatch);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides any alert tooltip once the pointer leaves the grid.
        /// </summary>
        private void grdMarketWatch_MouseLeave(object sender, EventArgs e)
        {
            _toolTip.Hide(grdLiveWatch);
        }

        /// <summary>
        /// Arms the one-shot drag in grdMarketWatch_DragLeave.
        /// </summary>
        private void LiveWatchForm_Leave(object sender, EventArgs e)
        {
            isPreviousMouseDownCompleted = true;
        }

        /// <summary>
        /// Starts one copy drag of the selected item per Leave of the form, provided a data row was
        /// hovered last and an item is selected. The flag is cleared first, so a second DragLeave
        /// does nothing until Leave fires again.
        /// </summary>
        private void grdMarketWatch_DragLeave(object sender, EventArgs e)
        {
            if (isPreviousMouseDownCompleted == true)
            {
                isPreviousMouseDownCompleted = false;
                if (rowIndex > 0 && grdLiveWatch.RowCount > 0 && myView.GetSelectedItem() != null)
                    this.DoDragDrop(myView.GetSelectedItem(), DragDropEffects.Copy);
            }
        }
        /// <summary>
        /// Does nothing on an empty grid; otherwise it records the top row of the active selected
        /// range when one exists.
        /// </summary>
        private void grdMarketWatch_MouseDown(object sender, MouseEventArgs e)
        {
            if (grdLiveWatch.RowCount == 0)
                return;

            GridRangeInfoList rangeinfolist = this.grdLiveWatch.Selections.GetSelectedRows(true, false);

            if (rangeinfolist.Count > 0)
            {

                startIndex = rangeinfolist.ActiveRange.Top;
                isDragging = true;

            }



        }

        private void grdMarketWatch_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void grdMarketWatch_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void grdLiveWatch_CellClick(object sender, GridCellClickEventArgs e)
        {

        }

        private void grdLiveWatch_SelectionChanged(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components holds only the designer-created items, such as the context menu. The
            // tooltip is disposed separately; the view is not disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_toolTip != null))
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The grid gets "Header", "Standard", "Column Header" and "Row Header"
        /// base styles; SaveWorkspaceDetails and LoadWorkspaceDetails read and write the "Standard"
        /// style's font. Header row 0 is 12 pixels high, row-header column 0 is 50 wide, and the
        /// grid is read-only and fills the form. The grid's and form's event handlers are wired
        /// here, and Tag and Text both start as "Live Watch", which the closing check compares
        /// against "FORCECLOSE".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.cxtMenuMarketWatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdLiveWatch = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdLiveWatch)).BeginInit();
            this.SuspendLayout();
            // 
            // cxtMenuMarketWatch
            // 
            this.cxtMenuMarketWatch.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cxtMenuMarketWatch.Name = "contextMenuStrip1";
            this.cxtMenuMarketWatch.Size = new System.Drawing.Size(61, 4);
            // 
            // grdLiveWatch
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.grdLiveWatch.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdLiveWatch.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 50)});
            this.grdLiveWatch.DataSource = null;
            this.grdLiveWatch.DefaultColWidth = 25;
            this.grdLiveWatch.DefaultRowHeight = 22;
            this.grdLiveWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLiveWatch.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grdLiveWatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdLiveWatch.HScrollPixel = true;
            this.grdLiveWatch.IsParentFormActive = false;
            this.grdLiveWatch.Location = new System.Drawing.Point(0, 0);
            this.grdLiveWatch.Margin = new System.Windows.Forms.Padding(2);
            this.grdLiveWatch.Name = "grdLiveWatch";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle1.StyleInfo.Font.Bold = false;
            gridRangeStyle1.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle1.StyleInfo.Font.Italic = false;
            gridRangeStyle1.StyleInfo.Font.Size = 10F;
            gridRangeStyle1.StyleInfo.Font.Strikeout = false;
            gridRangeStyle1.StyleInfo.Font.Underline = false;
            gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle2.StyleInfo.Font.Bold = false;
            gridRangeStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle2.StyleInfo.Font.Italic = false;
            gridRangeStyle2.StyleInfo.Font.Size = 10F;
            gridRangeStyle2.StyleInfo.Font.Strikeout = false;
            gridRangeStyle2.StyleInfo.Font.Underline = false;
            gridRangeStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.grdLiveWatch.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2});
            this.grdLiveWatch.ReadOnly = true;
            this.grdLiveWatch.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 12)});
            this.grdLiveWatch.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdLiveWatch.Size = new System.Drawing.Size(1663, 591);
            this.grdLiveWatch.SmartSizeBox = false;
            this.grdLiveWatch.TabIndex = 3;
            this.grdLiveWatch.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdLiveWatch.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdLiveWatch_CellClick);
            this.grdLiveWatch.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdMarketWatch_CellDoubleClick);
            this.grdLiveWatch.CellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.GridCellMouseEventHandler(this.grdMarketWatch_CellMouseHoverEnter);
            this.grdLiveWatch.Click += new System.EventHandler(this.grdMarketWatch_Click);
            this.grdLiveWatch.DragLeave += new System.EventHandler(this.grdMarketWatch_DragLeave);
            this.grdLiveWatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdMarketWatch_KeyPress);
            this.grdLiveWatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMarketWatch_MouseDown);
            this.grdLiveWatch.MouseLeave += new System.EventHandler(this.grdMarketWatch_MouseLeave);
            this.grdLiveWatch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdMarketWatch_MouseMove);
            this.grdLiveWatch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdMarketWatch_MouseUp);
            // 
            // LiveWatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1663, 591);
            this.Controls.Add(this.grdLiveWatch);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(10, 13, 10, 13);
            this.Name = "LiveWatchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "Live Watch";
            this.Text = "Live Watch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LiveWatchForm_FormClosing);
            this.Load += new System.EventHandler(this.LiveWatchForm_Load);
            this.Shown += new System.EventHandler(this.LiveWatchForm_Shown);
            this.TextChanged += new System.EventHandler(this.LiveWatchForm_TextChanged);
            this.Leave += new System.EventHandler(this.LiveWatchForm_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.grdLiveWatch)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
