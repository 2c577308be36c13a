/*
 * A contract list window that shows filtered contract rows in a virtual grid and can turn those
 * rows into a market watch profile. The constructor builds the grid view over the designer's grid
 * and context menu. Load applies customization and syncs menu check marks. Shown opens the modal
 * filter dialog. Result rows reach the form through ShowScript, which keeps the array for later
 * profile creation and updates the grid and row count. Context menu commands reopen the filter,
 * toggle the status bar or create a profile. Grid colours, size and position are saved to and
 * restored from a workspace Hashtable.
 */
namespace EltaDor.UI.Forms.View
{
    using EltaDor.CustomControls;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Trading;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Market;
    using EltaDor.UI.Utility;
    using EltaDor.Utility.Logging;
    using Syncfusion.Windows.Forms.Tools;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Syncfusion.Drawing;
    using System.Drawing;

    /// <summary>
    /// Defines Contract List
    /// </summary>
    public partial class ContractList : BaseForm, IWorkspace, ICustomize
    {
        #region Public Member

        /// <summary>
        /// instance of Contract list view
        /// </summary>
        internal VirtualGridDataView _contractListView;

        #endregion

        #region private member variable
        /// <summary>
        /// Filter dialog created on first use by CreateFilterForm and reused afterwards, so its
        /// settings carry over between openings; ContractListCreateProfile also reads its Futures
        /// and Options check boxes.
        /// </summary>
        private EltaDor.UI.Forms.View.ContractListFilter _contractListFilter;
        private string _source;
        private string _symbol;
        private string _instrumentName;
        private string _expiryStartDate;
        private string _expiryEndDate;
        private string _contractStartDate;
        private string _contractEndDate;
        private bool _filterExpiryStartDate = false;
        private bool _filterExpiryEndDate = false;
        private bool _filterContractStartDate = false;
        private bool _filterContractEndDate = false;
        private bool _filterFuture = false;
        private bool _filterOption = false;
        private bool _filterCommon = false;
        private bool _filterInstrumentName = false;
        private bool _filterSymbol = false;
        private bool _filterInstrumentType = false;
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Prefix for the error codes passed to ErrorLogger; each handler appends its own digit,
        /// e.g. Load logs under "Forms.View.ContractList.1".
        /// </summary>
        private const string strMessageString = "Forms.View.ContractList.";
        /// <summary>
        /// Last result array passed to ShowScript; stays null until then, and
        /// ContractListCreateProfile builds the profile from it rather than from the grid.
        /// </summary>
        ExternalFields[] ReturnedElementObjects;
        #endregion

        /// <summary>
        /// When true, CreateFilterForm builds a fresh filter dialog instead of reusing the old one;
        /// it is cleared again after the dialog closes with OK or Cancel.
        /// </summary>
        private bool bIsCancel = false;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ContractList()
        {
            // InitialiseView must run after InitializeComponent because it uses grdContractList
            // and ctxtMenuContractList, which exist only once the designer code has created them.
            InitializeComponent();
            InitialiseView();

        }
        #endregion

