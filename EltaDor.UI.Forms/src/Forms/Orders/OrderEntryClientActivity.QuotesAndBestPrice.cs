/*
 * Shows live quotes and the best exchange price on the order entry form, and also saves and
 * restores the form's workspace and handles activation, product type and client checks. A
 * System.Timers callback claims a busy flag under _tickGuardLock and asks the feed API for one NSE
 * and one BSE ticker. It parses the JSON into two '|'-separated records, the NSE one first, and
 * hands them to SetUrlDetail on the UI thread. SetUrlDetail drops records that no longer match the
 * NSESymbol and BSESymbol fields, calls SetBestOfNSEBSE to put a best bid or offer into the window
 * title, and then fills the DPR and day high/low labels and the limit price. The timer and the UI
 * side share TmSymbol, TmExchange, the symbol fields, getdpr and ElementObject.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Utility;
using EltaDor.Framework.Trading;
using static EltaDor.Utility.Enums;
using EltaDor.DAL;
using System.Collections;
using EltaDor.Framework.Services;
using EltaDor.Framework;
using EltaDor.Utility;
using Exception = System.Exception;
using System.Linq;
using EltaDor.UI.CustomControls;
using EltaDor.Utility.Logging;
using System.Web;
using System.Web.Script.Serialization;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderEntryClientActivity : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region new Display Settings
        /// <summary>
        /// Puts circuit limits, close and day high/low from one '|'-separated record into two
        /// labels; any exception is swallowed. Example: "X|a|105|95|110|90|100" gives " [ DPR : 95
        /// ~ 105 ] Close: 100" and "Day High: 110 Low: 90".
        /// </summary>
        private void SetDPROHLC(string tickDetails)
        {
            try
            {
                // Invoke is synchronous, so a worker-thread caller waits until the UI thread has
                // re-entered this method with the same string.
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(SetDPROHLC);
                    this.Invoke(del, tickDetails);
                }
                else
                {
                    string[] tickFields;
                    tickFields = tickDetails.Split('|');
                    // A record with fewer than seven fields changes nothing, because indexes 2 to
                    // 6 are read below.
                    if (tickFields.Length >= 7)
                    {
                        // If field 2 or 3 is empty, lbldpr keeps its previous text, while the day
                        // high/low label below is cleared instead.
                        if(!string.IsNullOrEmpty(Convert.ToString(tickFields[2])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[3])))
                        {
                            lbldpr.Text = " [ DPR : " + Convert.ToString(tickFields[3]) + " ~ " + Convert.ToString(tickFields[2]) + " ] Close: " + Convert.ToString(tickFields[6]);
                        }

                        if (!string.IsNullOrEmpty(Convert.ToString(tickFields[4])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[5])))
                        {
                            lblDayHighLow.Text = "Day High: " + Convert.ToString(tickFields[4]) + " Low: " + Convert.ToString(tickFields[5]);
                        }
                        else
                        {
                            lblDayHighLow.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
        #region IWorkspace
        /// <summary>
        /// Captures ten values under fixed keys that LoadWorkspaceDetails reads back. The enums and
        /// the Size are stored as their own types, which the direct casts on load depend on.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable workspacetable = new Hashtable()
            {
                {"IsSell",this.isSell},
                {"TitleBar",this.TitleBar},
                {"LabelOn",this.IsLabelOn},
                {"StatusBar",this.IsStatusBarEnable},
                {"OrderEntryType",OrderEntryType},
                {"Action",_action},
                {"BuyOrSell",_buyOrSell},
                {"CurrentSize",this.Size},
                {"Top",this.Top},
                {"Left",this.Left}
            };
            return workspacetable;

        }

        /// <summary>
        /// Restores only the keys that are present, so a missing key keeps the form's current
        /// value. Bool, enum and Size entries use direct casts and throw if stored as another type,
        /// while Top and Left go through Convert.ToInt32 and accept any convertible number.
        /// MdiParent and the workspace flag are set before anything else.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {

            this.MdiParent = mainFormInstance;
            this.IsLoadIngFromWorkSpace = true;

            if (wspTable.ContainsKey("TitleBar"))
                this.TitleBar = (bool)wspTable["TitleBar"];

            if (wspTable.ContainsKey("LabelOn"))
                this.IsLabelOn = (bool)wspTable["LabelOn"];

            if (wspTable.ContainsKey("StatusBar"))
                this.IsStatusBarEnable = (bool)wspTable["StatusBar"];

            if (wspTable.ContainsKey("IsSell"))
                this.isSell = (bool)wspTable["IsSell"];

            if (wspTable.ContainsKey("OrderEntryType"))
                this.OrderEntryType = (OrderEntryType)wspTable["OrderEntryType"];

            if (wspTable.ContainsKey("Action"))
                this._action = (EltaDor.Utility.Enums.Action)wspTable["Action"];

            if (wspTable.ContainsKey("BuyOrSell"))
                this._buyOrSell = (BuyOrSellType)wspTable["BuyOrSell"];

            if (wspTable.ContainsKey("CurrentSize"))
                this.Size = (Size)wspTable["CurrentSize"];

            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);

            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);

            // The view is built only after _action and _buyOrSell are restored, so it starts in
            // the saved mode; the form is shown last, with its saved size and position already
            // applied.
            this.IntializeView(_action, _buyOrSell, this._data);
            this.Show();
        }
        #endregion IWorkspace

        /// <summary>
        /// Turns the view's handler off whenever the form loses activation; the null check covers a
        /// form whose view has not been created yet.
        /// </summary>
        private void OrderEntry_Deactivate(object sender, EventArgs e)
        {

            if(_orderEntryView != null)
                _orderEntryView.SetHandler(false);
        }

        #region Activated Form
        /// <summary>
        /// Runs on every activation. It resets the shared close flag, returns focus to the client
        /// grid in add mode, may show the MTF disclosure, and hides the combined price panel for
        /// OFSNSE.
        /// </summary>
        private void OrderEntryClientActivity_Activated(object sender, EventArgs e)
        {
            // ConfigurationService.isCloseForm is reached through the type, so it is static and
            // shared by every form that reads it.
            EltaDor.Utility.ConfigurationService.isCloseForm = false;

            if (_orderEntryView != null)
            {
                // The action is compared as the text "ADDORDER"; focus goes back to the client
                // code cell only if the view still reports that the client grid had focus.
                if (_orderEntryView.GetValue((int)FieldConst.Order_action).ToString().Equals("ADDORDER"))
                {
                    if ((bool)_orderEntryView.GetValue((int)InputGridConst.IsFocusOnClientGrid))
                        _orderEntryView.SetFocus((int)InputGridConst.InputGridClientCode);
                }

                // With a client code already entered, any selection in txtCode is cleared so its
                // text is not left highlighted.
                if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue((int)InputGridConst.InputGridClientCode))))
                {
                    txtCode.SelectionLength = 0;
                }

                // The empty catch also absorbs failures from the casts and dictionary lookups on
                // _data below, for example a missing key.
                try
                {
                    // The disclosure is limited to trading source "7" together with the member id
                    // that equals ConfigurationService.Company_SCSI.
                    if (ConfigurationService.getTradingSource().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI))
                    {
                        // Reads the first TradingObject's Data dictionary. The prompt needs
                        // product type "MTF", an action equal to the name of Action._ADDORDER, and
                        // an empty entry 5004; a missing key throws and is swallowed.
                        if (((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[(int)FieldConst.Order_ProductType]).Equals("MTF") && ((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[(int)FieldConst.Order_action]).Equals(EltaDor.Utility.Enums.Action._ADDORDER.ToString()) && string.IsNullOrEmpty(((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[5004].ToString()))
                        {
                            // Activated fires on every activation, so this prompt returns each
                            // time the form is reactivated while the conditions hold.
                            DialogResult Result = MessageBox.Show("The risk of using leverage financing to purchase investments is in addition to the inherent risk associated with such investments. If you have used leverage, a relatively small movement in market or prices will have a significantly larger impact on the investment and your returns. This may work for you as well as against you.\n\n I have read and understood the above disclosure. \n\n\n                                               Yes, Procced for MTF       No, Cancel for MTF", "Market Pulse: MTF Note", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            // Answering No clears the whole order entry view; Yes leaves the
                            // entered order as it is.
                            if (Result.Equals(DialogResult.No))
                            {
                                _orderEntryView.Clear();

                            }
                        }
                    }
                    // The combined price panel is hidden only when the exchange combo shows
                    // "OFSNSE".
                    if (cboExchange.Text.Equals("OFSNSE"))
                    {
                        pnlCombinedPrice.Visible=false;
                    }

                }
                catch
                {
                }
            }
           
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Guards istimmerrunning. System.Timers.Timer can raise Elapsed again on another pool
        /// thread while a slow request is still running, so the flag must be tested and set as one
        /// step.
        /// </summary>
        private readonly object _tickGuardLock = new object();

        /// <summary>
        /// Timer callback that runs off the UI thread unless the timer has a SynchronizingObject.
        /// Each tick resets the interval, then either takes the busy flag and does one round trip
        /// to the feed API, or, if another tick holds the flag, retries after 10 ms. The HTTP call
        /// and parsing happen here, but all control updates are passed to SetUrlDetail.
        /// </summary>
        private void GetLTPInfofromServiceServer_Timer(object sender, ElapsedEventArgs e)
        {
            if (Action.Equals("ADDORDER"))
            {
                // In add mode quotes refresh every 2000 ms. In other modes the 500000 ms interval
                // makes refreshes rare.
                tmr.Interval = 2000;
            }
            else
            {
                tmr.Interval = 500000;
            }
            // Only the thread that flips the flag from false to true does the work. A concurrent
            // tick finds it set and takes the else branch at the end.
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
                    string NSESymbol = string.Empty;
                    string BSESymbol = string.Empty;
                    string Columns = string.Empty;

                    // No request is made without a symbol or when the symbol contains '~', and
                    // only NSE or BSE symbols go further.
                    if (!string.IsNullOrEmpty(TmSymbol) && !TmSymbol.Contains("~"))
                    {
                        if (TmExchange.Equals("BSE") || TmExchange.Equals("NSE"))
                        {
                            string nseprice = string.Empty;
                            string bseprice = string.Empty;

                            string nseLTP = string.Empty;
                            string bseLTP = string.Empty;
                            string twowaySpd = string.Empty;
                            // A sell order asks for the bid and any other side asks for the offer,
                            // so the price column matches the opposite side of the book. The ltp
                            // column is requested in both cases.
                            if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                            {
                                Columns = "BidPrice,ltp";
                            }
                            else
                            {
                                Columns = "OfferPrice,ltp";
                            }

                            // getdpr adds circuit limits, high, low and close to this tick's
                            // columns. It is reset to false further down, so later ticks ask only
                            // for price and ltp until something sets it again.
                            if (getdpr)
                            {
                                Columns += ",UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close";
                            }
                            NSESymbol = string.Empty;
                            BSESymbol = string.Empty;

                            // The same ISIN is looked up on the other exchange only on a getdpr
                            // tick. ElementObject is not a local, so on later ticks the
                            // counterpart found earlier is reused.
                            if (!string.IsNullOrEmpty(ISINCode) && getdpr)
                            {

                                ElementObject = null;

                                if (TmExchange.ToString().Equals("NSE"))
                                {
                                    //BSE
                                    ElementObject = LookUpService.GetLookUpValue("BSE", "E", null, ISINCode, null, null, "", null, null, null, null, true);
                                }
                                else
                                {
                                    //NSE
                                    ElementObject = LookUpService.GetLookUpValue("NSE", "E", null, ISINCode, null, null, "", null, null, null, null, true);
                                }
                            }

                            // Without an ISIN there is no counterpart, and Exch2 is cleared so no
                            // second real ticker is built below.
                            if (string.IsNullOrEmpty(ISINCode))
                            {
                                ElementObject = null;
                                Exch2 = string.Empty;
                            }
                            // The counterpart's short name goes into the form fields
                            // this.BSESymbol or this.NSESymbol, not the locals of the same name.
                            // SetUrlDetail checks incoming records against these fields.
                            if (ElementObject != null)
                            {
                                Exch2 = ElementObject.GetFieldValue("Exchange").ToString();
                                if (rdbNSE.Checked == true)
                                {
                                    this.BSESymbol = ElementObject.GetFieldValue("ShortName").ToString();
                                }
                                else
                                {
                                    this.NSESymbol = ElementObject.GetFieldValue("ShortName").ToString();
                                }
                            }

                            getdpr = false;
                            // Builds the form's own ticker only if the dealer trades on that
                            // exchange. NSE tickers get the series appended: TmSymbol "ABC" with
                            // TmSeries "EQ" becomes "NSE.ABCEQ", while BSE becomes "BSE.ABC".
                            // UrlEncode escapes characters that would break the query string.
                            if (EltaDorApplication.DealerInfo.ExchangeList.Contains(TmExchange))
                            {
                                if (TmExchange.Equals("NSE"))
                                {
                                    NSESymbol = TmExchange + "." + HttpUtility.UrlEncode(TmSymbol + TmSeries);
                                }
                                else
                                {
                                    BSESymbol = TmExchange + "." + HttpUtility.UrlEncode(TmSymbol);
                                }
                            }
                            // A permitted counterpart supplies the other ticker. If there is none,
                            // a bare "BSE." or "NSE." placeholder is used, so the request still
                            // names an NSE slot and a BSE slot.
                            if (!string.IsNullOrEmpty(Exch2) && EltaDorApplication.DealerInfo.ExchangeList.Contains(Exch2))
                            {
                                if (Exch2.Equals("NSE"))
                                {
                                    NSESymbol = Exch2 + "." + HttpUtility.UrlEncode(ElementObject.GetFieldValue("ShortName").ToString() + ElementObject.GetFieldValue("Series").ToString());
                                }
                                else
                                {
                                    BSESymbol = Exch2 + "." + HttpUtility.UrlEncode(ElementObject.GetFieldValue("ShortName").ToString());
                                }
                            }
                            else
                            {
                                if (TmExchange.Equals("NSE"))
                                {
                                    BSESymbol = "BSE.";
                                }
                                else if (TmExchange.Equals("BSE"))
                                {
                                    NSESymbol = "NSE.";
                                }
                            }

                            // NSE always comes first and BSE second, for example
                            // "Tickers=NSE.ABCEQ,BSE.ABC&Columns=OfferPrice,ltp". Everything
                            // downstream treats data[0] as NSE and data[1] as BSE.
                            string Params = "Tickers=" + NSESymbol + "," + BSESymbol + "&Columns=" + Columns;

                            JavaScriptSerializer Serializer = new JavaScriptSerializer();

                            // The request is synchronous and blocks this timer thread, not the UI,
                            // while the busy flag stays set.
                            string Url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + Params;

                            WebRequestProcessor GetMyResponse = new WebRequestProcessor(Url);
                            string ResponseAPI = GetMyResponse.GetResponse();

                            // The response is a string map whose "data" entry is itself JSON text,
                            // so it is deserialized a second time into a list of records. A
                            // missing "data" key throws and ends up in the catch below.
                            Dictionary<string, string> myDeserializedObjLive = Serializer.Deserialize<Dictionary<string, string>>(ResponseAPI);
                            string Status = string.Empty;
                            if (myDeserializedObjLive != null)
                            {
                                List<Dictionary<string, string>> myDeserializedObjLiveData = Serializer.Deserialize<List<Dictionary<string, string>>>(myDeserializedObjLive["data"].ToString());

                                // Each record becomes "k0:v0, k1:v1, ..." in the order the
                                // serializer returned the pairs. The array always has exactly two
                                // entries, and a response with fewer than two records throws here
                                // and is logged.
                                string[] split = new string[] { string.Join(", ", myDeserializedObjLiveData[0].Select(kvp => kvp.Key + ":" + kvp.Value)), string.Join(", ", myDeserializedObjLiveData[1].Select(kvp => kvp.Key + ":" + kvp.Value)) };

                                if (split.Length >= 2)
                                {

                                    // With the preference off, the value of the third pair is used
                                    // unless it is empty or zero, and then the fourth pair's value
                                    // is used. Example: "k0:NSE, k1:ABC, k2:101.5, k3:101" split
                                    // on ',' gives " k2:101.5" at index 2, and splitting that on
                                    // ':' gives "101.5". If it were "0", nseLTP would become
                                    // "101".
                                    if (!PreferencesController.OrderFormNSEBSEltpElseTouchline)
                                    {
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(split[0].ToString().Split(',')[2].Split(':')[1])) && !Convert.ToDouble(Convert.ToString(split[0].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                nseLTP = Convert.ToString(split[0].ToString().Split(',')[2].Split(':')[1]);//By LTP
                                            }
                                            else
                                            {
                                                nseLTP = Convert.ToString(split[0].ToString().Split(',')[3].Split(':')[1]);//TouchLine
                                            }
                                        }

                                        // The BSE value is read from the second record only when
                                        // the dealer has both exchanges or has no NSE. With NSE
                                        // but no BSE, bseLTP stays empty.
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(split[1].ToString().Split(',')[2].Split(':')[1])) && !Convert.ToDouble(Convert.ToString(split[1].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                bseLTP = Convert.ToString(split[1].ToString().Split(',')[2].Split(':')[1]);//By LTP 
                                            }
                                            else
                                            {
                                                bseLTP = Convert.ToString(split[1].ToString().Split(',')[3].Split(':')[1]);//TouchLine
                                            }
                                        }
                                        // With NSE absent from the dealer's exchanges, the BSE
                                        // record is still the second one, so bseLTP comes from
                                        // split[1].
                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(split[1].ToString().Split(',')[2].Split(':')[1])) && !Convert.ToDouble(Convert.ToString(split[1].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                bseLTP = Convert.ToString(split[1].ToString().Split(',')[2].Split(':')[1]);//By LTP
                                            }
                                            else
                                            {
                                                bseLTP = Convert.ToString(split[1].ToString().Split(',')[3].Split(':')[1]);//TouchLine 
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // With the preference on, the fourth pair's value is
                                        // always used with no fallback. NSE-only, both-exchange
                                        // and BSE-only dealers fill nseLTP, both values, or bseLTP
                                        // respectively.
                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))//NSE
                                        {
                                            nseprice = Convert.ToString(split[0].ToString().Split(',')[3].Split(':')[1]);
                                            nseLTP = nseprice;
                                        }
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))//
                                        {
                                            nseLTP = Convert.ToString(split[0].ToString().Split(',')[3].Split(':')[1]);//NSE
                                            bseLTP = Convert.ToString(split[1].ToString().Split(',')[3].Split(':')[1]);//BSE
                                        }
                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))//BSE
                                        {
                                            bseLTP = Convert.ToString(split[1].ToString().Split(',')[3].Split(':')[1]);
                                        }
                                    }

                                    // SetUrlDetail reads '|'-separated records whose field 0 is the
                                    // "EXCHANGE.TICKER" key, so the first two values are joined by '.'.
                                    SetUrlDetail(new string[] { myDeserializedObjLiveData[0].Values.First() + "." + string.Join("|", myDeserializedObjLiveData[0].Values.Skip(1)), myDeserializedObjLiveData[1].Values.First() + "." + string.Join("|", myDeserializedObjLiveData[1].Values.Skip(1)) }, nseLTP, bseLTP);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup, request or parsing is logged. Execution then
                    // continues to the reset below, so a failed tick does not leave the flag set.
                    ErrorLogger.HandleError("autoCloseTimer_Tick() : ", ex);
                }
                lock (_tickGuardLock)
                {
                    // Clearing the flag under the same lock lets the next tick claim the work.
                    istimmerrunning = false;
                }
            }
            else
            {
                // Another tick is still busy, so this one retries after 10 ms. Setting the
                // interval restarts the timer's countdown.
                tmr.Interval = 10;

            }
        }
        /// <summary>
        /// Applies one pair of records (split[0] NSE, split[1] BSE, each
        /// "EXCHANGE.TICKER|field1|field2|...") plus two price strings to the form. BeginInvoke
        /// does not wait, so the timer may clear its busy flag before this runs on the UI thread;
        /// _lockobj keeps two queued updates from overlapping. Stale or mismatched records are
        /// dropped before any control is touched.
        /// </summary>
        private void SetUrlDetail(string[] split, string nseprice, string bseprice)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    GetServerUrlDetails del = new GetServerUrlDetails(SetUrlDetail);
                    this.BeginInvoke(del, split, nseprice, bseprice);
                }
                else
                {
                    lock (_lockobj)
                    {
                        try
                        {
                            // The previous best price is cleared before each update, so
                            // SetBestOfNSEBSE starts from empty.
                            BestPriceExecution = string.Empty;

                            // The method returns without changes if either record's key field is
                            // empty or names a different instrument. The BSE ticker must equal
                            // this.BSESymbol, and the NSE ticker only has to start with
                            // this.NSESymbol, so a ticker with the series appended, such as
                            // "ABCEQ" for "ABC", still matches. This drops answers that arrive
                            // after the user has changed the symbol.
                            if (!string.IsNullOrEmpty(TmSymbol))
                            {

                                //NSE
                                if (string.IsNullOrEmpty(split[1].Split('|')[0])) return;
                                else if (string.IsNullOrEmpty(split[0].Split('|')[0])) return;

                                else if (!string.IsNullOrEmpty(split[1].Split('|')[0].Split('.')[1]) && !split[1].Split('|')[0].Split('.')[1].Equals(BSESymbol))
                                {
                                    return;
                                }
                                else if (!string.IsNullOrEmpty(split[0].Split('|')[0].Split('.')[1]) && !split[0].Split('|')[0].Split('.')[1].StartsWith(NSESymbol))
                                {
                                    return;
                                }


                                // The best price goes into the title before the labels are
                                // changed, and it uses field 1 of both records.
                                SetBestOfNSEBSE(split);


                                // For NSE, if both field 1 and field 2 are empty, the labels are
                                // cleared. If the record has more than six fields, each label is
                                // cleared only when its own limit or low field is empty; a shorter
                                // record clears both.
                                if (TmExchange.Equals("NSE"))
                                {
                                    if (string.IsNullOrEmpty(Convert.ToString(split[0].Split('|')[1])) && string.IsNullOrEmpty(Convert.ToString(split[0].Split('|')[2])))
                                    {
                                        if (split[0].Split('|').Length > 6)
                                        {
                                            if (string.IsNullOrEmpty(Convert.ToString(split[0].Split('|')[4])))
                                            {
                                                lbldpr.Text = "";
                                            }
                                            if (string.IsNullOrEmpty(Convert.ToString(split[0].Split('|')[6])))
                                            {
                                                lblDayHighLow.Text = "";
                                            }
                                        }
                                        else
                                        {
                                            lbldpr.Text = "";
                                            lblDayHighLow.Text = "";
                                        }

                                    }

                                }

                                // For BSE, empty fields 1 and 2 clear both labels, with no check
                                // of the record's length.
                                if (TmExchange.Equals("BSE"))
                                {
                                    if (string.IsNullOrEmpty(Convert.ToString(split[1].Split('|')[1])) && string.IsNullOrEmpty(Convert.ToString(split[1].Split('|')[2])))
                                    {
                                        lbldpr.Text = "";
                                        lblDayHighLow.Text = "";
                                    }
                                }


                                // Limit fields exist only on getdpr ticks, hence the length
                                // checks. Example: "NSE.ABCEQ|101.5|101|110|90|108|95|100" gives "
                                // [ DPR : 90 ~ 110 ] Close: 100" and "Day High: 108 Low: 95".
                                if (TmExchange.Equals("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                {
                                    if (split[0].Split('|').Length > 5)
                                    {
                                        string[] split0 = split[0].Split('|');
                                        if (split0.Length > 7 && !string.IsNullOrEmpty(Convert.ToString(split0[3])) && !string.IsNullOrEmpty(Convert.ToString(split0[4])))
                                        {
                                            lbldpr.Text = " [ DPR : " + Convert.ToString(split0[4]) + " ~ " + Convert.ToString(split0[3]) + " ] Close: " + Convert.ToString(split0[7]);
                                        }

                                        if (split0.Length > 6 && !string.IsNullOrEmpty(Convert.ToString(split0[5])) && !string.IsNullOrEmpty(Convert.ToString(split0[6])))
                                        {
                                            lblDayHighLow.Text = "Day High: " + Convert.ToString(split0[5]) + " Low: " + Convert.ToString(split0[6]);
                                        }
                                        else
                                        {
                                            lblDayHighLow.Text = "";
                                        }

                                        // Fills the price only for a limit order in add mode. A
                                        // field 1 of zero or less is replaced by field 2. The box
                                        // is overwritten only if it is not focused and is empty or
                                        // zero, or if _pricechange asks for a refresh. Example:
                                        // fields "0|101" set txtPrice to "101", Order_price to
                                        // "101.00" and DefaultOrderValue to "0"; an empty field 1
                                        // gives "0.0" and DefaultOrderValue "1".
                                        if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(split0[1])) && Convert.ToDouble(split0[1]) <= 0)
                                            {
                                                split0[1] = split0[2];
                                            }
                                            if (!txtPrice.Focused && (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange))
                                            {
                                                txtPrice.Text = string.IsNullOrEmpty(Convert.ToString(split0[1])) ? "0.0" : split0[1];
                                                _orderEntryView.SetkeyValuetradingObject((int)FieldConst.Order_price, String.Format("{0:F2}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(split0[1])) ? "0.0" : split0[1])));
                                                _orderEntryView.SetkeyValuetradingObject((int)FieldConst.DefaultOrderValue, (string.IsNullOrEmpty(Convert.ToString(split0[1])) ? "1" : "0").ToString());

                                                // After a requested refresh, focus moves to quantity
                                                // and the flag is cleared, so later ticks do not
                                                // overwrite a price the user has typed.
                                                if (_pricechange)
                                                    txtTotalQty.Focus();

                                                _pricechange = false;
                                            }
                                        }
                                    }
                                }
                                // BSE labels and price use the second record. This happens when
                                // the dealer has both exchanges or no NSE at all; a dealer with
                                // NSE but not BSE gets neither branch.
                                if (TmExchange.Equals("BSE"))
                                {
                                    if (split[1].Split('|').Length > 5)
                                    {
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            string[] split1 = split[1].Split('|');
                                            if (split1.Length > 7 && !string.IsNullOrEmpty(Convert.ToString(split1[3])) && !string.IsNullOrEmpty(Convert.ToString(split1[4])))
                                            {
                                                lbldpr.Text = " [ DPR : " + Convert.ToString(split1[4]) + " ~ " + Convert.ToString(split1[3]) + " ] Close: " + Convert.ToString(split1[7]);
                                            }

                                            if (split1.Length > 6 && !string.IsNullOrEmpty(Convert.ToString(split1[5])) && !string.IsNullOrEmpty(Convert.ToString(split1[6])))
                                            {
                                                lblDayHighLow.Text = "Day High: " + Convert.ToString(split1[5]) + " Low: " + Convert.ToString(split1[6]);
                                            }
                                            else
                                            {
                                                lblDayHighLow.Text = "";
                                            }
                                            if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(split1[1])) && Convert.ToDouble(split1[1]) <= 0)
                                                {
                                                    split1[1] = split1[2];
                                                }
                                                if (!txtPrice.Focused && (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange))
                                                {
                                                    txtPrice.Text = string.IsNullOrEmpty(Convert.ToString(split1[1])) ? "0.0" : split1[1];
                                                    _orderEntryView.SetkeyValuetradingObject((int)FieldConst.Order_price, String.Format("{0:F2}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(split1[1])) ? "0.0" : split1[1])));
                                                    _orderEntryView.SetkeyValuetradingObject((int)FieldConst.DefaultOrderValue, (string.IsNullOrEmpty(Convert.ToString(split1[1])) ? "1" : "0").ToString());

                                                    if (_pricechange)
                                                        txtTotalQty.Focus();

                                                    _pricechange = false;
                                                }
                                            }
                                        }
                                        else if(!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            // The variable is named split0 but holds the BSE
                                            // record, split[1], for a dealer without NSE.
                                            string[] split0 = split[1].Split('|');
                                            if (split0.Length > 7 && !string.IsNullOrEmpty(Convert.ToString(split0[3])) && !string.IsNullOrEmpty(Convert.ToString(split0[4])))
                                            {
                                                lbldpr.Text = " [ DPR : " + Convert.ToString(split0[4]) + " ~ " + Convert.ToString(split0[3]) + " ] Close: " + Convert.ToString(split0[7]);
                                            }

                                            if (split0.Length > 6 && !string.IsNullOrEmpty(Convert.ToString(split0[5])) && !string.IsNullOrEmpty(Convert.ToString(split0[6])))
                                            {
                                                lblDayHighLow.Text = "Day High: " + Convert.ToString(split0[5]) + " Low: " + Convert.ToString(split0[6]);
                                            }
                                            else
                                            {
                                                lblDayHighLow.Text = "";
                                            }
                                            if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(split0[1])) && Convert.ToDouble(split0[1]) <= 0)
                                                {
                                                    split0[1] = split0[2];
                                                }
                                                if (!txtPrice.Focused && (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange))
                                                {
                                                    txtPrice.Text = string.IsNullOrEmpty(Convert.ToString(split0[1])) ? "0.0" : split0[1];
                                                    _orderEntryView.SetkeyValuetradingObject((int)FieldConst.Order_price, String.Format("{0:F2}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(split0[1])) ? "0.0" : split0[1])));
                                                    _orderEntryView.SetkeyValuetradingObject((int)FieldConst.DefaultOrderValue, (string.IsNullOrEmpty(Convert.ToString(split0[1])) ? "1" : "0").ToString());

                                                    if (_pricechange)
                                                        txtTotalQty.Focus();

                                                    _pricechange = false;
                                                }
                                            }
                                        }

                                    }
                                }

                                // On ticks without limit columns, the price fill below uses the
                                // record of the form's own exchange.
                                string[] split2;

                                // Only the BSE record's length is tested, even when the NSE record
                                // is then used, and a record of five fields or fewer skips the
                                // length-gated blocks above.
                                if (split[1].Split('|').Length <= 5)
                                {
                                    if (TmExchange.Equals("NSE"))
                                    {
                                        split2 = split[0].Split('|');
                                    }
                                    else
                                    {
                                        split2 = split[1].Split('|');
                                    }
                                    if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                    {
                                        if (!string.IsNullOrEmpty(Convert.ToString(split2[1])) && Convert.ToDouble(split2[1]) <= 0)
                                        {
                                            split2[1] = split2[2];
                                        }
                                        if (!txtPrice.Focused && (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange))
                                        {
                                            txtPrice.Text = string.IsNullOrEmpty(Convert.ToString(split2[1])) ? "0.0" : split2[1];
                                            _orderEntryView.SetkeyValuetradingObject((int)FieldConst.Order_price, String.Format("{0:F2}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(split2[1])) ? "0.0" : split2[1])));
                                            _orderEntryView.SetkeyValuetradingObject((int)FieldConst.DefaultOrderValue, (string.IsNullOrEmpty(Convert.ToString(split2[1])) ? "1" : "0").ToString());

                                            if (_pricechange)
                                                txtTotalQty.Focus();

                                            _pricechange = false;
                                        }
                                    }
                                }


                                // The exchange labels change only when the price has no '/';
                                // otherwise the old text stays. The '&' gives the label a keyboard
                                // access key when mnemonics are enabled.
                                if (!nseprice.Contains("/"))
                                {
                                    lblNSE.Text = "&NSE " + nseprice;
                                }

                                if (!bseprice.Contains("/"))
                                {
                                    lblBSE.Text = "&BSE " + bseprice;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogger.HandleError("SetUrlDetail() : ", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SetUrlDetail() : ", ex);
            }
        }


        /// <summary>
        /// Compares field 1 of the two records, which is the bid for a sell order and the offer
        /// otherwise, and puts the better one after " * " in the window title. Both prices must be
        /// present and positive; otherwise any earlier suffix is removed. A non-numeric price
        /// throws, and the empty catch leaves the title unchanged.
        /// </summary>
        private void SetBestOfNSEBSE(string[] split)
        {
            try
            {
                string[] nsepriceArr = split[0].Split('|');
                string[] bsepriceArr = split[1].Split('|');

                if (!string.IsNullOrEmpty(Convert.ToString(nsepriceArr[1])) && Convert.ToDouble(nsepriceArr[1]) > 0 && !string.IsNullOrEmpty(Convert.ToString(bsepriceArr[1])) && Convert.ToDouble(bsepriceArr[1]) > 0)
                {
                    // For a sell order the higher bid wins and for a buy order the lower offer
                    // wins. Equal prices name no exchange. Example: a sell with NSE "101.5" and
                    // BSE "101.4" gives "Best Bid : 101.5 in NSE".
                    if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                    {
                        if (Convert.ToDouble(nsepriceArr[1]) == Convert.ToDouble(bsepriceArr[1]))
                        {
                            BestPriceExecution = "Best Bid : " + nsepriceArr[1].ToString();
                        }
                        else if (Convert.ToDouble(nsepriceArr[1]) > Convert.ToDouble(bsepriceArr[1]))
                        {
                            BestPriceExecution = "Best Bid : " + nsepriceArr[1].ToString() + " in NSE";
                        }
                        else
                        {
                            BestPriceExecution = "Best Bid : " + bsepriceArr[1].ToString() + " in BSE";
                        }
                    }
                    else
                    {
                        if (Convert.ToDouble(nsepriceArr[1]) == Convert.ToDouble(bsepriceArr[1]))
                        {
                            BestPriceExecution = "Best Offer : " + nsepriceArr[1].ToString();
                        }
                        else if (Convert.ToDouble(nsepriceArr[1]) < Convert.ToDouble(bsepriceArr[1]))
                        {
                            BestPriceExecution = "Best Offer : " + nsepriceArr[1].ToString() + " in NSE";
                        }
                        else
                        {
                            BestPriceExecution = "Best Offer : " + bsepriceArr[1].ToString() + " in BSE";
                        }
                    }

                    if (!string.IsNullOrEmpty(BestPriceExecution))
                    {
                        // Everything from the first '*' on is treated as the previous suffix and
                        // removed, so repeated updates never stack.
                        string OrignralText = this.Text.Split('*')[0].Trim();
                        // The divisor is 6 for a title over 75 characters or a window wider than
                        // 1000 pixels, and 5 otherwise.
                        int MultiplyBy = OrignralText.Length > 75 ? 6 : 5;
                        if (this.Width > 1000)
                        {
                            MultiplyBy = 6;
                        }
                        // Pads the title so the suffix sits further right. Example: width 800, a
                        // 20-character title and a 22-character suffix give 800/5 - 42 = 118, so
                        // the title is padded to 138 characters. A total below the title's length
                        // leaves it unpadded, and a negative total throws and is swallowed.
                        int padingLenth = Convert.ToInt32(this.Width / MultiplyBy) - (OrignralText.Length + BestPriceExecution.Length);
                        this.Text = OrignralText.PadRight(OrignralText.Length + padingLenth, ' ') + " * " + BestPriceExecution;

                    }

                }
                else
                {
                    // With a missing or non-positive price on either exchange, the best-price text
                    // and the title suffix are both removed.
                    BestPriceExecution = string.Empty;
                    this.Text = this.Text.Split('*')[0].Trim();
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the $Keys$ and $COLUMNS$ placeholders of the configured combined-details URL and
        /// returns whatever ReadURL fetched. Any failure is logged and null is returned, so callers
        /// must handle null.
        /// </summary>
        private string GetCombinedDetails(string scripCode, string ColName)
        {
            try
            {
                string CombinedUrl = ConfigurationService.GetCombinedDetails();
                CombinedUrl = CombinedUrl.Replace("$Keys$", scripCode);
                CombinedUrl = CombinedUrl.Replace("$COLUMNS$", ColName);

                ReadURL ReadURLdata = new ReadURL(CombinedUrl, false, true);
                string CombinedResult = ReadURLdata.UrlData;
                return CombinedResult;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("GetCombinedDetails() : ", ex);
            }

            return null;
        }

        #endregion

        #region Open_ClientMap
        /// <summary>
        /// Returns whether the typed client exists in the client map. The text is read only when no
        /// caption is required or txtClient has focus; otherwise the empty string is checked. A
        /// lone single quote is sent as a double quote. The DAL is disposed by the using block.
        /// </summary>
        public bool openClientMap(object sender, EventArgs e, bool isCtrlCaptionRequired)
        {
            var clientName = String.Empty;

            if ((isCtrlCaptionRequired == false || txtClient.Focused == true))
            {

                clientName = txtClient.Text.ToString();
            }

            if (clientName.Equals("'"))
            {
                clientName = "\"";
            }

            using (MapClientDAL mapClientDAL = new MapClientDAL())
            {
                // On an unknown client, focus moves to the sender, which must be a Button or the
                // cast throws, and false is returned.
                if (mapClientDAL.IsClientIdPresent(clientName) == false)
                {
                    ((System.Windows.Forms.Button)sender).Focus();
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region cboProductType_SelectedIndexChanged (MPT-MDT)
        /// <summary>
        /// Runs the Leave logic first and then reads the product type from the view. "MPT" in any
        /// case moves focus to the trigger price box. Any exception, including a missing view, is
        /// swallowed.
        /// </summary>
        private void cboProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.cboProductType_Leave(sender, e);

                if (_orderEntryView.GetValue((int)FieldConst.Order_ProductType).ToString().ToUpper().Equals("MPT"))
                {
                    txtTrigPrice.Focus();
                }
            }
            catch
            {
            }
        }
        #endregion


        #region txtDerOrderInstrumentName_Leave
        /// <summary>
        /// CommonUtility.isSpread is reached through the type, so it is static and shared; leaving
        /// the instrument box resets it for every reader.
        /// </summary>
        private void txtDerOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            CommonUtility.isSpread = false;
        }
        #endregion

    }
}
