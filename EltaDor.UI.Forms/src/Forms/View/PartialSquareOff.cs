/*
 * Takes net-position rows from the caller and lets the user choose to square them off, cancel
 * their pending orders, or both, with an optional percentage applied to each position's quantity.
 * The OK handler validates the choices, then copies rows with a non-zero Net Qty into a working
 * table. For each row it may query accepted pending orders for the same client, product, scrip and
 * exchange, and it rewrites Net Qty, Net Val and NetLot as positive amounts. Pending orders and
 * positions go into one DataSet under the table names OrdersBookQuery and Table1, which is passed
 * to the order form only when either table has rows. The checkbox and key-press handlers keep the
 * percentage box at its default of 100 or a typed whole number no larger than 100.
 */
namespace EltaDor.UI.Forms.View
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using CustomControls;
    using EltaDor.Framework;
    using EltaDor.DAL;
    using EltaDor.UI.Utility;
    using EltaDor.Utility.Enums;
    using System.Collections;


    /// <summary>
    /// PartialSquareOff Class
    /// </summary>
    public partial class PartialSquareOff : Form
    {
        /// <summary>
        /// the command
        /// </summary>
        private Commands cmd;

        /// <summary>
        /// the _selected rows
        /// </summary>
        private ArrayList SelectedRows = new ArrayList();

        /// <summary>
        /// Initializes a new instance of the <see cref="PartialSquareOff" /> class.
        /// </summary>
        public PartialSquareOff()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PartialSquareOff" /> class.
        /// </summary>
        /// <param name="SelectRow">The select row.</param>
        public PartialSquareOff(ArrayList SelectRow)
        {
            InitializeComponent();
            // The list is stored as given. Each element is cast to DataRow in btnOK_Click, so
            // every element must be a DataRow carrying Net Qty and the other columns read there.
            SelectedRows = SelectRow;
        }

        /// <summary>
        /// the dataset
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Handles the Load event of the PartialSquareOff control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PartialSquareOff_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Validations the on ok.
        /// </summary>
        /// <returns></returns>
        bool ValidationOnOk()
        {
            try
            {
                // At least one action must be chosen. The percentage is checked even when
                // chkQtyPer is unchecked; in that case the box is disabled and holds the 100 set
                // by the designer or by chkQtyPer_CheckedChanged.
                if (!chkSqrOff.Checked && !chkPendingOrder.Checked)
                {
                    CommonUtility.ShowMessage("Select Either Square Off/Withdraw!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Convert.ToInt32(txtQtyPer.Text) <= 0 || Convert.ToInt32(txtQtyPer.Text) > 100)
                {
                    CommonUtility.ShowMessage("Please enter valid Qty Percenatge between 1 to 100! ", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch
            {
                // Reached when the text is empty or not an integer, because Convert.ToInt32
                // throws; the user sees the same message as for an out-of-range value.
                CommonUtility.ShowMessage("Please enter valid Qty Percenatge between 1 to 100! ", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }



            return true;
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string messageOrderorDP = "No Order(s) Found";
            string messagenetpossqroff = "No Position To Square Off";
            string messageOrdersDpAndNetPos = "No Order(s) or Position To Square Off";
            bool isValid = false;
            try
            {

                int netposCount = 0;
                int orderBookCount = 0;
                int lotNetNew = 0;
                int OrginalLot = 0;
                // isValid also controls the finally block, so a failed check leaves the form open
                // for correction.
                isValid = ValidationOnOk();
                if (isValid == true)
                {
                    // Disabled while the work runs so a second click cannot start it again.
                    btnOK.Enabled = false;
                    DataSet dsSpred = new DataSet();// take Orderbook and Netposition table 
                    DataTable dtNet = new DataTable();//take selected row of NP and html at a time
                    DataTable dt1 = new DataTable();
                    string sqlText = string.Empty;
                    string whereCls = string.Empty;

                    // Rows whose Net Qty is empty or zero are skipped. dtNet takes the schema of
                    // the first qualifying row's table, and rows are added by ItemArray, so dtNet
                    // holds copies and the edits below leave the caller's rows unchanged.
                    for (int row = 0; row < SelectedRows.Count; row++)
                    {
                        if (string.IsNullOrEmpty(((DataRow)SelectedRows[row])["Net Qty"].ToString()).Equals(false) && Convert.ToDouble(((DataRow)SelectedRows[row])["Net Qty"]) != 0)
                        {
                            DataRow dR = dtNet.NewRow();
                            dR = (DataRow)SelectedRows[row];

                            int dr = dtNet.Rows.Count;
                            if (dr.Equals(0))
                            {
                                dtNet = dR.Table.Clone();
                            }
                            dtNet.Rows.Add(dR.ItemArray);
                        }
                    }
                    if (dtNet != null && dtNet.Rows.Count > 0)
                    {
                        // Pending open order
                        foreach (DataRow drNet in dtNet.Rows)
                        {
                            // Pending orders are looked up only for rows with a non-empty UMC.
                            // Single quotes in each value are doubled before the value is placed
                            // in the filter text.
                            if (chkPendingOrder.Checked == true && string.IsNullOrEmpty(drNet["UMC"].ToString()).Equals(false))
                            {
                                whereCls = "ClientCode = '" + drNet["ClientCode"].ToString().Replace("'", "''") + "' and ProductType = '" + drNet["TradingAccount"].ToString().Replace("'", "''") + "' and Scrip = '" + drNet["Scrip"].ToString().Replace("'", "''") + "' and Exchange = '" + drNet["Exchange"].ToString().Replace("'", "''") + "' ";
                                sqlText = "SELECT * FROM OrdersBookQuery Where Status = 'ACCEPTED' AND " + whereCls;
                                using (OrdersBookDAL ordBkDAL = new OrdersBookDAL())
                                {
                                    dt1 = ordBkDAL.GetDatatable(sqlText);
                                }
                                // The first non-empty result is copied in as table 0 of dsSpred.
                                // Later results for other rows are appended to that table by
                                // ItemArray, so all accepted orders end up in one table.
                                int cnterr = dsSpred.Tables.Count;
                                if (cnterr.Equals(0) && dt1.Rows.Count > 0)
                                {
                                    dsSpred.Tables.Add(dt1.Copy());
                                }
                                else if (dsSpred.Tables.Count.Equals(1) && dt1.Rows.Count > 0)
                                {
                                    foreach (DataRow r in dt1.Rows)
                                        dsSpred.Tables[0].Rows.Add(r.ItemArray);
                                }
                            }
                            if (chkSqrOff.Checked == true && string.IsNullOrEmpty(drNet["Net Qty"].ToString()).Equals(false) && Convert.ToDouble(drNet["Net Qty"]) != 0)
                            {
                                // A row whose NetPositionId equals this value keeps its columns
                                // unchanged.
                                if (!drNet["NetPositionId"].ToString().Equals("999999999"))
                                {
                                    // The percentage path runs only for 1 to 99. At 100 the whole
                                    // Net Qty is kept and is only made positive below.
                                    if (chkQtyPer.Checked == true && Convert.ToInt32(txtQtyPer.Text) > 0 && Convert.ToInt32(txtQtyPer.Text) < 100)
                                    {

                                        // For BSE and NSE the percentage applies directly to the
                                        // quantity. For example, Net Qty 250 at 30% gives 75, and
                                        // 251 at 50% gives 125.5, which rounds away from zero to
                                        // 126.
                                        if (drNet["Exchange"].ToString().Equals("BSE") || drNet["Exchange"].ToString().Equals("NSE"))
                                        {
                                            lotNetNew = Convert.ToInt32(Math.Round(Convert.ToDouble((Convert.ToInt32(drNet["Net Qty"]) * (Convert.ToDouble(txtQtyPer.Text))) / 100), 0, MidpointRounding.AwayFromZero));
                                        }
                                        else
                                        {
                                            // For other exchanges the quantity is first turned
                                            // into whole lots by integer division, the percentage
                                            // is taken of the lot count, and the result is turned
                                            // back into a quantity. For example, Net Qty 700 with
                                            // LotSize 100 at 50% gives 7 lots, then 3.5 rounds to
                                            // 4, giving 400. If the rounded lots reach or pass the
                                            // whole position, the full Net Qty is kept instead.
                                            OrginalLot = Convert.ToInt32(Convert.ToInt32(drNet["Net Qty"]) / Convert.ToInt32(drNet["LotSize"]));
                                            lotNetNew = Convert.ToInt32(Math.Round(Convert.ToDouble((OrginalLot * (Convert.ToDouble(txtQtyPer.Text))) / 100), 0, MidpointRounding.AwayFromZero));
                                            if (Math.Abs(Convert.ToInt32(drNet["Net Qty"])) > (lotNetNew * Convert.ToInt32(drNet["LotSize"])))
                                            {
                                                lotNetNew = lotNetNew * Convert.ToInt32(drNet["LotSize"]);
                                            }
                                            else if ((lotNetNew * Convert.ToInt32(drNet["LotSize"])) >= Math.Abs(Convert.ToInt32(drNet["Net Qty"])))
                                            {
                                                lotNetNew = Convert.ToInt32(drNet["Net Qty"]);
                                            }
                                        }
                                        drNet["Net Qty"] = lotNetNew;
                                    }
                                    // From here the quantity and value are stored as positive
                                    // numbers, so the sign of these columns no longer shows the
                                    // side of the position. NetLot is Net Qty divided by LotSize
                                    // using integer division.
                                    drNet["Net Qty"] = Math.Abs(Convert.ToInt32(drNet["Net Qty"]));
                                    drNet["Net Val"] = Math.Abs(Convert.ToDecimal(drNet["Net Val"]));
                                    drNet["NetLot"] = Math.Abs(Convert.ToInt32(drNet["Net Qty"]) / Convert.ToInt32(drNet["LotSize"]));
                                    if (chkQtyPer.Checked == false)
                                    {
                                        // Without the percentage option, rows on MCX, NCDEX and
                                        // MCXSX have Net Qty replaced by their lot count.
                                        if (drNet["Exchange"].Equals("MCX") || drNet["Exchange"].Equals("NCDEX") || drNet["Exchange"].Equals("MCXSX"))
                                        {
                                            drNet["Net Qty"] = Math.Abs(Convert.ToInt32(drNet["NetLot"]));
                                        }

                                    }
                                }
                            }
                        }
                    }
                    if (dsSpred.Tables.Count > 0)
                    {
                        // Named so that the order form and the count below can find the
                        // pending-order table by name.
                        dsSpred.Tables[0].TableName = "OrdersBookQuery";
                        orderBookCount = dsSpred.Tables["OrdersBookQuery"].Rows.Count;
                    }
                    dtNet.TableName = "Table1";
                    // Without the percentage option, the positions pass through
                    // NetPositionDAL.SplittingByQty, and the table it returns is the one used from
                    // here on.
                    if (chkQtyPer.Checked == false)
                    {
                        using (NetPositionDAL netDal = new NetPositionDAL())
                        {
                            dtNet = netDal.SplittingByQty(dtNet, false);
                        }
                    }
                    if (chkSqrOff.Checked)
                    {
                        // Only rows with a positive Net Qty are kept and copied into dsSpred as
                        // Table1. When Square Off is unchecked, dsSpred holds pending orders only
                        // and netposCount stays zero.
                        dtNet.AsEnumerable().Where(r => r.Field<long>("Net Qty") <= 0).ToList().ForEach(row => row.Delete());
                        dtNet.AcceptChanges();
                        dsSpred.Tables.Add(dtNet.Copy());
                        netposCount = dsSpred.Tables["Table1"].Rows.Count;
                    }
                    if (dsSpred != null)
                    {
                        // Looking up a table by a name that is not in the DataSet returns null, so
                        // each table is tested before its rows are counted.
                        if ((dsSpred.Tables["Table1"] != null && dsSpred.Tables["Table1"].Rows.Count > 0) || (dsSpred.Tables["OrdersBookQuery"] != null && dsSpred.Tables["OrdersBookQuery"].Rows.Count > 0))
                        {
                            EltaDor.Framework.EltaDorApplication.MainFormController.OpenOrderFormInstance(EltaDor.Utility.Enums.Action.Partial_Sq, EltaDor.Utility.Enums.BuyOrSellType.Buy_Sell, EltaDor.Utility.Enums.Commands.Parsel_Square_Off, dsSpred, CommandContextSender.DPPosition_NetPosition);
                        }
                    }
                    btnOK.Enabled = true;
                    if (netposCount == 0 && orderBookCount == 0)
                    {
                        #region checking for bothSqrOff or PendingOrder
                        // The warning names whichever action was requested but found nothing.
                        if (chkSqrOff.Checked && chkPendingOrder.Checked)
                        {
                            CommonUtility.ShowMessage(messageOrdersDpAndNetPos, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else if (chkSqrOff.Checked)
                        {
                            //called when check on Square Off sold/Brought
                            CommonUtility.ShowMessage(messagenetpossqroff, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else if (chkPendingOrder.Checked)
                        {
                            CommonUtility.ShowMessage(messageOrderorDP, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        #endregion
                    }
                    btnOK.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                // Any failure shows the exception message, including a bad cast or a zero LotSize
                // in the integer divisions. btnOK stays disabled on this path because the lines
                // that re-enable it are skipped.
                CommonUtility.ShowMessage(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on every path that passed validation: after a "nothing found"
                // message, and after an exception.
                if (isValid)
                    this.Close();
            }

        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkQtyPer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkQtyPer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both branches reset the text to 100. Toggling therefore discards any typed
                // value, and unchecking restores the value ValidationOnOk accepts.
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
            catch { }
        }

        /// <summary>
        /// Handles the KeyPress event of the txtQtyPer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtQtyPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape passes through untouched. Every other key that is neither a control key nor a
            // digit is rejected, including the decimal point, so only whole numbers can be typed.
            try
            {
                //allow escape key
                if (e.KeyChar == (char)27)
                {
                    return;
                }

                if ((!char.IsControl(e.KeyChar) && (!char.IsDigit(e.KeyChar))))
                {
                    if ((e.KeyChar != '.') || (e.KeyChar == '.'))
                    {
                        // Reject input
                        e.Handled = true;
                    }
                }
                else if (e.KeyChar != (char)Keys.Back)
                {
                    // For a digit, the current text with the new digit appended must not exceed
                    // 100. For example, with 10 typed, pressing 0 gives 100 and is accepted, while
                    // pressing 1 gives 101 and is rejected. The check is skipped when text is
                    // selected, because the key then replaces the selection. A parse failure here
                    // is swallowed by the empty catch, and the key then passes through.
                    string sExtPrice = string.IsNullOrEmpty(txtQtyPer.Text) ? "0" : txtQtyPer.Text.Trim();
                    // New Price
                    decimal dExtPrice = Convert.ToInt32(sExtPrice + e.KeyChar.ToString());
                    if (dExtPrice > 100 && txtQtyPer.SelectionLength == 0)
                        e.Handled = true;
                }
            }
            catch { }
        }
    }
}
