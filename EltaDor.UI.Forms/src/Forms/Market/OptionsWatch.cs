/*
 * Shows option contracts in a Syncfusion virtual grid whose cells are supplied by a
 * VirtualGridDataView. The constructor builds that view around the designer's grid and context
 * menu and wires its events. Rows come from AddScrip, GetDerivateChainScrips, the add-option-chain
 * dialog or a restored workspace. Three pieces of state tie the handlers together: the view
 * itself; the _isPortfolioChanged flag, which adds and deletions set and ClosingOption reads; and
 * the window title, whose " [ Implied Volatility ( n% ) Applied ]" suffix is added, matched and
 * cut off by the menu code. Workspace save and load move the title, bounds, columns and scrip
 * identities through a Hashtable.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.ComponentModel;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

using EltaDor.CustomControls;
using EltaDor.DataFeed;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.Framework.Trading;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;

using Common = EltaDor.Utility.ConversionUtility;

namespace EltaDor.UI.Forms.Market
{
    public partial class OptionsWatch : BaseForm, ISecurityToolbar, IWorkspace, ISelectedPacket, ICustomize
    {
        #region Properties

        /// <summary>
        /// LoadWorkspaceDetails sets this to true before showing the form, and nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool IsLoadingFromWorkspace
        {
            get { return (_isLoadingFromWorkspace); }
            set { _isLoadingFromWorkspace = value; }
        }

        #endregion Properties

        #region Variables

        /// <summary>
        /// Prefix for the error codes handed to ErrorLogger; each handler appends its own suffix,
        /// so a failure in Load is logged as "Forms.Forms.Market.OptionsWatch.1".
        /// </summary>
        private string strMessageString = "Forms.Forms.Market.OptionsWatch.";

        #endregion

        #region Form Constructor
        public OptionsWatch()
        {
            // Must run first: InitialiseView wraps grdOptionsWatch and ctxtMenuOptionWatch, which
            // stay null until the designer code has created them.
            InitializeComponent();
            InitialiseView();
        }
        #endregion Form Constructor

        #region OptionsWatch_Load
        /// <summary>
        /// Handles the some extra format to be done at the Load event of the Option Watch window
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void OptionsWatch_Load(object sender, EventArgs e)
        {
            try
            {
                // Records the number of rows the view holds at the moment the form loads.
                this.rowChanged = _optionWatchView.RowCount;
                _optionWatchView.BackGroundColor = Color.Black;
                _optionWatchView.ForeGroundColor = Color.White;
                // Load runs inside Show, so LoadWorkspaceDetails assigns the saved location after
                // this line and the saved position wins over the top-left default.
                this.Location = new System.Drawing.Point(0, 0);
                _optionWatchView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
                // Uses the view name set in InitialiseView ("Options Watch") as the customization
                // key; Customize uses the same call.
                formCustomize(_optionWatchView.Name, false);//Apply Customizations
            }
            catch (Exception err)
            {
                // The exception is logged and swallowed, so the form still opens even if the
                // styling or customization fails.
                ErrorLogger.HandleError("OptionsWatch_Load", err, strMessageString + "1");
            }
        }
        #endregion Formload

        #region  View_OnViewDataDeleted

        /// <summary>
        /// Event Handler for Portfolio changed..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optionWatchView_OnViewDataDeleted(object sender, VirtualGridDataChangedEventArgs e)
        {
            // Any deletion marks the portfolio as changed; ClosingOption reads this flag to choose
            // between the save prompt and the plain close prompt.
            _isPortfolioChanged = true;
        }

        #endregion View_OnViewDataDeleted

        #region OptionsWatch_FormClosing
        /// <summary>
        /// This method handles the FormClosing Event
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void OptionsWatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The components are disposed first and the view is closed second; an exception
                // from either is logged with suffix 3, and the close still goes ahead because
                // e.Cancel is never set.
                Dispose(true);
                _optionWatchView.CloseView();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("OptionsWatch_FormClosing", err, strMessageString + "3");
            }
        }
        #endregion OptionsWatch_FormClosing

        #region OptionsWatch_FormClosed
        private void OptionsWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion OptionsWatch_FormClosed

        #region AddScrip
        /// <summary>
        /// This method adds the scrip into the option watch grid
        /// </summary>
        /// <param name="sourceName">Name of the source</param>
        /// <param name="scripCode">Script code of the script to be added</param>
        /// <param name="Umc">UMC of the script to be added</param>
        /// <param name="shortName">ShortName of the script to be added</param>
        /// <param name="longName">LongName of the script to be added</param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // Only instruments whose looked-up type is "O" are added; any other type is dropped
            // without a message and leaves the changed flag as it was.
            string instrumentType = LookUpService.GetInstrumentType(sourceName, Umc);
            if (instrumentType == "O")
            {
                _optionWatchView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
                // Marks the portfolio as changed so that closing asks whether to save.
                _isPortfolioChanged = true;
            }
        }
        #endregion AddScrip

        #region Workspace

        #region SaveWorkspaceDetails
        /// <summary>
        /// Method to fill the hashtable to save the options watch in the workspace
        /// </summary>
        /// <returns>The hashtable that will be saved</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // The keys written here are the same keys LoadWorkspaceDetails reads back, so renaming
            // one on either side stops that value from being restored.
            Hashtable rwsTable = new Hashtable();
            rwsTable.Add("Title", this.Text);
            rwsTable.Add("CurrentLocation", this.Location);
            rwsTable.Add("CurrentSize", this.Size);

            // Columns and contracts are saved whatever the title, so a window still carrying its
            // default "Options Watch" title is restored with its contents.
            rwsTable.Add("SelectedColumns", _optionWatchView.SelectedColumns);
            // Stored as a string[][] of scrip identities and not as live packets; it is null when
            // the view returns no packet list, which is why the loader checks for null.
            rwsTable.Add("Data", GetViewPortFolio());
            return rwsTable;
        }
        #endregion SaveWorkspaceDetails

        #region LoadWorkspaceDetails
        /// <summary>
        /// To Load the Option Watch in WorkSpace
        /// </summary>
        /// <param name="wspTable">Hastable containing all the save data</param>
        /// <param name="mainFormInstance"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The flag is raised before the form is shown, so it is already true while Load and
            // the other startup handlers run.
            this.IsLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            // The form is shown before the saved values are applied, so these assignments override
            // what Load sets; a missing key leaves the designer or Load value in place.
            this.Show();
            if (wspTable.ContainsKey("Title"))
            {
                this.Text = (string)wspTable["Title"];
            }
            if (wspTable.ContainsKey("CurrentSize"))
            {
                // The casts expect the types SaveWorkspaceDetails stored; a value of any other
                // type throws InvalidCastException, which is not caught here.
                this.Size = (Size)wspTable["CurrentSize"];
            }
            if (wspTable.ContainsKey("CurrentLocation"))
            {
                this.Location = (Point)wspTable["CurrentLocation"];
            }
            if (wspTable.ContainsKey("SelectedColumns"))
            {
                // Columns are restored before the rows are added, so the scrips are laid out in
                // the saved column set.
                _optionWatchView.SelectedColumns = (ArrayList)wspTable["SelectedColumns"];
            }
            if (wspTable.ContainsKey("Data") && wspTable["Data"] != null)
            {
                // Each inner array is in the order SourceName, ScripCode, Umc, ShortName,
                // LongName, as written by GetViewPortFolio.
                _optionWatchView.AddScrips((string[][])wspTable["Data"]);
            }
        }
        #endregion LoadWorkspaceDetails

        #endregion Workspace

        #region Customize (Interface Implementation)

        /// <summary>
        /// To Apply Customization to the Window
        /// </summary>
        /// <param name="customizeDO">CustomizeDO object containg the Customization Properties</param>
        public void Customize(CustomizeDO customizeDO)
        {
            // Customization is reapplied only while the view's PortFolioBackColor is false; when
            // it is true the view keeps its current styling and is not refreshed.
            if (!_optionWatchView.PortFolioBackColor)
            {
                formCustomize(_optionWatchView.Name, false);//Apply Customizations
                _optionWatchView.RefreshGrid();
            }
        }

        #endregion Customize (Interface Implementation)

        #region InitialiseView
        /// <summary>
        /// This method initialises the datasource of the window and displays the scrips by adding it to the list
        /// </summary>
        private void InitialiseView()
        {
            // The view is bound to both the grid and the context menu, which it then fills with
            // its own menu items, and those items are reported back through OnUserMenuItemClicked.
            _optionWatchView = new VirtualGridDataView(grdOptionsWatch, ctxtMenuOptionWatch, "QP", null);
            _optionWatchView.CanMoveColumn = false;
            _optionWatchView.CanShowRowHeader = false;
            _optionWatchView.Name = "Options Watch";
            // This overrides the false set a few lines above, so the columns end up movable.
            _optionWatchView.CanMoveColumn = true;
            _optionWatchView.ShowGrid = false;
            _optionWatchView.CanSort = true;
            _optionWatchView.CanDragRow = true;
            _optionWatchView.DeleteKeyEnabled = true;
            _optionWatchView.CanInsertBlankRow = true;
            _optionWatchView.BackGroundColor = Color.Black;
            _optionWatchView.ForeGroundColor = Color.White;
            _optionWatchView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
            // Replaces the designer's null DataSource, so from here on the grid asks the view for
            // its rows and cells.
            this.grdOptionsWatch.DataSource = _optionWatchView;

            _optionWatchView.OnViewDataDeleted += new ViewDataChanged(_optionWatchView_OnViewDataDeleted);
            _optionWatchView.OnUserMenuItemClicked += OnUserMenuClick_MenuItems;
            // The Opening handler looks menu items up by name, so the items named there must
            // already be in the strip when the menu opens.
            ctxtMenuOptionWatch.Opening += ctxtMenuOptionWatch_Opening;
            // Applies the stored layout under the view's name, which must be set before this call.
            applyLayout(_optionWatchView.Name);

        }
        #endregion InitialiseView

        #region ctxtMenuOptionWatch_Opening
        private void ctxtMenuOptionWatch_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // An empty grid takes the else branch, which disables every row-dependent action
                // before the menu is shown.
                if (_optionWatchView.RowCount > 0)
                {
                    ctxtMenuOptionWatch.Items["mnuSave"].Enabled = true;
                    ctxtMenuOptionWatch.Items["mnuApplyVolatility"].Enabled = true;
                    // The suffix is rebuilt from the current ImpliedVolatility; with a value of 25
                    // the title must end in " [ Implied Volatility ( 25% ) Applied ]" for Remove
                    // to appear and for Apply to be relabelled as Update.
                    if (this.Text.EndsWith(" [ Implied Volatility ( " + _optionWatchView.ImpliedVolatility.ToString() + "% ) Applied ]"))
                    {
                        ctxtMenuOptionWatch.Items["mnuRemoveVolatility"].Visible = true;
                        ctxtMenuOptionWatch.Items["mnuApplyVolatility"].Text = "Update Manual Volatility";
                    }
                    else
                    {
                        ctxtMenuOptionWatch.Items["mnuRemoveVolatility"].Visible = false;
                        ctxtMenuOptionWatch.Items["mnuApplyVolatility"].Text = "Apply Manual Volatility";
                    }
                    // This branch never disables Buy and Sell, so when no packet is selected they
                    // keep whatever state an earlier opening left them in.
                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {
                        ctxtMenuOptionWatch.Items["mnuBuyOrder"].Enabled = true;
                        ctxtMenuOptionWatch.Items["mnuSellOrder"].Enabled = true;
                    }
                }
                else
                {
                    // Buy and Sell are disabled and Remove is hidden whenever the view has no
                    // rows.
                    ctxtMenuOptionWatch.Items["mnuBuyOrder"].Enabled = false;
                    ctxtMenuOptionWatch.Items["mnuSellOrder"].Enabled = false;
                    ctxtMenuOptionWatch.Items["mnuSave"].Enabled = false;
                    ctxtMenuOptionWatch.Items["mnuApplyVolatility"].Enabled = false;
                    ctxtMenuOptionWatch.Items["mnuRemoveVolatility"].Visible = false;
                }
            }
            catch
            {
            }
        }
        #endregion ctxtMenuOptionWatch_Opening

        #region OnUserMenuClick_MenuItems
        /// <summary>
        /// Kept out of the menu and grid handlers: Mono, which has no WPF, cannot compile a method that names
        /// MainForm, so there the rest of those handlers still run (as AppStart.RunMainForm).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OpenOrderForm(string menuName)
        {
            // Passes the menu name straight to the main form, which decides whether a buy or a
            // sell order form opens.
            MainFormController._mainForm.OpenOrderForm(menuName);
        }

        private void OnUserMenuClick_MenuItems(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                // Upper-casing the name lets the switch match regardless of case, so "mnuBuyOrder"
                // becomes "MNUBUYORDER".
                string strName = ((EltaDorMenuItem)sender).Name.ToUpper();
                switch (strName)
                {
                    case "MNUBUYORDER":
                        OpenOrderForm("mnuPlaceBuyOrders");
                        break;

                    case "MNUSELLORDER":
                        OpenOrderForm("mnuPlaceSellOrders");
                        break;

                    case "MNUADDOPTIONCHAIN":
                        AddOptionChain addOptionChain = new AddOptionChain(_optionWatchView);
                        // The dialog works directly on the view; once it closes, the title is
                        // reset to the default, which drops any restored workspace title, and the
                        // volatility suffix is added back if the volatility is nonzero.
                        addOptionChain.ShowDialog(this);
                        this.Text = "Options Watch";
                        if (_optionWatchView.ImpliedVolatility != 0)
                        {
                            this.Text += " [ Implied Volatility ( " + _optionWatchView.ImpliedVolatility.ToString() + "% ) Applied ]";
                        }

                        break;

                    case "MNUSAVE":

                        // Builds the CSV: a header row of SelectedColumns, then one line per row,
                        // with a trailing comma after every field.
                        StringBuilder sb = new StringBuilder();
                        string strValue = string.Empty;
                        if (_optionWatchView != null && _optionWatchView.RowCount > 0)
                        {
                            int rowcount = _optionWatchView.RowCount;
                            for (int i = 0; i < _optionWatchView.SelectedColumns.Count; i++)
                            {
                                sb.Append(_optionWatchView.SelectedColumns[i] + ",");
                            }
                            sb.AppendLine();
                            // fullData is read from index 1 through rowcount, so entry 0 is
                            // skipped and the array must hold rowcount + 1 entries.
                            string[][] fullData = _optionWatchView.GetFullData(false);
                            for (int i = 1; i <= rowcount; i++)
                            {
                                for (int j = 0; j < _optionWatchView.SelectedColumns.Count; j++)
                                {
                                    strValue = fullData[i][j];
                                    // A comma inside a value would split the field, so it becomes
                                    // a space; "1,200" is written as "1 200".
                                    if (strValue.Contains(","))
                                    {
                                        strValue = strValue.Replace(",", " ");
                                    }
                                    sb.Append(strValue + ",");
                                }
                                sb.AppendLine();
                            }
                        }
                        // The builder stays empty when the view has no rows, so no save dialog is
                        // shown at all.
                        if (sb.Length > 0)
                        {
                            SaveFileDialog _saveDialog = new SaveFileDialog();

                            _saveDialog.Filter = "Option Wtach(*.csv)|*.csv";
                            _saveDialog.RestoreDirectory = true;
                            if (_saveDialog.ShowDialog() == DialogResult.OK)
                            {
                                string filePath = _saveDialog.FileName;
                                if (filePath != "")
                                {
                                    // StreamWriter overwrites an existing file at that path; the
                                    // using block disposes the writer even if the write throws.
                                    using (StreamWriter writer = new StreamWriter(filePath))
                                    {
                                        //Writing the data to CSV
                                        writer.Write(sb);
                                        writer.Close();
                                    }
                                }
                            }
                            _saveDialog.Dispose();
                        }
                        break;
                    case "MNUAPPLYVOLATILITY":
                        // The dialog sets ImpliedVolatility on the view; the title is then rebuilt
                        // from that value.
                        ManualVolatility manualVolatility = new ManualVolatility(_optionWatchView);
                        manualVolatility.ShowDialog(this);
                        if (_optionWatchView.ImpliedVolatility != 0)
                        {
                            // Splitting at " [ Implied" keeps the base title and drops any old
                            // suffix; "Options Watch [ Implied Volatility ( 20% ) Applied ]" with
                            // a new value of 30 becomes "Options Watch [ Implied Volatility ( 30%
                            // ) Applied ]".
                            this.Text = this.Text.Split(new string[] { " [ Implied" }, StringSplitOptions.None)[0] + " [ Implied Volatility ( " + _optionWatchView.ImpliedVolatility.ToString() + "% ) Applied ]";
                        }
                        else
                        {
                            // The dialog closed with a volatility of 0, so any suffix is cut off
                            // here.
                            this.Text = this.Text.Split(new string[] { " [ Implied" }, StringSplitOptions.None)[0];
                        }

                        break;
                    case "MNUREMOVEVOLATILITY":
                        // The suffix is built from the current value before that value is reset;
                        // resetting first would search for "( 0% )" and leave the old suffix in
                        // the title.
                        this.Text = this.Text.Replace(" [ Implied Volatility ( " + _optionWatchView.ImpliedVolatility.ToString() + "% ) Applied ]", "");
                        _optionWatchView.ImpliedVolatility = 0;
                        // Repaints the grid so the figures are redrawn without the manual
                        // volatility.
                        grdOptionsWatch.Refresh();
                        break;

                }
            }
            catch (Exception err)
            {
                // Failures from the dialogs or the file write are logged with an empty code and do
                // not reach the caller.
                ErrorLogger.HandleError("OnUserMenuClick_MenuItems", err, "");
            }
        }

        #endregion OnUserMenuClick_MenuItems

        #region GetPortfolioName
        /// <summary>
        /// Method to Get Portfolio Name for the respective portfolio id
        /// </summary>
        /// <param name="portfolioID">PortfolioID whose name has to be retrieve</param>
        private void GetPortfolioName(int portfolioID)
        {
            // Loads every portfolio and scans all of them; each matching ID overwrites the title,
            // so the last match wins and no match leaves the title unchanged.
            PortfolioDAL portDAL = new PortfolioDAL();
            try
            {
                if (portDAL != null)
                {
                    DataSet dsPortfolio = portDAL.GetPortFolio();
                    if (dsPortfolio != null && dsPortfolio.Tables != null && dsPortfolio.Tables.Count > 0)
                    {
                        if (dsPortfolio.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drPortfolio in dsPortfolio.Tables[0].Rows)
                            {
                                if (drPortfolio != null && drPortfolio["portfolioID"] != null &&
                                    !string.IsNullOrEmpty(drPortfolio["portfolioID"].ToString()))
                                {
                                    // A non-numeric ID makes Convert.ToInt32 throw, which ends the
                                    // scan and shows the error text in a message box.
                                    if (Convert.ToInt32(drPortfolio["portfolioID"].ToString()) == portfolioID)
                                    {
                                        this.Text = "Option Watch - " + drPortfolio["portfolioname"].ToString();
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception err)
            {
                CommonUtility.ShowMessage(err.Message);
            }
        }
        #endregion GetPortfolioName

        /// <summary>
        /// Returns the data of the grid in a string[][]
        /// </summary> 
        /// <returns>The data of the Grid</returns>
        private string[][] GetViewPortFolio()
        {
            // Produces one five-element array per packet in AddScrip's parameter order, which is
            // what lets LoadWorkspaceDetails pass the saved data straight to AddScrips.
            ArrayList packetData = _optionWatchView.GetQuotePacketData();
            string[][] saveScripData = null;
            if (packetData != null)
            {
                // With zero packets the result is an empty array rather than null; null is
                // returned only when the view returns no list at all.
                saveScripData = new string[packetData.Count][];
                int index = 0;
                foreach (IPacket packet in packetData)
                {
                    string[] scripData = new string[5];
                    scripData[0] = packet.SourceName;
                    scripData[1] = packet.ScripCode;
                    scripData[2] = packet.Umc;
                    scripData[3] = packet.ShortName;
                    scripData[4] = packet.LongName;
                    saveScripData[index] = scripData;
                    index++;
                }
            }
            return saveScripData;
        }

        #region ClosingOption
        /// <summary>
        /// call while closing the window 
        /// </summary>
        private void ClosingOption()
        {
            // A changed portfolio always leads to the view being closed, after an optional save on
            // Yes; an unchanged one asks for confirmation, and No leaves the window open.
            if (_isPortfolioChanged)
            {
                DialogResult result = CommonUtility.ShowMessage("The Portfolio has changed." +
                                           "Do you want to save the changes ?", "EltaDor",
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result.Equals(DialogResult.Yes))
                {
                    // The save runs before the view is closed below, so the portfolio is still
                    // available to CommonServiceUtility.
                    CommonServiceUtility.SavePortFolio(_optionWatchView, this);
                }
                else if (result.Equals(DialogResult.No))
                {
                    Dispose(true);

                }
                Dispose(true);
                _optionWatchView.CloseView();
            }
            else
            {
                DialogResult result = CommonUtility.ShowMessage("Do you want to Close Option Watch.",
                                          "EltaDor",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result.Equals(DialogResult.Yes))
                {
                    Dispose(true);
                    _optionWatchView.CloseView();
                }
            }
        }
        #endregion

        #region GetSelectedPacket
        /// <summary>
        /// Gets the packet in the current row
        /// </summary>
        /// <returns>Returns the packet present in the selected row</returns>
        public IPacket GetSelectedPacket()
        {
            // The as cast returns null when the selected item is not an IPacket, so callers must
            // handle a null result.
            return _optionWatchView.GetSelectedItem() as IPacket;
        }
        #endregion GetSelectedPacket

        private void grdOptionsWatch_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            bool result = false;
            try
            {
                // Grid column 0 is excluded and the view's columns start one to the left, so a
                // click in grid column 5 asks about view column 4.
                if (e.ColIndex - 1 >= 0)
                {
                    result = _optionWatchView.IsBuySellIndicator(e.ColIndex - 1);
                }
                if (result)
                {
                    // Only the exact cell texts "BUY" and "SELL" open an order form; any other
                    // text, and any exception here, is silently ignored.
                    string strkey = this.grdOptionsWatch.GetCellsInfo(GridRangeInfo.Cell(e.RowIndex, e.ColIndex))[0].CellValue.ToString();
                    if (strkey.Equals("BUY"))
                    {
                        OpenOrderForm("mnuPlaceBuyOrders");
                    }
                    else if (strkey.Equals("SELL"))
                    {
                        OpenOrderForm("mnuPlaceSellOrders");
                    }
                }
            }
            catch
            {
            }
        }

        #region GetDerivateChainScrips
        /// <summary>
        /// Adds all option contracts of the given scrip and expiry date from the source's scrip master
        /// </summary>
        /// <param name="sourceName">Name of the source</param>
        /// <param name="scripName">Short name of the underlying scrip</param>
        /// <param name="ExpiryDate">Expiry date of the contracts</param>
        public void GetDerivateChainScrips(string sourceName, string scripName, string ExpiryDate)
        {
            // Trimming and doubling single quotes keeps the name inside the SQL string literal;
            // O'NEIL becomes O''NEIL.
            scripName = scripName.Trim();
            scripName = scripName.Replace("'", "''");
            string strQuery = "";
            DataTable tempTable = null;
            // Each source reads its own scrip-master table, NSE and FONSE share one, and so do BSE
            // and FOBSE. The NCDEX and COMNSE queries also exclude the COMDTY and UNDCOM
            // instrument rows. ExpiryDate is parsed by Convert.ToDateTime in the current culture,
            // and a bad date throws FormatException to the caller.
            switch (sourceName)
            {
                case "NSE":
                case "FONSE":
                    {
                        strQuery = "select * from FONSESCRIPMASTER where shortname = '" + scripName + "' and ExpiryDate = '"
                                 + Common.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(ExpiryDate).ToString()) + "' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                        break;
                    }

                case "MCX":
                    {
                        strQuery = "select * from MCXSCRIPMASTER where shortname = '" + scripName + "' and ExpiryDate = '"
                                 + Common.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(ExpiryDate).ToString()) + "' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                        break;
                    }

                case "NCDEX":
                    {
                        strQuery = "select * from NCDEXSCRIPMASTER where shortname = '" + scripName + "' and ExpiryDate = '"
                                 + Common.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(ExpiryDate).ToString()) + "' AND InstrumentName <> 'COMDTY' "
                                 + " order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                        break;
                    }

                case "CDNSE":
                    {
                        strQuery = "select * from CDNSESCRIPMASTER where shortname = '" + scripName + "' and ExpiryDate = '"
                                 + Common.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(ExpiryDate).ToString()) + "' order by InstrumentName,"
                                 + "ExpiryDate,Strikeprice,OptionType";
                        break;
                    }

                case "CDBSE":
                    {
                        strQuery = "select * from CDBSESCRIPMASTER where shortname = '" + scripName + "' and ExpiryDate = '"
                                 + Common.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(ExpiryDate).ToString()) + "' order by InstrumentName,"
                                 + "ExpiryDate,Strikeprice,OptionType";
                        break;
                    }

                case "MCXSX":
                    {
                        strQuery = "select * from MCXSXSCRIPMASTER where shortname = '" + scripName + "' and ExpiryDate = '"
                                 + Common.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(ExpiryDate).ToString()) + "' "
                                 + " order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                        break;
                    }
                case "BSE":
                case "FOBSE":
                    {
                        strQuery = "select * from FOBSESCRIPMASTER where shortname = '" + scripName + "' and ExpiryDate = '"
                                 + Common.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(ExpiryDate).ToString()) + "' order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                        break;
                    }
                case "COMNSE":
                    {
                        strQuery = "select * from COMNSESCRIPMASTER where shortname = '" + scripName + "' and ExpiryDate = '"
                            + Common.SqlDateTypeConvertFromMMDDYYYY(Convert.ToDateTime(ExpiryDate).ToString()) + "' AND InstrumentName <> 'UNDCOM'"
                            + " order by InstrumentName, ExpiryDate, Strikeprice, OptionType";
                        break;
                    }
            }
            using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
            {
                // The DAL is disposed as soon as the table has been read; the rows are used after
                // the using block ends.
                tempTable = securityMasterDAL.GetTableFromDB(strQuery);
            }
            if (tempTable != null && tempTable.Rows.Count > 0)
            {
                // FONSE and FOBSE are renamed to NSE and BSE so the added contracts carry the
                // exchange name rather than the segment name.
                if (sourceName.Equals("FONSE"))
                {
                    sourceName = "NSE";
                }
                else if (sourceName.Equals("FOBSE"))
                {
                    sourceName = "BSE";
                }
                _optionWatchView.GetQuotePacketData();
                foreach (DataRow drScrips in tempTable.Rows)
                {
                    // Only rows whose InstrumentName starts with "OPT" are added. ContractName
                    // becomes the scrip code and Token the Umc. Unlike AddScrip, this path skips
                    // the instrument-type lookup and does not set _isPortfolioChanged.
                    if (drScrips["InstrumentName"].ToString().StartsWith("OPT"))
                    {
                        _optionWatchView.AddScrip(sourceName, drScrips["ContractName"].ToString(),
                                     drScrips["Token"].ToString(), drScrips["ShortName"].ToString(), drScrips["CompanyName"].ToString());
                    }
                }
            }
        }
        #endregion
    }
}
