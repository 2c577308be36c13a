/*
 * Shows the exercise requests of EXERCISEREPORT in a virtual grid, sorted by BrokerTranID
 * descending, and acts on its menu items. Modify opens the exercise entry form for one selected
 * request. Cancel and Cancel All send one exercise cancel per request. The view items change the
 * grid's filter. A request counts as in process while its OrderStatus is not CANCELLED, EXERCISED
 * or REJECTED. The form passes itself to PlaceOrder as the view for replies, and DisplayMessage
 * shows those replies in the status label.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.EX
{
    /// <summary>
    /// Exercise book: the exercise requests of EXERCISEREPORT. Modify opens the exercise entry
    /// with the selected request, Cancel / Cancel All send exercise cancels for requests still in
    /// process, and View filters by status.
    /// </summary>
    public partial class ExBook : BaseForm, ITradeMessageView
    {
        private const string Table = "EXERCISEREPORT";
        /// <summary>
        /// Statuses after which a request can no longer be modified or cancelled; InProcess
        /// compares the upper-cased OrderStatus against them.
        /// </summary>
        private static readonly string[] FinalStatuses = { "CANCELLED", "EXERCISED", "REJECTED" };
        private readonly VirtualGridDataView _exBookView;

        public ExBook()
        {
            InitializeComponent();
            // The third argument holds three '^'-separated parts ending in the default sort
            // BrokerTranID|Descending; later filters passed to ChangeFilter use the same
            // table^condition form.
            _exBookView = new VirtualGridDataView(grdExBook, cxtExBook, "RS", "ExBook", "ExerciseReport^" + Table + "^BrokerTranID|Descending", "", true);
            _exBookView.CanShowRowHeader = false;
            _exBookView.CanDragRow = false;
            _exBookView.CanSort = true;
            _exBookView.OnUserMenuItemClicked += exBookView_OnUserMenuItemClicked;
            grdExBook.DataSource = _exBookView;
        }

        private void exBookView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            switch (e.MnuDesc.ID)
            {
                case "mnuModify":
                    DataRow[] selected = SelectedRows();
                    // Acts only when exactly one row is selected and that row is in process;
                    // otherwise nothing opens.
                    if (selected.Length == 1 && InProcess(selected[0]))
                    {
                        BuyOrSellType side = Side(selected[0]);
                        TradingObject[] data = { new TradingObject(CommandContextSender.ORDERBOOK, Action.ModifyOrder, side, TradeOrderType.EXERCISECONFIRM, selected[0]) };
                        EltaDorApplication.MainFormController.OpenOrderFormInstance(Action.ModifyOrder, side, Commands.EXENTRY, data, CommandContextSender.ORDERBOOK);
                    }
                    break;
                case "mnuCancel":
                    Cancel(SelectedRows()); break;
                case "mnuCancelAll":
                    // Loads every row of the table through the DAL, not just the rows the current
                    // filter shows; Cancel then skips the finished ones.
                    if (MessageBox.Show("Cancel all the exercise requests in process?", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                            Cancel(ordersBookDAL.GetOrdersDetails(Table, "", "").Select());
                    break;
                case "All":
                    _exBookView.ChangeFilter(Table + "^"); break;
                case "Inprocess":
                    _exBookView.ChangeFilter(Table + "^OrderStatus NOT IN ('CANCELLED','EXERCISED','REJECTED')"); break;
                case "Cancelled":
                case "Exercised":
                case "Rejected":
                    // The menu ID in upper case becomes the status value, so "Rejected" gives
                    // OrderStatus = 'REJECTED'.
                    _exBookView.ChangeFilter(Table + "^OrderStatus = '" + e.MnuDesc.ID.ToUpper() + "'"); break;
            }
            // Runs after every menu item, including IDs that match no case.
            _exBookView.RefreshGrid();
        }

        private DataRow[] SelectedRows()
        {
            // The selection comes back either as one DataRow or as an ArrayList of rows; anything
            // else, null included, gives an empty array.
            object selected = _exBookView.GetSelectedItem();
            if (selected is DataRow)
                return new[] { (DataRow)selected };
            if (selected is ArrayList)
                return (DataRow[])((ArrayList)selected).ToArray(typeof(DataRow));
            return new DataRow[0];
        }

        private static bool InProcess(DataRow row)
        {
            // For example, "Exercised" upper-cases to EXERCISED, which is found at index 1, so the
            // row is not in process; a status such as OPEN is not found and counts as in process.
            return Array.IndexOf(FinalStatuses, Convert.ToString(row["OrderStatus"]).ToUpper()) < 0;
        }

        private static BuyOrSellType Side(DataRow row)
        {
            // Any indicator beginning with S or s, such as "Sell", gives SELL; every other value
            // gives BUY.
            return Convert.ToString(row["BuySellIndicator"]).ToUpper().StartsWith("S") ? BuyOrSellType.SELL : BuyOrSellType.BUY;
        }

        /// <summary>
        /// Sends an exercise cancel for each request that is still in process.
        /// </summary>
        private void Cancel(DataRow[] rows)
        {
            // Counts only the calls that returned without throwing; a failing row is logged and
            // the loop moves on. Five selected rows with three in process give "3 cancel
            // request(s) sent."
            int sent = 0;
            foreach (DataRow row in rows)
            {
                if (!InProcess(row))
                    continue;
                try
                {
                    EltaDorApplication.TradeController.PlaceOrder(new TradingObject(CommandContextSender.ORDERBOOK, Action.CANCEL, Side(row), TradeOrderType.EXERCISECANCEL, row), this);
                    sent++;
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("ExBook.Cancel", ex, "1");
                }
            }
            lblStatus.Text = sent + " cancel request(s) sent.";
        }

        public void UpdateView(UpdateType updateType, string[] mapkey)
        {
            // The arguments are not read: any update refreshes the whole grid.
            _exBookView.RefreshGrid();
        }

        /// <summary>
        /// Shows the trading server's answer to a cancel sent from this book.
        /// </summary>
        public void DisplayMessage(string message)
        {
            // BeginInvoke queues the label change on the form's UI thread and returns without
            // waiting, so a caller on another thread is not blocked.
            BeginInvoke(new MethodInvoker(() => lblStatus.Text = message));
        }
    }
}
