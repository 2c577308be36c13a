/*
 * Runs the lifecycle of a market-depth window that shows one security in two linked views,
 * `_marketPictureView` and `_bestBuySell`. Each constructor applies the saved "BESTBIDOFFER"
 * layout and font before `InitialiseView`. `Form_Load` then picks a title prefix from the hosting
 * context, wires handlers and chooses quantity or lot captions by exchange. A security reaches the
 * views through `BindData`, which calls `LocalAddScrip` and then `SendSecurity`. The context menu
 * moves the form in or out of the MDI parent and toggles "above all" mode, with the "[OutSide]"
 * prefix on the form text acting as the state marker. Workspace state round-trips through a
 * Hashtable, and closing decrements a shared count, saves the layout and releases both views and
 * the chart.
 */
#region Imports
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Grid;
using EltaDor.Framework;
using System.Collections.Generic;
using EltaDor.Framework.Views;
using EltaDor.CustomControls;
using EltaDor.Framework.Trading;
using EltaDor.UI.Utility;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;
using EltaDor.UI.Controllers;
using System.Text.RegularExpressions;
using EltaDor.DAL;
using System.Threading;
using System.Xml.Serialization;
using System.Windows.Forms.DataVisualization.Charting;
#endregion

namespace EltaDor.UI.Forms.Market
{
    public partial class MarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        #region Global Variable Declaration
        /// <summary>
        /// Wraps the static `_mpCount`, so every MarketPicture instance reads and writes one shared
        /// value; `MarketPicture_FormClosed` decrements it.
        /// </summary>
        public int MPCount { get { return MarketPicture._mpCount; } set { MarketPicture._mpCount = value; } }
        /// <summary>
        /// Prefix passed to `ErrorLogger.HandleError` so that logged errors carry this form's
        /// message key path.
        /// </summary>
        private string strMessageString = "Forms.View.AdminMessages.";
        /// <summary>
        /// Title prefix chosen in `Form_Load` from the hosting context; each choice ends in " - "
        /// so that text can be appended after it.
        /// </summary>
        public string _formName = string.Empty;
        private string InstName = string.Empty;
        private string _Exchange = string.Empty;
        private object _lockObjCap = new object();
        /// <summary>
        /// Serializes `LoadAutoCompleteForScrip`, so two concurrent rebuilds cannot interleave
        /// their writes to the symbol box's autocomplete settings.
        /// </summary>
        private object _lockObj = new object();
        string _longName = string.Empty;
        /// <summary>
        /// Holds the title of the active MDI child when that child is an Auction Watch window; when
        /// it is non-empty, `Form_Load` skips symbol autocomplete and its key handlers.
        /// </summary>
        string _fromAuctionWatch = string.Empty;
        private bool _isClearData = true;
        public string CurrentMDepth_UMC = string.Empty;
        private string HeaderText = string.Empty;
        Hashtable _hashTableDate = new Hashtable();
        /// <summary>
        /// Snapshot of the security fields, filled by `LoadWorkspaceDetails` after a restored scrip
        /// validates.
        /// </summary>
        string _currentCode = string.Empty, _currentSymbol = string.Empty;
        string _CurrentSeries = string.Empty, _CurrentStrikePrice = string.Empty;
        string _currentISINNo = string.Empty;
        string _currentInstrumentName = string.Empty;
        ToolTip ToolTipOnChart = new ToolTip();
        List<BarData> listData = new List<BarData>();
        string T_ExpiryDate = string.Empty;
        string T_StrikePrice = string.Empty;
        string T_OptionType = string.Empty;
        string T_DfcScipcode = string.Empty;
        string T_InstrumentName = string.Empty;
        string symbol = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor calling InitialiseView() function.
        /// </summary>
        public MarketPicture()
        {
            // `InitializeComponent` must run first, because the border change, layout, font and
            // view setup below all touch designer-created controls.
            InitializeComponent();
            // When the configured list of title-bar-less forms contains "MarketPicture", the
            // window is created borderless.
            if (ConfigurationService._formTitleBar.Count > 0 && ConfigurationService._formTitleBar.Contains("MarketPicture"))
            { this.FormBorderStyle = FormBorderStyle.None; }
            // Layout and font are looked up under the "BESTBIDOFFER" key and applied before
            // `InitialiseView`, so the view starts with the saved appearance.
            applyLayout("BESTBIDOFFER"); applyFont("BESTBIDOFFER");
            this.InitialiseView();
        }

