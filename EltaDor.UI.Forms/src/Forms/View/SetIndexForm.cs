/*
 * Lets the user pick an exchange, lists that exchange's indexes in a virtual grid, and sends a
 * chosen index to an open index view. OK compares the combo box text with ExchangeName. Only on a
 * change does it close the old VirtualGridDataView, build a new one over _gridIndexView, fill it
 * from IndexDAL rows and resize the form to the row count. Clicking a row's image, or
 * double-clicking the row, looks up the scrip's token and inserts the scrip into the first open
 * form named IndexViewForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.IO;
using System.Reflection;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    public partial class SetIndexForm : BaseForm
    {

        #region Members
        /// <summary>
        /// Created by InitialiseView on each exchange change and still null until the first load,
        /// so the OK and closing handlers test it before calling CloseView.
        /// </summary>
        VirtualGridDataView _indexMasterView = null;
        #endregion Members
        /// <summary>
        /// Prefix for the error identifiers passed to ErrorLogger; each handler appends its own
        /// suffix.
        /// </summary>
        string strMessageString = "Forms.View.SetIndexForm.";

        #region Constructors


        /// <summary>
        /// Exchange currently loaded in the grid. It starts empty, so the first OK always differs
        /// from the combo box text and triggers a load.
        /// </summary>
        private string _exchangeName = string.Empty;
        private PortfolioDAL _portfolioDal = new PortfolioDAL();
        /// <summary>
        /// Token of the last clicked scrip; set by the click handler and read by AddToIndexView.
        /// </summary>
        private string _token = string.Empty;
        public SetIndexForm()
        {
            InitializeComponent();
            // This small size shows mainly the 51-pixel group box, so the grid is out of view
            // until OK loads an exchange. btnOK_Click restores this size when an exchange has no
            // indexes.
            this.Width = 279;
            this.Height = 95;
        }

        private void SetIndexForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Top = 20;
                ApplyTheam(this.Name, Application.OpenForms);
                // Selects the first entry, so cboSegment.Text is not empty when OK is first
                // pressed.
                populateSegment();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("AllIndexesForm_Load", ex, strMessageString + "1");
            }
        }

        public string ExchangeName
        {
            get { return _exchangeName; }
            set { _exchangeName = value; }
        }


        #endregion Constructors

        #region Event Handlers

        /// <summary>
        /// Single clicks that are not over a cell image are ignored, as are packets that are not
        /// quote packets. Any failure in the lookup or the insert is logged here.
        /// </summary>
        private void indexMasterView_OnGridCellClicked(object sender, VirtualGridCellClickEventArgs e)
        {
            try
            {                
                if (e.IsOverImage || e.IsDoubleClick)
                {
                    EltaDor.DataFeed.IPacket packet = e.Packet as EltaDor.DataFeed.IPacket;
                    if (packet is EltaDor.DataFeed.QuotePacket)
                    {
                        EltaDor.DataFeed.QuotePacket quotePacket = (EltaDor.DataFeed.QuotePacket)packet;

                        string exchange = quotePacket.getFieldValue("Exchange").ToString().Trim();
                        string scripCode = quotePacket.getFieldValue("ScripCode").ToString().Trim().ToUpper();

                        _token = GetTokenValue(scripCode, exchange);
                        AddToIndexView(exchange, scripCode, _token);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("_indexMasterView_OnGridCellClicked", ex, strMessageString + "2");
            }
        }

        private void SetIndexForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {                
                if (_indexMasterView != null)
                {
                    _indexMasterView.CloseView();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SetIndexForm_FormClosing", ex, strMessageString + "4");
            }
        }
        #endregion Event Hanlders

        #region Private Methods
        /// <summary>
        /// Reloads only when the trimmed selection differs from ExchangeName, so pressing OK again
        /// on the same exchange does nothing. The old view is closed before InitialiseView replaces
        /// the field.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {                
                if (_indexMasterView != null && ExchangeName.Trim() != cboSegment.Text.Trim())
                {
                    _indexMasterView.CloseView();
                }

                if (ExchangeName.Trim() != cboSegment.Text.Trim())
                {
                    ExchangeName = cboSegment.Text.Trim();

                    InitialiseView();
                    IndexGridBind();
                    // The icon is looked for two directories above the folder holding this
                    // assembly, under Images. It is applied only if that file exists.
                    string myPath = Assembly.GetExecutingAssembly().Location;
                    FileInfo fi = new FileInfo(myPath);
                    string myDir = fi.DirectoryName + Path.DirectorySeparatorChar;
                    string iconFileName = myDir + "..\\..\\Images\\IconSetIndex.ico";

                    if (System.IO.File.Exists(iconFileName))
                    {
                        Icon = new Icon(iconFileName);
                    }

                    // An exchange with no index rows leaves the grid empty, so the grid is hidden
                    // and the form shrinks back to its constructor size.
                    if (_gridIndexView.RowCount > 0)
                    {
                        _gridIndexView.Visible = true;
                        setFormAttributes();
                    }
                    else
                    {
                        _gridIndexView.Visible = false;
                        this.Width = 279;
                        this.Height = 95;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SetIndexForm_Load", ex, strMessageString + "1");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnCancel_Click", ex, strMessageString + "2");
            }
        }

        /// <summary>
        /// Builds a new view over _gridIndexView and hooks the click handler. It turns off sorting,
        /// column moving, row dragging and delete, and sets the trend colours. The grid's
        /// DataSource is set last, after the view is configured.
        /// </summary>
        private void InitialiseView()
        {
            _indexMasterView = new VirtualGridDataView(_gridIndexView, null, "QP",
                                                                        "INDEXMASTER");
            _indexMasterView.OnGridCellClicked += new GridCellClickHandler(indexMasterView_OnGridCellClicked);

            _indexMasterView.CanShowColumnHeader = true;            
            _indexMasterView.CanShowRowHeader = false;
            _indexMasterView.ShowGrid = false;
            _indexMasterView.CanMoveColumn = false;
            _indexMasterView.DeleteKeyEnabled = false;
            _indexMasterView.CanDragRow = false;
            _indexMasterView.CanSort = false;
            _indexMasterView.CanMoveColumn = false;
            _indexMasterView.ForeGroundColor = Color.Black;
            _indexMasterView.BackGroundColor = BackColor;
            _indexMasterView.IsSelectLastRow = false;
            _indexMasterView.TrendDownBackColor = Color.Transparent;
            _indexMasterView.TrendDownForeColor = Color.Red;
            _indexMasterView.TrendUpBackColor = Color.Transparent;
            _indexMasterView.TrendUpForeColor = Color.Blue;

            if (_indexMasterView.SelectedColumns.Count > 0)
            {
                // Blanks the header text of the third column definition to two spaces and stores
                // the definition back in the list.
                ColumnDefinition tempColValue = (ColumnDefinition)_indexMasterView.SelectedColumns[2];
                tempColValue.DisplayText = "  ";
                _indexMasterView.SelectedColumns[2] = tempColValue;
            }


            _gridIndexView.DataSource = _indexMasterView;
        }

        /// <summary>
        /// Turns each index row into five upper-cased, trimmed strings: exchange, trading index,
        /// token, and the display index twice. A display index not yet in
        /// ConfigurationService.ScripsRows is added with itself as key and value, so a repeated
        /// load adds no second entry. With zero rows, AddScrips is not called and the grid stays
        /// empty.
        /// </summary>
        private void IndexGridBind()
        {
            DataTable dtIndex = null;
            string[][] strColumnInfo = null;
            int i = 0;
            using (IndexDAL indexdal = new IndexDAL())
            {

                if (dtIndex == null)
                {
                    dtIndex = indexdal.GetIndexInformation(_exchangeName);
                }
            }

            if (dtIndex.Rows.Count > 0)
            {
                strColumnInfo = new string[dtIndex.Rows.Count][];
                foreach (DataRow dr in dtIndex.Rows)
                {
                    string[] strColumn = new string[5];
                    strColumn[0] = dr["Exchange"].ToString().ToUpper().Trim();
                    strColumn[1] = dr["TradingIndex"].ToString().ToUpper().Trim();
                    strColumn[2] = dr["Token"].ToString().ToUpper().Trim();
                    strColumn[3] = dr["DisplayIndex"].ToString().ToUpper().Trim();

                    if (!ConfigurationService.ScripsRows.ContainsKey(strColumn[3]))
                    {
                        ConfigurationService.ScripsRows.Add(strColumn[3].ToString(), strColumn[3].ToString());
                    }

                    strColumn[4] = dr["DisplayIndex"].ToString().ToUpper().Trim();
                    strColumnInfo[i] = strColumn;
                    i++;
                }

                _indexMasterView.AddScrips(strColumnInfo);
            }
        }

        /// <summary>
        /// Stops at the first open form whose Name is IndexViewForm; if none is open, nothing
        /// happens. int.Parse throws on a non-numeric token, and that exception reaches the click
        /// handler's catch.
        /// </summary>
        private void AddToIndexView(string exchangeName, string scripCode, string token)
        {
            FormCollection allChildForms = Application.OpenForms;
            if (allChildForms.Count > 0)
            {
                foreach (Form frm in allChildForms)
                {
                    string frmName = frm.Name;
                    if (frmName == "IndexViewForm")
                    {
                        IndexViewForm frmIndexForm = (IndexViewForm)frm;
                        frmIndexForm.InsertScrip(int.Parse(_token), exchangeName, scripCode, _token, scripCode, scripCode);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a fresh IndexDAL for each lookup and disposes it once the value is returned.
        /// </summary>
        private string GetTokenValue(string ScripCode, string Exchange)
        {
            using (IndexDAL indexdal = new IndexDAL())
            {
                return indexdal.GetTokenValue(ScripCode, Exchange);
            }
        }

        /// <summary>
        /// Copies each defined column width to the next grid column, skipping -1. Grid height is
        /// the default row height times the row count; above 200 it is set to 300. Example with
        /// 20-pixel rows and a border: 8 rows give 160, so the form is 160 + 80 + 51 = 291. 12 rows
        /// give 240, which becomes 300, so the form is 300 + 100 + 51 = 451.
        /// </summary>
        private void setFormAttributes()
        {
            for (int i = 0; i < _indexMasterView.SelectedColumns.Count; i++)
            {
                int width = ((ColumnDefinition)_indexMasterView.SelectedColumns[i]).Width;
                if (width != -1)
                {
                    _gridIndexView.SetColumnWidth(i + 1, width);
                }
            }
            int gridHeight;
            if (_indexMasterView.RowCount > 0)
            {
                gridHeight = (_gridIndexView.DefaultRowHeight) * _indexMasterView.RowCount;
                if (gridHeight > 200)
                {
                    gridHeight = 300;
                    if (FormBorderStyle == FormBorderStyle.None)
                        this.Height = gridHeight;
                    else
                        this.Height = gridHeight + 100;
                }
                else
                {

                    if (FormBorderStyle == FormBorderStyle.None)
                        this.Height = gridHeight;
                    else
                        this.Height = gridHeight + 80;
                }


                _gridIndexView.Height = gridHeight;
            }

            // Adds the 51-pixel height of the group box docked above the grid.
            this.Height = this.Height + 51;
        }

        /// <summary>
        /// Sorting gives BSE, FONSE, MCX, NCDEX, NSE, so index 0 selects BSE.
        /// </summary>
        private void populateSegment()
        {
            List<string> exchanges = new List<string>();
            exchanges.Add("BSE");
            exchanges.Add("FONSE");
            exchanges.Add("MCX");
            exchanges.Add("NCDEX");            
            exchanges.Add("NSE");
            exchanges.Sort();

            foreach (string exchangeName in exchanges)
            {
                cboSegment.Items.Add(exchangeName);
            }
            cboSegment.SelectedIndex = 0;
        }
        #endregion Private Methods

        private void _gridIndexView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {

        }

    }
}
