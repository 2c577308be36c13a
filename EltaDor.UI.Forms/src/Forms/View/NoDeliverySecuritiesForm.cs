/*
 * Shows a list of securities in a read-only virtual grid whose rows are supplied through a
 * VirtualGridDataView, with a status bar showing filter, period and row count. When the form is
 * shown it refreshes the grid and opens a modal filter dialog that is given this form and
 * prefilled with the stored date range; rows arrive through ShowScript. From the context menu the
 * user can reopen the filter, toggle the status bar, or send the listed securities to a new market
 * watch, where their tokens are grouped by exchange and resolved through a lookup service.
 * Workspace restore happens in two steps: LoadWorkspaceDetails shows the form and holds the saved
 * values in fields, and LoadWork must be called afterwards to apply the rows, period text, size
 * and position.
 */
namespace EltaDor.UI.Forms.View
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using EltaDor.UI.Utility;
    using EltaDor.CustomControls;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Market;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Trading;
    using EltaDor.Framework.Views;
    using EltaDor.Utility.Logging;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Tools;
    using Syncfusion.Drawing;    
    #endregion

    /// <summary>
    ///  A dockable window providing No Delivery Security view
    /// </summary>
    public class NoDeliverySecuritiesForm : BaseForm, ICustomize, IWorkspace, IPrintable
    {
        #region Private Datamemebers

        private System.ComponentModel.IContainer components;           
        private ContextMenuStrip ctxtMenuNoDeliverySecurity;           
        private Panel panel1;          
        internal VirtualGrid grdNoDeliverySecurities;              
        internal StatusBarAdv statusBarAdv1;           
        internal StatusBarAdvPanel statusBarAdvFilter;         
        internal StatusBarAdvPanel statusBarAdvPeriod;           
        internal StatusBarAdvPanel statusBarAdvRows;           
        private VirtualGridDataView _noDeliveryView;           
        private ExternalFields[] ReturnedElementObjects;           
        public bool _isLoadingFromWorkspace;           
        /// <summary>
        /// Prefix for error-log identifiers; each handler appends its own digit, so "1" is used by
        /// both the Load and create-profile handlers.
        /// </summary>
        private string strMessageString = "Forms.View.NoDeliverSecuritiesForm.";           
        /// <summary>
        /// Start of the filter range; it prefills the filter dialog and is replaced through
        /// FilterStartDate or the FromDate setter.
        /// </summary>
        private DateTime _fromDateTime = DateTime.Now;            
        /// <summary>
        /// End of the filter range, kept the same way as the start date through FilterEndDate or
        /// EndDates.
        /// </summary>
        private DateTime _endDateTime = DateTime.Now;           
        private string StartDate;           
        private string EndDate;
        public bool _noDelvSecFiltered;
        /// <summary>
        /// Rows read back from a workspace, held until LoadWork passes them to ShowScript.
        /// </summary>
        private ExternalFields[] lookUpObject;
        /// <summary>
        /// top, width, height and left hold the saved geometry between LoadWorkspaceDetails and
        /// LoadWork, which applies them once the rows are loaded.
        /// </summary>
        private int top;
        private int width;
        private int size;
        private int height;
        private int left;
        /// <summary>
        /// Last non-null rows given to ShowScript; the create-profile handler reads the exchange,
        /// instrument group and token of each row from here.
        /// </summary>
        private ExternalFields[] _lookUpObjects;
        /// <summary>
        /// Saved period text from a workspace; it starts empty, so LoadWork blanks the period panel
        /// when the workspace has no "StatusPeriod" entry.
        /// </summary>
        private string statusPeriod = "";
        #endregion

        #region Public Properties
        /// <summary>
        /// Setting and getting DateTime
        /// </summary>
        public DateTime FromDate
        {
            get
            {
                return _fromDateTime;
            }

            set
            {
                _fromDateTime = value;
            }
        }
        /// <summary>
        /// Setting and getting DateTime
        /// </summary>
        public DateTime EndDates
        {
            get
            {
                return _endDateTime;
            }

            set
            {
                _endDateTime = value;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the NoDeliverySecuritiesForm class.
        /// </summary>
        public NoDeliverySecuritiesForm()
        {
            // InitialiseView relies on the grid and context menu created here, so this call must
            // come first.
            this.InitializeComponent();
            this.InitialiseView();
        }
        #endregion
        #region Private Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.ctxtMenuNoDeliverySecurity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdNoDeliverySecurities = new VirtualGrid();
            this.statusBarAdv1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvFilter = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPeriod = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvRows = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNoDeliverySecurities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).BeginInit();
            this.statusBarAdv1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvRows)).BeginInit();
            this.SuspendLayout();
            //
            // ctxtMenuNoDeliverySecurity
            //
            this.ctxtMenuNoDeliverySecurity.Name = "ctxtMenuNoDeliverySecurity";
            this.ctxtMenuNoDeliverySecurity.Size = new System.Drawing.Size(61, 4);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.grdNoDeliverySecurities);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(718, 279);
            this.panel1.TabIndex = 11;
            //
            // grdNoDeliverySecurities
            //
            this.grdNoDeliverySecurities.BackColor = System.Drawing.Color.White;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Header";
            gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.CellType = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = true;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.grdNoDeliverySecurities.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdNoDeliverySecurities.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdNoDeliverySecurities.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdNoDeliverySecurities.DataSource = null;
            this.grdNoDeliverySecurities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNoDeliverySecurities.Location = new System.Drawing.Point(0, 0);
            this.grdNoDeliverySecurities.Name = "grdNoDeliverySecurities";
            this.grdNoDeliverySecurities.ReadOnly = true;
            this.grdNoDeliverySecurities.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdNoDeliverySecurities.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdNoDeliverySecurities.Size = new System.Drawing.Size(718, 279);
            this.grdNoDeliverySecurities.SmartSizeBox = false;
            this.grdNoDeliverySecurities.TabIndex = 1;
            this.grdNoDeliverySecurities.Text = "virtualGrid1";
            this.grdNoDeliverySecurities.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdNoDeliverySecurities.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            //
            // statusBarAdv1
            //
            this.statusBarAdv1.BackColor = System.Drawing.SystemColors.Control;
            this.statusBarAdv1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdv1.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdv1.Controls.Add(this.statusBarAdvFilter);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPeriod);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvRows);
            this.statusBarAdv1.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarAdv1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarAdv1.Location = new System.Drawing.Point(0, 279);
            this.statusBarAdv1.Name = "statusBarAdv1";
            this.statusBarAdv1.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarAdv1.Size = new System.Drawing.Size(718, 28);
            this.statusBarAdv1.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarAdv1.TabIndex = 10;
            //
            // statusBarAdvFilter
            //
            this.statusBarAdvFilter.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvFilter.BackColor = System.Drawing.Color.FromArgb(192, 220, 192);
            this.statusBarAdvFilter.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvFilter.BorderColor = System.Drawing.Color.FromArgb(192, 220, 192);
            this.statusBarAdvFilter.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;
            this.statusBarAdvFilter.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvFilter.Name = "statusBarAdvFilter";
            this.statusBarAdvFilter.PreferredSize = new System.Drawing.Size(82, 20);
            this.statusBarAdvFilter.Size = new System.Drawing.Size(84, 20);
            this.statusBarAdvFilter.TabIndex = 3;
            this.statusBarAdvFilter.Text = "Filters:";
            //
            // statusBarAdvPeriod
            //
            this.statusBarAdvPeriod.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPeriod.BackColor = System.Drawing.Color.FromArgb(192, 220, 192);
            this.statusBarAdvPeriod.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPeriod.BorderColor = System.Drawing.Color.FromArgb(192, 220, 192);
            this.statusBarAdvPeriod.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;
            this.statusBarAdvPeriod.Location = new System.Drawing.Point(86, 2);
            this.statusBarAdvPeriod.Name = "statusBarAdvPeriod";
            this.statusBarAdvPeriod.PreferredSize = new System.Drawing.Size(552, 20);
            this.statusBarAdvPeriod.Size = new System.Drawing.Size(554, 20);
            this.statusBarAdvPeriod.TabIndex = 1;
            this.statusBarAdvPeriod.Text = null;
            //
            // statusBarAdvRows
            //
            this.statusBarAdvRows.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvRows.BackColor = System.Drawing.Color.White;
            this.statusBarAdvRows.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvRows.BorderColor = System.Drawing.Color.FromArgb(192, 220, 192);
            this.statusBarAdvRows.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvRows.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;
            this.statusBarAdvRows.Location = new System.Drawing.Point(642, 2);
            this.statusBarAdvRows.Name = "statusBarAdvRows";
            this.statusBarAdvRows.PreferredSize = new System.Drawing.Size(51, 20);
            this.statusBarAdvRows.Size = new System.Drawing.Size(53, 20);
            this.statusBarAdvRows.TabIndex = 2;
            this.statusBarAdvRows.Text = null;
            //
            // NoDeliverySecuritiesForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 307);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBarAdv1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "NoDeliverySecuritiesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "No Delivery Securities";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SecurityListForm_FormClosed);
            this.Shown += new System.EventHandler(this.NoDeliverySecuritiesForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSecurityList_KeyDown);
            this.Load += new System.EventHandler(this.NoDeliverySecuritiesForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdNoDeliverySecurities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).EndInit();
            this.statusBarAdv1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvRows)).EndInit();
            this.ResumeLayout(false);
        }

        private void NoDeliverySecuritiesForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // During a workspace restore, customization and refresh are skipped here; LoadWork
                // loads the saved rows later.
                if (!this._isLoadingFromWorkspace)
                {
                    this.formCustomize(this._noDeliveryView.Name, false);
                    this._noDeliveryView.RefreshGrid();
                }  

                // Syncs the "StatusBar" menu check with the bar's current visibility, which a
                // workspace may already have changed.
                if (statusBarAdv1.Visible)
                {
                    ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["StatusBar"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["StatusBar"]).Checked = false;
                }
                // The "TitleBar" item is checked whenever the form has any border style other than
                // None.
                if (this.FormBorderStyle == FormBorderStyle.None)
                {
                    ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["TitleBar"]).Checked = false;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["TitleBar"]).Checked = true;
                }
                // Applies the theme for this form's name across all open forms.
                this.ApplyTheam(this.Name, Application.OpenForms);
            }  
            catch (Exception ex)
            {
                ErrorLogger.HandleError("NoDeliverySecuritiesForm_Load", ex, this.strMessageString + "1");
            }
        }
        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Shows the filter dialog and reports when no records match
        /// </summary>
        public void callFilter()
        {
            // The dialog receives this form, so it can reach this form's internal members while it
            // is open.
            NoDeliverySecurityFilter filter = new NoDeliverySecurityFilter(this);
            // The pickers start from the last stored range, which is DateTime.Now until a range is
            // set.
            filter.dateTimePickerEnd.Value = _endDateTime;
            filter.dateTimePickerFrom.Value = _fromDateTime;
            ////popup the filter dialog 
            filter.ShowDialog(this.ParentForm);
            // ShowDialog blocks until the dialog closes, so the check below sees the row count as
            // it stands after the user's choice.
            filter.Focus();
            // Only an OK result with an empty grid triggers the warning; a cancelled dialog leaves
            // the current rows as they are.
            if ((filter.DialogResult == DialogResult.OK) && (this._noDeliveryView.RowCount == 0))
            {
                filter.Hide();
                this.DisplayMessage();
            }
            filter.Dispose();
        }
        /// <summary>
        ///  Method  to add entries to the grid
        /// </summary>
        internal void ShowScript(ExternalFields[] dataSource)
        {
            // A null source clears the grid instead of adding rows; in both branches the row count
            // is written to the status bar below.
            if (dataSource != null)
            {
                // The same array is kept twice: ReturnedElementObjects is saved into the workspace
                // and _lookUpObjects feeds the create-profile handler.
                this.ReturnedElementObjects = dataSource;
                this._lookUpObjects = dataSource;
                // AddCompleted passes the rows to the view, and RefreshGrid then redraws the grid.
                this._noDeliveryView.AddCompleted(dataSource);
              
                this._noDeliveryView.RefreshGrid();
            }
            else
            {
                this._noDeliveryView.ClearData();
            }

            this.statusBarAdvRows.Text = this._noDeliveryView.RowCount.ToString();
        }

        /// <summary>
        ///  Method  Display message if no match found the grid
        /// </summary>
        internal void DisplayMessage()
        {
            // Shows a warning, then clears the view and the row-count text so that no earlier rows
            // stay on screen.
            CommonUtility.ShowMessage("No Securities Found As Per Specification.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this._noDeliveryView.ClearData();
            this.statusBarAdvRows.Text = string.Empty;
            this._noDeliveryView.RefreshGrid();
        }

        internal void FilterStartDate(string startDate, DateTime fromDateTime)
        {
            // Stores the start date both as text and as a DateTime; the DateTime prefills the next
            // filter dialog.
            this.StartDate = startDate;
            _fromDateTime = fromDateTime;
        }
        internal void FilterEndDate(string endDate, DateTime endDateTime)
        {
            // Counterpart of FilterStartDate for the end of the range.
            this.EndDate = endDate;
            _endDateTime = endDateTime;
        }

        private void ctxtMenuNoDeliverySecurity_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Size-to-fit is offered only while the grid holds at least one row.
                if (this._noDeliveryView.RowCount > 0)
                {
                    this.ctxtMenuNoDeliverySecurity.Items["SizeToFit"].Enabled = true;
                }
                else
                {
                    this.ctxtMenuNoDeliverySecurity.Items["SizeToFit"].Enabled = false;
                }

                // Mirrors the view's ShowGrid flag, which starts from
                // PreferencesController.ShowGrid, in the "Grid" item's check mark.
                if (this._noDeliveryView.ShowGrid)
                {
                    ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["Grid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["Grid"]).Checked = false;
                }
            }  
            catch (Exception ex)
            {
                ErrorLogger.HandleError
                    ("ctxtMenuNoDeliverySecurity_Opening", ex, this.strMessageString + "2");
            }
        }

        private void NoDeliveryFilterForm_Click(object sender, EventArgs e)
        {
            try
            {
                this.callFilter();
            }  
            catch (Exception ex)
            {
                ErrorLogger.HandleError
                    ("NoDeliveryFilterForm_Click", ex, this.strMessageString + "3");
            }
        }

        private void NoDeliveryCreateProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when the grid is empty, so no market watch is opened for an
                // empty list.
                if (this._noDeliveryView.RowCount != 0)
                {                    
                    MarketWatchForm marketWatchForm = new MarketWatchForm();
                    // The flag is set before ShowMe; the window title then takes the period text
                    // from this form's status bar.
                    marketWatchForm._CreateProfileCall = true;
                    marketWatchForm.ShowMe(this.MdiParent);
                    marketWatchForm.Text = this.statusBarAdvPeriod.Text;
                    marketWatchForm.ViewInstance.IsSelectLastRow = false;
                    string[] scripFields;
                    string NSEToken = string.Empty;
                    string NSEFOToken = string.Empty;
                    string BSEToken = string.Empty;
                    string NCDEXToken = string.Empty;

                    int index = 0;
                    // Sorts each row's token into a comma-separated list by exchange: NSE rows
                    // with instrument group "E" go to the NSE list and all other NSE rows to the
                    // F&O list, BSE and NCDEX rows to their own lists, and rows from any other
                    // exchange are dropped.
                    for (int i = 0; i < _lookUpObjects.Length; i++)
                    {
                        if (_lookUpObjects[i].GetFieldValue("EXCHANGE").ToString().Equals("NSE"))
                        {
                            if (_lookUpObjects[i].GetFieldValue("INSTRUMENTGROUP").ToString().Equals("E"))
                            {
                                NSEToken += _lookUpObjects[i].GetFieldValue("TOKEN") + ",";
                            }
                            else
                            {
                                NSEFOToken += _lookUpObjects[i].GetFieldValue("TOKEN") + ",";
                            }
                        }
                        else if (_lookUpObjects[i].GetFieldValue("EXCHANGE").ToString().Equals("BSE"))
                        {
                            BSEToken += _lookUpObjects[i].GetFieldValue("TOKEN") + ",";
                        }
                        else if (_lookUpObjects[i].GetFieldValue("EXCHANGE").ToString().Equals("NCDEX"))
                        {
                            NCDEXToken += _lookUpObjects[i].GetFieldValue("TOKEN") + ",";
                        }
                    }
                    // Removes the trailing comma, so "101,102," becomes "101,102"; an empty list
                    // is skipped because Substring(0, -1) would throw.
                    if (NSEToken.Trim().Length > 0)
                    {
                        NSEToken = NSEToken.Substring(0, NSEToken.Length - 1);
                    }

                    if (BSEToken.Trim().Length > 0)
                    {
                        BSEToken = BSEToken.Substring(0, BSEToken.Length - 1);
                    }

                    if (NCDEXToken.Trim().Length > 0)
                    {
                        NCDEXToken = NCDEXToken.Substring(0, NCDEXToken.Length - 1);
                    }

                    if (NSEFOToken.Trim().Length > 0)
                    {
                        NSEFOToken = NSEFOToken.Substring(0, NSEFOToken.Length - 1);
                    }

                    // Every exchange key is added even when its list is empty; keys must be unique
                    // or Add throws.
                    Dictionary<string, string> _parameterCollection = new Dictionary<string, string>();
                    _parameterCollection.Add("NSEScripMaster", NSEToken);
                    _parameterCollection.Add("FONSEScripMaster", NSEFOToken);
                    _parameterCollection.Add("BSEScripMaster", BSEToken);
                    _parameterCollection.Add("NCDEXScripMaster", NCDEXToken);

                    ExternalFields[] portfolioScripExternalFieldsArray = LookUpService.PortfolioGetLookUpValue(_parameterCollection);
                    // The jagged array is sized to the lookup result, and index advances once per
                    // result, so every slot is filled in order.
                    string[][] portfolioScrips = new string[portfolioScripExternalFieldsArray.Length][];                    
                    foreach (ExternalFields portfolioScripExternal in portfolioScripExternalFieldsArray)
                    {
                        // Each scrip becomes five strings in a fixed order: exchange, scrip code,
                        // token, short name and company name.
                        scripFields = new string[5];
                        scripFields[0] = portfolioScripExternal.GetFieldValue("EXCHANGE").ToString();
                        scripFields[1] = portfolioScripExternal.GetFieldValue("DFCSCRIPCODE").ToString();
                        scripFields[2] = portfolioScripExternal.GetFieldValue("TOKEN").ToString();
                        scripFields[3] = portfolioScripExternal.GetFieldValue("SHORTNAME").ToString();
                        scripFields[4] = portfolioScripExternal.GetFieldValue("COMPANYNAME").ToString();
                        portfolioScrips[index] = scripFields;
                        index++;
                    }                    
                    // The market watch was already shown above, so the scrips are added to a
                    // window that is open.
                    marketWatchForm.ViewInstance.AddScrips(portfolioScrips);
                }
            }  
            catch (Exception ex)
            {
                ErrorLogger.HandleError
                    ("CreateProfile_Click", ex, this.strMessageString + "1");
            }
        }

        private void NoDeliveryStatusBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the bar's visibility and keeps the menu check in step with it.
                if (statusBarAdv1.Visible)
                {
                    statusBarAdv1.Visible = false;
                    ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["StatusBar"]).Checked = false;
                }
                else
                {
                    statusBarAdv1.Visible = true;
                    ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["StatusBar"]).Checked = true;
                }
            }  
            catch (Exception ex)
            {
                ErrorLogger.HandleError
                    ("NoDeliveryStatusBar_Click", ex, this.strMessageString + "5");
            }
        }

        private void NoDeliverySecuritiesForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the grid before the modal filter dialog opens, so the grid is redrawn
                // while the dialog is up.
                this._noDeliveryView.RefreshGrid();
                this.callFilter();               
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError
                    ("NoDeliverySecuritiesForm_Shown", ex, this.strMessageString + "8");
            }
        }
        /// <summary>
        /// Escape Key - Closes the form.
        /// </summary>
        private void grdSecurityList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so Escape reaches this form-level handler even while the grid
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
       
        private void SecurityListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Puts the border style back to Sizable when the form closes, whatever style a
                // workspace or the title-bar option had set.
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError
                    ("SecurityListForm_FormClosed", ex, this.strMessageString + "7");
            }
        }
        #endregion

        #region ICustomize Methods
        /// <summary>
        /// Method to customize the form
        /// </summary>
        /// <param name="customizeDO">customizeDO</param>
        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {
            // The customizeDO argument is not used; settings are reapplied by the view's name, the
            // same call the Load handler makes.
            formCustomize(this._noDeliveryView.Name, false);
        }

        #region Dummy methods
        /// <summary>
        /// Method to Get Colors
        /// </summary>
        public void GetColors()
        {
        }
        /// <summary>
        /// Method to Get Fonts
        /// </summary>
        public void GetFonts()
        {
        }
        #endregion
        #endregion End ICustomize Methods
       #region IWorkspace Members

        public Hashtable SaveWorkspaceDetails()
        {
            // Stores settings under fixed keys that LoadWorkspaceDetails reads back; "TitleBar"
            // holds the FormBorderStyle value and "LookUpObject" the last non-null rows passed to
            // ShowScript.
            Hashtable wspTable = new Hashtable();
            wspTable.Add("GridBackColor", this._noDeliveryView.BackGroundColor);
            wspTable.Add("GridForeColor", this._noDeliveryView.ForeGroundColor);
            wspTable.Add("SizeWidth", this.Size.Width);
            wspTable.Add("SizeHeight", this.Size.Height);
            wspTable.Add("GridWidth", this.grdNoDeliverySecurities.Width);
            wspTable.Add("GridHeight", this.grdNoDeliverySecurities.Height);
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);
            wspTable.Add("TitleBar", this.FormBorderStyle);
            wspTable.Add("StatusBar", this.statusBarAdv1.Visible);
            wspTable.Add("ViewName", this._noDeliveryView.Name);
            wspTable.Add("LookUpObject", this.ReturnedElementObjects);
            wspTable.Add("StatusPeriod", this.statusBarAdvPeriod.Text);            
            return wspTable;
        }

        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, Form mainFormInstance)
        {
            // The flag is set before Show so that the Load handler skips its customization and
            // refresh.
            this._isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            // Showing the form here fires Load and Shown, so the filter dialog can open before the
            // saved values below are applied.
            base.Show();
            if (wspTable.ContainsKey("GridBackColor"))
            {
                this._noDeliveryView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }

            if (wspTable.ContainsKey("GridForeColor"))
            {
                this._noDeliveryView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }

            // Width and height are stored in fields, not applied; LoadWork sets Size after the
            // rows are loaded.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                this.width = Convert.ToInt32(wspTable["SizeWidth"]);
            }

            this.height = Convert.ToInt32(wspTable["SizeHeight"]);
            if (wspTable.ContainsKey("Top"))
            {
                this.top = Convert.ToInt32(wspTable["Top"]);
            }

            if (wspTable.ContainsKey("Left"))
            {
                this.left = Convert.ToInt32(wspTable["Left"]);
            }

            // Unlike the form size, the grid size is applied at once, and only when both entries
            // are present.
            if (wspTable.ContainsKey("GridWidth") && wspTable.ContainsKey("GridHeight"))
            {
                this.grdNoDeliverySecurities.Size = new Size(
                Convert.ToInt32(wspTable["GridWidth"]),
                Convert.ToInt32(wspTable["GridHeight"]));
            }
            if (wspTable.ContainsKey("StatusBar"))
            {
                this.statusBarAdv1.Visible = (bool)wspTable["StatusBar"];
            }

            // Casts the stored value back to FormBorderStyle; the menu check below then follows
            // the resulting style, including the current style when the key is absent.
            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["TitleBar"]).Checked = true;
            }
 
            if (this.statusBarAdv1.Visible)
            {
                ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["StatusBar"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuNoDeliverySecurity.Items["StatusBar"]).Checked = false;
            }
            if (wspTable.ContainsKey("LookUpObject"))
            {
                // The "as" cast gives null if the entry is not an ExternalFields array, and
                // LoadWork then clears the grid.
                this.lookUpObject = wspTable["LookUpObject"] as ExternalFields[];
            }
            if (wspTable.ContainsKey("StatusPeriod"))
            {
                this.statusPeriod = (string)wspTable["StatusPeriod"];               
            }            
        }

        public void LoadWork()
        {
            // Must be called after LoadWorkspaceDetails; a null lookUpObject clears the grid and
            // sets the row count to 0.
            this.ShowScript(this.lookUpObject);
            // The flag is cleared here, after the rows are loaded, ending the restore.
            this._isLoadingFromWorkspace = false;
            this.statusBarAdvPeriod.Text = this.statusPeriod;
            // Applies the geometry saved by LoadWorkspaceDetails; any field left unset stays 0.
            this.Size = new Size(this.width, this.height);
            this.Top = this.top;
            this.Left = this.left;
        }
        #endregion
       
        #region IPrintable Members
        public void Print()
        {
            // Sends the view's data, headings, column and row counts and its name, profile and
            // portfolio to the print helper; GetData is called with false.
            PrintReport.Print(this._noDeliveryView.GetData(false), this._noDeliveryView.ColumnHeadings, this._noDeliveryView.ColCount, this._noDeliveryView.RowCount, this._noDeliveryView.Name,this._noDeliveryView.ProfileName, this._noDeliveryView.PortFolioName);
        }

        public void PrintPreview()
        {
            // Same arguments as Print, routed to the preview instead.
            PrintReport.PrintPreview(this._noDeliveryView.GetData(false), this._noDeliveryView.ColumnHeadings, this._noDeliveryView.ColCount, this._noDeliveryView.RowCount, this._noDeliveryView.Name, this._noDeliveryView.ProfileName, this._noDeliveryView.PortFolioName);
        }
        #endregion
        /// <summary>
        /// View initialization
        /// </summary>
        private void InitialiseView()
        {           
            //// Instantiate View Controller
            this._noDeliveryView = new VirtualGridDataView(this.grdNoDeliverySecurities, this.ctxtMenuNoDeliverySecurity, "DO", "No Delivery Security");
            // The Opening handler sets the menu item states each time the menu is about to show.
            this.ctxtMenuNoDeliverySecurity.Opening += new CancelEventHandler(this.ctxtMenuNoDeliverySecurity_Opening);
            this._noDeliveryView.ForeGroundColor = Color.Black;
            // The data view is assigned as the grid's DataSource only after the colour and
            // row-header settings.
            this._noDeliveryView.CanShowRowHeader = false;
            //// assign dataview  to grid
            this.grdNoDeliverySecurities.DataSource = this._noDeliveryView;
            this._noDeliveryView.ShowGrid = PreferencesController.ShowGrid;
            this._noDeliveryView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
            //// register the contextmenu
            this.ContextMenuStrip = this.ctxtMenuNoDeliverySecurity;
            // InitializeComponent adds no items to this menu; it is passed to the view constructor
            // above, and these handlers need items at indexes 4, 9 and 11 to exist by this point.
            this.ctxtMenuNoDeliverySecurity.Items[4].Click += new EventHandler(this.NoDeliveryFilterForm_Click);
            this.ctxtMenuNoDeliverySecurity.Items[9].Click += new EventHandler(this.NoDeliveryStatusBar_Click);
            this.ctxtMenuNoDeliverySecurity.Items[11].Click += new EventHandler(this.NoDeliveryCreateProfile_Click);
            // Applies the stored layout for this view name once the view, data source and menu
            // handlers are in place.
            this.applyLayout(this._noDeliveryView.Name);
        }
    }
}
