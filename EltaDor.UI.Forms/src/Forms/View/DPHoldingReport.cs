/*
 * A report form that lists DP holdings in a virtual grid, with a status line counting the rows.
 * The grid is bound on Load to a data view built from the current filter, a condition string. That
 * filter can come from a constructor, from the dashboard, or from a saved workspace, and
 * RefreshForm reapplies it. Data-change events from the view are marshalled onto the UI thread
 * before the count updates. Closing the form closes the view, and print and preview hand the
 * view's current data to the report printer.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The DP holding report: each client's demat holdings with their market value
    /// (DPHoldingReportView). Selecting a row makes it the holding pledge, release and sell act on.
    /// </summary>
    public partial class DPHoldingReport : BaseForm, IWorkspace, IPrintable
    {
        /// <summary>
        /// Null until Load creates it; ShowStatus and RefreshForm treat null as nothing loaded.
        /// </summary>
        private VirtualGridDataView _dpHoldingView = null;
        private string _filter = string.Empty;
        private bool _isThisOpenFromDashBoard;
        /// <summary>
        /// Cleared only once the grid has rows, so the first-cell move happens on the first
        /// dashboard focus that finds data.
        /// </summary>
        private bool setFocusFromDashboardFirstTime = true;

        public DPHoldingReport() : this(string.Empty, false)
        {
        }

        /// <summary>
        /// The holdings of one client.
        /// </summary>
        public DPHoldingReport(string clientCode)
            : this(string.IsNullOrEmpty(clientCode) ? string.Empty : "ClientCode = '" + clientCode.Replace("'", "''") + "'", false)
        {
            // The title shows the code as given, while the filter doubles single quotes: AB'1
            // becomes ClientCode = 'AB''1'.
            this.Text = "DP Holding Report - [" + clientCode + "]";
        }

        public DPHoldingReport(string strFilterCondition, bool isFromDashBoard)
        {
            // A null filter becomes empty, so RefreshForm then sends just "DPHOLDINGREPORTVIEW^".
            _filter = strFilterCondition ?? string.Empty;
            _isThisOpenFromDashBoard = isFromDashBoard;
            InitializeComponent();
            applyLayout("DP Holding Report");
            applyFont("DP Holding Report");
        }

        private void DPHoldingReport_Load(object sender, EventArgs e)
        {
            try
            {
                // The view is built from _filter as it stands at Load, so a filter restored by
                // LoadWorkspaceDetails before Show takes effect here.
                _dpHoldingView = new VirtualGridDataView(grdDPHolding, ctxtMenuDPHolding, "RS", "DP Holding Report", "DPHoldingReport^DPHOLDINGREPORTVIEW^ScripName|Ascending", _filter);
                _dpHoldingView.CanShowRowHeader = false;
                _dpHoldingView.CanSort = true;
                _dpHoldingView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
                grdDPHolding.DataSource = _dpHoldingView;
                applyViewColor(_dpHoldingView.Name);
                _dpHoldingView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                ShowStatus();
            }
            catch (Exception ex)
            {
                // Failures are only logged; the form stays open and the view may be null.
                FileLogger.logMessage("DPHoldingReport - Load() " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void DPHoldingReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_dpHoldingView != null)
                _dpHoldingView.CloseView();
        }

        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // The view may raise this on another thread; BeginInvoke reposts the call to the UI
            // thread without waiting, then returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ViewDataChanged(View_OnViewDataChanged), new object[] { sender, e });
                return;
            }
            ShowStatus();
        }

        private void ShowStatus()
        {
            lblStatus.Text = "Holdings: " + (_dpHoldingView == null ? 0 : _dpHoldingView.RowCount);
        }

        /// <summary>
        /// Reads the holdings again, after a download or a pledge.
        /// </summary>
        public void RefreshForm()
        {
            if (_dpHoldingView != null)
            {
                // The view name is prefixed to the filter, e.g. "DPHOLDINGREPORTVIEW^ ClientCode =
                // 'X1' ".
                _dpHoldingView.ChangeFilter("DPHOLDINGREPORTVIEW^" + _filter);
                _dpHoldingView.RefreshGrid();
            }
            ShowStatus();
        }

        /// <summary>
        /// Shows the holdings of one client; an empty code shows none.
        /// </summary>
        public void SetFilterFromDashboard(string clientcode)
        {
            // An empty code gives " 1=2 ", a condition no row meets, so the grid is emptied rather
            // than unfiltered.
            _filter = string.IsNullOrEmpty(clientcode) ? " 1=2 " : " ClientCode = '" + clientcode.Replace("'", "''") + "' ";
            RefreshForm();
        }

        public void setFocusFromDashboard()
        {
            grdDPHolding.Select();
            if (setFocusFromDashboardFirstTime && grdDPHolding.RowCount > 0)
            {
                setFocusFromDashboardFirstTime = false;
                // Moves to row 1, column 1 and scrolls it into view.
                grdDPHolding.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
            }
        }

        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable.Add("Location", this.Location);
            wspTable.Add("Size", this.Size);
            wspTable.Add("WindowState", this.WindowState);
            wspTable.Add("Filter", _filter);
            return wspTable;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Restored before Show, because Show raises Load, which builds the view from _filter.
            if (wspTable["Filter"] != null)
                _filter = (string)wspTable["Filter"];
            this.MdiParent = mainFormInstance;
            this.Show();
            // These casts throw if a key is missing or holds another type.
            this.Location = (Point)wspTable["Location"];
            this.Size = (Size)wspTable["Size"];
            this.WindowState = (FormWindowState)wspTable["WindowState"];
        }

        public void Print()
        {
            PrintReport.Print(_dpHoldingView.GetData(false), _dpHoldingView.ColumnHeadings, _dpHoldingView.ColCount, _dpHoldingView.RowCount, _dpHoldingView.Name, _dpHoldingView.ProfileName, _dpHoldingView.PortFolioName);
        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(_dpHoldingView.GetData(false), _dpHoldingView.ColumnHeadings, _dpHoldingView.ColCount, _dpHoldingView.RowCount, _dpHoldingView.Name, _dpHoldingView.ProfileName, _dpHoldingView.PortFolioName);
        }
    }
}