        public MarketPicture(bool _isputMdepth)
        {
            InitializeComponent();
            if (ConfigurationService._formTitleBar.Count > 0 && ConfigurationService._formTitleBar.Contains("MarketPicture"))
            { this.FormBorderStyle = FormBorderStyle.None; }
            // The put-depth flag is stored before `InitialiseView` runs.
            _isoptionchainputMDepth = _isputMdepth;
            applyLayout("BESTBIDOFFER"); applyFont("BESTBIDOFFER");
            this.InitialiseView();
        }
        public MarketPicture(string OpenFrom, bool isDashboard)
        {
            // This is set even before `InitializeComponent`; later,
            // `ctxtMenuMarketPicture_Opening` reads it to hide the order-entry menu items.
            _IsThisOpenFromDashBoard = isDashboard;
            InitializeComponent();
            if (ConfigurationService._formTitleBar.Count > 0 && ConfigurationService._formTitleBar.Contains("MarketPicture"))
            { this.FormBorderStyle = FormBorderStyle.None; }
            applyLayout("BESTBIDOFFER"); applyFont("BESTBIDOFFER");
            this.InitialiseView();
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Form_Load function is called on form load ,  declares all event handler associated to the controls.
        /// Call 2 function 1. to register the grid and market picture view.
        /// and finally register all controls
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            // The volume-in-lot caption and value start hidden on every load.
            lblVolInLot.Visible = false;
            lblVolInLotValue.Visible = false;

            // Publishes this form's `AboveAll` state to the global flag shared through
            // `ConfigurationService`.
            ConfigurationService.isOnTopMarketPicture = this.AboveAll;
            cboInstrTypeCI.Enter += new EventHandler(cboInstrTypeCI_Enter);
            chart1.MouseMove+=new MouseEventHandler(chart1_MouseMove);
            // The title has three cases: an active MDI child whose text contains "Auction Watch"
            // gives the auction title, an MDI child gives the plain best-five title, and a
            // standalone form gives the "Watch" title.
            if (MdiParent != null && ((Form)sender).MdiParent.ActiveMdiChild != null && ((Form)sender).MdiParent.ActiveMdiChild.Text.Contains("Auction Watch"))
            {
                _formName = "Market Picture ( Best Five for Auction Market) - ";
                // The Auction Watch title is kept; being non-empty, it suppresses the autocomplete
                // wiring further down.
                _fromAuctionWatch = ((Form)sender).MdiParent.ActiveMdiChild.Text;
                this.Text = _formName;

            }
            else
                if (((Form)sender).IsMdiChild)
                {
                    _formName = "Market Picture ( Best Five ) - ";
                }
                else
                {
                    _formName = "Market Picture Watch ( Best Five ) - ";
                    // A standalone, borderless form has its client area shrunk by 16 by 38 pixels;
                    // for example, 400x300 becomes 384x262.
                    if (ConfigurationService._formTitleBar.Count > 0 && ConfigurationService._formTitleBar.Contains("MarketPicture"))
                    {
                        iHeight = this.ClientSize.Height;
                        iWidth = this.ClientSize.Width;
                        this.ClientSize = new System.Drawing.Size(iWidth - 16, iHeight - 38);
                    }
                }

            // Clears the last traded price shown in the depth view before a security is bound.
            _marketPictureView.MDepthLTP = "";
            SecurityUserControl_Load(true);
            ctxtMenuMarketPicture.Opening += new System.ComponentModel.CancelEventHandler(ctxtMenuMarketPicture_Opening);
            _bestBuySell.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_bestBuy_OnUserMenuItemClicked);
            this.ContextMenuStrip = ctxtMenuMarketPicture;
            // On a fresh open, but not on a workspace restore, the quote view's up color is synced
            // from the grid. The grid focus handlers are also attached, which set
            // `MarketPictureViewname` to "BESTBUYSELL" on focus and clear it on blur.
            if (!_isLoadingFromWorkspace)
            {
                _marketPictureView.TrendUpForeColor = _bestBuySell.TrendUpBackColor;
                _bestBuySell.MarketPictureViewname = string.Empty;
                grdBidOfferInfo.GotFocus += new EventHandler(grdBuyInfo_GotFocus);
                grdBidOfferInfo.LostFocus += new EventHandler(grdBuyInfo_LostFocus);

            }