        #region Event Handers
        /// <summary>
        /// ContractList_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContractList_Load(object sender, EventArgs e)
        {
            try
            {
                // Customization is skipped for workspace loads; LoadWorkspaceDetails shows the
                // form and then applies its saved grid colours itself.
                if (!IsLoadingFromWorkspace)
                {
                    this.formCustomize(_contractListView.Name, false);
                }
                _contractListView.RefreshGrid();
                // Check marks are set from the real status bar and border state. An item looked up
                // by name that is missing or not a ToolStripMenuItem gives null here, and the
                // resulting exception is logged by the catch.
                if (statusBarAdv1.Visible == true) 
                { (ctxtMenuContractList.Items["StatusBar"] as ToolStripMenuItem).Checked = true; }
                else { (ctxtMenuContractList.Items["StatusBar"] as ToolStripMenuItem).Checked = false; }
                if (this.FormBorderStyle != FormBorderStyle.None) { (ctxtMenuContractList.Items["TitleBar"] as ToolStripMenuItem).Checked = true; }
                else { (ctxtMenuContractList.Items["TitleBar"] as ToolStripMenuItem).Checked = false; }
                ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ContractList_Load", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// Runs once the form is first displayed; ShowDialog inside CreateFilterForm blocks until
        /// the filter dialog closes, and the grid is refreshed afterwards so rows loaded meanwhile
        /// are drawn.
        /// </summary>
        private void ContractList_Shown(object sender, EventArgs e)
        {
            this.CreateFilterForm();
            _contractListView.RefreshGrid();
        }

        private void ContractList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in the designer, so Escape reaches this handler even while the
                // grid has focus; initial values are restored before closing.
                if (e.KeyCode == Keys.Escape)
                {
                    this.restoreInitialValues();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ContractList_KeyDown", ex, strMessageString + "2");
            }

        }
        #endregion

        #region #IWorkspace Members
        /// <summary>
        /// Saves the workspace details
        /// </summary>
        /// <returns>Hash table</returns>
        public Hashtable SaveWorkspaceDetails()
        {

            // Keys must match the ones LoadWorkspaceDetails reads. Colours are stored as Color
            // objects and size and position as ints.
            Hashtable wspTable = new Hashtable();
            wspTable.Add("GridBackColor", this._contractListView.BackGroundColor);
            wspTable.Add("GridForeColor", this._contractListView.ForeGroundColor);
            wspTable.Add("SizeWidth", this.Size.Width);
            wspTable.Add("SizeHeight", this.Size.Height);
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);
            return wspTable;
        }

