/*
 * Shows market indexes in a virtual grid, filtered by exchange, and puts the last update time for
 * that exchange in the window caption. The constructor builds a VirtualGridDataView over the
 * designer grid and context menu. It then loads every index row through IndexDAL and pushes the
 * matching rows into the view as five-field packets. Picking an exchange in the context submenu
 * stores it in _exchangeName, then rebinds the grid and resets the caption. Update-time events
 * from the view record a time for each exchange and reset the caption. The form also saves and
 * restores its placement, grid colors and selected columns as a workspace hashtable, and prints
 * the view's current data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.CustomControls;
using EltaDor.UI.Utility;
using System.Collections;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Views;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.View
{
    public partial class IndexInformationForm : BaseForm, EltaDor.Framework.Interfaces.ICustomize, IWorkspace, IPrintable
    {
        /// <summary>
        /// Prefix for error-log identifiers; each handler appends its own code ("1", "2", "3", "6")
        /// so a logged error names its source.
        /// </summary>
        string strMessageString = "Forms.View.IndexInformationForm.";
        /// <summary>
        /// Current exchange filter, shared by IndexGridBind, subItem_Click and SetCaption; "All" or
        /// an empty value means no filter.
        /// </summary>
        string _exchangeName = "All";
        /// <summary>
        /// Maps each bound row's DisplayIndex to its Exchange, rebuilt on every bind.
        /// </summary>
        Hashtable tblIndexes = new Hashtable();
        /// <summary>
        /// Set by LoadWorkspaceDetails before Show, so the Load handler skips applying the default
        /// customization when a workspace restores the form.
        /// </summary>
        private bool _isLoadingFromWorkspace;

        string _strTitleCaption = "Index Information";

        /// <summary>
        /// Each exchange's time starts as the construction time, so the caption shows when the form
        /// opened until the first update arrives for that exchange.
        /// </summary>
        private string bseTime = DateTime.Now.ToLongTimeString();
        private string nseTime = DateTime.Now.ToLongTimeString();
        private string ncdexTime = DateTime.Now.ToLongTimeString();
        private string mcxTime = DateTime.Now.ToLongTimeString();
        private string mcxsxeqTime = DateTime.Now.ToLongTimeString();

        /// <summary>
        /// Has the same signature as SetCaption, so SetCaption can pass itself to Invoke.
        /// </summary>
        delegate void SetLastUpdateTime(string exchange);
        private string allTime = "";

        /// <summary>
        /// Order matters: InitializeComponent creates the grid and menu, InitialiseView wraps them
        /// in _indexMasterView, and IndexGridBind needs that view.
        /// </summary>
        public IndexInformationForm()
        {
            InitializeComponent();
            this.InitialiseView();
            IndexGridBind();
        }

        private void IndexInformation_Load(object sender, EventArgs e)
        {
            try
            {
                this.MaximizeBox = false;
                // Update-time events are subscribed only here, so events raised before the form
                // first loads never reach the caption.
                _indexMasterView.onLastUpDatedTime += new LastUpdatedTime(_indexMasterView_onLastUpDatedTime);
                if (!_isLoadingFromWorkspace)
                {
                    // Skipped on the workspace path, so the restored colors and columns are not
                    // overwritten by customized defaults.
                    this.formCustomize(_indexMasterView.Name, true);
                    ((ToolStripMenuItem)ctxtMenuIndexInfo.Items["mnuTitleBar"]).Checked = TitleBar;
                }
                // Assumes the default filter; with _exchangeName still "All", this shows the NSE
                // and BSE times together.
                SetCaption("All");
                ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("IndexInformation_Load", ex, strMessageString + "1");
            }
        }

        private void subItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The submenu is looked up by item name; each entry's text is an exchange name.
                EltaDorMenuItem viewIndex = (EltaDorMenuItem)ctxtMenuIndexInfo.Items["mnuViewIndexInfo"];
                foreach (ToolStripMenuItem menuItem in viewIndex.DropDownItems)
                {
                    // Items are matched by their ToString() text, so only the clicked entry stays
                    // checked and the others are cleared.
                    if (menuItem.ToString() == sender.ToString())
                    {
                        menuItem.Checked = true;
                    }
                    else
                    {
                        menuItem.Checked = false;
                    }
                }

                // For example, clicking "BSE" sets _exchangeName to "BSE", and the rebind then
                // filters with Exchange ='BSE'.
                _exchangeName = sender.ToString().Trim();

                IndexGridBind();
                SetCaption(_exchangeName);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("subItem_Click", ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// Runs each time the menu opens, so item states follow the current row count and grid
        /// setting.
        /// </summary>
        private void ctxtMenuIndexInfo_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ctxtMenuIndexInfo.Items["SizeToFitColumn"].Enabled = true;
                // "Size To Fit" is usable only when the view has rows; mnuViewIndexInfo is only
                // ever enabled here.
                if (_indexMasterView.RowCount > 0)
                {
                    ctxtMenuIndexInfo.Items["Size To Fit"].Enabled = true;
                    ctxtMenuIndexInfo.Items["mnuViewIndexInfo"].Enabled = true;
                }
                else
                {
                    ctxtMenuIndexInfo.Items["Size To Fit"].Enabled = false;
                }
                if (_indexMasterView.ShowGrid)
                {
                    ((ToolStripMenuItem)ctxtMenuIndexInfo.Items["mnuGrid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuIndexInfo.Items["mnuGrid"]).Checked = false;
                }
                ctxtMenuIndexInfo.Items["mnuRefresh"].Enabled = false;
                ctxtMenuIndexInfo.Items["mnuCopy"].Enabled = true;
                ctxtMenuIndexInfo.Items["mnuGraph"].Enabled = true;


            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ctxtMenuIndexInfo_Opening", ex, strMessageString + "2");
            }
        }

        private void IndexInformationForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void IndexInformationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Lets the view close before the form goes away; a failure is logged and does not
                // block closing.
                _indexMasterView.CloseView();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("IndexInformationForm_FormClosed", ex, strMessageString + "6");
            }
        }

        /// <summary>
        /// Reapplies the stored customization for this view name, then redraws the grid.
        /// </summary>
        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {
            this.formCustomize(_indexMasterView.Name, true);
            _gridIndexView.RefreshGrid();
        }
        public void GetColors()
        {

        }
        public void GetFonts()
        {

        }


        /// <summary>
        /// The keys written here are the ones LoadWorkspaceDetails reads back.
        /// </summary>
        public System.Collections.Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable.Add("CurrentLocation", Location);
            wspTable.Add("CurrentSize", Size);
            wspTable.Add("GridBackColor", _indexMasterView.BackGroundColor);
            wspTable.Add("GridForeColor", _indexMasterView.ForeGroundColor);
            wspTable.Add("SelectedColumns", _indexMasterView.SelectedColumns);

            return wspTable;
        }
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, System.Windows.Forms.Form mainFormInstance)
        {
            // Must be set before Show, because the first Show raises Load, which reads this flag.
            _isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            // Size and location are applied after Show; with StartPosition Manual they take effect
            // directly.
            this.Show();
            // The save side writes "CurrentSize"; "Size" is still read when that key is absent.
            if (wspTable.ContainsKey("CurrentSize"))
                this.Size = (System.Drawing.Size)wspTable["CurrentSize"];
            else if (wspTable.ContainsKey("Size"))
                this.Size = (System.Drawing.Size)wspTable["Size"];
            // Any missing key leaves the current value unchanged.
            if (wspTable.ContainsKey("CurrentLocation"))
                this.Location = (System.Drawing.Point)wspTable["CurrentLocation"];
            if (wspTable.ContainsKey("GridBackColor"))
                _indexMasterView.BackGroundColor = (System.Drawing.Color)wspTable["GridBackColor"];
            if (wspTable.ContainsKey("GridForeColor"))
                _indexMasterView.ForeGroundColor = (System.Drawing.Color)wspTable["GridForeColor"];
            if (wspTable.ContainsKey("SelectedColumns"))
                _indexMasterView.SelectedColumns = (ArrayList)wspTable["SelectedColumns"];

        }

        public void Print()
        {
            // Sends the view's current cells, headings and dimensions, along with its profile and
            // portfolio names, to the report printer.
            PrintReport.Print(_indexMasterView.GetData(false), _indexMasterView.ColumnHeadings, _indexMasterView.ColCount, _indexMasterView.RowCount, "Index Information", _indexMasterView.ProfileName, _indexMasterView.PortFolioName);
        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(_indexMasterView.GetData(false), _indexMasterView.ColumnHeadings, _indexMasterView.ColCount, _indexMasterView.RowCount, "Index Information", _indexMasterView.ProfileName, _indexMasterView.PortFolioName);
        }

        #region User Defined Functions

        private void InitialiseView()
        {
            // The view is built over the designer grid and menu; "QP" is the packet type the
            // update-time handler later filters on.
            this._indexMasterView = new VirtualGridDataView(this._gridIndexView, this.ctxtMenuIndexInfo, "QP", "Index View");


            this.ctxtMenuIndexInfo.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuIndexInfo_Opening);

            this._indexMasterView.Name = "Index Information";
            this._indexMasterView.CanShowColumnHeader = true;
            this._indexMasterView.CanMoveColumn = true;
            this._indexMasterView.ShowGrid = EltaDor.Framework.Controllers.PreferencesController.ShowGrid;
            this._indexMasterView.CanSort = true;
            this._indexMasterView.CanDragRow = false;
            this._indexMasterView.CanInsertBlankRow = false;
            this._indexMasterView.CanShowRowHeader = false;
            this._indexMasterView.DeleteKeyEnabled = false;
            this._indexMasterView.IsSelectLastRow = false;
            this._indexMasterView.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Header3D;
            // The grid reads its cells from the view rather than from a DataTable.
            this._gridIndexView.DataSource = this._indexMasterView;

            // Wires every exchange entry to subItem_Click and pre-checks the "ALL" entry (matched
            // case-insensitively) so the menu agrees with the default filter.
            EltaDorMenuItem viewIndexAction = (EltaDorMenuItem)ctxtMenuIndexInfo.Items["mnuViewIndexInfo"];
            if (viewIndexAction.DropDownItems.Count > 0)
            {
                foreach (ToolStripMenuItem item in viewIndexAction.DropDownItems)
                {
                    item.CheckOnClick = true;
                    item.Click += new System.EventHandler(this.subItem_Click);
                    if (item.Text.ToUpper().ToString() == "ALL")
                        item.Checked = true;
                }
            }
            applyLayout(this._indexMasterView.Name);
        }

        /// <summary>
        /// Always fetches every index with "All" and filters in memory with DataTable.Select.
        /// </summary>
        private void IndexGridBind()
        {
            DataTable dtIndex = null;
            using (IndexDAL IndexMaster = new IndexDAL())
            {
                if (dtIndex == null)
                    dtIndex = IndexMaster.GetIndexInformation("All");
            }

            // With an empty table the view is not cleared and keeps whatever it showed before.
            if (dtIndex.Rows.Count > 0)
            {
                DataRow[] drCol;

                if (_exchangeName.Trim() == "" || _exchangeName.Trim().Equals("All"))
                {
                    drCol = dtIndex.Select();
                }
                else
                {
                    // Single quotes are doubled for the Select filter syntax, so an exchange A'B
                    // becomes Exchange ='A''B'.
                    drCol = dtIndex.Select("Exchange ='" + _exchangeName.Replace("'", "''") + "'");
                }

                // Clearing both the view and the lookup before refilling keeps them in step with
                // drCol.
                _indexMasterView.ClearData();
                tblIndexes.Clear();
                String[][] quotePacket = null;

                quotePacket = new String[drCol.Length][];

                String[] itemVal;
                int i = 0;
                foreach (DataRow dr in drCol)
                {
                    // The packet layout is Exchange, TradingIndex, Token, then DisplayIndex twice.
                    itemVal = new String[5];
                    itemVal[0] = dr["Exchange"].ToString().Trim();
                    itemVal[1] = dr["TradingIndex"].ToString().Trim();
                    itemVal[2] = dr["Token"].ToString().Trim();
                    itemVal[3] = dr["DisplayIndex"].ToString().Trim();
                    itemVal[4] = dr["DisplayIndex"].ToString().Trim();

                    quotePacket[i] = itemVal;
                    i++;

                    // Hashtable.Add throws ArgumentException if the same DisplayIndex appears
                    // twice among the selected rows.
                    tblIndexes.Add(dr["DisplayIndex"].ToString().Trim(), dr["Exchange"].ToString().Trim());
                }
                // All rows go to the view in one call, in the order Select returned them.
                _indexMasterView.AddScrips(quotePacket);
            }
        }

        /// <summary>
        /// Records the time only for "QP" events from the five known exchanges; other events leave
        /// the times unchanged but still reset the caption.
        /// </summary>
        private void _indexMasterView_onLastUpDatedTime(object sender, LastUpdatedTimeEventArgs e)
        {
            if (e != null)
            {
                if (e.PacketType.Equals("QP"))
                {
                    if (e.GetExchange.Equals("BSE"))
                    {
                        // The event's date-time value is converted and reduced to its long time
                        // string, dropping the date.
                        bseTime = Convert.ToDateTime(e.GetDateTime).ToLongTimeString();
                    }
                    else if (e.GetExchange.Equals("NSE"))
                    {
                        nseTime = Convert.ToDateTime(e.GetDateTime).ToLongTimeString();
                    }
                    else if (e.GetExchange.Equals("NCDEX"))
                    {
                        ncdexTime = Convert.ToDateTime(e.GetDateTime).ToLongTimeString();
                    }
                    else if (e.GetExchange.Equals("MCX"))
                    {
                        mcxTime = Convert.ToDateTime(e.GetDateTime).ToLongTimeString();
                    }
                    else if (e.GetExchange.Equals("MCXSXEQ"))
                    {
                        mcxsxeqTime = Convert.ToDateTime(e.GetDateTime).ToLongTimeString();
                    }
                }
            }
            SetCaption(_exchangeName);
        }

        /// <summary>
        /// Off the UI thread, this re-enters itself through Invoke so Text is always set on the
        /// form's own thread.
        /// </summary>
        private void SetCaption(string exchange)
        {
            if (this.InvokeRequired)
            {
                Object[] objPlaceOrder ={ exchange };
                this.Invoke(new SetLastUpdateTime(SetCaption), objPlaceOrder);
                return;
            }

            // This fallback stays when the filter matches no case, or when a single-exchange
            // filter has no rows.
            this.Text = "Index Information -";
            switch (_exchangeName)
            {

                case "BSE":
                    if (_indexMasterView.RowCount > 0)
                        this.Text = "Index Information - BSE - Last Update Time " + bseTime;
                    break;
                case "NSE":
                    if (_indexMasterView.RowCount > 0)
                        this.Text = "Index Information - NSE - Last Update Time " + nseTime;
                    break;
                case "NCDEX":
                    if (_indexMasterView.RowCount > 0)
                        this.Text = "Index Information - NCDEX - Last Update Time " + ncdexTime;
                    break;
                case "MCX":
                    if (_indexMasterView.RowCount > 0)
                        this.Text = "Index Information - MCX - Last Update Time " + mcxTime;
                    break;
                case "MCXSXEQ":
                    if (_indexMasterView.RowCount > 0)
                        this.Text = "Index Information - MCXSXEQ - Last Update Time " + mcxsxeqTime;
                    break;
                // The combined caption shows the NSE and BSE times whatever the row count, and
                // keeps the text in allTime.
                case "All":
                case "Default":
                    allTime = "Index Information - NSE - Last Update Time " + nseTime + " + BSE - Last Update Time " + bseTime;
                    this.Text = allTime;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
