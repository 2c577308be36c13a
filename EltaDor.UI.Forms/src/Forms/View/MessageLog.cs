/*
 * Shows trading messages in a virtual grid, always leaving out admin messages and optionally
 * narrowed by a user or dashboard filter. The constructor stores the filter text. Load builds the
 * VirtualGridDataView from it, and later filter changes go through ChangeFilter with the same
 * Filter() composition. The status label is refreshed after each filter change and on every
 * data-change event from the view, marshalled to the UI thread. The window also saves and restores
 * its position, size and state as workspace data, and prints the view's current rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The message log: exchange and trading-server messages from table MessageLog, newest first.
    /// Admin messages have their own window (AdminMessages).
    /// </summary>
    public partial class MessageLog : BaseForm, IWorkspace, IPrintable
    {
        /// <summary>
        /// This condition is ANDed onto every query the view runs, so rows whose MessageType is
        /// AdminMessages never appear in this window.
        /// </summary>
        private const string OwnMessages = "MessageType <> 'AdminMessages'";
        private VirtualGridDataView _messageLogView = null;
        private string _filter = string.Empty;
        private bool _isThisOpenFromDashBoard;
        private bool setFocusFromDashboardFirstTime = true;

        public MessageLog() : this(string.Empty, false)
        {
        }

        public MessageLog(string strFilterCondition, bool isFromDashBoard)
        {
            // A null filter becomes empty because Filter() calls Trim on it.
            _filter = strFilterCondition ?? string.Empty;
            _isThisOpenFromDashBoard = isFromDashBoard;
            InitializeComponent();
            applyLayout("Message Log");
            applyFont("Message Log");
        }

        private void MessageLog_Load(object sender, EventArgs e)
        {
            try
            {
                // The view is created in Load, not in the constructor, so until then
                // _messageLogView is null; FormClosing, ShowStatus and SetFilterFromDashboard
                // check for that. If this call throws, the error is logged and the field stays
                // null.
                _messageLogView = new VirtualGridDataView(grdMessageLog, ctxtMenuMessageLog, "RS", "Message Log", "MessageLog^MessageLog^SRNO|Descending", Filter(), true);
                _messageLogView.CanShowRowHeader = false;
                _messageLogView.CanSort = true;
                _messageLogView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
                grdMessageLog.DataSource = _messageLogView;
                applyViewColor(_messageLogView.Name);
                _messageLogView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                _messageLogView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(OnUserMenuClick_MenuItems);
                ShowStatus();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("MessageLog - Load() " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void MessageLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_messageLogView != null)
                _messageLogView.CloseView();
        }

        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // Data-change events can arrive off the UI thread, so they are re-posted with
            // BeginInvoke and lblStatus is only touched on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ViewDataChanged(View_OnViewDataChanged), new object[] { sender, e });
                return;
            }
            ShowStatus();
        }

        /// <summary>
        /// Filter... shows the messages the filter window (MessageLogFilter) asks for.
        /// </summary>
        private void OnUserMenuClick_MenuItems(object sender, EltaDorMenuItemClickEventArgs e)
        {
            if (!((EltaDorMenuItem)sender).Name.Equals("mnuFilter"))
                return;
            // Cancelling the dialog keeps the current filter. OK replaces the filter entirely
            // rather than adding to it, and a null QueryString falls back to the exclusion alone.
            using (MessageLogFilter filter = new MessageLogFilter())
                if (filter.ShowDialog(this) == DialogResult.OK)
                {
                    _filter = filter.QueryString ?? string.Empty;
                    _messageLogView.ChangeFilter("MessageLog^" + Filter());
                    ShowStatus();
                }
        }

        private string Filter()
        {
            // Example: a user filter "Exchange='NSE'" becomes "(Exchange='NSE') and MessageType <>
            // 'AdminMessages'", while a blank or whitespace filter yields only the exclusion. The
            // parentheses keep an OR inside the user filter from escaping the exclusion.
            return string.IsNullOrEmpty(_filter.Trim()) ? OwnMessages : "(" + _filter + ") and " + OwnMessages;
        }

        private void ShowStatus()
        {
            // Before Load has created the view, the count shows 0.
            lblStatus.Text = "Messages: " + (_messageLogView == null ? 0 : _messageLogView.RowCount);
        }

        /// <summary>
        /// Shows the messages of one client; an empty code shows none.
        /// </summary>
        public void SetFilterFromDashboard(string clientcode)
        {
            // "1=2" is never true, so an empty code shows no rows. Single quotes in the code are
            // doubled to stay inside the literal. Before Load the filter is only stored, and Load
            // picks it up when it creates the view.
            _filter = string.IsNullOrEmpty(clientcode) ? " 1=2 " : " Client = '" + clientcode.Replace("'", "''") + "' ";
            if (_messageLogView != null)
                _messageLogView.ChangeFilter("MessageLog^" + Filter());
            ShowStatus();
        }

        public void setFocusFromDashboard()
        {
            grdMessageLog.Select();
            // The first-time flag is cleared only once rows exist, so with an empty grid the cell
            // is positioned on a later call.
            if (setFocusFromDashboardFirstTime && grdMessageLog.RowCount > 0)
            {
                setFocusFromDashboardFirstTime = false;
                grdMessageLog.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
            }
        }

        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable.Add("Location", this.Location);
            wspTable.Add("Size", this.Size);
            wspTable.Add("WindowState", this.WindowState);
            return wspTable;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Show runs before the bounds are applied. Each cast throws if a key written by
            // SaveWorkspaceDetails is missing from the table.
            this.MdiParent = mainFormInstance;
            this.Show();
            this.Location = (Point)wspTable["Location"];
            this.Size = (Size)wspTable["Size"];
            this.WindowState = (FormWindowState)wspTable["WindowState"];
        }

        public void Print()
        {
            // This needs the view created in Load; before that _messageLogView is null.
            PrintReport.Print(_messageLogView.GetData(false), _messageLogView.ColumnHeadings, _messageLogView.ColCount, _messageLogView.RowCount, _messageLogView.Name, _messageLogView.ProfileName, _messageLogView.PortFolioName);
        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(_messageLogView.GetData(false), _messageLogView.ColumnHeadings, _messageLogView.ColCount, _messageLogView.RowCount, _messageLogView.Name, _messageLogView.ProfileName, _messageLogView.PortFolioName);
        }
    }
}