        /// <summary>
        /// Loads the workspace details
        /// </summary>
        /// <param name="wspTable">Work space details</param>
        /// <param name="mainFormInstance">Main form instance</param>
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, Form mainFormInstance)
        {
            // The form is parented and shown before the saved values are applied, so anything Load
            // set is overwritten by the values below.
            this.MdiParent = mainFormInstance;
            this.Show();
            // Each key is optional and a missing one keeps the current value. Size is applied only
            // when both width and height are present. A stored colour that is not a Color makes
            // the cast throw, and nothing here catches it.
            if (wspTable.ContainsKey("GridBackColor")) { this._contractListView.BackGroundColor = (Color)wspTable["GridBackColor"]; }
            if (wspTable.ContainsKey("GridForeColor")) { this._contractListView.ForeGroundColor = (Color)wspTable["GridForeColor"]; }
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight")) { this.Size = new System.Drawing.Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"])); }
            if (wspTable.ContainsKey("Top")) { this.Top = Convert.ToInt32(wspTable["Top"]); }
            if (wspTable.ContainsKey("Left")) { this.Left = Convert.ToInt32(wspTable["Left"]); }
        }
        #endregion

        #region ICustomize
        /// <summary>
        /// Customise method to customize the screeen based on the user settings.
        /// </summary>
        /// <param name="customizeDO">Customize data object</param>
        public void Customize(CustomizeDO customizeDO)
        {
            // Reapplies settings keyed by the view's name and refreshes so the change shows at
            // once; the customizeDO argument is not read.
            this.formCustomize(_contractListView.Name, false);
            this._contractListView.RefreshGrid();
        }

        /// <summary>
        /// Gets the Colors
        /// </summary>
        public void GetColors()
        {

        }

        /// <summary>
        /// Gets the Fonts
        /// </summary>
        public void GetFonts()
        {
        }
        #endregion

        #region Public Functions
        #region Public Properties

        /// <summary>
        /// Gets ViewInstance
        /// </summary>
        public VirtualGridDataView ViewInstance
        {
            get { return _contractListView; }
        }

        /// <summary>
        /// Gets or sets IsLoadingFromWorkspace
        /// </summary>
        public bool IsLoadingFromWorkspace
        {
            get { return _isLoadingFromWorkspace; }
            set { _isLoadingFromWorkspace = value; }
        }
        #endregion
        /// <summary>
        /// To Create Filter Form
        /// </summary>
        public void CreateFilterForm()
        {
            try
            {
                // A new dialog is built on the first call or when bIsCancel is set; otherwise the
                // earlier instance is shown again with its previous filter values.
                if (_contractListFilter == null || bIsCancel)
                {
                    _contractListFilter = new ContractListFilter(this);
                }
                // Modal call: execution continues only after the dialog closes, so DialogResult
                // below holds the button the user ended it with.
                _contractListFilter.ShowDialog(this);
                if (_contractListFilter.DialogResult == DialogResult.OK)
                {
                    // OK that produced an empty grid shows the "No records" message, which also
                    // writes the row count (here 0) to the status bar.
                    if (_contractListView.RowCount == 0)
                    {
                        _contractListFilter.Hide();
                        this.DisplayMessage();
                    }
                    bIsCancel = false;
                }
                else if (_contractListFilter.DialogResult == DialogResult.Cancel)
                {
                    bIsCancel = false;

                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("CreateFilterForm", ex, strMessageString + "8");
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// To Initialise grid view
        /// </summary>
        internal void InitialiseView()
        {
            // The view wraps the grid and its context menu. Its Name later serves as the key for
            // applyLayout and formCustomize.
            _contractListView = new VirtualGridDataView(grdContractList, ctxtMenuContractList, "DO", "Contract List");
            this.ctxtMenuContractList.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuContractList_Opening);
            _contractListView.BackGroundColor = Color.White;
            _contractListView.ForeGroundColor = Color.Black;
            _contractListView.ShowGrid = PreferencesController.ShowGrid;
            _contractListView.CanShowRowHeader = false;
            _contractListView.CanShowColumnHeader = true;
            // The grid is bound only after the view's colours and header options are set.
            grdContractList.DataSource = _contractListView;
            // The designer adds no items to this menu, so index 4 refers to the fifth item added
            // when the view was constructed; clicking it opens the filter dialog.
            this.ctxtMenuContractList.Items[4].Click += new EventHandler(this.ContractList_Click);
            this.applyLayout(_contractListView.Name);
            // Menu items the view treats as user items are routed to OnUserMenuClick_MenuItems
            // instead of being handled inside the view.
            _contractListView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(OnUserMenuClick_MenuItems);
        }


        #endregion

        /// <summary>
        /// On EltaDor user Menu Click Event Handler 
        /// </summary>
        /// <param name="sender">Sender object reference</param>
        /// <param name="e">EltaDorMenuItemClickEventArgs</param>
        private void OnUserMenuClick_MenuItems(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // The name is upper-cased so matching ignores case. FILTER reopens the dialog,
            // STATUSBAR flips visibility (the check mark catches up on the next Opening),
            // MNUCREATEPROFILE builds a profile. Other names, or a null e.View, do nothing.
            string sMenu = ((EltaDorMenuItem)sender).Name.ToUpper();
            if (sMenu != null && e.View != null)
            {
                switch (sMenu)
                {
                    case "FILTER": this.CreateFilterForm(); break;
                    case "STATUSBAR": statusBarAdv1.Visible = !statusBarAdv1.Visible; break;
                    case "MNUCREATEPROFILE": this.ContractListCreateProfile(); break;
                }
            }
        }

        private void ContractListCreateProfile()
        {
            try
            {
                // Nothing happens on an empty grid. Otherwise a new MarketWatchForm is opened in
                // the same MDI parent and flagged as a profile call.
                if (_contractListView.RowCount != 0)
                {
                    MarketWatchForm mkt = new MarketWatchForm();
                    mkt._CreateProfileCall = true; mkt.ShowMe(this.MdiParent); mkt.Text = "Contract List "; mkt.ViewInstance.IsSelectLastRow = false;
                    ExternalFields[] dataSource = ReturnedElementObjects;
                    // Title uses the first row's EXCHANGE. With both Futures and Options checked
                    // it reads "( NSE : FUTURES , OPTIONS )"; otherwise it uses the first row's
                    // LONGINSTRUMENTTYPE.
                    if (ReturnedElementObjects != null)
                    {
                        if (_contractListFilter.chkFutures.Checked && _contractListFilter.chkOptions.Checked)
                        { mkt.Text = "Contract List  ( " + ReturnedElementObjects[0].GetFieldValue("EXCHANGE").ToString() + " : FUTURES , OPTIONS ) "; }
                        else
                        { mkt.Text = "Contract List  ( " + ReturnedElementObjects[0].GetFieldValue("EXCHANGE").ToString() + " : " + ReturnedElementObjects[0].GetFieldValue("LONGINSTRUMENTTYPE").ToString() + " ) "; }
                    }
                    Dictionary<string, string> QueryTable = new Dictionary<string, string>();
                    string NSE = string.Empty; string BSE = string.Empty;
                    string NSEF = string.Empty; string BSEF = string.Empty;
                    string NCDEX = string.Empty; string NSEL = string.Empty;
                    string MCX = string.Empty; int Count = 0;
                    string ScriptColumn = string.Empty;
                    // Groups TOKEN values into comma-terminated lists per exchange, with NSE and
                    // BSE split by INSTRUMENTGROUP "E" versus anything else. Rows NSE/E/101,
                    // NSE/F/202 and MCX/303 give NSE "101,", NSEF "202," and MCX "303,". A null
                    // ReturnedElementObjects makes Length throw, and the catch logs it.
                    for (int i = 0; i < dataSource.Length; i++)
                    {
                        if (dataSource[i].GetFieldValue("EXCHANGE").ToString().Equals("NSE"))
                        {
                            if (dataSource[i].GetFieldValue("INSTRUMENTGROUP").ToString().Equals("E"))
                            { NSE += dataSource[i].GetFieldValue("TOKEN") + ","; }
                            else
                            { NSEF += dataSource[i].GetFieldValue("TOKEN") + ","; }
                        }
                        if (dataSource[i].GetFieldValue("EXCHANGE").ToString().Equals("BSE"))
                        {
                            if (dataSource[i].GetFieldValue("INSTRUMENTGROUP").ToString().Equals("E"))
                            { BSE += dataSource[i].GetFieldValue("TOKEN") + ","; }
                            else
                            { BSEF += dataSource[i].GetFieldValue("TOKEN") + ","; }
                        }
                        else if (dataSource[i].GetFieldValue("EXCHANGE").ToString().Equals("NCDEX"))
                        { NCDEX += dataSource[i].GetFieldValue("TOKEN") + ","; }
                        else if (dataSource[i].GetFieldValue("EXCHANGE").ToString().Equals("MCX"))
                        { MCX += dataSource[i].GetFieldValue("TOKEN") + ","; }
                        // Every token is collected here regardless of exchange.
                        ScriptColumn += dataSource[i].GetFieldValue("TOKEN") + ",";
                    }
                    if (ScriptColumn.Length > 0)
                    { ScriptColumn = ScriptColumn.Substring(0, ScriptColumn.Length - 1); }
                    // Drops the trailing comma from each non-empty list, e.g. "101,202," becomes
                    // "101,202"; empty lists stay empty.
                    if (NSE.Trim().Length > 0) { NSE = NSE.Substring(0, NSE.Length - 1); }
                    if (BSE.Trim().Length > 0) { BSE = BSE.Substring(0, BSE.Length - 1); }
                    if (NCDEX.Trim().Length > 0) { NCDEX = NCDEX.Substring(0, NCDEX.Length - 1); }
                    if (NSEF.Trim().Length > 0) { NSEF = NSEF.Substring(0, NSEF.Length - 1); }
                    if (BSEF.Trim().Length > 0) { BSEF = BSEF.Substring(0, BSEF.Length - 1); }
                    if (MCX.Trim().Length > 0) { MCX = MCX.Substring(0, MCX.Length - 1); }
                    // All seven keys are added even when their list is empty; NSEL is never filled
                    // in this method, so its value is always empty.
                    QueryTable.Add("NSEScripMaster", NSE);
                    QueryTable.Add("FONSEScripMaster", NSEF);
                    QueryTable.Add("BSEScripMaster", BSE);
                    QueryTable.Add("NCDEXScripMaster", NCDEX);
                    QueryTable.Add("MCXScripMaster", MCX);
                    QueryTable.Add("FOBSEScripMaster", BSEF);
                    QueryTable.Add("NSELScripMaster", NSEL);
                    // The lookup returns detailed scrip rows. RawData is sized to that result, and
                    // Count fills it in order.
                    ExternalFields[] InputLookUpValues = EltaDor.Framework.Services.LookUpService.PortfolioGetLookUpValue(QueryTable);
                    string[][] RawData = new string[InputLookUpValues.Length][];
                    foreach (ExternalFields SingleScrip in InputLookUpValues)
                    {
                        // Each row becomes five strings in a fixed order: exchange, DFCSCRIPCODE,
                        // token, short name, company name. This is the layout passed to AddScrips.
                        string[] SplitArray = new string[5];
                        SplitArray[0] = SingleScrip.GetFieldValue("EXCHANGE").ToString();
                        SplitArray[1] = SingleScrip.GetFieldValue("DFCSCRIPCODE").ToString();
                        SplitArray[2] = SingleScrip.GetFieldValue("TOKEN").ToString();
                        SplitArray[3] = SingleScrip.GetFieldValue("SHORTNAME").ToString();
                        SplitArray[4] = SingleScrip.GetFieldValue("COMPANYNAME").ToString();
                        RawData[Count] = SplitArray;
                        Count++;
                    }
                    mkt.ViewInstance.AddScrips(RawData);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ContractListCreateProfile_Click", ex, strMessageString + "3");
            }
        }

        private void ctxtMenuContractList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Runs every time the menu opens, so check marks follow state changed elsewhere,
                // such as the STATUSBAR toggle, which does not update its own mark.
                ctxtMenuContractList.Items["SizeToFit"].Enabled = true;
                if (_contractListView.ShowGrid)
                {
                    (ctxtMenuContractList.Items["mnuGrid"] as ToolStripMenuItem).Checked = true;
                }
                else
                {
                    (ctxtMenuContractList.Items["mnuGrid"] as ToolStripMenuItem).Checked = false;
                }
                if (statusBarAdv1.Visible == true)
                { (ctxtMenuContractList.Items["StatusBar"] as ToolStripMenuItem).Checked = true; }
                else { (ctxtMenuContractList.Items["StatusBar"] as ToolStripMenuItem).Checked = false; }
                if (this.FormBorderStyle != FormBorderStyle.None) { (ctxtMenuContractList.Items["TitleBar"] as ToolStripMenuItem).Checked = true; }
                else { (ctxtMenuContractList.Items["TitleBar"] as ToolStripMenuItem).Checked = false; }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ctxtMenuContractList_Opening", ex, strMessageString + "4");
            }
        }

        /// <summary>
        /// Handles the Click event of the ContractList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ContractList_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to the fifth context menu item in InitialiseView; CreateFilterForm also
                // catches and logs its own errors.
                this.CreateFilterForm();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ContractList_Click", ex, strMessageString + "5");
            }
        }

        /// <summary>
        /// Handles the Click event of the ContractListStatusBar control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ContractListStatusBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Visibility and the StatusBar check mark are flipped together here, so they stay
                // in step without waiting for the next Opening.
                if (statusBarAdv1.Visible == true)
                {
                    statusBarAdv1.Visible = false;

                    (ctxtMenuContractList.Items["StatusBar"] as ToolStripMenuItem).Checked = false;

                }
                else
                {
                    statusBarAdv1.Visible = true;

                    (ctxtMenuContractList.Items["StatusBar"] as ToolStripMenuItem).Checked = true;

                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ContractListStatusBar_Click", ex, strMessageString + "6");
            }

        }
        /// <summary>
        /// Show Scrip Data
        /// </summary>
        /// <param name="dataSource">Data to be shown</param>
        internal void ShowScript(ExternalFields[] dataSource)
        {
            // The array is kept for profile creation, then loaded into the view. The rows panel
            // shows the resulting count, e.g. 12 rows display "12".
            ReturnedElementObjects = dataSource;
            _contractListView.AddCompleted(dataSource);
            _contractListView.RefreshGrid();
            this.statusBarAdvPanelRows.Text = _contractListView.RowCount.ToString();
        }

        internal void DisplayMessage()
        {
            // Also called after an OK that left the grid empty, in which case the rows panel is
            // set to "0".
            CommonUtility.ShowMessage("No records as per specification", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.statusBarAdvPanelRows.Text = _contractListView.RowCount.ToString();
        }

        #region close form
        private void ContractList_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // After closing, the border is set back to Sizable, whatever title-bar state the
                // form had while it was open.
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ContractList_FormClosed", ex, strMessageString + "7");
            }
        }
        #endregion
    }
}
