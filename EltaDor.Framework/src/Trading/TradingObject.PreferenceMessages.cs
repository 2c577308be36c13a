using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;

using System.Xml.Serialization;
using EltaDor.DataFeed;
using System.Linq;


namespace EltaDor.Framework.Trading
{
    public partial class TradingObject : ITradingObject, ITrade, ICloneable, ISerializable
    {
        /// <summary>
        /// Builds the confirmation prompts for the current order from the per-exchange preferences
        /// and shows them one after another. It returns the last answer given. The result is
        /// DialogResult.Yes when no prompt applies, including for an exchange not listed in the
        /// switch. Showing stops at the first No.
        /// </summary>
        public DialogResult ShowPreferenceOrderMessages()
        {
            #region "Variables Declaration"

            // GetValue must return non-null for the exchange, action and order category, because
            // ToString is called on each directly.
            string sExchange = GetValue(COLUMNDEFID_TRADE_EXCHANGE).ToString();
            string sActionInfo = GetValue(COLUMNDEFID_TRADE_ACTION).ToString();
            // Convert.ToInt32 of a null value gives 0, so a missing market value is handled as a
            // limit order.
            int sMarketSegment = Convert.ToInt32(GetValue(COLUMNDEFID_TRADE_MARKET));
            string sOrderCategory = GetValue(COLUMNDEFID_ORDERCATEGORY).ToString();
            
            int lotSize = 1;
            int noOfLots, qty, alertExceedQty, ltp;

            ArrayList configBansList;

            string strMarketOrderAlert, strQtyExceedAlert, strOrderValueExceed, strPriceAlert, strTradeToTrade, strGSMNotification, strMsg, strCancelAlert, strOrderAlert = "", strModifyOrderAlert = "";

            // Button2 is the starting default for every prompt. An exchange preference may switch
            // it to Button1 before any prompt is shown.
            Enum defaultbutton = MessageBoxDefaultButton.Button2;
            bool sLimitFlag = false;

            #endregion

            #region "Exchange Specific Preferences"

            // Only the commodity exchanges get the zero or negative limit price warning.
            // sLimitFlag stays false for every other exchange.
            if (sExchange.Equals("MCX") || sExchange.Equals("NCDEX") || sExchange.Equals("COMNSE") || sExchange.Equals("COMBSE"))
            {
                // A market value of 0 is the limit-order case throughout this method. Any non-zero
                // value is treated as a market order by Convert.ToBoolean.
                if (sMarketSegment.Equals(0))
                {
                    double limitprice = Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE));
                    if (limitprice.Equals(0) || Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE)) < 0)
                    {
                        sLimitFlag = true;
                    }
                }
            }

            #endregion 

            #region "Retrive Values for Preference messages"

            // Starts empty so the variable is assigned even when the exchange has no entry in the
            // ban dictionary.
            configBansList = new ArrayList();
            // Varaible to Set LotSize Value
            if ((GetValue(COLUMNDEFID_LOTSIZE) != null) && (GetValue(COLUMNDEFID_LOTSIZE).ToString() != ""))
            {
                lotSize = Convert.ToInt32(GetValue(COLUMNDEFID_LOTSIZE));
                // A zero or negative lot size falls back to 1. This keeps the division at line 110
                // from failing and makes noOfLots equal qty.
                if (lotSize <= 0)
                {
                    lotSize = 1;
                }
            }

            // Varaible to Set TotalQty Value
            qty = 0;
            // An empty or missing total quantity leaves qty at 0. Then no quantity or value alert
            // can fire, since both need a value above a positive threshold.
            if ((GetValue(COLUMNDEFID_TRADE_TOTALQTY) != null) && (GetValue(COLUMNDEFID_TRADE_TOTALQTY).ToString() != ""))
            {
                qty = Convert.ToInt32(GetValue(COLUMNDEFID_TRADE_TOTALQTY));
            }

            // Varaible OrderValue for Alert Messages
            double price = 0;
            // An empty or missing price leaves price at 0, which makes Ordervalue 0 and places the
            // price below any positive band.
            if ((GetValue(COLUMNDEFID_TRADE_PRICE) != null) && (GetValue(COLUMNDEFID_TRADE_PRICE).ToString() != ""))
            {
                price = Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE));
            }

            double lastprice = 0;
            if ((GetValue(COLUMNDEFID_LTP) != null) && (GetValue(COLUMNDEFID_LTP).ToString() != ""))
            {
                // The last traded price is rounded to two decimals before it feeds the price band,
                // e.g. 1234.5678 becomes 1234.57.
                lastprice = Convert.ToDouble(Math.Round(Convert.ToDouble(GetValue(COLUMNDEFID_LTP)), 2));
            }

            // Varaible QtyAlert for NoOfLots
            if (sExchange.Equals("MCX") || sExchange.Equals("NCDEX"))
            {
                // On MCX and NCDEX the quantity field is already treated as a lot count, so it is
                // compared with the preference unchanged.
                noOfLots = qty;
            }
            else                       
            {
                // Integer division truncates, e.g. qty 250 with lotSize 100 gives 2 lots, so a
                // partial lot never counts toward the quantity alert. lotSize is at least 1 here,
                // so this cannot divide by zero.
                noOfLots = qty / lotSize;

            }
            // int times double is computed in double, so a large quantity cannot overflow int
            // here. Example: qty 100 at price 250.5 gives 25050.
            double Ordervalue = Convert.ToDouble(qty * price);
            // Variable to fill Prefeence settings 
            

            strMarketOrderAlert = "";            
            strQtyExceedAlert = "";
            strOrderValueExceed = "";
            strPriceAlert = "";
            strTradeToTrade = "";
            strGSMNotification = "";
            strMsg = "";
            strCancelAlert = "";

            string strbanWarning = string.Empty;
            string strGSMAlert = "";

            switch (sExchange)
            {
                #region "NSE-EQ"

                case "NSE":

                    // The detail prompt is built for Place and Modify only. Each listed column
                    // must be non-null in _data, because ToString is called on it directly.
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForNSEEQ)
                        {
                            // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                            strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                                        " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                        }

                        // Place and Modify are exclusive, so at most one of the plain order or
                        // modify prompts is filled per call.
                        if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForNSEEQ)
                        {
                            // This section is for generating a message to confirm placing an order.
                            strOrderAlert = "Submit Order?";
                        }

                        

                        if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForNSEEQ)
                        {
                            // This section is for generating a message to confirm orderm modification.
                            strModifyOrderAlert = "Submit Modified Order?";
                        }

                        

                        if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForNSEEQ)
                        {
                            // This section is for generating a message to confirm order cancellation.
                            strCancelAlert = "Cancel Order?";
                        }

                       
                        // Within the market-order prompt, a stop-loss market order is told apart
                        // by the order category "SL-M" on the equity, F&O, currency and MCXSX
                        // cases.
                        if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForNSEEQ)
                        {
                            // This section is for generating a message to confirm market order
                            if (sOrderCategory.Equals("SL-M"))
                            {
                                strMarketOrderAlert = " Submit Stop Loss Market Order?";
                            }
                            else
                            {
                                strMarketOrderAlert = " Submit Market Order?";
                            }
                            
                        }

                        

                        // On NSE the quantity alert fires at the threshold itself (>=), while most
                        // other exchanges use > and need one lot more. Example: preference 5 with
                        // lotSize 50 alerts at 250 units (5 lots) here, but at 300 units on BSE.
                        if ((PreferencesController.QtyAlert_ForNSEEQ > 0) && (noOfLots >= PreferencesController.QtyAlert_ForNSEEQ))
                        {
                            // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                            alertExceedQty = PreferencesController.QtyAlert_ForNSEEQ * lotSize;
                            strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit ?";
                        }

                        

                        if (PreferencesController.ValueAlert_ForNSEEQ > 0 && Ordervalue > PreferencesController.ValueAlert_ForNSEEQ)
                        {
                            // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                            strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForNSEEQ + " ,Do you still want to submit ?";
                        }

                        

                        // The percentage band is skipped for market orders, because they carry no
                        // price of their own to compare.
                        if (PreferencesController.PriceAlertPercentage_ForNSEEQ > 0 && !Convert.ToBoolean(sMarketSegment))
                        {
                            // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                            ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForNSEEQ) / Convert.ToDouble(100) * lastprice));
                            // With no last traded price the check is skipped; otherwise a band
                            // around zero would flag every order.
                            if (lastprice != 0)
                            {
                                // The band edges themselves raise the alert (>= on both sides). So
                                // in the example above, 1296.57 exactly prompts while 1296.56 does
                                // not.
                                if ((lastprice - ltp) >= price || price >= (lastprice + ltp))
                                {
                                    strPriceAlert = "Price specified doesn't lie in " + PreferencesController.PriceAlertPercentage_ForNSEEQ + "% of LTP, Do you still want to Submit ?";
                                }
                            }
                        }

                       
                        // A null series skips the trade-to-trade check entirely. The comparison
                        // ignores case and surrounding spaces.
                        if (this.GetValue(COLUMNDEFID_SERIES) != null)
                        {
                            string strSeries = this.GetValue(COLUMNDEFID_SERIES).ToString();

                            if (PreferencesController.IsAlertMsgT_ForNSEEQ)
                            {

                                // The NSE list of series codes is matched exactly. Adding a code
                                // means appending another comparison to this list.
                                if (strSeries.ToUpper().Trim().Equals("BE") || strSeries.ToUpper().Trim().Equals("SG") || strSeries.ToUpper().Trim().Equals("ST") || strSeries.ToUpper().Trim().Equals("X1") || strSeries.ToUpper().Trim().Equals("SZ") || strSeries.ToUpper().Trim().Equals("O1") || strSeries.ToUpper().Trim().Equals("RT") || strSeries.ToUpper().Trim().Equals("O2") || strSeries.ToUpper().Trim().Equals("O3") || strSeries.ToUpper().Trim().Equals("O4") || strSeries.ToUpper().Trim().Equals("K1") || strSeries.ToUpper().Trim().Equals("RE") || strSeries.ToUpper().Trim().Equals("K3") || strSeries.ToUpper().Trim().Equals("X3") || strSeries.ToUpper().Trim().Equals("ID") || strSeries.ToUpper().Trim().Equals("S2") || strSeries.ToUpper().Trim().Equals("F1") || strSeries.ToUpper().Trim().Equals("1A") || strSeries.ToUpper().Trim().Equals("1B") || strSeries.ToUpper().Trim().Equals("1C") || strSeries.ToUpper().Trim().Equals("1D") || strSeries.ToUpper().Trim().Equals("1E") || strSeries.ToUpper().Trim().Equals("1F") || strSeries.ToUpper().Trim().Equals("1G") || strSeries.ToUpper().Trim().Equals("1H") || strSeries.ToUpper().Trim().Equals("1I") || strSeries.ToUpper().Trim().Equals("1J") || strSeries.ToUpper().Trim().Equals("1K") || strSeries.ToUpper().Trim().Equals("BZ"))
                                {
                                    // This section is generates a alert message to confirm placing an order for the scrips which belongs to the [ Trade-To-Trade settlement group ]
                                    strTradeToTrade = "This Security belongs to [ Trade-To-Trade settlement group ] T2T Series";
                                }
                            }
                        }

                        // This section is generates a alert message to confirm placing an order for the scrips which are under the Graded Surveillance Measure
                        if (PreferencesController.ASMGSMOrderAlert && !String.IsNullOrEmpty(this.GSMValue))
                        {
                            string strFlag = string.Empty;
                            // The order of these tests matters. A value containing both "GSM" and
                            // "ASM" is labelled Graded, and the numeric suffix test is only
                            // reached when none of the three labels occurs.
                            if (this.GSMValue.Contains("GSM"))
                            {
                                strFlag = " [ Graded Surveillance Measure ] " + this.GSMValue;
                            }
                            else if (this.GSMValue.Contains("ASM"))
                            {
                                strFlag = " [ Additional Surveillance Measure ] " + this.GSMValue;
                            }
                            else if (this.GSMValue.Contains("ESM"))
                            {
                                strFlag = " [ Enhanced Surveillance Measure ] " + this.GSMValue;
                            }
                            else if (this.GSMValue.EndsWith("(80)") || this.GSMValue.EndsWith("(81)") || this.GSMValue.EndsWith("(82)") || this.GSMValue.EndsWith("(83)") || this.GSMValue.EndsWith("(84)"))
                            {
                                strFlag = "Caution: " + this.GSMValue;
                            }
                            else
                            {
                                strFlag = " [ Surveillance Measure ] " + this.GSMValue;
                            }
                            strGSMAlert = "Security is under " + strFlag + " stage";
                        }

                        // An exchange with no entry in the ban dictionary skips the ban check.
                        if (ConfigurationService._banflagdict.ContainsKey("NSE"))
                        {
                            configBansList = ConfigurationService._banflagdict["NSE"];
                            // ArrayList.Contains compares with Equals on the boxed value, so a
                            // listed code matches only if it was stored as an Int32 equal to the
                            // converted code. A non-numeric code makes Convert.ToInt32 throw.
                            if (PreferencesController.IsAlertBanScrip_ForNSEEQ && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                            {
                                // This section is generates a alert message to confirm placing an order for banned scrips.
                                strbanWarning = "You are placing Order in banned Scrip. Do you still want to continue?";
                            }
                        }

                        // This only sets the starting focus. The quantity prompt and everything
                        // after it are forced back to Button2 further down.
                        if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEEQ)
                        {
                          defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;

                #endregion

                #region "BSE-EQ"

                case "BSE":

                        if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForBSEEQ)
                        {
                            // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                            strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                                        " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                        }

                        if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForBSEEQ)
                        {
                            // This section is for generating a message to confirm placing an order.
                            strOrderAlert = "Submit Order?";
                        }

                        

                        if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForBSEEQ)
                        {
                            // This section is for generating a message to confirm orderm modification.
                            strModifyOrderAlert = "Submit Modified Order?";
                        }

                        

                        if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForBSEEQ)
                        {
                            // This section is for generating a message to confirm order cancellation.
                            strCancelAlert = "Cancel Order?";
                        }

                       
                        if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForBSEEQ)
                        {
                            // This section is for generating a message to confirm market order
                            if (sOrderCategory.Equals("SL-M"))
                            {
                                strMarketOrderAlert = " Submit Stop Loss Market Order?";
                            }
                            else
                            {
                                strMarketOrderAlert = " Submit Market Order?";
                            }
                        }

                        

                        // BSE uses a strict >, so an order of exactly the threshold in lots does
                        // not prompt.
                        if ((PreferencesController.QtyAlert_ForBSEEQ > 0) && (noOfLots > PreferencesController.QtyAlert_ForBSEEQ))
                        {
                            // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                            alertExceedQty = PreferencesController.QtyAlert_ForBSEEQ * lotSize;
                            strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                        }

                        

                        if (PreferencesController.ValueAlert_ForBSEEQ > 0 && Ordervalue > PreferencesController.ValueAlert_ForBSEEQ)
                        {
                            // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                            strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForBSEEQ + " , Do you still want to submit ?";
                        }

                        

                        // Same rounded band as NSE: the alert fires at or outside lastprice ± the
                        // rounded percentage, and is skipped for market orders and for a zero last
                        // price.
                        if (PreferencesController.PriceAlertPercentage_ForBSEEQ > 0 && !Convert.ToBoolean(sMarketSegment))
                        {
                            // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                            ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForBSEEQ) / Convert.ToDouble(100) * lastprice));
                            if (lastprice != 0)
                            {
                                if ((lastprice - ltp) >= price || price >= (lastprice + ltp))
                                {
                                    strPriceAlert = "Price specified doesn't lie in " + PreferencesController.PriceAlertPercentage_ForBSEEQ + "% of LTP, Do you still want to Submit ?";
                                }
                            }
                        }

                        

                        if (this.GetValue(COLUMNDEFID_SERIES) != null)
                        {
                            string strSeries = this.GetValue(COLUMNDEFID_SERIES).ToString();
                            if (PreferencesController.IsAlertMsgT_ForBSEEQ)
                            {
                                // BSE checks its own group codes with the same case- and
                                // space-insensitive comparison. The message names a group rather
                                // than a series.
                                if (strSeries.ToUpper().Trim().Equals("T") || strSeries.ToUpper().Trim().Equals("Z") || strSeries.ToUpper().Trim().Equals("TS") || strSeries.ToUpper().Trim().Equals("DT") || strSeries.ToUpper().Trim().Equals("XT"))
                                {
                                    // This section is generates a alert message to confirm placing an order for the scrips which belongs to the [ Trade-To-Trade settlement group ]
                                    strTradeToTrade = "This Security belongs to [ Trade-To-Trade settlement group ] T2T Group";
                                }
                            }
                        }

                        // This section is generates a alert message to confirm placing an order for the scrips which are under the Graded Surveillance Measure
                        if (PreferencesController.ASMGSMOrderAlert && !String.IsNullOrEmpty(this.GSMValue))
                        {
                            string strFlag = string.Empty;
                            if (this.GSMValue.Contains("GSM"))
                            {
                                strFlag = " [ Graded Surveillance Measure ] " + this.GSMValue;
                            }
                            else if (this.GSMValue.Contains("ASM"))
                            {
                                strFlag = " [ Additional Surveillance Measure ] " + this.GSMValue;
                            }
                            else if (this.GSMValue.Contains("ESM"))
                            {
                                strFlag = " [ Enhanced Surveillance Measure ] " + this.GSMValue;
                            }
                            else if (this.GSMValue.EndsWith("(80)") || this.GSMValue.EndsWith("(81)") || this.GSMValue.EndsWith("(82)") || this.GSMValue.EndsWith("(83)") || this.GSMValue.EndsWith("(84)"))
                            {
                                strFlag = "Caution: " + this.GSMValue;
                            }
                            else
                            {
                                strFlag = " [ Surveillance Measure ] " + this.GSMValue;

                            }
                            strGSMAlert = "Security is under " + strFlag + " stage";
                        }

                        if (ConfigurationService._banflagdict.ContainsKey("BSE"))
                        {
                            configBansList = ConfigurationService._banflagdict["BSE"];
                            if (PreferencesController.IsAlertBanScrip_ForBSEEQ && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                            {
                                // This section is generates a alert message to confirm placing an order for banned scrips.
                                strbanWarning = "You are placing Order in banned Scrip. Do you still want to continue?";
                            }
                        }

                        // This changes only the starting focus. From the quantity prompt on,
                        // Button2 is used.
                        if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEEQ)
                        {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "BSE-FO"

                case "FOBSE":

                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForBSEFO)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                                    " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForBSEFO)
                    {
                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForBSEFO)
                    {

                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForBSEFO)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                   
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForBSEFO)
                    {
                        // This section is for generating a message to confirm market order
                        if (sOrderCategory.Equals("SL-M"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }

                    


                    if ((PreferencesController.QtyAlert_ForBSEFO > 0) && (noOfLots > PreferencesController.QtyAlert_ForBSEFO))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForBSEFO * lotSize;
                        strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                  

                    if (PreferencesController.ValueAlert_ForBSEFO > 0 && Ordervalue > PreferencesController.ValueAlert_ForBSEFO)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForBSEFO + " ,Do you still want to submit ?";
                    }

                   

                    // BSE F&O uses the same inclusive band around the last price as the equity
                    // cases, and skips it for market orders and a zero last price.
                    if (PreferencesController.PriceAlertPercentage_ForBSEFO > 0 && !Convert.ToBoolean(sMarketSegment))
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForBSEFO) / Convert.ToDouble(100) * lastprice));
                        // The band edges themselves raise the alert.
                        if (lastprice != 0)
                        {
                            if ((lastprice - ltp) >= price || price >= (lastprice + ltp))
                            {
                                strPriceAlert = "Price specified doesn't lie in " + PreferencesController.PriceAlertPercentage_ForBSEFO + "% of LTP, Do you still want to Submit ?";
                            }
                        }
                    }

                   

                    if (ConfigurationService._banflagdict.ContainsKey("FOBSE"))
                    {
                        configBansList = ConfigurationService._banflagdict["FOBSE"];
                        // The code is converted to Int32 for the lookup, as in the equity cases.
                        // The wording here says contract rather than scrip.
                        if (PreferencesController.IsAlertBanScrip_ForFOBSE && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }

                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEFO)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "NSE-FO"

                case "FONSE":

                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForNSEFO)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                            " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForNSEFO)
                    {
                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForNSEFO)
                    {
                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForNSEFO)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                    

                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForNSEFO)
                    {
                        // This section is for generating a message to confirm market order
                        if (sOrderCategory.Equals("SL-M"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }

                    
                    // F&O compares lots strictly (>) and reports the threshold in units, i.e.
                    // preference times lotSize.
                    if ((PreferencesController.QtyAlert_ForNSEFO > 0) && (noOfLots > PreferencesController.QtyAlert_ForNSEFO))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForNSEFO * lotSize;
                        strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                    

                    if (PreferencesController.ValueAlert_ForNSEFO > 0 && Ordervalue > PreferencesController.ValueAlert_ForNSEFO)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForNSEFO + " ,Do you still want to submit ?";
                    }

                    

                    // NSE F&O uses the same inclusive band around the last price as NSE equity,
                    // and skips it for market orders and a zero last price.
                    if (PreferencesController.PriceAlertPercentage_ForNSEFO > 0 && !Convert.ToBoolean(sMarketSegment))
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForNSEFO) / Convert.ToDouble(100) * lastprice));
                        if (lastprice != 0)
                        {
                            if ((lastprice - ltp) >= price || price >= (lastprice + ltp))
                            {
                                strPriceAlert = "Price specified doesn't lie in " + PreferencesController.PriceAlertPercentage_ForNSEFO + "% of LTP, Do you still want to Submit ?";
                            }
                        }
                    }

                    

                    if (ConfigurationService._banflagdict.ContainsKey("FONSE"))
                    {
                        configBansList = ConfigurationService._banflagdict["FONSE"];
                        if (PreferencesController.IsAlertBanScrip_ForFONSE && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }
                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEFO)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "MCX"

                case "MCX":
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForMCX)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                                " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForMCX)
                    {

                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForMCX)
                    {
                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForMCX)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                   
                    // On MCX the stop-loss case is detected from the market-segment column holding
                    // "SL", not from the order category used on the other exchanges.
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForMCX)
                    {
                        // This section is for generating a message to confirm market order
                        if (_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString().Equals("SL"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }

                    // This runs after the market prompt and writes into the same string.
                    // sLimitFlag requires market value 0, and the market prompt requires non-zero,
                    // so the two never both apply to one order.
                    if (sLimitFlag)
                    {
                        double limitprice = Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE));
                        // A zero price, or a missing one since it converts to 0, gives the
                        // zero-price wording. Only a strictly negative price gives the negative
                        // wording.
                        if (limitprice.Equals(0))
                        {
                            strMarketOrderAlert = " Submit Limit Order with Zero Price?";
                        }
                        else if (Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE)) < 0)
                        {
                            strMarketOrderAlert = " Submit Limit Order with Negative Price?";
                        }
                    }

                    

                    // MCX counts the quantity as lots directly, so the threshold is compared and
                    // shown as a lot count with no lotSize multiplication. Example: preference 10
                    // prompts from 11 lots, showing "Lot specified is greater than 10".
                    if ((PreferencesController.QtyAlert_ForMCX > 0) && (noOfLots > PreferencesController.QtyAlert_ForMCX))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForMCX;
                        strQtyExceedAlert = "Lot specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                   

                    if (PreferencesController.ValueAlert_ForMCX > 0 && Ordervalue > PreferencesController.ValueAlert_ForMCX)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForMCX + " ,Do you still want to submit ?";
                    }

                   

                    // Same amount comparison as the F&O cases. Example: 2% of last price 5000
                    // gives 100, so a price of 5000 prompts. The check also runs for market
                    // orders.
                    if (PreferencesController.PriceAlertPercentage_ForMCX > 0)
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForMCX) / Convert.ToDouble(100) * lastprice));
                        if (price > ltp)
                        {
                            strPriceAlert = "Price specified is greater than " + ltp + ", Do you still want to Submit?";
                        }
                    }

                    

                    if (ConfigurationService._banflagdict.ContainsKey("MCX"))
                    {
                        configBansList = ConfigurationService._banflagdict["MCX"];
                        if (PreferencesController.IsAlertBanScrip_ForMCX && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }
                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForMCX)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "NCDEX"

                case "NCDEX":
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForNCDEX)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                              " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForNCDEX)
                    {
                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForNCDEX)
                    {

                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForNCDEX)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                   
                    // As on MCX, the stop-loss variant is read from the market-segment column
                    // value "SL".
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForNCDEX)
                    {
                        // This section is for generating a message to confirm market order
                        if (_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString().Equals("SL"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }

                    // This shares strMarketOrderAlert with the market prompt above. Only one of
                    // the two can fill it, because sLimitFlag needs market value 0.
                    if (sLimitFlag)
                    {
                        double limitprice = Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE));
                        if (limitprice.Equals(0))
                        {
                            strMarketOrderAlert = " Submit Limit Order with Zero Price?";
                        }
                        else if (Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE)) < 0)
                        {
                            strMarketOrderAlert = " Submit Limit Order with Negative Price?";
                        }
                    }
                    
                    // NCDEX thresholds are in lots, since qty is used as the lot count, and the
                    // message shows the preference value unscaled.
                    if ((PreferencesController.QtyAlert_ForNCDEX > 0) && (noOfLots > PreferencesController.QtyAlert_ForNCDEX))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForNCDEX;
                        strQtyExceedAlert = "Lot specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                    
                    if (PreferencesController.ValueAlert_ForNCDEX > 0 && Ordervalue > PreferencesController.ValueAlert_ForNCDEX)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForNCDEX + " ,Do you still want to submit ?";
                    }

                    
                    // This compares against the percentage amount rather than a band, with no
                    // market-order or zero last-price guard. A zero last price makes every
                    // positive price prompt.
                    if (PreferencesController.PriceAlertPercentage_ForNCDEX > 0)
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForNCDEX) / Convert.ToDouble(100) * lastprice));
                        if (price > ltp)
                        {
                            strPriceAlert = "Price specified is greater than " + ltp + ", Do you still want to Submit?";
                        }
                    }

                   
                    if (ConfigurationService._banflagdict.ContainsKey("NCDEX"))
                    {
                        configBansList = ConfigurationService._banflagdict["NCDEX"];
                        if (PreferencesController.IsAlertBanScrip_ForNCDEX && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }
                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForNCDEX)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "CDNSE"

                case "CDNSE":
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForCDNSE)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                            " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForCDNSE)
                    {
                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    
                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForCDNSE)
                    {

                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForCDNSE)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                    
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForCDNSE)
                    {
                        // This section is for generating a message to confirm market order
                        if (sOrderCategory.Equals("SL-M"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }

                   
                    // Currency derivatives divide qty by lotSize for lots and show the threshold
                    // multiplied back into units. Example: preference 3 with lotSize 1000 prompts
                    // above 3 lots and shows 3000.
                    if ((PreferencesController.QtyAlert_ForCDNSE > 0) && (noOfLots > PreferencesController.QtyAlert_ForCDNSE))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForCDNSE * lotSize;
                        strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                   
                    if (PreferencesController.ValueAlert_ForCDNSE > 0 && Ordervalue > PreferencesController.ValueAlert_ForCDNSE)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForCDNSE + " ,Do you still want to submit ?";
                    }

                    
                    // The currency cases use the amount comparison: the price must not exceed the
                    // rounded percentage of the last price, or a prompt is shown.
                    if (PreferencesController.PriceAlertPercentage_ForCDNSE > 0)
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForCDNSE) / Convert.ToDouble(100) * lastprice));
                        if (price > ltp)
                        {
                            strPriceAlert = "Price specified is greater than " + ltp + ", Do you still want to Submit?";
                        }
                    }

                   
                    if (ConfigurationService._banflagdict.ContainsKey("CDNSE"))
                    {
                        configBansList = ConfigurationService._banflagdict["CDNSE"];
                        if (PreferencesController.IsAlertBanScrip_ForCDNSE && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }
                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCDNSE)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "CDBSE"

                case "CDBSE":
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForCDBSE)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                            " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForCDBSE)
                    {

                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForCDBSE)
                    {
                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForCDBSE)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                    
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForCDBSE)
                    {
                        // This section is for generating a message to confirm market order
                        if (sOrderCategory.Equals("SL-M"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }

                    
                    if ((PreferencesController.QtyAlert_ForCDBSE > 0) && (noOfLots > PreferencesController.QtyAlert_ForCDBSE))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForCDBSE * lotSize;
                        strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                    
                    if (PreferencesController.ValueAlert_ForCDBSE > 0 && Ordervalue > PreferencesController.ValueAlert_ForCDBSE)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForCDBSE + " ,Do you still want to submit ?";
                    }

                   
                    // Same amount comparison as CDNSE, with no market-order guard.
                    if (PreferencesController.PriceAlertPercentage_ForCDBSE > 0)
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForCDBSE) / Convert.ToDouble(100) * lastprice));
                        if (price > ltp)
                        {
                            strPriceAlert = "Price specified is greater than " + ltp + ", Do you still want to Submit?";
                        }
                    }

                    
                    if (ConfigurationService._banflagdict.ContainsKey("CDBSE"))
                    {
                        configBansList = ConfigurationService._banflagdict["CDBSE"];
                        if (PreferencesController.IsAlertBanScrip_ForCDBSE && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }
                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCDBSE)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "MCXSX"

                case "MCXSX":
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForMCXSX)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                            " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForMCXSX)
                    {
                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForMCXSX)
                    {
                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                   

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForMCXSX)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                    
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForMCXSX)
                    {
                        // This section is for generating a message to confirm market order
                        if (sOrderCategory.Equals("SL-M"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }

                    
                   
                    // MCXSX uses lots from qty/lotSize with a strict comparison, and shows the
                    // threshold in units.
                    if ((PreferencesController.QtyAlert_ForMCXSX > 0) && (noOfLots > PreferencesController.QtyAlert_ForMCXSX))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForMCXSX * lotSize;
                        strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                    
                    if (PreferencesController.ValueAlert_ForMCXSX > 0 && Ordervalue > PreferencesController.ValueAlert_ForMCXSX)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForMCXSX + " ,Do you still want to submit ?";
                    }

                    
                    // This compares the price with the rounded percentage amount of the last
                    // price, and shows that amount in the message.
                    if (PreferencesController.PriceAlertPercentage_ForMCXSX > 0)
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForMCXSX) / Convert.ToDouble(100) * lastprice));
                        if (price > ltp)
                        {
                            strPriceAlert = "Price specified is greater than " + ltp + ", Do you still want to Submit?";
                        }
                    }

                    
                    if (ConfigurationService._banflagdict.ContainsKey("MCXSX"))
                    {
                        configBansList = ConfigurationService._banflagdict["MCXSX"];
                        if (PreferencesController.IsAlertBanScrip_ForMCXSX && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }
                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForMCXSX)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "OFSNSE"

                case "OFSNSE":
                    // The OFS detail prompt omits disclosed quantity and trigger price. Those
                    // columns are not read for this exchange, so they may be null.
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForOFSNSE)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,validity.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " +
                                    this._data[COLUMNDEFID_TRADE_PRICE].ToString() + " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " ";
                    }


                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForOFSNSE)
                    {
                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForOFSNSE)
                    {
                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForOFSNSE)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                    
                    // OFS has no stop-loss wording; every market order gets the plain market
                    // prompt.
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForOFSNSE)
                    {
                        // This section is for generating a message to confirm market order
                        strMarketOrderAlert = " Submit Market Order?";
                    }

                    

                    // OFS, like NSE equity, prompts at the threshold itself (>=) and shows the
                    // threshold in units.
                    if ((PreferencesController.QtyAlert_ForOFSNSE > 0) && (noOfLots >= PreferencesController.QtyAlert_ForOFSNSE))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForOFSNSE * lotSize;
                        strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit ?";
                    }

                    
                    if (PreferencesController.ValueAlert_ForOFSNSE > 0 && Ordervalue > PreferencesController.ValueAlert_ForOFSNSE)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForOFSNSE + " ,Do you still want to submit ?";
                    }

                    
                    // OFS uses the inclusive band around the last price, and skips it for market
                    // orders and a zero last price.
                    if (PreferencesController.PriceAlertPercentage_ForOFSNSE > 0 && !Convert.ToBoolean(sMarketSegment))
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForOFSNSE) / Convert.ToDouble(100) * lastprice));
                        if (lastprice != 0)
                        {
                            if ((lastprice - ltp) >= price || price >= (lastprice + ltp))
                            {
                                strPriceAlert = "Price specified doesn't lie in " + PreferencesController.PriceAlertPercentage_ForOFSNSE + "% of LTP, Do you still want to Submit ?";
                            }
                        }
                    }

                    
                    if (ConfigurationService._banflagdict.ContainsKey("OFSNSE"))
                    {
                        configBansList = ConfigurationService._banflagdict["OFSNSE"];
                        if (PreferencesController.IsAlertBanScrip_ForOFSNSE && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for banned scrips.
                            strbanWarning = "You are placing Order in banned Scrip. Do you still want to continue?";
                        }
                    }

                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForOFSNSE)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "COMNSE"

                case "COMNSE":
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForCOMNSE)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                            " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForCOMNSE)
                    {
                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                   

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForCOMNSE)
                    {
                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForCOMNSE)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                    
                    // On COMNSE the stop-loss case is read from the market-segment column value
                    // "SL", as on MCX and NCDEX.
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForCOMNSE)
                    {
                        // This section is for generating a message to confirm market order
                        if (_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString().Equals("SL"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }

                    // This can only fill the string when the market prompt did not, since
                    // sLimitFlag needs market value 0.
                    if (sLimitFlag)
                    {
                        double limitprice = Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE));
                        if (limitprice.Equals(0))
                        {
                            strMarketOrderAlert = " Submit Limit Order with Zero Price?";
                        }
                        else if (Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE)) < 0)
                        {
                            strMarketOrderAlert = " Submit Limit Order with Negative Price?";
                        }
                    }
                    
                    // Unlike MCX and NCDEX, COMNSE divides qty by lotSize, so the threshold is in
                    // lots and is shown in units.
                    if ((PreferencesController.QtyAlert_ForCOMNSE > 0) && (noOfLots > PreferencesController.QtyAlert_ForCOMNSE))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForCOMNSE * lotSize;
                        strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                    
                    if (PreferencesController.ValueAlert_ForCOMNSE > 0 && Ordervalue > PreferencesController.ValueAlert_ForCOMNSE)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForCOMNSE + " ,Do you still want to submit ?";
                    }

                    
                    // This compares the price with the percentage amount and runs for market
                    // orders as well.
                    if (PreferencesController.PriceAlertPercentage_ForCOMNSE > 0)
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForCOMNSE) / Convert.ToDouble(100) * lastprice));
                        if (price > ltp)
                        {
                            strPriceAlert = "Price specified is greater than " + ltp + ", Do you still want to Submit?";
                        }
                    }

                    
                    if (ConfigurationService._banflagdict.ContainsKey("COMNSE"))
                    {
                        configBansList = ConfigurationService._banflagdict["COMNSE"];
                        if (PreferencesController.IsAlertBanScrip_ForCOMNSE && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }
                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMNSE)
                    {
                            defaultbutton = MessageBoxDefaultButton.Button1;
                        }

                        break;
                #endregion

                #region "COMBSE"

                case "COMBSE":
                    if ((sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) || sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString())) && PreferencesController.IsOrderDetails_ForCOMBSE)
                    {
                        // This section is for generating a message to confirm placing order or modification order with all the details like exchange,scrip,price,quantity,buy/sell,clientcode,clientname,ordercategory,disclosedqty,validity,triggerprice.
                        strMsg = "Do you want to Submit \n Order with following Details:        \n\n Exchange:           " + _data[COLUMNDEFID_TRADE_EXCHANGE].ToString() + " \n Scrip:                   " + this._data[COLUMNDEFID_TRADE_SCRIP].ToString() + " \n Price:                   " + this._data[COLUMNDEFID_TRADE_PRICE].ToString() +
                            " \n Quantity:             " + this._data[COLUMNDEFID_TRADE_TOTALQTY].ToString() + " \n Buy/Sell:               " + this._data[COLUMNDEFID_TRADE_BUYORSELL].ToString() + " \n Client ID:              " + this._data[COLUMNDEFID_TRADE_CLIENTCODE].ToString() + " \n Client Name:         " + this._data[COLUMNDEFID_CLIENTNAME].ToString() + " \n Order Category:   " + this._data[COLUMNDEFID_ORDERCATEGORY].ToString() + " \n Disclosed Qty:       " + this._data[COLUMNDEFID_TRADE_DISCLOSEQTY].ToString() + " \n Validity:                  " + this._data[COLUMNDEFID_TRADE_ORDERTERMS].ToString() + " \n Trigger Price:         " + this._data[COLUMNDEFID_TRADE_TRIGPRICE].ToString() + " ";
                    }

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Place.ToString()) && PreferencesController.IsFreshOrder_ForCOMBSE)
                    {
                        // This section is for generating a message to confirm placing an order.
                        strOrderAlert = "Submit Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Modify.ToString()) && PreferencesController.IsOrderModification_ForCOMBSE)
                    {
                        // This section is for generating a message to confirm orderm modification.
                        strModifyOrderAlert = "Submit Modified Order?";
                    }

                    

                    if (sActionInfo.Equals(EltaDor.Utility.Enums.Action.Cancel.ToString()) && PreferencesController.IsOrderCancellation_ForCOMBSE)
                    {
                        // This section is for generating a message to confirm order cancellation.
                        strCancelAlert = "Cancel Order?";
                    }

                    // COMBSE detects stop-loss from the market-segment column value "SL".
                    if (Convert.ToBoolean(sMarketSegment) && PreferencesController.IsMarketOrder_ForCOMBSE)
                    {
                        // This section is for generating a message to confirm market order
                        if (_data[COLUMNDEFID_TRADE_MARKETSEGMENT].ToString().Equals("SL"))
                        {
                            strMarketOrderAlert = " Submit Stop Loss Market Order?";
                        }
                        else
                        {
                            strMarketOrderAlert = " Submit Market Order?";
                        }
                    }
                                       
                    // This is mutually exclusive with the market prompt above, because sLimitFlag
                    // requires market value 0.
                    if (sLimitFlag)
                    {
                        double limitprice = Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE));
                        if (limitprice.Equals(0))
                        {

                            strMarketOrderAlert = " Submit Limit Order with Zero Price?";
                        }
                        else if (Convert.ToDouble(GetValue(COLUMNDEFID_TRADE_PRICE)) < 0)
                        {
                            strMarketOrderAlert = " Submit Limit Order with Negative Price?";
                        }
                    }

                    
                   
                    // COMBSE counts lots as qty/lotSize, prompts strictly above the threshold, and
                    // shows the threshold in units.
                    if ((PreferencesController.QtyAlert_ForCOMBSE > 0) && (noOfLots > PreferencesController.QtyAlert_ForCOMBSE))
                    {
                        // This section is generates a alert message to confirm placing an order when order quantity exceeds the limit set in preferences.
                        alertExceedQty = PreferencesController.QtyAlert_ForCOMBSE * lotSize;
                        strQtyExceedAlert = "Quantity specified is greater than " + alertExceedQty + " ,Do you still want to submit?";
                    }

                    if (PreferencesController.ValueAlert_ForCOMBSE > 0 && Ordervalue > PreferencesController.ValueAlert_ForCOMBSE)
                    {
                        // This section is generates a alert message to confirm placing an order when order Value exceeds the limit set in preferences.
                        strOrderValueExceed = "Order Value is greater than " + PreferencesController.ValueAlert_ForCOMBSE + " ,Do you still want to submit ?";
                    }

                    
                    // This is the amount comparison: a price above the rounded percentage of the
                    // last price prompts. With a last price of 0 any positive price prompts.
                    if (PreferencesController.PriceAlertPercentage_ForCOMBSE > 0)
                    {
                        // This section is generates a alert message to confirm placing an order and is checking for the Price Alert Percentage setting set in the preferences with respect to the LTP.
                        ltp = Convert.ToInt32(Math.Round(Convert.ToDouble(PreferencesController.PriceAlertPercentage_ForCOMBSE) / Convert.ToDouble(100) * lastprice));
                        if (price > ltp)
                        {
                            strPriceAlert = "Price specified is greater than " + ltp + ", Do you still want to Submit?";
                        }
                    }

                    
                    if (ConfigurationService._banflagdict.ContainsKey("COMBSE"))
                    {
                        configBansList = ConfigurationService._banflagdict["COMBSE"];
                        if (PreferencesController.IsAlertBanScrip_ForCOMBSE && configBansList.Contains(Convert.ToInt32(GetValue(COLUMNDEFID_CODE))))
                        {
                            // This section is generates a alert message to confirm placing an order for Banned contracts.
                            strbanWarning = "You are placing Order in banned Contract. Do you still want to continue?";
                        }
                    }

                    if (PreferencesController.IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMBSE)
                    {
                        defaultbutton = MessageBoxDefaultButton.Button1;
                    }
                  
                    break;
                #endregion

                // An exchange not listed here fills no message, so the method returns Yes without
                // showing anything.
                default:
                    break;
            }

            #endregion

            #region "Preferences Alert Message Boxs"

            // Starts at Yes so that, when no message string was filled, the caller receives Yes
            // and the order goes ahead without any dialog.
            DialogResult oResult = DialogResult.Yes;

            // Every prompt below runs only while the previous answer is not No. Any other result,
            // such as Cancel, lets the chain go on, and the next prompt replaces that result.
            if ((!String.IsNullOrEmpty(strMsg)) && oResult != DialogResult.No)
            {
                
                // All prompts go through the same main-form helper, with the current default
                // button and the text built above.
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strMsg);
            }

            if ((!String.IsNullOrEmpty(strOrderAlert)) && oResult != DialogResult.No)
            {
                
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strOrderAlert);
            }

            if ((!String.IsNullOrEmpty(strMarketOrderAlert)) && oResult != DialogResult.No)
            {

                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strMarketOrderAlert);
            }

            if ((!String.IsNullOrEmpty(strModifyOrderAlert)) && oResult != DialogResult.No)
            {
                
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strModifyOrderAlert);
            }

            // Trade-to-trade and surveillance text are merged into one dialog when both apply, so
            // the trader answers once. When only one applies, that one is shown alone. All three
            // branches still respect an earlier No.
            if ((!String.IsNullOrEmpty(strTradeToTrade))&&(!String.IsNullOrEmpty(strGSMAlert)))
            { 
                if (oResult != DialogResult.No)
                {

                  
                    oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strTradeToTrade + ", \n" + strGSMAlert + ",\n Would you like to continue ?");
                }
            }

            else if (!String.IsNullOrEmpty(strTradeToTrade))
            {
                if (oResult != DialogResult.No)
                {

                    oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strTradeToTrade + ",\n Would you like to continue ?");
                }
            }

            else if (!String.IsNullOrEmpty(strGSMAlert))
            { 
                if (oResult != DialogResult.No)
                {

                    oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strGSMAlert + ",\n Would you like to continue ?");
                }
            }
             
            
            if (!String.IsNullOrEmpty(strGSMNotification)&& oResult != DialogResult.No)
            {
               
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strGSMNotification);
            }

            // The cancel prompt comes after the detail, market, modify and series prompts. For a
            // Cancel action the place and modify strings stay empty, so in practice it follows
            // only the market, series or surveillance prompts filled for the same scrip.
            if ((!String.IsNullOrEmpty(strCancelAlert)) && oResult != DialogResult.No)
            {
                
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strCancelAlert);
            }

            // This sets the focus to the second button for this prompt regardless of the exchange
            // preference. Because the variable keeps this value, the value, price and ban prompts
            // after it also open with the second button focused.
            if ((!String.IsNullOrEmpty(strQtyExceedAlert)) && oResult != DialogResult.No)
            {
                // Once changed here, defaultbutton is never reset to Button1, so moving any later
                // prompt above this block changes which button it gets.
                defaultbutton = MessageBoxDefaultButton.Button2;
                
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strQtyExceedAlert);
            }

            // The quantity, value, price and ban checks in the switch do not look at the action,
            // so these prompts can also appear for a Modify or Cancel when their thresholds are
            // met.
            if ((!String.IsNullOrEmpty(strOrderValueExceed)) && oResult != DialogResult.No)
            {
                
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strOrderValueExceed);
            }

            if ((!String.IsNullOrEmpty(strPriceAlert)) && oResult != DialogResult.No)
            {
                
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strPriceAlert);
            }

            if ((!String.IsNullOrEmpty(strbanWarning)) && oResult != DialogResult.No)
            {
                
                oResult = EltaDorApplication.MainFormController.OrderAlertMsgPrferences(defaultbutton, strbanWarning);
            }

            // The returned value is the answer to the last prompt shown, or Yes when none was
            // shown. Callers should treat only No as a refusal, unless the helper is known to
            // return only Yes or No.
            return oResult;

            #endregion
        }
    }
}
