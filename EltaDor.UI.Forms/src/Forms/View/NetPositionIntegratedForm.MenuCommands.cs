/*
 * Handles the context-menu commands of the integrated net position grid. A single handler reads
 * the clicked item's name and switches on it: squaring off, partially squaring off, converting,
 * marking for delivery or rolling over selected positions; exporting grid rows to CSV; editing the
 * column profile; toggling the tree view and filter bar; and moving the form in or out of the main
 * MDI window. Most trading cases end by wrapping a selected DataRow, or a DataSet built from
 * several rows, in a TradingCommandContext for the application's trade adaptor. Some cases first
 * build SQL text against order-book and scrip-master tables, passing values through
 * EscapeSqlValue. The handler logs any exception instead of rethrowing it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Summary description for NetPositionIntegratedForm.
    /// </summary>
    public partial class NetPositionIntegratedForm : BaseForm, ICustomize, IPrintable, IWorkspace
    {
        /// <summary>
        /// The action is chosen from the sender's Name, not from the event args, so the sender must
        /// be an EltaDorMenuItem; any other sender makes the cast throw, which the outer catch
        /// logs. The trading cases call GetSelectedItem again each time and cast it with "as", so a
        /// null selection list throws on Count and is logged the same way.
        /// </summary>
        private void _myNetPositionIntegratedView_OnUserMenuItemClicked(object sender, Framework.Views.EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                string strMenuItemName = ((EltaDor.CustomControls.EltaDorMenuItem)sender).Name;

                // Shared by all cases that act on selected rows; each of those cases reassigns it
                // from the view before using it.
                ArrayList netPosition = new ArrayList();
                // The open-outside and open-inside items act as one toggle: whichever was clicked,
                // the title prefix decides the action. For example, a title "[OutSide] Net
                // Position" becomes mnuOpenInSide, which docks the form back into the main window.
                if (strMenuItemName.ToUpper().Equals("MNUOPENOUTSIDE") || strMenuItemName.ToUpper().Equals("MNUOPENINSIDE"))
                {
                    if (Text.ToString().StartsWith("[OutSide]"))
                    {
                        strMenuItemName = "mnuOpenInSide";
                    }
                    else
                    {
                        strMenuItemName = "mnuOpenOutSide";
                    }
                }
                // Matching is exact and case-sensitive after the toggle above; a name that matches
                // no case falls to default and does nothing.
                switch (strMenuItemName)
                {
                    case "mnuSquareOffPosition":
                        netPosition = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        // With no selected rows, nothing is prompted or sent.
                        if (netPosition.Count > 0)
                        {
                            // Two paths. With the preference set, the user confirms and the
                            // square-off runs in the background through
                            // SquareOffPositionFromServer. Otherwise a DataSet of accepted orders
                            // plus absolute-valued position rows is built and sent as a
                            // PLACE_SQUAREOFF_ORDER command.
                            if (PreferencesController.IsSqrOffPositionwithoutBulkOrder)
                            {
                                string squareOffCaption = string.Empty;
                                // Trading source "7" selects the MarketPulse caption and leaves
                                // ClientCode out of the single-row prompt; every other source
                                // shows the EltaDor caption and includes ClientCode.
                                if (ConfigurationService.getTradingSource().Equals("7"))
                                {
                                    squareOffCaption = "MarketPulse";
                                }
                                else
                                {
                                    squareOffCaption = "EltaDor";
                                }
                                string confirmationMessage = string.Empty;
                                // The prompt names the position only when exactly one row is
                                // selected; two or more rows get the generic text.
                                if (netPosition.Count == 1)
                                {
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                        confirmationMessage = "Do you want to SquareOff Position with Pending cancellation for " + ((DataRow)netPosition[0])["TradingAccount"].ToString() + " " + ((DataRow)netPosition[0])["Exchange"].ToString() + " " + ((DataRow)netPosition[0])["Scrip"].ToString() + "...?";
                                    }
                                    else
                                    {
                                        confirmationMessage = "Do you want to SquareOff Position with Pending cancellation for " + ((DataRow)netPosition[0])["ClientCode"].ToString() + " " + ((DataRow)netPosition[0])["TradingAccount"].ToString() + " " + ((DataRow)netPosition[0])["Exchange"].ToString() + " " + ((DataRow)netPosition[0])["Scrip"].ToString() + "...?";
                                    }
                                }
                                else
                                {
                                    confirmationMessage = "Do you want to SquareOff Position with Pending cancellation for selected NetPosition rows...?";
                                }
                                // Button1 makes Yes the default button, so pressing Enter
                                // confirms.
                                DialogResult confirmationResult = MessageBox.Show(confirmationMessage, squareOffCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (confirmationResult.Equals(DialogResult.Yes))
                                {
                                    //Calling the SquareOffFromServer() method in thread
                                    string strOrderCriteria = "Integrated";
                                    // Only the exact combo text "Daily" gives the Daily criteria;
                                    // any other periodicity text sends "Integrated".
                                    if (cboPeriodicity.Text.Equals("Daily"))
                                    {
                                        strOrderCriteria = "Daily";
                                    }
                                    else
                                    {
                                        strOrderCriteria = "Integrated";
                                    }
                                    // BeginInvoke runs the delegate on a thread-pool thread and
                                    // returns at once. The menu handler therefore finishes before
                                    // the square-off does, and its try/catch never sees errors
                                    // raised inside SquareOffPositionFromServer.
                                    SquareOffFromServer squareOffDelegate = new SquareOffFromServer(SquareOffPositionFromServer);
                                    squareOffDelegate.BeginInvoke(netPosition, strOrderCriteria, null, null);
                                }
                                // Ends this path here; the break after the else branch serves the
                                // DataSet path.
                                break;
                            }
                            else
                            {
                                // dsNetPosition ends up with at most two tables:
                                // "OrdersBookQuery", holding accepted orders and present only if
                                // any were found, and "Table1", holding the positions to close.
                                DataSet dsNetPosition = new DataSet();
                                DataTable newNetPosition = new DataTable();

                                DataTable dtExitingOrders = new DataTable();
                                string strSQL = string.Empty;
                                string strCondition = string.Empty;
                                // Each selected row goes through two independent steps: its
                                // accepted orders are gathered only when UMC is non-empty, and an
                                // absolute-valued copy of the row is added only when Net Qty is
                                // non-zero.
                                for (int i = 0; i < netPosition.Count; i++)
                                {
                                    if (!string.IsNullOrEmpty(((DataRow)netPosition[i])["UMC"].ToString()))
                                    {
                                        // The order book's ProductType is matched against the
                                        // row's TradingAccount column. EscapeSqlValue doubles
                                        // embedded quotes, so a value A'B is written as A''B
                                        // inside the literal.
                                        strCondition = "ClientCode = '" + EscapeSqlValue(((DataRow)netPosition[i])["ClientCode"]) + "' " +
                                            "and ProductType = '" + EscapeSqlValue(((DataRow)netPosition[i])["TradingAccount"]) + "' " +
                                            "and Scrip = '" + EscapeSqlValue(((DataRow)netPosition[i])["Scrip"]) + "' " +
                                            "and Exchange = '" + EscapeSqlValue(((DataRow)netPosition[i])["Exchange"]) + "' ";
                                        strSQL = "SELECT * FROM OrdersBookQuery Where Status = 'ACCEPTED' AND " + strCondition;

                                        // A new DAL is created and disposed for every qualifying
                                        // row, giving one query per row.
                                        using (OrdersBookDAL objOrdersBookForPause = new OrdersBookDAL())
                                        {
                                            dtExitingOrders = objOrdersBookForPause.GetDatatable(strSQL);
                                        }

                                        // The first non-empty result becomes table 0 as a copy.
                                        // Later non-empty results are appended row by row through
                                        // ItemArray, which works because every query uses the same
                                        // SELECT * over the same source. Empty results are
                                        // ignored.
                                        if (dsNetPosition.Tables.Count.Equals(0) && dtExitingOrders.Rows.Count > 0)
                                        {
                                            dsNetPosition.Tables.Add(dtExitingOrders.Copy());
                                        }
                                        else if (dsNetPosition.Tables.Count.Equals(1) && dtExitingOrders.Rows.Count > 0)
                                        {
                                            foreach (DataRow dr in dtExitingOrders.Rows)
                                            {
                                                dsNetPosition.Tables[0].Rows.Add(dr.ItemArray);
                                            }
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(((DataRow)netPosition[i])["Net Qty"].ToString()) && Convert.ToDouble(((DataRow)netPosition[i])["Net Qty"]) != 0
                                        && !((DataRow)netPosition[i])["NetPositionId"].ToString().Equals("999999999"))
                                    {
                                        // dr is a detached copy of the selected grid row, so the
                                        // absolute values written below change only the copy sent
                                        // to the order form, not the source row.
                                        DataRow dr = ((DataRow)netPosition[i]).Table.NewRow();
                                        dr.ItemArray = ((DataRow)netPosition[i]).ItemArray;

                                        // The sign is dropped because the order side is carried
                                        // separately (BuyOrSellType.Both is sent below). For
                                        // example, Net Qty -50, Net Val -12500.5 and NetLot -5
                                        // become 50, 12500.5 and 5. Convert.ToInt32 rounds a
                                        // fractional quantity to the nearest integer.
                                        dr["Net Qty"] = Math.Abs(Convert.ToInt32(dr["Net Qty"]));
                                        dr["Net Val"] = Math.Abs(Convert.ToDecimal(dr["Net Val"]));
                                        dr["NetLot"] = Math.Abs(Convert.ToDecimal(dr["NetLot"]));
                                        // For these exchanges the quantity is replaced by the lot
                                        // count: NetLot -5 gives Net Qty 5 whatever Net Qty held.
                                        // The comparison uses object Equals, so the cell must hold
                                        // exactly one of these upper-case strings.
                                        if (dr["Exchange"].Equals("MCX") || dr["Exchange"].Equals("NCDEX") || dr["Exchange"].Equals("MCXSX"))
                                        {
                                            dr["Net Qty"] = Math.Abs(Convert.ToInt32(dr["NetLot"]));
                                        }

                                        // Clone copies only the schema and runs once, for the
                                        // first qualifying row. If no row qualifies,
                                        // newNetPosition stays the schema-less empty table created
                                        // above.
                                        if (newNetPosition.Rows.Count.Equals(0))
                                        {
                                            newNetPosition = dr.Table.Clone();
                                        }
                                        newNetPosition.Rows.Add(dr.ItemArray);

                                    }
                                }
                                // The table is renamed so it can be found by name in the DataSet
                                // handed to the trade adaptor.
                                if (dsNetPosition.Tables.Count > 0)
                                {
                                    dsNetPosition.Tables[0].TableName = "OrdersBookQuery";
                                }
                                // Named even when empty, because the lookup below uses "Table1".
                                newNetPosition.TableName = "Table1";
                                using (NetPositionDAL objNetPosition = new NetPositionDAL())
                                {
                                    // The table returned by SplittingByQty replaces
                                    // newNetPosition, so the rows that are sent are its output
                                    // rather than the rows built above.
                                    newNetPosition = objNetPosition.SplittingByQty(newNetPosition, false);
                                }
                                // Copy keeps the TableName, so the "Table1" lookup below finds it.
                                dsNetPosition.Tables.Add(newNetPosition.Copy());

                                if (dsNetPosition.Tables["Table1"] != null)
                                {
                                    // The command is sent only when at least one position row
                                    // survives; accepted orders alone never trigger it.
                                    if (dsNetPosition.Tables["Table1"].Rows.Count > 0)
                                    {
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POSITION_FORM, EltaDor.Utility.Enums.Commands.PLACE_SQUAREOFF_ORDER, EltaDor.Utility.Enums.BuyOrSellType.Both, dsNetPosition));
                                    }
                                }
                            }
                        }
                        break;
                    // Acts on the first selected row only. An empty selection makes netPosition[0]
                    // throw, and the outer catch logs it.
                    case "mnuSquareOff":
                        netPosition = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        DataRow drNetPosition = (DataRow)netPosition[0];
                        if (drNetPosition == null)
                        {
                            break;
                        }
                        double netQuantity = Convert.ToDouble(drNetPosition["Net Qty"]);

                        if (netQuantity == 0)
                        {
                            break;
                        }

                        // The exchange key is upper-cased and trimmed, and the row's trading
                        // account, also upper-cased and trimmed, must appear in the dealer's list
                        // for that exchange. A missing exchange or a missing account both show the
                        // same message and stop.
                        if (EltaDorApplication.DealerInfo.TradingAccountExchangeWise.ContainsKey(drNetPosition["Exchange"].ToString().ToUpper().Trim()))
                        {
                            IList lstTradingAcc = EltaDorApplication.DealerInfo.TradingAccountExchangeWise[drNetPosition["Exchange"].ToString().ToUpper().Trim()];
                            if (!lstTradingAcc.Contains(drNetPosition["TradingAccount"].ToString().ToUpper().Trim()))
                            {
                                CommonUtility.ShowMessage(drNetPosition["TradingAccount"].ToString().ToUpper() + " Trading Account not mapped to logged in Dealer.", " EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        }
                        else
                        {
                            CommonUtility.ShowMessage(drNetPosition["TradingAccount"].ToString().ToUpper() + " Trading Account not mapped to logged in Dealer.", " EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }

                        // The sign of Net Qty picks the side, and both branches use
                        // PLACE_SELL_ORDER. For example, Net Qty 100 (long) is sent with
                        // BuyOrSellType.Sell, and -100 is sent with Buy.
                        if (netQuantity > 0)
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POS_INT_FORM
                                , EltaDor.Utility.Enums.Commands.PLACE_SELL_ORDER, EltaDor.Utility.Enums.BuyOrSellType.Sell, drNetPosition));
                        }
                        else
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POS_INT_FORM
                                , EltaDor.Utility.Enums.Commands.PLACE_SELL_ORDER, EltaDor.Utility.Enums.BuyOrSellType.Buy, drNetPosition));
                        }
                        break;

                    //Partial Sqaure Off (menu item handler)
                    case "mnuPartialSquareOff":
                        // The whole selection list is passed in, and each click opens a new
                        // PartialSquareOff window as an MDI child of the main window.
                        netPosition = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        PartialSquareOff frm = null;
                        if (netPosition.Count > 0)
                        {
                            frm = new PartialSquareOff(netPosition);
                            frm.MdiParent = MainWindow();
                            frm.Show();
                            frm.BringToFront();
                        }
                        break;
                    case "mnuPrintAll":
                        // Print is the form's IPrintable implementation.
                        Print();
                        break;
                    case "mnuCustomize":
                        // "Int Net Position" is the key under which this grid's customization is
                        // opened, and the calling form comes from the event args.
                        CommonServiceUtility.OpenCustomizeDialog("Int Net Position", e.CallingForm);
                        break;
                    // The name has no "mnu" prefix, so the menu item must be named exactly this.
                    // The side follows the position's own sign (long → Buy, short → Sell), the
                    // opposite of the square-off mapping.
                    case "NetPositionConversion":
                        netPosition = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        if (netPosition.Count > 0)
                        {
                            drNetPosition = (DataRow)netPosition[0];
                            if (drNetPosition == null)
                            {
                                break;
                            }
                            netQuantity = Convert.ToDouble(drNetPosition["Net Qty"]);
                            if (netQuantity == 0)
                            {
                                break;
                            }
                            if (netQuantity > 0)
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POS_INT_FORM
                                    , EltaDor.Utility.Enums.Commands.NETPOSITIONCONVERSION, EltaDor.Utility.Enums.BuyOrSellType.Buy, drNetPosition));
                            }
                            else
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POS_INT_FORM
                                    , EltaDor.Utility.Enums.Commands.NETPOSITIONCONVERSION, EltaDor.Utility.Enums.BuyOrSellType.Sell, drNetPosition));
                            }
                        }
                        break;
                    case "MnuMarkingDelivery":
                        netPosition = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        if (netPosition.Count > 0)
                        {
                            drNetPosition = (DataRow)netPosition[0];
                            if (drNetPosition == null)
                            {
                                break;
                            }
                            netQuantity = Convert.ToDouble(drNetPosition["Net Qty"]);
                            if (netQuantity == 0)
                            {
                                break;
                            }
                            // The shared flag is true only for the duration of this ProcessCommand
                            // call. That is the only difference from the NetPositionConversion
                            // case, which sends the same command.
                            ConfigurationService.IsMarkingforDelivery = true;
                            if (netQuantity > 0)
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POS_INT_FORM
                                    , EltaDor.Utility.Enums.Commands.NETPOSITIONCONVERSION, EltaDor.Utility.Enums.BuyOrSellType.Buy, drNetPosition));
                            }
                            else
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POS_INT_FORM
                                    , EltaDor.Utility.Enums.Commands.NETPOSITIONCONVERSION, EltaDor.Utility.Enums.BuyOrSellType.Sell, drNetPosition));
                            }
                            ConfigurationService.IsMarkingforDelivery = false;
                        }
                        break;
                    case "mnuColumnProfile":
                        // The dialog is modal, so the sort and refresh below run only after it
                        // closes and has edited the view's profile.
                        EltaDor.UI.Forms.Market.ColumnSelectionForm frmColumnSelection = new EltaDor.UI.Forms.Market.ColumnSelectionForm(e.View.Name, e.View.ViewColumnProfile);
                        frmColumnSelection.ColumnSelectionFormCaption = "Net Position";
                        frmColumnSelection.ShowDialog();
                        // SortColumn takes a 1-based position, computed as SortOn's index in
                        // SelectedColumnList plus one. For example, a sort column at index 2 gives
                        // 3.
                        if (e.View.ViewColumnProfile.SortOn != null)
                        {
                            ((VirtualGridDataView)e.View).SortColumn(e.View.ViewColumnProfile.SelectedColumnList.IndexOf(e.View.ViewColumnProfile.SortOn) + 1);
                        }
                        else
                        {
                            ((VirtualGridDataView)e.View).RefreshGrid();
                        }
                        // A freeze point disables column moving. Nothing here turns it back on
                        // when FreezeTill is null.
                        if (e.View.ViewColumnProfile.FreezeTill != null)
                        {
                            ((VirtualGridDataView)e.View).CanMoveColumn = false;
                        }
                        ((VirtualGridDataView)e.View).RefreshGrid();
                        break;
                    // Exports every grid row of the selected columns to a CSV file the user
                    // chooses.
                    case "mnuSaveAll":
                        StringBuilder strSaveMarketWatch = new StringBuilder();
                        string strGridValue = string.Empty;
                        if (_myNetPositionIntegratedView != null && _myNetPositionIntegratedView.RowCount > 0)
                        {
                            int intRowCount = _myNetPositionIntegratedView.RowCount;

                            // Each value, header names included, is followed by a comma, so every
                            // line ends with a trailing comma.
                            for (int j = 0; j < _myNetPositionIntegratedView.SelectedColumns.Count; j++)
                            {
                                strSaveMarketWatch.Append(_myNetPositionIntegratedView.SelectedColumns[j] + ",");
                            }
                            strSaveMarketWatch.AppendLine();

                            string[][] strMarketFullData;
                            // The loop below reads indices 1 through RowCount of this array and
                            // leaves index 0 out.
                            strMarketFullData = _myNetPositionIntegratedView.GetFullData(false);

                            for (int i = 1; i <= intRowCount; i++)
                            {
                                for (int j = 0; j < _myNetPositionIntegratedView.SelectedColumns.Count; j++)
                                {
                                    strGridValue = strMarketFullData[i][j];
                                    // Commas inside a value are replaced by spaces instead of
                                    // being quoted. For example, "1,250.00" is written as "1
                                    // 250.00", which keeps the column count per line fixed.
                                    if (strGridValue.Contains(","))
                                    {
                                        strGridValue = strGridValue.Replace(",", " ");
                                    }
                                    strSaveMarketWatch.Append(strGridValue + ",");
                                }
                                strSaveMarketWatch.AppendLine();
                            }
                        }

                        // With no rows the builder stays empty and no dialog is shown.
                        if (strSaveMarketWatch.Length > 0)
                        {
                            // The dialog starts in the configured save folder. RestoreDirectory
                            // puts the process's current directory back after the dialog closes.
                            string strFilepath = ConfigurationService.getSaveOrders();
                            using (SaveFileDialog fl = new SaveFileDialog())
                            {
                                fl.Filter = "NetPositionIntegrated Report(*.csv)|*.csv";
                                fl.InitialDirectory = strFilepath;
                                fl.RestoreDirectory = true;

                                if (fl.ShowDialog() == DialogResult.OK)
                                {
                                    string strpath = fl.FileName;
                                    if (strpath != "")
                                    {
                                        // StreamWriter overwrites an existing file at the chosen
                                        // path and writes the builder's text.
                                        using (StreamWriter sr = new StreamWriter(strpath))
                                        {
                                            sr.Write(strSaveMarketWatch);
                                            sr.Close();
                                        }
                                    }
                                }
                                fl.Dispose();
                            }
                        }

                        break;
                    // Like mnuSaveAll, but only the selected rows are written, in the order
                    // GetSelectedItemIndexes returns them.
                    case "mnuSave":
                        //message body
                        StringBuilder strSBmessageBody = new StringBuilder();
                        string strValue = "";

                        if (_myNetPositionIntegratedView != null && _myNetPositionIntegratedView.RowCount > 0)
                        {
                            int intRowCount = _myNetPositionIntegratedView.RowCount;
                            for (int intRow = 0; intRow < _myNetPositionIntegratedView.SelectedColumns.Count; intRow++)
                            {
                                strSBmessageBody.Append(_myNetPositionIntegratedView.SelectedColumns[intRow] + ",");
                            }
                            strSBmessageBody.AppendLine();

                            string[][] strNetPositionIntegratedFullData;
                            strNetPositionIntegratedFullData = _myNetPositionIntegratedView.GetFullData(false);
                            ArrayList ds = _myNetPositionIntegratedView.GetSelectedItemIndexes();
                            for (int i = 0; i < ds.Count; i++)
                            {
                                for (int j = 0; j < _myNetPositionIntegratedView.SelectedColumns.Count; j++)
                                {

                                    // Each selected index is used directly as the row index into
                                    // the full-data array.
                                    strValue = strNetPositionIntegratedFullData[Convert.ToInt32(ds[i])][j];
                                    if (strValue.Contains(","))
                                    {
                                        strValue = strValue.Replace(",", " ");
                                    }
                                    strSBmessageBody.Append(strValue + ",");
                                }
                                strSBmessageBody.AppendLine();
                            }

                        }


                        if (strSBmessageBody.Length > 0)
                        {
                            string strFilepath = ConfigurationService.getSaveOrders();
                            using (SaveFileDialog fl = new SaveFileDialog())
                            {
                                fl.Filter = "Trades Report(*.csv)|*.csv";
                                fl.InitialDirectory = strFilepath;
                                fl.RestoreDirectory = true;
                                if (fl.ShowDialog() == DialogResult.OK)
                                {
                                    string strpath = fl.FileName;
                                    if (strpath != "")
                                    {
                                        using (StreamWriter sr = new StreamWriter(strpath))
                                        {
                                            sr.Write(strSBmessageBody);
                                            sr.Close();
                                        }
                                    }
                                }
                                fl.Dispose();
                            }
                        }
                        break;

                    case "mnuCreateProfile":
                        // Opens the portfolio dialog under this title for the current grid view.
                        OpenMarketWatchPortfolio("NetPosition Portfolio", _myNetPositionIntegratedView);
                        break;
                    case "mnudisplaytreeview":
                        // The splitter goes back to the width saved when the tree was last hidden.
                        // Showing the tree also hides the filter bar panels and moves the split
                        // container up, growing it by 44 pixels to take their space if they were shown.
                        splitContainer1.SplitterDistance = _TreeViewWindowLength;
                        // Keyboard focus by Tab moves from the grid to the tree while the tree is
                        // shown.
                        tvNetPosition.TabStop = true;
                        grdNetPositionIntegrated.TabStop = false;
                        PreferencesController.IsdisplayTreeViewInNP = true;
                        populateTreeView();
                        lblTreeView.Text = "Hide Tree View";
                        FilterBar = false;
                        panel1.Visible = false;
                        panel2.Visible = false;
                        panel3.Visible = false;
                        // The 44-pixel growth applies only while the split container is below the
                        // top, so showing the tree again once it is already at the top does not
                        // grow it further.
                        if (!splitContainer1.Location.Y.Equals(0))
                            splitContainer1.Size = new Size(splitContainer1.Width, splitContainer1.Height + 44);
                        splitContainer1.Location = new Point(0, 0);
                        lblFilterBar.Text = "Show FilterBar";
                        break;
                    case "mnuHidetreeview":
                        // The current width is saved before collapsing to 0, so the next
                        // mnudisplaytreeview restores it.
                        _TreeViewWindowLength = splitContainer1.SplitterDistance;
                        splitContainer1.SplitterDistance = 0;
                        tvNetPosition.TabStop = false;
                        PreferencesController.IsdisplayTreeViewInNP = false;
                        TvRefresh = false;
                        lblTreeView.Text = "Show Tree View";

                        break;
                    case "mnuOpenOutSide":
                        // Clearing MdiParent turns the form into a top-level window outside the
                        // main window.
                        MdiParent = null;
                        this.Focus();
                        // The prefix is added only once. The toggle at the top of the handler
                        // reads it, so the title itself records whether the form is outside.
                        if (!Text.ToString().StartsWith("[OutSide]"))
                        {
                            this.Text = "[OutSide] " + this.Text.Trim();
                        }
                        OpenOutSide = true;
                        break;

                    case "mnuOpenInSide":
                        // Re-docks the form and maximizes the main window.
                        MdiParent = MainWindow();
                        MainWindow().WindowState = FormWindowState.Maximized;
                        if (Text.ToString().StartsWith("[OutSide]"))
                        {
                            Regex objRegEx = new Regex("\\[OutSide\\]");
                            // Only the first "[OutSide]" occurrence is removed. For example,
                            // "[OutSide] Net Position" becomes "Net Position".
                            this.Text = objRegEx.Replace(this.Text, "", 1).Trim();
                        }
                        OpenOutSide = false;
                        break;

                    case "mnuBuyOrder":
                        // These item names map to the main form's own order-menu names.
                        OpenOrderForm("mnuPlaceBuyOrders");
                        break;
                    case "mnuSellOrder":
                        OpenOrderForm("mnuPlaceSellOrders");
                        break;
                    // Rolls the first selected non-zero position over. It first looks for a spread
                    // contract; if none is found, it opens a two-leg order entry with the current
                    // and next futures.
                    case "mnuRollOver":
                        netPosition = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        if (netPosition.Count > 0)
                        {
                            drNetPosition = (DataRow)netPosition[0];
                            if (drNetPosition == null)
                            {
                                break;
                            }
                            netQuantity = Convert.ToDouble(drNetPosition["Net Qty"]);
                            if (netQuantity == 0)
                            {
                                break;
                            }
                            try
                            {
                                DataRow drScripDetail = null;
                                string symbolToSearch = string.Empty;
                                string strSearchQuery = string.Empty;
                                string strMenu = string.Empty;
                                string strSearchScriptQuey = string.Empty;
                                // Remarks carries "RollOver" only when the menu text reads
                                // ROLLOVER in any case; otherwise it is an empty string.
                                if (((EltaDor.CustomControls.EltaDorMenuItem)sender).Text.ToUpper().Equals("ROLLOVER"))
                                {
                                    strMenu = "RollOver";
                                }
                                // "B" for long and "S" for short. This value is used only as the
                                // OpenPosition column of the fallback queries.
                                if (netQuantity > 0)
                                {
                                    strSearchQuery = "B";
                                }
                                else if (netQuantity < 0)
                                {
                                    strSearchQuery = "S";
                                }
                                // Keeps the scrip up to its first '~' and appends "~S"; for
                                // example, "ABC~X~Y" gives "ABC~S".
                                symbolToSearch = drNetPosition["Scrip"].ToString().Split('~')[0] + "~S";

                                // For FUTIDX rows the scrip is read from the exchange's scrip
                                // master by Token = UMC, and the same cut is then applied to it.
                                if (drNetPosition["InstrumentName"].ToString().Equals("FUTIDX"))
                                {
                                    using (SecurityMasterDAL objSecDAl = new SecurityMasterDAL())
                                    {
                                        symbolToSearch = objSecDAl.GetProfileData("Select Scrip from " + drNetPosition["Exchange"].ToString() + "Scripmaster where Token = '" + EscapeSqlValue(drNetPosition["UMC"]) + "'");

                                    }
                                    symbolToSearch = symbolToSearch.Split('~')[0] + "~S";
                                }
                                // The table name is the exchange value followed by "Scripmaster".
                                // The query looks for a spread instrument whose ShortName starts
                                // with the cut symbol and whose expiry equals that of the
                                // position's futures contract. ClientCode, TradingAccount, OpenQty
                                // (the signed quantity) and Remarks are added as constant columns.
                                strSearchScriptQuey = "select '" + EscapeSqlValue(drNetPosition["Exchange"]) + "' as Exchange,Token,InstrumentName,ShortName,ExpiryDate,Scrip,LotSize,'" + EscapeSqlValue(drNetPosition["ClientCode"]) + "' as ClientCode,'" + EscapeSqlValue(drNetPosition["TradingAccount"]) + "' as TradingAccount," + netQuantity + " as OpenQty, '" + strMenu + "' as Remarks from " + drNetPosition["Exchange"].ToString() + "Scripmaster where InstrumentName like 'Spre%' and ShortName like '" + EscapeSqlValue(symbolToSearch) + "%' and ExpiryDate in(Select ExpiryDate from " + drNetPosition["Exchange"].ToString() + "Scripmaster where Token = '" + EscapeSqlValue(drNetPosition["UMC"]) + "' and InstrumentName like 'Fut%')";
                                using (SecurityMasterDAL objscripdetail = new SecurityMasterDAL())
                                {
                                    drScripDetail = objscripdetail.GetScripDetail(strSearchScriptQuey);
                                }

                                // A matching spread is sent as a single ROLLOVER command. The side
                                // follows the position's sign: long → Buy, short → Sell.
                                if (drScripDetail != null)
                                {
                                    if (netQuantity > 0)
                                    {
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POS_INT_FORM
                                            , EltaDor.Utility.Enums.Commands.ROLLOVER, EltaDor.Utility.Enums.BuyOrSellType.Buy, drScripDetail));
                                    }
                                    else
                                    {
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.NET_POS_INT_FORM
                                            , EltaDor.Utility.Enums.Commands.ROLLOVER, EltaDor.Utility.Enums.BuyOrSellType.Sell, drScripDetail));
                                    }
                                }
                                else
                                {
                                    // Fallback query: futures of the same Symbol expiring on or
                                    // after the position's contract, in expiry order, at most two
                                    // rows.
                                    strSearchScriptQuey = "select '" + EscapeSqlValue(drNetPosition["Exchange"]) + "' as Exchange,Token,InstrumentName,ShortName,ExpiryDate,Scrip,LotSize,'" + EscapeSqlValue(drNetPosition["ClientCode"]) + "' as ClientCode,'" + EscapeSqlValue(drNetPosition["TradingAccount"]) + "' as TradingAccount," + netQuantity + " as OpenQty, '" + strSearchQuery + "' as OpenPosition, '" + strMenu + "' as Remarks from " + drNetPosition["Exchange"].ToString() + "Scripmaster where InstrumentName like 'Fut%' and ShortName = '" + EscapeSqlValue(drNetPosition["Symbol"]) + "' and ExpiryDate >= (Select ExpiryDate from " + drNetPosition["Exchange"].ToString() + "Scripmaster where ShortName = '" + EscapeSqlValue(drNetPosition["Symbol"]) + "' and InstrumentName like 'Fut%' and Token = '" + EscapeSqlValue(drNetPosition["UMC"]) + "') order by ExpiryDate limit 2";
                                    DataTable loadscrip = new DataTable();
                                    using (SecurityMasterDAL objsearchdata = new SecurityMasterDAL())
                                    {
                                        loadscrip = objsearchdata.GetTableFromViewforWatchportfolio(strSearchScriptQuey);
                                        // When only one future is found, the nearest-expiry future
                                        // of the symbol is fetched and added as a second row. That
                                        // query has no Remarks column, so the added row keeps that
                                        // column's default. If the fetch returns nothing, the
                                        // handler returns without opening anything.
                                        if (loadscrip.Rows.Count == 1)
                                        {
                                            DataRow dr;
                                            dr = loadscrip.NewRow();
                                            strSearchScriptQuey = "select '" + EscapeSqlValue(drNetPosition["Exchange"]) + "' as Exchange,Token,InstrumentName,ShortName,ExpiryDate,Scrip,LotSize,'" + EscapeSqlValue(drNetPosition["ClientCode"]) + "' as ClientCode,'" + EscapeSqlValue(drNetPosition["TradingAccount"]) + "' as TradingAccount," + netQuantity + " as OpenQty, '" + strSearchQuery + "' as OpenPosition from " + drNetPosition["Exchange"].ToString() + "Scripmaster Where ShortName = '" + EscapeSqlValue(drNetPosition["Symbol"]) + "' and InstrumentName like 'Fut%' order by ExpiryDate limit 1";
                                            dr = objsearchdata.GetScripDetail(strSearchScriptQuey);
                                            if (dr != null)
                                            {
                                                loadscrip.Rows.Add(dr.ItemArray);
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                    }
                                    // Only exactly two legs open the multi-leg entry; any other
                                    // count does nothing and shows no message.
                                    if (loadscrip.Rows.Count > 0 && loadscrip.Rows.Count == 2)
                                    {
                                        // Any previous multi-leg window is closed and disposed
                                        // first, so only one is kept in the field.
                                        if (_multiLegOrderEntry != null && !_multiLegOrderEntry.IsDisposed)
                                        {
                                            _multiLegOrderEntry.Close();
                                            _multiLegOrderEntry.Dispose();
                                            _multiLegOrderEntry = null;
                                        }
                                        _multiLegOrderEntry = new Forms.Orders.MultiLegOrderEntry("NETPOSITIONINTEGRATEDFORM", loadscrip);
                                        _multiLegOrderEntry.MdiParent = MainWindow();
                                        _multiLegOrderEntry.Show();
                                        _multiLegOrderEntry.BringToFront();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Roll-over errors are handled here and shown to the user, so they
                                // do not reach the silent outer catch.
                                ErrorLogger.HandleError("_myNetPositionIntegratedView_OnUserMenuItemClicked", ex, this.strMessageString + "11");
                                CommonUtility.ShowMessage("Unable to roll over the selected position.", " EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;
                    case "mnuAboveAll":
                        // The item's Checked state is the toggle. Unchecked turns the
                        // always-on-top mode on; checked turns it off.
                        if (!((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"]).Checked)
                        {

                            AboveAll = true;
                            ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"]).Checked = true;
                            // The form is hidden and taken out of the MDI window and the taskbar
                            // before it is shown again, either as a TopMost window when outside or
                            // as a window owned by the main window otherwise.
                            this.Visible = false;
                            ShowInTaskbar = false;
                            MdiParent = null;
                            if (this.Text.ToString().StartsWith("[OutSide]"))
                            {
                                this.BringToFront();
                                TopMost = true;
                                base.Show();

                            }
                            else
                            {
                                this.Show(MainWindow());
                                this.BringToFront();
                                // Owned forms stay above their owner, so the main window itself is
                                // kept non-topmost.
                                MainWindow().TopMost = false;
                            }
                        }
                        else
                        {
                            string stMenuName = string.Empty;
                            // Turning the mode off closes this form and asks the main form
                            // controller to open a fresh report. The title decides which one: "My
                            // Net Position" picks mnuMyNetposition, and anything else picks
                            // mnuNetpositionIntegrated.
                            if (this.Text.Contains("My Net Position"))
                            {
                                stMenuName = "mnuMyNetposition";
                            }
                            else
                            {
                                stMenuName = "mnuNetpositionIntegrated";
                            }
                            AboveAll = false;
                            ((ToolStripMenuItem)contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"]).Checked = false;
                            this.Close();
                            EltaDorApplication.MainFormController.OpenNetPositionReport(stMenuName);
                        }
                        break;
                    case "mnuFilterBar":
                        // Toggles the filter bar panels on or off.
                        HideandShowFilterbar();
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the form's message string plus "11" and swallowed, so the
                // user sees nothing for the cases that have no inner catch.
                ErrorLogger.HandleError("_myNetPositionIntegratedView_OnUserMenuItemClicked", ex, this.strMessageString + "11");
            }
        }

        /// <summary>
        /// The main window, kept out of the menu handler: Mono, which has no WPF, cannot compile a method that names MainForm,
        /// so there the handler's other items still run (as AppStart.RunMainForm).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Form MainWindow()
        {
            // Callers receive the controller's static main form typed only as Form.
            return MainFormController._mainForm;
        }

        /// <summary>
        /// The main window's order form of the menu item, kept out of the menu handler as MainWindow is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OpenOrderForm(string menuName)
        {
            MainFormController._mainForm.OpenOrderForm(menuName);
        }

        /// <summary>
        /// A null value gives an empty string. Any other value gives its ToString with each single
        /// quote doubled; for example, A'B becomes A''B. DBNull.Value is not null, and its ToString
        /// gives an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
    }
}
