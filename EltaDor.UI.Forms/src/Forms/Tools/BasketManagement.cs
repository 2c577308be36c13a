/*
 * A tool window edits a basket of scrips with weightages, shown in a virtual grid backed by a
 * BulkOrderView. The same form also serves the Square Off, Withdrawal and combined views, chosen
 * by the caption passed to the constructor. The constructor builds the view over the grid and
 * binds the entry controls to the view's data-entry view. Buttons and context menu items route to
 * shared handlers that call into the view. One _isChange flag tracks unsaved edits: add, modify,
 * remove and copy set it, load and save clear it, and load and close check it to offer a save.
 */
#region Using
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.CustomControls;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Utility;
using EltaDor.Framework.Controllers;
using Syncfusion.Windows.Forms.Grid;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Action = EltaDor.Utility.Enums.Action;

#endregion

namespace EltaDor.UI.Forms.Tools
{
    public class BasketManagement : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        #region Private Member

        /// <summary>
        /// Last criterion passed to CreateFilter, kept in its display form before being mapped to
        /// the grid's filter value; FilterBy returns it.
        /// </summary>
        private string _filterBy = "All";
        /// <summary>
        /// Owns the grid data and is created in InitializeView; nearly every method here calls it,
        /// so it must exist before any handler runs.
        /// </summary>
        private BulkOrderView _bulkOrderGridView;

        /// <summary>
        /// Taken from the grid view's TradeEntryView; it links column ids to the entry text boxes
        /// and combos bound in ControlsBinding.
        /// </summary>
        private DataEntryView _bulkOrderDataEntryView;

        /// <summary>
        /// Open/save dialog filters; GetFileTypes swaps the words "Basket Management" for the
        /// Square Off or Withdrawal wording.
        /// </summary>
        private readonly string _fileType = "Basket Management Files (*.bst)|*.bst";
        private readonly string _uplFileType = "Basket Management Files (*.upl)|*.upl";
        private readonly string _csvFileType = "Basket Management Files (*.csv)|*.csv";

        /// <summary>
        /// Replaced by the caption in the constructor and compared with Commands names throughout
        /// to tell the basket view from the Square Off and Withdrawal views.
        /// </summary>
        private readonly string _ViewName = "BulkOrder";
        /// <summary>
        /// Title prefix picked from the view name, put before the file name in the title; Modify
        /// and the enable handler test how it starts to recognise Square Off and Withdrawal views.
        /// </summary>
        private string _frmName = string.Empty;

        /// <summary>
        /// Unsaved-change flag; when true, loading and closing offer to save first if the
        /// preference asks for it.
        /// </summary>
        private bool _isChange = false;
        /// <summary>
        /// Grid row count recorded after the last successful load; the delete handler compares
        /// against it.
        /// </summary>
        private int _rowCount = 0;
        private readonly string _toolTipText = "Square Off facilitates the user to Square Off multiple orders at a time. The window shows \n" +
                                               "all the outstanding net position depending on option selected i.e, Clientwise, Securitywise etc. \n" +
                                               "User can submit either all or selected orders having Inprocess status. ";
        /// <summary>
        /// When true, OpenDialog offers the CSV filter, otherwise the .bst filter.
        /// </summary>
        private bool _isCSVFile = true;
        private bool segment = true;

        #endregion

        #region Public Constructor

        /// <summary>
        /// Opens the form as the Basket Management view with no initial data.
        /// </summary>
        public BasketManagement()
            : this(Commands.BasketManagement.ToString(),null)
        {
        }

        /// <summary>
        /// Constructor to initialize BasketManagement

        /// 1. Initializes the component. 
        /// 2. Registers the control event handlers 
        /// </summary>
        /// <param name="formCaption"></param>
        /// <param name="data"></param>
        public BasketManagement(string formCaption, object data)
        {
            // Must run first, since InitializeView binds controls that InitializeComponent creates
            // and RegisterControlEvent hooks its buttons.
            InitializeComponent();
            _ViewName = formCaption;
            // A caption matching none of these leaves the prefix empty, so titles show only the
            // file name and the Square/Withdrawal checks treat the view like a basket.
            if (_ViewName == Commands.SquareOff.ToString())
                _frmName = "Square Off - ";
            else if (_ViewName == Commands.Withdrawal.ToString())
                _frmName = "Withdrawal - ";
            else if (_ViewName == Commands.SqOffWDL.ToString())
                _frmName = "Square Off and Withdrawal - ";
            else if (_ViewName == Commands.BasketManagement.ToString())
                _frmName = "Basket Management - ";
            InitializeView(data, _ViewName);
            RegisterControlEvent();
        }
        #endregion

        #region Form Events

        private void BasketManagement_Load(object sender, System.EventArgs e)
        {
            // Passes the form name and the application's open forms to ApplyTheam when the form
            // loads.
            ApplyTheam(Name, Application.OpenForms);
        }

        /// <summary>
        /// Deletion marks the basket as changed only when the row count differs from the count
        /// recorded at the last load. An earlier unsaved change stays marked whatever the count.
        /// </summary>
        private void bulkOrderGridView_OnViewDataDeleted(object sender, VirtualGridDataChangedEventArgs e)
        {
            // Both branches give "Add", so after any deletion the entry button is back in Add
            // mode.
            btnAdd.Text = btnAdd.Text == "Modify" ? "Add" : "Add";
            _isChange = _isChange || _rowCount != _bulkOrderGridView.RowCount;
        }

        /// <summary>
        /// Hides the what-is-this tooltip when the pointer leaves the grid, but only while the
        /// tooltip is active.
        /// </summary>
        private void grdBasketManagement_MouseLeave(object sender, EventArgs e)
        {
            if (toolTipWhatisThis.Active)
                toolTipWhatisThis.Hide(this);
        }

        #endregion

        #region Events

        #region Button Click Event

