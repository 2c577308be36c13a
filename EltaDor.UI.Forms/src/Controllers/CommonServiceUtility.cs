/*
 * Handles the shared context-menu commands of the grid windows, turning each menu item's display
 * text into a dialog or chart window. For portfolio commands it also loads, filters, saves or
 * renames the scrips a view shows. OnCommonMenuItemClick is the entry point: it reads the selected
 * QuotePacket from the view and passes it, with the calling form, to the Open* and Save* helpers,
 * which then adjust the calling form's caption according to its concrete type. State is shared
 * through static fields here and in MainFormController, whose main form is the MDI parent of most
 * windows and which holds the single security alert windows. Portfolios are also copied between
 * the database and two XML files with embedded schema: SavePortFolioInFile writes them, and
 * ReadPortFolioInFile rebuilds the tables from them and then raises onCloseForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Chart;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.WebLinks;
using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;



namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Handling Common Services like MarketWatch,Geeks Watch etc.
    /// </summary>
    public static class CommonServiceUtility
    {
        #region Fields

        /// <summary>
        /// CommonServiceUtility for portfolio Saved in MarketWatch
        /// </summary>
        private static bool _isPortfolioSavedMW = false;

        /// <summary>
        /// IsDiagMessage for portfolio Saved in Instrument Precedence Table
        /// </summary>
        private static string _isDiagMessage = string.Empty;

        /// <summary>
        /// Becuse of want to get Token No
        /// string on the basis of "symbol+instrumenttype+instrumentname+expirydate
        /// if all repeat mess imposible to chart
        /// </summary>
        private static bool _isSameScript = false;

        #endregion Fields

        #region Events

        /// <summary>
        /// On Incrementing of Progress Bar
        /// </summary>
        public static event IncrementProgressBarValue onIncrement;

        /// <summary>
        /// On Setting Max Value of Progress Bar
        /// </summary>
        public static event SetPrograssBarMaximumValue setMaxValue;

        /// <summary>
        /// Raised when the splash form can be closed
        /// </summary>
        public static event splashFormClose onCloseForm;

        #endregion Events

        #region Properties

        /// <summary>
        /// checks portfolio is Saved In MarketWatch
        /// </summary>
        public static bool IsPortfolioSavedMW
        {
            // Reset to false and then taken from the dialog's IsPortfolioSaved each time
            // SavePortFolio or RenamePortFolioName runs for a MarketWatchForm, so it reflects only
            // the latest save or rename.
            get { return _isPortfolioSavedMW; }
            set { _isPortfolioSavedMW = value; }
        }

        /// <summary>
        /// checks portfolio is Saved In Diag
        /// </summary>
        public static string IsDiagMessage
        {
            get { return _isDiagMessage; }
            set { _isDiagMessage = value; }
        }

        /// <summary>
        /// Gets or sets the is same script.
        /// </summary>
        /// <value>The is same script.</value>
        public static bool IsSameScript
        {
            get { return _isSameScript; }
            set { _isSameScript = value; }
        }

        private static bool _CompareScrip = false;

        #endregion Properties

        #region Methods
        #region Opening Api's

        /// <summary>
        /// Opens the column profile dialog.
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        /// <param name="viewColumnProfile">The column profile of the view.</param>
        private static void OpenColumnProfile(string formName, ColumnProfile viewColumnProfile)
        {
            // Each call builds a new column selection dialog for the view's name and column
            // profile and shows it modally, so the caller waits until the user closes it.
            ColumnSelectionForm oColumnSelectionForm = null;
            if (oColumnSelectionForm == null || oColumnSelectionForm.IsDisposed)
            {
                oColumnSelectionForm = new ColumnSelectionForm(formName, viewColumnProfile);
                oColumnSelectionForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the Update/Delete User Alert dialog.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="qpAlert">The Quote Packet.</param>
        private static void OpenUserAlertProfile(Form form, QuotePacket qpAlert)
        {
            // Nothing opens when no row is selected. The same AddAlert dialog, given the calling
            // form and the packet, serves both the Add Alert and the Update/Delete Alert commands.
            AddAlert frmAddAlert = null;
            if (qpAlert != null)
            {
                if (frmAddAlert == null || frmAddAlert.IsDisposed)
                {
                    frmAddAlert = new AddAlert(form, qpAlert);
                }

                frmAddAlert.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the Security Alert dialog.
        /// </summary>
        /// <param name="form">The form name.</param>
        /// <param name="qpSAlert">The Quote Packet.</param>
        private static void OpenSecurityAlertProfile(string form, QuotePacket qpSAlert)
        {
            // Any open security alert window is closed and disposed first. At most one exists at a
            // time, held in MainFormController._SecurityAlert, and it always shows the latest
            // command.
            if (MainFormController._SecurityAlert != null && !MainFormController._SecurityAlert.IsDisposed)
            {
                MainFormController._SecurityAlert.Close();
                MainFormController._SecurityAlert.Dispose();
                MainFormController._SecurityAlert = null;
            }

            // The form string is the menu sender's text. The scanner mode needs no selected scrip;
            // the other modes need one and otherwise show a prompt.
            if (form.Equals("Make/Edit Scanner"))
            {
                if (MainFormController._SecurityAlert == null || MainFormController._SecurityAlert.IsDisposed)
                {
                    MainFormController._SecurityAlert = new SecurityAlert(form);
                }

                // Parenting to the main form keeps the alert inside the MDI workspace, and Show is
                // non-modal, so the method returns at once.
                MainFormController._SecurityAlert.MdiParent = MainFormController._mainForm;
                MainFormController._SecurityAlert.Show();
            }
            else
            {
                if (qpSAlert != null)
                {
                    if (MainFormController._SecurityAlert == null || MainFormController._SecurityAlert.IsDisposed)
                    {
                        MainFormController._SecurityAlert = new SecurityAlert(form, qpSAlert);
                    }

                    MainFormController._SecurityAlert.MdiParent = MainFormController._mainForm;
                    MainFormController._SecurityAlert.Show();
                }
                else
                {
                    CommonUtility.ShowMessage("Please select Scrip from MarketWatch for SecurityAlert", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Opens the Server Security Alert dialog.
        /// </summary>
        /// <param name="qpSAlert">The Quote Packet.</param>
        private static void OpenServerSecurityAlertProfile(QuotePacket qpSAlert)
        {
            // Follows the same single-window rule as the client security alert. Unlike that alert,
            // a missing selection still opens the server alert, through the constructor that takes
            // no packet.
            if (MainFormController._ServerSecurityAlert != null && !MainFormController._ServerSecurityAlert.IsDisposed)
            {
                MainFormController._ServerSecurityAlert.Close();
                MainFormController._ServerSecurityAlert.Dispose();
                MainFormController._ServerSecurityAlert = null;
            }

            if (qpSAlert != null)
            {
                if (MainFormController._ServerSecurityAlert == null || MainFormController._ServerSecurityAlert.IsDisposed)
                {
                    MainFormController._ServerSecurityAlert = new ServerSecurityAlert(qpSAlert);
                }

                MainFormController._ServerSecurityAlert.MdiParent = MainFormController._mainForm;
                MainFormController._ServerSecurityAlert.Show();
            }
            else
            {
                if (MainFormController._ServerSecurityAlert == null || MainFormController._ServerSecurityAlert.IsDisposed)
                {
                    MainFormController._ServerSecurityAlert = new ServerSecurityAlert();
                }

                MainFormController._ServerSecurityAlert.MdiParent = MainFormController._mainForm;
                MainFormController._ServerSecurityAlert.Show();
            }
        }

        /// <summary>
        /// Opens the company synopsis form.
        /// </summary>
        private static void OpenWebLinksForm()
        {
            WebLinksForm frmCompanySynopsis = null;
            if (frmCompanySynopsis == null || frmCompanySynopsis.IsDisposed)
            {
                // The window is built from ConfigurationService._companySynopsis with the title
                // Company Synopsis, and ShowMe decides how it is displayed.
                frmCompanySynopsis = new WebLinksForm(ConfigurationService._companySynopsis, "Company Synopsis");
            }

            frmCompanySynopsis.ShowMe();
        }

        /// <summary>
        /// Opens the User Sets.
        /// </summary>
        /// <param name="form">The form.</param>
        private static void OpenUserSearchProfile(Form form)
        {
            UserSets frmUserSets = null;
            if (frmUserSets == null || frmUserSets.IsDisposed)
            {
                // Opens the user set picker modally, bound to the calling form.
                frmUserSets = new UserSets(form);
            }

            frmUserSets.ShowDialog();
        }

        /// <summary>
        /// Treat all the MenuItemClick in this method and open the Portfolio
        /// selection Dialog.
        /// </summary>
        /// <param name="sender">The Sender.</param>
        /// <param name="e">EltaDorMenuItemClickEventArgs</param>
        public static void OnCommonMenuItemClick(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Commands are chosen by an exact, case-sensitive match on the menu item's display
            // text. A menu entry whose text is not listed here falls through the switch and the
            // click does nothing.
            string strMnuItem = e.MnuDesc.DisplayText;

            switch (strMnuItem)
            {
                case "Company Synopsis":
                    OpenWebLinksForm();
                    break;
                case "Security Alert":
                case "Update/Delete Security Alert":
                case "Make/Edit Scanner":
                    // Here and in the other chart and alert cases the view is cast to
                    // VirtualGridDataView, so a view of another type raises InvalidCastException.
                    // A selection that is not a QuotePacket becomes null through the as cast.
                    QuotePacket qpSAlert = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    OpenSecurityAlertProfile(sender.ToString(), qpSAlert);
                    break;
                case "Server Side Security Alert":
                    QuotePacket serverQPAlert = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    OpenServerSecurityAlertProfile(serverQPAlert);
                    break;
                case "Column Profile":
                case "Column Profile...":
                    // Both spellings of the menu text open the same column profile dialog for the
                    // current view.
                    OpenColumnProfile(e.View.Name, e.View.ViewColumnProfile);
                    break;
                case "Open Portfolio/ MarketWatch":
                case "Scrip Portfolio/ MarketWatch":
                case "Scrip Profile":
                case "Select Portfolio":
                    // On this menu path the condition-dialog flag is always false.
                    bool _IsShowConditionDialog = false;
                    OpenSelectPortfolioDialog(_IsShowConditionDialog, e.View, e.CallingForm);
                    break;
                case "Save Portfolio/ MarketWatch":
                case "Save":
                    SavePortFolio(e.View, e.CallingForm);
                    break;
                case "Rename Portfolio/ MarketWatch":
                    RenamePortFolioName(e.View, e.CallingForm);
                    break;
                case "Save Arbitrage Portfolio":
                    // Arbitrage portfolios take the same save path. SavePortFolio picks the
                    // arbitrage data source by looking at the calling form's caption.
                    SavePortFolio(e.View, e.CallingForm);
                    break;
                case "Customize":
                case "Customize...":
                    // The customize name is the part of the calling form's Tag before the first
                    // '^'; for example, a Tag of "Nifty^1" gives "Nifty". With no Tag, or an empty
                    // one, the view name is used.
                    char[] delimiters = new char[] { '^' };
                    string name = string.Empty;
                    if (e.CallingForm.Tag != null && !e.CallingForm.Tag.Equals(string.Empty))
                    {
                        string[] param = e.CallingForm.Tag.ToString().Split(delimiters);
                        name = string.Empty;
                        if (param.Length >= 1)
                        {
                            name = param[0];
                        }
                    }
                    else
                    {
                        name = e.View.Name;
                    }

                    // Top Gainers and Top Losers override the name taken from the Tag. When the
                    // focused control is a VirtualGrid, its data source's name is used, so the
                    // customize dialog targets the grid the user is in.
                    if (e.View.Name == "TopGainers" || e.View.Name == "TopLosers")
                    {
                        name = e.View.Name;
                        if (e.CallingForm.ActiveControl != null)
                        {
                            if (e.CallingForm.ActiveControl is EltaDor.CustomControls.VirtualGrid)
                            {
                                name = ((EltaDor.CustomControls.VirtualGrid)(e.CallingForm.ActiveControl)).DataSource.Name;
                            }
                        }
                    }

                    OpenCustomizeDialog(name, e.CallingForm);
                    break;
                case "Graph It":
                    // Graph It opens a non-advanced intraday StockChartX window, and only when a
                    // scrip is selected.
                    QuotePacket qpGraphit = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    if (qpGraphit != null)
                    {
                        /// this will chart for intraday contract
                        OpenStockChartForm(e.CallingForm, qpGraphit, "I", false);
                    }

                    break;
                case "EOD Chart":
                    QuotePacket qpEODChart = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    // Trading source "7" reads IsChartSelection and any other source reads
                    // FTIsChartSelection. In both cases a true flag gives the advanced StockChartX
                    // window and false gives the ChartControl window; "D" requests end-of-day
                    // data.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        if (!PreferencesController.IsChartSelection)
                        {
                            OpenChartForm(e.CallingForm, qpEODChart, "D", false);
                        }
                        else
                        {
                            OpenStockChartForm(e.CallingForm, qpEODChart, "D", true);
                        }
                    }
                    else
                    {
                        if (PreferencesController.FTIsChartSelection)
                        {
                            OpenStockChartForm(e.CallingForm, qpEODChart, "D", true);
                        }
                        else
                        {
                            OpenChartForm(e.CallingForm, qpEODChart, "D", false);
                        }
                    }

                    break;
                case "EOD Chart New":
                    // Always opens the ChartControl end-of-day window without consulting the
                    // preference flags, and only when a row is selected.
                    QuotePacket qpEODChartNew = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    if (qpEODChartNew != null)
                    {
                        OpenChartForm(e.CallingForm, qpEODChartNew, "D", false);
                    }

                    break;
                case "Basic Intraday Chart":
                    // With no selected row the packet is null, and OpenStockChartForm then shows
                    // its permission message instead of a chart.
                    QuotePacket qpBasicIntraday = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    /// this will chart for intraday contract
                    OpenStockChartForm(e.CallingForm, qpBasicIntraday, "I", false);
                    break;
                case "Intraday Chart":
                    QuotePacket qpIntraday = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    // Uses the same preference selection as EOD Chart, but passes chart type "I"
                    // for intraday data.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        if (!PreferencesController.IsChartSelection)
                        {
                            /// this will chart for intraday contract
                            OpenChartForm(e.CallingForm, qpIntraday, "I", false);
                        }
                        else
                        {
                            /// this will chart for intraday contract
                            OpenStockChartForm(e.CallingForm, qpIntraday, "I", true);
                        }
                    }
                    else
                    {
                        if (PreferencesController.FTIsChartSelection)
                        {
                            /// this will chart for intraday contract
                            OpenStockChartForm(e.CallingForm, qpIntraday, "I", true);
                        }
                        else
                        {
                            /// this will chart for intraday contract
                            OpenChartForm(e.CallingForm, qpIntraday, "I", false);
                        }
                    }

                    break;
                case "Intraday Compare Chart":
                    // The compare command always opens the advanced intraday StockChartX window.
                    QuotePacket qpComapareScrip = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    _CompareScrip = true;
                    OpenStockChartForm(e.CallingForm, qpComapareScrip, "I", true);
                    break;
                case "Graph":
                    QuotePacket qpGraphit1 = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    OpenStockChartForm(e.CallingForm, qpGraphit1, "I", false);
                    break;
                case "Open Market Watch in Ms-Excel":
                    // Passes the whole grid view, not only the selected row, to the live Excel
                    // form.
                    OpenInMSExcel((VirtualGridDataView)e.View);
                    break;
                case "Place Order from Ms-Excel":
                    // Opens an order entry window holding every scrip of the grid, each preset to
                    // BUY.
                    PlaceOrderFromExcel((VirtualGridDataView)e.View, e.CallingForm);
                    break;
                case "Add From User Set":
                    OpenUserSearchProfile(e.CallingForm);
                    break;
                case "Add Alert":
                    QuotePacket qp = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    OpenUserAlertProfile(e.CallingForm, qp);
                    break;
                case "Update/Delete Alert":
                    QuotePacket qpAlert = ((VirtualGridDataView)e.View).GetSelectedItem() as QuotePacket;
                    OpenUserAlertProfile(e.CallingForm, qpAlert);
                    break;
            }
        }

        #endregion Opening Api's

        #region Opening MS EXCEL

        /// <summary>
        /// Opens the in Ms Excel.
        /// </summary>
        /// <param name="MWView">mw view.</param>
        private static void OpenInMSExcel(VirtualGridDataView MWView)
        {
            // A new LiveExcelForm is created on each call. The view is assigned before ShowDialog
            // so it is already in place when the dialog's Load runs.
            LiveExcelForm frmLiveExcelForm = null;
            if (frmLiveExcelForm == null || frmLiveExcelForm.IsDisposed)
            {
                frmLiveExcelForm = new LiveExcelForm();
                frmLiveExcelForm.MWView = MWView;
                frmLiveExcelForm.ShowDialog();
            }
        }

        /// <summary>
        /// Places the order from excel.
        /// </summary>
        /// <param name="MWView">mw view.</param>
        private static void PlaceOrderFromExcel(VirtualGridDataView MWView, Form form)
        {
            // Each QuotePacket is keyed to the side "BUY". Dictionary.Add throws ArgumentException
            // if the same packet object appears twice in the list.
            Dictionary<QuotePacket, string> placeOrd = new Dictionary<QuotePacket, string>();

            ArrayList qunotePackets = MWView.GetQuotePacketData();

            // A null list still opens the order window, just with no rows.
            if (qunotePackets != null)
            {
                foreach (QuotePacket qp in qunotePackets)
                {
                    placeOrd.Add(qp, "BUY");
                }
            }

            // The order window receives the calling form's name. It opens as a non-modal child of
            // the calling form's MDI parent and stays out of the taskbar.
            ArbitrageOrderEntryForm AOEntryFrom = new ArbitrageOrderEntryForm(placeOrd, form.Name);            
            AOEntryFrom.ShowInTaskbar = false;
            AOEntryFrom.MdiParent = form.MdiParent;
            AOEntryFrom.Show();
        }
        #endregion Opening MS EXCEL

        #region Methods For Showing Dialogs

        /// <summary>
        /// Opens the select portfolio dialog box.
        /// </summary>
        /// <param name="isShowConditionDialog">isShowConditionDialog.</param>
        /// <param name="portfolioView">The portfolio view.</param>
        /// <param name="callingForm">The calling form.</param>
        public static void OpenSelectPortfolioDialog(bool IsShowConditionDialog, IView portfolioView, Form callingForm)
        {
            // Stays 0 unless a Greeks or Options Watch view receives options rows. Later steps use
            // it to choose the caption and to decide on the options-only warning.
            int greeksWatchInstruments = 0;
            PortFolioSelectionForm frmPortFolioSelection = null;
            if (frmPortFolioSelection == null || frmPortFolioSelection.IsDisposed)
            {
                frmPortFolioSelection = new PortFolioSelectionForm(callingForm);

                // The dialog is modal. Its selected name is read even on cancel, but everything
                // that follows runs only on an OK result.
                DialogResult dr = frmPortFolioSelection.ShowDialog();
                string strPortfolioName = frmPortFolioSelection.SelectedPortfolioName;

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // The current market watch portfolio is saved before the view is cleared, so
                    // unsaved edits survive when another portfolio is loaded.
                    if (callingForm is MarketWatchForm)
                    {                    
                        ((MarketWatchForm)callingForm).SaveChangedPortFolio();
                    }

                    // The view is emptied and closed before the new scrips are added, so rows from
                    // the old portfolio never mix with the new ones.
                    portfolioView.ClearData();
                    portfolioView.CloseView();

                    if (callingForm.Text.EndsWith(" Portfolio"))
                    {
                        //// Since Changes are done in Portfolio Selection Form.
                        Thread.Sleep(300);
                    }

                    if (callingForm is MarketWatchForm)
                    {
                        // Captions end with " Portfolio" exactly once: "Banks" becomes "Banks
                        // Portfolio", while "Banks Portfolio" is kept as it is. The server flag is
                        // copied only when a name came back.
                        if (!string.IsNullOrEmpty(strPortfolioName))
                        {
                            if (!strPortfolioName.EndsWith(" Portfolio"))
                            {
                                ((MarketWatchForm)callingForm).Text = strPortfolioName + " Portfolio";
                            }
                            else
                            {
                                ((MarketWatchForm)callingForm).Text = strPortfolioName;
                            }

                            ((MarketWatchForm)callingForm).IsServerPortfolio = frmPortFolioSelection.IsServerPortfolio;
                        }

                        // A column profile stored with the portfolio replaces the view's columns;
                        // when there is none, the current columns stay.
                        if (frmPortFolioSelection.ColumnProfile != null)
                        {
                            ((VirtualGridDataView)portfolioView).SetPortFolioColumnProfile(frmPortFolioSelection.ColumnProfile);
                        }
                    }

                    // Each view kind filters the rows it may show into dr1 and, where needed,
                    // tblSorted. A null or empty table skips loading and leaves the cleared view
                    // empty.
                    DataTable selectedSecurities = frmPortFolioSelection.SelectedSecurities;
                    DataTable tblSorted = null;
                    if (selectedSecurities != null && selectedSecurities.Rows.Count > 0)
                    {
                        DataRow[] dr1 = null;

                        //// New code to check if we are showing only allowed scrips for given user - like only Nonderivative to be allowed
                        string strExpCodeConditionDF = string.Empty;
                        bool BoolstrExpCodeConditionDF = false;

                        // For Market Watch, the dealer's exchange list decides which instruments
                        // may be shown. The first three branches cover dealers who have derivative
                        // segments but lack the matching cash segment, and keep options, futures
                        // and equities other than FUTCUR. Only these branches set
                        // BoolstrExpCodeConditionDF, which adds the condition to the query below.
                        if (portfolioView.Name.Equals("Market Watch"))
                        {
                            ////Currently handle for NSE and BSENSE only
                            ////Added condition for ExchangeFONSE and ExchangeFOBSE
                            if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSEL") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                            {
                                strExpCodeConditionDF = "(InstrumentType = 'OPTIONS' OR InstrumentType ='FUTURES' OR InstrumentType ='EQUITIES') AND InstrumentName <> 'FUTCUR'"; //// We may need to check Name also
                                BoolstrExpCodeConditionDF = true;
                            }
                            else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSEL"))
                            {
                                strExpCodeConditionDF = "(InstrumentType = 'OPTIONS' OR InstrumentType ='FUTURES' OR InstrumentType ='EQUITIES') AND InstrumentName <> 'FUTCUR'"; //// We may need to check Name also
                                BoolstrExpCodeConditionDF = true;
                            }
                            else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSEL"))
                            {
                                strExpCodeConditionDF = "(InstrumentType = 'OPTIONS' OR InstrumentType ='FUTURES' OR InstrumentType ='EQUITIES') AND InstrumentName <> 'FUTCUR'"; //// We may need to check Name also
                                BoolstrExpCodeConditionDF = true;
                            }
                            else if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE") && EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                            {
                                strExpCodeConditionDF = " ( InstrumentName <> 'OPTSTK' AND InstrumentName <> 'OPTIDX' AND InstrumentName <> 'FUTIDX' AND InstrumentName <> 'FUTSTK' ) or InstrumentName is null ";
                            }
                            else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") || EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") || EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                            {
                                //// This condition has been added for showing currenncy portfolio into MW irrespective of exchange
                                strExpCodeConditionDF = "InstrumentType = 'FUTURES' AND InstrumentName ='FUTCUR'";
                            }

                            // The first pass keeps rows whose ExchangeCode is in the dealer's
                            // ExchangeSearchList, plus blank separator rows. The list is inserted
                            // into the IN ( ) as it stands, so it must already be written as
                            // DataTable expression values.
                            dr1 = selectedSecurities.Select(("ExchangeCode in (" + EltaDorApplication.DealerInfo.ExchangeSearchList + ") OR isBlankRow ='TRUE'"));

                            if (dr1.Length > 0)
                            {
                                if (BoolstrExpCodeConditionDF == true)
                                {
                                    // When the instrument condition applies, the query is narrowed
                                    // further. If that leaves no rows, the exchange-only result is
                                    // restored so the portfolio still opens.
                                    dr1 = selectedSecurities.Select("ExchangeCode in (" + EltaDorApplication.DealerInfo.ExchangeSearchList + ") AND " + strExpCodeConditionDF + "OR isBlankRow ='TRUE'");
                                    if (dr1.Length == 0)
                                    {
                                        dr1 = selectedSecurities.Select("ExchangeCode in (" + EltaDorApplication.DealerInfo.ExchangeSearchList + ") OR isBlankRow ='TRUE'");
                                    }
                                }
                            }
                            // When every row passed, the whole table is copied. Otherwise an empty
                            // clone with the same columns is filled with the passing rows; for
                            // example, 10 rows with 7 passing give a 7-row tblSorted.
                            if (dr1.Length.Equals(selectedSecurities.Rows.Count))
                            {
                                tblSorted = new DataTable();
                                tblSorted = selectedSecurities.Copy();
                            }
                            else
                            {
                                tblSorted = new DataTable();
                                tblSorted = selectedSecurities.Clone();
                                foreach (DataRow dr2 in dr1)
                                {
                                    tblSorted.ImportRow(dr2);
                                }
                            }
                        }
                        ////******GREEK WATCH********////
                        else if (portfolioView.Name.Equals("Greeks Watch") || portfolioView.Name.Equals("Options Watch"))
                        {
                            // Greeks and Options Watch accept only rows whose InstrumentType is
                            // OPTIONS or OPTION. With none, tblSorted stays null, the counter
                            // stays 0 and no scrips are added.
                            dr1 = selectedSecurities.Select("InstrumentType = 'OPTIONS' Or InstrumentType = 'OPTION'");
                            ((OptionsWatch)callingForm)._isPortfolioChanged = false;

                            if (dr1 == null || dr1.Length == 0)
                            {
                                greeksWatchInstruments = 0;
                            }
                            else
                            {
                                // The counter becomes 1 here to mark that options were found; it
                                // does not count rows.
                                greeksWatchInstruments++;
                                tblSorted = new DataTable();
                                tblSorted = selectedSecurities.Clone();
                                foreach (DataRow drOption in dr1)
                                {
                                    tblSorted.ImportRow(drOption);
                                }
                            }
                        }
                        else if (portfolioView.Name.ToUpper().Equals("BASKETTRADING"))
                        {
                            // Basket trading accepts only NSE cash rows. Any row from another
                            // exchange, or any NSE option or future, rejects the whole portfolio
                            // with an error message and an early return that disposes the dialog
                            // itself.
                            dr1 = selectedSecurities.Select("ExchangeCode <> 'NSE'");
                            if (dr1 == null || dr1.Length == 0)
                            {
                                dr1 = selectedSecurities.Select("InstrumentType = 'OPTIONS' OR InstrumentType ='FUTURES'");
                                if (dr1.Length > 0)
                                {
                                    frmPortFolioSelection.Dispose();
                                    CommonUtility.ShowMessage("Cannot Load Combined Portfolio !", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else
                                {
                                    // Every row is an NSE cash scrip, so all rows are loaded and
                                    // the caption shows the portfolio name and the form's BuySell
                                    // side.
                                    dr1 = selectedSecurities.Select();
                                    ((BasketTradingForm)callingForm).Text = "Basket Trading - " + strPortfolioName + " - " + ((BasketTradingForm)callingForm).BuySell;
                                }
                            }
                            else
                            {
                                frmPortFolioSelection.Dispose();
                                ((BasketTradingForm)callingForm).Text = "Basket Trading - BUY - ";
                                CommonUtility.ShowMessage("Cannot Load Combined Portfolio !", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            // Any other view loads every row without filtering.
                            dr1 = selectedSecurities.Select();
                        }

                        ////Need to send Datatable to UI to UpdateRows
                        if (dr1 != null && dr1.Length > 0)
                        {
                            //// Reset portfolio name as caption being reset when selecting portfolio
                            //// from Arbitrage Tracker
                            if (callingForm.Text.Contains("Spread Arbitrage Watch"))
                            {
                                string strPortfolioname = ((SpreadArbitrageWatchForm)callingForm).Text;
                            }

                            if (tblSorted != null)
                            {
                                selectedSecurities = tblSorted;
                            }

                            // CommonUtility.returnMapKeyArray turns the chosen rows into key
                            // arrays, and these reach AddScrips only when at least one key comes
                            // back.
                            string[][] scripKeys = CommonUtility.returnMapKeyArray(selectedSecurities, null);
                            if (scripKeys != null && scripKeys.Length > 0)
                            {
                                portfolioView.AddScrips(scripKeys);
                            }
                        }
                    }

                    if (callingForm is MarketWatchForm)
                    {
                        // Pending window messages are processed first. RefreshFullGrid then stays
                        // true through the grid refresh and is set back to false near the end of
                        // the OK branch.
                        Application.DoEvents();
                        EltaDorApplication.DealerInfo.RefreshFullGrid = true;

                        // Either branch re-applies the current ShowGrid value and then refreshes
                        // the grid.
                        if (((VirtualGridDataView)portfolioView).ShowGrid == true)
                        {
                            ((VirtualGridDataView)portfolioView).ShowGrid = true;
                            ((VirtualGridDataView)portfolioView).RefreshGrid();
                        }
                        else
                        {
                            ((VirtualGridDataView)portfolioView).ShowGrid = false;
                            ((VirtualGridDataView)portfolioView).RefreshGrid();
                        }
                    }

                    // The warning applies only to Greeks Watch, not Options Watch, and appears
                    // after the view has already been cleared.
                    if (portfolioView.Name.Equals("Greeks Watch") && greeksWatchInstruments == 0)
                    {
                        CommonUtility.ShowMessage("Only Options Scrip Allowed", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Tick Watch and Filter Watch forms enable the Pause menu item only when rows
                    // were loaded, then take the portfolio name for their caption and the view's
                    // row count.
                    if (portfolioView.Name.Equals("Tick Watch") || portfolioView.Name.Equals("Filter Watch"))
                    {
                        if (((TickWatchForm)callingForm).ViewInstance.RowCount > 0)
                        {
                            ((System.Windows.Forms.ContextMenuStrip)(portfolioView.ContextMenu)).Items["mnuPause"].Enabled = true;
                        }

                        ((TickWatchForm)callingForm).setFormText(strPortfolioName);
                        ((TickWatchForm)callingForm).RowCount = ((TickWatchForm)callingForm).ViewInstance.RowCount;
                    }

                    if (callingForm is OptionsWatch)
                    {
                        if (greeksWatchInstruments != 0)
                        {
                            // An existing implied volatility suffix is carried over. For the
                            // caption "Nifty Portfolio [ Implied Volatility (x)" and portfolio
                            // "Banks", the split keeps " Volatility (x)" and the result is "Banks
                            // Portfolio [ Implied Volatility (x)".
                            if (((OptionsWatch)callingForm).Text.Contains(" [ Implied Volatility ("))
                            {
                                ((OptionsWatch)callingForm).Text = strPortfolioName + " Portfolio" + " [ Implied" + ((OptionsWatch)callingForm).Text.Split(new string[] { " [ Implied" }, StringSplitOptions.None)[1];
                            }
                            else
                            {
                                ((OptionsWatch)callingForm).Text = strPortfolioName + " Portfolio";
                            }
                        }

                        // With no options loaded the caption falls back to "Options Watch",
                        // keeping any implied volatility suffix in the same way.
                        if (greeksWatchInstruments == 0)
                        {
                            if (((OptionsWatch)callingForm).Text.Contains(" [ Implied Volatility ("))
                            {
                                ((OptionsWatch)callingForm).Text = "Options Watch" + " [ Implied" + ((OptionsWatch)callingForm).Text.Split(new string[] { " [ Implied" }, StringSplitOptions.None)[1];
                            }
                            else
                            {
                                ((OptionsWatch)callingForm).Text = "Options Watch";
                            }
                        }
                    }
                    EltaDorApplication.DealerInfo.RefreshFullGrid = false;
                }
                // Disposed after both OK and cancel; the two basket-trading returns dispose it
                // themselves before leaving.
                frmPortFolioSelection.Dispose();
            }
        }

        /// <summary>
        /// Renames the port folio name.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="callingForm">The calling form.</param>
        public static void RenamePortFolioName(IView view, Form callingForm)
        {
            PortfolioSaveForm frmPortfolioSave = null;
            string portfolioNamePrefix = "";

            // The prefix offered to the save dialog comes from the calling form's caption. A
            // caption of exactly "Market Watch" gives no prefix.
            if (!(callingForm.Text.Equals("Market Watch")))
            {
                ////Open Market Watch in Ms-Excel is a seperate form Called MSExcel
                ////whose title to be shown should be the portfolio window title
                if (callingForm.Text.IndexOf("Market Watch") != -1)
                {
                    ////For Market Watch Portfolio showTitle is "Market Watch - <Portfolio Title>"
                    //// So cutting the portion of portfolio title from Market window title

                    string pageHeader = callingForm.Text.Substring(callingForm.Text.IndexOf("-") + 1);
                    // The text after the first '-' is the portfolio title, so "Market Watch -
                    // Banks" gives "Banks". With no '-', IndexOf returns -1 and the whole caption
                    // is used.
                    if (!string.IsNullOrEmpty(pageHeader.Trim()))
                    {
                        portfolioNamePrefix = pageHeader.Trim();
                    }
                }
                else
                {
                    ////Show Title is like that "XYZ Portfolio". So for taking portfolio prefix
                    ////We cut the word "Portfolio" from window title

                    string pageHeader = callingForm.Text;
                    // " Portfolio" has ten characters, so removing nine leaves a trailing space
                    // that Trim drops. "Banks Portfolio" (15 characters) becomes "Banks " and then
                    // "Banks"; captions without the suffix give no prefix.
                    pageHeader = pageHeader.EndsWith(" Portfolio") ? pageHeader.Remove(pageHeader.Length - 9) : string.Empty;

                    if (!string.IsNullOrEmpty(pageHeader.Trim()))
                    {
                        portfolioNamePrefix = pageHeader.Trim();
                    }
                }
            }

            if (frmPortfolioSave == null || frmPortfolioSave.IsDisposed)
            {
                // The rename dialog receives only the prefix and the view name, not the view's
                // scrips, and runs modally.
                frmPortfolioSave = new PortfolioSaveForm(portfolioNamePrefix, view.Name);

                frmPortfolioSave.ShowDialog();
            }

            // For a market watch, the saved name and the saved flag are read back from the dialog.
            // The caption and server flag change only when a name was returned, using the same
            // single " Portfolio" suffix rule as the selection dialog.
            if (callingForm is MarketWatchForm)
            {
                _isPortfolioSavedMW = false;
                portfolioNamePrefix = frmPortfolioSave.SavedPortfolioName;
                _isPortfolioSavedMW = frmPortfolioSave.IsPortfolioSaved;
                if (!string.IsNullOrEmpty(portfolioNamePrefix))
                {
                    if (!portfolioNamePrefix.EndsWith(" Portfolio"))
                    {
                        ((MarketWatchForm)callingForm).Text = portfolioNamePrefix + " Portfolio";
                    }
                    else
                    {
                        ((MarketWatchForm)callingForm).Text = portfolioNamePrefix;
                    }

                    ((MarketWatchForm)callingForm).IsServerPortfolio = frmPortfolioSave.IsServerPortfolio;
                }
            }

            frmPortfolioSave.Dispose();
        }

        /// <summary>
        /// Saves the port folio.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="callingForm">The calling form.</param>
        public static void SavePortFolio(IView view, Form callingForm)
        {
            PortfolioSaveForm frmPortfolioSave = null;
            string portfolioNamePrefix = "";

            // Builds the prefix from the caption in the same way as RenamePortFolioName. Here the
            // dialog also receives the view's scrips, column profile and grid mode, so these are
            // stored with the portfolio.
            if (!(callingForm.Text.Equals("Market Watch")))
            {
                ////Open Market Watch in Ms-Excel is a seperate form Called MSExcel
                ////whose title to be shown should be the portfolio window title
                if (callingForm.Text.IndexOf("Market Watch") != -1)
                {
                    ////For Market Watch Portfolio showTitle is "Market Watch - <Portfolio Title>"
                    //// So cutting the portion of portfolio title from Market window title

                    string pageHeader = callingForm.Text.Substring(callingForm.Text.IndexOf("-") + 1);
                    if (!string.IsNullOrEmpty(pageHeader.Trim()))
                    {
                        portfolioNamePrefix = pageHeader.Trim();
                    }
                }
                else
                {
                    ////Show Title is like that "XYZ Portfolio". So for taking portfolio prefix
                    ////We cut the word "Portfolio" from window title

                    string pageHeader = callingForm.Text;
                    pageHeader = pageHeader.EndsWith(" Portfolio") ? pageHeader.Remove(pageHeader.Length - 9) : string.Empty;

                    if (!string.IsNullOrEmpty(pageHeader.Trim()))
                    {
                        portfolioNamePrefix = pageHeader.Trim();
                    }
                }
            }

            if (frmPortfolioSave == null || frmPortfolioSave.IsDisposed)
            {
                // Arbitrage Tracker and Basket Trading windows, recognised by caption text, save
                // GetQuotePacketData under the view's own PortFolioName. Other windows save
                // GetPortfolioQuotePacketData under the caption prefix; it must be a List<object>,
                // or the cast throws.
                if (callingForm.Text.Contains("Arbitrage Tracker") || callingForm.Text.Contains("Basket Trading"))
                {
                    frmPortfolioSave = new PortfolioSaveForm(((VirtualGridDataView)view).GetQuotePacketData(), ((VirtualGridDataView)view).PortFolioName, view.Name, view.ViewColumnProfile, ((VirtualGridDataView)view).ShowGrid);
                }
                else
                {
                    frmPortfolioSave = new PortfolioSaveForm((List<object>)((VirtualGridDataView)view).GetPortfolioQuotePacketData(), portfolioNamePrefix, view.Name, view.ViewColumnProfile, ((VirtualGridDataView)view).ShowGrid);
                }

                frmPortfolioSave.ShowDialog();
            }

            if (callingForm is MarketWatchForm)
            {
                _isPortfolioSavedMW = false;
                portfolioNamePrefix = frmPortfolioSave.SavedPortfolioName;
                _isPortfolioSavedMW = frmPortfolioSave.IsPortfolioSaved;
                if (!string.IsNullOrEmpty(portfolioNamePrefix))
                {
                    if (!portfolioNamePrefix.EndsWith(" Portfolio"))
                    {
                        ((MarketWatchForm)callingForm).Text = portfolioNamePrefix + " Portfolio";
                    }
                    else
                    {
                        ((MarketWatchForm)callingForm).Text = portfolioNamePrefix;
                    }

                    ((MarketWatchForm)callingForm).IsServerPortfolio = frmPortfolioSave.IsServerPortfolio;
                }
            }
            // Options Watch uses a different caption form, "Option Watch - <name>", and clears its
            // changed flag only when a name came back.
            if (callingForm is OptionsWatch)
            {
                portfolioNamePrefix = frmPortfolioSave.SavedPortfolioName;
                if (!string.IsNullOrEmpty(portfolioNamePrefix))
                {
                    ((OptionsWatch)callingForm).Text = "Option Watch - " + portfolioNamePrefix;
                    ((OptionsWatch)callingForm)._isPortfolioChanged = false;
                }
            }
            frmPortfolioSave.Dispose();
        }

        /// <summary>
        /// Opens the customize dialog.
        /// </summary>
        /// <param name="name">The name of the view.</param>
        /// <param name="formInst">The form.</param>
        public static void OpenCustomizeDialog(string name, Form formInst)
        {
            Customize oCustomize = null;
            if (oCustomize == null || oCustomize.IsDisposed)
            {
                // A null or blank view name opens nothing; otherwise a new Customize dialog runs
                // modally for that name and form.
                if (name != null && name.Trim().Length > 0)
                {
                    oCustomize = new Customize(name, formInst);
                    oCustomize.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the Graph Window
        /// </summary>        
        private static void OpenGraphIt(Form form, QuotePacket qp)
        {
            bool isProgressBarVisibel = true;
            // Index forms hide the chart's progress bar.
            if ((form is IndexViewForm) || (form is IndexInformationForm))
            {
                isProgressBarVisibel = false;
            }

            GraphIt frmGI = null;

            // An IndexViewForm, matched by its Name, parents the graph to its Owner; any other
            // form parents it to its own MDI parent. A null packet still reaches the GraphIt
            // constructor through the else branch.
            if (qp != null && form.Name.Equals("IndexViewForm"))
            {
                IndexViewForm _frmIVForm = (IndexViewForm)form;
                frmGI = new GraphIt(qp, isProgressBarVisibel);
                frmGI.MdiParent = _frmIVForm.Owner;
            }
            else
            {
                frmGI = new GraphIt(qp, isProgressBarVisibel);
                frmGI.MdiParent = form.MdiParent;
            }

            frmGI.StartPosition = FormStartPosition.CenterScreen;
            frmGI.Show();
        }

        /// <summary>
        /// Shows the client map.
        /// </summary>
        /// <param name="searchString">The search string.</param>
        /// <returns></returns>
        public static string ShowClientMap(string searchString)
        {
            MapClients frmMapClients = null;
            if (frmMapClients == null || frmMapClients.IsDisposed)
            {
                // The dialog opens in TradingID mode. It returns the chosen client code when the
                // user confirms with OK, and an empty string otherwise.
                frmMapClients = new MapClients(MapClient.TradingID, searchString);
                if (DialogResult.OK == frmMapClients.ShowDialog())
                {
                    return frmMapClients.ClientCode;
                }
            }

            return "";
        }

        /// <summary>
        /// Shows the sub broker map.
        /// </summary>
        /// <param name="searchString">The search string.</param>
        /// <returns></returns>
        public static string ShowSubBrokerMap(string searchString)
        {
            MapClients frmMapClients = null;
            if (frmMapClients == null || frmMapClients.IsDisposed)
            {
                // Works like ShowClientMap but in SubBroker mode, returning the chosen code or an
                // empty string.
                frmMapClients = new MapClients(MapClient.SubBroker, searchString);
                if (DialogResult.OK == frmMapClients.ShowDialog())
                {
                    return frmMapClients.ClientCode;
                }
            }

            return "";
        }

        public static string CamelCaps(string strString)
        {
            string camelCase = string.Empty;
            char[] delimiter = new char[] { ' ' };
            // Words are split on single spaces, so runs of spaces give empty words, which are
            // skipped. Words are joined with no separator: "hello  WORLD" gives "HelloWorld". A
            // null input throws NullReferenceException.
            string[] words = strString.Split(delimiter);

            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].Length == 0)
                {
                    continue;
                }

                // The first character is upper-cased and the rest lower-cased. For a one-letter
                // word Substring(1) is empty, so "a" becomes "A".
                camelCase +=
                    words[i].ToString().Substring(0, 1).ToUpper() +
                    words[i].ToString().Substring(1).ToLower();
            }

            return camelCase;
        }

        /// <summary>
        /// Opens the StockChartX chart of the packet's scrip, one window of a kind a scrip, when
        /// the dealer may chart (AllowedCharting, from the login); otherwise tells the user that
        /// charts are not permitted.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="qp">The QuotePacket.</param>
        public static void OpenStockChartForm(Form form, QuotePacket qp, string chartType, bool isAdvance)
        {
            // Any exception while building or showing the chart is caught and dropped, so a failed
            // chart leaves neither a window nor a message.
            try
            {
                // The window opens only when a scrip is selected and
                // ConfigurationService.AllowedCharting is true. Every other case shows a
                // permission message, worded for a client when the trading source is "7" and for a
                // dealer otherwise.
                if (qp != null && ConfigurationService.AllowedCharting)
                {
                    bool isLoaded = false;
                    // The constructor reports through isLoaded whether the chart could load; only
                    // then is the chart made an MDI child of the main form and shown. The third
                    // argument is false only for a form named IndexViewForm.
                    StockChartXForm chartForm = new StockChartXForm(qp, null, !form.Name.Equals("IndexViewForm"), chartType, isAdvance, ref isLoaded);
                    if (isLoaded)
                    {
                        chartForm.MdiParent = MainFormController._mainForm;
                        chartForm.Show();
                    }
                }
                else if (qp != null)
                {
                    if (form.Name.Equals("IndexViewForm"))
                    {
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            MessageBox.Show("Client doesn’t have permission to view the Charts.");
                        }
                        else
                        {
                            MessageBox.Show("Dealer doesn’t have permission to view the Charts.");
                        }
                    }
                    else
                    {
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            MessageBox.Show("Client doesn’t have permission to view the Charts.");
                        }
                        else
                        {
                            MessageBox.Show("Dealer doesn’t have permission to view the Charts.");
                        }
                    }
                }
                else
                {
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        MessageBox.Show("Client doesn’t have permission to view the Charts.");
                    }
                    else
                    {
                        MessageBox.Show("Dealer doesn’t have permission to view the Charts.");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static void OpenChartForm(Form form, QuotePacket qp, string chartType, bool isAdvance)
        {
            // As in OpenStockChartForm, any exception is caught and ignored, so a chart that fails
            // to build shows nothing.
            try
            {
                ChartControl frmCVT = null;
                string MessageType = string.Empty;
                // Message box captions read "Market Pulse" for trading source "7" and "EltaDor"
                // for any other source.
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    MessageType = "Market Pulse";
                }
                else
                {
                    MessageType = "EltaDor";
                }

                bool isProgressBarVisibel = true;
                if ((form is IndexViewForm) || (form is IndexInformationForm))
                {
                    isProgressBarVisibel = false;
                }

                //// Not allow multiple form of same scrip
                if ((qp != null) && (chartType == "I") && (ChartControl.ListOpenedForm.Contains(qp.ScripCode + "I")))
                {
                    System.Windows.Forms.MessageBox.Show("Multiple Intraday form for the same scrip are not allowed. ", MessageType);
                    return;
                }

                // ChartControl.ListOpenedForm holds keys made of scrip code plus chart type, so
                // scrip X may have one "XI" and one "XD" window open at once. A second window of
                // the same kind is refused with a message, and a null packet skips both checks.
                if ((qp != null) && (chartType == "D") && (ChartControl.ListOpenedForm.Contains(qp.ScripCode + "D")))
                {
                    System.Windows.Forms.MessageBox.Show("Multiple EOD form for the same scrip are not allowed. ", MessageType);
                    return;
                }

                // ChartControl sets OpenOutSide itself. When it is set, the chart gets no MDI
                // parent and opens as a separate top-level window; otherwise it opens inside the
                // main form.
                frmCVT = new ChartControl(qp, null, isProgressBarVisibel, chartType, isAdvance);

                if (frmCVT.OpenOutSide)
                {
                    frmCVT.MdiParent = null;
                }
                else
                {
                    frmCVT.MdiParent = MainFormController._mainForm;
                }

                frmCVT.Show();
            }
            catch (Exception)
            {
            }
        }

        #endregion Methods For Showing Dialogs

        #region Method For MDI FORM
        private static void OpenComponentOneChartForm(Form form, QuotePacket qp, string chartType, bool isAdvance)
        {
        }
        #endregion Method For MDI FORM

        #region Save In Texxt file as Serialized Object

        /// <summary>
        /// Saves the port folio in file.
        /// </summary>
        public static void SavePortFolioInFile()
        {
            try
            {
                // The master and detail tables are each written only when their first table holds
                // rows, so an empty table leaves its earlier file in place. Any failure, including
                // one passed up from SaveToTextFile, is caught here and ignored.
                using (PortfolioDAL portfolioAccess = new PortfolioDAL())
                {
                    string fileName;
                    DataSet portfolioData = portfolioAccess.GetAllPortFolio();
                    if (portfolioData != null && portfolioData.Tables[0].Rows.Count > 0)
                    {
                        fileName = ConfigurationService.GetPortFolioMaster();
                        SaveToTextFile(portfolioData, fileName);
                    }

                    portfolioData = portfolioAccess.GetAllPortFolioDetails();
                    if (portfolioData != null && portfolioData.Tables[0].Rows.Count > 0)
                    {
                        fileName = ConfigurationService.GetPortFolioDetails();
                        SaveToTextFile(portfolioData, fileName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves to text file.
        /// </summary>
        /// <param name="portFolio">The port folio.</param>
        /// <param name="fileName">Name of the file.</param>
        private static void SaveToTextFile(DataSet portFolio, string fileName)
        {
            try
            {
                string dirName = Directory.GetParent(fileName).Name;

                // When the target's parent folder is missing, it is created by name under its own
                // parent before the file is opened.
                DirectoryInfo dir = Directory.GetParent(fileName);
                if (!(dir.Exists))
                {
                    dir.Parent.CreateSubdirectory(dirName);
                }

                // FileMode.Create replaces any earlier file. The schema is written together with
                // the data so ReadDataSet can restore table names and column types with
                // ReadSchema.
                using (FileStream fsStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    portFolio.WriteXml(fsStream, XmlWriteMode.WriteSchema);
                    fsStream.Close();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads a data set saved with its schema.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns>The data set.</returns>
        private static DataSet ReadDataSet(Stream stream)
        {
            // DTD processing is prohibited and no resolver is set, so a file that carries a DTD
            // makes the read throw an XmlException and nothing outside the stream is fetched.
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            settings.XmlResolver = null;

            DataSet dataSet = new DataSet();
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream, settings))
            {
                // ReadSchema builds the tables from the inline schema written by SaveToTextFile
                // before it loads the rows.
                dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
            }

            return dataSet;
        }
        #endregion Save In Texxt file as Serialized Object

        #region FillComboBox
        /// <summary>
        /// Fills the combo box.
        /// </summary>
        /// <param name="cmb">The combo box.</param>
        /// <param name="dt">The dt.</param>
        /// <param name="selectedValue">The selected value.</param>
        /// <param name="DisplayMember">The display member.</param>
        /// <param name="ValueMember">The value member.</param>
        public static void FillComboBox(System.Windows.Forms.ComboBox cmb, DataTable dt, object selectedValue, string DisplayMember, string ValueMember)
        {
            bool _isItemExist = false;

            // Text already shown in the box takes precedence over the selectedValue argument, so a
            // refresh keeps what the user sees.
            if (cmb.Text != null && cmb.Text.Trim() != "")
            {
                selectedValue = cmb.Text;
            }
            else if (cmb.Text.Trim() != "")
            {
                selectedValue = cmb.Text;
            }

            // DataSource is cleared so that Items can be edited directly. The new items are plain
            // strings from the DisplayMember column.
            cmb.DataSource = null;

            // _isItemExist becomes true when the current text is not among the old items; later it
            // decides whether that text is put back as an item.
            if (!(cmb.Items.Contains(cmb.Text)))
            {
                _isItemExist = true;
            }

            cmb.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cmb.Items.Add(dt.Rows[i][DisplayMember].ToString());
            }

            // The kept text is set again after the items have been rebuilt.
            if (selectedValue != null && selectedValue.ToString().Trim() != "")
            {
                cmb.Text = selectedValue.ToString();
            }

            // When nothing is selected by value and the box is still blank, the first item is
            // selected.
            if (cmb.SelectedValue == null || cmb.SelectedValue.ToString() == "All")
            {
                if (cmb.Items.Count > 0 && cmb.Text.Trim() == "")
                {
                    cmb.SelectedIndex = 0;
                }
            }

            // A kept text missing from both the old and the new items is inserted at the top so it
            // stays in the list; "all" in any casing is never inserted. For example, text "TCS"
            // with new items "INFY" and "WIPRO" gives "TCS", "INFY", "WIPRO".
            if (!(cmb.Items.Contains(cmb.Text)) && cmb.Text.ToLower() != "all")
            {
                if (_isItemExist == true)
                {
                    cmb.Items.Insert(0, cmb.Text);
                }
            }
        }
        #endregion FillComboBox

        #region Load Form Application Opening Time Method

        /// <summary>
        /// Reads the port folio in file.
        /// </summary>
        public static void ReadPortFolioInFile()
        {
            string masterFileName = ConfigurationService.GetPortFolioMaster();
            string detailsFileName = ConfigurationService.GetPortFolioDetails();
            // Both the master and the detail file must exist; otherwise the method returns without
            // touching the database and without raising onCloseForm.
            if (!File.Exists(masterFileName) || !File.Exists(detailsFileName))
            {
                Thread.Sleep(1);
                return;
            }

            FileStream fsStream = new FileStream(masterFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);

            DataSet dsPortfolio = null;
            DataSet PortfolioDetail = null;
            try
            {
                try
                {
                    // An empty master file leaves dsPortfolio null, which ends the method through
                    // the finally block, again without raising onCloseForm.
                    if (fsStream.Length > 0)
                    {
                        dsPortfolio = ReadDataSet(fsStream);
                    }

                    if (dsPortfolio == null)
                    {
                        Thread.Sleep(1);
                        return;
                    }

                    if (File.Exists(detailsFileName))
                    {
                        fsStream.Close();
                        // The master stream is closed before the same variable is reused for the
                        // detail file, so the finally block closes whichever stream was opened
                        // last.
                        fsStream = new FileStream(detailsFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                        PortfolioDetail = ReadDataSet(fsStream);
                    }

                    int sequenceId; //// old portfolioId->sequenceId
                    string portfolioName;
                    string isMarketWatchPortfolio = "FALSE";
                    string columnProfile = string.Empty;
                    // The database tables are emptied before the file rows are inserted. Detail
                    // rows are removed only when a detail file was read, while master rows are
                    // always removed.
                    using (PortfolioDAL portFolioDAL = new PortfolioDAL())
                    {
                        if (PortfolioDetail != null)
                        {
                            portFolioDAL.RemoveAllPortFoliodetails();
                        }

                        portFolioDAL.RemoveAllPortFolio();
                        foreach (DataRow rwPortfolio in dsPortfolio.Tables[0].Rows)
                        {
                            // The file's PortfolioId links master rows to detail rows, but
                            // SavePortFolioMaster returns a new sequence id, and the detail rows
                            // are stored under that new id. For example, file portfolio 3 saved as
                            // id 12 gets every detail row with PortfolioId=3 stored under 12.
                            int portfolioId = Convert.ToInt32(rwPortfolio["PortfolioId"].ToString());
                            portfolioName = rwPortfolio["portfolioName"].ToString();
                            isMarketWatchPortfolio = rwPortfolio["IsMarketWatchPortfolio"].ToString();
                            columnProfile = rwPortfolio["ColumnProfile"].ToString();

                            sequenceId = portFolioDAL.SavePortFolioMaster(portfolioName, isMarketWatchPortfolio, columnProfile);

                            DataRow[] portfolioDetailRows = PortfolioDetail.Tables[0].Select("PortfolioId=" + portfolioId);
                            foreach (DataRow rwPortfolioDetail in portfolioDetailRows)
                            {
                                // Each detail row has its own try block, so a bad row, such as one
                                // whose Token is not numeric, is skipped without stopping the
                                // rest.
                                try
                                {
                                    // A detail table without an IsGrid column uses the older file
                                    // layout and is saved with IsGrid "FALSE". In both layouts an
                                    // empty Token marks a blank separator row, stored with token
                                    // 0, empty fields and isBlankRow "TRUE".
                                    if (!PortfolioDetail.Tables[0].Columns.Contains("IsGrid"))    ////old client app file
                                    {
                                        if (!string.IsNullOrEmpty(Convert.ToString(rwPortfolioDetail["Token"])))
                                        {
                                            portFolioDAL.SavePortFolioDetails(Convert.ToInt32(rwPortfolioDetail["Token"].ToString()), sequenceId, rwPortfolioDetail["ExchangeCode"].ToString(),
                                                 rwPortfolioDetail["InstrumentType"].ToString(), rwPortfolioDetail["InstrumentName"].ToString(), rwPortfolioDetail["Symbol"].ToString(),
                                                 rwPortfolioDetail["Status"].ToString(),
                                                 rwPortfolioDetail["expiryText"].ToString(), rwPortfolioDetail["isBlankRow"].ToString(), "FALSE");
                                        }
                                        else
                                        {
                                            portFolioDAL.SavePortFolioDetails(0, sequenceId, "", "", "", "",
                                            "",
                                            rwPortfolioDetail["expiryText"].ToString(), "TRUE", "FALSE", rwPortfolioDetail["SequenceId"].ToString());
                                        }
                                    }
                                    else
                                    {
                                        // With an IsGrid column the row keeps its own IsGrid
                                        // value. A row with a SequenceId passes it as the last
                                        // argument; a row without one uses the shorter
                                        // SavePortFolioDetails overload.
                                        if (!string.IsNullOrEmpty(Convert.ToString(rwPortfolioDetail["Token"])))
                                        {
                                            if (string.IsNullOrEmpty(rwPortfolioDetail["SequenceId"].ToString()))/// old client app file
                                            {
                                                portFolioDAL.SavePortFolioDetails(Convert.ToInt32(rwPortfolioDetail["Token"].ToString()), sequenceId, rwPortfolioDetail["ExchangeCode"].ToString(),
                                                     rwPortfolioDetail["InstrumentType"].ToString(), rwPortfolioDetail["InstrumentName"].ToString(), rwPortfolioDetail["Symbol"].ToString(),
                                                     rwPortfolioDetail["Status"].ToString(),
                                                     rwPortfolioDetail["expiryText"].ToString(), rwPortfolioDetail["isBlankRow"].ToString(), rwPortfolioDetail["IsGrid"].ToString());
                                            }
                                            else
                                            {
                                                portFolioDAL.SavePortFolioDetails(Convert.ToInt32(rwPortfolioDetail["Token"].ToString()), sequenceId, rwPortfolioDetail["ExchangeCode"].ToString(),
                                                     rwPortfolioDetail["InstrumentType"].ToString(), rwPortfolioDetail["InstrumentName"].ToString(), rwPortfolioDetail["Symbol"].ToString(),
                                                     rwPortfolioDetail["Status"].ToString(),
                                                     rwPortfolioDetail["expiryText"].ToString(), rwPortfolioDetail["isBlankRow"].ToString(), rwPortfolioDetail["IsGrid"].ToString(), rwPortfolioDetail["SequenceId"].ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(rwPortfolioDetail["SequenceId"].ToString()))/// old client app file
                                            {
                                                portFolioDAL.SavePortFolioDetails(0, sequenceId, "", "", "", "",
                                                "",
                                                rwPortfolioDetail["expiryText"].ToString(), "TRUE", "FALSE");
                                            }
                                            else
                                            {
                                                portFolioDAL.SavePortFolioDetails(0, sequenceId, "", "", "", "",
                                                "",
                                                rwPortfolioDetail["expiryText"].ToString(), "TRUE", "FALSE", rwPortfolioDetail["SequenceId"].ToString());
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure outside the per-row handler, such as a malformed XML file, is
                    // reported to the user. The database then holds only the portfolios restored
                    // before the failure, because the tables were emptied first.
                    CommonUtility.ShowMessage("Portfolios could not be restored: " + ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                fsStream.Close();
            }

            // Raised with the current thread as argument once the restore has run, whether it
            // succeeded or reported an error.
            if (onCloseForm != null)
            {
                onCloseForm(Thread.CurrentThread);
            }
        }
        #endregion Application Opening Time Method

        #region FillSecurityAlertComboBox

        /// <summary>
        /// Fills the combo box for security alert form instance.
        /// </summary>
        /// <param name="cmb">The combo box.</param>
        /// <param name="dt">The dt.</param>
        /// <param name="selectedValue">The selected value.</param>
        /// <param name="DisplayMember">The display member.</param>
        /// <param name="ValueMember">The value member.</param>
        public static void FillSecurityAlertComboBox(System.Windows.Forms.ComboBox cmb, DataTable dt, object selectedValue, string DisplayMember, string ValueMember)
        {
            bool _isItemExist = false;

            if (cmb.Text != null && cmb.Text.Trim() != "")
            {
                selectedValue = cmb.Text;
            }
            else if (cmb.Text.Trim() != "")
            {
                selectedValue = cmb.Text;
            }

            cmb.DataSource = null;

            if (!(cmb.Items.Contains(cmb.Text)))
            {
                _isItemExist = true;
            }

            cmb.Items.Clear();
            // For the Exchange column an "ALL" entry heads the list, ahead of the table values.
            if (DisplayMember.Equals("Exchange"))
            {
                cmb.Items.Add("ALL");
            }

            if (string.IsNullOrEmpty(Convert.ToString(selectedValue)))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Empty values are skipped, and each value is added with its spaces removed,
                    // so "NSE FO" is listed as "NSEFO".
                    string strValues = dt.Rows[i][DisplayMember].ToString();
                    if (!string.IsNullOrEmpty(strValues))
                    {
                        if (!cmb.Items.Contains(strValues))
                        {
                            cmb.Items.Add(strValues.Replace(" ", ""));
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strValues = dt.Rows[i][DisplayMember].ToString();
                    if (!string.IsNullOrEmpty(strValues))
                    {
                        if (!cmb.Items.Contains(strValues))
                        {
                            cmb.Items.Add(strValues.Replace(" ", ""));
                        }
                    }
                }
            }

            if (selectedValue != null && selectedValue.ToString().Trim() != "")
            {
                cmb.Text = selectedValue.ToString();
            }

            if (cmb.SelectedValue == null || cmb.SelectedValue.ToString() == "All")
            {
                if (cmb.Items.Count > 0 && cmb.Text.Trim() == "")
                {
                    cmb.SelectedIndex = 0;
                }
            }

            // Selection and reinsertion follow FillComboBox. Because the text is lower-cased
            // before the comparison, "ALL" matches "all" and is never inserted a second time.
            if (!(cmb.Items.Contains(cmb.Text)) && cmb.Text.ToLower() != "all")
            {
                if (_isItemExist == true)
                {
                    cmb.Items.Insert(0, cmb.Text);
                }
            }
        }
        #endregion FillSecurityAlertComboBox
        #endregion Methods
    }
}
