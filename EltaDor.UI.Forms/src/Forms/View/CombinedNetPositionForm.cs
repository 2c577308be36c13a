/*
 * Shows each client's position in a security summed across exchanges, in a virtual grid, and
 * squares off the selected one. Load builds a VirtualGridDataView, narrowed to the dealer's active
 * client when one is set, and wires its menu and data-changed events. Closing lowers the window
 * count that every instance shares through NPCount, and closes the view. Square-off reads the
 * selected row's Net Qty and sends the trade adaptor a square-off command on the opposite side.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The combined net position: a client's position in a security summed across exchanges
    /// (table COMBINEDNETPOSITION), with square-off of the selected position.
    /// </summary>
    public partial class CombinedNetPositionForm : BaseForm, IWorkspace, IPrintable
    {
        /// <summary>
        /// Shared by every combined net position window.
        /// </summary>
        private static int _npCount = 0;
        /// <summary>
        /// Created in Load; null until then, or if Load throws before creating it.
        /// </summary>
        private VirtualGridDataView _combinedView = null;

        /// <summary>
        /// Instance access to the static count, so a read or write through any window sees or
        /// changes the value for all of them.
        /// </summary>
        public int NPCount
        {
            get { return _npCount; }
            set { _npCount = value; }
        }

        public CombinedNetPositionForm()
        {
            InitializeComponent();
            // Layout and font are applied under the key Combined Net Position, the same name Load
            // passes to the view.
            applyLayout("Combined Net Position");
            applyFont("Combined Net Position");
        }

        private void CombinedNetPositionForm_Load(object sender, EventArgs e)
        {
            try
            {
                // No active client gives an empty filter and every client's positions. Otherwise
                // quotes in the code are doubled inside the literal, so A'B becomes ClientCode =
                // 'A''B'.
                string filter = string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) ? string.Empty
                    : "ClientCode = '" + EltaDorApplication.DealerInfo.ActiveClient.Replace("'", "''") + "'";
                // The filter is computed only here, once per window, from the active client at
                // load time. The caret string ends in SCRIP|Descending.
                _combinedView = new VirtualGridDataView(grdCombinedNetPosition, ctxtMenuCombinedNetPosition, "RS", "Combined Net Position", "CombinedNetposition^COMBINEDNETPOSITION^SCRIP|Descending", filter);
                _combinedView.CanShowRowHeader = false;
                _combinedView.CanSort = true;
                _combinedView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
                // The grid is bound only after the view's options are set. The handlers below are
                // attached after binding.
                grdCombinedNetPosition.DataSource = _combinedView;
                applyViewColor(_combinedView.Name);
                _combinedView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_combinedView_OnUserMenuItemClicked);
                _combinedView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                ShowStatus();
            }
            catch (Exception ex)
            {
                // Failures are only logged. The window stays open, and the status shows whatever
                // was last set.
                FileLogger.logMessage("CombinedNetPositionForm - Load() " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void CombinedNetPositionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This form never raises the count itself, so the guard keeps it from going below
            // zero.
            if (_npCount > 0)
                _npCount--;
            // Null when Load threw before the view was created.
            if (_combinedView != null)
                _combinedView.CloseView();
        }

        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            // Re-posted to the UI thread when raised from another thread, so the status label is
            // changed only on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ViewDataChanged(View_OnViewDataChanged), new object[] { sender, e });
                return;
            }
            ShowStatus();
        }

        private void _combinedView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Items are told apart by Name. Any other name is ignored.
            switch (((ToolStripItem)sender).Name)
            {
                case "mnuOpenOutSide":
                case "mnuOpenInSide":
                    // One item serves both ways: the title tells whether the window is outside.
                    OpenOutSide = !this.Text.StartsWith("[OutSide]");
                    // An outside window has no MDI parent; one moved inside goes back under the
                    // main form.
                    this.MdiParent = OpenOutSide ? null : MainFormController._mainForm;
                    // Removing the prefix relies on the title starting with [OutSide], which the
                    // test above ensures on this path.
                    this.Text = OpenOutSide ? "[OutSide] " + this.Text.Trim() : this.Text.Substring("[OutSide]".Length).Trim();
                    break;
                // Both menu names lead to the same square-off.
                case "mnuSquareOff":
                case "mnuSquareOffPosition":
                    SquareOff();
                    break;
                // Prints straight away, without a preview.
                case "mnuPrintAll":
                    Print();
                    break;
            }
        }

        /// <summary>
        /// Opens an order that closes the selected position: a sell for a long one, a buy for a
        /// short one. A flat position needs none.
        /// </summary>
        private void SquareOff()
        {
            // Returns when nothing is selected or the selection is not a DataRow.
            DataRow row = _combinedView.GetSelectedItem() as DataRow;
            if (row == null)
                return;
            double netQuantity = Convert.ToDouble(row["Net Qty"]);
            if (netQuantity == 0)
                return;
            // The side is the opposite of the position: Net Qty 50 sends SELL, -50 sends BUY, and
            // 0 returned above. The quantity goes only inside the row, which is passed whole with
            // sender NETPOSITION and command SQUAREOFF.
            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.NETPOSITION, Commands.SQUAREOFF,
                netQuantity > 0 ? BuyOrSellType.SELL : BuyOrSellType.BUY, row));
        }

        private void ShowStatus()
        {
            // Shows 0 while no view exists.
            lblStatus.Text = "Positions: " + (_combinedView == null ? 0 : _combinedView.RowCount);
        }

        /// <summary>
        /// Stores only position, size and window state; the keys match those LoadWorkspaceDetails
        /// reads.
        /// </summary>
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
            // All three keys are cast unchecked and must be present. Placement follows Show, so it
            // replaces wherever the form first appears.
            this.MdiParent = mainFormInstance;
            this.Show();
            this.Location = (Point)wspTable["Location"];
            this.Size = (Size)wspTable["Size"];
            this.WindowState = (FormWindowState)wspTable["WindowState"];
        }

        public void Print()
        {
            // Prints the view's current data, GetData(false), with its headings, sizes and names.
            // PrintPreview passes the same arguments.
            PrintReport.Print(_combinedView.GetData(false), _combinedView.ColumnHeadings, _combinedView.ColCount, _combinedView.RowCount, _combinedView.Name, _combinedView.ProfileName, _combinedView.PortFolioName);
        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(_combinedView.GetData(false), _combinedView.ColumnHeadings, _combinedView.ColCount, _combinedView.RowCount, _combinedView.Name, _combinedView.ProfileName, _combinedView.PortFolioName);
        }
    }
}