        /// <summary>
        /// Shared by all six buttons; it dispatches on the button text with the mnemonic ampersand
        /// removed, and runs the Add/Modify checks before the switch.
        /// </summary>
        private void Button_Click(object sender, System.EventArgs e)
        {
            string fileName = string.Empty;
            // Removing "&" turns designer texts such as "&Load Basket" or "Re&move All" into the
            // plain strings used by the switch cases.
            string text = ((Control)sender).Text.Replace("&", "");
            int weaightage = 0;
            bool scrip = false;

            if ((text.Equals("Add") || text.Equals("Modify")))
            {
                // Symbol is checked before weightage; each failure shows a message, focuses the
                // field and returns with the grid unchanged.
                if (string.IsNullOrEmpty(txtSymbol.Text))
                {
                    CommonUtility.ShowMessage("Symbol should not be left blank");
                    txtSymbol.Focus();
                    return;
                }

                else if (string.IsNullOrEmpty(txtWeightage.Text))
                {
                    CommonUtility.ShowMessage("Weightage should not be left blank");
                    txtWeightage.Focus();
                    return;
                }

                // The entered weightage seeds a running total to which the loops add the other
                // rows' weightages.
                weaightage = Convert.ToInt32(txtWeightage.Text);

                if (text.Equals("Add"))
                {
                    // Reads rows from index 1 through RowCount, summing column 3 (weightage) and
                    // flagging a duplicate when column 1 (code) equals the entered code; these
                    // indexes follow the column order chosen in InitializeView. Example: rows of
                    // 30 and 40 with 25 entered total 95 and pass, with 35 entered total 105 and
                    // fail.
                    for (int i = 1; i <= grdBasketManagement.DataSource.RowCount; i++)
                    {
                        weaightage += Convert.ToInt32(grdBasketManagement.DataSource.GetData()[i][3]);
                        if (txtCode.Text == grdBasketManagement.DataSource.GetData()[i][1])
                        {
                            scrip = true;
                        }
                    }
                }

                // Skips the first selected row so its old weightage is replaced by the entered
                // one. Example: rows 30, 40 and 20 with the 40 row selected and 50 entered total
                // 50 + 30 + 20 = 100, which passes.
                if (text.Equals("Modify"))
                {
                    for (int i = 1; i <= grdBasketManagement.DataSource.RowCount; i++)
                    {
                        if (i != Convert.ToInt32(grdBasketManagement.DataSource.GetSelectedItemIndexes()[0]))
                        {
                            weaightage += Convert.ToInt32(grdBasketManagement.DataSource.GetData()[i][3]);
                        }
                    }
                }

                // The total is checked before the duplicate, so a duplicate code that also pushes
                // the total over 100 reports only the weightage message; only Add sets the
                // duplicate flag.
                if (weaightage > 100)
                {
                    CommonUtility.ShowMessage("Total weightage should not be more than 100");
                    txtWeightage.Focus();
                    return;
                }
                else if(scrip)
                {
                    CommonUtility.ShowMessage(txtSymbol.Text +" already exists.");
                    return;
                }

            }
            switch (text)
            {

                // Resets the title and empties the grid without touching the change flag.
                case "Clear Basket":
                    Text = "Basket Management";
                    _bulkOrderGridView.ClearData(); break;
                case "Load Basket":
                    LoadData("Menu", string.Empty, "ALL"); break;
                case "Save Basket":
                    // Views other than Basket Management ask for confirmation first; No stops the
                    // save.
                    if (!_ViewName.Equals(Commands.BasketManagement.ToString()))
                    {
                        DialogResult _saveDialogResult = CommonUtility.ShowMessage(" Do you want to save ?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (_saveDialogResult == DialogResult.No)
                            return;
                    }
                    // Resolves the workspace path to a full path, which Savefile uses as the
                    // dialog's starting folder.
                    fileName = Path.GetFullPath(ConfigurationService.getWorkSpacePath());
                    fileName = Path.GetFullPath(fileName);
                    Savefile(fileName);
                    break;
                case "Add":
                    // Select(true, true) activates the form before the view adds the entered
                    // trading object; the basket is then marked changed.
                    Select(true, true);
                    _bulkOrderGridView.AddTradingObjectToGridBulk();
                    _isChange = true;
                    break;
                case "Modify":
                    // The entry is committed and the code, name and symbol boxes cleared before
                    // the view's modify step; only when SetModifyBasketTradingObject returns true
                    // is the basket marked changed and the button reset, disabled Modify for other
                    // views and Add for the basket.
                    _bulkOrderGridView.AddTradingObjectToGridBulk();
                    txtCode.Text = "";
                    txtInstrName.Text = "";
                    txtSymbol.Text = "";
                    Select(true, true);
                    _bulkOrderGridView.GetSliceObject();
                    if (_bulkOrderGridView.SetModifyBasketTradingObject())
                    {
                        _isChange = true;
                        if (!_ViewName.Equals(Commands.BasketManagement.ToString()))
                            ControlsVisible(string.Empty);
                        else
                            btnAdd.Text = "Add";
                    }
                    // Selects row 0 whether or not the modify step succeeded.
                    grdBasketManagement.SelectRow(0);
                    break;
                case "Remove":
                    Remove(); break;
                case "Remove All":
                    RemoveAll(); break;
            }

        }

        #endregion Button Click Event

        #region Grid Events
        /// <summary>
        /// Copies the selected row into the entry controls only when a selection exists and the
        /// grid has rows, and puts the button in Add mode; any exception here is caught and the
        /// click is otherwise ignored.
        /// </summary>
        void grdBasketManagement_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                DataRow dr = _bulkOrderGridView.GetSelectedBulkOrder();
                if ((_bulkOrderGridView.GetSelectedItemIndexes() != null) &&
                     (_bulkOrderGridView.GetSelectedItemIndexes().Count > 0) && (_bulkOrderGridView.RowCount > 0))
                {
                    SetValueInControl(dr);
                    btnAdd.Text = "Add";
                }
                toolTipWhatisThis.Hide(this);
            }
            catch (Exception)
            {
            }
             
        }

        /// <summary>
        /// Pushes six named columns of the row into the data-entry view by column id; the row must
        /// carry "Market Segment", "Weightage", "Code", "Symbol", "B/S" and "SequenceNO", and a
        /// missing column ends the copy at that field with earlier fields already set.
        /// </summary>
        private void SetValueInControl(DataRow dr)
        {
            try
            {
                _bulkOrderDataEntryView.SetValue((int)ColumnDefinationId.CMB_MARKET_SEGMENT, dr["Market Segment"].ToString());
                _bulkOrderDataEntryView.SetValue((int)ColumnDefinationId.CMB_WEIGHTAGE, dr["Weightage"].ToString());
                _bulkOrderDataEntryView.SetValue((int)ColumnDefinationId.CMB_TOKEN, dr["Code"].ToString());
                _bulkOrderDataEntryView.SetValue((int)ColumnDefinationId.CMB_SCRIP_NAME, dr["Symbol"].ToString());
                _bulkOrderDataEntryView.SetValue((int)ColumnDefinationId.BUY_SELL, dr["B/S"].ToString());
                _bulkOrderDataEntryView.SetValue((int)ColumnDefinationId.CMB_SEQNO, dr["SequenceNO"].ToString());
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Asks only when there are unsaved changes and the preference is on; Yes saves through
        /// SaveToTxtFile, and with only Yes and No offered the close always goes ahead.
        /// </summary>
        private void BasketManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isChange && PreferencesController.IsAskToSavePrevBulkOrder)
            {
                DialogResult saveDialogResult = CommonUtility.ShowMessage("The contents have been changed. \n Do you want to save the changes?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (saveDialogResult == DialogResult.Yes)
                    SaveToTxtFile();
            }
        }

        /// <summary>
        /// Row indexes 1 through RowCount open that row for modification; index 0 and clicks past
        /// the last row are ignored.
        /// </summary>
        private void grdBasketManagement_CellDoubleClick(object sender, GridCellClickEventArgs e)
        {
            if (e.RowIndex <= RowCount && e.RowIndex > 0)
                Modify();
        }

        #endregion Grid Events

        private void BasketManagement_Shown(object sender, EventArgs e)
        {
            SetFocusToControl();
        }

        /// <summary>
        /// Starts with Modify, Remove and RemoveAll disabled and enables them by state: RemoveAll
        /// whenever rows exist, Remove when something is selected, Modify only when OrderStatus is
        /// true and exactly one row is selected.
        /// </summary>
        void cxtBulkOrders_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cxtBulkOrders.Items["Modify"].Enabled = false;
            cxtBulkOrders.Items["Remove"].Enabled = false;
            cxtBulkOrders.Items["RemoveAll"].Enabled = false;
            if (RowCount > 0)
            {
                if ((_bulkOrderGridView.GetSelectedItemIndexes() != null) && (_bulkOrderGridView.GetSelectedItemIndexes().Count > 0))
                {
                    cxtBulkOrders.Items["Remove"].Enabled = true;

                    if (_bulkOrderGridView.OrderStatus())
                        cxtBulkOrders.Items["Modify"].Enabled = SelectedItems == 1 ? true : false;
                }
                cxtBulkOrders.Items["RemoveAll"].Enabled = true;
            }
            // Views other than Basket Management then force Load, Save and Modify off, whatever
            // the checks above set.
            if (!_ViewName.Equals(Commands.BasketManagement.ToString()))
            {
                cxtBulkOrders.Items["Load"].Enabled = false;
                cxtBulkOrders.Items["Save"].Enabled = false;
                cxtBulkOrders.Items["Modify"].Enabled = false;
            }
        }

        /// <summary>
        /// Menu actions mirror the buttons but are keyed on the menu item id, so RemoveAll has no
        /// space; Modify here loads the row into the controls through Modify rather than committing
        /// an edit.
        /// </summary>
        void bulkOrderEquityView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {

            switch (e.MnuDesc.ID)
            {
                case "Clear Basket":
                    Text = "Basket Management";
                    _bulkOrderGridView.ClearData(); break;
                case "Save Basket":
                    if (!_ViewName.Equals(Commands.BasketManagement.ToString()))
                    {
                        DialogResult _saveDialogResult = CommonUtility.ShowMessage(" Do you want to save ?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (_saveDialogResult == DialogResult.No)
                            return;
                    }
                    string fileName = Path.GetFullPath(ConfigurationService.getWorkSpacePath());
                    fileName = Path.GetFullPath(fileName);
                    Savefile(fileName);
                    break;
                case "Load Basket":
                    LoadData("Menu", string.Empty, "ALL"); break;

                case "Remove":
                    Remove(); break;

                case "RemoveAll":
                    RemoveAll(); break;

                case "Modify":
                    Modify(); break;
            }
        }
        #endregion Events

        #region Public Methods
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName
                                , string longName)
        {
            // Forwards the scrip details to the view unchanged.
            _bulkOrderGridView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
        }

        #region IWorkspace Members

        /// <summary>
        /// Keys written here must match those LoadWorkspaceDetails reads back.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable saveDetails = new Hashtable
                                           {
                                               {"CurrentLocation", Location},
                                               {"CurrentSize", Size},
                                               {"TitleBar", FormBorderStyle},
                                               {"Grid", _bulkOrderGridView.ShowGrid},
                                               {"Text", Text},
                                               {"ViewName", _bulkOrderGridView.Name},
                                               {"SelectedColumns", _bulkOrderGridView.SelectedColumns}
                                           };
            return saveDetails;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The form becomes an MDI child and is shown before the saved layout is applied.
            MdiParent = mainFormInstance;
            Show();
            // Each missing key keeps the current value; a value of another type than the one saved
            // throws an InvalidCastException.
            _bulkOrderGridView.Name = wspTable.ContainsKey("ViewName") ? (string)wspTable["ViewName"] : _bulkOrderGridView.Name;
            Size = wspTable.ContainsKey("CurrentSize") ? (Size)wspTable["CurrentSize"] : Size;
            Location = wspTable.ContainsKey("CurrentLocation") ? (Point)wspTable["CurrentLocation"] : Location;
            _bulkOrderGridView.SelectedColumns = wspTable.ContainsKey("SelectedColumns") ? (ArrayList)wspTable["SelectedColumns"] : _bulkOrderGridView.SelectedColumns;
            Text = wspTable.ContainsKey("Text") ? (string)wspTable["Text"] : Text;
            FormBorderStyle = wspTable.ContainsKey("TitleBar") ? (FormBorderStyle)wspTable["TitleBar"] : FormBorderStyle;
            _bulkOrderGridView.ShowGrid = wspTable.ContainsKey("Grid") ? (bool)wspTable["Grid"] : _bulkOrderGridView.ShowGrid;
        }
        #endregion

        #region IPrintable Members

        public void Print()
        {
           
            // Sends the view's data with its headings, sizes and names to PrintReport; the false
            // argument is passed to GetData as given.
            PrintReport.Print(_bulkOrderGridView.GetData(false), _bulkOrderGridView.ColumnHeadings, _bulkOrderGridView.ColCount, _bulkOrderGridView.RowCount, _bulkOrderGridView.Name, _bulkOrderGridView.ProfileName, _bulkOrderGridView.PortFolioName);
        }

        public void PrintPreview()
        {

        }

        #endregion

        #region ISecurityToolbar Members

        /// <summary>
        /// Row count of the view, used by the context menu and the double-click range check.
        /// </summary>
        public int RowCount
        {
            get { return _bulkOrderGridView.RowCount; }
        }

        public bool OrderStatus
        {
            get { return _bulkOrderGridView.OrderStatus(); }
        }

        /// <summary>
        /// Calls Count on the view's selection list directly, so it needs that list to be non-null,
        /// unlike the checked calls in the grid click and menu handlers.
        /// </summary>
        public int SelectedItems
        {
            get { return _bulkOrderGridView.GetSelectedItemIndexes().Count; }
        }

        public string FilterBy
        {
            get { return _filterBy; }
        }

        /// <summary>
        /// True only while the button text is exactly "Modify"; the designer's "&amp;Add" counts as
        /// not modifying.
        /// </summary>
        public bool IsModify
        {
            get
            {
                return btnAdd.Text == "Modify" ? true : false;
            }
        }

        /// <summary>
        /// True only for the Basket Management view.
        /// </summary>
        public bool IsBulkOrder
        {
            get
            {
                return _ViewName.Equals(Commands.BasketManagement.ToString()) ? true : false;
            }
        }

        /// <summary>
        /// The source decides how the file is picked, then only an existing file whose name
        /// contains ".bst" or ".csv" is read; any exception is logged as a corrupt file and the
        /// grid is left as the reader left it.
        /// </summary>
        public void LoadData(string source, string fileName, string exchange)
        {
            try
            {
                // Combo and PathToolStrip use the given file when it exists, after a Yes/No/Cancel
                // save prompt when there are unsaved changes; otherwise they fall back to the
                // dialog. Menu and Button always use the dialog, and other sources use the name as
                // given.
                if (source == "Combo" || source == "PathToolStrip")
                {
                    if (!System.IO.File.Exists(fileName) || string.IsNullOrEmpty(fileName))
                    {
                        fileName = OpenDialog(source);
                    }
                    else
                    {
                        if (_isChange && PreferencesController.IsAskToSavePrevBulkOrder && ShowMessage() == DialogResult.Cancel)
                            return;
                    }
                }
                else if (source == "Menu" || source == "Button")
                {
                    fileName = OpenDialog(source);
                }

                if (!string.IsNullOrEmpty(fileName))
                {

                    // LastIndexOf looks anywhere in the name, not only at the end, and ".bst" wins
                    // when both occur, so "a.bst.csv" is read as a text basket; the exchange
                    // argument only reaches the .bst reader.
                    if (System.IO.File.Exists(fileName) && ((fileName.LastIndexOf(".bst") != -1) || (fileName.LastIndexOf(".csv") != -1)))
                    {
                        if (fileName.LastIndexOf(".bst") != -1)
                            _bulkOrderGridView.ReadFromTextFile(fileName, exchange);
                        else
                            _bulkOrderGridView.ReadFromCSVFile(fileName);
                        // Basket views return to Add mode; other views show Modify, since their
                        // rows are edited rather than added.
                        if (_ViewName.Equals(Commands.BasketManagement.ToString()))
                            btnAdd.Text = "Add";
                        else
                            btnAdd.Text = "Modify";
                        // Example: prefix "Basket Management - " and file "C:\\Data\\nifty.bst"
                        // give the title "Basket Management - nifty"; a .csv file keeps its
                        // extension in the title.
                        this.Text = _frmName + SaveFileName(fileName).Replace(".bst", "");
                        _bulkOrderGridView.ClearTradingObject();
                        // A fresh load is the new baseline: no unsaved change, and the row count
                        // that later deletions are compared against.
                        _isChange = false;
                        _rowCount = _bulkOrderGridView.RowCount;
                    }
                    else
                    {
                        // Only the Button source reports a failed load; other sources return
                        // silently.
                        if (source == "Button")
                        {
                            CommonUtility.ShowMessage("Failed To Upload !", string.Empty,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch (Exception exLoad)
            {
                ErrorLogger.HandleError("LoadData - Corrupt File", exLoad, "BasketManagement");
            }
        }
        /// <summary>
        /// Removes the selection through the view, marks the basket changed, and in views other
        /// than Basket Management leaves the entry button as a disabled Modify.
        /// </summary>
        public void Remove()
        {
            _bulkOrderGridView.RemoveBulkOrder();
            _isChange = true;
            ControlsVisible(string.Empty);
        }

        public void RemoveAll()
        {
            // Only Yes removes the rows and marks the change; No leaves the grid as it was.
            DialogResult _spReult = CommonUtility.ShowMessage("Remove all the orders?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (_spReult == DialogResult.Yes)
            {
                _bulkOrderGridView.RemoveAllBulkOrder();
                _isChange = true;
                btnAdd.Text = "Add";
            }
        }
        /// <summary>
        /// Loads the selected row into the entry controls and switches the button to Modify, so the
        /// next Add/Modify click validates and commits the edit through Button_Click. Square Off,
        /// Withdrawal and combined views are excluded by their prefixes, as is a call with no row
        /// selected.
        /// </summary>
        public void Modify()
        {
            try
            {
                DataRow modifyRow = _bulkOrderGridView.GetSelectedBulkOrder();
                if (!_frmName.StartsWith("Square") && !_frmName.StartsWith("Withdrawal") && modifyRow != null)
                {

                    _bulkOrderGridView.GetModifyTradingObjectBulkOrder(_bulkOrderDataEntryView.OrderTradingObject);

                    // In views other than Basket Management this disables the button, so the lines
                    // after it re-enable it.
                    ControlsVisible("Modify");
                    btnAdd.Text = "Modify";
                    if (!btnAdd.Enabled)
                        btnAdd.Enabled = true;
                    cboMarketSegment.Text = modifyRow["Market Segment"].ToString();
                    txtCode.Text = modifyRow["Code"].ToString();
                    txtSymbol.Text = modifyRow["Symbol"].ToString();
                    cboBuySell.Text = modifyRow["B/S"].ToString();
                    txtWeightage.Text = modifyRow["Weightage"].ToString();
                }
            }
            catch
            { 
            }
        }
        public void Submit()
        {
            // Row 0 is selected afterwards whether or not the user confirmed.
            DialogResult res = CommonUtility.ShowMessage("Submit the Selected Inprocess Orders?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
                _bulkOrderGridView.Submit();
            grdBasketManagement.SelectRow(0);
        }

        public void SubmitAll()
        {
            // Submits every in-process order through the view only when the user confirms.
            DialogResult res = CommonUtility.ShowMessage("Submit All Inprocess Orders?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
                _bulkOrderGridView.SubmitAll();
        }

        public void Copy()
        {
            // Copies the current trading object through the view and marks the basket changed.
            _bulkOrderGridView.CopyTradingObject();
            _isChange = true;
        }

        #endregion

        /// <summary>
        /// Writes a header line from the names of all the view's columns (those a loaded file must have), then one line per data row, with
        /// every cell followed by a comma. Commas inside a cell become spaces so the column count
        /// stays fixed. Example: "A,B" is written as "A B,".
        /// </summary>
        public void Savefile(string path)
        {
            // if path contains ..\
            // eg. ..\WorkSpace\Portfolio
            // get full path of ..\WorkSpace by usring GetFullPath method
            if (path.StartsWith("..\\"))
                path = Path.GetFullPath(ConfigurationService.getWorkSpacePath());
            SaveFileDialog dlg = new SaveFileDialog();
            // The CSV filter is offered, and the starting name comes from the title, e.g. "Basket
            // Management - nifty" becomes "nifty".
            dlg.Filter = GetFileTypes(_csvFileType, "Basket Management"); //select file type as csv filter
            dlg.FileName = SaveFileName(Text);
            dlg.InitialDirectory = path;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                StringBuilder sb = new StringBuilder();
                string data_cell = string.Empty;
                // An empty grid leaves the builder empty, so nothing is written and the change
                // flag stays set.
                if (_bulkOrderGridView != null && _bulkOrderGridView.RowCount > 0)
                {
                    string[][] data;
                    int bulkOrderCount = _bulkOrderGridView.RowCount;
                    for (int col_cnt = 0; col_cnt < _bulkOrderGridView.AvailableColumns.Count; col_cnt++)
                        sb.Append(_bulkOrderGridView.AvailableColumns[col_cnt] + ",");
                    sb.AppendLine(); //Add CSV column headings

                    // Data rows are read from index 1 through RowCount; the heading line comes
                    // from AvailableColumns rather than from the data.
                    data = _bulkOrderGridView.GetFullData(true);
                    for (int row_cnt = 1; row_cnt <= bulkOrderCount; row_cnt++)
                    {
                        for (int col_cnt = 0; col_cnt < _bulkOrderGridView.AvailableColumns.Count; col_cnt++)
                        {
                            data_cell = data[row_cnt][col_cnt] ?? string.Empty;
                            if (data_cell.Contains(",")) //if cell contains ',', DataRow will split into more cells 
                                data_cell = data_cell.Replace(",", " ");
                            sb.Append(data_cell + ",");
                        }
                        sb.AppendLine();
                    }
                }
                if (sb.Length > 0)
                {
                    string fileName = dlg.FileName;
                    // A name with neither extension gets ".bst" added even though the content is
                    // CSV, e.g. "nifty" is written as "nifty.bst".
                    if (!fileName.EndsWith(".bst") && !fileName.EndsWith(".csv"))
                        fileName += ".bst";
                        
                    if (fileName != "")
                    {
                        using (StreamWriter sw = new StreamWriter(fileName))
                        {
                            sw.Write(sb);
                            sw.Close();
                        }
                        // The title becomes the dialog's full path without the view prefix, unlike
                        // the titles set by LoadData and SaveToTxtFile.
                        this.Text = dlg.FileName;
                        _isChange = false;
                    }
                }
            }
            // The dialog is disposed after either result.
            dlg.Dispose();
        }

        /// <summary>
        /// Saves through the view's own text writer with a .bst default; the form's close prompt
        /// and the unsaved-change prompt in ShowMessage both use it.
        /// </summary>
        public void SaveToTxtFile()
        {

            string path = ConfigurationService.getWorkSpacePath();
            SaveFileDialog dlg = new SaveFileDialog();
            if (path.StartsWith("..\\"))
                path = Path.GetFullPath(ConfigurationService.getWorkSpacePath());
            dlg.InitialDirectory = path;
            dlg.RestoreDirectory = true;
            dlg.FileName = SaveFileName(Text);
            // With DefaultExt set, the dialog adds ".bst" to a name typed without an extension,
            // and the view writes to that dialog name.
            dlg.DefaultExt = "bst";
            dlg.Filter = GetFileTypes(_fileType, "Basket Management");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string fileName = dlg.FileName;

                fileName = (fileName.IndexOf(".bst") == -1) ? fileName + ".bst" : fileName;

                if (fileName != "")
                {
                    // Only the bare file name goes into the title, e.g. "C:\\b\\nifty.bst" gives
                    // "Basket Management - nifty".
                    fileName = SaveFileName(fileName);
                    _bulkOrderGridView.SaveToTextFile(dlg.FileName);
                    this.Text = _frmName + fileName.Replace(".bst", "");
                    _isChange = false;
                }

            }
            dlg.Dispose();
        }
        /// <summary>
        /// Maps the display labels to the grid's filter values: "Non Transmitted" to "N.Xmitted",
        /// "Transmitted" to "Xmitted" and "All" to "ALL"; any other criterion passes through
        /// unchanged.
        /// </summary>
        public void CreateFilter(string criteria)
        {
            _filterBy = criteria;
            if (criteria == "Non Transmitted")
                criteria = "N.Xmitted";
            else if (criteria == "Transmitted")
                criteria = "Xmitted";
            else if (criteria == "All")
                criteria = "ALL";
            _bulkOrderGridView.ChangeFilter(criteria);
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Initializes the view.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="viewName">Name of the view.</param>
        private void InitializeView(object data, string viewName)
        {
            // The view takes the grid, the context menu and this form as its owner, with the view
            // name selecting its behaviour.
            _bulkOrderGridView = new BulkOrderView(grdBasketManagement, cxtBulkOrders, "RS", viewName, true, this, Action.None, BuyOrSellType.None, TradeOrderType.BULKORDER, data, "BulkOrder");
            cxtBulkOrders.Opening += cxtBulkOrders_Opening;
            _bulkOrderGridView.OnUserMenuItemClicked += bulkOrderEquityView_OnUserMenuItemClicked;
            _bulkOrderGridView.OnViewDataDeleted += bulkOrderGridView_OnViewDataDeleted;
            _bulkOrderGridView.CanShowRowHeader = false;
            _bulkOrderGridView.CanDragRow = false;
            _bulkOrderGridView.BackGroundColor = Color.White;
            _bulkOrderGridView.ForeGroundColor = Color.Black;
            _bulkOrderGridView.CanMoveColumn = false;
            // Until a profile of the basket is stored, the grid shows the basket's columns, with the code and the weightage
            // where Add reads them (1 and 3), rather than every bulk order column.
            if (_bulkOrderGridView.ViewColumnProfile.ColumnProfileName == null)
                _bulkOrderGridView.SelectedColumns = new ArrayList(Array.ConvertAll(new[] { "Market Segment", "Code", "Symbol", "Weightage", "B/S" },
                    name => _bulkOrderGridView.AvailableColumns.Cast<ColumnDefinition>().First(c => c.DisplayText == name)));
            // The grid is given the view as its data source only after the view's options and
            // columns are set.
            grdBasketManagement.DataSource = _bulkOrderGridView;

            //Set Trade Entry controls.
            _bulkOrderDataEntryView = _bulkOrderGridView.TradeEntryView;
            // The handler is attached before ControlsBinding, so events raised while binding and
            // refreshing the controls already apply the view's locking rules.
            _bulkOrderDataEntryView.OnEnableOrDisableControls += _bulkOrderDataEntryView_OnEnableOrDisableControls;
            ControlsBinding();
            // Enter in the entry fields clicks the Add/Modify button and so runs its validation.
            AcceptButton = btnAdd;
        }

        /// <summary>
        /// In views other than Basket Management, each time the entry view raises this event the
        /// segment, code, symbol and buy/sell controls are locked, so only the weightage stays
        /// editable there.
        /// </summary>
        private void _bulkOrderDataEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            if (!_ViewName.Equals(Commands.BasketManagement.ToString()))
            {
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)ColumnDefinationId.CMB_MARKET_SEGMENT, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)ColumnDefinationId.CMB_TOKEN, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)ColumnDefinationId.CMB_SCRIP_NAME, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)ColumnDefinationId.BUY_SELL, false);
                if(!_frmName.StartsWith("Bulk"))
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)ColumnDefinationId.INSTRUMENT_NAME, false);

                // Views that are neither Square Off nor Withdrawal also get the disabled Modify
                // button.
                if (!_frmName.StartsWith("Square") && !_frmName.StartsWith("Withdrawal"))
                {
                    ControlsVisible("Modify");
                }
            }
            else if (e.ColumnDefinationID == (int)ColumnDefinationId.CMB_MARKET_SEGMENT)
            {
                SetFocusToControl();
            }
        }

        /// <summary>
        /// Control Bindings.
        /// </summary>
        private void ControlsBinding()
        {
            // The combos get the lists named "EXCHANGE" and "BUYSELLTYPES"; Refresh runs once all
            // six controls are bound.
            _bulkOrderDataEntryView.SetControls((int)ColumnDefinationId.CMB_MARKET_SEGMENT, cboMarketSegment, "EXCHANGE");
            _bulkOrderDataEntryView.SetControls((int)ColumnDefinationId.INSTRUMENT_NAME, txtInstrName);
            _bulkOrderDataEntryView.SetControls((int)ColumnDefinationId.CMB_TOKEN, txtCode);
            _bulkOrderDataEntryView.SetControls((int)ColumnDefinationId.CMB_SCRIP_NAME, txtSymbol);
            _bulkOrderDataEntryView.SetControls((int)ColumnDefinationId.BUY_SELL, cboBuySell, "BUYSELLTYPES");
            _bulkOrderDataEntryView.SetControls((int)ColumnDefinationId.CMB_WEIGHTAGE, txtWeightage);
            _bulkOrderDataEntryView.Refresh();
        }

        /// <summary>
        /// Registerss for Control Events.
        /// </summary>
        private void RegisterControlEvent()
        {
            // All six buttons share one handler that dispatches on their text; code and weightage
            // take only keys passed by the numeric key filter.
            btnAdd.Click += Button_Click;
            btnSave.Click += Button_Click;
            btnLoad.Click += Button_Click;
            btnCreate.Click += Button_Click;
            btnRemove.Click += Button_Click;
            btnRemoveAll.Click += Button_Click;
            txtCode.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtWeightage.KeyPress += CommonUtility.numericTextBox_KeyPress;
        }
        /// <summary>
        /// Opens the dialog.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        private string OpenDialog(string source)
        {
            // The Menu source offers the save before the dialog; Button, Combo and PathToolStrip
            // offer it after, even when the dialog was cancelled; Cancel on that prompt returns an
            // empty string.
            if (_isChange && source == "Menu")
            {
                if (PreferencesController.IsAskToSavePrevBulkOrder && ShowMessage() == DialogResult.Cancel)
                    return "";
            }
            string fileName = string.Empty;
            string path = "";
            OpenFileDialog dlg = new OpenFileDialog();

            path = ConfigurationService.getWorkSpacePath();
            dlg.ShowReadOnly = true;
            if (_isCSVFile)
            {
                dlg.DefaultExt = "bst";
                dlg.Filter = GetFileTypes(_csvFileType, "Basket Management");
            }
            else
            {
                dlg.DefaultExt = "bst";
                dlg.Filter = GetFileTypes(_fileType, "Basket Management");
            }
            dlg.InitialDirectory = path;
            dlg.RestoreDirectory = true;
            DialogResult res = dlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                fileName = dlg.FileName;
            }
            else if (res == DialogResult.Cancel)
            {
                fileName = "";
            }
            dlg.Dispose();
            if (_isChange)
            {
                if (source == "Button" || source == "Combo" || source == "PathToolStrip")
                {
                    if(PreferencesController.IsAskToSavePrevBulkOrder && ShowMessage() == DialogResult.Cancel)
                        return "";
                }
            }

            return fileName;
        }
        /// <summary>
        /// Saves the name of the file.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <returns></returns>
        private static string SaveFileName(string title)
        {
            // A title with no backslash and " - " after its start yields the text after the first
            // " - ": "Basket Management - nifty" gives "nifty". Otherwise the text after the last
            // backslash is taken: "C:\\b\\nifty.bst" gives "nifty.bst", and with neither,
            // LastIndexOf returns -1 so "nifty" comes back whole.
            return title.IndexOf("\\") < 0 && title.IndexOf(" - ") > 0 ? title.Substring(title.IndexOf(" - ") + 3) : title.Substring(title.LastIndexOf("\\") + 1, title.Length - 1 - title.LastIndexOf("\\"));
        }

        private DialogResult ShowMessage()
        {
            // Yes saves through SaveToTxtFile before returning; callers abort only on Cancel, so
            // Yes followed by a cancelled save dialog still lets the load continue.
            DialogResult saveDialogResult = CommonUtility.ShowMessage("The contents have been changed. \n Do you want to save the changes?", string.Empty, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (saveDialogResult == DialogResult.Yes)
                SaveToTxtFile();
            return saveDialogResult;
        }

        /// <summary>
        /// Gets the file types.
        /// </summary>
        /// <param name="fileType">Type of the file.</param>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        private string GetFileTypes(string fileType, string source)
        {
            // Example: in the Square Off view "Basket Management Files (*.csv)|*.csv" becomes
            // "Square Off Files (*.csv)|*.csv"; the combined view keeps the basket wording.
            if (_ViewName.Equals(Commands.SquareOff.ToString()))
                fileType = fileType.Replace(source, "Square Off");
            else if (_ViewName.Equals(Commands.Withdrawal.ToString()))
                fileType = fileType.Replace(source, "Withdrawal ");
            return fileType;
        }

        private void ControlsVisible(string action)
        {
            // The basket view is left as is; other views get a disabled button reading Modify.
            if (!_ViewName.Equals(Commands.BasketManagement.ToString()))
            {
                btnAdd.Text = "Modify";
                btnAdd.Enabled = false;
            }
        }

         

        private void SetFocusToControl()
        {

        }

        #endregion Private Methods

        #region ITradeForm

        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Action action, string sender)
        {
            // Only the data argument is passed to the view.
            _bulkOrderGridView.SetDataToBulkOrder(data);
        }

        #endregion ITradeForm

        #region Windows Forms Designer generated code

        /// <summary>
        /// Designer container for the context menu and tooltip; Dispose releases it with the form.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        //此方法不能用代码编辑器修改。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle baseStyleHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle baseStyleStandard = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle baseStyleColHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle baseStyleRowHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblWeightage = new System.Windows.Forms.Label();
            this.txtWeightage = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.grdBasketManagement = new EltaDor.CustomControls.VirtualGrid();
            this.cboMarketSegment = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblMarketSegment = new System.Windows.Forms.Label();
            this.lblInstrName = new System.Windows.Forms.Label();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.cxtBulkOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipWhatisThis = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBasketManagement)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.40414F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.59586F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Market Segment";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(109, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "label9";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(11, 168);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(49, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(329, 141);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(51, 21);
            this.cboBuySell.TabIndex = 10;
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(329, 126);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(47, 13);
            this.lblBuySell.TabIndex = 9;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // lblWeightage
            // 
            this.lblWeightage.AutoSize = true;
            this.lblWeightage.Location = new System.Drawing.Point(393, 126);
            this.lblWeightage.Name = "lblWeightage";
            this.lblWeightage.Size = new System.Drawing.Size(59, 13);
            this.lblWeightage.TabIndex = 11;
            this.lblWeightage.Text = "Weightage";
            // 
            // txtWeightage
            // 
            this.txtWeightage.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtWeightage.Location = new System.Drawing.Point(383, 141);
            this.txtWeightage.MaxLength = 3;
            this.txtWeightage.Name = "txtWeightage";
            this.txtWeightage.Size = new System.Drawing.Size(87, 20);
            this.txtWeightage.TabIndex = 12;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 6;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.button5, 2, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(205, 3);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(45, 23);
            this.button5.TabIndex = 3;
            this.button5.Text = "Load";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(475, 3);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(1, 23);
            this.button6.TabIndex = 6;
            this.button6.Text = "Save";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 6;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.button7, 2, 0);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(205, 3);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(45, 23);
            this.button7.TabIndex = 3;
            this.button7.Text = "Load";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(475, 3);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(1, 23);
            this.button8.TabIndex = 6;
            this.button8.Text = "Save";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // grdBasketManagement
            // 
            baseStyleHeader.Name = "Header";
            baseStyleHeader.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            baseStyleHeader.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            baseStyleHeader.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            baseStyleHeader.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            baseStyleHeader.StyleInfo.CellType = "Header";
            baseStyleHeader.StyleInfo.Font.Bold = true;
            baseStyleHeader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Diagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            baseStyleHeader.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            baseStyleStandard.Name = "Standard";
            baseStyleStandard.StyleInfo.Font.Facename = "Tahoma";
            baseStyleStandard.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            baseStyleColHeader.Name = "Column Header";
            baseStyleColHeader.StyleInfo.BaseStyle = "Header";
            baseStyleColHeader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            baseStyleRowHeader.Name = "Row Header";
            baseStyleRowHeader.StyleInfo.BaseStyle = "Header";
            baseStyleRowHeader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            baseStyleRowHeader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.grdBasketManagement.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            baseStyleHeader,
            baseStyleStandard,
            baseStyleColHeader,
            baseStyleRowHeader});
            this.grdBasketManagement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdBasketManagement.ColCount = 16;
            this.grdBasketManagement.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdBasketManagement.DataSource = null;
            this.grdBasketManagement.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdBasketManagement.IsParentFormActive = false;
            this.grdBasketManagement.Location = new System.Drawing.Point(3, 16);
            this.grdBasketManagement.Name = "grdBasketManagement";
            this.grdBasketManagement.ReadOnly = true;
            this.grdBasketManagement.RowCount = 3;
            this.grdBasketManagement.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdBasketManagement.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeData;
            this.grdBasketManagement.Size = new System.Drawing.Size(473, 106);
            this.grdBasketManagement.SmartSizeBox = false;
            this.grdBasketManagement.TabIndex = 0;
            this.grdBasketManagement.TabStop = false;
            this.grdBasketManagement.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdBasketManagement.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdBasketManagement_CellDoubleClick);
            this.grdBasketManagement.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdBasketManagement_MouseClick);
            this.grdBasketManagement.MouseLeave += new System.EventHandler(this.grdBasketManagement_MouseLeave);
            // 
            // cboMarketSegment
            // 
            this.cboMarketSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketSegment.FormattingEnabled = true;
            this.cboMarketSegment.Location = new System.Drawing.Point(10, 141);
            this.cboMarketSegment.Name = "cboMarketSegment";
            this.cboMarketSegment.Size = new System.Drawing.Size(84, 21);
            this.cboMarketSegment.TabIndex = 2;
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(154, 141);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(171, 20);
            this.txtSymbol.TabIndex = 8;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(206, 125);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 7;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(98, 141);
            this.txtCode.MaxLength = 12;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(52, 20);
            this.txtCode.TabIndex = 6;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(103, 125);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 5;
            this.lblCode.Text = "Code";
            // 
            // lblMarketSegment
            // 
            this.lblMarketSegment.AutoSize = true;
            this.lblMarketSegment.Location = new System.Drawing.Point(10, 125);
            this.lblMarketSegment.Name = "lblMarketSegment";
            this.lblMarketSegment.Size = new System.Drawing.Size(85, 13);
            this.lblMarketSegment.TabIndex = 1;
            this.lblMarketSegment.Text = "Market Segment";
            // 
            // lblInstrName
            // 
            this.lblInstrName.AutoSize = true;
            this.lblInstrName.Location = new System.Drawing.Point(2, 126);
            this.lblInstrName.Name = "lblInstrName";
            this.lblInstrName.Size = new System.Drawing.Size(58, 13);
            this.lblInstrName.TabIndex = 3;
            this.lblInstrName.Text = "Instr.Name";
            this.lblInstrName.Visible = false;
            // 
            // txtInstrName
            // 
            this.txtInstrName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrName.Location = new System.Drawing.Point(6, 141);
            this.txtInstrName.MaxLength = 6;
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(25, 20);
            this.txtInstrName.TabIndex = 4;
            this.txtInstrName.Visible = false;
            // 
            // cxtBulkOrders
            // 
            this.cxtBulkOrders.Name = "cxtBulkOrders";
            this.cxtBulkOrders.Size = new System.Drawing.Size(61, 4);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.btnRemoveAll);
            this.groupBox1.Controls.Add(this.btnCreate);
            this.groupBox1.Controls.Add(this.btnLoad);
            this.groupBox1.Controls.Add(this.grdBasketManagement);
            this.groupBox1.Controls.Add(this.cboBuySell);
            this.groupBox1.Controls.Add(this.txtSymbol);
            this.groupBox1.Controls.Add(this.lblMarketSegment);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.txtInstrName);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.lblSymbol);
            this.groupBox1.Controls.Add(this.lblCode);
            this.groupBox1.Controls.Add(this.lblBuySell);
            this.groupBox1.Controls.Add(this.txtWeightage);
            this.groupBox1.Controls.Add(this.lblWeightage);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.cboMarketSegment);
            this.groupBox1.Controls.Add(this.lblInstrName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(479, 196);
            this.groupBox1.TabIndex = 69;
            this.groupBox1.TabStop = false;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(64, 168);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(62, 23);
            this.btnRemove.TabIndex = 14;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(129, 168);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(70, 23);
            this.btnRemoveAll.TabIndex = 15;
            this.btnRemoveAll.Text = "Re&move All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(203, 168);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(80, 23);
            this.btnCreate.TabIndex = 16;
            this.btnCreate.Text = "&Clear Basket";
            this.btnCreate.UseVisualStyleBackColor = true;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(367, 168);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 18;
            this.btnLoad.Text = "&Load Basket";
            this.btnLoad.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(286, 168);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "&Save Basket";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // BasketManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(479, 196);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "BasketManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BasketManagement";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BasketManagement_FormClosing);
            this.Load += new System.EventHandler(this.BasketManagement_Load);
            this.Shown += new System.EventHandler(this.BasketManagement_Shown);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBasketManagement)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblWeightage;
        private System.Windows.Forms.ComboBox cboBuySell;
        /// <summary>
        /// MaxLength 3 limits the weightage to three digits, enough for 100.
        /// </summary>
        private System.Windows.Forms.TextBox txtWeightage;
        /// <summary>
        /// Its DataSource becomes the BulkOrderView in InitializeView, replacing the null the
        /// designer assigns.
        /// </summary>
        private EltaDor.CustomControls.VirtualGrid grdBasketManagement;
        private System.Windows.Forms.Label lblBuySell;
        /// <summary>
        /// Its text switches between Add and Modify, which drives both IsModify and the
        /// Button_Click dispatch.
        /// </summary>
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ComboBox cboMarketSegment;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblMarketSegment;
        private System.Windows.Forms.Label lblInstrName;
        private System.Windows.Forms.TextBox txtInstrName;
        /// <summary>
        /// Handed to the BulkOrderView; the Opening handler looks up its items by key.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxtBulkOrders;
        private System.Windows.Forms.ToolTip toolTipWhatisThis;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Button btnCreate;

        #endregion
    }
}
