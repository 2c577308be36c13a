/*
 * Shows the SIP orders the server rejected in a virtual grid and places chosen ones again. The
 * constructor binds the grid to a VirtualGridDataView, builds one order entry view and requests
 * the report. When the reply lands, RefreshForm drops the cached table and redraws the grid. The
 * context menu's Rerun and Rerun All pass rows to Rerun, which refills the shared entry view from
 * each row, runs its rules and places the order.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// The SIP orders the server rejected (SIPREJECTEDREPORT). "Rerun" places the selected
    /// rejected order again, "Rerun All" every one, through the form's DataEntryView: this form's
    /// name makes DataEntryView write the values straight into its trading object.
    /// </summary>
    public partial class SystematicInvestmentPlanRejectedReport : BaseForm, IRefreshForm
    {
        private readonly VirtualGridDataView _rejectedView;
        private readonly DataEntryView _orderEntryView;

        public SystematicInvestmentPlanRejectedReport()
        {
            InitializeComponent();
            _rejectedView = new VirtualGridDataView(grdRejected, cxtRejected, "RS", "SIP Rejected Report", "SIPRejectedReport^SIPREJECTEDREPORT^TranID|Ascending", "");
            _rejectedView.CanShowRowHeader = false;
            _rejectedView.CanDragRow = false;
            _rejectedView.CanSort = true;
            _rejectedView.OnUserMenuItemClicked += rejectedView_OnUserMenuItemClicked;
            grdRejected.DataSource = _rejectedView;
            // A single entry view is reused for every rerun; it starts as a SIP buy order.
            _orderEntryView = new DataEntryView(this, Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.SIPORDER, null);
            RequestReport();
        }

        private void RequestReport()
        {
            ReportParams reportParams = new ReportParams();
            // every client's rejected orders, as the SIP report asks for its plans
            reportParams.ClientCode = "ALL";
            reportParams.SIPCODE = "0";
            reportParams.SIPFrequency = -1;
            reportParams.Status = -1;
            reportParams.Type = "SIPRejectedReport";
            reportParams.SIPStartDate = reportParams.SIPEndDate = string.Empty;
            // Only sends the request; the grid fills in RefreshForm once the reply lands.
            _rejectedView.RefreshReport("SIPRejectedReport", reportParams);
        }

        /// <summary>
        /// Called when SIPREJECTEDREPORT has been downloaded.
        /// </summary>
        public void RefreshForm()
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the grid has been refreshed.
                Invoke(new MethodInvoker(RefreshForm));
                return;
            }
            // the rows cached when the window opened give way to those downloaded, as a margin download's do
            EltaDorApplication.ReportDataCache.RemoveDataCacheTable("SIPREJECTEDREPORT");
            EltaDorApplication.ReportDataCache.GetDataCount("SIPREJECTEDREPORT", "");
            // With the cache dropped, the view is filtered again and redrawn so it reads the new
            // table.
            _rejectedView.ChangeFilter("SIPREJECTEDREPORT^");
            _rejectedView.RefreshGrid();
        }

        private void rejectedView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            if (e.MnuDesc.ID == "Rerun")
            {
                object selected = _rejectedView.GetSelectedItem();
                // A single selection comes as a DataRow and several as an ArrayList of rows;
                // anything else does nothing.
                if (selected is DataRow)
                    Rerun(new[] { (DataRow)selected });
                else if (selected is ArrayList)
                    Rerun((DataRow[])((ArrayList)selected).ToArray(typeof(DataRow)));
            }
            else if (e.MnuDesc.ID == "RerunAll")
            {
                using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                {
                    // Reads every row of the local table, not only what the grid shows.
                    DataTable rejected = ordersBookDAL.GetOrdersDetails("SIPREJECTEDREPORT", "", "");
                    if (rejected != null)
                        Rerun(rejected.Select());
                }
            }
        }

        /// <summary>
        /// Places each rejected order again, with the exchange, scrip, side, quantity, price and
        /// client of its row.
        /// </summary>
        private void Rerun(DataRow[] rows)
        {
            // Counts only the orders the rules accept and that are placed without an exception.
            int placed = 0;
            foreach (DataRow row in rows)
            {
                try
                {
                    string exchange = Convert.ToString(row["Exchange"]);
                    // The scrip is set first, and the row's other values are then set over it.
                    _orderEntryView.setScripDetails_Code(_orderEntryView.OrderTradingObject, exchange, Convert.ToString(row["Scrip"]));
                    _orderEntryView.SetValue(164, exchange);
                    // Example: "S" or "SELL" gives SELL, while "B", an empty value or anything
                    // else gives BUY.
                    _orderEntryView.SetValue(322, Convert.ToString(row["BuySellIndicator"]).StartsWith("S") ? "SELL" : "BUY");
                    _orderEntryView.SetValue(169, Convert.ToString(row["Quantity"]));
                    _orderEntryView.SetValue(170, Convert.ToString(row["Price"]));
                    _orderEntryView.SetValue(172, "CLI");
                    _orderEntryView.SetValue(174, Convert.ToString(row["ClientCode"]));
                    _orderEntryView.SetValue(177, Convert.ToString(row["TradingAccount"]));
                    // An order the rules reject is skipped without a message and is not counted.
                    if (_orderEntryView.RunRulesSuccessFully())
                    {
                        // Each order is placed as a Clone of the shared trading object, which the
                        // next row then refills.
                        EltaDorApplication.TradeController.PlaceOrder((TradingObject)_orderEntryView.OrderTradingObject.Clone(), _orderEntryView);
                        placed++;
                    }
                }
                catch (Exception ex)
                {
                    // A failing row is logged and the loop moves on to the next one.
                    ErrorLogger.HandleError("SystematicInvestmentPlanRejectedReport.Rerun", ex, "1");
                }
            }
            // Example: three rows with one rejected by the rules give "2 of 3".
            lblStatus.Text = placed + " of " + rows.Length + " rejected order(s) placed again.";
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RequestReport();
        }
    }
}
