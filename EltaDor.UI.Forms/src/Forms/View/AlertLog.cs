/*
 * Shows the alert log in a virtual grid. The constructor turns the non-empty scrip and alert
 * values into a filter string; Load hands it to a VirtualGridDataView, which feeds the grid, its
 * context menu and the status line. Load raises the shared window count and FormClosing lowers it
 * and closes the view. Menu actions, the CSV save, workspace save and load, and printing all use
 * the single view created in Load, so they expect Load to have run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The alert log: alerts raised by security alerts, the portfolio scanner and market
    /// indicators (table AlertLog), optionally narrowed to one scrip or alert type.
    /// </summary>
    public partial class AlertLog : BaseForm, IWorkspace, IPrintable
    {
        /// <summary>
        /// Alert log windows shown; the portfolio scanner opens one only when none is open.
        /// </summary>
        public static int _alertlogCount = 0;
        /// <summary>
        /// Created in Load and left null if Load throws before creating it. ShowStatus and
        /// FormClosing both check for that case.
        /// </summary>
        private VirtualGridDataView _alertLogView = null;
        /// <summary>
        /// Built once in the constructor and read in Load. Empty means no condition, and the filter
        /// bar then reads All alerts.
        /// </summary>
        private string _filter = string.Empty;

        /// <summary>
        /// Eight empty strings add no condition, so the parameterless form lists every alert.
        /// </summary>
        public AlertLog() : this("", "", "", "", "", "", "", "")
        {
        }

        /// <summary>
        /// Each non-empty value narrows the log to alerts with that value.
        /// </summary>
        public AlertLog(string exchange, string scrip, string code, string symbol, string series, string expiryDate, string optionType, string alertType)
        {
            List<string> conditions = new List<string>();
            // Paired with the values array by index: the i-th value is tested against the i-th
            // column name, so both arrays must keep the order of the constructor parameters.
            string[] columns = { "Exchange", "Scrip", "Code", "Symbol", "Series", "ExpiryDate", "OptionType", "AlertType" };
            string[] values = { exchange, scrip, code, symbol, series, expiryDate, optionType, alertType };
            for (int i = 0; i < columns.Length; i++)
            {
                // Null and empty values add nothing. Single quotes in a value are doubled so it
                // stays one quoted literal; for example scrip AB'C with alert type PRICE gives
                // Scrip = 'AB''C' and AlertType = 'PRICE'.
                if (!string.IsNullOrEmpty(values[i]))
                    conditions.Add(columns[i] + " = '" + values[i].Replace("'", "''") + "'");
            }
            // Joined with and, so a row must match every given value. With no conditions the
            // result is the empty string.
            _filter = string.Join(" and ", conditions.ToArray());
            InitializeComponent();
            // Layout and font are applied under the key AlertLog, the same name Load passes to the
            // view.
            applyLayout("AlertLog");
            applyFont("AlertLog");
        }

        private void AlertLog_Load(object sender, EventArgs e)
        {
            // Counted before the try, so a window whose view fails to build still counts and is
            // still subtracted when it closes.
            _alertlogCount++;
            try
            {
                // Takes the grid, its context menu, the RS string, the view name, the
                // caret-separated string ending in AlertLogId|Descending, and the filter built in
                // the constructor.
                _alertLogView = new VirtualGridDataView(grdAlertLog, ctxtMenuAlertLog, "RS", "AlertLog", "AlertLog^AlertLog^AlertLogId|Descending", _filter);
                _alertLogView.CanShowRowHeader = false;
                _alertLogView.CanSort = true;
                _alertLogView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
                // The grid is bound only after the view's options have been set.
                grdAlertLog.DataSource = _alertLogView;
                applyViewColor(_alertLogView.Name);
                // The menu and data-changed handlers are attached after binding. The data-changed
                // one keeps the status count current.
                _alertLogView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_alertLogView_OnUserMenuItemClicked);
                _alertLogView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                // The bar shows the raw filter text, for example Exchange = 'NSE', or All alerts
                // when the filter is empty.
                lblfilterbar.Text = string.IsNullOrEmpty(_filter) ? "All alerts" : _filter;
                // Follows the FilterBar setting. LoadWorkspaceDetails sets that setting before
                // Show, so a restored value is in place when Load runs.
                lblfilterbar.Visible = FilterBar;
                ShowStatus();
            }
            catch (Exception ex)
            {
                // Failures are only logged. The window stays open with whatever was set before the
                // exception.
                FileLogger.logMessage("AlertLog - Load() " + ex.Message + " : " + ex.StackTrace);
            }
            // Outside the try, so the title is marked even when the view failed. The StartsWith
            // test keeps a title that is already marked from getting a second prefix.
            if (OpenOutSide && !this.Text.StartsWith("[OutSide]"))
                this.Text = "[OutSide] " + this.Text.Trim();
        }

        private void AlertLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The guard keeps the shared count from dropping below zero.
            if (_alertlogCount > 0)
                _alertlogCount--;
            // Null when Load threw before the view was created.
            if (_alertLogView != null)
                _alertLogView.CloseView();
        }

        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // The view can raise this event off the UI thread. The call is re-posted to the UI
            // thread with the same arguments and this call returns, so the label is touched only
            // on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ViewDataChanged(View_OnViewDataChanged), new object[] { sender, e });
                return;
            }
            ShowStatus();
        }

        private void _alertLogView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Items are told apart by Name. Names not listed here are ignored.
            switch (((ToolStripItem)sender).Name)
            {
                case "mnuOpenOutSide":
                case "mnuOpenInSide":
                    // One item serves both ways: the title tells whether the window is outside.
                    OpenOutSide = !this.Text.StartsWith("[OutSide]");
                    // An outside window has no MDI parent; moving it back inside attaches it to
                    // the main form again.
                    this.MdiParent = OpenOutSide ? null : MainFormController._mainForm;
                    // Removing the prefix relies on the title starting with [OutSide], which the
                    // test above ensures on this path: "[OutSide] Alert Log" becomes "Alert Log".
                    this.Text = OpenOutSide ? "[OutSide] " + this.Text.Trim() : this.Text.Substring("[OutSide]".Length).Trim();
                    break;
                case "mnuFilterBar":
                    // Toggles the setting, shows or hides the bar and keeps the menu check in
                    // step. SaveWorkspaceDetails stores the new value.
                    FilterBar = !FilterBar;
                    lblfilterbar.Visible = FilterBar;
                    ((ToolStripMenuItem)sender).Checked = FilterBar;
                    break;
                case "mnuSave":
                    SaveCsv();
                    break;
            }
        }

        /// <summary>
        /// Writes the alerts shown to a csv file the trader picks.
        /// </summary>
        private void SaveCsv()
        {
            // The dialog is disposed by the using block whether or not the trader confirms.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV files (*.csv)|*.csv", FileName = "AlertLog.csv" })
            {
                // Any result other than OK writes nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                System.Text.StringBuilder csv = new System.Text.StringBuilder();
                // Header line: column names joined by commas, with a line break after the last;
                // for example columns A, B and C give A,B,C and a newline.
                for (int i = 0; i < _alertLogView.SelectedColumns.Count; i++)
                    csv.Append(_alertLogView.SelectedColumns[i] + (i + 1 < _alertLogView.SelectedColumns.Count ? "," : Environment.NewLine));
                // Each row from GetFullData(false) becomes one line, its fields joined by commas.
                foreach (string[] row in _alertLogView.GetFullData(false))
                    csv.AppendLine(string.Join(",", row));
                // Replaces any file already at that path.
                System.IO.File.WriteAllText(dialog.FileName, csv.ToString());
            }
        }

        private void ShowStatus()
        {
            // Shows 0 while no view exists, for example before Load or after it failed.
            lblStatus.Text = "Alerts: " + (_alertLogView == null ? 0 : _alertLogView.RowCount);
        }

        /// <summary>
        /// Stores position, size, window state and the filter bar flag under the keys
        /// LoadWorkspaceDetails reads.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable.Add("Location", this.Location);
            wspTable.Add("Size", this.Size);
            wspTable.Add("WindowState", this.WindowState);
            wspTable.Add("FilterBar", FilterBar);
            return wspTable;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // FilterBar is optional, so tables saved without it still load. The other three keys
            // are cast unchecked and must be present.
            if (wspTable["FilterBar"] != null)
                FilterBar = (bool)wspTable["FilterBar"];
            // Parent and FilterBar are set before Show, because Load runs during Show and reads
            // FilterBar.
            this.MdiParent = mainFormInstance;
            this.Show();
            // Placement is applied after Show, so it replaces wherever the form first appears.
            this.Location = (Point)wspTable["Location"];
            this.Size = (Size)wspTable["Size"];
            this.WindowState = (FormWindowState)wspTable["WindowState"];
        }

        public void Print()
        {
            // Prints the view's current data, GetData(false), with its headings, sizes and names.
            // PrintPreview passes the same arguments.
            PrintReport.Print(_alertLogView.GetData(false), _alertLogView.ColumnHeadings, _alertLogView.ColCount, _alertLogView.RowCount, _alertLogView.Name, _alertLogView.ProfileName, _alertLogView.PortFolioName);
        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(_alertLogView.GetData(false), _alertLogView.ColumnHeadings, _alertLogView.ColCount, _alertLogView.RowCount, _alertLogView.Name, _alertLogView.ProfileName, _alertLogView.PortFolioName);
        }
    }
}