            if (string.IsNullOrEmpty(_fromAuctionWatch))
            {
                LoadAutoCompleteForScrip();
                txtSymbolCI.PreviewKeyDown += new PreviewKeyDownEventHandler(txtSymbolCI_PreviewKeyDown);
                txtSymbolCI.Enter +=new EventHandler(txtSymbolCI_Enter);
            }

            // Caption wording depends on the exchange text, compared case-sensitively. NCDEX
            // follows `IsQty_ForNCDEX`, MCX, COMNSE and COMBSE always show lots, and every other
            // exchange shows quantities.
            if (cboExchangeCI.Text.Equals("NCDEX"))
            {
                if (ConfigurationService.IsQty_ForNCDEX)
                {
                    label2.Text = "Pending BuyQty:";
                    label6.Text = "Pending SellQty:";
                    lblQty.Text = "Qty:";
                }
                else
                {

                    label2.Text = "Pending BuyLot:";
                    label6.Text = "Pending SellLot:";
                    lblQty.Text = "Lot:";
                }
            }
            else if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("COMNSE") || cboExchangeCI.Text.Equals("COMBSE"))
            {
                label2.Text = "Pending BuyLot:"; label6.Text = "Pending SellLot:"; lblQty.Text = "Lot:";
            }
            else { label2.Text = "Pending BuyQty:"; label6.Text = "Pending SellQty:"; lblQty.Text = "Qty:"; }


            // The "[OutSide]" prefix is added at most once; the menu handlers and
            // `SaveWorkspaceDetails` read it to know the window is detached.
            if (OpenOutSide && !this.Text.ToString().StartsWith("[OutSide]"))
            {
                this.Text = "[OutSide] " + this.Text.Trim();
            }
        }
        /// <summary>
        /// Builds the key "EXCHANGE-INSTRTYPE" from the two combos, maps it to a preloaded
        /// scrip-master key and installs that list as the symbol box's suggest-append source. For
        /// example, "nse" with "Options" gives "NSE-OPTIONS", which maps to "NSE-FUTOPT".
        /// </summary>
        private void LoadAutoCompleteForScrip()
        {
            bool IsLock = false;
            try
            {
                // `Monitor.Enter` with a ref flag, so the finally block releases the lock only if
                // it was actually taken.
                Monitor.Enter(_lockObj, ref IsLock);
                // The old source is dropped first, so a list from the previous exchange does not
                // remain when the new key has no entry.
                txtSymbolCI.AutoCompleteCustomSource = null;
                string ExchInstType;
                ExchInstType = cboExchangeCI.Text.Trim().ToUpper() + "-" + cboInstrTypeCI.Text.Trim().ToUpper();
                // With smart search off, equity lookups on NSE, BSE and OFSNSE use the short-name
                // lists instead of the equity lists.
                if (!PreferencesController.IsSmartSearchOn)
                {
                    if (ExchInstType.Equals("NSE-EQUITY"))
                    {
                        ExchInstType = "NSE-SHORTNAME";
                    }
                    else if (ExchInstType.Equals("BSE-EQUITY"))
                    {
                        ExchInstType = "BSE-SHORTNAME";
                    }
                    else if (ExchInstType.Equals("OFSNSE-EQUITY"))
                    {
                        ExchInstType = "OFSNSE-SHORTNAME";
                    }
                }

                // Futures and options keys are renamed to the names stored in the master. NSE and
                // BSE merge both into one FUTOPT list, while MCX, NCDEX and COMNSE use singular
                // forms.
                if (ExchInstType.Equals("NSE-FUTURES") || ExchInstType.Equals("NSE-OPTIONS"))
                {
                    ExchInstType = "NSE-FUTOPT";
                }
                else if (ExchInstType.Equals("BSE-FUTURES") || ExchInstType.Equals("BSE-OPTIONS"))
                {
                    ExchInstType = "BSE-FUTOPT";
                }
                else if (ExchInstType.Equals("MCX-FUTURES"))
                {
                    ExchInstType = "MCX-FUTURE";
                }
                else if (ExchInstType.Equals("MCX-OPTIONS"))
                {
                    ExchInstType = "MCX-OPTION";
                }
                else if (ExchInstType.Equals("NCDEX-FUTURES"))
                {
                    ExchInstType = "NCDEX-FUTURE";
                }
                else if (ExchInstType.Equals("NCDEX-OPTIONS"))
                {
                    ExchInstType = "NCDEX-OPTION";
                }
                else if (ExchInstType.Equals("COMNSE-FUTURES"))
                {
                    ExchInstType = "COMNSE-FUTURE";
                }

                AutoCompleteStringCollection straAutoCompleteSU = null;
                if (ConfigurationService.preLoadedScripMaster.ContainsKey(ExchInstType))
                {
                    straAutoCompleteSU = (AutoCompleteStringCollection)ConfigurationService.preLoadedScripMaster[ExchInstType];
                }

                // With no matching key, the custom source stays null and the autocomplete mode and
                // source are left unchanged.
                if (straAutoCompleteSU != null)
                {
                    txtSymbolCI.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtSymbolCI.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtSymbolCI.AutoCompleteCustomSource = straAutoCompleteSU;
                }
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so form loading continues without
                // autocomplete.
                ErrorLogger.HandleError(strMessageString + ".LoadAutoCompleteForScrip() ", e, "1");
            }
            finally
            {
                if (IsLock == true)
                {
                    Monitor.Exit(_lockObj);
                }
            }
        }
        /// <summary>
        /// Called on context menu opening it sets the context menu enabled, checked etc.
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        void ctxtMenuMarketPicture_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Syncs every check mark and visibility to the form's current state each time the menu
            // opens; the menu items do not hold state themselves.
            this.Focus();
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuTitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuTitleBar"]).Checked = true;
            }

            if(AboveAll)
            {
                ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked = false;
            }

            // Only a form with neither an MDI parent nor a container parent decides between the
            // inside and outside items from the "[OutSide]" prefix. Any hosted form offers "open
            // outside".
            if (this.MdiParent == null && this.Parent == null)
            {
                if (this.Text.ToString().StartsWith("[OutSide]"))
                {
                    ctxtMenuMarketPicture.Items["mnuOpenOutSide"].Visible = false;
                    ctxtMenuMarketPicture.Items["mnuOpenInSide"].Visible = true;
                }
                else
                {
                    ctxtMenuMarketPicture.Items["mnuOpenOutSide"].Visible = true;
                    ctxtMenuMarketPicture.Items["mnuOpenInSide"].Visible = false;
                }               
            }
            else
            {
                ctxtMenuMarketPicture.Items["mnuOpenOutSide"].Visible = true;
                ctxtMenuMarketPicture.Items["mnuOpenInSide"].Visible = false;
            }
            // A form opened from the dashboard hides the buy, sell and fast-buy entries.
            if (_IsThisOpenFromDashBoard)
            {
                ctxtMenuMarketPicture.Items["mnuBuyOrder"].Visible = false;
                ctxtMenuMarketPicture.Items["mnuSellOrder"].Visible = false;
                ctxtMenuMarketPicture.Items["mnuFastBuyOrder"].Visible = false;
            }
        }
        /// <summary>
        /// Dispatches the grid's custom menu clicks by the upper-cased item name; exceptions are
        /// logged.
        /// </summary>
        void _bestBuy_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                string DimenemItemName = ((EltaDorMenuItem)sender).Name;
                // Both the inside and outside items are turned into a toggle of the current state.
                // With text "[OutSide] Market Picture…", either click acts as `mnuOpenInSide`.
                if (DimenemItemName.ToUpper().Equals("MNUOPENOUTSIDE") || DimenemItemName.ToUpper().Equals("MNUOPENINSIDE"))
                {
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                    { DimenemItemName = "mnuOpenInSide"; }
                    else
                    { DimenemItemName = "mnuOpenOutSide"; }

                }
                switch (DimenemItemName.ToUpper())
                {
                    case "SIZETOFIT":
                        _bestBuySell.SizeToFitBestView(grdBidOfferInfo);
                        break;
                    case "MNUOPENOUTSIDE":
                        {
                            // Clearing `MdiParent` turns the form into a top-level window; the
                            // prefix marks that state.
                            this.MdiParent = null;
                            this.Focus();
                            if (!this.Text.ToString().StartsWith("[OutSide]"))
                            {
                                this.Text = "[OutSide] " + this.Text.Trim();
                            }

                            // A detached window stays topmost only in above-all mode.
                            if (AboveAll)
                            {
                                this.TopMost = true;

                            }

                            OpenOutSide = true;
                        }
                        break;
                    case "MNUOPENINSIDE":
                        {
                            // In above-all mode, only the main form's TopMost is cleared and the
                            // form stays detached. Otherwise it is re-parented into the main form,
                            // which is maximized.
                            if (AboveAll)
                            {
                                MainFormController._mainForm.TopMost = false;
                            }
                            else
                            {

                                this.MdiParent = MainFormController._mainForm;
                                MainFormController._mainForm.WindowState = FormWindowState.Maximized;
                            }
                            if (this.Text.ToString().StartsWith("[OutSide]"))
                            {
                                // Removes only the first "[OutSide]" occurrence, then trims the
                                // leftover leading space.
                                Regex oRegex = new Regex("\\[OutSide\\]");
                                this.Text = oRegex.Replace(this.Text, "", 1).Trim();
                            }
                            OpenOutSide = false;
                        }
                        break;
                    case "MNUBUYORDER":
                        // The three order items open order forms on the main form by menu name.
                        MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                        break;
                    case "MNUSELLORDER":
                        MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                        break;
                    case "MNUFASTBUYORDER":
                        MainFormController._mainForm.OpenOrderForm("mnuFastOrderEntryEquity");
                        break;
                    case "MNUABOVEALL":
                        {
                            // The check mark is read as the current state; unchecked means
                            // above-all mode is being entered.
                            if (!((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked)
                            {
                                ConfigurationService.isOnTopMarketPicture = true;
                                AboveAll = true;
                                ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked = true;
                                                   
                                // The form is hidden, removed from the taskbar and detached so it
                                // can be shown again as a floating window. An outside window
                                // becomes topmost by itself; an inside one is shown owned by the
                                // main form.
                                this.Visible = false;
                                this.ShowInTaskbar = false;
                                this.MdiParent = null;
                                if (this.Text.ToString().StartsWith("[OutSide]"))
                                {
                                    this.BringToFront(); this.TopMost = true;
                                    this.Show();
                                }
                                else
                                {
                                    this.Show(MainFormController._mainForm);
                                    this.BringToFront();
                                    MainFormController._mainForm.TopMost = false;
                                }
                                txtSymbolCI.Focus();
                                // Entering above-all mode stores IsOpenMDepth = 0, clears the
                                // quick-view flag, refreshes the mini depth display and writes
                                // `AboveAll` into the layout XML.
                                using (PreferencesDAL oPreferencesDAL = new PreferencesDAL())
                                {
                                    oPreferencesDAL.UpdateMktOpenWithTab("Update otherpreferences set IsOpenMDepth = 0");
                                }
                                PreferencesController.IsQuickViewMarketDepth = false;
                                EltaDorApplication.MainFormController.DisplayHideMiniMDepth();
                                CustomizeUserInterface.UpdateLayoutXMLAboveAllAfterClose(_bestBuySell.Name, AboveAll);
                            }
                            else
                            {
                                // Leaving above-all mode closes this instance and opens a fresh
                                // market picture. The global flag is cleared after `Close` and
                                // before `OpenMarketPicture`, so the new window is created with it
                                // false.
                                AboveAll = false;
                                ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked = false;
                                this.Close();
                                ConfigurationService.isOnTopMarketPicture = false;
                                EltaDorApplication.MainFormController.OpenMarketPicture();

                                // The reverse preference is stored: IsOpenMDepth = 1, quick view
                                // back on, mini depth refreshed and the layout XML updated.
                                using (PreferencesDAL oPreferencesDAL = new PreferencesDAL())
                                {
                                    oPreferencesDAL.UpdateMktOpenWithTab("Update otherpreferences set IsOpenMDepth = 1");
                                }
                                PreferencesController.IsQuickViewMarketDepth = true;
                                EltaDorApplication.MainFormController.DisplayHideMiniMDepth();
                                CustomizeUserInterface.UpdateLayoutXMLAboveAllAfterClose(_bestBuySell.Name, AboveAll);
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("_bestBuy_OnUserMenuItemClicked", ex, strMessageString);
            }
        }

       

        /// <summary>
        /// This function is fired when MarketPicture is activated
        /// -- It will set focus to the symbol
        /// -- It will set quote packet
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void MarketPicture_Activated(object sender, EventArgs e)
        {
            // On every activation the close flag is reset, focus returns to the symbol box and the
            // quote packet is re-applied to the depth view.
            ConfigurationService.isCloseForm = false;
            SetFocusToSymbol();
            _marketPictureView.SetQuotePacket();
        }
        /// <summary>
        /// Event fired when refresh clicked
        /// Clears all the rows in QuoteView and BestBuySellview
        /// Clears the picture box
        /// </summary>
        private void securityToolBar1_RefreshValues()
        {
            // Refresh empties both views and the trend arrow, but leaves the selected security
            // fields untouched.
            _marketPictureView.ClearData();
            _bestBuySell.ClearData();
            picTrendIndicator.Image = null;
        }
        private void MarketPicture_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Leave handlers are detached first, so focus changes during teardown do not run
                // the field validation.
                DeregisteredLeaveEvent();

                _marketPictureView.MDepthLTP = "";
               
                
                // Decrements the count shared by all instances.
                MPCount--;
                // Layout is written only for a non-minimized MDI child, so minimized or detached
                // windows do not overwrite the saved size and position.
                if (this.WindowState != FormWindowState.Minimized && this.MdiParent != null)
                {
                    CustomizeUserInterface.WriteLayoutXMLAfterClose(_bestBuySell.Name, this.ClientSize, this.Top, this.Left);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MarketPicture_FormClosing", ex, strMessageString + "6");
            }
            finally
            {
                
                // In the finally block, so both views are closed and the chart series emptied even
                // when the steps above throw.
                _marketPictureView.CloseView();
                
                _bestBuySell.CloseView();
                foreach (System.Windows.Forms.DataVisualization.Charting.Series attributeSeries in this.chart1.Series)
                {
                    attributeSeries.Points.Clear();
                }
                this.chart1.Series.Clear();

            }
        }
        /// <summary>
        /// Removing a freshly created delegate works because delegate equality compares target and
        /// method. Any exception is swallowed, so closing never fails here.
        /// </summary>
        private void DeregisteredLeaveEvent()
        {
            try
            {
                txtCodeCI.Leave -= new EventHandler(txtCodeCI_Leave);
                txtISINNo.Leave -= new EventHandler(txtISINNo_Leave);
                txtSymbolCI.Leave -= new EventHandler(txtSymbolCI_Leave);
                txtInstrNameCI.Leave -= new EventHandler(txtInstrNameCI_Leave);
                cboStrikePriceCI.Leave -= new EventHandler(cboStrikePriceCI_Leave);
                txtSeriesSI.Leave -= new EventHandler(txtSeriesSI_Leave);
            }
            catch { }
        }
        /// <summary>
        /// A cell click allows selection in a deactivated grid and marks the grid as the active
        /// view.
        /// </summary>
        private void grdBuyInfo_CellClick(object sender, GridCellClickEventArgs e)
        {
            _bestBuySell.CanSelectDeactiveGrid = true;
            _bestBuySell.MarketPictureViewname = "BESTBUYSELL";
        }
        private void grdBuyInfo_GotFocus(object sender, EventArgs e)
        {
            _bestBuySell.MarketPictureViewname = "BESTBUYSELL";
        }

        private void grdBuyInfo_LostFocus(object sender, EventArgs e)
        {
            _bestBuySell.MarketPictureViewname = string.Empty;
        }

        #endregion


        #region public methods
        /// <summary>
        /// An empty `DfcScipcode` clears both views and the stored long name. Otherwise the
        /// exchange is passed on as the source name to `LocalAddScrip`. The title is refreshed in
        /// both cases.
        /// </summary>
        public void BindData(string DfcScipcode, string exchange, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            if (DfcScipcode.Equals(string.Empty))
            {
                _marketPictureView.ClearDataMarketPicture();
                _bestBuySell.ClearDataMarketPicture();
                _longName = string.Empty;
            }
            else
            {
                LocalAddScrip(exchange, scripCode, Umc, ISINNo, shortName, longName, InstrumentType, series);
            }
            DisplayText();
        }

        /// <summary>
        /// SendSecurity method calls AddScrip in QuoteView and BestBuySellView 
        /// </summary>
        /// <param Name="sourceName"></param>
        /// <param Name="scripCode"></param>
        /// <param Name="Umc"></param>
        /// <param Name="ISINNo"></param>
        /// <param Name="shortName"></param>
        /// <param Name="longName"></param>
        private void SendSecurity(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName)
        {
            try
            {
                // Both views get the same security; a failure in either call is logged.
                _marketPictureView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
                _bestBuySell.AddScripMarketDepth(sourceName, scripCode, Umc, shortName, longName, true);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SendSecurity", ex, strMessageString);
            }
        }

        /// <summary>
        /// This method will be calling from option chain or Dashboard,
        /// it will clear the grid and market picture view, call send security and enable or disable controls.
        /// </summary>
        /// <param Name="sourceName"></param>
        /// <param Name="scripCode"></param>
        /// <param Name="Umc"></param>
        /// <param Name="ISINNo"></param>
        /// <param Name="shortName"></param>
        /// <param Name="longName"></param>
        /// <param Name="InstrumentType"></param>
        /// <param Name="series"></param>
        private void LocalAddScrip(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            // Both views are cleared before the new security is sent, so rows from the previous
            // scrip do not mix with the new depth. Controls are then adjusted for the instrument
            // type and series.
            _marketPictureView.ClearDataMarketPicture();
            _bestBuySell.ClearDataMarketPicture();
            SendSecurity(sourceName, scripCode, Umc, ISINNo, shortName, longName);
            EnableOrDisableControls(sourceName, InstrumentType, series);
            // The global price and quantity handed on from the market picture are reset to 0 for
            // each newly bound security.
            EltaDorApplication.MarketPicPrice = 0;
            EltaDorApplication.MarketPicQuantity = 0;
        }
        #endregion

        #region IPrintable Members

        /// <summary>
        /// Print method, calls PrintReport class.
        /// </summary>
        public void Print()
        {
            // Prints the best buy/sell grid with its headings, dimensions and form, profile and
            // portfolio names.
            Utility.PrintReport.Print(_bestBuySell.GetData(), _bestBuySell.ColumnHeadings, _bestBuySell.ColCount, _bestBuySell.RowCount, _bestBuySell.FormName, _bestBuySell.ProfileName, _bestBuySell.PortFolioName);
        }

        /// <summary>
        /// PrintPreview method to show the preview of the report.
        /// </summary>
        public void PrintPreview()
        {

        }
        #endregion

        #region IWorkspace Members

        /// <summary>
        /// The keys here are the ones `LoadWorkspaceDetails` reads. "OpenOutSide" comes from the
        /// "[OutSide]" title prefix, and "TitleBar" is stored as the `FormBorderStyle` value.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return new Hashtable {  { "TrendUp", this._bestBuySell.TrendUpBackColor }, 
                                    { "GridForeColor", this._bestBuySell.ForeGroundColor }, 
                                    { "TrendDown", this._bestBuySell.TrendDownBackColor }, 
                                    { "GridSellColor", this._bestBuySell.ForeGroundColor },
                                    { "SizeWidth", this.Size.Width },
                                    { "SizeHeight", this.Size.Height },
                                    { "Top", this.Top },
                                    { "Left", this.Left },
                                    { "TitleBar", this.FormBorderStyle },
                                    { "ViewName", this._marketPictureView.Name },
                                    { "MP_Exchange", this.cboExchangeCI.Text.Trim() },
                                    { "MP_InstrumentType", this.cboInstrTypeCI.Text.Trim() },
                                    { "MP_UMC", this.txtCodeCI.Text.Trim() },
                                    { "OpenOutSide", (this.Text.StartsWith("[OutSide]")) ? true : false }
                                  
            };
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Set before `Show`, because the first `Show` raises `Form_Load`, which then skips the
            // trend-color sync and grid focus wiring.
            _isLoadingFromWorkspace = true;
            bool _openOutSide = false;
            if (wspTable.ContainsKey("OpenOutSide"))
            {
                _openOutSide = Convert.ToBoolean(wspTable["OpenOutSide"]);
            }
            // The parent is chosen before `Show`: detached for a saved outside window, otherwise
            // the supplied main form.
            if (_openOutSide)
            {
                MdiParent = null;
            }
            else
            {

                MdiParent = mainFormInstance;
            }
            this.Show();
            if (_openOutSide && !this.Text.ToString().StartsWith("[OutSide]"))
            {
                this.Text = "[OutSide] " + this.Text.Trim();
            }

            if (wspTable.ContainsKey("ViewName"))
            {
                _marketPictureView.Name = (String)wspTable["ViewName"];
            }
            // Every key is optional and a missing one keeps the current value. The colors are
            // unboxed directly, so they must have been stored as `Color` values.
            if (wspTable.ContainsKey("TrendUp"))
            {
                _bestBuySell.TrendUpBackColor = (Color)wspTable["TrendUp"];
                _marketPictureView.TrendUpForeColor = (Color)wspTable["TrendUp"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _bestBuySell.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            if (wspTable.ContainsKey("TrendDown"))
            {
                _bestBuySell.TrendDownBackColor = (Color)wspTable["TrendDown"];
                _marketPictureView.TrendDownForeColor = (Color)wspTable["TrendDown"];
            }
            if (wspTable.ContainsKey("GridSellColor"))
            {
                _bestBuySell.ForeGroundColor = (Color)wspTable["GridSellColor"];
            }
            // Size is restored only when both width and height are present; Convert accepts any
            // numeric or string form.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            // Restores the border style and syncs the title-bar check mark to it.
            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
                if (this.FormBorderStyle == FormBorderStyle.None)
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuTitleBar"]).Checked = false;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuTitleBar"]).Checked = true;

                }
            }

            string exchange = string.Empty;
            string InstrumentType = string.Empty;
            string UMC = string.Empty;
            if (wspTable.ContainsKey("MP_Exchange"))
            {
                exchange = (string)wspTable["MP_Exchange"];
            }
            if (wspTable.ContainsKey("MP_InstrumentType"))
            {
                InstrumentType = (string)wspTable["MP_InstrumentType"];
            }
            if (wspTable.ContainsKey("MP_UMC"))
            {
                UMC = (string)wspTable["MP_UMC"];
            }
            // Captures the title as shown after restore, before any security is loaded.
            HeaderText = Text;
            // With a saved code, the security is looked up by exchange, instrument type and code.
            // If it is valid, the resulting text-box values are copied into the `_current*`
            // snapshot fields.
            if (!string.IsNullOrEmpty(UMC))
            {
             bool _isScripValid =    SecurityInformationDataSingleInstance(exchange, InstrumentType, UMC, null, null, null, null, null, null, null, true);
             if (_isScripValid)
             {
                 _currentCode  = txtCodeCI.Text.Trim();
                 _currentISINNo = txtISINNo.Text.Trim();
                 _currentSymbol = txtSymbolCI.Text.Trim();
                 _currentInstrumentName = txtInstrNameCI.Text.Trim(); 
                 _CurrentSeries = txtSeriesSI.Text.Trim();
                 _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
             }

            }
        }
        #endregion
        #region ICustomize Members

        /// <summary>
        /// Re-applies the saved customization for the grid's view name, copies the grid's trend
        /// colors into the quote view and refits the grid.
        /// </summary>
        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {
            formCustomize(_bestBuySell.Name, false);
            _marketPictureView.TrendUpForeColor = _bestBuySell.TrendUpBackColor;
            _marketPictureView.TrendDownForeColor = _bestBuySell.TrendDownBackColor;
            _bestBuySell.SizeToFitBestView(grdBidOfferInfo);
        }

        #endregion
    }
}
