/*
 * Shows a grid of dealer client mappings that can be filtered by client name or client code and
 * exported to CSV. On load, InitializeView pulls all client details once through the DAL, keeps
 * the DataSet in _dsClientDetails and binds it to grdDealerMap through a VirtualGridDataView. Each
 * keystroke in txtClient updates _selectedClient, and SearchResult rebuilds the grid from a
 * prefix-filtered copy of the cached table, so no further database query is made. The form can
 * also be recreated from a saved workspace Hashtable, which changes how Load styles the view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.CustomControls;
using EltaDor.DAL;

namespace EltaDor.UI.Forms.View
{
    public partial class DealerClientMapViewForm : BaseForm, ICustomize, IWorkspace
    {
        /// <summary>
        /// Prefix for error codes passed to the logger; each handler appends its own suffix, such
        /// as "1" or "3".
        /// </summary>
        string strMessageString = "Forms.View.DealerClientMapViewForm.";
        /// <summary>
        /// Trimmed search text, written by txtClient_KeyUp and read by SearchResult.
        /// </summary>
        string _selectedClient = "";
        public DealerClientMapViewForm()
        {
            InitializeComponent();
        }


        #region Events

        private void DealerClientMapViewForm_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeView();
                // When LoadWorkspaceDetails triggered this Load through Show(), the default
                // styling is skipped here so the saved colours it applies afterwards are not
                // overwritten.
                if (!_isLoadingFromWorkspace)
                {
                    formCustomize(this.Name, false);
                    _myView.RefreshGrid();
                    _myView.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
                    _myView.CanShowRowHeader = false;
                    _myView.BackGroundColor = Color.White;
                    _myView.ForeGroundColor = Color.Black;
                    _myView.CanShowColumnHeader = true;
                    _myView.CanSort = true;
                }
                ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("DealerClientMapViewForm_Load", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while the grid or text box has
        /// focus.
        /// </summary>
        private void DealerClientMapViewForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void DealerClientMapViewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion
        #region interface

        public void Customize(CustomizeDO customizeDO)
        {
            // Reapplies the stored form customization and then repaints the grid so new settings
            // show at once.
            formCustomize(this.Name, false);
            grdDealerMap.RefreshGrid();
        }

        public void GetColors()
        {
        }

        public void GetFonts()
        {
        }
        #endregion

        #region Workspace

        VirtualGridDataView _myView;
        bool _isLoadingFromWorkspace = false;

        /// <summary>
        /// Sets the workspace Details.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The flag must be set before Show(), because Show() raises Load, which reads it to
            // decide whether to apply default styling.
            _isLoadingFromWorkspace = true;

            this.MdiParent = mainFormInstance;
            if (wspTable.ContainsKey("Name"))
                this.Text = wspTable["Name"].ToString();
            this.Show();
            // _myView is only created during Load, so the saved colours can be applied only after
            // Show() has run.
            if (_myView != null && wspTable.ContainsKey("GridBackColor"))
            {
                _myView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (_myView != null && wspTable.ContainsKey("GridForeColor"))
            {
                _myView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            // SaveWorkspaceDetails always stores "Yes", so a restored form always reloads its data
            // here.
            if (_myView != null && wspTable.ContainsKey("Data") && wspTable["Data"].Equals("Yes"))
            {
                _myView.GetData();
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }

            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                this.Size = new Size(Convert.ToInt32((wspTable["Width"])), Convert.ToInt32((wspTable["Height"])));
            }


        }
        /// <summary>
        /// Saves the Workspace Details.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // Keys written here match the keys LoadWorkspaceDetails reads back; the title-bar
            // style is stored as the FormBorderStyle value itself.
            Hashtable stateTable = new Hashtable();
            stateTable["GridBackColor"] = _myView.BackGroundColor;
            stateTable["GridForeColor"] = _myView.ForeGroundColor;
            stateTable["Top"] = this.Top;
            stateTable["Left"] = this.Left;
            stateTable["Width"] = this.Size.Width;
            stateTable["Height"] = this.Size.Height;
            stateTable["Name"] = this.Text;
            stateTable["Data"] = "Yes";
            stateTable["TitleBar"] = this.FormBorderStyle;

            return stateTable;
        }
        #endregion Workspace

        /// <summary>
        /// Full, unfiltered result of the one query; every search filters this cached copy.
        /// </summary>
        DataSet _dsClientDetails;
        private void InitializeView()
        {
            using (DealerClientMapDAL dalObj = new DealerClientMapDAL())
            {
                _dsClientDetails = dalObj.GetClientDetails();
            }
            // The grid view is created only when the query returned at least one table; otherwise
            // _myView stays null and the handlers that check for null skip their work.
            if (_dsClientDetails != null && _dsClientDetails.Tables.Count > 0)
            {
                _myView = new VirtualGridDataView(grdDealerMap, cxtMenuDealerClient, "DS", "");
                _myView.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
                _myView.CanShowRowHeader = false;
                _myView.BackGroundColor = Color.White;
                _myView.ForeGroundColor = Color.Black;
                _myView.CanShowColumnHeader = true;
                _myView.CanSort = true;
                _myView.ShowGrid = PreferencesController.ShowGrid;
                grdDealerMap.DataSource = _myView;
                _myView.AddCompleted(_dsClientDetails.Tables[0]);
                // Sort column 2 when the preference is to sort by client name, otherwise column 1.
                if (PreferencesController.IsSortingByClientName)
                {
                    _myView.SortColumn(2);
                }
                else
                {
                    _myView.SortColumn(1);
                }

                // The context menu and the view's menu-click event are hooked up only when a view
                // exists, which is what lets the CSV export work.
                cxtMenuDealerClient.Opening += new System.ComponentModel.CancelEventHandler(cxtMenuDealerClient_Opening);

                _myView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_myView_OnUserMenuItemClicked);

                applyLayout(_myView.Name);
            }
            // Setting Checked here raises rbClientCode_CheckedChanged; at this point the search
            // box is still empty, so it only moves the current cell.
            if (PreferencesController.IsSortingByClientName)
            {
                rbClientName.Checked = true;
                rbClientCode.Checked = false;
            }
            else
            {
                rbClientCode.Checked = true;
                rbClientName.Checked = false;
            }
            

        }

        private void DealerClientMapViewForm_Shown(object sender, EventArgs e)
        {
            // Row 1 is the first data row; row 0 holds the column headers.
            if (_myView != null && _myView.RowCount > 0)
                grdDealerMap.SelectRow(1);
        }

        /// <summary>
        /// Two radio buttons in the same panel uncheck each other, so this handler runs on every
        /// switch between name and code. That is why the empty name handler is enough. It re-runs
        /// any active search so the filter moves to the newly chosen column.
        /// </summary>
        private void rbClientCode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtClient.Text))
                {
                    SearchResult();
                }
                if (grdDealerMap.RowCount > 0)
                {
                   
                    // Moves the current cell to the first data row and column and gives the grid
                    // focus.
                    grdDealerMap.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.SetFocus);

                }
            }
            catch (Exception exc)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("MapClients_KeyPress", exc, strMessageString + "3");
            }
        }

        private void rbClientName_CheckedChanged(object sender, EventArgs e)
        {
        }

       
        /// <summary>
        /// Rebuilds the grid contents from the cached table. With no data or an empty search it
        /// restores the full table, for example after Backspace clears the box. Otherwise it keeps
        /// rows whose chosen column starts with the search text. For example, "AB" with Client Name
        /// checked becomes the filter "ClientName Like 'AB%'", sorted by ClientName. Any exception
        /// is swallowed and the grid keeps its previous contents.
        /// </summary>
        private void SearchResult()
        {
            try
            {
                if (_dsClientDetails == null || _dsClientDetails.Tables[0].Rows.Count == 0 || string.IsNullOrEmpty(_selectedClient))
                {
                    if (_dsClientDetails != null && _dsClientDetails.Tables.Count > 0)
                    {
                        _myView.AddCompleted(_dsClientDetails.Tables[0]);
                    }
                }
                else
                {
                    DataView dvSearchClients = null;
                    if (rbClientName.Checked)
                    {
                        // OriginalRows filters the rows as they were loaded, and ToTable copies
                        // the matches so the view gets a standalone table.
                        dvSearchClients = new DataView(_dsClientDetails.Tables[0], "ClientName Like '" + EscapeLikeValue(_selectedClient) + "%'", "ClientName",
                                 DataViewRowState.OriginalRows); 
                    }
                    else
                    {
                        dvSearchClients = new DataView(_dsClientDetails.Tables[0], "ClientId Like '" + EscapeLikeValue(_selectedClient) + "%'", "ClientId",
                                    DataViewRowState.OriginalRows); 
                    }
                    _myView.AddCompleted(dvSearchClients.ToTable());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes user text literal inside a DataView LIKE filter. The wildcards and bracket
        /// characters are wrapped in brackets, and single quotes are doubled so they cannot end the
        /// string literal. For example, O'B% becomes O''B[%].
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    escaped.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    escaped.Append("''");
                else
                    escaped.Append(ch);
            }
            return escaped.ToString();
        }

        private void txtClient_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves keyboard focus from the search box to the first data cell, so
            // the user can browse the results.
            if (e.KeyValue == (int)Keys.Down)
            {
                if (grdDealerMap.RowCount > 0)
                {
                    grdDealerMap.Focus();
                    grdDealerMap.Select();
                    this.grdDealerMap.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.SetFocus);
                }
            }
        }

        /// <summary>
        /// The search runs on key release, when txtClient.Text already includes the new character.
        /// The branch depends on the stored sort preference, not on the radio buttons. Under name
        /// sorting, Delete also triggers a search; under code sorting, only Backspace triggers one
        /// when the box is empty.
        /// </summary>
        private void txtClient_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                _selectedClient = Convert.ToString(txtClient.Text).Trim();
                if (PreferencesController.IsSortingByClientName)
                {
                    _selectedClient = Convert.ToString(txtClient.Text).Trim();
                    if (!string.IsNullOrEmpty(_selectedClient) || e.KeyData == Keys.Back || e.KeyData == Keys.Delete)
                    { 
                        SearchResult();
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(_selectedClient) || e.KeyData == Keys.Back)
                    {
                        SearchResult();
                    }
                }
            }
            catch { } 

        }

        private void txtClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Semicolons, quotes and percent signs are rejected as they are typed, and lowercase
            // letters are upper-cased. So the search text is always upper-case.
            if (e.KeyChar == ';' || e.KeyChar == '\'' || e.KeyChar == '%')
            {
                e.Handled = true;
            }

            if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
        }

        /// <summary>
        /// The Save item is enabled only when the grid has rows. Errors, such as the menu having no
        /// "mnuSave" item, are ignored.
        /// </summary>
        void cxtMenuDealerClient_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                cxtMenuDealerClient.Items["mnuSave"].Enabled = false;
                if (_myView.RowCount > 0)
                {
                    cxtMenuDealerClient.Items["mnuSave"].Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the view's own menu items; only "mnuSave" does anything.
        /// </summary>
        private void _myView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                String menuitemname = ((EltaDorMenuItem)sender).Name;
                switch (menuitemname)
                {
                    case ("mnuSave"):
                        StringBuilder sb;
                        string columnData = string.Empty;
                               sb = new StringBuilder();
                                // Builds CSV text: first a line of the selected column names, then
                                // one line per grid row. Every field is followed by a comma,
                                // including the last, so each line ends with a trailing comma.
                                if (_myView != null && _myView.RowCount > 0)
                                {
                                    int totalRecords = _myView.RowCount;
                                    for (int k = 0; k < _myView.SelectedColumns.Count; k++)
                                    {
                                        sb.Append(_myView.SelectedColumns[k] + ",");
                                    }
                                    sb.AppendLine();
                                    // Data rows are read from index 1 up to RowCount, so index 0
                                    // of gridData is never written.
                                    string[][] gridData = _myView.GetFullData(false);
                                    for (int rows = 1; rows <= totalRecords; rows++)
                                    {
                                        for (int j = 0; j < _myView.SelectedColumns.Count; j++)
                                        {
                                            columnData = gridData[rows][j];
                                            if (columnData.Contains(","))
                                            {
                                                // Commas inside a value are turned into spaces, so
                                                // "Smith, J" becomes "Smith  J" and the columns stay
                                                // aligned without quoting.
                                                columnData = columnData.Replace(",", " ");
                                            }
                                            sb.Append(columnData + ",");
                                        }
                                        sb.AppendLine();
                                    }
                                }
                        // sb is empty only when the grid had no rows, and in that case no dialog
                        // is shown.
                        if (sb.Length > 0)
                        {
                            string messageText = ConfigurationService.getSaveOrders();
                            SaveFileDialog fileDialog = new SaveFileDialog();
                            fileDialog.Filter = "Dealer clients map(*.csv)|*.csv";
                            // The dialog opens in the folder returned by
                            // ConfigurationService.getSaveOrders(). RestoreDirectory puts the
                            // process working directory back after the dialog closes.
                            fileDialog.InitialDirectory = messageText;
                            fileDialog.FileName = "DealerClientMap.csv";
                            fileDialog.RestoreDirectory = true;
                            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                string FileName = fileDialog.FileName;
                                if (FileName != "")
                                {
                                    using (StreamWriter wrObj = new StreamWriter(FileName))
                                    {
                                        wrObj.Write(sb);
                                        wrObj.Close();
                                    }
                                }
                            }
                            fileDialog.Dispose();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("cxtMenuDealerClient_Click : ", ex, "");
            }
        }
    }      

    }
