/*
 * Runs the main MDI window's lifecycle and keyboard handling. On load it hosts a status-message
 * control in each message tab and wires grid, context-menu, input-hook and activation handlers. It
 * then picks either the ribbon or the classic menu from preferences and trading source, and shows
 * the logon dialog modally before theming, layout sizing, voice control and client auto-complete
 * run. Closing asks for confirmation unless a restart is under way, then exits through the
 * controller, saves the portfolio and kills matching processes. The key handlers open order forms
 * or move focus, and they rely on _mainWindowController, which is assigned during load.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Reflection;
using System.Speech.Recognition;
using System.Windows.Forms.Integration;
using System.Net.NetworkInformation;

using EltaDor.UI.Forms.File;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;

using EltaDor.Utility;
using EltaDor.Utility.Logging;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;

using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.CustomControls;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace EltaDor.UI.Forms.Base
{
    /// <summary>
    /// Main Form
    /// </summary>   
    public partial class MainForm : BaseForm, ICustomize
    {
        #region Form Events

        /// <summary>
        /// Every load step sits in one try block, so the first exception skips all remaining steps
        /// (including logon and auto-complete) and is only logged.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // load the status message form in each tab

                this.tabPageAll.Controls.Add(lstBroadcastMessage);

                // Each tab follows the same pattern: add the host control to the tab page, create
                // a fresh UCStatusMsg, name it after its host, and make it the host's Child so it
                // renders inside the tab.
                this.ucBroadcastMessage = new UCStatusMsg();
                this.ucBroadcastMessage.Name = "lstBroadcastMessage";
                lstBroadcastMessage.Child = ucBroadcastMessage;

                this.tabPageOrderTrade.Controls.Add(lstOrderTradeMessage);

                this.ucOrderTradeMessage = new UCStatusMsg();
                this.ucOrderTradeMessage.Name = "lstOrderTradeMessage";
                lstOrderTradeMessage.Child = ucOrderTradeMessage;

                this.tabPageSystem.Controls.Add(lstSystemMessage);

                this.ucSystemMessage = new UCStatusMsg();
                this.ucSystemMessage.Name = "lstSystemMessage";
                lstSystemMessage.Child = ucSystemMessage;

                this.tbAlertMessage.Controls.Add(lstAlertMessage);

                this.ucAlertMessage = new UCStatusMsg();
                this.ucAlertMessage.Name = "lstAlertMessage";
                lstAlertMessage.Child = ucAlertMessage;

                // Exchange Message
                this.tbExchangeMessage.Controls.Add(lstExchangeMessage);

                this.ucExchangeMessage = new UCStatusMsg();
                this.ucExchangeMessage.Name = "lstExchangeMessage";
                lstExchangeMessage.Child = ucExchangeMessage;

										// The admin tab gets the same host-plus-UCStatusMsg
										// pairing as the five tabs before it.
										this.tbAdminMessage.Controls.Add(lstAdminMessage);

                this.ucAdminMessage = new UCStatusMsg();
                this.ucAdminMessage.Name = "lstAdminMessage";
                lstAdminMessage.Child = ucAdminMessage;

                // Called only after all six message controls have been created and attached.
                UCStatusMsgLoadEventHandler();

                // Foreground must be a SolidColorBrush or the cast throws and aborts the rest of
                // load. The WPF colour is copied channel by channel into a GDI+ Color, so A=255,
                // R=0, G=0, B=128 becomes an opaque navy ViewMsgColor.
                System.Windows.Media.SolidColorBrush colorElement = (System.Windows.Media.SolidColorBrush)this.ucBroadcastMessage.lstStatusMsg.Foreground;
                ViewMsgColor = Color.FromArgb(colorElement.Color.A
                    , colorElement.Color.R, colorElement.Color.G, colorElement.Color.B);

                // The depth panel always starts hidden; its name label stays visible only when
                // DockMiniDepth is configured.
                pnlMdepth.Visible = false;
                if (!ConfigurationService.DockMiniDepth)
                {
                    lblMDepthName.Visible = false;
                }

                // These subscriptions are made once per load, so the context menu and the best-buy
                // control each get exactly one handler.
                ctxtMenuMarketPicture.Opening += new System.ComponentModel.CancelEventHandler(ctxtMenuMarketPicture_Opening);
                _bestBuy.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_bestBuy_OnUserMenuItemClicked);

                //This section aded for handling Buy and Sell Grid Focus Change

                grdBuySellInfo.GotFocus += new EventHandler(grdBuyInfo_GotFocus);
                // One grid, grdBuySellInfo, feeds focus changes and cell clicks into the
                // grdBuyInfo_ handlers.
                grdBuySellInfo.LostFocus += new EventHandler(grdBuyInfo_LostFocus);
                // Cell clicks go to the same handler set as the focus events above.
                grdBuySellInfo.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(grdBuyInfo_CellClick);
                //This section aded for handling Buy and Sell Grid Focus Change

                // To Check Dealer is logged in or not
                TradeReportsDAL tradeReportsDAL = new TradeReportsDAL();

                // The finally block disposes the DAL even when the login query throws; that
                // exception still reaches the outer catch and ends load.
                try
                {
                    // The query result is stored on ConfigurationService so other code can read
                    // the dealer login state without querying again.
                    ConfigurationService.IsLoggedInDealerCode = tradeReportsDAL.IsUserLoogedIn();
                }
                finally
                {
                    if (tradeReportsDAL != null)
                        tradeReportsDAL.Dispose();
                }


                // When scrolling is disabled, the MdiClient among the form's direct children is
                // kept in mdiClient. If scrolling is enabled, mdiClient is left as it was.
                if (!PreferencesController.IsEnableScroll)
                {
                    foreach (Control c in this.Controls)
                    {
                        // Only MdiClient children are matched; if there were more than one, the
                        // last match would win.
                        if (c is MdiClient)
                        {
                            mdiClient = c as MdiClient;
                        }
                    }
                }


                // The ticker is initialised before AssignCustomizationToTicker runs further down.
                IntializeTicker();

                //To enable Menu items in the toolbar
                this.Activated += new EventHandler(MainForm_Activated);
                // Deactivate uses the same handler as Activated, so the title bar is repainted
                // both when the form gains focus and when it loses it.
                this.Deactivate += new EventHandler(MainForm_Activated);

                // The cast throws if the application's controller is not a MainFormController.
                // Every later handler in this class depends on this field being set here.
                _mainWindowController = (MainFormController)EltaDorApplication.MainFormController;
                //Set the Mainform instance to get while calling async methods for paint title bar
                _mainWindowController.SetMainFormInstance(this);

                securityToolbar1.Enabled = true;
                // The global hook's key presses and mouse activity both push the auto-lock
                // deadline forward, even when focus is outside this form.
                actHook.KeyPress += new KeyPressEventHandler(actHook_KeyPress);
                actHook.OnMouseActivity += new MouseEventHandler(actHook_OnMouseActivity);
                // Auto-lock is marked as not started at load.
                PreferencesController.IsAutoLockStart = false;
                // Starts a timer with id 1 and a 1000 ms interval on this window's handle, with no
                // callback.
                SetTimer(this.Handle, 1, 1000, null);
                // Date/time label colours are fixed here, not taken from the theme.
                lblDateTime.BackColor = Color.Navy;
                lblDateTime.ForeColor = Color.Wheat;
                // All five ticker panels start hidden.
                TickerEqPanel.Hide();
                TickerDerivativePanel.Hide();
                TickerItegratedPanel.Hide();
                TickerSpotPanel.Hide();
                TickerTradePanel.Hide();
                // These security-toolbar inputs start disabled.
                securityToolbar1.txtNSEEQ.Enabled = false;
                securityToolbar1.txtBSEEqSymbol.Enabled = false;
                securityToolbar1.cboSecGrp.Enabled = false;
                securityToolbar1.cboScripCodeBSE.Enabled = false;
                securityToolbar1.cboSecSeries.Enabled = false;
                // The ribbon is used only when the icon-and-text preference is on and the trading
                // source equals "7". Otherwise the classic main menu is shown. toolStripEx1 is
                // hidden in both branches.
                if (PreferencesController.MPIsEnableIconAndText && ConfigurationService.getTradingSource().Equals("7"))
                {
                    //if Xtreme Enable = Y and product Xtreme is enabled then only Office ribbon tool strip is loaded
                    ribbonControlAdv1.IsFormManager = true;
                    // Ribbon mode shows the hide button and hides the show button, which leaves
                    // the ribbon expanded.
                    ribbonControlAdv1.Visible = true;
                    ribbonControlAdv1.MinimizePanel = false;
                    this.btnHide.Visible = true;
                    this.btnShow.Visible = false;

                    // The Home tab is selected, and the classic toolstrip and main menu are hidden
                    // so only the ribbon remains.
                    ribbonControlAdv1.SelectedTab = this.tspHome;
                    this.toolStripEx1.Visible = false;
                    this.mainMenu.Visible = false;
                    // The live-chat label is shown only in ribbon mode.
                    this.lblLiveChat.Visible = true;

                    // Theme values 0 and 3 both map to Silver, 1 to Blue and 2 to Black. Any other
                    // value leaves the ribbon's existing colour scheme in place.
                    if (PreferencesController.ThemeColorValue.Equals(0))
                    {
                        ribbonControlAdv1.OfficeColorScheme = ToolStripEx.ColorScheme.Silver;
                    }
                    else if (PreferencesController.ThemeColorValue.Equals(1))
                    {
                        ribbonControlAdv1.OfficeColorScheme = ToolStripEx.ColorScheme.Blue;
                    }
                    else if (PreferencesController.ThemeColorValue.Equals(2))
                    {
                        ribbonControlAdv1.OfficeColorScheme = ToolStripEx.ColorScheme.Black;
                    }
                    else if (PreferencesController.ThemeColorValue.Equals(3))
                    {
                        ribbonControlAdv1.OfficeColorScheme = ToolStripEx.ColorScheme.Silver;
                    }

                    //adding quickatsbuttons
                    ToolStripButton tsbQuickAtsMarketWatch = new ToolStripButton();
                    // Quick-access buttons borrow images from existing dropdown items looked up by
                    // name. If a named item is missing, the indexer yields null, .Image throws and
                    // the rest of load is skipped.
                    tsbQuickAtsMarketWatch.Name = "QuickAtsBtnMarketWatch";
                    tsbQuickAtsMarketWatch.Image = this.tsddBtnWatch.DropDown.Items["marketToolStripMenuItem"].Image;
                    tsbQuickAtsMarketWatch.Text = "MWatch";
                    tsbQuickAtsMarketWatch.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    tsbQuickAtsMarketWatch.TextImageRelation = TextImageRelation.ImageBeforeText;
                    // No click handler is attached to these quick-access buttons here.
                    ribbonControlAdv1.Header.AddQuickItem(tsbQuickAtsMarketWatch);

                    //added position button
                    ToolStripButton tsbQuickAtsPosition = new ToolStripButton();
                    // The position button takes its image straight from the net-position dropdown
                    // button, not from one of its items.
                    tsbQuickAtsPosition.Name = "QuickAtsBtnIntegratedNetPosition";
                    tsbQuickAtsPosition.Image = this.tsddBtnNetPosition.Image;
                    tsbQuickAtsPosition.Text = "Position";
                    tsbQuickAtsPosition.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    tsbQuickAtsPosition.TextImageRelation = TextImageRelation.ImageBeforeText;
                    ribbonControlAdv1.Header.AddQuickItem(tsbQuickAtsPosition);

                    //adding orders button
                    ToolStripButton tsbQuickAtsOrders = new ToolStripButton();
                    // The orders button reuses the order-book menu item's image.
                    tsbQuickAtsOrders.Name = "QuickAtsBtnOrdersBook";
                    tsbQuickAtsOrders.Image = this.tsddBtnOrder.DropDown.Items["orderBookToolStripMenuItem"].Image;
                    tsbQuickAtsOrders.Text = "Orders";
                    tsbQuickAtsOrders.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    tsbQuickAtsOrders.TextImageRelation = TextImageRelation.ImageBeforeText;
                    ribbonControlAdv1.Header.AddQuickItem(tsbQuickAtsOrders);

                    //adding holdings button
                    ToolStripButton tsbQuickAtsHolding = new ToolStripButton();
                    // The holdings button reuses the DP-holding report item's image.
                    tsbQuickAtsHolding.Name = "QuickAtsBtnDPHolding";
                    tsbQuickAtsHolding.Image = this.tsddBtnReports.DropDown.Items["dPHoldingToolStripMenuItem"].Image;
                    tsbQuickAtsHolding.Text = "Holding";
                    tsbQuickAtsHolding.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    tsbQuickAtsHolding.TextImageRelation = TextImageRelation.ImageBeforeText;
                    ribbonControlAdv1.Header.AddQuickItem(tsbQuickAtsHolding);

                    //addin depth button
                    ToolStripButton tsbQuickAtsDepthWatch = new ToolStripButton();
                    // The depth button uses the depth dropdown button's own image.
                    tsbQuickAtsDepthWatch.Name = "QuickAtsBtnDepthWatch";
                    tsbQuickAtsDepthWatch.Image = this.tsddBtnDepth.Image;
                    tsbQuickAtsDepthWatch.Text = "Depth";
                    tsbQuickAtsDepthWatch.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    tsbQuickAtsDepthWatch.TextImageRelation = TextImageRelation.ImageBeforeText;
                    ribbonControlAdv1.Header.AddQuickItem(tsbQuickAtsDepthWatch);


                    // The quick panel is hidden after all five buttons have been added, so they
                    // exist but are not shown yet.
                    ribbonControlAdv1.QuickPanelVisible = false;
                }
                else
                {
                    // In classic mode the ribbon stops acting as form manager and is hidden, and
                    // the main menu is shown instead.
                    this.ribbonControlAdv1.IsFormManager = false;
                    this.ribbonControlAdv1.Visible = false;
                    this.toolStripEx1.Visible = false;
                    this.mainMenu.Visible = true;
                }
                // Ticker customization is applied before logon, since LoadLogonForm blocks on
                // modal dialogs.
                _mainWindowController.AssignCustomizationToTicker();
                // The logon dialog is modal, so load pauses here until the user finishes or
                // cancels logon.
                LoadLogonForm();
                // The theme is applied to this form and to every form open at this point.
                ApplyTheam(this.Name, Application.OpenForms);

                // Layout sizes are computed after the ribbon/menu choice and logon have run.
                GetHeightWidth();
                // Symbol-box key handlers are wired here, once, so each key fires
                // ScripTextBoxKeyDown only once.
                SecuritySymbolTextBoxRegistered();

                // Voice trading requires the same "7" trading source as the ribbon and is also
                // gated by the voice-control preference.
                if (ConfigurationService.getTradingSource().Equals("7") && PreferencesController.IsVoiceControl)
                {
                    sbSpeechRecognizer.Enabled = true;
                    sbSpeechRecognizer.Visible = true;
                    LoadVoiceTrading();
                }
                else
                {
                    // Without voice control the recogniser button is both disabled and hidden.
                    sbSpeechRecognizer.Enabled = false;
                    sbSpeechRecognizer.Visible = false;
                }
                // The message bar layout is applied after GetHeightWidth has cached the panel
                // size.
                applyLayout("MessageBar");

                // load client codes for auto completion
                LoadAutoCompleteForClient();
            }
            catch (Exception ex)
            {
                // The "1" suffix marks load as the origin; the closing and key-press handlers use
                // "2" and "3".
                ErrorLogger.HandleError("MainForm_Load", ex, this.strMessageString + "1");
            }
        }

        /// <summary>
        /// Builds a suggest-append list of "ID-Name" strings for the active-client combo. For
        /// ClientID C001 and ClientName Alpha the entry is "C001-Alpha", and entries are ordered by
        /// ClientID. Any failure is swallowed.
        /// </summary>
        private void LoadAutoCompleteForClient()
        {
            try
            {
                AutoCompleteStringCollection autoclientCollection = new AutoCompleteStringCollection();
                DataTable dt = null;
                // The DAL is disposed as soon as the table has been read; the DataTable stays
                // usable afterwards.
                using (OrdersBookDAL _iDal = new OrdersBookDAL())
                {
                    // The concatenated column is aliased back to ClientID, which is the name the
                    // projection below reads.
                    dt = _iDal.GetDatatable("SELECT Concat(ClientID, '-', ClientName) as ClientID FROM DealerClientMap order by ClientID");
                }

                // A null or empty result leaves the collection empty, and the combo then gets an
                // empty suggestion list.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Field<string> throws if the column is not a string; the catch below then
                    // leaves the combo's source cleared or unchanged.
                    string[] clientCodes = dt.AsEnumerable().Select(x => x.Field<string>("ClientID")).ToArray();
                    autoclientCollection.AddRange(clientCodes);
                }

                // The old source is cleared before the new collection is assigned.
                cboActiveClient.AutoCompleteCustomSource = null;

                if (autoclientCollection != null)
                {
                    // The mode and source are set before the custom source so that suggestions use
                    // the new list.
                    cboActiveClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    cboActiveClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    cboActiveClient.AutoCompleteCustomSource = autoclientCollection;
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Toggles the non-public DoubleBuffered property of any control through reflection,
        /// because the property cannot be set from outside a Control subclass.
        /// </summary>
        public static void SetDoubleBuffering(Control control, bool value)
        {
            PropertyInfo controlProperty = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            // The value is set on the given control instance.
            controlProperty.SetValue(control, value, null);
        }

        /// <summary>
        /// Attaches one shared handler, ScripTextBoxKeyDown, to every symbol input on the security
        /// toolbar. Calling this method again would subscribe each box twice and run the handler
        /// twice per key.
        /// </summary>
        private void SecuritySymbolTextBoxRegistered()
        {
            try
            {
                // Equity, futures, option and index boxes for each exchange all share the same
                // handler.
                securityToolbar1.txtNSEEQ.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNSE_F_Symbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNSE_O_Symbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtBSEEqSymbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtBSE_F_Symbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtBSE_O_Symbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtMCXFUTSymbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtMCXOptionSymbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNCDEXFUTSymbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNCDEXCOMSymbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNCDEXOptionSymbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtMCXCOMSymbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtMCXIndex.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNSEIndex.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtBSEIndex.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNCDEXIndex.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);

                // Currency in Futures
                securityToolbar1.txtCDNSE_F.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                // Currency spread, option and future inputs follow the same pattern.
                securityToolbar1.txtCDNSESpread.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtCDNSE_O.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtMCXSX_F.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtMCXSX_O.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtCDBSE_O.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtCDBSE_F.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtCDBSESpread.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                // Spot inputs and the commodity and exchange spread inputs are included as well.
                securityToolbar1.txtCDNSESpot.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtMCXSXSpot.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNCDEXSpread.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtMCXSpread.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
                securityToolbar1.txtNSESpread.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);

                // The OFS input uses the same handler; if any toolbar field is null, the remaining
                // subscriptions are skipped silently.
                securityToolbar1.txtOFSNSESymbol.KeyDown += new KeyEventHandler(ScripTextBoxKeyDown);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Derives the MDI area and screen sizes that other forms read from ConfigurationService.
        /// The height reserved below the MDI area is 101 when the message tabs are hidden,
        /// otherwise the tab height plus 114. If that exceeds the client height, nothing is
        /// reserved.
        /// </summary>
        private void GetHeightWidth()
        {
            try
            {
                // TabControl Height
                int height = 101;

                // Example: a 150-pixel tab gives 264; with a 1024x768 client area MDI_X is 1004,
                // MDI_Y is 504 and MDI_X_Static is 1002.
                if (this.tabMessages.Visible == true)
                {
                    height = tabMessages.Height + 114;

                    // Example: a 700-pixel tab gives 814, which exceeds 768, so height becomes 0
                    // and MDI_Y equals the full client height.
                    if (height > this.ClientSize.Height)
                    {
                        //If Height is more than Mdi client size then set height equal to Zero.
                        height = 0;
                    }
                }

                // The static X is two pixels narrower than MDI_X; both Y values are the same.
                EltaDor.Utility.ConfigurationService.MDI_X = this.ClientSize.Width - 20;
                EltaDor.Utility.ConfigurationService.MDI_Y = this.ClientSize.Height - height;
                EltaDor.Utility.ConfigurationService.MDI_X_Static = this.ClientSize.Width - 22;
                EltaDor.Utility.ConfigurationService.MDI_Y_Static = this.ClientSize.Height - height;
                


                // Screen sizes use the primary screen's working area less 20 and 50, so a
                // 1920x1040 area gives 1900 by 990.
                Screen s = Screen.PrimaryScreen;
                EltaDor.Utility.ConfigurationService.ScreenWidth = s.WorkingArea.Width - 20;
                EltaDor.Utility.ConfigurationService.ScreenHeight = s.WorkingArea.Height - 50;

                // The message bar's size is cached for later layout work.
                pnlheight = pnlMessageBar.Height;
                pnlWidth = pnlMessageBar.Width;
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Runs the logon sequence: the logon dialog, then an optional trade-password dialog, then
        /// master loading. Masters load only when logon returns OK and, on the trade-password path,
        /// only when that dialog also returns OK. Cancel skips everything and lets load continue.
        /// </summary>
        private void LoadLogonForm()
        {
            if (_mainWindowController != null)
            {
                _mainWindowController.LogOnFormLoad = new LogOnForm();
                // ShowDialog blocks until the logon form closes; its DialogResult is read
                // afterwards.
                _mainWindowController.LogOnFormLoad.ShowDialog();//For Exchange User Options
                if (_mainWindowController.LogOnFormLoad.DialogResult == DialogResult.OK)
                {
                    // The trading source is trimmed only here. The trade-password step is skipped
                    // when the member ID equals either company constant.
                    if ((ConfigurationService.getTradingSource().Trim().Equals("7")
                    )
                    && !ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR)
                    && !ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                    {
                        //LogOnForm Sucess         

                        _mainWindowController.TradeValidation = new TradePasswordValidation();
                        // getting Exchange List.
                        _mainWindowController.TradeValidation.ExchangeList = _mainWindowController.LogOnFormLoad.ExchangeList;
                        // The exchange list from logon is handed over before this dialog opens.
                        _mainWindowController.TradeValidation.ShowDialog();

                        // If the password dialog is not OK, masters are never loaded.
                        if (_mainWindowController.TradeValidation.DialogResult == DialogResult.OK)
                        {
                            // Close is called after ShowDialog has already returned.
                            _mainWindowController.TradeValidation.Close();
                            //Load Masters
                            _mainWindowController.LoadMastersLogon();
                        }
                    }
                    else
                    {
                        //Load Masters
                        _mainWindowController.LoadMastersLogon();
                    }
                }

            }
        }

        /// <summary>
        /// Feeds the stored paintTitleBar message through WndProc to repaint the title bar. Both
        /// Activated and Deactivate call this.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            WndProc(ref paintTitleBar);
        }

        /// <summary>
        /// Each mouse event sets the deadline to now plus the configured minutes; with a value of
        /// 10, any movement pushes the lock 10 minutes ahead.
        /// </summary>
        private void actHook_OnMouseActivity(object sender, MouseEventArgs e)
        {
            PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
        }

        /// <summary>
        /// Key presses reset the deadline in the same way as mouse activity.
        /// </summary>
        private void actHook_KeyPress(object sender, KeyPressEventArgs e)
        {
            PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
        }

        #endregion

        #region FormClosing/Close events

        /// <summary>
        /// During a restart the close goes ahead without asking. Otherwise the user must confirm,
        /// and declining cancels the close. Both accepting paths exit through the controller only
        /// after a successful login, then save the portfolio and kill processes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                FileLogger.logMessage("User Trying to Exit");
                if (ConfigurationService.isRestartingApp)
                {
                    FileLogger.logMessage("Exit Accepted");
                    if (EltaDorApplication.DealerInfo.IsLoginSuccess)
                    {
                        _mainWindowController.exit();
                    }

                    // save Portfolio details to file.
                    CommonServiceUtility.SavePortFolioInFile();

                    // Kill ends every same-named process whose main window title equals this
                    // form's text, and a killed process runs no closing handlers of its own.
                    Process[] processes = Process.GetProcessesByName("EltaDor.UI.Forms");
                    foreach (Process process in processes)
                    {
                        if (process.MainWindowTitle == this.Text)
                        {
                            process.Kill();
                        }
                    }
                }
                else
                {
                    // Any answer other than No, including a closed message box, is treated as
                    // acceptance.
                    DialogResult result = CommonUtility.ShowMessage("Are you sure you want to Exit ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.No)
                    {
                        FileLogger.logMessage("Exit Declined");
                        // Setting Cancel keeps the main form and all its MDI children open.
                        e.Cancel = true;
                    }
                    else
                    {
                        FileLogger.logMessage("Exit Accepted");
                        if (EltaDorApplication.DealerInfo.IsLoginSuccess)
                        {
                            _mainWindowController.exit();
                        }

                        // save Portfolio details to file.
                        CommonServiceUtility.SavePortFolioInFile();

                        // Same shutdown sequence as the restart path: controller exit, portfolio
                        // save, then matching processes killed.
                        Process[] processes = Process.GetProcessesByName("EltaDor.UI.Forms");
                        foreach (Process process in processes)
                        {
                            if (process.MainWindowTitle == this.Text)
                            {
                                process.Kill();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors during close are logged and do not cancel the close.
                ErrorLogger.HandleError("MainForm_FormClosing", ex, this.strMessageString + "2");
            }
        }

        #endregion

        #region KeyEvents
        /// <summary>
        /// KeyData must equal the combination exactly, so any extra modifier prevents a match. Each
        /// match opens a new GraphIt window as an MDI child.
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyData == (Keys.LButton | Keys.Space | Keys.Shift))
                {
                    GraphIt graphit = new GraphIt();
                    graphit.MdiParent = this;
                    graphit.Show();

                }
                // Ctrl+Alt+F1 opens the bulk order book through the controller.
                if (e.KeyData == (Keys.F1 | Keys.Alt | Keys.Control))
                {
                    // bulk orders open on key press alt+control+f1
                    _mainWindowController.OrderFormInvoke("mnuBulkOrdersBook");
                }

                // The key-up deadline reset happens only when auto-lock is enabled, unlike the
                // hook handlers, which reset it every time.
                if ((PreferencesController.IsAutoLockWorkstation))
                {
                    PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Character codes 19, 17 and 23 are Ctrl+S, Ctrl+Q and Ctrl+W, and move focus to the
        /// security toolbar, the client combo and the menu box. Code 27 is Escape: it returns focus
        /// from the toolbar to the active MDI child, then closes that child unless it is a graph or
        /// market watch window.
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // KEY PRESS ONLY WORKS ON KEY PRESS AND FOR KEYSTROKE LIKE ALT WITH EHTER ONLY F1 WORKS

                if (e.KeyChar == 19)
                {
                    securityToolbar1.SetFocus();
                }
                else if (e.KeyChar == 17)
                {
                    cboActiveClient.Focus();
                }
                else if (e.KeyChar == 23)
                {
                    txtMenu.Focus();
                }
                else if (e.KeyChar == 27)
                {
                    // The toolbar is matched by its full type name as a string, so the match fails
                    // if that class is renamed or moved.
                    if ((this.ActiveControl != null) && (this.ActiveControl.GetType().ToString() == "EltaDor.UI.CustomControls.SecurityToolBar") && (this.ActiveMdiChild != null))
                    {
                        this.ActivateMdiChild(this.ActiveMdiChild);

                        // A market watch window whose grid has rows but no current row gets row 1
                        // selected before focus moves to it.
                        if (this.ActiveMdiChild is MarketWatchForm && (this.ActiveMdiChild.Controls[0]) is VirtualGrid)
                        {
                            if (((VirtualGrid)this.ActiveMdiChild.Controls[0]).RowCount > 0 && ((VirtualGrid)this.ActiveMdiChild.Controls[0]).CurrentCell.RowIndex == -1)
                            {
                                ((VirtualGrid)this.ActiveMdiChild.Controls[0]).SelectRow(1);

                            }
                            this.ActiveMdiChild.Controls[0].Focus();
                        }
                        else if (this.ActiveMdiChild is MarketWatchContainer)
                        {
                            // For a container, the grid is expected two levels inside the selected
                            // tab; any other layout throws on the cast and is logged.
                            TabControl tabControl = (TabControl)this.ActiveMdiChild.Controls[0];
                            if (((VirtualGrid)tabControl.SelectedTab.Controls[0].Controls[0]).RowCount > 0 && ((VirtualGrid)tabControl.SelectedTab.Controls[0].Controls[0]).CurrentCell.RowIndex == -1)
                            {
                                ((VirtualGrid)tabControl.SelectedTab.Controls[0].Controls[0]).SelectRow(1);

                            }

                            ((VirtualGrid)tabControl.SelectedTab.Controls[0].Controls[0]).Focus();
                        }
                        else
                        {
                            // Any other child just focuses its first control.
                            this.ActiveMdiChild.Controls[0].Focus();
                        }
                    }

                    // Escape closes the active child unless it is a GraphIt, a MarketWatchForm or
                    // a MarketWatchContainer.
                    if ((this.ActiveMdiChild == null || !(this.ActiveMdiChild is GraphIt)))
                    {
                        if ((this.ActiveMdiChild != null) && !(this.ActiveMdiChild is MarketWatchForm)
                             && !(this.ActiveMdiChild is MarketWatchContainer))
                        {
                            this.ActiveMdiChild.Close();
                        }
                    }
                   
                 }

                // The deadline is refreshed only when auto-lock is enabled.
                if ((PreferencesController.IsAutoLockWorkstation))
                {
                    PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
                }
            }
            catch (Exception ex)
            {
                // The "3" suffix identifies this handler in the error log.
                ErrorLogger.HandleError("MainForm_KeyPress", ex, this.strMessageString + "3");
            }

        }

        /// <summary>
        /// Numpad + and - open buy and sell order entry, but only after logon. Client type "A" also
        /// needs IsTransaction. When it is false, nothing opens and the key is passed on
        /// unsuppressed.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // A null controller throws here, and the catch swallows the error, so the keys do
                // nothing before load has set the field.
                if (_mainWindowController.IsLogedOn)
                {
                    if (e.KeyCode == Keys.Add)                          //This changed for Buy Order
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                        {
                            if (EltaDorApplication.DealerInfo.IsTransaction)
                            {
                                _mainWindowController.OrderFormInvoke("mnuPlaceBuyOrders");
                                // SuppressKeyPress stops the '+' from reaching the focused control
                                // and the KeyPress handler.
                                e.SuppressKeyPress = true;
                            }
                        }
                        else
                        {
                            _mainWindowController.OrderFormInvoke("mnuPlaceBuyOrders");
                            e.SuppressKeyPress = true;
                        }

                    }
                    else if (e.KeyCode == Keys.Subtract)
                    {
                        // Outside the three order-entry forms the negative flag is reset, so -
                        // always opens a sell order. Inside them, the flag as set elsewhere
                        // decides whether - is kept for typing.
                        if (!(ActiveMdiChild is OrderEntry || ActiveMdiChild is CommodityOrderEntryForm || ActiveMdiChild is DerivativeOrderEntry))
                        {
                            CommonUtility.isAllowNegative = false;
                        }

                        if (!CommonUtility.isAllowNegative)
                        {
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                            {
                                if (EltaDorApplication.DealerInfo.IsTransaction)
                                {
                                    // When the selected packet's source is OFSNSE, - opens a buy
                                    // order instead of a sell order.
                                    if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                                    {
                                        _mainWindowController.OrderFormInvoke("mnuPlaceBuyOrders");
                                    }
                                    else
                                    {
                                        _mainWindowController.OrderFormInvoke("mnuPlaceSellOrders");
                                    }
                                    e.SuppressKeyPress = true;
                                }
                            }
                            else
                            {
                                // Non-"A" client types skip the transaction check but follow the
                                // same OFSNSE rule.
                                if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                                {
                                    _mainWindowController.OrderFormInvoke("mnuPlaceBuyOrders");
                                }
                                else
                                {
                                    _mainWindowController.OrderFormInvoke("mnuPlaceSellOrders");
                                }
                                e.SuppressKeyPress = true;
                            }
                        }

                    }
                }

                // Same conditional deadline reset as the other key handlers.
                if ((PreferencesController.IsAutoLockWorkstation))
                {
                    PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
                }
            }
            catch
            {
                //ignore
            }
        }

        #endregion

        #region Public Functions
        /// <summary>
        /// Closes every open ProfilePicture form and leaves all other forms open.
        /// </summary>
        public void CloseApplicationOpenForms()
        {
            // The loop runs backwards because Close removes a form from OpenForms, which shifts
            // later indices; a forward loop would skip the form after each one closed.
            for (int index = Application.OpenForms.Count - 1; index >= 0; index--)
            {
                if (Application.OpenForms[index] is EltaDor.UI.Forms.View.ProfilePicture)
                {
                    Application.OpenForms[index].Close();
                }
            }
        }
        #endregion

    }
}
