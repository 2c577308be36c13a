/*
 * Runs the net position window's context-menu commands. It picks a branch by the clicked item's
 * name and mostly acts on the rows the grid returns as selected. Trading commands take one of two
 * routes. Some go through the trade adaptor as a TradingCommandContext that carries a selected
 * DataRow and a buy or sell side. Others build a DataSet or DataTable and hand it to the order
 * form, the partial square-off form or the multi-leg entry form. The remaining items export grid
 * text to CSV, reconfigure columns, toggle the tree view and filter bar, and move the window
 * between docked, floating and topmost states, using the "[OutSide]" title prefix as the shared
 * marker of the floating state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.View
{
    public partial class MyNetPositionReport : BaseForm, ICustomize, IPrintable, IWorkspace
    {
        #region Event Handlers
        /// <summary>
        /// The sender must be an EltaDorMenuItem, because its Name selects the branch and, for
        /// roll-over, its Text decides the Remarks value. Each branch that needs rows reads the
        /// current selection again from the view, so nothing selected earlier is carried between
        /// clicks.
        /// </summary>
        private void _myNetPositionIntegratedView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                // The switch below compares names exactly, with case, while the docking check just
                // after upper-cases the name first. So "mnuopenoutside" still toggles docking but
                // would match no other case.
                string clickedMenuItem = ((EltaDorMenuItem)sender).Name;
                // Starts empty, and each branch that needs rows replaces it with the grid's
                // current selection through GetSelectedItem.
                ArrayList selectedRows = new ArrayList();

                // The menu offers one docking item whose name may not match the window's current
                // state, so the "[OutSide]" title prefix decides the direction. A floating window
                // is docked back in and a docked one is floated out.
                if (clickedMenuItem.ToUpper().Equals("MNUOPENOUTSIDE") || clickedMenuItem.ToUpper().Equals("MNUOPENINSIDE"))
                {
                    // For example, a window titled "[OutSide] My Net Position" turns either
                    // docking item into mnuOpenInSide, and any title without the prefix turns it
                    // into mnuOpenOutSide.
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                        clickedMenuItem = "mnuOpenInSide";
                    else
                        clickedMenuItem = "mnuOpenOutSide";
                }

                // A name that matches no case falls through the switch and does nothing, without a
                // message.
                switch (clickedMenuItem)
                {
                    case "mnuSquareOffPosition":
                        // The grid returns DataRow objects from its underlying table, so every
                        // column below is read by its column name.
                        selectedRows = this._myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        // With no selected rows the whole square-off branch is skipped and no
                        // message is shown.
                        if (selectedRows.Count > 0)
                        {
                            // With this preference set, the server squares the positions off after
                            // a confirmation. Without it, the rows are loaded into the bulk order
                            // form for the dealer to review.
                            if (EltaDor.Framework.Controllers.PreferencesController.IsSqrOffPositionwithoutBulkOrder)
                            {

                                string squareOffCaption = string.Empty;
                                // Trading source "7" changes the dialog caption, and for a single
                                // row it also leaves the client code out of the prompt.
                                if (ConfigurationService.getTradingSource().Equals("7"))
                                {
                                    squareOffCaption = "MarketPulse";
                                }
                                else
                                {
                                    squareOffCaption = "EltaDor";
                                }
                                string strMessageBox = string.Empty;
                                System.Windows.Forms.DialogResult dlgResult;
                                // With one row the prompt names that row's contract, built from
                                // its columns. With several rows one general question covers them
                                // all.
                                if (selectedRows.Count == 1)
                                {
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                        // Each column is turned into text with ToString, so an
                                        // empty column shows up as a blank word in the prompt.
                                        strMessageBox = "Do you want to SquareOff Position with Pending cancellation for " + ((DataRow)selectedRows[0])["TradingAccount"].ToString() + " " + ((DataRow)selectedRows[0])["Exchange"].ToString() + " " + ((DataRow)selectedRows[0])["Scrip"].ToString() + "...?";
                                    }
                                    else
                                    {
                                        strMessageBox = "Do you want to SquareOff Position with Pending cancellation for " + ((DataRow)selectedRows[0])["ClientCode"].ToString() + " " + ((DataRow)selectedRows[0])["TradingAccount"].ToString() + " " + ((DataRow)selectedRows[0])["Exchange"].ToString() + " " + ((DataRow)selectedRows[0])["Scrip"].ToString() + "...?";

                                    }

                                }
                                else
                                {
                                    strMessageBox = "Do you want to SquareOff Position with Pending cancellation for selected NetPosition rows...?";
                                }
                                // The default button is Button1, which is Yes in a YesNo box, so
                                // pressing Enter confirms the square-off.
                                dlgResult = System.Windows.Forms.MessageBox.Show(strMessageBox
                                                               , squareOffCaption
                                                               , System.Windows.Forms.MessageBoxButtons.YesNo
                                                               , System.Windows.Forms.MessageBoxIcon.Question,
                                                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                // Any answer other than Yes returns from the whole handler, not
                                // just from this case, so nothing is sent to the server.
                                if (!dlgResult.Equals(System.Windows.Forms.DialogResult.Yes))
                                    return;

                                // Any periodicity other than "Daily" is sent to the server as
                                // "Integrated".
                                string assignedPeriodicity = "Integrated";
                                if (this.cboPeriodicity.Text.Equals("Daily"))
                                    assignedPeriodicity = "Daily";
                                else
                                    assignedPeriodicity = "Integrated";
                                // The server square-off runs through an asynchronous delegate
                                // call, so the UI thread is not blocked. Nothing waits on the
                                // result here.
                                MyNetPositionReport.SquareOffFromServer dlgSquareOff = new MyNetPositionReport.SquareOffFromServer(SquareOffPositionFromServer);
                                // The same selectedRows list is handed to the delegate's worker
                                // thread. No callback or EndInvoke is used, so an exception thrown
                                // inside SquareOffPositionFromServer does not reach this handler's
                                // catch.
                                dlgSquareOff.BeginInvoke(selectedRows, assignedPeriodicity, null, null);
                                // Leaves the switch once the call is queued, so the bulk order
                                // branch below never runs for the same click.
                                break;
                            }
                            else
                            {
                                // The data set can end up with two tables: accepted outstanding
                                // orders, present only if some row has them, and the positions to
                                // square off.
                                DataSet dsSquareoffValidation = new DataSet();
                                DataTable dtTemp = new DataTable();
                                DataTable dtOBQ = new DataTable();
                                string strQueryTemp = string.Empty;
                                string strWhereTemp = string.Empty;
                                // Each selected row goes through two independent steps: a lookup
                                // of its outstanding orders, and the filter that decides whether
                                // it is squared off.
                                for (int rowCount = 0; rowCount < selectedRows.Count; rowCount++)
                                {
                                    // A row with an empty UMC gets no outstanding-order lookup,
                                    // but it can still pass the square-off filter further down.
                                    if (!string.IsNullOrEmpty(((DataRow)selectedRows[rowCount])["UMC"].ToString()))
                                    {
                                        // The row's TradingAccount value is compared with the
                                        // order book's ProductType column. The other three
                                        // conditions compare columns of the same name.
                                        strWhereTemp = "ClientCode = '" + EscapeSqlValue(((DataRow)selectedRows[rowCount])["ClientCode"]) +
                                            "' and ProductType = '" + EscapeSqlValue(((DataRow)selectedRows[rowCount])["TradingAccount"]) +
                                            "' and Scrip = '" + EscapeSqlValue(((DataRow)selectedRows[rowCount])["Scrip"]) +
                                            "' and Exchange = '" + EscapeSqlValue(((DataRow)selectedRows[rowCount])["Exchange"]) +
                                            "' ";
                                        // Only orders in ACCEPTED status are fetched, and the four
                                        // conditions tie them to this row's client, account, scrip
                                        // and exchange.
                                        strQueryTemp = "SELECT * FROM OrdersBookQuery Where Status = 'ACCEPTED' AND " + strWhereTemp;//New OrdersBook Table for Outstanding Orders check
                                        // A new DAL is created and disposed for every row that has
                                        // a UMC, so one query is run per such row.
                                        using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                                        {
                                            dtOBQ = ordersBookDAL.GetDatatable(strQueryTemp);
                                        }
                                        // Accepted outstanding orders for every selected row are
                                        // gathered into one table. The first non-empty result
                                        // starts that table and later results are appended to it
                                        // row by row.
                                        if (dsSquareoffValidation.Tables.Count.Equals(0) && dtOBQ.Rows.Count > 0)
                                        {
                                            // Copy keeps the stored table apart from dtOBQ, which
                                            // is replaced on the next row. The copy also fixes the
                                            // column layout that later results are appended to.
                                            dsSquareoffValidation.Tables.Add(dtOBQ.Copy());
                                        }
                                        else if (dsSquareoffValidation.Tables.Count.Equals(1) && dtOBQ.Rows.Count > 0)
                                        {
                                            foreach (DataRow dr in dtOBQ.Rows)
                                            {
                                                // ItemArray adds values by position. This lines up
                                                // because every query above selects the same columns
                                                // and only its WHERE text changes.
                                                dsSquareoffValidation.Tables[0].Rows.Add(dr.ItemArray);
                                            }
                                        }
                                    }
                                    // Only rows with a non-empty, non-zero Net Qty go into the
                                    // square-off table, and only if their NetPositionId is not
                                    // "999999999". Every other row is left out.
                                    if (!string.IsNullOrEmpty(((DataRow)selectedRows[rowCount])["Net Qty"].ToString()) &&
                                         Convert.ToDouble(((DataRow)selectedRows[rowCount])["Net Qty"]) != 0.0 &&
                                         !((DataRow)selectedRows[rowCount])["NetPositionId"].ToString().Equals("999999999"))
                                    {
                                        // NewRow on the source table gives a row with the same
                                        // columns, but the row is never added to that table, so
                                        // the grid's own data is left unchanged.
                                        DataRow dtNewRow = ((DataRow)selectedRows[rowCount]).Table.NewRow();
                                        // The values are copied into the detached row, so the
                                        // absolute-value edits below touch only the copy and not
                                        // the displayed position.
                                        dtNewRow.ItemArray = ((DataRow)selectedRows[rowCount]).ItemArray;
                                        // Square-off is built from absolute amounts, so a short of
                                        // -50 becomes 50 and its value and lots become positive
                                        // too. The buy or sell side is set later, not by the sign.
                                        dtNewRow["Net Qty"] = Math.Abs(Convert.ToInt32(dtNewRow["Net Qty"]));
                                        // Net Val and NetLot are made absolute as decimals, so
                                        // fractions are kept. For example, a NetLot of -2.5
                                        // becomes 2.5.
                                        dtNewRow["Net Val"] = Math.Abs(Convert.ToDecimal(dtNewRow["Net Val"]));
                                        dtNewRow["NetLot"] = Math.Abs(Convert.ToDecimal(dtNewRow["NetLot"]));
                                        // On MCX, NCDEX and MCXSX the quantity sent is the lot
                                        // count, so a NetLot of -3 is sent as a Net Qty of 3.
                                        if (dtNewRow["Exchange"].Equals("MCX") || dtNewRow["Exchange"].Equals("NCDEX") || dtNewRow["Exchange"].Equals("MCXSX"))
                                        {
                                            // This overwrites the absolute share quantity set a
                                            // few lines above, so for these exchanges only the lot
                                            // count is sent.
                                            dtNewRow["Net Qty"] = Math.Abs(Convert.ToInt32(dtNewRow["NetLot"]));
                                        }
                                        // The first kept row gives the table its column layout by
                                        // cloning the source table's schema. Later rows are
                                        // appended by value through ItemArray.
                                        if (dtTemp.Rows.Count.Equals(0))
                                        {
                                            // Clone copies the columns but no rows, so the first
                                            // kept row is added by the same Add call as every
                                            // later row.
                                            dtTemp = dtNewRow.Table.Clone();
                                        }

                                        dtTemp.Rows.Add(dtNewRow.ItemArray);
                                    }
                                }
                                // If no selected row had accepted outstanding orders, the data set
                                // holds only the positions table.
                                if (dsSquareoffValidation.Tables.Count > 0)
                                {
                                    // The order form looks tables up by name, so the
                                    // outstanding-orders table is named "OrdersBookQuery" and the
                                    // positions table "Table1".
                                    dsSquareoffValidation.Tables[0].TableName = "OrdersBookQuery";
                                }
                                // The name is set even when no row passed the filter. In that case
                                // dtTemp is still the empty table created above, with no columns.
                                dtTemp.TableName = "Table1";

                                // The DAL is disposed as soon as SplittingByQty returns, and only
                                // the returned table is kept.
                                using (NetPositionDAL netpostitionDAL = new NetPositionDAL())
                                {
                                    // SplittingByQty runs on the positions table before it is
                                    // added to the data set. The order form therefore gets the
                                    // split rows.
                                    dtTemp = netpostitionDAL.SplittingByQty(dtTemp, false);
                                }
                                // A copy is added, so the data set holds its own table and not the
                                // instance returned by the DAL.
                                dsSquareoffValidation.Tables.Add(dtTemp.Copy());
                                // The order form opens only when at least one position row is left
                                // after filtering and splitting.
                                if (dsSquareoffValidation.Tables["Table1"] != null && dsSquareoffValidation.Tables["Table1"].Rows.Count > 0)
                                    EltaDorApplication.MainFormController.OpenOrderFormInstance(Action.DISPLAY, BuyOrSellType.NONE, Commands.NET_POSITION_SQUAREOFF, dsSquareoffValidation, CommandContextSender.NetPositionIntegratedView);
                            }
                        }
                        // Reached after the bulk order path, or straight away when nothing was
                        // selected.
                        break;
                    // Squares off only the first selected row, as one command through the trade
                    // adaptor, with no confirmation box.
                    case "mnuSquareOff":
                        selectedRows = this._myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        // Index 0 needs at least one selected row. An empty selection throws
                        // ArgumentOutOfRangeException, which the outer catch logs.
                        DataRow drSelectedRow = (DataRow)selectedRows[0];
                        if (drSelectedRow == null)
                            return;
                        double rowNetQty = Convert.ToDouble(drSelectedRow["Net Qty"]);
                        // A flat position, with Net Qty equal to 0, ends the handler without a
                        // message, because there is nothing to square off.
                        if (rowNetQty == 0)
                            return;
                        // Squaring off is allowed only when the row's exchange is mapped to the
                        // dealer and the row's trading account is in that exchange's list. Both
                        // keys are compared trimmed and in upper case.
                        if (EltaDorApplication.DealerInfo.TradingAccountExchangeWise.ContainsKey(drSelectedRow["Exchange"].ToString().ToUpper().Trim()))
                        {
                            // The list is a non-generic IList, so Contains relies on each item's
                            // Equals. The check passes only if the stored account strings are
                            // upper case and trimmed, the same as the value compared.
                            IList tradingAccountS = EltaDorApplication.DealerInfo.TradingAccountExchangeWise[drSelectedRow["Exchange"].ToString().ToUpper().Trim()];
                            if (!tradingAccountS.Contains(drSelectedRow["TradingAccount"].ToString().ToUpper().Trim()))
                            {
                                CommonUtility.ShowMessage(drSelectedRow["TradingAccount"].ToString().ToUpper() + " Trading Account not mapped to logged in Dealer.", " EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else
                        {
                            // An exchange with no mapping gives the same message as an unmapped
                            // account, and both name the row's trading account.
                            CommonUtility.ShowMessage(drSelectedRow["TradingAccount"].ToString().ToUpper() + " Trading Account not mapped to logged in Dealer.", " EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // The order side is the opposite of the position. A long position
                        // (positive quantity) is squared off with a SELL, and a short one with a
                        // BUY.
                        if (rowNetQty > 0)
                        {
                            // The whole selected DataRow is passed in the context, not separate
                            // fields, together with the side chosen from the sign of the quantity.
                            EltaDorApplication.TradeAdaptor.ProcessCommand(
                                new TradingCommandContext(CommandContextSender.NetPositionIntegratedView,
                                                        EltaDor.Utility.Enums.Commands.SQUARE_OFF_FROM_MYNETPOSITIONINTEGRATED, BuyOrSellType.SELL, drSelectedRow));
                        }
                        else
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(
                                new TradingCommandContext(CommandContextSender.NetPositionIntegratedView,
                                                    EltaDor.Utility.Enums.Commands.SQUARE_OFF_FROM_MYNETPOSITIONINTEGRATED, BuyOrSellType.BUY, drSelectedRow));
                        }
                        break;

                    // Partial square-off uses every selected row, not only the first one, and
                    // hands the whole list to a new form.
                    case "mnuPartialSquareOff":

                        selectedRows = this._myNetPositionIntegratedView.GetSelectedItem() as ArrayList;

                        PartialSquareOff PSO = null;
                        if (selectedRows.Count > 0)
                        {
                            // Every click creates a new PartialSquareOff window inside the main
                            // MDI window. A window opened by an earlier click is not reused.
                            PSO = new PartialSquareOff(selectedRows);
                            PSO.MdiParent = MainFormController._mainForm;
                            PSO.Show();
                            PSO.BringToFront();
                        }
                        break;
                    case "mnuPrintAll":
                        Print();
                        break;
                    case "mnuCustomize":
                        // The customize dialog receives the form that raised the click, taken from
                        // the event args, together with a fixed title.
                        CommonServiceUtility.OpenCustomizeDialog("My Net Position", e.CallingForm);
                        break;
                    case "NetPositionConversion":
                        {
                            selectedRows = this._myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                            // Here an empty selection is checked before indexing, so no exception
                            // is thrown and the case simply ends.
                            if (selectedRows.Count <= 0)
                                break;
                            // Only the first selected row is converted, even when several rows are
                            // selected.
                            var selectedRow = (DataRow)selectedRows[0];
                            if (selectedRow == null)
                                break;
                            var qty = Convert.ToDouble(selectedRow["Net Qty"]);
                            if (qty == 0)
                                break;
                            // Conversion keeps the side of the position, so a long row is sent as
                            // BUY and a short row as SELL. This is the reverse of square-off.
                            if (qty > 0)
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(
                                    new TradingCommandContext(CommandContextSender.NetPositionIntegratedView,
                                                              Commands.NET_POSITION_CONVERSION, BuyOrSellType.BUY,
                                                              selectedRow));
                            }
                            else
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(
                                    new TradingCommandContext(CommandContextSender.NetPositionIntegratedView,
                                                              Commands.NET_POSITION_CONVERSION, BuyOrSellType.SELL,
                                                              selectedRow));
                            }
                            break;
                        }
                    // Works like NetPositionConversion on the first selected row, but with the
                    // delivery-marking flag raised around the command.
                    case "MnuMarkingDelivery":
                    {
                            //for Marking For delivery Fut eq order
                            selectedRows = this._myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                            if (selectedRows.Count <= 0)
                                break;
                            DataRow selectedRow = (DataRow)selectedRows[0];
                            if (selectedRow == null)
                                break;
                            double qty = Convert.ToDouble(selectedRow["Net Qty"]);
                            if (qty == 0)
                                break;
                            
                            // The flag is raised only around the conversion command, so that this
                            // command is handled as marking for delivery. It is cleared straight
                            // after, and ordinary conversions then see it as false.
                            ConfigurationService.IsMarkingforDelivery = true;
                                // The side follows the conversion rule: a long row is sent as BUY
                                // and a short row as SELL.
                                if (qty > 0)
                                {
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(
                                    new TradingCommandContext(CommandContextSender.NetPositionIntegratedView,
                                                              Commands.NET_POSITION_CONVERSION, BuyOrSellType.BUY, selectedRow));
                                }
                                else
                                {
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(
                                    new TradingCommandContext(CommandContextSender.NetPositionIntegratedView,
                                                              Commands.NET_POSITION_CONVERSION, BuyOrSellType.SELL, selectedRow));
                                }
                            ConfigurationService.IsMarkingforDelivery = false;
                            break;
                        }
                    case "mnuColumnProfile":
                        ColumnSelectionForm columnSelectionForm = null;

                        if (columnSelectionForm != null)
                        {
                            if (!columnSelectionForm.IsDisposed)
                            {
                                break;
                            }
                        }
                        // The dialog gets the view's name and its current column profile.
                        // ShowDialog blocks until the user closes it, so the grid is re-sorted or
                        // refreshed only after the profile has been edited.
                        columnSelectionForm = new ColumnSelectionForm(((IBaseView)e.View).Name, e.View.ViewColumnProfile);
                        columnSelectionForm.ColumnSelectionFormCaption = "Net Position";
                        columnSelectionForm.ShowDialog();
                        columnSelectionForm.Dispose();
                        // If a sort column is set, the grid is sorted by that column's position in
                        // the selected list plus one. For example, the third listed column passes
                        // 3, and a column missing from the list gives IndexOf -1 and so passes 0.
                        if (e.View.ViewColumnProfile.SortOn != null)
                        {
                            ((VirtualGridDataView)e.View).SortColumn(((VirtualGridDataView)e.View).ViewColumnProfile.SelectedColumnList.IndexOf(((VirtualGridDataView)e.View).ViewColumnProfile.SortOn) + 1);
                        }
                        else
                        {
                            ((VirtualGridDataView)e.View).RefreshGrid();
                        }
                        // A freeze point turns column moving off. Without one, CanMoveColumn keeps
                        // whatever value it already had.
                        if (e.View.ViewColumnProfile.FreezeTill != null)
                        {
                            ((VirtualGridDataView)e.View).CanMoveColumn = false;
                        }
                        ((VirtualGridDataView)e.View).RefreshGrid();
                        break;
                    case "mnuSaveAll":
                        // The whole CSV is built in memory before the save dialog opens. With no
                        // rows the builder stays empty, and the case ends without showing a
                        // dialog.
                        StringBuilder exportData = new StringBuilder();

                        string strMyNetPositionFormData = string.Empty;
                        if (this._myNetPositionIntegratedView != null && this._myNetPositionIntegratedView.RowCount > 0)
                        {
                            int totalRowCount = this._myNetPositionIntegratedView.RowCount;
                            // Every field, header fields included, is followed by a comma, so each
                            // CSV line ends with a trailing comma.
                            for (int colCnt = 0; colCnt < this._myNetPositionIntegratedView.SelectedColumns.Count; colCnt++)
                            {
                                exportData.Append(this._myNetPositionIntegratedView.SelectedColumns[colCnt]
                                                      + ",");
                            }
                            exportData.AppendLine();

                            string[][] netPositionFormData = this._myNetPositionIntegratedView.GetFullData(false);

                            // Row 0 of GetFullData holds the header, so data rows are indexed from
                            // 1 to RowCount. The header line is written separately from
                            // SelectedColumns.
                            for (int rowCnt = 1;
                                 rowCnt <= totalRowCount;
                                 rowCnt++)
                            {
                                for (int colCnt = 0;
                                     colCnt <
                                     this._myNetPositionIntegratedView.SelectedColumns.Count;
                                     colCnt++)
                                {
                                    // Cells are read from the GetFullData array by column
                                    // position, in the same order as the SelectedColumns header.
                                    strMyNetPositionFormData = netPositionFormData[rowCnt][colCnt];
                                    // Commas inside a value become spaces, so a field never splits
                                    // into two CSV columns. For example, "1,250.00" is written as
                                    // "1 250.00".
                                    if (strMyNetPositionFormData.Contains(","))
                                        strMyNetPositionFormData = strMyNetPositionFormData.Replace(",", " ");
                                    exportData.Append(
                                        strMyNetPositionFormData
                                        + ",");
                                }

                                exportData.AppendLine();
                            }
                        }

                        // An empty builder means the grid had no rows, so nothing is offered for
                        // saving.
                        if (exportData.Length <= 0)
                            break;
                        // The dialog opens in the configured save folder. RestoreDirectory sets
                        // the process's current directory back once the dialog closes.
                        string strPath = ConfigurationService.getSaveOrders();
                        SaveFileDialog saveCsv = new SaveFileDialog();
                        saveCsv.Filter = "NetPositionIntegrated Report(*.csv)|*.csv";
                        saveCsv.InitialDirectory = strPath;
                        saveCsv.RestoreDirectory = true;

                        if (saveCsv.ShowDialog() == DialogResult.OK)
                        {
                            string strSaveFileName = saveCsv.FileName;
                            if (strSaveFileName != string.Empty)
                            {
                                // StreamWriter(string) replaces any existing file at that path and
                                // writes UTF-8 text. The using block disposes it even if Write
                                // throws.
                                using (StreamWriter strmWriter = new StreamWriter(strSaveFileName))
                                {
                                    strmWriter.Write(exportData);
                                    strmWriter.Close();
                                }
                            }
                        }
                        // The dialog is disposed whether the user saved or cancelled.
                        saveCsv.Dispose();
                        break;
                    // Same CSV layout as mnuSaveAll, but only for the rows the grid reports as
                    // selected, in the order of its index list.
                    case "mnuSave":
                        StringBuilder exportDataSelectedRow = new StringBuilder();

                        string strSelectedRowData = string.Empty;
                        if (this._myNetPositionIntegratedView != null && this._myNetPositionIntegratedView.RowCount > 0)
                        {
                            for (int colCnt = 0; colCnt < this._myNetPositionIntegratedView.SelectedColumns.Count; colCnt++)
                            {
                                exportDataSelectedRow.Append(this._myNetPositionIntegratedView.SelectedColumns[colCnt]
                                                      + ",");
                            }
                            exportDataSelectedRow.AppendLine();

                            string[][] netPositionformData = this._myNetPositionIntegratedView.GetFullData(false);

                            // The selected indexes are used directly as row numbers in
                            // GetFullData's array.
                            ArrayList selectedRowsIndex = this._myNetPositionIntegratedView.GetSelectedItemIndexes();

                            for (int rowCnt = 0;
                                 rowCnt <
                                 selectedRowsIndex.Count;
                                 rowCnt++)
                            {
                                for (int colCnt = 0;
                                     colCnt <
                                     this._myNetPositionIntegratedView.SelectedColumns.Count;
                                     colCnt++)
                                {
                                    // The ArrayList holds boxed values, so each index is converted
                                    // with ToInt32 before it is used as the row position. For
                                    // example, an index of 3 reads netPositionformData[3].
                                    strSelectedRowData =
                                        netPositionformData[
                                            Convert.ToInt32(selectedRowsIndex[rowCnt])][colCnt];
                                    if (strSelectedRowData.Contains(","))
                                        strSelectedRowData = strSelectedRowData.Replace(",", " ");
                                    exportDataSelectedRow.Append(
                                        strSelectedRowData
                                        + ",");
                                }

                                exportDataSelectedRow.AppendLine();
                            }
                        }

                        // With no rows in the grid the builder is empty, and no dialog is shown.
                        if (exportDataSelectedRow.Length <= 0)
                            break;
                        string strPathSelectedRow = ConfigurationService.getSaveOrders();
                        SaveFileDialog saveCsvSelectedRow = new SaveFileDialog();
                        // The file filter caption differs from the save-all dialog, but the file
                        // type is CSV in both.
                        saveCsvSelectedRow.Filter = "Trades Report(*.csv)|*.csv";
                        saveCsvSelectedRow.InitialDirectory = strPathSelectedRow;
                        saveCsvSelectedRow.RestoreDirectory = true;

                        if (saveCsvSelectedRow.ShowDialog() == DialogResult.OK)
                        {
                            string strSaveFileNameSelectedRow = saveCsvSelectedRow.FileName;
                            if (strSaveFileNameSelectedRow != string.Empty)
                            {
                                using (StreamWriter strmWriter = new StreamWriter(strSaveFileNameSelectedRow))
                                {
                                    strmWriter.Write(exportDataSelectedRow);
                                    strmWriter.Close();
                                }
                            }
                        }
                        saveCsvSelectedRow.Dispose();
                        break;
                    case "mnuCreateProfile":
                        // The portfolio title and this form's view are passed to
                        // OpenMarketWatchPortfolio, which builds the portfolio from them.
                        OpenMarketWatchPortfolio("NetPosition Portfolio", this._myNetPositionIntegratedView);
                        break;

                    case "mnudisplaytreeview":
                        // Showing the tree restores the splitter width saved when it was last
                        // hidden. Hiding the filter panels, if shown, frees 44 pixels, which are given
                        // to the split container.
                        splitContainer1.SplitterDistance = _TreeViewWindowLength;
                        // The Tab key reaches the tree and skips the grid while the tree is shown.
                        tvNetPosition.TabStop = true;
                        grdNetPositionIntegrated.TabStop = false;
                        PreferencesController.IsdisplayTreeViewInNP = true;
                        // The tree is rebuilt by populateTreeView every time it is shown, so it
                        // reflects the current data.
                        populateTreeView();
                        lblTreeView.Text = "Hide Tree View";
                        // Showing the tree also turns the filter bar off, hiding its three panels
                        // and moving the split container to the top of the form.
                        this.FilterBar = false;
                        this.panel1.Visible = false;
                        this.panel2.Visible = false;
                        this.panel3.Visible = false;
                        // A Y position of 0 means the panels were already hidden and the space
                        // already given, so the height is not grown a second time.
                        if (!this.splitContainer1.Location.Y.Equals(0))
                            this.splitContainer1.Size = new System.Drawing.Size(this.splitContainer1.Width, this.splitContainer1.Height + 44);
                        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
                        this.lblFilterBar.Text = "Show FilterBar";
                        break;
                    case "mnuHidetreeview":
                        // The current splitter width is saved before the tree is collapsed to
                        // zero, so the next show can restore it.
                        _TreeViewWindowLength = splitContainer1.SplitterDistance;
                        // A splitter distance of zero collapses the tree pane completely.
                        splitContainer1.SplitterDistance = 0;
                        tvNetPosition.TabStop = false;
                        PreferencesController.IsdisplayTreeViewInNP = false;
                        // TvRefresh is cleared while the tree is hidden. The show branch does not
                        // set it again.
                        TvRefresh = false;
                        lblTreeView.Text = "Show Tree View";
                        break;
                    case "mnuOpenOutSide":
                        // Clearing MdiParent takes the form out of the main MDI window, so it
                        // becomes a separate top-level window.
                        this.MdiParent = null;
                        this.Focus();
                        // The "[OutSide]" title prefix is what later tells the docking item which
                        // way to toggle. It is added only once.
                        if (!this.Text.ToString().StartsWith("[OutSide]"))
                            this.Text = "[OutSide] " + this.Text.Trim();
                        // OpenOutSide records the floating state next to the title prefix.
                        OpenOutSide = true;
                        break;
                    case "mnuOpenInSide":
                        // Docking back in also maximizes the main window.
                        this.MdiParent = (EltaDor.UI.Forms.Base.MainForm)EltaDor.UI.Controllers.MainFormController._mainForm;
                        MainFormController._mainForm.WindowState = FormWindowState.Maximized;
                        if (this.Text.ToString().StartsWith("[OutSide]"))
                        {
                            // Only the first "[OutSide]" prefix is removed from the title.
                            Regex r = new Regex(@"\[OutSide\]");
                            // For example, "[OutSide] My Net Position" becomes "My Net Position"
                            // once the prefix is replaced and the result trimmed.
                            this.Text = r.Replace(this.Text, "", 1).Trim();
                        }
                        OpenOutSide = false;
                        break;

                    case "mnuBuyOrder":
                        // Opens a blank buy order through the main form's own menu name. No
                        // selected row is passed.
                        MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                        break;

                    case "mnuSellOrder":
                        // Opens a blank sell order the same way, also without any selected row.
                        MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                        break;

                    case "mnuRollOver":
                        selectedRows = this._myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                        // Only the first selected row is rolled over. A zero quantity ends the
                        // case without a message.
                        if (selectedRows.Count > 0)
                        {
                            DataRow drSelectedNetPositionRow = (DataRow)selectedRows[0];
                            if (drSelectedNetPositionRow == null)
                                break;
                            double selectedNetPositionQty = Convert.ToDouble(drSelectedNetPositionRow["Net Qty"]);
                            if (selectedNetPositionQty == 0)
                                break;
                            // Failures in the lookups below are caught by this inner handler, so
                            // they end only this case.
                            try
                            {
                                DataRow drScripMasterResult = null;
                                string strScripMasterResults = string.Empty;
                                string strUnderlyingName = string.Empty;
                                // strBorS stays empty only for a zero quantity, and that case has
                                // already ended above.
                                string strBorS = string.Empty;
                                string strRollOverValue = string.Empty;
                                // Remarks carries "RollOver" only when the menu item's text reads
                                // ROLLOVER. Otherwise it stays empty.
                                if (((EltaDorMenuItem)sender).Text.ToUpper().Equals("ROLLOVER"))
                                {
                                    strRollOverValue = "RollOver";
                                }
                                if (selectedNetPositionQty > 0)
                                {
                                    strBorS = "B";
                                }
                                else if (selectedNetPositionQty < 0)
                                {
                                    strBorS = "S";
                                }
                                // The underlying is taken as the part of Scrip before the first
                                // '~', with "~S" appended. For FUTIDX rows it is instead read from
                                // the exchange's scrip master by token.
                                strUnderlyingName = drSelectedNetPositionRow["Scrip"].ToString().Split('~')[0] + "~S";
                                // For example, a Scrip of "ABC~X" gives "ABC~S". For FUTIDX rows
                                // the same split is applied to the Scrip that the scrip master
                                // holds for the row's UMC token.
                                if (drSelectedNetPositionRow["InstrumentName"].ToString().Equals("FUTIDX"))
                                {
                                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                    {
                                        // The table name is the row's Exchange value followed by
                                        // "Scripmaster", so each exchange reads its own master
                                        // table.
                                        strUnderlyingName = securityMasterDAL.GetProfileData("Select Scrip from " + drSelectedNetPositionRow["Exchange"].ToString() + "Scripmaster where Token = " + drSelectedNetPositionRow["UMC"] + "");
                                    }
                                    strUnderlyingName = strUnderlyingName.Split('~')[0] + "~S";
                                }
                                // The first attempt looks for a spread contract on the same
                                // underlying that expires on the same date as the held future. If
                                // one is found, a multi-leg entry is opened for it directly.
                                strScripMasterResults = "select '" + EscapeSqlValue(drSelectedNetPositionRow["Exchange"]) + "' as Exchange,Token,InstrumentName,ShortName,ExpiryDate,Scrip,LotSize,'" + EscapeSqlValue(drSelectedNetPositionRow["ClientCode"]) + "' as ClientCode,'" + EscapeSqlValue(drSelectedNetPositionRow["TradingAccount"]) + "' as TradingAccount," + selectedNetPositionQty + " as OpenQty, '" + strRollOverValue + "' as Remarks from " + drSelectedNetPositionRow["Exchange"].ToString() + "Scripmaster where InstrumentName like 'Spre%' and ShortName like '" + EscapeSqlValue(strUnderlyingName) + "%' and ExpiryDate in(Select ExpiryDate from " + drSelectedNetPositionRow["Exchange"].ToString() + "Scripmaster where Token = '" + EscapeSqlValue(drSelectedNetPositionRow["UMC"]) + "' and InstrumentName like 'Fut%')";
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // The lookup returns one DataRow. A null result sends the case
                                    // to the futures path below.
                                    drScripMasterResult = securityMasterDAL.GetScripDetail(strScripMasterResults);
                                }
                                if (drScripMasterResult != null)
                                {
                                    // The spread is entered on the side of the held position: a
                                    // long row is sent as BUY and a short row as SELL.
                                    if (selectedNetPositionQty > 0)
                                    {
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(
                                       new TradingCommandContext(CommandContextSender.NetPositionIntegratedView,
                                                                 Commands.MULTI_LEG_ORDER_ENTRY, BuyOrSellType.BUY,
                                                                 drScripMasterResult));
                                    }
                                    else
                                    {
                                        EltaDorApplication.TradeAdaptor.ProcessCommand(
                                        new TradingCommandContext(CommandContextSender.NetPositionIntegratedView,
                                                                  Commands.MULTI_LEG_ORDER_ENTRY, BuyOrSellType.SELL,
                                                                  drScripMasterResult));
                                    }
                                }
                                else
                                {
                                    // If no spread is found, up to two futures on the symbol are
                                    // fetched, from the held contract's expiry onward in expiry
                                    // order: the held month and the next.
                                    strScripMasterResults = "select '" + EscapeSqlValue(drSelectedNetPositionRow["Exchange"]) + "' as Exchange,Token,InstrumentName,ShortName,ExpiryDate,Scrip,LotSize,'" + EscapeSqlValue(drSelectedNetPositionRow["ClientCode"]) + "' as ClientCode,'" + EscapeSqlValue(drSelectedNetPositionRow["TradingAccount"]) + "' as TradingAccount," + selectedNetPositionQty + " as OpenQty, '" + strBorS + "' as OpenPosition, '" + strRollOverValue + "' as Remarks from " + drSelectedNetPositionRow["Exchange"].ToString() + "Scripmaster where InstrumentName like 'Fut%' and ShortName = '" + EscapeSqlValue(drSelectedNetPositionRow["Symbol"]) + "' and ExpiryDate >= (Select ExpiryDate from " + drSelectedNetPositionRow["Exchange"].ToString() + "Scripmaster where ShortName = '" + EscapeSqlValue(drSelectedNetPositionRow["Symbol"]) + "' and InstrumentName like 'Fut%' and Token = " + drSelectedNetPositionRow["UMC"].ToString() + ") order by ExpiryDate limit 2";
                                    // Each row returned carries client, account, open quantity,
                                    // side and remarks as constant columns, so every leg has them
                                    // when it reaches the multi-leg form.
                                    DataTable securityDetailDataTable = new DataTable();
                                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                    {
                                        // Zero rows, or more than two, leave the case without
                                        // opening a window. Exactly one row triggers the extra
                                        // lookup below.
                                        securityDetailDataTable = securityMasterDAL.GetTableFromViewforWatchportfolio(strScripMasterResults);
                                        // If only one future comes back, the nearest-expiry future
                                        // is added as the second leg. If that lookup finds
                                        // nothing, no roll-over window is opened.
                                        if (securityDetailDataTable.Rows.Count == 1)
                                        {
                                            DataRow drSecurityDetail = securityDetailDataTable.NewRow();
                                            // This lookup has no expiry bound, so it returns the
                                            // symbol's earliest-expiring future, and it selects no
                                            // Remarks column.
                                            strScripMasterResults = "select '" + EscapeSqlValue(drSelectedNetPositionRow["Exchange"]) + "' as Exchange,Token,InstrumentName,ShortName,ExpiryDate,Scrip,LotSize,'" + EscapeSqlValue(drSelectedNetPositionRow["ClientCode"]) + "' as ClientCode,'" + EscapeSqlValue(drSelectedNetPositionRow["TradingAccount"]) + "' as TradingAccount," + selectedNetPositionQty + " as OpenQty, '" + strBorS + "' as OpenPosition from " + drSelectedNetPositionRow["Exchange"].ToString() + "Scripmaster Where ShortName = '" + EscapeSqlValue(drSelectedNetPositionRow["Symbol"]) + "' and InstrumentName like 'Fut%' order by ExpiryDate limit 1";
                                            drSecurityDetail = securityMasterDAL.GetScripDetail(strScripMasterResults);
                                            if (drSecurityDetail != null)
                                            {
                                                // Values are added by position. Because the lookup
                                                // has no Remarks column, that last column of the new
                                                // row keeps its default value.
                                                securityDetailDataTable.Rows.Add(drSecurityDetail.ItemArray);
                                            }
                                            else
                                            {
                                                // break leaves the switch case here. The using block
                                                // still disposes the DAL, and no roll-over window
                                                // opens.
                                                break;
                                            }
                                        }
                                    }
                                    // A roll-over window opens only when exactly two legs are
                                    // found. Any older multi-leg window is closed first, so only
                                    // one is ever open from this form.
                                    if (securityDetailDataTable.Rows.Count > 0 && securityDetailDataTable.Rows.Count == 2)
                                    {
                                        if (_multiLegOrderEntry != null && !_multiLegOrderEntry.IsDisposed)
                                        {
                                            _multiLegOrderEntry.Close();
                                            _multiLegOrderEntry.Dispose();
                                            _multiLegOrderEntry = null;
                                        }
                                        // The new window gets the caller string
                                        // "NETPOSITIONINTEGRATEDFORM" and the two-leg table, and
                                        // it is then shown inside the main MDI window.
                                        _multiLegOrderEntry = new MultiLegOrderEntry("NETPOSITIONINTEGRATEDFORM", securityDetailDataTable);
                                        _multiLegOrderEntry.MdiParent = EltaDor.UI.Controllers.MainFormController._mainForm;
                                        _multiLegOrderEntry.Show();
                                        _multiLegOrderEntry.BringToFront();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Logs the failure and stops only the roll-over. The outer catch
                                // is not reached.
                                ErrorLogger.HandleError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, strMessageString + 11);
                            }
                        }
                        break;
                    case "mnuAboveAll":
                        // When the item is unchecked, the window floats above the others. A
                        // floating window is set TopMost itself, while a docked one is owned by
                        // the main form.
                        if (!((ToolStripMenuItem)this.contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"]).Checked)//For Setting
                        {
                            AboveAll = true;
                            ((ToolStripMenuItem)this.contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"]).Checked = true;

                            // The form is hidden before MdiParent is cleared, and it is shown
                            // again below as a top-level window.
                            this.Visible = false;
                            this.ShowInTaskbar = false;
                            this.MdiParent = null;

                            if (this.Text.ToString().StartsWith("[OutSide]"))
                            {
                                this.BringToFront();
                                this.TopMost = true;
                                base.Show();
                            }
                            else
                            {
                                // Showing the form with the main form as owner keeps this window
                                // above its owner without making either of them TopMost.
                                Show(MainFormController._mainForm);
                                this.BringToFront();
                                MainFormController._mainForm.TopMost = false;
                            }
                            break;
                        }
                        // Unchecking closes this window and opens a new net position window of the
                        // same kind, chosen by its title.
                        string strForWindow;
                        // Any title that contains "My Net Position" reopens through
                        // mnuMyNetposition. Every other title, whether floating or docked, reopens
                        // as the integrated report.
                        if (this.Text.Contains("My Net Position"))
                        {
                            strForWindow = "mnuMyNetposition";
                        }
                        else
                        {
                            strForWindow = "mnuNetpositionIntegrated";
                        }
                        this.AboveAll = false;
                        ((ToolStripMenuItem)this.contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"]).Checked = false;

                        // This window is closed before the replacement is requested, so two net
                        // position windows of this kind are not open together.
                        this.Close();
                        EltaDorApplication.MainFormController.OpenNetPositionReport(strForWindow);

                        break;

                    case "mnuFilterBar":
                        // The filter bar is toggled by HideandShowFilterbar. This handler only
                        // calls it.
                        HideandShowFilterbar();
                        break;

                }
            }
            catch (Exception ex)
            {
                // Any exception from a menu action is logged here and not passed on to the caller.
                ErrorLogger.HandleError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, strMessageString + 11);
            }
        }

        /// <summary>
        /// Quotes are doubled so values such as client codes can sit inside single-quoted SQL
        /// literals. For example, O'NEIL becomes O''NEIL, and null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            // Convert.ToString gives an empty string for null and for DBNull, so a missing column
            // becomes an empty literal instead of throwing.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

    }
}
