/*
 * Shows a read-only grid of securities through a VirtualGridDataView that the constructor builds
 * over grdSecurityList and the context menu; every refresh, print and data change goes through
 * that view. Load creates the filter dialog and wires the profile menu item, and Shown then opens
 * the dialog modally. ShowScript puts the rows it receives into the grid and keeps them in
 * _lookUpObjects, which CreateProfile_Click groups by exchange into token lists to fill a new
 * MarketWatchForm. Workspace restore is two-step: LoadWorkspaceDetails stores the saved values in
 * fields, and LoadWork, called after it, applies them.
 */
namespace EltaDor.UI.Forms.View
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Trading;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Market;
    using EltaDor.UI.Utility;
    using EltaDor.Utility.Logging;
    using EltaDor.CustomControls;

    /// <summary>
    /// Holds the list of securities.
    /// </summary>
    public partial class SecurityListForm : BaseForm, EltaDor.Framework.Interfaces.ICustomize, IWorkspace, IPrintable
    {
        #region Private Fields
        // to store the status panel text restored from the workspace
        string statusPeriod = "";

        /// <summary>
        /// Created in Load with this form as its argument, so CreateFilterForm cannot be used
        /// before Load has run.
        /// </summary>
        SecuritiesFilter _securityFilter;
        
        /// <summary>
        /// Holds message box string
        /// </summary>
        string strMessageString = "Forms.View.SecurityListForm.";

        // To track whether the form is loaded from Workspace.
        public bool _isLoadingFromWorkspace = false;
        
        /// <summary>
        /// Holds the grid's data; grdSecurityList uses this object as its DataSource.
        /// </summary>
        EltaDor.Framework.Views.VirtualGridDataView _securityListView;

        /// <summary>
        /// Set only when ShowScript receives a non-null array; read by CreateProfile_Click and
        /// saved as "LookUpObject" in the workspace table.
        /// </summary>
        ExternalFields[] _lookUpObjects;

        // Values restored from the workspace, applied in LoadWork.
        ExternalFields[] lookUpObject;
        /// <summary>
        /// top, width, height and left are filled by LoadWorkspaceDetails and applied by LoadWork;
        /// each stays 0 if it was never read.
        /// </summary>
        int top;
        int width;
        int height;
        int left;
        #endregion Private Fields

        /// <summary>
        /// Initializes a new instance of the SecurityList class.
        /// </summary>
        public SecurityListForm()
        {
            // Must run first: InitialiseView wraps grdSecurityList and ctxtMenuSecurityList, which
            // only exist after this call.
            InitializeComponent();

            this.InitialiseView();
        }

        #region Methods

        #region Event Handlers
        private void SecurityListForm_Load(object sender, EventArgs e)
        {
            _securityFilter=new SecuritiesFilter(this);
            ((ToolStripMenuItem)ctxtMenuSecurityList.Items["mnu12"]).Click += new System.EventHandler(CreateProfile_Click); 
            // LoadWorkspaceDetails sets the flag before calling Show, so a form restored from a
            // workspace skips formCustomize and takes its colours from the workspace table
            // instead.
            if (_isLoadingFromWorkspace == false)
            {
                formCustomize(_securityListView.Name, false);
            }

            _securityListView.RefreshGrid();
            // Bring the StatusBar and TitleBar check marks in line with the form's current state.
            if (statusBarAdv1.Visible == true)
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["StatusBar"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["StatusBar"]).Checked = false;
            }
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["TitleBar"]).Checked = true;
            }

            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
        }

        private void ctxtMenuSecurityList_Opening(object sender, CancelEventArgs e)
        {
            // The check marks are refreshed every time the menu opens, because the STATUSBAR user
            // menu action and workspace loading change visibility without touching them.
            if (_securityListView.ShowGrid == true)
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["Grid"]).Checked = true;
            }
            else 
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["Grid"]).Checked = false;
            }
            if (statusBarAdv1.Visible == true)
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["StatusBar"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["StatusBar"]).Checked = false;
            }
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["TitleBar"]).Checked = true;

            }
            
        }    
        private void SecurityListForm_Click(object sender, EventArgs e)
        {
            CreateFilterForm();           
        }

        /// <summary>
        /// Does nothing when the grid is empty. Otherwise it opens a new MarketWatchForm titled
        /// with the filter text, sorts the current rows' tokens by exchange, looks those tokens up
        /// again and adds the results to the watch view.
        /// </summary>
        private void CreateProfile_Click(object sender, EventArgs e)
        {
            try
            {
                if (_securityListView.RowCount != 0)
                { 
                MarketWatchForm userWatchForm = new MarketWatchForm();
                userWatchForm._CreateProfileCall = true;
                userWatchForm.ShowMe(this.MdiParent);
                userWatchForm.Text = statusBarAdvPanelSecurity.Text;

                // no need to select the last row, once the data is populated.
                userWatchForm.ViewInstance.IsSelectLastRow = false;

                Dictionary<string, string> dictPortfolioTokens = new Dictionary<string, string>();
                string strNSEMarketEquity = string.Empty;
                string strNSEMarketFO = string.Empty;
                string strBSEMarket = string.Empty;
                string strNCDEXMarket = string.Empty;

                int _i = 0;
                // Example: rows (NSE, E, 22), (NSE, F, 35001) and (BSE, -, 500325) give "22,",
                // "35001," and "500325,". Rows from any other exchange are skipped.
                for (int i = 0; i < _lookUpObjects.Length; i++)
                {
                    if (_lookUpObjects[i].GetFieldValue("EXCHANGE").ToString().Equals("NSE"))
                    {
                        if (_lookUpObjects[i].GetFieldValue("INSTRUMENTGROUP").ToString().Equals("E"))
                        {
                            strNSEMarketEquity += _lookUpObjects[i].GetFieldValue("TOKEN") + ",";
                        }
                        else
                        {
                            strNSEMarketFO += _lookUpObjects[i].GetFieldValue("TOKEN") + ",";
                        }
                    }
                    else if (_lookUpObjects[i].GetFieldValue("EXCHANGE").ToString().Equals("BSE"))
                    {
                        strBSEMarket += _lookUpObjects[i].GetFieldValue("TOKEN") + ",";
                    }
                    else if (_lookUpObjects[i].GetFieldValue("EXCHANGE").ToString().Equals("NCDEX"))
                    {
                        strNCDEXMarket += _lookUpObjects[i].GetFieldValue("TOKEN") + ",";
                    }
                }

                // Remove the trailing comma, so "22,35," becomes "22,35"; an empty list stays
                // empty.
                if (strNSEMarketEquity.Trim().Length > 0)
                {
                    strNSEMarketEquity = strNSEMarketEquity.Substring(0, strNSEMarketEquity.Length - 1);
                }

                if (strBSEMarket.Trim().Length > 0)
                {
                    strBSEMarket = strBSEMarket.Substring(0, strBSEMarket.Length - 1);
                }

                if (strNCDEXMarket.Trim().Length > 0)
                {
                    strNCDEXMarket = strNCDEXMarket.Substring(0, strNCDEXMarket.Length - 1);
                }

                if (strNSEMarketFO.Trim().Length > 0)
                {
                    strNSEMarketFO = strNSEMarketFO.Substring(0, strNSEMarketFO.Length - 1);
                }

                // Create a dictionary of request, if we need to create profile from multimarkets again.
                dictPortfolioTokens.Add("NSEScripMaster", strNSEMarketEquity);
                // All four keys are added even when a list is empty.
                dictPortfolioTokens.Add("FONSEScripMaster", strNSEMarketFO);
                dictPortfolioTokens.Add("BSEScripMaster", strBSEMarket);
                dictPortfolioTokens.Add("NCDEXScripMaster", strNCDEXMarket);

                // overloaded method contains dictPortfolioTokens, if we need to create profile from multimarkets
                ExternalFields[] objLookUpObjects = LookUpService.PortfolioGetLookUpValue(dictPortfolioTokens); //fill the apt. values to the object

                // Sized to the lookup result; _i fills the slots in enumeration order, and each
                // row is exchange, scrip code, token, short name and company name.
                string[][] strExchScrips = new string[objLookUpObjects.Length][];
                foreach (ExternalFields lookUpObj in objLookUpObjects)
                {
                    string[] strRow = new string[5];
                    strRow[0] = lookUpObj.GetFieldValue("EXCHANGE").ToString();
                    strRow[1] = lookUpObj.GetFieldValue("DFCSCRIPCODE").ToString();
                    strRow[2] = lookUpObj.GetFieldValue("TOKEN").ToString();
                    strRow[3] = lookUpObj.GetFieldValue("SHORTNAME").ToString();
                    strRow[4] = lookUpObj.GetFieldValue("COMPANYNAME").ToString();

                    strExchScrips[_i] = strRow;
                    _i++;
                }

                userWatchForm.ViewInstance.AddScrips(strExchScrips);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged under the message key suffix "1" and not rethrown.
                ErrorLogger.HandleError("CreateProfile_Click", ex, strMessageString + "1");
            }
        }

        private void SecurityListStatusBar_Click(object sender, EventArgs e)
        {
            // Toggles the status bar and keeps its menu check mark in step.
            if (statusBarAdv1.Visible == true)
            {
                statusBarAdv1.Visible = false;
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["StatusBar"]).Checked = false;
            }
            else
            {
                statusBarAdv1.Visible = true;
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["StatusBar"]).Checked = true;
            }
        }

        /// <summary>
        /// Shown fires after the form first appears, so the grid is refreshed and then the modal
        /// filter dialog opens on top of it.
        /// </summary>
        private void SecurityListForm_Shown(object sender, EventArgs e)
        {
            _securityListView.RefreshGrid();
            CreateFilterForm();
        }

        /// <summary>
        /// Also wired to the form's KeyDown, and KeyPreview is set, so Escape closes the form from
        /// any focused control.
        /// </summary>
        private void grdSecurityList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
              this.Close();
            }
        }

        private void SecurityListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets the border style to Sizable and then releases the view through CloseView.
            this.FormBorderStyle = FormBorderStyle.Sizable;
           _securityListView.CloseView();
        }
        #endregion

        public void Customize(Framework.Trading.CustomizeDO customizeDO)
        {
            // Re-applies the customisation for this view's name and redraws the grid.
            formCustomize(_securityListView.Name, false);
            _securityListView.RefreshGrid();
        }

        public void GetColors()
        {
        }

        public void GetFonts()
        {
        }

        /// <summary>
        /// Prints the security list grid
        /// </summary>
        public void Print()
        {
            // Passes the view's data, headings, counts and names to PrintReport; PrintPreview
            // passes the same arguments.
            PrintReport.Print(_securityListView.GetData(false), _securityListView.ColumnHeadings, _securityListView.ColCount, 
                _securityListView.RowCount, _securityListView.Name, _securityListView.ProfileName, _securityListView.PortFolioName);
        }

        /// <summary>
        /// Call print preview method to get preview.
        /// </summary>
        public void PrintPreview()
        {
            PrintReport.PrintPreview(_securityListView.GetData(false), _securityListView.ColumnHeadings, 
                _securityListView.ColCount, _securityListView.RowCount, _securityListView.Name, _securityListView.ProfileName, _securityListView.PortFolioName);
        }

        #region IWorkspace methods
        public Hashtable SaveWorkspaceDetails()
        {
            // Keys written here are the ones LoadWorkspaceDetails reads; "TitleBar" holds a
            // FormBorderStyle value and "LookUpObject" holds the row array itself.
            Hashtable hashTable = new Hashtable();

            hashTable.Add("GridBackColor", _securityListView.BackGroundColor);
            hashTable.Add("GridForeColor", _securityListView.ForeGroundColor);

            hashTable.Add("SizeWidth", this.Size.Width);
            hashTable.Add("SizeHeight", this.Size.Height);
            hashTable.Add("Top", this.Top);
            hashTable.Add("Left", this.Left);
            hashTable.Add("TitleBar", this.FormBorderStyle);
            hashTable.Add("StatusBar", statusBarAdv1.Visible);
            hashTable.Add("ViewName", _securityListView.Name);
            hashTable.Add("LookUpObject", _lookUpObjects);
            hashTable.Add("StatusPeriod", statusBarAdvPanelSecurity.Text);

            return hashTable;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Must be set before Show, which raises Load, so that Load skips formCustomize.
            _isLoadingFromWorkspace = true;

            this.MdiParent = mainFormInstance;
            this.Show();

            if (wspTable.ContainsKey("GridBackColor"))
            {
                _securityListView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _securityListView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            // Width is read only when both size keys exist, but height is read regardless;
            // Convert.ToInt32 turns the null a Hashtable returns for a missing key into 0.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                 width = Convert.ToInt32(wspTable["SizeWidth"]);
            }
            
            height = Convert.ToInt32(wspTable["SizeHeight"]);
            
            if (wspTable.ContainsKey("Top"))
            {
                top = Convert.ToInt32(wspTable["Top"]);
            }

            if (wspTable.ContainsKey("Left"))
            {
                left = Convert.ToInt32(wspTable["Left"]);
            }

            if (wspTable.ContainsKey("StatusBar"))
            {
                // Direct casts: these entries must hold a bool and a FormBorderStyle, as
                // SaveWorkspaceDetails writes them.
                statusBarAdv1.Visible = (bool)wspTable["StatusBar"];
            }

            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }

            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["TitleBar"]).Checked = true;

            }

            if (statusBarAdv1.Visible == true)
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["StatusBar"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuSecurityList.Items["StatusBar"]).Checked = false;
            }

            if (wspTable.ContainsKey("LookUpObject"))
            {
                // The "as" cast yields null for a value of any other type, and LoadWork then
                // clears the grid.
                lookUpObject = wspTable["LookUpObject"] as ExternalFields[];
            }
            if (wspTable.ContainsKey("StatusPeriod"))
            {
                statusPeriod = (string)wspTable["StatusPeriod"];
            }
        }

        public void LoadWork()
        {
            // Call after LoadWorkspaceDetails: a null array clears the grid, then the flag is
            // reset, the filter text is restored and the saved bounds are applied.
            ShowScript(lookUpObject);
            _isLoadingFromWorkspace = false;
            statusBarAdvPanelSecurity.Text = statusPeriod;

            //Setting the security List window position.
            Size = new Size(width,height);
            this.Top = top;
            this.Left = left;
        }
        #endregion
        public void CreateFilterForm()
        {
            // Blocks until the dialog closes. If it closed with OK and the grid is still empty,
            // the dialog is hidden and the "no securities" message is shown.
            _securityFilter.ShowDialog(this.ParentForm);
            this.Focus();
            if (_securityFilter.DialogResult == DialogResult.OK && _securityListView.RowCount == 0)
            {
                _securityFilter.Hide();
                DisplayMessage();
            }
        }
        #endregion //Methods

        #region Internal Methods

        internal void InitialiseView()
        {
            // Binds the view to the grid and context menu, then sets colours, grid lines and
            // headers; the column header is shown and the row header is not.
            _securityListView = new EltaDor.Framework.Views.VirtualGridDataView(grdSecurityList, ctxtMenuSecurityList, "DO", "Security List");
            this.ctxtMenuSecurityList.Opening += new CancelEventHandler(ctxtMenuSecurityList_Opening);
            _securityListView.ForeGroundColor = Color.Black;
            _securityListView.ShowGrid = PreferencesController.ShowGrid;
            _securityListView.CanShowRowHeader = false;
            _securityListView.CanShowColumnHeader = true;
            grdSecurityList.DataSource = _securityListView;
            // Applies the stored layout for this view's name once the grid is bound.
            this.applyLayout(_securityListView.Name);
            this._securityListView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(OnUserMenuClick_MenuItems);
        }

        private void OnUserMenuClick_MenuItems(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Chooses the action by the clicked item's upper-cased Name; the click is ignored when
            // the event carries no view.
            string menuItemText = ((EltaDor.CustomControls.EltaDorMenuItem)sender).Name.ToUpper();

            if (menuItemText != null && e.View != null)
            {
                switch (menuItemText)
                {
                    case "FILTER":
                        CreateFilterForm();
                        break;
                    case "STATUSBAR":
                        // Toggles only the visibility; the check mark is corrected the next time
                        // the menu opens.
                        statusBarAdv1.Visible =!(statusBarAdv1.Visible);
                       break;
                }
            }
        }

        /// <summary>
        /// This function shows the scrips in grid.
        /// </summary>
        /// <param name="dataSource">ExternalFields Object. </param>
        internal void ShowScript(ExternalFields[] dataSource)
        {
            // A null array clears the grid but leaves _lookUpObjects as it was.
            if (dataSource != null)
            {
                _lookUpObjects = dataSource;

                _securityListView.AddCompleted(dataSource);

                // Set the grid rows.
                statusBarAdvPanelRows.Text = _securityListView.RowCount.ToString();
            }
            else
            {
                _securityListView.ClearData();
            }
       }

        /// <summary>
        /// Displays message box if no data found or token not found
        /// </summary>
        internal void DisplayMessage()
        {
            // Warns the user, then empties the grid and the row-count panel and redraws.
            CommonUtility.ShowMessage("No Securities Found As Per Specification.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            _securityListView.ClearData();
            statusBarAdvPanelRows.Text = ""; 
            _securityListView.RefreshGrid();
        }
        #endregion //Internal Methods
      }   
}
