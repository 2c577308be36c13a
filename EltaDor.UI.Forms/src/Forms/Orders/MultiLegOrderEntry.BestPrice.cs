/*
 * Fills the legs of a multi-leg order form from market data and from a research call.
 * GetUrlDetails queries the feed API's GetSpecifiedQuote service twice, once for the scrip on its
 * own exchange and once for the matching NSE or BSE ticker, and returns a pipe-separated string
 * for the better quote. In the COMBINEDANYORDER view, ShowUsingGrabQty parses that string. In the
 * other views it splits the wanted quantity over rows of BestBuyTable or BestSellTable, keeping
 * the running split in the Ex1, Ex2, Ex1Qty, Ex2Qty, Ex1Price and Ex2Price fields.
 * ShowFromResearchCall copies fixed positions of ConfigurationService.arrResearchCall into two or
 * three legs. After setting a symbol in code, each method calls that leg's Leave handler directly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using System.Data;
using System.Web.Script.Serialization;
using System.Collections.Generic;

#region User defined namespaces

using EltaDor.Framework;
using static EltaDor.Framework.EltaDorApplication;
using EltaDor.Framework.Services;
using EltaDor.DataFeed;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

    #endregion

namespace EltaDor.UI.Forms.Orders
{
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {
        #region BestPrice Logic

        /// <summary>
        /// Calculates the BestPrice
        /// </summary>
        private string GetUrlDetails(string _buyOrSell, string Scrip, string Exch)
        {
            // Returns "exchange|qty|price" for the chosen quote, followed by
            // "|otherQty|otherPrice|otherTicker" from the other exchange when both calls gave a
            // quote. An exception leaves it as far as it got, which is empty if the failure
            // came before the choice.
            string bestrate = string.Empty;
            // Qty and Price hold the chosen quote's quantity and bid or offer price as text. They
            // stay empty when no quote qualifies, which gives a result such as "||" with only the
            // separators.
            string Qty = string.Empty;
            string Price = string.Empty;
            try
            {
                string strcols = string.Empty;
                // A sell reads the bid side and any other value reads the offer side. The columns
                // requested here must match the keys read from each quote below, or the dictionary
                // lookup throws KeyNotFoundException and the catch returns the result built so
                // far.
                if (_buyOrSell.Equals(BuyOrSellType.S.ToString()))
                {
                    strcols = "LTP,BidQty,BidPrice";
                }
                else
                {
                    strcols = "LTP,OfferQty,OfferPrice";
                }


                double price1 = 0.0;
                double price2 = 0.0;
                // The ticker is the exchange and the scrip joined by a dot, for example NSE.ABCEQ
                // for Exch NSE and Scrip ABCEQ.
                string url = "Tickers=" + Exch + "." + Scrip + "&Columns=" + strcols;
                JavaScriptSerializer js = new JavaScriptSerializer();
                // GetResponse hands back the body as a string, so the caller waits for each of the
                // two requests in turn.
                string baseUrl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + url;
                WebRequestProcessor WR = new WebRequestProcessor(baseUrl);
                string response = WR.GetResponse();
                // The reply is first read as a flat map of strings, so its data member is expected
                // as a string holding JSON text. That text is deserialized a second time into a
                // list of quote maps. A reply without a data key throws into the catch.
                Dictionary<string, string> deserializedValue = js.Deserialize<Dictionary<string, string>>(response);
                // When the reply yields no quote, response keeps the raw reply body. The later
                // checks for emptiness and for the NO TICKERS SPECIFIED text then work on that
                // body.
                if (deserializedValue != null)
                {
                    var quotes = js.Deserialize<List<Dictionary<string, string>>>(deserializedValue["data"].ToString());
                    if (quotes != null && quotes.Count > 0)
                    {
                        int count = 0;
                        // Each quote overwrites response, so with several quotes only the last is
                        // kept, in the form exchange|ticker|LTP|qty|price. The same five-field
                        // layout is built for the other exchange below.
                        foreach (var quote in quotes)
                        {
                            if (_buyOrSell.Equals(BuyOrSellType.S.ToString()))
                            {
                                response = quote["exchange"].ToString() + "|" + quote["ticker"].ToString() + "|" + quote["LTP"].ToString() + "|" + quote["BidQty"].ToString() + "|" + quote["BidPrice"].ToString();
                            }
                            else
                            {
                                response = quote["exchange"].ToString() + "|" + quote["ticker"].ToString() + "|" + quote["LTP"].ToString() + "|" + quote["OfferQty"].ToString() + "|" + quote["OfferPrice"].ToString();
                            }
                            count++;
                        }
                    }
                }

                string url1 = "";
                // The other exchange's ticker is derived from Scrip. From NSE, the last two
                // characters are dropped for BSE, so ABCEQ gives BSE.ABC. From any other exchange,
                // EQ is appended for NSE, so ABC gives NSE.ABCEQ. When Exch is NSE and Scrip is
                // shorter than two characters, Substring throws into the catch.
                if (Exch.Equals("NSE"))
                {
                    url1 = "Tickers=BSE." + Convert.ToString(Scrip.Substring(0, Scrip.Length - 2)) + "&Columns=" + strcols;
                }
                else
                {
                    url1 = "Tickers=NSE." + Scrip + "EQ&Columns=" + strcols; ;
                }
                // The second request repeats the first with the derived ticker. Its reply lands in
                // response1 in the same five-field form, or stays the raw body.
                JavaScriptSerializer js1 = new JavaScriptSerializer();
                string baseUrl1 = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + url1;
                WebRequestProcessor WR1 = new WebRequestProcessor(baseUrl1);
                string response1 = WR1.GetResponse();
                Dictionary<string, string> deserializedValue1 = js1.Deserialize<Dictionary<string, string>>(response1);
                if (deserializedValue1 != null)
                {
                    var quotes1 = js1.Deserialize<List<Dictionary<string, string>>>(deserializedValue1["data"].ToString());
                    if (quotes1 != null && quotes1.Count > 0)
                    {
                        int count = 0;
                        foreach (var quote1 in quotes1)
                        {
                            if (_buyOrSell.Equals(BuyOrSellType.S.ToString()))
                            {
                                response1 = quote1["exchange"].ToString() + "|" + quote1["ticker"].ToString() + "|" + quote1["LTP"].ToString() + "|" + quote1["BidQty"].ToString() + "|" + quote1["BidPrice"].ToString();
                            }
                            else
                            {
                                response1 = quote1["exchange"].ToString() + "|" + quote1["ticker"].ToString() + "|" + quote1["LTP"].ToString() + "|" + quote1["OfferQty"].ToString() + "|" + quote1["OfferPrice"].ToString();
                            }
                            count++;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(response))
                {
                    if (response.Split('|').Length >= 3)
                    {
                        if (response.Split('|')[2] != "")
                        {
                            price1 = Convert.ToDouble(response.Split('|')[2]);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(response1))
                {
                    if (response1.Split('|').Length >= 3)
                    {
                        if (response1.Split('|')[2] != "")
                        {
                            price2 = Convert.ToDouble(response1.Split('|')[2]);
                        }
                    }
                }
                // The quote of the exchange with the better price (the lower for a buy, the higher
                // for a sell) is used when it is non-empty and lacks "NO TICKERS SPECIFIED".
                // Otherwise the other exchange's quote is used. If neither qualifies, the
                // exchange, qty and price stay empty.
                if (_buyOrSell.Equals(BuyOrSellType.B.ToString()))
                {
                    // Buy example: LTPs of 101.5 on the first exchange and 101.75 on the other
                    // make price1 <= price2, so the first quote is taken; equal LTPs also favour
                    // the first. When price1 is 0, the other quote is preferred if its LTP is
                    // positive or the first reply is empty. With both LTPs at 0 and a first reply
                    // present, the first quote is preferred.
                    if (price1 <= price2 && price1 > 0)
                    {
                        if (!string.IsNullOrEmpty(response) && !response.ToUpper().Contains("NO TICKERS SPECIFIED"))
                        {
                            bestrate = response.Split('|')[0];
                            Qty = response.Split('|')[3];
                            Price = response.Split('|')[4];
                        }
                        else if (!string.IsNullOrEmpty(response1) && !response1.ToUpper().Contains("NO TICKERS SPECIFIED"))
                        {
                            bestrate = response1.Split('|')[0];
                            Qty = response1.Split('|')[3];
                            Price = response1.Split('|')[4];
                        }
                    }
                    else if (price2 > 0 || string.IsNullOrEmpty(response))
                    {
                        if (!string.IsNullOrEmpty(response1) && !response1.ToUpper().Contains("NO TICKERS SPECIFIED"))
                        {
                            bestrate = response1.Split('|')[0];
                            Qty = response1.Split('|')[3];
                            Price = response1.Split('|')[4];
                        }
                        else if (!string.IsNullOrEmpty(response) && !response.ToUpper().Contains("NO TICKERS SPECIFIED"))
                        {
                            bestrate = response.Split('|')[0];
                            Qty = response.Split('|')[3];
                            Price = response.Split('|')[4];
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(response) && !response.ToUpper().Contains("NO TICKERS SPECIFIED"))
                        {
                            bestrate = response.Split('|')[0];
                            Qty = response.Split('|')[3];
                            Price = response.Split('|')[4];
                        }
                        else if (!string.IsNullOrEmpty(response1) && !response1.ToUpper().Contains("NO TICKERS SPECIFIED"))
                        {
                            bestrate = response1.Split('|')[0];
                            Qty = response1.Split('|')[3];
                            Price = response1.Split('|')[4];
                        }
                    }
                }
                else
                {
                    // Sell example: with the same LTPs, 101.5 >= 101.75 fails, so the other
                    // exchange's quote is taken when it qualifies. Equal LTPs favour the first
                    // exchange. An empty other reply sends control to the first quote whatever the
                    // prices.
                    if (price1 >= price2 || string.IsNullOrEmpty(response1))
                    {
                        if (!string.IsNullOrEmpty(response) && !response.ToUpper().Contains("NO TICKERS SPECIFIED"))
                        {
                            bestrate = response.Split('|')[0];
                            Qty = response.Split('|')[3];
                            Price = response.Split('|')[4];
                        }
                        else if (!string.IsNullOrEmpty(response1) && !response1.ToUpper().Contains("NO TICKERS SPECIFIED"))
                        {
                            bestrate = response1.Split('|')[0];
                            Qty = response1.Split('|')[3];
                            Price = response1.Split('|')[4];
                        }
                    }
                    else if (!string.IsNullOrEmpty(response1) && !response1.ToUpper().Contains("NO TICKERS SPECIFIED"))
                    {
                        bestrate = response1.Split('|')[0];
                        Qty = response1.Split('|')[3];
                        Price = response1.Split('|')[4];
                    }
                    else if (!string.IsNullOrEmpty(response) && !response.ToUpper().Contains("NO TICKERS SPECIFIED"))
                    {
                        bestrate = response.Split('|')[0];
                        Qty = response.Split('|')[3];
                        Price = response.Split('|')[4];
                    }
                }
                // When both exchanges gave a quote, the other exchange's qty, price and ticker are
                // appended from the quote not picked above. Callers read them at indices 3, 4 and 5.
                if (response.Split('|').Length > 4 && response1.Split('|').Length > 4)
                {
                    // The quote not chosen is found by comparing exchange names: when the chosen
                    // exchange equals the other reply's exchange, the first reply is the other
                    // one. For example, take a first reply of NSE|ABCEQ|101.2|200|101 and BSE
                    // chosen at qty 150 and price 100.5. The result is
                    // BSE|150|100.5|200|101|ABCEQ.
                    string other = bestrate.Equals(response1.Split('|')[0]) ? response : response1;
                    bestrate = bestrate + "|" + Qty + "|" + Price + "|" + other.Split('|')[3] + "|" + other.Split('|')[4] + "|" + other.Split('|')[1];
                }
                else
                {
                    // With only one reply in quote form, the result has three fields, and
                    // ShowUsingGrabQty then does not open leg 2 from it.
                    bestrate = bestrate + "|" + Qty + "|" + Price;
                }
            }
            catch (Exception ex)
            {
                // The log line carries the exception message and stack trace, and no exception
                // reaches the caller.
                ErrorLogger.Errorlog("OpenOrderFormFromDPH :" + ex.Message + ex.StackTrace);
            }
            return bestrate;
        }

        #endregion

        #region Show Using GrabQty
        /// <summary>
        /// Displays Based on Combined Orders
        /// </summary>
        private void ShowUsingGrabQty()
        {
            try
            {
                // Two-leg mode is selected before the legs are filled and set again at the end of
                // the try block. The form therefore ends in two-leg mode when no exception is
                // thrown.
                cboLeg.Text = "2Leg";
                if (_viewName.Equals("COMBINEDANYORDER"))
                {
                    // Without a selected packet in the application controller, the any-order view
                    // leaves both legs as they are.
                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {
                        // Price is the pipe string from GetUrlDetails. When it is empty, the
                        // quantity parse below throws and the catch shows the error, leaving only
                        // the exchange and symbol filled.
                        string Price = GetUrlDetails(_buyOrSell.ToString().Substring(0, 1), EltaDorApplication.ApplicationController.SelectedPacket.ScripCode, EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                        // Field 0 of the result is the exchange with the better quote, so leg 1's
                        // exchange may differ from the packet's own source.
                        if (!string.IsNullOrEmpty(Price))
                        {
                            cboExchangeL1.Text = Price.Split('|')[0].ToString();
                        }
                        else
                        {
                            cboExchangeL1.Text = EltaDorApplication.ApplicationController.SelectedPacket.SourceName;
                        }
                        txtSymbol1.Text = EltaDorApplication.ApplicationController.SelectedPacket.ShortName;
                        // The Leave handler is called directly so that its processing of a symbol
                        // runs for text set in code, where no focus change occurs.
                        txtSymbol1_Leave(txtSymbol1, new EventArgs());
                        if (!string.IsNullOrEmpty(Price))
                        {
                            // Field 2 of the result is the chosen bid or offer price. This differs
                            // from field 2 of a raw quote, which is the LTP.
                            txtPrice1.Text = Price.Split('|')[2].ToString();
                        }
                        // The second leg is opened only when the wanted quantity exceeds the best
                        // quote's quantity and the other exchange shows a positive quantity. It
                        // gets the other exchange, its ticker, its full quantity (cut below to what
                        // leg 1 leaves) and its price.
                        // Otherwise leg 2 stays off, though two-leg mode and leg 1's exchange have
                        // enabled it by now.
                        pnlLeg2.Enabled = false;
                        // Field 1 is the best quote's quantity. Example: with _availableQty 500
                        // and field 1 at 200, leg 2 is considered; with field 1 at 600, leg 2
                        // stays off.
                        if (_availableQty > Convert.ToInt32(Price.Split('|')[1]))
                        {
                            if (Price.Split('|').Length > 4)
                            {
                                if (!string.IsNullOrEmpty(Convert.ToString(Price.Split('|')[3])))
                                {
                                    if (Convert.ToInt32(Price.Split('|')[3]) > 0)
                                    {
                                        pnlLeg2.Enabled = true;
                                        // Leg 2 takes whichever of NSE and BSE leg 1 did not, and
                                        // field 5 supplies its ticker.
                                        cboExchangeL2.Text = Price.Split('|')[0].ToString().Equals("NSE") ? "BSE" : "NSE";
                                        txtSymbol2.Text = Price.Split('|')[5].ToString();
                                        txtSymbol2_Leave(txtSymbol2, new EventArgs());
                                        // Fields 3 and 4 fill leg 2's quantity and price, with 0
                                        // and 0.0 standing in for empty text.
                                        txtTotalQty2.Text = (string.IsNullOrEmpty(Convert.ToString(Price.Split('|')[3])) ? 0 : Convert.ToInt32(Price.Split('|')[3])).ToString();
                                        txtPrice2.Text = (string.IsNullOrEmpty(Convert.ToString(Price.Split('|')[4])) ? 0.0 : Convert.ToDouble(Price.Split('|')[4])).ToString();
                                        // Leg 2 copies leg 1's side. Its panel turns blue for BUY
                                        // and red for anything else.
                                        cboBuySell2.SelectedIndex = cboBuySell1.SelectedIndex;
                                        if (cboBuySell2.Text.Equals("BUY"))
                                        {
                                            pnlLeg2.BackColor = BlueColor;
                                        }
                                        else
                                        {
                                            pnlLeg2.BackColor = RedColor;
                                        }
                                    }
                                }
                            }
                        }
                        if (Price.Split('|').Length > 4)
                        {
                            // Leg 1 takes everything the other exchange cannot, which is avail -
                            // qty2. For example, avail 500, qty1 200 and qty2 100 give leg 1 400
                            // and leg 2 100. When the two quotes already cover the wanted amount
                            // and leg 2 is on, leg 1 takes its whole quote and leg 2 the rest; with
                            // leg 2 off, leg 1 takes the grab quantity as typed.
                            if (_availableQty > (Convert.ToInt32(Price.Split('|')[1]) + (!string.IsNullOrEmpty(Convert.ToString(Price.Split('|')[3])) ? Convert.ToInt32(Price.Split('|')[3]) : 0)))
                            {
                                txtTotalQty1.Text = (Convert.ToInt32(Price.Split('|')[1]) + (_availableQty - (Convert.ToInt32(Price.Split('|')[1]) + (!string.IsNullOrEmpty(Convert.ToString(Price.Split('|')[3])) ? Convert.ToInt32(Price.Split('|')[3]) : 0)))).ToString();
                            }
                            else if (_availableQty > Convert.ToInt32(Price.Split('|')[1]))
                            {
                                txtTotalQty1.Text = Price.Split('|')[1].ToString();
                                txtTotalQty2.Text = (_availableQty - Convert.ToInt32(Price.Split('|')[1])).ToString();
                            }
                            else
                            {
                                txtTotalQty1.Text = txtGrabQty.Text;
                            }
                        }
                        else
                        {
                            // A three-field result, which comes from only one usable reply, also
                            // gives leg 1 the grab quantity as typed.
                            txtTotalQty1.Text = txtGrabQty.Text;
                        }
                    }
                }
                else
                {
                    // The best-buy and best-sell views fill the legs from depth rows instead of
                    // quotes. They walk the rows in price order and take quantity greedily until
                    // _availableQty is covered.
                    DataRow[] drs;
                    if (_viewName.Equals("COMBINEDBESTBUY"))
                    {
                        // Bids are walked from the highest rate down, offers (below) from the
                        // lowest up. Columns are 0 = exchange, 1 = rate, 2 = quantity.
                        drs = BestBuyTable.Select("", "BestBuyRate desc");
                    }
                    else
                    {
                        drs = BestSellTable.Select("", "BestSellRate");
                    }
                    if (drs != null && drs.Length > 0)
                    {
                        // Exch1Price and Exch2Price keep "0.0" as a marker for no rate taken yet.
                        // As a result, each exchange's price is the rate of its first row in the
                        // sorted walk, which is its best one.
                        string Exch1Price = "0.0";
                        string Exch2Price = "0.0";
                        int availCal = 0;
                        // The Ex fields are class state that the loop accumulates with +=, so they
                        // are reset here. Without the reset, a repeated call would add to the
                        // previous split.
                        Ex1Qty = 0;
                        Ex2Qty = 0;
                        Ex1 = "";
                        Ex2 = "";
                        // Rows with zero or negative quantity are skipped. The first exchange seen
                        // becomes Ex1, and its rows add to Ex1Qty. Rows of any other exchange add
                        // to Ex2Qty, with Ex2 set to that row's exchange. Each row adds its own
                        // quantity or, if smaller, what is still wanted.
                        foreach (DataRow dr in drs)
                        {
                            var rowValues = dr.ItemArray;
                            if (Convert.ToInt32(rowValues[2]) > 0)
                            {
                                // Example for the best-buy view with _availableQty 300 and rows
                                // NSE 101 x100, BSE 100.5 x150 and NSE 100 x200. Ex1 becomes NSE
                                // with 100 at 101, and Ex2 becomes BSE with 150 at 100.5. That
                                // leaves 50, which NSE takes, so each side ends at 150 and the
                                // next row breaks the loop.
                                availCal = _availableQty - (Ex1Qty + Ex2Qty);
                                if (availCal <= 0)
                                {
                                    break;
                                }
                                if (string.IsNullOrEmpty(Ex1))
                                {
                                    Ex1 = rowValues[0].ToString();
                                    if (availCal > Convert.ToInt32(rowValues[2]))
                                    {
                                        Ex1Qty += Convert.ToInt32(rowValues[2]);
                                    }
                                    else
                                    {
                                        Ex1Qty += availCal;
                                    }
                                    if (Exch1Price.Equals("0.0"))
                                    {
                                        Exch1Price = rowValues[1].ToString();
                                    }
                                }
                                else if (Ex1.Equals(rowValues[0].ToString()))
                                {

                                    if (availCal > Convert.ToInt32(rowValues[2]))
                                    {
                                        Ex1Qty += Convert.ToInt32(rowValues[2]);
                                    }
                                    else
                                    {
                                        Ex1Qty += availCal;
                                    }
                                    if (Exch1Price.Equals("0.0"))
                                    {
                                        Exch1Price = rowValues[1].ToString();
                                    }
                                }
                                else if (!Ex1.Equals(rowValues[0].ToString()))
                                {
                                    Ex2 = rowValues[0].ToString();
                                    if (availCal > Convert.ToInt32(rowValues[2]))
                                    {
                                        Ex2Qty += Convert.ToInt32(rowValues[2]);
                                    }
                                    else
                                    {
                                        Ex2Qty += availCal;
                                    }
                                    if (Exch2Price.Equals("0.0"))
                                    {
                                        Exch2Price = rowValues[1].ToString();
                                    }
                                }
                            }
                        }
                        // The chosen rates are copied into the Ex1Price and Ex2Price fields, which
                        // the shortfall split below parses as numbers.
                        Ex1Price = Exch1Price;
                        Ex2Price = Exch2Price;
                        // When every row had zero quantity, Ex1 and Ex2 stay empty. Leg 1 then
                        // keeps its exchange, symbol and price, and leg 2 is cleared below. The
                        // shortfall step then puts all of a positive _availableQty on leg 1.
                        if (!string.IsNullOrEmpty(Ex1))
                        {
                            cboExchangeL1.Text = Ex1;
                            if (Ex1.Equals("NSE") || Ex1.Equals("MCX") || Ex1.Equals("CDNSE"))
                            {
                                // The symbol is the part of _Exch1Code before the first '~', or
                                // all of it when there is no '~'.
                                txtSymbol1.Text = _Exch1Code.Split('~')[0].ToString();
                            }
                            else
                            {
                                txtSymbol1.Text = _Exch1Code.Split('~')[0].ToString();
                            }
                            txtSymbol1_Leave(txtSymbol1, new EventArgs());
                            txtTotalQty1.Text = Ex1Qty.ToString();
                            txtPrice1.Text = Ex1Price;
                            // The best-buy view lists bids, so leg 1 gets index 1, the side that
                            // ShowFromResearchCall pairs with SELL. The best-sell view gets index
                            // 0, which is paired there with BUY.
                            if (_viewName.Equals("COMBINEDBESTBUY"))
                            {
                                cboBuySell1.SelectedIndex = 1;
                            }
                            else
                            {
                                cboBuySell1.SelectedIndex = 0;
                            }
                        }
                        // Leg 2 is filled only when a second exchange supplied quantity, and its
                        // symbol is taken from _Exch2Code in the same way.
                        if (!string.IsNullOrEmpty(Ex2))
                        {
                            pnlLeg2.Enabled = true;
                            cboExchangeL2.Text = Ex2;
                            if (Ex2.Equals("NSE") || Ex2.Equals("MCX") || Ex2.Equals("CDNSE"))
                            {
                                txtSymbol2.Text = _Exch2Code.Split('~')[0].ToString();
                            }
                            else
                            {
                                txtSymbol2.Text = _Exch2Code.Split('~')[0].ToString();
                            }
                            txtSymbol2_Leave(txtSymbol2, new EventArgs());
                            txtTotalQty2.Text = Ex2Qty.ToString();
                            txtPrice2.Text = Ex2Price;
                            cboBuySell2.SelectedIndex = cboBuySell1.SelectedIndex;
                            if (cboBuySell2.Text.Equals("BUY"))
                            {
                                pnlLeg2.BackColor = BlueColor;
                            }
                            else
                            {
                                pnlLeg2.BackColor = RedColor;
                            }
                        }
                        else
                        {
                            // With no second exchange, leg 2 is reset to blank text, zero quantity
                            // and zero price, turned grey and disabled, but it keeps leg 1's side.
                            pnlLeg2.BackColor = Color.DarkGray;
                            cboBuySell2.SelectedIndex = cboBuySell1.SelectedIndex;
                            cboExchangeL2.Text = "";
                            txtSymbol2.Text = "";
                            txtTotalQty2.Text = "0";
                            txtPrice2.Text = "0.0";
                            pnlLeg2.Enabled = false;
                        }
                        // When the depth could not cover _availableQty, the shortfall goes to the
                        // leg with the better rate: the higher rate for index 1 and the lower
                        // otherwise. A missing Ex2 sends it to leg 1, and equal rates send it to
                        // leg 2. Example: selling 500 with Ex1 at 200 for 101 and Ex2 at 100 for
                        // 100.5 leaves 200, so leg 1 becomes 400.
                        if (_availableQty > (Ex1Qty + Ex2Qty))
                        {
                            int binarySel = cboBuySell1.SelectedIndex;
                            if (binarySel.Equals(1))
                            {
                                if (string.IsNullOrEmpty(Ex2) || Convert.ToDouble(Ex1Price) > Convert.ToDouble(Ex2Price))
                                {
                                    txtTotalQty1.Text = (Ex1Qty + (_availableQty - (Ex1Qty + Ex2Qty))).ToString();
                                }
                                else
                                {
                                    txtTotalQty2.Text = (Ex2Qty + (_availableQty - (Ex1Qty + Ex2Qty))).ToString();
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(Ex2) || Convert.ToDouble(Ex1Price) < Convert.ToDouble(Ex2Price))
                                {
                                    txtTotalQty1.Text = (Ex1Qty + (_availableQty - (Ex1Qty + Ex2Qty))).ToString();
                                }
                                else
                                {
                                    txtTotalQty2.Text = (Ex2Qty + (_availableQty - (Ex1Qty + Ex2Qty))).ToString();
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(_Exch1Code))
                    {
                        cboExchangeL1.Text = "NSE";
                        txtSymbol1.Text = _Exch1Code;
                        txtSymbol1_Leave(txtSymbol1, new EventArgs());
                        if (!string.IsNullOrEmpty(_Exch2Code))
                        {
                            txtSymbol2.Text = _Exch2Code;
                            cboExchangeL2.Text = "BSE";
                        }
                        else
                        {
                            pnlLeg2.Enabled = false;
                        }
                    }
                    else if (!string.IsNullOrEmpty(_Exch2Code))
                    {
                        cboExchangeL1.Text = "BSE";
                        txtSymbol1.Text = _Exch2Code;
                        txtSymbol1_Leave(txtSymbol1, new EventArgs());
                        pnlLeg2.Enabled = false;
                        cboBuySell2.SelectedIndex = cboBuySell1.SelectedIndex;
                    }
                }
                cboLeg.Text = "2Leg";
            }
            catch (Exception ex)
            {
                // Any exception, such as the quantity parse of an empty quote result, is shown in
                // a message box titled Combined OrderEntry. Fields set before the exception stay
                // filled.
                EltaDor.UI.Utility.CommonUtility.ShowMessage(ex.Message, "Combined OrderEntry", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ShowFromResearchCall
        /// <summary>
        /// Copies a research call held in ConfigurationService.arrResearchCall into the two or
        /// three legs already chosen in cboLeg, and only when ActiveForm equals
        /// OPENFROMBROADCASTMSG. The positions used are 0 for side, 1 for exchange, 2 checked for a
        /// hyphen, 3 for leg 1 price, 4 for trigger price, 5 for last leg price, 8 for symbol, 9
        /// for quantity and 10 for series.
        /// </summary>
        private void ShowFromResearchCall()
        {
            try
            {
                string activeWindow = string.Empty;
                if (this.ParentForm.ActiveMdiChild != null)
                {
                    activeWindow = this.ParentForm.ActiveMdiChild.Name.ToUpper();
                }
                if (ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                {
                    // Reading up to index 10 needs at least eleven entries. With fewer, the first
                    // missing index throws and the empty catch ends the method, keeping the fields
                    // already set.
                    if (ConfigurationService.arrResearchCall.Count > 0)
                    {
                        // Any cboLeg text other than 2Leg or 3Leg leaves the form unchanged.
                        if (cboLeg.Text.Equals("2Leg"))
                        {
                            // Every leg gets the same exchange and symbol, taken from positions 1
                            // and 8.
                            cboExchangeL1.Text = ConfigurationService.arrResearchCall[1].ToString();
                            txtSymbol1.Text = ConfigurationService.arrResearchCall[8].ToString();
                            txtSymbol1_Leave(txtSymbol1, new EventArgs());
                            cboExchangeL2.Text = ConfigurationService.arrResearchCall[1].ToString();
                            txtSymbol2.Text = ConfigurationService.arrResearchCall[8].ToString();
                            txtSymbol2_Leave(txtSymbol2, new EventArgs());
                            // Series and the first instrument entry are set only for NSE or BSE
                            // calls whose position 2 contains no hyphen.
                            if (ConfigurationService.arrResearchCall[1].ToString().Equals("NSE") || ConfigurationService.arrResearchCall[1].ToString().Equals("BSE"))
                            {
                                if (!ConfigurationService.arrResearchCall[2].ToString().Contains("-"))
                                {
                                    txtSeries1.Text = ConfigurationService.arrResearchCall[10].ToString();
                                    txtSeries2.Text = ConfigurationService.arrResearchCall[10].ToString();
                                    cboInstrumentName1.SelectedIndex = 0;
                                    cboInstrumentName2.SelectedIndex = 0;
                                }
                            }
                            // Quantity is copied to every leg only when position 9 is a positive
                            // integer. Non-numeric text makes Convert.ToInt32 throw into the empty
                            // catch.
                            if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[9].ToString()) && Convert.ToInt32(ConfigurationService.arrResearchCall[9].ToString()) > 0)
                            {
                                txtTotalQty1.Text = ConfigurationService.arrResearchCall[9].ToString();
                                txtTotalQty2.Text = ConfigurationService.arrResearchCall[9].ToString();
                            }
                            // An empty leg 1 price becomes "0", while leg 2 keeps its current
                            // price when position 5 is empty.
                            if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[3].ToString()))
                            {
                                txtPrice1.Text = ConfigurationService.arrResearchCall[3].ToString();
                            }
                            else
                            {
                                txtPrice1.Text = "0";
                            }
                            if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[5].ToString()))
                            {
                                txtPrice2.Text = ConfigurationService.arrResearchCall[5].ToString();
                            }
                            // A trigger price in position 4 goes to leg 2 and overrides leg 2's
                            // price with "0", even when position 5 was just copied there.
                            if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[4].ToString()))
                            {
                                txtTrigPrice2.Text = ConfigurationService.arrResearchCall[4].ToString();
                                txtPrice2.Text = "0";
                            }
                            // Leg 1 follows the call's side, with an empty side treated as BUY,
                            // index 0 meaning BUY and index 1 meaning SELL. Leg 2 takes the
                            // opposite side, and any other text leaves both sides as they were.
                            if (string.IsNullOrEmpty(ConfigurationService.arrResearchCall[0].ToString()) || ConfigurationService.arrResearchCall[0].ToString().Equals("BUY"))
                            {
                                cboBuySell1.SelectedIndex = 0;
                                cboBuySell2.SelectedIndex = 1;
                            }
                            else if (ConfigurationService.arrResearchCall[0].ToString().Equals("SELL"))
                            {
                                cboBuySell1.SelectedIndex = 1;
                                cboBuySell2.SelectedIndex = 0;
                            }
                        }
                        else if (cboLeg.Text.Equals("3Leg"))
                        {
                            // The three-leg case repeats the two-leg steps with a third leg on the
                            // same exchange and symbol.
                            cboExchangeL1.Text = ConfigurationService.arrResearchCall[1].ToString();
                            txtSymbol1.Text = ConfigurationService.arrResearchCall[8].ToString();
                            txtSymbol1_Leave(txtSymbol1, new EventArgs());
                            cboExchangeL2.Text = ConfigurationService.arrResearchCall[1].ToString();
                            txtSymbol2.Text = ConfigurationService.arrResearchCall[8].ToString();
                            txtSymbol2_Leave(txtSymbol2, new EventArgs());
                            cboExchangeL3.Text = ConfigurationService.arrResearchCall[1].ToString();
                            txtSymbol3.Text = ConfigurationService.arrResearchCall[8].ToString();
                            txtSymbol3_Leave(txtSymbol3, new EventArgs());
                            if (ConfigurationService.arrResearchCall[1].ToString().Equals("NSE") || ConfigurationService.arrResearchCall[1].ToString().Equals("BSE"))
                            {
                                if (!ConfigurationService.arrResearchCall[2].ToString().Contains("-"))
                                {
                                    txtSeries1.Text = ConfigurationService.arrResearchCall[10].ToString();
                                    txtSeries2.Text = ConfigurationService.arrResearchCall[10].ToString();
                                    txtSeries3.Text = ConfigurationService.arrResearchCall[10].ToString();
                                    cboInstrumentName1.SelectedIndex = 0;
                                    cboInstrumentName2.SelectedIndex = 0;
                                    cboInstrumentName3.SelectedIndex = 0;
                                }
                            }
                            if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[9].ToString()) && Convert.ToInt32(ConfigurationService.arrResearchCall[9].ToString()) > 0)
                            {
                                txtTotalQty1.Text = ConfigurationService.arrResearchCall[9].ToString();
                                txtTotalQty2.Text = ConfigurationService.arrResearchCall[9].ToString();
                                txtTotalQty3.Text = ConfigurationService.arrResearchCall[9].ToString();
                            }
                            if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[3].ToString()))
                            {
                                txtPrice1.Text = ConfigurationService.arrResearchCall[3].ToString();
                            }
                            else
                            {
                                txtPrice1.Text = "0";
                            }
                            // Here position 5 prices leg 3, while position 4 still sets leg 2's
                            // trigger price and zeroes leg 2's price.
                            if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[5].ToString()))
                            {
                                txtPrice3.Text = ConfigurationService.arrResearchCall[5].ToString();
                            }
                            if (!string.IsNullOrEmpty(ConfigurationService.arrResearchCall[4].ToString()))
                            {
                                txtTrigPrice2.Text = ConfigurationService.arrResearchCall[4].ToString();
                                txtPrice2.Text = "0";
                            }
                            // Legs 2 and 3 both take the side opposite to leg 1.
                            if (string.IsNullOrEmpty(ConfigurationService.arrResearchCall[0].ToString()) || ConfigurationService.arrResearchCall[0].ToString().Equals("BUY"))
                            {
                                cboBuySell1.SelectedIndex = 0;
                                cboBuySell2.SelectedIndex = 1;
                                cboBuySell3.SelectedIndex = 1;
                            }
                            else if (ConfigurationService.arrResearchCall[0].ToString().Equals("SELL"))
                            {
                                cboBuySell1.SelectedIndex = 1;
                                cboBuySell2.SelectedIndex = 0;
                                cboBuySell3.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
