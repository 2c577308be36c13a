/*
 * A dialog that takes rows selected from the net position grid and turns them into a square-off
 * and/or pending-order cancellation request. The constructor stores the selected rows; the
 * checkboxes choose which actions run and whether the quantity is scaled by a percentage. On OK
 * the input is validated, positions with a non-zero net quantity are copied into a working table,
 * and matching accepted orders are fetched. Position quantities are then recomputed, and both
 * tables go into one DataSet that is passed to the trade adaptor as an order ticket command. The
 * dialog then closes, staying open only after a failed validation or an error.
 */
namespace EltaDor.UI.Forms.View
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Services;
    using EltaDor.UI.Utility;
    using static EltaDor.Utility.Enums;

    /// <summary>
    /// Represents partial square off.
    /// </summary>
    public partial class PartialSquareOff : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds DataRow objects, which btnOK_Click casts each entry to; it defaults to an empty
        /// list, so the parameterless constructor leaves nothing to process.
        /// </summary>
        private ArrayList SelectedRows = new System.Collections.ArrayList();
        private Commands cmd;
        private DataSet ds;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the PartialSquareOff class.
        /// </summary>
        public PartialSquareOff()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the PartialSquareOff class.
        /// </summary>
        /// <param name="SelectRow">Select Row</param>
        public PartialSquareOff(ArrayList SelectRow)
        {
            InitializeComponent();
            // The caller's list is kept by reference, but its rows are never edited here:
            // btnOK_Click copies their values into a new table before changing quantities.
            this.SelectedRows = SelectRow;
        }
        #endregion

        #region Events
        private void PartialSquareOff_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Validation

        /// <summary>
        /// Validation to perform sqr off.
        /// </summary>
        /// <returns><c>true</c> if some conditions statified , otherwise <c>false</c>.</returns>
        private bool ValidationOnOk()
        {
            try
            {
                // At least one action must be chosen; the percentage checkbox alone does nothing.
                if (!chkSqrOff.Checked && !chkPendingOrder.Checked)
                {
                    CommonUtility.ShowMessage("Select Either Square Off/Withdraw!", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Accepts 1 to 100 inclusive; empty or non-numeric text makes Convert.ToInt32
                // throw, which the catch below reports with the same message.
                if (Convert.ToInt32(txtQtyPer.Text) <= 0 || Convert.ToInt32(txtQtyPer.Text) > 100)
                {
                    CommonUtility.ShowMessage("Please enter valid Qty Percenatge between 1 to 100! ", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch
            {
                CommonUtility.ShowMessage("Please enter valid Qty Percenatge between 1 to 100! ", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Escapes a value for use inside a quoted query literal.
        /// </summary>
        /// <param name="value">Value to escape</param>
        /// <returns>The escaped value.</returns>
        private static string EscapeQueryValue(string value)
        {
            // Doubling single quotes keeps a value such as O'Neil inside its quoted literal in the
            // order query; null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string orderCancelmsg = "No Order(s) Found";
            string sqrOffmsg = "No Position To Square Off";
            string bothMsg = "No Order(s) or Position To Square Off";
            bool keepOpen = false;
            try
            {
                int sqrOffQty = 0;
                int orderQty = 0;
                int calculateQty = 0;
                int lotsQty = 0;

                if (ValidationOnOk() == true)
                {
                    // Disable button.
                    btnOK.Enabled = false;
                    DataSet dsOrderDetails = new DataSet();
                    DataTable dtNetPosition = new DataTable();
                    DataTable dtOrder = new DataTable();
                    string orderQuery = string.Empty;
                    string dynamicQuery = string.Empty;

                    // Only rows whose "Net Qty" is non-empty and non-zero are carried forward; a
                    // closed position cannot be squared off.
                    for (int counter = 0; counter < SelectedRows.Count; counter++)
                    {
                        if (string.IsNullOrEmpty(((System.Data.DataRow)SelectedRows[counter])["Net Qty"].ToString()) == false && Convert.ToDouble(((System.Data.DataRow)SelectedRows[counter])["Net Qty"]) != 0)
                        {
                            DataRow dr = dtNetPosition.NewRow();
                            dr = (DataRow)SelectedRows[counter];
                            // The working table has no columns until the first qualifying row
                            // arrives, so its schema is cloned from that row's source table before
                            // any row is added.
                            if (dtNetPosition.Rows.Count.Equals(0))
                            {
                                dtNetPosition = dr.Table.Clone();
                            }

                            // Adding by ItemArray creates a new row holding a copy of the values,
                            // so the edits further down do not touch the caller's grid rows.
                            dtNetPosition.Rows.Add(dr.ItemArray);
                        }
                    }

                    if (dtNetPosition != null && dtNetPosition.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtNetPosition.Rows)
                        {
                            // Orders are looked up only for rows with a non-empty UMC; the query
                            // matches accepted orders on client, product type (taken from
                            // TradingAccount), scrip and exchange.
                            if (chkPendingOrder.Checked && string.IsNullOrEmpty(dr["UMC"].ToString()) == false)
                            {
                                dynamicQuery = "ClientCode = '" + EscapeQueryValue(dr["ClientCode"].ToString()) + "' and ProductType = '" + EscapeQueryValue(dr["TradingAccount"].ToString()) + "' and Scrip = '" + EscapeQueryValue(dr["Scrip"].ToString()) + "' and Exchange = '" + EscapeQueryValue(dr["Exchange"].ToString()) + "' ";

                                orderQuery = "SELECT * FROM OrdersBookQuery Where Status = 'ACCEPTED' AND " + dynamicQuery;

                                using (OrdersBookDAL ordersBookDal = new OrdersBookDAL())
                                {
                                    dtOrder = ordersBookDal.GetDatatable(orderQuery);
                                }

                                // The first non-empty result is copied in as table 0; later
                                // results are appended row by row, relying on every query
                                // returning the same columns.
                                if (dsOrderDetails.Tables.Count.Equals(0) && dtOrder.Rows.Count > 0)
                                {
                                    dsOrderDetails.Tables.Add(dtOrder.Copy());
                                }
                                else if (dsOrderDetails.Tables.Count.Equals(1) && dtOrder.Rows.Count > 0)
                                {
                                    foreach (DataRow row in dtOrder.Rows)
                                    {
                                        dsOrderDetails.Tables[0].Rows.Add(row.ItemArray);
                                    }
                                }
                            }

                            // Rows whose NetPositionId is the string "999999999" are never squared
                            // off, even when their quantity is non-zero.
                            if (chkSqrOff.Checked && string.IsNullOrEmpty(dr["Net Qty"].ToString()) == false && Convert.ToDouble(dr["Net Qty"]) != 0 && dr["NetPositionId"].ToString().Equals("999999999") == false)
                            {
                                // A value of exactly 100 skips this block, so the full net
                                // quantity is used unchanged.
                                if (chkQtyPer.Checked && Convert.ToInt32(txtQtyPer.Text) > 0 && Convert.ToInt32(txtQtyPer.Text) < 100)
                                {
                                    // Normal share
                                    if (dr["Exchange"].ToString().Equals("BSE") || dr["Exchange"].ToString().Equals("NSE"))
                                    {
                                        // Cash segment: the quantity is scaled directly and
                                        // rounded away from zero, e.g. Net Qty 25 at 30% gives
                                        // 7.5, which becomes 8; -150 at 30% gives -45.
                                        calculateQty = Convert.ToInt32(Math.Round(Convert.ToDouble((Convert.ToInt32(dr["Net Qty"]) * Convert.ToDouble(txtQtyPer.Text)) / 100), 0, MidpointRounding.AwayFromZero));
                                    }
                                    else
                                    {
                                        // F & O
                                        lotsQty = Convert.ToInt32(Convert.ToInt32(dr["Net Qty"]) / Convert.ToInt32(dr["LotSize"]));

                                        // Getting NetQty into Lots.
                                        calculateQty = Convert.ToInt32(Math.Round(Convert.ToDouble((lotsQty * Convert.ToDouble(txtQtyPer.Text)) / 100), 0, MidpointRounding.AwayFromZero));

                                        // Integer division above truncates to whole lots, e.g. Net
                                        // Qty 750, LotSize 50 gives 15 lots; at 30% that is 4.5,
                                        // rounded to 5 lots, and 250 is below 750, so 250 units
                                        // are used. If the scaled lots cover the whole position,
                                        // the else branch uses the full Net Qty instead.
                                        if (Math.Abs(Convert.ToInt32(dr["Net Qty"])) > calculateQty * Convert.ToInt32(dr["LotSize"]))
                                        {
                                            calculateQty = calculateQty * Convert.ToInt32(dr["LotSize"]);
                                        }
                                        else if (calculateQty * Convert.ToInt32(dr["LotSize"]) >= Math.Abs(Convert.ToInt32(dr["Net Qty"])))
                                        {
                                            calculateQty = Convert.ToInt32(dr["Net Qty"]);
                                        }
                                    }

                                    dr["Net Qty"] = calculateQty;
                                }

                                // The sign is dropped here; the quantities sent for square-off are
                                // always absolute values.
                                dr["Net Qty"] = Math.Abs(Convert.ToInt32(dr["Net Qty"]));
                                dr["Net Val"] = Math.Abs(Convert.ToDecimal(dr["Net Val"]));
                                // NetLot is whole lots by integer division, e.g. 250 / 50 = 5, and
                                // 120 / 50 = 2.
                                dr["NetLot"] = Math.Abs(Convert.ToInt32(dr["Net Qty"]) / Convert.ToInt32(dr["LotSize"]));

                                // If user unchecked qty[%] checkbox then calculating NetQty in Lots.
                                if (!chkQtyPer.Checked)
                                {
                                    // Without a percentage, commodity exchanges carry their
                                    // quantity as a lot count rather than units.
                                    if (dr["Exchange"].Equals("MCX") || dr["Exchange"].Equals("NCDEX") || dr["Exchange"].Equals("MCXSX"))
                                    {
                                        dr["Net Qty"] = Math.Abs(Convert.ToInt32(dr["NetLot"]));
                                    }
                                }
                            }
                        }
                    }

                    if (dsOrderDetails.Tables.Count > 0)
                    {
                        // The order table is renamed so it can be found by name below and by
                        // whatever receives the DataSet; orderQty counts the orders found.
                        dsOrderDetails.Tables[0].TableName = "OrdersBookQuery";
                        orderQty = dsOrderDetails.Tables["OrdersBookQuery"].Rows.Count;
                    }

                    // This name is what the square-off table is later looked up by once it is
                    // added to the DataSet.
                    dtNetPosition.TableName = "Table1";

                    if (!chkQtyPer.Checked)
                    {
                        using (NetPositionDAL netPositionDal = new NetPositionDAL())
                        {
                            // The split result replaces the working table; this runs only when no
                            // percentage is applied.
                            dtNetPosition = netPositionDal.SplittingByQty(dtNetPosition, false);
                        }
                    }

                    if (chkSqrOff.Checked)
                    {
                        //// To remove rows without a positive quantity to square off.
                        dtNetPosition.AsEnumerable()
                             .Where(r => r.Field<Int64>("Net Qty") <= 0)
                             .ToList()
                             .ForEach(row => row.Delete());
                        // AcceptChanges physically removes the deleted rows so that the copy and
                        // the row count exclude them.
                        dtNetPosition.AcceptChanges();

                        dsOrderDetails.Tables.Add(dtNetPosition.Copy());

                        sqrOffQty = dsOrderDetails.Tables["Table1"].Rows.Count;
                    }

                    if (dsOrderDetails != null)
                    {
                        // DataTableCollection returns null for a missing name, so this sends the
                        // command only when at least one table exists and has rows.
                        if ((dsOrderDetails.Tables["Table1"] != null && dsOrderDetails.Tables["Table1"].Rows.Count > 0) || (dsOrderDetails.Tables["OrdersBookQuery"] != null && dsOrderDetails.Tables["OrdersBookQuery"].Rows.Count > 0))
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.CustomOrder, Commands.OrderTicket, BuyOrSellType.SellAndBuyOrder, dsOrderDetails));
                        }
                    }

                    // Enable button.
                    btnOK.Enabled = true;

                    // Each return here still runs the finally block, so the dialog closes after
                    // showing the message.
                    if (sqrOffQty == 0 && orderQty == 0)
                    {
                        if (chkSqrOff.Checked && chkPendingOrder.Checked)
                        {
                            CommonUtility.ShowMessage(bothMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (chkSqrOff.Checked)
                        {
                            CommonUtility.ShowMessage(sqrOffmsg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (chkPendingOrder.Checked)
                        {
                            CommonUtility.ShowMessage(orderCancelmsg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    btnOK.Enabled = true;
                }
                else
                {
                    // A failed validation keeps the dialog open so the user can correct the input.
                    keepOpen = true;
                }
            }
            catch
            {
                keepOpen = true;
                btnOK.Enabled = true;
                CommonUtility.ShowMessage("Unable to complete Square Off/Withdraw!", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The dialog closes unless validation failed or an error occurred, so the input
                // can be corrected.
                if (!keepOpen)
                {
                    this.Close();
                }
            }
        }

        private void chkQtyPer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both branches reset the text to 100, so turning the option off always leaves a
                // value that passes validation.
                if (chkQtyPer.Checked)
                {
                    txtQtyPer.Enabled = true;
                    txtQtyPer.Text = "100";
                }
                else
                {
                    txtQtyPer.Enabled = false;
                    txtQtyPer.Text = "100";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accept only numeric.
        /// </summary>
        /// <param name="sender">Sender details</param>
        /// <param name="e">Key press event arguments</param>
        private void txtQtyPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Escape (27) is left for the form to handle.
                if (e.KeyChar == 27)
                {
                    return;
                }

                // The second condition is always true, so every key that is neither a control key
                // nor a digit is swallowed, including '.'.
                if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) && (e.KeyChar != '.' || e.KeyChar == '.'))
                {
                    e.Handled = true;
                    return;
                }

                // Backspace (8) skips the range check so the user can always delete.
                if (e.KeyChar != 8) // For Backspace Key
                {
                    // The new value is predicted by appending the key to the current text,
                    // whatever the caret position: "10" plus '5' gives 105, which is rejected
                    // unless text is selected, while "10" plus '0' gives 100, which is accepted.
                    int intPercentage = Convert.ToInt32((string.IsNullOrEmpty(txtQtyPer.Text) ? "0" : txtQtyPer.Text.Trim()) + e.KeyChar);
                    if (intPercentage > 100 && txtQtyPer.SelectionLength == 0)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
