/*
 * Sets up the order-slicing form's grid and entry view, loads the trading accounts for a client,
 * and keeps buttons, row colours and input controls in step with the slicing state.
 * InitializeDataView builds the BulkOrderView, loads a saved slice's details when the slice id is
 * positive, wires its events and then calls ControlsBinding to map entry-view column ids to the
 * form's controls. BindTradingAccount reads the client's account string and filters it through
 * GetListFormTradingAccountList, which also fills the account-to-flag dictionary that
 * GetDeliveryFlag reads later. Grid callbacks such as _bulkOrderGridView_ButtonEnableDisable may
 * arrive off the UI thread and are marshalled back before touching controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.DAL;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using EltaDor.UI.CustomControls;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderSlicingForm : EltaDor.UI.Forms.Base.BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        /// <summary>
        /// Initializes data view.
        /// </summary>
        /// <param name="buyOrSell">The buy or sell.</param>
        /// <param name="data">The data.</param>
        private void InitializeDataView(BuyOrSellType buyOrSell, object data,string viewName)
        {
            // Every failure in this setup is logged and not rethrown. If any step throws, the later
            // steps are skipped: event wiring, control binding and the 1800 "SLICEORDER" value.
            try
            {
                // Empty until a branch below sets it; the slicing view takes the slice id from
                // TradingObject, and any other view uses "0".
                string orderSliceID = string.Empty;
                // Only an exact, case-sensitive match with the ORDERSLICING command name counts as
                // the slicing view.
                if (viewName.Equals(Commands.ORDERSLICING.ToString()))
                {
                    orderSliceID = TradingObject.OrderSliceId.ToString();
                }
                else
                {
                    // For Order_Grid ,OrderSliceId will be 0
                    orderSliceID = "0";
                }
                
                // FAOrderID holds the same id as text, so other form code sees the slice this view
                // was opened for.
                FAOrderID = orderSliceID;
                // The filter limits the grid to one slice's rows; for example, slice id 42 gives
                // "OrderSliceId = 42", and the order-grid path gives "OrderSliceId = 0".
                string strOrderSliceFilter = "OrderSliceId = " + orderSliceID;
               // An empty id gives an empty filter, so the grid is not limited to any slice.
               if (orderSliceID == "")
               {
                   strOrderSliceFilter = "";
               }
                // The side sets the panel colours and the Buy/Sell combo: dark blue (25, 25, 125)
                // and index 0 for Buy, dark red (125, 25, 25) and index 1 for anything else.
                if (buyOrSell.Equals(BuyOrSellType.Buy))
                {
                    grpBoxTimer.BackColor = Color.FromArgb(25, 25, 125);
                    grpSlicing.BackColor = Color.FromArgb(25, 25, 125);
                    panel2.BackColor = Color.FromArgb(25, 25, 125);
                    pnlOrderDetails.BackColor = Color.FromArgb(25, 25, 125);
                    groupBox3.BackColor = Color.FromArgb(25, 25, 125);
                    pnlOrderSlicing.BackColor = Color.FromArgb(25, 25, 125);
                    cboBuySell.SelectedIndex = 0;
                }
                else
                {
                    grpBoxTimer.BackColor = Color.FromArgb(125, 25, 25);
                    grpSlicing.BackColor = Color.FromArgb(125, 25, 25);
                    panel2.BackColor = Color.FromArgb(125, 25, 25);
                    pnlOrderDetails.BackColor = Color.FromArgb(125, 25, 25);
                    groupBox3.BackColor = Color.FromArgb(125, 25, 25);
                    pnlOrderSlicing.BackColor = Color.FromArgb(125, 25, 25);
                    cboBuySell.SelectedIndex = 1;
                }
                // Marks the shared trading object as owned by the order-slicing form, whatever
                // view name was passed in.
                TradingObject.OrderFormName = Commands.ORDERSLICING.ToString();
                // The strOrderSliceFilter built above is handed to the new view here. The view is
                // created before the saved-slice block because that block writes OrderSliceId,
                // SlicingQty and later properties onto it.
                _bulkOrderGridView = new BulkOrderView(grdBulkOrderUpload, cxtBulkOrders, "RS", viewName, true, this, EltaDor.Utility.Enums.Action.ADDORDER, BuyOrSellType.Buy, TradeOrderType.SlicingOrder, data, "ORDERSLICING", strOrderSliceFilter);


                #region BindOrderSlicingProp

                // Only a saved slice (a positive OrderSliceId) loads its stored slice details. The
                // order-grid path passes "0" and skips this block. Convert.ToInt32 throws on an
                // empty or non-numeric id, and the catch at the end of the method logs that,
                // leaving the rest of the setup undone.
                if (Convert.ToInt32(orderSliceID) > 0)
                {
                    // data must be a DataSet whose first table has a first row with OrderSliceId,
                    // TotalSlicingQty and SlicingType; a different type or an empty table throws,
                    // and the catch below logs it.
                    DataSet data1 = (DataSet)data;

                    // The slice id used in the query comes from the first row of data, not from
                    // orderSliceID. Convert.ToInt32 runs first, so only an integer's digits are
                    // put into the SQL text.
                    string odsln = "select `OSD`.`EXCHANGE`,`OSD`.`Code`,`OSD`.`Symbol`, '' as Kseries,`OSD`.TotalQuantity AS Quantity,`OSD`.PRICE,`OSD`.ProOrCli,`OSD`.CLIENTCODE,`OSD`.TRIGGERPRICE,`OSD`.TermValidity as ORDERTERMS,`OSD`.BUYSELLTYPE,`OSD`.TERMVALIDITY,`OSD`.InstrumentName,`OSD`.ExpiryDate,`OSD`.StrikePrice, `OSD`.OptionType,`OSD`.PRODUCTTYPE,`OSD`.OrderType,`OSD`.Scrip,`OSD`.SliceStatus,`OSD`.SLICETYPE,`OSD`.SLICESCHEDULEDTIME,`SO`.`SlicingStatus`,`SO`.`SlicingType`,`SO`.`StartTime`,`SO`.`EndTime`,`SO`.`SliceName`,`SO`.`SlicingHeldQty`,`SO`.`TotalSlicingQty`,`SO`.`OrderSliceId`, `OSD`.`OrderId`, `OSD`.`SliceDetailID`, `SO`.`QtyPerSlice`from OrderSlicingDetails as `OSD` Inner Join `SliceOrder` AS `SO` ON `OSD`.`OrderSliceID` = `SO`.`OrderSliceID` where `SO`.OrderSliceId = " + Convert.ToInt32(data1.Tables[0].Rows[0]["OrderSliceId"].ToString());

                    DataSet ds = new DataSet();
                    // The using block disposes the DAL object once the details are read, even if
                    // the read throws.
                    using (OrderSliceDAL odsctrl = new OrderSliceDAL())
                    {
                        ds = odsctrl.GetSlicingDeatils(odsln);
                    }
                    // The view's OrderSliceId, SlicingQty and the form's Slice_Type come from the
                    // same first row of data that fed the query.
                    _bulkOrderGridView.OrderSliceId = Convert.ToInt32(data1.Tables[0].Rows[0]["OrderSliceId"].ToString());
                    _bulkOrderGridView.SlicingQty = Convert.ToInt32(data1.Tables[0].Rows[0]["TotalSlicingQty"].ToString());
                    Slice_Type = data1.Tables[0].Rows[0]["SlicingType"].ToString();
                    // Fills the form from the joined OrderSlicingDetails and SliceOrder rows read
                    // above.
                    LoadOrderSlicingData(ds);
                    // A saved slice keeps its side; the Buy/Sell combo is locked so the user
                    // cannot change it.
                    cboBuySell.Enabled = false;
                }
                #endregion


                // Event wiring happens after the data load, so events raised while loading do not
                // reach these handlers.
                cxtBulkOrders.Opening += new System.ComponentModel.CancelEventHandler(cxtBulkOrders_Opening);

                _bulkOrderGridView.OnUserMenuItemClicked += new
                      EltaDorContextMenuItemClickHandler(bulkOrderEquityView_OnUserMenuItemClicked);
                _bulkOrderGridView.OnViewDataDeleted += new ViewDataChanged(bulkOrderGridView_OnViewDataDeleted);
                _bulkOrderGridView.CanShowRowHeader = false;
                _bulkOrderGridView.CanDragRow = false;
                _bulkOrderGridView.BackGroundColor = Color.White;
                _bulkOrderGridView.ForeGroundColor = Color.Black;

                // The grid gets its data source only after the view's handlers and display
                // settings are set.
                grdBulkOrderUpload.DataSource = _bulkOrderGridView;

                // The entry view must be taken from the grid view before ControlsBinding, which
                // calls SetControls and Refresh on it.
                _bulkOrderDataEntryView = _bulkOrderGridView.TradeEntryView;
                _bulkOrderDataEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(_bulkOrderDataEntryView_OnEnableOrDisableControls);
                ControlsBinding();

                // Column 1800 is written after the controls are bound, so this value is set last
                // in the entry view.
                _bulkOrderDataEntryView.SetValue(1800, "SLICEORDER");

                // Writes the form's own id onto the view again; for a saved slice this replaces
                // the value set from data, and for the order grid it sets 0.
                if (!string.IsNullOrEmpty(orderSliceID))
                {
                    _bulkOrderGridView.OrderSliceId = Convert.ToInt32(orderSliceID);
                }
            }
            catch (Exception ex)
            {
                // Only the message and view name are logged; the stack trace is not.
                ErrorLogger.Errorlog("InitializeDataView(BuyOrSellType buyOrSell, object data, string viewName):: " + ex.Message + " , ViewName :: " + viewName);
            }
        }

        /// <summary>
        /// Runs whenever the entry view asks the form to enable or disable controls after a field
        /// change.
        /// </summary>
        private void _bulkOrderDataEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            // Any view other than MultiLeg, ORDERSLICING and MultiLegPortfolio takes this branch;
            // ORDERSLICING takes the next one, which makes the same call. The branches for columns
            // 164 and 322 are therefore reached only in the MultiLeg and MultiLegPortfolio views.
            if (!_ViewName.Equals(Commands.MultiLeg.ToString()) && !_ViewName.Equals(Commands.ORDERSLICING.ToString()) && !_ViewName.Equals(Commands.MultiLegPortfolio.ToString()))
            {
                TradingObjectEnableDisable(_ViewName);
            }
            else if (_ViewName.Equals(Commands.ORDERSLICING.ToString()))
            {
                TradingObjectEnableDisable(_ViewName);
            }
            else if (e.ColumnDefinationID == 164)
            {
                SetFocusToControl();
            }
            else if (e.ColumnDefinationID == 322 && e.IsValueChanged)
            {
                // Column 322's new value is passed to TouchLineCaptionChanges as text.
                TouchLineCaptionChanges(e.Data.GetValue(322).ToString());
            }

            // This check is separate from the chain above, so a change to column 164 (bound to
            // cboMarketSegment in ControlsBinding) runs SetFullorPartialParticipant in every view.
            if (e.ColumnDefinationID == 164 && e.IsValueChanged)
            {
                SetFullorPartialParticipant();
            }

            // The entry view is refreshed only when the value really changed, not for every
            // notification.
            if (e.IsValueChanged)
            {
                _bulkOrderDataEntryView.Refresh();
            }
        }

        /// <summary>
        /// Carries the slicing settings from an older BulkOrderView over to the current
        /// _bulkOrderGridView, so the new view does not start with default quantities, times and
        /// percentages. Call it only after _bulkOrderGridView has been replaced. It subscribes the
        /// progress-bar, submit-button and reset handlers, but not onRowColorChange. Calling it
        /// again on the same view adds those three handlers again, and each then runs more than
        /// once.
        /// </summary>
        private void CopyBulkOrderViewData(BulkOrderView oldBulkOrderView)
        {
            _bulkOrderGridView.QtySlicing = oldBulkOrderView.QtySlicing;
            _bulkOrderGridView.QtyPerSlicing = oldBulkOrderView.QtyPerSlicing;
            _bulkOrderGridView.SlicingQty = oldBulkOrderView.SlicingQty;
            _bulkOrderGridView.IsSlicing = oldBulkOrderView.IsSlicing;
            _bulkOrderGridView.TimeInterval = oldBulkOrderView.TimeInterval;
            _bulkOrderGridView.StartTime = oldBulkOrderView.StartTime;
            _bulkOrderGridView.EndTime = oldBulkOrderView.EndTime;
            _bulkOrderGridView.TotalOiQty = oldBulkOrderView.TotalOiQty;
            _bulkOrderGridView.BlockValue = oldBulkOrderView.BlockValue;
            _bulkOrderGridView.Percentage = oldBulkOrderView.Percentage;
            _bulkOrderGridView.RemainingHeldQty = oldBulkOrderView.RemainingHeldQty;
            _bulkOrderGridView.QtySlicing = oldBulkOrderView.QtySlicing;

            _bulkOrderGridView.ProgressBar += new BulkOrderView.UpdateProgressBar(_bulkOrderGridView_ProgressBar);
            _bulkOrderGridView.ButtonEnableDisable += new BulkOrderView.SetSubmitButton(_bulkOrderGridView_ButtonEnableDisable);
            _bulkOrderGridView.ResetButton += new BulkOrderView.ResetSubmitButton(EnableDisableControls);
        }


        /// <summary>
        /// Bind Controls
        /// </summary>
        private void ControlsBinding()
        {
            _bulkOrderDataEntryView.SetControls(164, cboMarketSegment, "EXCHANGE");
            _bulkOrderDataEntryView.SetControls(381, txtInstrName);
            _bulkOrderDataEntryView.SetControls(167, txtSymbol);
            _bulkOrderDataEntryView.SetControls(168, txtSeries);
            _bulkOrderDataEntryView.SetControls(383, cboExpiryDate, "EXPIRYDATE");
            _bulkOrderDataEntryView.SetControls(384, cboStrikePrice, "STRIKEPRICE");
            _bulkOrderDataEntryView.SetControls(385, cboOptType, "OPTIONTYPE");
            _bulkOrderDataEntryView.SetControls(169, txtTotalQty);
            _bulkOrderDataEntryView.SetControls(170, txtPrice);
            _bulkOrderDataEntryView.SetControls(172, cboProCli, "PROCLI");
            _bulkOrderDataEntryView.SetControls(177, cboTradingAccount, "TRADINGACCOUNTS");
            _bulkOrderDataEntryView.SetControls(181, txtTriggerPrice);
            _bulkOrderDataEntryView.SetControls(174, txtClient);
            _bulkOrderDataEntryView.SetControls(899, cboCategory, "ORDERCATEGORY");
            _bulkOrderDataEntryView.SetControls(183, cboValidity, "PRODUCTTTYPES");
            // Refresh pushes the entry view's current values into the newly linked controls.
            _bulkOrderDataEntryView.Refresh();
        }

        /// <summary>
        /// Gets TradingAccountList
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="orderFields"></param>
        /// <returns></returns>
        private ArrayList GetListFormTradingAccountList(string exchange, string[] orderFields, Dictionary<string, string> tradingAccountAndDeliveryFlagDictionary)
        {
            ArrayList dsTradingAccount = new ArrayList();
            try
            {
                string[] tradAccExchange = null;
                if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(exchange.ToUpper() + "#EQUITY"))
                {
                    // Clone gives a copy of the dealer's array, so this method works on its own
                    // copy.
                    tradAccExchange = EltaDorApplication.DealerInfo.TradingAccountExchangeList[exchange.ToUpper() + "#EQUITY"].Clone() as string[];
                }

                // Nothing is added unless the exchange is non-empty and the first field is not
                // null; the dealer's account list for the exchange may still be null, and then no
                // account is added either.
                if (!string.IsNullOrEmpty(exchange) && orderFields != null && orderFields.Length > 0 && orderFields[0] != null)
                {
                    for (int ord = 0; ord < orderFields.Length; ord++)
                    {
                        string[] accountAndFlag = orderFields[ord].Split(new Char[] { ',' });
                        // Entries that do not split into exactly two parts, such as a bare account
                        // or one with extra commas, are ignored.
                        if (accountAndFlag.Length == 2)
                        {
                            if ((exchange.Equals("FOBSE") || exchange.Equals("FONSE") || exchange.Equals("MCX") || exchange.Equals("NCDEX") || exchange.Equals("CDNSE") || exchange.Equals("CDBSE") || exchange.Equals("MCXSX")) && !(accountAndFlag[1].StartsWith("MAR")))
                            {
                                continue;
                            }

                            // Accounts flagged "SIP" are never listed and never get a dictionary
                            // entry.
                            if (!(accountAndFlag[1].Equals("SIP")))
                            {
                                if (tradAccExchange != null)
                                {
                                    for (int trdAccnt = 0; trdAccnt < tradAccExchange.Length; trdAccnt++)
                                    {
                                        if (!string.IsNullOrEmpty(tradAccExchange[trdAccnt]))
                                        {
                                            // Each dealer entry is compared only on the text
                                            // before its first comma. An entry with no comma makes
                                            // IndexOf return -1, Substring throws, and the empty
                                            // catch ends the loop early with a partial list.
                                            // Contains on the upper-case name stops duplicates.
                                            if (!dsTradingAccount.Contains(accountAndFlag[0].ToUpper()) && accountAndFlag[0].Trim().ToUpper().Equals(tradAccExchange[trdAccnt].Substring(0, tradAccExchange[trdAccnt].IndexOf(",")).Trim().ToUpper()))
                                            {
                                                dsTradingAccount.Add(accountAndFlag[0].ToUpper());
                                            }
                                            // The flag is stored for every non-empty dealer entry,
                                            // not only for matching ones. The same key is simply
                                            // overwritten, so the last flag seen for an account
                                            // wins.
                                            tradingAccountAndDeliveryFlagDictionary[accountAndFlag[0].ToUpper()] = accountAndFlag[1].ToUpper();
                                        }
                                    }
                                }
                            }

                        }

                    }
                }
            }
            catch
            { }
            return dsTradingAccount;
        }

        /// <summary>
        /// Returns the upper-case flag recorded by GetListFormTradingAccountList for an account,
        /// matched without regard to case. It returns "" when the dictionary is null, the account
        /// is absent or its flag is null; a null tradingAccount throws from ToUpper.
        /// </summary>
        private string GetDeliveryFlag(string tradingAccount)
        {
            if (_tradingAccountAndDeliveryFlagDictionary != null && _tradingAccountAndDeliveryFlagDictionary.ContainsKey(tradingAccount.ToUpper()))
            {
                if (_tradingAccountAndDeliveryFlagDictionary[tradingAccount.ToUpper()] != null)
                {

                    return _tradingAccountAndDeliveryFlagDictionary[tradingAccount.ToUpper()];
                }
                return "";
            }
            return "";

        }

        /// <summary>
        /// Bind Trading Account
        /// </summary>
        private void BindTradingAccount()
        {
            try
            {
                string TAList = "";
                using (MapClientDAL mapClientDAL = new MapClientDAL())
                {
                    DataTable dtMapClientDetails = mapClientDAL.GetClientDetails(txtClient.Text);
                    if (dtMapClientDetails != null && dtMapClientDetails.Rows.Count > 0)
                    {
                        // Only the first matching client row is used; any later rows for the same
                        // client are ignored.
                        TAList = dtMapClientDetails.Rows[0]["TAList"].ToString();
                        // If no market segment is selected, SelectedItem is null and this throws.
                        // The catch then clears the account list.
                        String clientTradingAccountListMultiLegOrderString = mapClientDAL.GetClientTradingAccountListMultiLegOrder(TAList, cboMarketSegment.SelectedItem.ToString());
                        if (clientTradingAccountListMultiLegOrderString != null)
                        {
                            // The DAL string holds "account,flag" entries joined by "||";
                            // RemoveEmptyEntries drops the empty pieces made by leading, trailing
                            // or doubled separators.
                            string[] tradingDeailsArray = clientTradingAccountListMultiLegOrderString.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                            // The upper-cased segment name is the exchange key, and
                            // _tradingAccountAndDeliveryFlagDictionary is filled here for later
                            // GetDeliveryFlag calls.
                            ArrayList dsTradingAccount = GetListFormTradingAccountList(cboMarketSegment.SelectedItem.ToString().ToUpper(), tradingDeailsArray, _tradingAccountAndDeliveryFlagDictionary);
                            cboTradingAccount.DataSource = dsTradingAccount;


                            // CARRYFORWARD picks the first raw entry containing "DEL" and INTRADAY
                            // the first containing "MAR". The match is on the whole "account,flag"
                            // text, upper-cased, and the part before the comma becomes the combo
                            // text. With any other preference the combo keeps the selection the
                            // data source gives it.
                            if (Framework.Controllers.PreferencesController.MultiLegDefaultProductType.Equals("CARRYFORWARD"))
                            {
                                foreach (string delvAcId in tradingDeailsArray)
                                {
                                    if (delvAcId.ToUpper().Contains("DEL"))
                                    {
                                        cboTradingAccount.Text = delvAcId.Split(new Char[] { ',' })[0];
                                        break;
                                    }
                                }
                            }

                            if (Framework.Controllers.PreferencesController.MultiLegDefaultProductType.Equals("INTRADAY"))
                            {
                                foreach (string intradayAcId in tradingDeailsArray)
                                {
                                    if (intradayAcId.ToUpper().Contains("MAR"))
                                    {
                                        cboTradingAccount.Text = intradayAcId.Split(new Char[] { ',' })[0];
                                        break;
                                    }
                                }
                            }


                        }
                        else
                        {
                            cboTradingAccount.DataSource = null;
                        }
                    }
                    else
                    {
                        cboTradingAccount.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                cboTradingAccount.DataSource = null;
                ErrorLogger.Errorlog("BindTradingAccount():: " + ex.Message);
            }
        }

        /// <summary>
        /// Clears the fields1.
        /// </summary>
        /// <param name="CallFrom">The call from.</param>
        private void ClearFields1(enumControlName CallFrom)
        {
            switch (CallFrom)
            {
                case enumControlName.Exchange:
                    this.txtSymbol.Text = "";
                    this.txtSeries.Text = "";
                    this.cboExpiryDate.Items.Clear();
                    this.cboStrikePrice.Items.Clear();
                    this.cboOptType.Items.Clear();
                    this.txtTotalQty.Text = "";
                    this.txtPrice.Text = "";
                    this.txtTriggerPrice.Text = "";
                    break;
                case enumControlName.InstrumentType:
                    break;
                case enumControlName.Code:
                    break;
                case enumControlName.InstrumentName:
                    break;
                case enumControlName.Symbol:
                    break;
                case enumControlName.Series:
                    break;
                case enumControlName.ExpiryDate:
                    break;
                case enumControlName.StrikePrice:
                    break;
                case enumControlName.OptionType:
                    break;
                default:
                    break;
            }
        }

        #region "Bound Grid Functions"
        /// <summary>
        /// Copies one grid row into the entry view, but only if setScripDetails accepts the scrip
        /// from the row's code, name, symbol, expiry, strike, option type and series. Every
        /// failure, such as a missing column or an expiry that is not a date, is swallowed. The
        /// remaining SetValue calls and the Refresh are then skipped, so the form is left partly
        /// filled.
        /// </summary>
        private void BindControl(DataRow dr)
        {
            bool reqd_data = false;
            try
            {
                string expiryDate = "";
                // A blank KD5 leaves the expiry empty; otherwise it is passed to setScripDetails
                // in dd/MMM/yyyy form, while column 383 below gets KD5's raw text.
                if (!dr["KD5"].ToString().Trim().Equals(""))
                {
                    expiryDate = string.Format("{0:dd/MMM/yyyy}", Convert.ToDateTime(dr["KD5"]));
                }
                reqd_data = _bulkOrderDataEntryView.setScripDetails(_bulkOrderDataEntryView.OrderTradingObject, dr["Kcode"].ToString(), dr["KD3"].ToString(), dr["Ksymbol"].ToString(), expiryDate, dr["StrikePrice"].ToString(), dr["KD7"].ToString(), dr["Kseries"].ToString());
                if (reqd_data)
                {

                        // Each SetValue writes one column id; columns 164, 169, 170, 172, 174,
                        // 177, 181, 183, 381, 383, 384, 385 and 899 are the ones ControlsBinding
                        // links to controls.
                        _bulkOrderDataEntryView.SetValue(164, dr["EXCHANGE"].ToString());
                        _bulkOrderDataEntryView.SetValue(381, dr["KD3"].ToString());
                        _bulkOrderDataEntryView.SetValue(166, dr["Kcode"].ToString());
                        _bulkOrderDataEntryView.SetValue(167, dr["Ksymbol"].ToString());
                        _bulkOrderDataEntryView.SetValue(168, dr["Kseries"].ToString());
                        _bulkOrderDataEntryView.SetValue(384, dr["StrikePrice"].ToString());
                        _bulkOrderDataEntryView.SetValue(383, dr["KD5"].ToString());
                        _bulkOrderDataEntryView.SetValue(385, dr["KD7"].ToString());
                        _bulkOrderDataEntryView.SetValue(177, dr["PRODUCTTYPE"].ToString());
                        _bulkOrderDataEntryView.SetValue(623, dr["MARKETSEGMENT"].ToString());
                        _bulkOrderDataEntryView.SetValue(169, dr["TotalQuantity"].ToString());
                        _bulkOrderDataEntryView.SetValue(170, dr["PRICE"].ToString());
                        _bulkOrderDataEntryView.SetValue(172, dr["KProCli"].ToString());
                        _bulkOrderDataEntryView.SetValue(180, dr["COUNTERPARTYBROKERID"].ToString());
                        _bulkOrderDataEntryView.SetValue(174, dr["CLIENTCODE"].ToString());
                        _bulkOrderDataEntryView.SetValue(176, dr["DISCLOSEDQUANTITY"].ToString());
                        _bulkOrderDataEntryView.SetValue(183, dr["ORDERTERMS"].ToString());
                        _bulkOrderDataEntryView.SetValue(181, dr["TRIGGERPRICE"].ToString());
                        _bulkOrderDataEntryView.SetValue(178, dr["AUCTIONNO"].ToString());
                        _bulkOrderDataEntryView.SetValue(324, dr["TERMVALIDITY"].ToString());
                        _bulkOrderDataEntryView.SetValue(182, dr["KDelvType"].ToString());
                        _bulkOrderDataEntryView.SetValue(899, dr["ORDERCATEGORY"].ToString());
                        // Column 916 always gets the fixed value "NORMAL", whatever the row holds.
                        _bulkOrderDataEntryView.SetValue(916, "NORMAL");
                        // Column 1022 holds the row's SlicingQuantity;
                        // _bulkOrderGridView_ButtonEnableDisable also writes this column in MANUAL
                        // mode.
                        _bulkOrderDataEntryView.SetValue(1022, dr["SlicingQuantity"].ToString());
                        _bulkOrderDataEntryView.Refresh();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region "testButton"

        /// <summary>
        /// Attaches keyboard filters and click handlers to the form's inputs. Calling it more than
        /// once attaches every handler again, so each one runs several times.
        /// </summary>
        private void RegisterControlEvent()
        {
            // Add, Submit All and Stop share one click handler.
            btnAdd.Click += new System.EventHandler(Button_Click);
            btnSubmitAll.Click += new System.EventHandler(Button_Click);
            btnStop.Click += new System.EventHandler(Button_Click);
            this.txtTotalQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            // The price filter is chosen from the segment text at the time of this call; MCX,
            // NCDEX and COMNSE get the commodity price filter. Changing the segment later does not
            // switch filters.
            if (this.cboMarketSegment.Text.Equals("MCX") || this.cboMarketSegment.Text.Equals("NCDEX") || this.cboMarketSegment.Text.Equals("COMNSE"))
            {
                this.txtPrice.KeyPress += new KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
                this.txtTriggerPrice.KeyPress += new KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
            }
            else
            {
                this.txtPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                this.txtTriggerPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
 
            }

            // The KeyDown handlers belong to _bulkOrderDataEntryView, so it must be set before
            // this method runs.
            txtPrice.KeyDown += new KeyEventHandler(_bulkOrderDataEntryView.PriceTextBox_KeyDown);
            txtTriggerPrice.KeyDown += new KeyEventHandler(_bulkOrderDataEntryView.PriceTextBox_KeyDown);
            txtTotalQty.KeyDown += new KeyEventHandler(_bulkOrderDataEntryView.QunatityTextBox_KeyDown);

            this.cboSliceType.SelectedIndexChanged += new System.EventHandler(this.cboSliceType_SelectedIndexChanged);
            this.txtQtyOfSlice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            this.txtBlockVol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            this.txtmktVolume.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            // Both numericTextBox_KeyPress and PriceEqtyTextBox_KeyPress are attached to
            // txtmktVolume, so both run on each key press, in the order they were added.
            txtmktVolume.KeyPress += new KeyPressEventHandler(CommonUtility.PriceEqtyTextBox_KeyPress);
            txtmktVolume.KeyDown += new KeyEventHandler(_bulkOrderDataEntryView.PriceTextBox_KeyDown);

            this.txtNumberOfSlice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            this.txtQtyOfSlice.KeyDown += new System.Windows.Forms.KeyEventHandler(_bulkOrderDataEntryView.QunatityTextBox_KeyDown);
            this.txtSliceQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            this.txtSliceQty.KeyDown += new System.Windows.Forms.KeyEventHandler(_bulkOrderDataEntryView.QunatityTextBox_KeyDown);
            this.txtSliceQty.Leave += new EventHandler(txtSliceQty_Leave);
            this.txtTotalQty.TextChanged += new EventHandler(txtTotalQty_TextChanged);
        }

        #endregion "Testbutton"

        #region BulkOrderGrid View Event
        /// <summary>
        /// Registers the bulk view event.
        /// </summary>
        private void RegisterBulkViewEvent()
        {
            _bulkOrderGridView.ProgressBar += new BulkOrderView.UpdateProgressBar(_bulkOrderGridView_ProgressBar);
            _bulkOrderGridView.ButtonEnableDisable += new BulkOrderView.SetSubmitButton(_bulkOrderGridView_ButtonEnableDisable);
            _bulkOrderGridView.ResetButton += new BulkOrderView.ResetSubmitButton(EnableDisableControls);
            _bulkOrderGridView.onRowColorChange += new RowColorChange(_bulkOrderGridView_onRowColorChange);
        }
        /// <summary>
        /// Deregisters the bulk view event.
        /// </summary>
        private void DeregisterBulkViewEvent()
        {
            // Removing with a new delegate works because delegates for the same target and method
            // compare equal; removing one that was never added does nothing.
            _bulkOrderGridView.ProgressBar -= new BulkOrderView.UpdateProgressBar(_bulkOrderGridView_ProgressBar);
            _bulkOrderGridView.ButtonEnableDisable -= new BulkOrderView.SetSubmitButton(_bulkOrderGridView_ButtonEnableDisable);
            _bulkOrderGridView.ResetButton -= new BulkOrderView.ResetSubmitButton(EnableDisableControls);
            _bulkOrderGridView.onRowColorChange -= new RowColorChange(_bulkOrderGridView_onRowColorChange);
        }

        /// <summary>
        /// Picks row colours from SliceStatus, ignoring case. INPROCESS and unknown statuses get
        /// white, SUBMITTED and ACCEPTED light sky blue, TRADED light pink and REJECTED khaki, all
        /// with black text.
        /// </summary>
        void _bulkOrderGridView_onRowColorChange(object sender, RowColorEventArgs e)
        {
            DataRow dr;
            try
            {
                lock (dr = e.Row)
                {
                    dr = e.Row;
                    if (dr != null)
                    {
                        // A row without a SliceStatus column throws here; the empty catch swallows
                        // it, and the row keeps the colours already in e.
                        if (dr["SliceStatus"].ToString().ToUpper().Equals("INPROCESS"))
                        {
                            e.RowBackColor = Color.White;
                            e.RowForeColor = Color.Black;
                        }
                        else if (dr["SliceStatus"].ToString().ToUpper().Equals("SUBMITTED"))
                        {
                            e.RowBackColor = Color.LightSkyBlue;
                            e.RowForeColor = Color.Black;
                        }
                        else if (dr["SliceStatus"].ToString().ToUpper().Equals("ACCEPTED"))
                        {
                            e.RowBackColor = Color.LightSkyBlue;
                            e.RowForeColor = Color.Black;
                        }
                        else if (dr["SliceStatus"].ToString().ToUpper().Equals("TRADED"))
                        {
                            e.RowBackColor = Color.LightPink;
                            e.RowForeColor = Color.Black;
                        }
                        else if (dr["SliceStatus"].ToString().ToUpper().Equals("REJECTED"))
                        {
                            e.RowBackColor = Color.Khaki;
                            e.RowForeColor = Color.Black;
                        }
                        else
                        {
                            e.RowBackColor = Color.White;
                            e.RowForeColor = Color.Black;
                        }
                    }
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Updates the add, submit and stop buttons for the slicing state.
        /// </summary>
        /// <param name="count">The count.</param>
        void _bulkOrderGridView_ButtonEnableDisable(int count,string sliceType)
        {
            // The grid view may raise this off the UI thread. Invoke re-runs the method on the UI
            // thread and waits for it before returning, so the controls are only touched there.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action(() => _bulkOrderGridView_ButtonEnableDisable(count,sliceType)));
                return;
            }
            try
            {
                // A negative count re-enables Add and the window's control box, and hides the
                // progress display unless the slice type is POV.
                if (count < 0)
                {
                    if (!sliceType.ToUpper().Equals("POV"))
                    {
                        lblProgress.Visible = false;
                        progressBarSlice.Visible = false;
                    }
                    btnAdd.Enabled = true;
                    this.ControlBox = true;
                }
                else if (count == 0 && sliceType.ToUpper().Trim() == "POV")
                {
                    btnAdd.Enabled = false;
                    btnStop.Visible = true;
                    btnStop.Enabled = true;
                    EnableDisableControl(false, sliceType.ToUpper().Trim());
                    _bulkOrderDataEntryView.ControlEnableOrDisable(899, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable(170, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable(176, false);
                    int rowIndex = _bulkOrderGridView.OrderID;
                    _bulkOrderGridView.ChangeFilter("OrderSliceId=" + _bulkOrderGridView.OrderSliceId + " AND SliceStatus = 'Inprocess'");
                }

                else
                {
                    // A zero count with any other slice type also arrives here; it skips this
                    // block and only re-enables Add and the control box.
                    if (count > 0)
                    {
                        if (sliceType.Trim().ToUpper() == "MANUAL" || sliceType.Trim().ToUpper() == "TIMER")
                        {
                            btnSubmitAll.Visible = true;
                            btnSubmitAll.Enabled = true;
                            btnStop.Visible = false;
                            // Shows QtyPerSlicing times SlicingQty; for example, 100 per slice and
                            // 5 slices give "500".
                            txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.QtyPerSlicing * _bulkOrderGridView.SlicingQty);
                            if (sliceType.Trim().ToUpper() == "MANUAL")
                            {
                                // In MANUAL mode the same total is written to column 1022, which
                                // BindControl otherwise fills from SlicingQuantity.
                                _bulkOrderDataEntryView.SetValue(1022, Convert.ToString(txtQtyOfSlice.Text));
                            }
                        }
                        // POV slices are stopped rather than submitted all at once, so Stop
                        // replaces Submit All and the progress display is hidden.
                        if (sliceType.Trim().ToUpper() == "POV")
                        {
                            lblProgress.Visible = false;
                            progressBarSlice.Visible = false;
                            btnSubmitAll.Visible = false;
                            btnStop.Visible = true;
                            btnStop.Enabled = true;
                        }
                    }
                    btnAdd.Enabled = true;
                    this.ControlBox = true;
                    // Both branches move focus the same way: Submit All for non-POV types and Stop
                    // for POV, each only when that button is enabled and visible.
                    if (Convert.ToString(btnAdd.Text).Contains("Re"))
                    {
                        if (!sliceType.ToUpper().Equals("POV") && btnSubmitAll.Enabled && btnSubmitAll.Visible)
                        {
                            btnSubmitAll.Focus();
                        }
                        else if (sliceType.ToUpper().Equals("POV") && btnStop.Enabled && btnStop.Visible)
                        {
                            btnStop.Focus();
                        }
                    }
                    else
                    {
                        if (!sliceType.ToUpper().Equals("POV") && btnSubmitAll.Enabled && btnSubmitAll.Visible)
                        {
                            btnSubmitAll.Focus();
                        }
                        else if (sliceType.ToUpper().Equals("POV") && btnStop.Enabled && btnStop.Visible)
                        {
                            btnStop.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log line keeps the count and slice type, so the branch that failed can be
                // told from the log.
                ErrorLogger.Errorlog("_bulkOrderGridView_ButtonEnableDisable(int count, string sliceType):: " + ex.Message + " , rowCount : " + count + " , SliceType :: " + sliceType + "");
            }
        }

        /// <summary>
        /// Attached to txtTotalQty.TextChanged in RegisterControlEvent; it does nothing when the
        /// text changes.
        /// </summary>
        private void txtTotalQty_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }

}
