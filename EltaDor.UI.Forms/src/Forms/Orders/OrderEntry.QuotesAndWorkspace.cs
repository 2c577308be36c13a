/*
 * Fills the order-entry form's price labels and quotes from the feed API's GetSpecifiedQuote
 * service, saves and restores the form's layout and order settings for a workspace, and reacts to
 * activation. GetQuoteDetails requests circuit limits, day high/low and close for one symbol and
 * passes them as a '|' string to SetDPROHLC, which moves to the UI thread before writing the
 * labels. A System.Timers handler polls prices for the symbol on NSE and BSE, with a lock-guarded
 * flag so only one poll does the work at a time, and hands the parsed prices to SetUrlDetail.
 * SaveWorkspaceDetails and LoadWorkspaceDetails share one set of Hashtable keys, and loading
 * restores them before the view is initialised and shown. On activation, leveraged new orders may
 * get a disclosure prompt, and the answer is remembered per order data object.
 */
#region USING DIRECTIVES

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms;
using System.Web.Script.Serialization;
using System.Web;
using Newtonsoft.Json;
using System.Web.UI;

#endregion USING DIRECTIVES

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// This is Form Class to Handle OrderEntry View
    /// </summary>
    public partial class OrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        /// <summary>
        /// Expects at least seven '|' fields in the order GetQuoteDetails builds them: exchange,
        /// symbol, upper limit, lower limit, high, low, close. Shorter input changes nothing. When
        /// called off the UI thread it re-enters itself through Invoke, so the labels are only
        /// written on the thread that owns the controls. Every exception is swallowed.
        /// </summary>
        void SetDPROHLC(string tickDetails)
        {
            try
            {
                if (this.InvokeRequired)
                {

                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(SetDPROHLC);
                    this.Invoke(del, new object[] { tickDetails });
                }
                else
                {
                    string[] tickFields = tickDetails.Split('|');

                    if (tickFields.Length >= 7)
                    {

                        // The DPR label is written only when both limits are present and otherwise
                        // keeps its previous text. With "NSE|ABC|110|90|105|98|100" it shows " [
                        // DPR : 90 ~ 110 ] Close: 100", with the lower limit first.
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[2])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[3])))
                        {
                            lbldpr.Text = " [ DPR : " + Convert.ToString(tickFields[3]) + " ~ " + Convert.ToString(tickFields[2]) + " ] Close: " + Convert.ToString(tickFields[6]);
                           
                        }
                        // Unlike the DPR label, the high/low label is blanked when either value is
                        // missing, so it does not keep an earlier range.
                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[4])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[5])))
                        {
                            lblDayHighLow.Text = "Day High: " + Convert.ToString(tickFields[4]) +" Low: "+ Convert.ToString(tickFields[5]);
                        }
                        else
                        {
                            lblDayHighLow.Text = "";
                        }
                        
                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Asks the feed for one symbol's circuit limits, high, low and close and passes them to
        /// SetDPROHLC. The ticker is the exchange argument plus the URL-encoded symbol text box. A
        /// failed request, a response without "data", an empty quote list or a missing column
        /// throws, is swallowed, and leaves the labels unchanged.
        /// </summary>
        void GetQuoteDetails(string exchange, string scripCode)
        {
            try
            {
               
                // The column order here fixes the field positions SetDPROHLC reads: index 2 is the
                // upper limit, 3 the lower limit, 4 the high, 5 the low and 6 the close.
                string COLUMNS = "UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close";
                string parameters ="Tickers="+exchange+"." + HttpUtility.UrlEncode(txtSymbol.Text) + "&Columns="+ COLUMNS;
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string requestUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + parameters;
                WebRequestProcessor webProcessor = new WebRequestProcessor(requestUrl);
                string result = webProcessor.GetResponse();
                Dictionary<string, string> dict2 = serializer.Deserialize<Dictionary<string, string>>(result);
                if (dict2 != null)
                {
                    // The response's "data" is a JSON list of quotes. The first quote's columns,
                    // in the order asked, follow exchange and symbol as the '|' fields
                    // SetDPROHLC reads.
                    Dictionary<string, string> quote = serializer.Deserialize<List<Dictionary<string, string>>>(dict2["data"])[0];
                    SetDPROHLC(exchange + "|" + txtSymbol.Text + "|" + string.Join("|", COLUMNS.Split(',').Select(column => quote[column])));
                }
            }
            catch { }
        }
        /// <summary>
        /// Captures the ten values that LoadWorkspaceDetails reads back under the same keys. Size
        /// is stored as a Size struct, and Top and Left as ints.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return new Hashtable { { "IsSell", isSell }, { "TitleBar", TitleBar },
                { "LabelOn", IsLabelOn }, { "StatusBar", IsStatusBarEnable }, { "OrderEntryType", OrderEntryType }, { "Action", _action }, { "BuyOrSell", _buyOrSell }, { "CurrentSize", Size }, { "Top", Top }, { "Left", Left }  };
        }

        /// <summary>
        /// Restores a form saved by SaveWorkspaceDetails and opens it inside mainFormInstance. Each
        /// key is optional, so a partial table leaves the form's current values in place. A value
        /// of the wrong type makes the direct casts throw, while Top and Left go through
        /// Convert.ToInt32 and accept any convertible number.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            MdiParent = mainFormInstance;
            // Set before IntializeView runs, so code reached from it can see that this is a
            // workspace restore.
            IsLoadIngFromWorkSpace = true;
            if (wspTable.ContainsKey("TitleBar"))
                TitleBar = (bool)wspTable["TitleBar"];
            if (wspTable.ContainsKey("LabelOn"))
                IsLabelOn = (bool)wspTable["LabelOn"];
            if (wspTable.ContainsKey("StatusBar"))
                IsStatusBarEnable = (bool)wspTable["StatusBar"];
            if (wspTable.ContainsKey("IsSell"))
                isSell = (bool)wspTable["IsSell"];
            if (wspTable.ContainsKey("OrderEntryType"))
                OrderEntryType = (OrderEntryType)wspTable["OrderEntryType"];
            if (wspTable.ContainsKey("Action"))
                _action = (EltaDor.Utility.Enums.Action)wspTable["Action"];
            if (wspTable.ContainsKey("BuyOrSell"))
                _buyOrSell = (BuyOrSellType)wspTable["BuyOrSell"];
            if (wspTable.ContainsKey("CurrentSize"))
                Size = (Size)wspTable["CurrentSize"];
            if (wspTable.ContainsKey("Top"))
                Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                Left = Convert.ToInt32(wspTable["Left"]);

            // Runs only after every stored value is applied, so the view is built with the saved
            // action and buy/sell side. Show comes last, so the form appears already configured.
            IntializeView(_action, _buyOrSell, _data);
            Show();
        }

        #region Events and Delegates

        /// <summary>
        /// Switches the view's handler off whenever the form loses activation.
        /// </summary>
        private void OrderEntry_Deactivate(object sender, EventArgs e)
        {
            if (_orderEntryView != null)
                _orderEntryView.SetHandler(false);
        }

        /// <summary>
        /// The order data whose leverage disclosure was answered Yes, so that it is not asked again.
        /// </summary>
        private object _mtfDisclosureAcceptedData;

        /// <summary>
        /// Runs on each activation: it marks the form as not closing, returns focus to quantity for
        /// a modified add-order, and may show the leverage disclosure.
        /// </summary>
        private void OrderEntry_Activated(object sender, EventArgs e)
        {
            ConfigurationService.isCloseForm = false;
            if (_orderEntryView != null)
            {
                // Both GetValue results are used directly, so a null Action or a non-bool
                // IsEditModified throws here, outside the try below.
                if (_orderEntryView.GetValue(DataEntryViewFields.Action).ToString().Equals("ADDORDER") && (bool)_orderEntryView.GetValue(DataEntryViewFields.IsEditModified))
                {
                    _orderEntryView.SetFocus(DataEntryViewFields.Quantity);
                }
                // Once a quantity is entered, a zero selection length keeps the code box's text
                // from staying highlighted.
                if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(DataEntryViewFields.Quantity))))
                    txtCode.SelectionLength = 0;

                // The condition's terms are checked left to right and stop at the first false one,
                // so the _data casts and field lookups run before the comparison with
                // _mtfDisclosureAcceptedData. That comparison is by reference, so a new data
                // object for the same order asks again.
                try
                {
                    // The leverage disclosure is shown only for trading source "7", the configured
                    // member, a new order whose order-data fields match the checked values, and an
                    // empty field 5004, until it is answered Yes for that order's data; any cast or
                    // lookup failure is swallowed and skips the dialog.
                    if (ConfigurationService.getTradingSource().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR) && ((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[619]).Equals("MTF") && ((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[632]).Equals(EltaDor.Utility.Enums.Action.ADDORDER.ToString()) && string.IsNullOrEmpty(((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[5004].ToString()) && _data != _mtfDisclosureAcceptedData)
                    {
                        // The modal box returns Yes or No. The wording of the two choices is part
                        // of the message text, not the button labels.
                        DialogResult dialogMTFbox = MessageBox.Show("The risk of using leverage financing to purchase investments is in addition to the inherent risk associated with such investments. If you have used leverage, a relatively small movement in market or prices will have a significantly larger impact on the investment and your returns. This may work for you as well as against you.\n\n I have read and understood the above disclosure. \n\n\n                                               Yes, Procced for MTF       No, Cancel for MTF",
                                                                            @"Market Pulse: MTF Note",
                                                                            MessageBoxButtons.YesNo,
                                                                            MessageBoxIcon.Asterisk);

                        // Declining the disclosure clears the entry form so the leveraged order is
                        // not placed; accepting it is kept for this order's data.
                        if (dialogMTFbox.Equals(DialogResult.No))
                        {
                            _orderEntryView.Clear();
                        }
                        else
                        {
                            _mtfDisclosureAcceptedData = _data;
                        }
                    }
                    // This sits inside the same try, so an exception in the disclosure check also
                    // skips hiding the combined price panel for OFSNSE.
                    if (cboExchange.Text.Equals("OFSNSE"))
                    {
                        pnlCombinedPrice.Visible = false;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion Events and Delegates

        /// <summary>
        /// Guards istimmerrunning. System.Timers.Timer raises Elapsed on thread-pool threads, so a
        /// new tick can start while the previous tick's web request is still running.
        /// </summary>
        private readonly object _tickGuardLock = new object();

        /// <summary>
        /// Polls the quote feed for the current symbol on its own exchange and on the other of NSE
        /// and BSE. It picks a price for each and passes both to SetUrlDetail. Only one call at a
        /// time does the work; a call that overlaps another only shortens the interval.
        /// </summary>
        private void GetLTPInfofromServiceServer_Timer(object sender, ElapsedEventArgs e)
        {

            // Reset on every tick to 5 seconds for a new order and 500 seconds otherwise. Setting
            // Interval on a running System.Timers.Timer restarts its countdown.
            if (Action.Equals("ADDORDER"))
            {
                tmr.Interval = 5000;
            }           
            else
            {
                tmr.Interval = 500000;
            }          
            
            // The flag is tested and set under the lock, so two overlapping ticks cannot both
            // claim the work. The flag, not the lock, is held during the slow request.
            bool claimedTick = false;
            lock (_tickGuardLock)
            {
                if (!istimmerrunning)
                {
                    istimmerrunning = true;
                    claimedTick = true;
                }
            }
            if (claimedTick)
            {
                try
                {
                    string NSEData = "";
                    string BSEData = "";
                    string COLUMNS = "";

                    // A symbol containing '~' or an exchange other than NSE or BSE skips the
                    // request, but the flag is still cleared below.
                    if (!string.IsNullOrEmpty(TmSymbol) && !TmSymbol.Contains("~"))
                    {
                        if (TmExchange.Equals("BSE") || TmExchange.Equals("NSE"))
                        {
                            string dBSELtp = string.Empty;
                            string dNSELtp = string.Empty;

                            // A sell order asks for the bid price and a buy order for the offer
                            // price, each followed by ltp.
                            if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                            {
                                COLUMNS = "BidPrice,ltp";
                            }
                            else
                            {
                                COLUMNS = "OfferPrice,ltp";
                            }

                            // getdpr makes this one tick also fetch circuit limits, high, low and
                            // close. It is cleared below, so later ticks ask for the two prices
                            // only until something sets it again.
                            if (getdpr == true)
                            { COLUMNS = COLUMNS + ",UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close"; }

                            NSEData = "";
                            BSEData = "";

                            // ISINCode is read from the view once and then kept across ticks.
                            if (string.IsNullOrEmpty(ISINCode) && (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(DataEntryViewFields.ISIN)))))
                                ISINCode = Convert.ToString(_orderEntryView.GetValue(DataEntryViewFields.ISIN));

                            // Looks up the same ISIN on the other exchange. This happens only on a
                            // getdpr tick, so the counterpart found here stays in ElementObject
                            // and later ticks reuse it.
                            if (!string.IsNullOrEmpty(ISINCode) && getdpr == true)
                            {
                                ElementObject = null;
                                if (TmExchange.ToString().Equals("NSE"))
                                {
                                    ElementObject = LookUpService.GetLookUpValue("BSE", "E", null, ISINCode, null, null, "", null, null, null, null, true);

                                }
                                else
                                {
                                    ElementObject = LookUpService.GetLookUpValue("NSE", "E", null, ISINCode, null, null, "", null, null, null, null, true);


                                }

                            }
                            // Without an ISIN there is no counterpart, and any earlier one is
                            // dropped.
                            if (string.IsNullOrEmpty(ISINCode))
                            {
                                ElementObject = null;
                                Exch2 = string.Empty;
                            }
                            if (ElementObject != null)
                            {
                                Exch2 = ElementObject.GetFieldValue("Exchange").ToString();
                                // The counterpart's short name is stored as the symbol for the
                                // exchange whose radio button is not checked.
                                if (rdbNSE.Checked)
                                    BSESymbol = ElementObject.GetFieldValue("ShortName").ToString();
                                else
                                    NSESymbol = ElementObject.GetFieldValue("ShortName").ToString();
                            }

                            getdpr = false;
                            // Only exchanges in the dealer's list are requested. NSE tickers
                            // append the series to the symbol and BSE tickers do not, so symbol
                            // ABC with series EQ gives "NSE.ABCEQ".
                            if (EltaDorApplication.DealerInfo.ExchangeList.Contains(TmExchange))
                            {

                               
                                if (TmExchange.Equals("NSE"))
                                    NSEData = TmExchange + @"." + HttpUtility.UrlEncode(TmSymbol + TmSeries);
                                else
                                    BSEData = TmExchange + @"." + HttpUtility.UrlEncode(TmSymbol);
                            }

                            // When no usable counterpart exists, the other exchange gets a bare
                            // "BSE." or "NSE." ticker, so the request still names both.
                            if (!string.IsNullOrEmpty(Exch2) && EltaDorApplication.DealerInfo.ExchangeList.Contains(Exch2))
                            {
                                if (Exch2.Equals("NSE"))
                                    NSEData = Exch2 + "." + HttpUtility.UrlEncode(ElementObject.GetFieldValue("ShortName").ToString() + ElementObject.GetFieldValue("Series").ToString());
                                else
                                    BSEData = Exch2 + "." + HttpUtility.UrlEncode(ElementObject.GetFieldValue("ShortName").ToString());
                            }
                            else
                            {
                                if (TmExchange.Equals("NSE"))
                                    BSEData = "BSE.";
                                else if (TmExchange.Equals("BSE"))
                                    NSEData = "NSE.";
                            }

                            // NSE is always listed first and BSE second, whatever the form's
                            // exchange, for example
                            // "Tickers=NSE.ABCEQ,BSE.XYZ&Columns=OfferPrice,ltp". The parsing
                            // below treats quote 0 as NSE and quote 1 as BSE.
                            string data = "Tickers=" + NSEData + "," + BSEData + "&Columns=" + COLUMNS;

                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            string parameters = data;
                            string requestUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + parameters;
                            WebRequestProcessor webProcessor = new WebRequestProcessor(requestUrl);
                            string result = webProcessor.GetResponse();
                            Dictionary<string, string> dict2 = serializer.Deserialize<Dictionary<string, string>>(result);
                            if (dict2 != null)
                            {
                                // Each quote is flattened into a "key:value, key:value" string.
                                // The price picks below split it on ',' and then ':' and take
                                // entries by position, so they depend on the order of keys in the
                                // response. A response with fewer than two quotes throws, and the
                                // catch logs it.
                                var quotes = serializer.Deserialize<List<Dictionary<string, string>>>(dict2["data"].ToString());
                                string[] words = new string[] { string.Join(", ", quotes[0].Select(kvp => kvp.Key + ":" + kvp.Value)), string.Join(", ", quotes[1].Select(kvp => kvp.Key + ":" + kvp.Value)) };
                                if (words.Length >= 2)
                                {
                                    if (PreferencesController.OrderFormNSEBSEltpElseTouchline == false)
                                    {

                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            if (string.IsNullOrEmpty(Convert.ToString(words[0].ToString().Split(',')[2].Split(':')[1])) || Convert.ToDouble(Convert.ToString(words[0].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                dNSELtp = Convert.ToString(words[0].ToString().Split(',')[3].Split(':')[1]);
                                            }
                                            else
                                            {
                                                dNSELtp = Convert.ToString(words[0].ToString().Split(',')[2].Split(':')[1]);
                                            }
                                        }

                                        // The BSE price is read when the dealer has both
                                        // exchanges, or, in the block below, lacks NSE. With NSE
                                        // alone, dBSELtp stays empty.
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            if (string.IsNullOrEmpty(Convert.ToString(words[1].ToString().Split(',')[2].Split(':')[1])) || Convert.ToDouble(Convert.ToString(words[1].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                dBSELtp = Convert.ToString(words[1].ToString().Split(',')[3].Split(':')[1]);
                                            }
                                            else
                                            {
                                                dBSELtp = Convert.ToString(words[1].ToString().Split(',')[2].Split(':')[1]);
                                            }
                                        }

                                        // Without NSE in the dealer's exchange list, the BSE
                                        // quote is still the second entry.
                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            if (string.IsNullOrEmpty(Convert.ToString(words[1].ToString().Split(',')[2].Split(':')[1])) || Convert.ToDouble(Convert.ToString(words[1].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                dBSELtp = Convert.ToString(words[1].ToString().Split(',')[3].Split(':')[1]);
                                            }
                                            else
                                            {
                                                dBSELtp = Convert.ToString(words[1].ToString().Split(',')[2].Split(':')[1]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With the preference on, entry 3 is taken without the
                                        // zero fallback. NSE gets it directly when BSE is not in
                                        // the list; otherwise each exchange gets it only when
                                        // entry 1 has a value and the quote has more than two
                                        // entries.
                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            string dTemp = Convert.ToString(words[0].ToString().Split(',')[3].Split(':')[1]);
                                            dNSELtp = dTemp;
                                        }
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            if (!string.IsNullOrEmpty(words[0].ToString().Split(',')[1].Split(':')[1]))
                                            {
                                                if (words[0].ToString().Split(',').Length > 2)
                                                {
                                                    dNSELtp = Convert.ToString(words[0].ToString().Split(',')[3].Split(':')[1]);
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(words[1].ToString().Split(',')[1].Split(':')[1]))
                                            {
                                                if (words[1].ToString().Split(',').Length > 2)
                                                {
                                                    dBSELtp = Convert.ToString(words[1].ToString().Split(',')[3].Split(':')[1]);
                                                }
                                            }

                                        }

                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            if (words[1].ToString().Split(',').Length > 2)
                                            {
                                                dBSELtp = Convert.ToString(words[1].ToString().Split(',')[3].Split(':')[1]);
                                            }

                                        }
                                    }

                                    // Hands over the raw quote strings together with both chosen
                                    // prices, either of which may be empty.
                                    SetUrlDetail(words, dNSELtp, dBSELtp);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                    // Any failure in the request or the parsing, including a bad index or number,
                    // is logged, and the poll ends without an update.
                    ErrorLogger.HandleError("autoCloseTimer_Tick() : ", ex, "");

                }
                // Cleared after the catch, so the flag is released both after success and after a
                // logged failure. If it stayed set, every later tick would take the else branch.
                lock (_tickGuardLock)
                {
                    istimmerrunning = false;
                }
            }
            else
            {

                // Another poll still holds the flag, so this tick does nothing and tries again
                // after one second, overriding the interval set at the top.
                tmr.Interval = 1000;
            }
           
            
        }


      
    }
}
