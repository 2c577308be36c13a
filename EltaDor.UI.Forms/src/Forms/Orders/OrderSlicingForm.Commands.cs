/*
 * Handles the order slicing window's events and commands by passing them to a BulkOrderView grid
 * model and its trade entry view. InitializeView creates both and wires them to the grid control,
 * so it has to run before any other member here uses _bulkOrderGridView or
 * _bulkOrderDataEntryView. The _isChange flag records unsaved edits: Copy, Remove, RemoveAll and
 * EnableButtonControl set it, loading or saving a file clears it, and closing asks to save while
 * it is set. SubmitAll registers the slice id in the application-wide
 * EltaDorApplication.DicProcessRunningSlice and runs the grid's SubmitAll on a new thread; while
 * that id is registered, closing only hides the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;  //for reflection ie., class definition and its members. 
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.UI.CustomControls;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Represents a OrderSlicingForm window.
    /// </summary>
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm, IDisposable
    {
        /// <summary>
        /// There are two paths. A slice with an id above zero that is not in the running set is
        /// torn down. Otherwise, for an id of zero or less or a slice still running, the close is
        /// cancelled and the form is only hidden. Both paths then save the grid's last-used
        /// profile. An exception is logged, and the close goes ahead unless Cancel was set before
        /// it was thrown.
        /// </summary>
        private void OrderSlicingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string exchange = "";
                string segment = "";
                string key = "";

                key = "SLICEORDER";

                // Close_FaID takes the slice id as text before any teardown, so it is set even
                // when the form is only hidden.
                Close_FaID = Convert.ToString(_bulkOrderGridView.OrderSliceId);
                // Example: an id of 0 (never submitted) or an id still present in the running
                // dictionary takes the else branch and hides the window instead of closing it.
                if (_bulkOrderGridView.OrderSliceId > 0 && !EltaDorApplication.DicProcessRunningSlice.ContainsKey(_bulkOrderGridView.OrderSliceId))
                {
                    // The save prompt appears only when edits are unsaved and the preference asks
                    // for it; answering No drops the edits and closing continues.
                    if (_isChange && PreferencesController.IsAskToSavePrevBulkOrder)
                    {
                        DialogResult result = CommonUtility.ShowMessage("The contents have been changed. \n Do you want to save the changes?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            SaveToTxtFile();
                        }

                    }
                    // This checks the whole application-wide dictionary, not only this form's id,
                    // so any slice running anywhere skips the grid, entry view and thread
                    // teardown.
                    if (EltaDorApplication.DicProcessRunningSlice.Count == 0)
                    {
                        _bulkOrderGridView.CloseGridView();
                        _bulkOrderDataEntryView.Clear();
                        _bulkOrderGridView.ClearTradingObject();
                        if (objthread != null)
                        {
                            // The background thread held in the objthread field is aborted and the
                            // field cleared, so a second close cannot abort it again.
                            objthread.Abort();
                            objthread = null;
                        }
                    }
                    //De-registering the Events....
                    if (_bulkOrderGridView != null)
                    {
                        // Events are deregistered and rows removed whenever the grid exists, even
                        // when another slice is still running elsewhere.
                        DeregisterBulkViewEvent();
                        _bulkOrderGridView.RemoveAll();
                    }
                    if (EltaDorApplication.DicProcessRunningSlice.Count == 0)
                    {
                        //Deregistering the LTP Depth for the Scrip...
                        if (_bulkOrderGridView != null)
                        {
                            // The entry view values keyed 164 and 167 are read as exchange and
                            // segment to build the market depth deregistration key.
                            exchange = Convert.ToString(_bulkOrderDataEntryView.GetValue(164));
                            segment = Convert.ToString(_bulkOrderDataEntryView.GetValue(167));
                            // Example: "FONSE" is rewritten to "NSE" and then takes the next
                            // branch, so "EQ" is appended to the segment; other exchanges keep
                            // both values as read.
                            if (exchange == "FONSE")
                            {
                                exchange = "NSE";
                            }
                            if (exchange == "NSE")
                            {
                                segment = segment + "EQ";
                            }
                            _bulkOrderGridView.CloseViewData();
                            _bulkOrderGridView.DeregisteredMDepth(exchange, segment);
                        }
                        // Dispose runs only in the case where no slice is running; otherwise the
                        // close proceeds without it.
                        Dispose();
                    }
                }
                else
                {
                    // FAOrderID is filled only when empty, so an id already set by SubmitAll is
                    // kept while the form is hidden.
                    if (string.IsNullOrEmpty(FAOrderID))
                    {
                        FAOrderID = Convert.ToString(_bulkOrderGridView.OrderSliceId);
                    }
                    Hide();
                    // Cancelling the close keeps the window alive so the running slice's form can
                    // be shown again later.
                    e.Cancel = true;
                }
                if (_bulkOrderGridView != null)
                {
                    // This runs on both the close and the hide path, under the SLICEORDER key set
                    // above.
                    _bulkOrderGridView.SaveLastUsedProfile(key);
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderSlicingForm_FormClosing", ex, "OrderSlicingForm");
            }
        }

        private void grdBulkOrderUpload_CellDoubleClick(object sender, GridCellClickEventArgs e)
        {
            // Only rows 1 to RowCount open Modify; row 0 and indexes past the last data row are
            // ignored.
            if (e.RowIndex <= RowCount && e.RowIndex > 0)
            {
                Modify();
            }
        }

        private void OrderSlicingForm_Shown(object sender, EventArgs e)
        {
            SetFocusToControl();

            // Focus moves to the total quantity box only for the SLICEORDER form type when the
            // first packet trading object has a non-empty value keyed 167; _packetdata must be a
            // TradingObject array with at least one element.
            if (formType.ToUpper() == "SLICEORDER")
            {
                if (_packetdata != null && !String.IsNullOrEmpty((string)((TradingObject[])_packetdata)[0].GetValue(167)))
                {
                    txtTotalQty.Focus();
                    txtTotalQty.Select();

                }
            }

        }

        private void mnuMainFile_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu items are matched by their exact Text, so renaming "Load" or "Save" stops this
            // handler from acting.
            if (e.ClickedItem.Text.Equals("Load"))
            {
                // The "Menu" source always opens a file dialog in LoadData, and "All" is passed as
                // the exchange.
                LoadData("Menu", string.Empty, "All");
            }
            else if (e.ClickedItem.Text.Equals("Save"))
            {
                SaveToTxtFile();
            }
        }

        private void mnuMainFile_DropDownOpening(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RdoIncrementorDecrement_Click(object sender, EventArgs e)
        {

        }

        private void RdoSlicingType_Click(object sender, EventArgs e)
        {
            // The slice type combo is disabled, and its DataSource is cleared only when it holds
            // items.
            cboSliceType.Enabled = false;
            if (cboSliceType.Items.Count > 0)
            {
                cboSliceType.DataSource = null;
            }

        }

        private void chkEnbleTime_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region ISecurityToolbar Members

        /// <summary>
        /// Add scrip in windows
        /// </summary>
        /// <param name="sourceName"> EQ,FO,CUR</param>
        /// <param name="scripCode">Symbol</param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // The call is forwarded unchanged to the grid view, which holds the scrip list.
            _bulkOrderGridView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
        }


        #endregion ISecurityToolbar Members

        #region IWorkspace Members

        /// <summary>
        /// Save the current view
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // The keys must match those read by LoadWorkspaceDetails; each value is stored with
            // the type it is cast back to there.
            return new Hashtable()
                        {
                            {"CurrentLocation",Location},
                            {"CurrentSize",Size},
                            {"TitleBar",FormBorderStyle},
                            {"Grid",_bulkOrderGridView.ShowGrid},
                            {"ViewName",_bulkOrderGridView.Name},
                            {"SelectedColumns",_bulkOrderGridView.SelectedColumns}
                        };
        }

        /// <summary>
        /// Load custom workspace 
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            //Sets parent
            MdiParent = mainFormInstance;

            // The form is shown first and then sized and placed. Any missing key keeps the current
            // value, and a value of another type throws InvalidCastException, which is not caught
            // here.
            Show();

            //Change view name
            _bulkOrderGridView.Name = wspTable.ContainsKey("ViewName") ? (string)wspTable["ViewName"] : _bulkOrderGridView.Name;

            //Size
            Size = wspTable.ContainsKey("CurrentSize") ? (Size)wspTable["CurrentSize"] : Size;

            //Location
            Location = wspTable.ContainsKey("CurrentLocation") ? (Point)wspTable["CurrentLocation"] : Location;

            //set the selected columns
            _bulkOrderGridView.SelectedColumns = wspTable.ContainsKey("SelectedColumns") ? (ArrayList)wspTable["SelectedColumns"] : _bulkOrderGridView.SelectedColumns;

            //Titlebar
            FormBorderStyle = wspTable.ContainsKey("TitleBar") ? (FormBorderStyle)wspTable["TitleBar"] : FormBorderStyle;

            //Grid toggle
            _bulkOrderGridView.ShowGrid = wspTable.ContainsKey("Grid") ? (bool)wspTable["Grid"] : _bulkOrderGridView.ShowGrid;
        }

        #endregion IWorkspace Members

        #region IPrintable Members

        /// <summary>
        /// Print the current view
        /// </summary>
        public void Print()
        {
            // The grid data (from GetData(false)), headings, counts and names are passed to
            // PrintReport as a single snapshot of the current view.
            PrintReport.Print(_bulkOrderGridView.GetData(false), _bulkOrderGridView.ColumnHeadings, _bulkOrderGridView.ColCount, _bulkOrderGridView.RowCount, _bulkOrderGridView.Name, _bulkOrderGridView.ProfileName, _bulkOrderGridView.PortFolioName);
        }
        /// <summary>
        /// A non-empty msg hides the progress bar for slice types other than POV, re-enables Add
        /// and the control box, and returns without marking a change. An empty msg marks _isChange,
        /// shows Stop for POV or Submit All otherwise, and sets focus.
        /// </summary>
        private void EnableButtonControl(string msg)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the method with the
                // same message.
                this.Invoke(new Action<string>((message) =>
                {
                    EnableButtonControl(message);
                }),new object[] { msg});
            }
            else
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    if (!Slice_Type.ToUpper().Equals("POV"))
                    {
                        lblProgress.Visible = false;
                        progressBarSlice.Visible = false;
                    }
                    btnAdd.Enabled = true;
                    ControlBox = true;
                    return;
                }
                _isChange = true;
                btnAdd.Enabled = true;
                // For POV the Stop button replaces Submit All; every other slice type gets Submit
                // All with Stop hidden.
                if (Slice_Type.ToUpper().Trim().Equals("POV"))
                {
                    btnSubmitAll.Enabled = false;
                    btnSubmitAll.Visible = false;
                    btnStop.Visible = true;
                    btnStop.Enabled = true;
                    if (btnStop.Visible && btnStop.Enabled == true)
                    {
                    }
                    else if (_bulkOrderGridView.RowCount > 0)
                    {
                        btnSubmitAll.Enabled = false;
                        btnSubmitAll.Visible = false;
                        btnStop.Visible = true;
                        btnStop.Enabled = true;
                    }

                }
                else
                {
                    btnStop.Visible = false;
                    btnStop.Enabled = false;
                    btnSubmitAll.Visible = true;
                    btnSubmitAll.Enabled = true;
                    if (btnSubmitAll.Visible && btnSubmitAll.Enabled == true)
                    {

                    }
                    else if (_bulkOrderGridView.RowCount > 0)
                    {
                        btnStop.Visible = false;
                        btnStop.Enabled = false;
                        btnSubmitAll.Visible = true;
                        btnSubmitAll.Enabled = true;
                    }
                }
                // Focus goes to whichever of Submit All (non-POV) or Stop (POV) is enabled and
                // visible; the Add text test checks for a case-sensitive "Re".
                if (Convert.ToString(btnAdd.Text).Contains("Re"))
                {
                    if (!Slice_Type.ToUpper().Equals("POV") && btnSubmitAll.Enabled && btnSubmitAll.Visible)
                    {
                        btnSubmitAll.Focus();
                    }
                    else if (Slice_Type.ToUpper().Equals("POV") && btnStop.Enabled && btnStop.Visible)
                    {
                        btnStop.Focus();
                    }
                }
                else if ((!Slice_Type.ToUpper().Equals("POV")) && btnSubmitAll.Enabled && btnSubmitAll.Visible)
                {
                    btnSubmitAll.Focus();
                }
                else if (Slice_Type.ToUpper().Equals("POV") && btnStop.Enabled && btnStop.Visible)
                {
                    btnStop.Focus();
                }

                // Both branches end with the control box restored, so the window can be closed
                // again.
                ControlBox = true;
            }
        }
        /// <summary>
        /// This returns the status string from AddTradingObjectToGrid; a call from another thread
        /// is run on the UI thread through delAddToGrid and its result passed back.
        /// </summary>
        private string AddToGrid()
        {
            string AddStatus = "";
            if (this.InvokeRequired)
            {
                AddStatus = (string)this.Invoke(new delAddToGrid(AddToGrid));
            }
            else
            {
                if (!Slice_Type.ToUpper().Equals("POV"))
                {
                    lblProgress.Visible = true;
                    progressBarSlice.Visible = true;
                    // The progress bar runs from 0 to the grid's QtySlicing value for slice types
                    // other than POV; POV shows no bar.
                    progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                    progressBarSlice.Value = 0;

                }

                // QtyUpdate stays true while the grid adds the trading object and is cleared once
                // the add returns.
                QtyUpdate = true;
                AddStatus = _bulkOrderGridView.AddTradingObjectToGrid();
                if (!Slice_Type.ToUpper().Equals("POV"))
                {
                    // An empty status counts as a successful add for non-POV slices and shows
                    // Submit All in place of Stop.
                    if (string.IsNullOrEmpty(AddStatus))
                    {
                        btnStop.Visible = false;
                        btnStop.Enabled = false;
                        btnSubmitAll.Visible = true;
                        btnSubmitAll.Enabled = true;
                    }
                    
                }
            }



            // On the cross-thread path this line runs on both the UI thread and the caller, so the
            // flag is false whichever thread returns last.
            QtyUpdate = false;
            return AddStatus;
        }
        /// <summary>
        /// Print preview of the current view
        /// </summary>
        public void PrintPreview()
        {
        }

        #endregion IPrintable Members

        #region Props
        /// <summary>
        /// This is read live from the grid, unlike the _rowCount field, which only holds a snapshot
        /// taken after a load.
        /// </summary>
        public int RowCount
        {
            get { return _bulkOrderGridView.RowCount; }
        }

        public bool OrderStatus
        {
            get { return _bulkOrderGridView.OrderStatus(); }
        }

        public int SelectedItems
        {
            // This is the number of selected row indexes in the grid, not a list of the rows.
            get { return _bulkOrderGridView.GetSelectedItemIndexes().Count; }
        }

        public string FilterBy
        {
            get { return _filterBy; }
        }
        public bool IsModify
        {
            get
            {
                // The test is an exact, case-sensitive match with the button text that Modify
                // sets.
                if (btnAdd.Text == "Modify")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion Props

        public bool IsBulkOrder
        {
            get
            {
                // The view name is compared with the enum member name BULKORDER as text.
                if (_ViewName.Equals(Commands.BULKORDER.ToString()))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// "Combo" and "PathToolStrip" use fileName when the file exists and open a dialog
        /// otherwise; "Menu" and "Button" always open a dialog; any other source uses fileName as
        /// given. Only paths containing ".upl" or ".csv" are loaded.
        /// </summary>
        public void LoadData(string source, string fileName, string exchange)
        {
            try
            {
                if (source == "Combo" || source == "PathToolStrip")
                {
                    if (!System.IO.File.Exists(fileName) || String.IsNullOrEmpty(fileName))
                    {
                        fileName = OpenDialog(source);
                    }
                    else
                    {
                        // The save prompt applies only when an existing file was passed; Cancel
                        // stops the load, and any other answer continues.
                        if (_isChange && PreferencesController.IsAskToSavePrevBulkOrder)
                        {
                            if (ShowMessage() != DialogResult.Cancel)
                            {

                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                else if (source == "Menu" || source == "Button")
                {

                    fileName = OpenDialog(source);
                }
                // LastIndexOf finds the extension text anywhere in the path. Example:
                // "orders.upl.bak" passes and is read as a .upl file.
                if (!String.IsNullOrEmpty(fileName) && System.IO.File.Exists(fileName) && (fileName.LastIndexOf(".upl") != -1 || fileName.LastIndexOf(".csv") != -1))
                {
                    // The grid is emptied before reading, so a load replaces the rows instead of
                    // adding to them.
                    _bulkOrderGridView.RemoveAll();
                    if (fileName.LastIndexOf(".upl") != -1)
                    {
                        _bulkOrderGridView.ReadFromTextFile(fileName, exchange);
                    }
                    else
                    {
                        _bulkOrderGridView.ReadFromCSVFile(fileName);
                    }
                    if (_ViewName.Equals(Commands.BULKORDER.ToString()))
                    {
                        btnAdd.Text = "Add";
                    }
                    else
                    {
                        btnAdd.Text = "Modify";
                    }
                    // The title becomes _frmName followed by SaveFileName(fileName).
                    Text = _frmName + SaveFileName(fileName);
                    _bulkOrderGridView.ClearTradingObject();
                    _isChange = false;
                    // _rowCount records how many rows the load produced.
                    _rowCount = _bulkOrderGridView.RowCount;
                }
                else
                {
                    // Only the "Button" source reports a failed load; other sources fail silently.
                    if (source == "Button")
                    {
                        CommonUtility.ShowMessage("Failed To Upload !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or the reader is logged under the corrupt-file
                // label, and the grid keeps whatever was loaded before the throw.
                ErrorLogger.HandleError("LoadData - Corrupt File", ex, "OrderSlicingForm");
            }
        }

        public void Remove()
        {
            // The selected row is removed, the trading object in the entry area is cleared, and
            // the controls return to their default state.
            _bulkOrderGridView.Remove();
            _bulkOrderGridView.ClearTradingObject();
            _isChange = true;
            ControlsVisible("");
        }

        public void RemoveAll()
        {
            // Nothing changes unless Yes is chosen; after removal the entry value keyed 1063 is
            // reset to "0" and the form returns to Add mode.
            DialogResult result = CommonUtility.ShowMessage("Remove all the orders?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                _bulkOrderGridView.RemoveAll();

                _bulkOrderDataEntryView.SetValue(1063, "0");

                _isChange = true;
                btnAdd.Text = "Add";
            }
        }

        public void Modify()
        {
            // The selected row is loaded into the entry area before the form switches to Modify
            // mode and the slicing controls are enabled or disabled.
            _bulkOrderGridView.GetModifyTradingObject();

            ControlsVisible("Modify");
            btnAdd.Text = "Modify";
            if (_bulkOrderGridView.IsSlicing)
            {
                TradingObjectEnableDisable(_ViewName);
            }
            if (btnAdd.Enabled == false)
            {
                btnAdd.Enabled = true;
            }
            // A selected row whose value keyed 822 is "Xmitted" switches the button back to Add,
            // so IsModify then reports false.
            if (_bulkOrderGridView.GetValueOfSelectedTradingObject(822).ToString() == "Xmitted")
            {
                btnAdd.Text = "Add";
            }
        }

        public void Submit()
        {
            DialogResult result = CommonUtility.ShowMessage("Are you sure to submit the Selected Orders?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                _bulkOrderGridView.Submit();
            }

            // The first row is selected whether or not the submission was confirmed.
            grdBulkOrderUpload.SelectRow(0);
        }

        public void SubmitAll()
        {
            // QtyUpdate is raised before the confirmation dialog and cleared after the thread
            // starts or when the answer is No.
            QtyUpdate = true;
            DialogResult result = CommonUtility.ShowMessage("Are you sure to submit all Orders?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                string OrderSlice_Id;
                // An id of zero or less means no slice id is assigned yet, so one is taken from
                // GetMaxOrderSliceId and stored on the grid.
                if (_bulkOrderGridView.OrderSliceId.ToString() == "" || _bulkOrderGridView.OrderSliceId.ToString() == null || Convert.ToInt32(_bulkOrderGridView.OrderSliceId.ToString()) <= 0)
                {
                    OrderSliceDAL _orderSliceDAL = new OrderSliceDAL();
                    try
                    {
                        OrderSlice_Id = _orderSliceDAL.GetMaxOrderSliceId().ToString();
                    }
                    finally
                    {
                        // The data access object is disposed in finally, so a failed lookup still
                        // releases it before the exception leaves SubmitAll.
                        if (_orderSliceDAL != null)
                        {
                            _orderSliceDAL.Dispose();
                            _orderSliceDAL = null;
                        }
                    }

                    _bulkOrderGridView.OrderSliceId = Convert.ToInt32(OrderSlice_Id);
                }
                else
                {
                    OrderSlice_Id = _bulkOrderGridView.OrderSliceId.ToString();
                }
                // Only TIMER slices are validated here; a failure re-enables Add and returns
                // before the id is registered as running.
                if (Slice_Type.ToUpper().Equals("TIMER"))
                {
                    if (!ValidateSlicing(OrderSlice_Id))
                    {
                        btnAdd.Enabled = true;
                        return;
                    }

                }
                
                progressBarSlice.Visible = false;
                lblProgress.Visible = false;

                // The running-slice dictionary guards against starting the same id twice; a
                // duplicate shows a message and starts nothing.
                if(!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(OrderSlice_Id)))
                {
                    EltaDorApplication.DicProcessRunningSlice.TryAdd(Convert.ToInt32(OrderSlice_Id), true);
                }
                else
                {
                    CommonUtility.ShowMessage("An Order process of Order Slice Id : " + OrderSlice_Id + " is already running.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                btnSubmitAll.Enabled = false;
                btnSubmitAll.Visible = false;
                btnAdd.Enabled = false;

                // MANUAL slices record an empty start time and disable the slicing group. Other
                // types record the grid's StartTime as HH:mm:ss, for example "09:15:00". A failed
                // update only shows a message, and submission still goes ahead.
                if (Slice_Type.ToUpper().Equals("MANUAL"))
                {
                    _bulkOrderGridView.UpdateSlicedTime(OrderSlice_Id, "StartTime", "");
                    grpSlicing.Enabled = false;
                    _bulkOrderDataEntryView.ControlEnableOrDisable(899, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable(170, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable(176, false);
                }
                else
                {
                    if (!_bulkOrderGridView.UpdateSlicedTime(OrderSlice_Id, "StartTime", _bulkOrderGridView.StartTime.ToString("HH:mm:ss")))
                    {
                        CommonUtility.ShowMessage("Due to some problem unable to slice order against FAOrder Id : " + OrderSlice_Id, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    EnableDisableControl(false, "SubmitAll");
                   
                    _bulkOrderDataEntryView.ControlEnableOrDisable(899, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable(170, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable(176, false);
                }
                // Setting OrderID and FAOrderID to the slice id lets the closing handler find the
                // slice and keep the form hidden while it runs.
                _bulkOrderGridView.OrderID = Convert.ToInt32(OrderSlice_Id);
                FAOrderID = OrderSlice_Id;

                btnStop.Visible = true;
                btnStop.Enabled = true;
                // The grid's SubmitAll runs on a new thread, so this method returns to the UI at
                // once with Stop shown.
                Thread objthread = new Thread(new ThreadStart(_bulkOrderGridView.SubmitAll));
                objthread.Start();
                QtyUpdate = false;

            }
            else { QtyUpdate = false; }

        }

        public void Copy()
        {
            _bulkOrderGridView.CopyTradingObject();
            _isChange = true;
        }

        public void SaveToTxtFile()
        {
            // The dialog opens in the workspace path and proposes a name derived from the current
            // title.
            string workSpacePath = ConfigurationService.getWorkSpacePath();

            using (SaveFileDialog saveFile = new SaveFileDialog())
            {
                saveFile.FileName = SaveFileName(Text);
                saveFile.InitialDirectory = workSpacePath;
                saveFile.RestoreDirectory = true;

                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFile.FileName;

                    // After a confirmed save, the grid writes to the name returned by
                    // SaveFileName, the title takes the dialog's full path, unsaved changes are
                    // cleared and the file combo is refreshed; Cancel leaves everything unchanged.
                    if (fileName != "")
                    {
                        fileName = SaveFileName(fileName);

                        _bulkOrderGridView.SaveToTextFile(fileName);

                        Text = saveFile.FileName;
                        _isChange = false;
                        FillCombo();
                    }
                }
            }
        }

        public void CreateFilter(string criteria)
        {
            // _filterBy keeps the label the user chose, while the grid receives the mapped status
            // text; labels that do not match any case are passed on unchanged.
            _filterBy = criteria;

            if (criteria == "Non Transmitted")
            {
                criteria = "N.Xmitted";
            }
            else if (criteria == "Transmitted")
            {
                criteria = "Xmitted";
            }
            else if (criteria == "All")
            {
                criteria = "All";
            }

            _bulkOrderGridView.ChangeFilter(criteria);
        }

        /// <summary>
        /// Initializes the order slicing view with the given data.
        /// </summary>
        private void InitializeView(object data, string viewName)
        {
            try
            {
                string _OrderSliceId;
                // The slice id is also stored in FAOrderID. Example: id 42 produces the grid query
                // "OrderSliceId = 42".
                _OrderSliceId = TradingObject.OrderSliceId.ToString();
                FAOrderID = _OrderSliceId;

                string querySlice = "OrderSliceId = " + _OrderSliceId;
                if (string.IsNullOrEmpty(_OrderSliceId))
                {
                    querySlice = "";
                }
                // The first trading object decides the colours. BUY gives the panels a blue tone
                // and selects index 0 in the buy/sell box; any other side gives a red tone and
                // index 1. data must be a non-empty TradingObject array.
                if (((TradingObject[])data)[0].BuyOrSell == BuyOrSellType.BUY)
                {
                    grpBoxTimer.BackColor = Color.FromArgb(25, 25, 125);
                    grpSlicing.BackColor = Color.FromArgb(25, 25, 125);
                    panel2.BackColor = Color.FromArgb(25, 25, 125);
                    pnlOrderDetails.BackColor = Color.FromArgb(25, 25, 125);
                    groupBox3.BackColor = Color.FromArgb(25, 25, 125);
                    pnlOrderSlicing.BackColor = Color.FromArgb(25, 25, 125);
                    cboBuySell.SelectedIndex = 0;
                }
                else
                {
                    grpBoxTimer.BackColor = Color.FromArgb(125, 25, 25);
                    grpSlicing.BackColor = Color.FromArgb(125, 25, 25);
                    panel2.BackColor = Color.FromArgb(125, 25, 25);
                    pnlOrderDetails.BackColor = Color.FromArgb(125, 25, 25);
                    groupBox3.BackColor = Color.FromArgb(125, 25, 25);
                    pnlOrderSlicing.BackColor = Color.FromArgb(125, 25, 25);
                    cboBuySell.SelectedIndex = 1;
                }
                // The grid view is created around the grid control and its context menu, with the
                // slicing query as its row filter.
                _bulkOrderGridView = new BulkOrderView(grdBulkOrderUpload, cxtBulkOrders, "RS", viewName, true, this, EltaDor.Utility.Enums.Action.NEW, BuyOrSellType.BUY, TradeOrderType.Slicing, data, "ORDERSLICING", querySlice);

                this.cxtBulkOrders.Opening += new System.ComponentModel.CancelEventHandler(this.cxtBulkOrders_Opening);

                _bulkOrderGridView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(bulkOrderEquityView_OnUserMenuItemClicked);
                _bulkOrderGridView.OnViewDataDeleted += new ViewDataChanged(bulkOrderGridView_OnViewDataDeleted);

                _bulkOrderGridView.CanShowRowHeader = false;
                _bulkOrderGridView.CanDragRow = false;


                _bulkOrderGridView.BackGroundColor = Color.White;
                _bulkOrderGridView.ForeGroundColor = Color.Black;
                // The grid control is bound to the view object, which supplies its rows.
                grdBulkOrderUpload.DataSource = _bulkOrderGridView;

                // The entry view comes from the grid view, so it is only valid after the grid view
                // is built; ControlsBinding runs after it is set.
                _bulkOrderDataEntryView = _bulkOrderGridView.TradeEntryView;
                _bulkOrderDataEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(_bulkOrderDataEntryView_OnEnableOrDisableControls);
                ControlsBinding();
                // The entry view value keyed 1800 is set to SLICEORDER, the same key the closing
                // handler uses for the last-used profile.
                _bulkOrderDataEntryView.SetValue(1800, "SLICEORDER");
                // The parsed id is written back to the grid so later submits reuse it instead of
                // fetching a new one.
                if (!(string.IsNullOrEmpty(_OrderSliceId)))
                {
                    _bulkOrderGridView.OrderSliceId = Convert.ToInt32(_OrderSliceId);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("InitializeView", ex, "OrderSlicingForm");
            }
        }
        public void LoadOrderSlicingData(DataSet BulkData)
        {
            try
            {
                // The entry area is cleared before the rows are replaced, so no stale trading
                // object remains from the previous slice.
                _bulkOrderGridView.ClearTradingObject();
                _bulkOrderGridView.LoadOrderSlicingData(BulkData);

                _isChange = false;
                _rowCount = _bulkOrderGridView.RowCount;
                // The message pump runs so the loaded rows are drawn before the entry view is
                // taken from the grid and the control state is updated.
                Application.DoEvents();
                _bulkOrderDataEntryView = _bulkOrderGridView.TradeEntryView; //association of the trade entry view with the bulkorder(equity) view.

                // A handler is added to the entry view's enable/disable event on each call.
                _bulkOrderDataEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(_bulkOrderDataEntryView_OnEnableOrDisableControls);
                // A non-empty load clears the process message here; the finally block clears it
                // again in every case.
                if (_rowCount > 0)//To hide the label on form
                {
                    lblProcessMsg.Text = "";
                }
                // The empty argument asks for the default control state after a load.
                EnableDisableControls("");
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("LoadOrderSlicingData", ex, "OrderSlicingForm");
                // The message pump also runs after a logged load error so the form stays
                // responsive.
                Application.DoEvents();
            }
            finally
            {

                // The process message is cleared and the UI pumped in every case, including after
                // a logged load error.
                lblProcessMsg.Text = "";
                Application.DoEvents();
            }

        }
    }
    
}
