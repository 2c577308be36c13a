/*
 * Runs margin analysis for the order form and handles the enter, leave and key events of its
 * symbol, series, price, quantity, product type and trailing stop-loss fields. The leave handlers
 * compare a field with a cached value (_Scrip, _Qty, _Price, _tradingaccount or _Series). When the
 * value changed and the margin-analysis preference is on, they call CallMarginAnalysis, which
 * checks the inputs, refreshes the cache and runs MarginAnalysis synchronously. MarginAnalysis
 * posts the order details as JSON to the trading API and sends the returned message either to a
 * dialog or to MarginAnalysisDisplay, which rewrites it as a colored status-bar summary. A changed
 * symbol also has its ISIN code and token looked up in the exchange's ScripMaster table, restarts
 * the timer and loads a latest price. txtSymbol_TextChanged clears _Scrip so that the next leave
 * of the symbol box repeats that lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.DAL;
using Syncfusion.Windows.Forms;
using EltaDor.UI.CustomControls;
using EltaDor.DataFeed;
using System.Runtime.CompilerServices;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using System.Timers;
using System.Web.Script.Serialization;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Web;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderEntry : EltaDor.UI.Forms.Base.BaseForm, EltaDor.Framework.Interfaces.ISecurityToolbar, EltaDor.Framework.Interfaces.ICustomize, EltaDor.UI.Utility.IWorkspace
    {

        /// <summary>
        /// Doubles every single quote so the value can be placed inside a single-quoted SQL
        /// literal, for example O'NEIL becomes O''NEIL. A null value becomes an empty string, so
        /// the query then compares against ''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region Margin Analysis
        /// <summary>
        /// Builds the margin request, sends it, and routes the reply either to a dialog
        /// (frmButtonClick true) or to the status bar. The Quantity and Price fields of the request
        /// are read straight from txtTotalQty and txtPrice. Any exception is logged with its stack
        /// trace and nothing is displayed.
        /// </summary>
        private void MarginAnalysis(string Scrip, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick)
        {
            try
            {
                // Only one margin request can run at a time because the lock is held for the whole
                // web call and the display step. A second caller waits until the first one
                // finishes.
                lock (_lockMarginReq)
                {
                    // Reset first, so a reply without a TGAMessage, or no reply at all, does not
                    // leave the previous order's message in place.
                    TGAMessage = string.Empty;
                    if (string.IsNullOrEmpty(BuySellCaption))
                    {
                        // If no caption was set, it is derived from the _buyOrSell field. The
                        // local variable of the same name declared just below shadows that field
                        // for the rest of the method.
                        BuySellCaption = this._buyOrSell == EltaDor.Utility.Enums.BuyOrSellType.SELL ? "SELL" : "BUY";
                    }

                    string _productType = _orderEntryView.GetValue(EltaDor.Framework.Enums.TradingKeyType.ProductTypeOriValue).ToString();
                    // Only the first letter is sent as the indicator: "BUY" becomes "B" and "SELL"
                    // becomes "S".
                    string _buyOrSell = BuySellCaption.Substring(0, 1);
                    string _deliveryFlag = _orderEntryView.GetValue(EltaDor.Framework.Enums.TradingKeyType.DeliveryTypeOriValue).ToString();

                    // Maps the current action to AddModifyFlag without regard to case. ADDORDER
                    // gives 0, CONFIRM gives 1, and any other action gives 2.
                    int _Added = 0;
                    if (_action.ToString().ToUpper().Equals("ADDORDER"))
                    {
                        _Added = 0;
                    }
                    else if (_action.ToString().ToUpper().Equals("CONFIRM"))
                    {
                        _Added = 1;
                    }
                    else
                    {
                        _Added = 2;
                    }

                    string urldata = "";
                    Dictionary<string, string> dictobj = new Dictionary<string, string>();
                    dictobj.Add("ClientCode", ClientCode);
                    dictobj.Add("Source", EltaDorApplication.DealerInfo.Source);
                    dictobj.Add("TradingAccount", TradingAccount);
                    dictobj.Add("Exchange", Exchange);
                    // Scrip is the only value that is URL-encoded before serialization. For
                    // example, "A&B" is sent as "A%26B".
                    dictobj.Add("Scrip", HttpUtility.UrlEncode(Scrip));
                    dictobj.Add("BuySellIndicator", _buyOrSell);
                    dictobj.Add("Quantity", txtTotalQty.Text);
                    dictobj.Add("Price", txtPrice.Text);
                    // An empty trigger price is sent as "0". An empty order id is also sent as "0"
                    // on the next line.
                    dictobj.Add("TriggerPrice", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                    dictobj.Add("ProductType", _productType);
                    dictobj.Add("OrderId", (string.IsNullOrEmpty(_orderid) ? "0" : _orderid));
                    dictobj.Add("AddModifyFlag", Convert.ToString(_Added));
                    dictobj.Add("DeliveryFlag", _deliveryFlag);

                    // JavaScriptSerializer writes the dictionary as one flat JSON object whose
                    // property names are the keys added above.
                    var opserializer = new JavaScriptSerializer();
                    string urlto = opserializer.Serialize(dictobj);
                    string url = @"/TradingAPI/Services.ProcessRequest";
                    var webProcessor = new WebRequestProcessor(url, "POST", urlto, "GetMarginComputation", "Order");
                    // FetchedData is read right after the processor is constructed. A null result
                    // leaves urldata empty, so the status-bar path clears the label and the button
                    // path shows nothing.
                    var dictFetchedData = webProcessor.FetchedData;
                    if (dictFetchedData != null)
                    {
                        // CustomMessage is taken only when ErrorCode is 0. Any other code leaves
                        // urldata empty. A non-numeric code throws, and the outer catch logs it.
                        int _ErrorCode = Convert.ToInt32(dictFetchedData["ErrorCode"].ToString());
                        if (_ErrorCode.Equals(0))
                        {
                            urldata = dictFetchedData["CustomMessage"].ToString();
                        }

                        if (!string.IsNullOrEmpty(dictFetchedData["TGAMessage"].ToString()))
                        {
                            // Carriage returns are removed from the stored TGAMessage. Line feeds
                            // are kept.
                            TGAMessage = dictFetchedData["TGAMessage"].ToString().Replace("\r", "");
                        }
                    }


                    // The button path shows only a non-empty message and moves focus to Submit on
                    // OK. The status-bar path runs even for an empty message, which blanks the
                    // label.
                    if (frmButtonClick)
                    {
                        if (!string.IsNullOrEmpty(urldata))
                        {
                            if (CommonUtility.ShowMessage(urldata) == DialogResult.OK)
                            {
                                btnSubmit.Focus();
                            }
                        }
                    }
                    else
                    {
                        MarginAnalysisDisplay(urldata);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows margin details in a dialog. Calls from another thread are marshalled onto the UI
        /// thread through Invoke, which re-enters this method. Only two reply shapes produce a
        /// dialog, and any other text, or any exception (including a null argument), is ignored.
        /// </summary>
        private void MarginAnalysisPopUp(string urldata)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay method = new delMarginAnalysisDisplay(this.MarginAnalysisPopUp);
                    this.Invoke(method, new object[] { urldata });
                }
                else
                {
                    // For a reply starting with "0|", the seventh pipe-separated field holds the
                    // details. For example, "0|a|b|c|d|e|TEXT" has seven parts, so "TEXT" is
                    // shown. Fewer than seven parts, or an empty seventh field, shows nothing.
                    if (urldata.StartsWith("0|"))
                    {
                        if (urldata.Split('|').Length > 6)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                            {
                                string messagetobedisplayed = "Margin Details:                                                          \r\r\r\n" + urldata.Split('|')[6] + "                                                ";
                                if (CommonUtility.ShowMessage(messagetobedisplayed) == DialogResult.OK)
                                {
                                    btnSubmit.Focus();
                                }
                            }
                        }
                    }
                    else if (urldata.StartsWith("-"))
                    {
                        if (urldata.Split('|').Length > 1)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                            {
                                string messagetobedisplayed = "Margin Details:                                                          \r\r\r\n" + urldata.Split('|')[1] + "                                                ";
                                if (CommonUtility.ShowMessage(messagetobedisplayed) == DialogResult.OK)
                                {
                                    btnSubmit.Focus();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the margin reply into the status label and colors its figures. Calls from another
        /// thread are marshalled to the UI thread first. Any parse or conversion error is logged
        /// and leaves the label as far as it was written.
        /// </summary>
        private void MarginAnalysisDisplay(string urldata)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay method = new delMarginAnalysisDisplay(this.MarginAnalysisDisplay);
                    this.Invoke(method, new object[] { urldata });
                }
                else
                {

                    // A reply starting with "-" is shown as is in the label color, with each
                    // "\r\r" turned into a space, and no figures are colored.
                    if (urldata.StartsWith("-"))
                    {
                        toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                        toolStripOrderStatusLabel.Text = urldata.Replace("\r\r", " ").ToString();
                    }
                    else
                    {



                        // The label is cleared before the empty check, so an empty reply leaves a
                        // blank status bar.
                        toolStripOrderStatusLabel.Text = string.Empty;
                        if (string.IsNullOrEmpty(urldata))
                            return;

                        // Replaces the long labels of the reply with short ones that begin with ",
                        // ", so that the later comma split yields balance, margin and tentative
                        // balance. Both spellings of the tentative-balance label map to the same
                        // text.
                        urldata = urldata.Replace("Current Available Balance :", "[ Available Balance :  ");
                        urldata = urldata.Replace("Projected Margin Requirement for this Order :", ", Order Margin : ");
                        urldata = urldata.Replace("Tentative Post execution the Available Balance Would be :", ", Tentative Balance : ");
                        urldata = urldata.Replace("Tentative Post Execution Available Balance Would be :", ", Tentative Balance : ");


                        toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                        urldata = urldata.Replace("\r\r", ", ").ToString();
                        // Brackets are added only where they are missing, so a reply that already
                        // starts with "[" or ends with "]" is not wrapped a second time.
                        if (!urldata.Trim().StartsWith("["))
                        {
                            urldata = "[ " + urldata;
                        }
                        if (!urldata.Trim().EndsWith("]"))
                        {
                            urldata = urldata + " ]";
                        }


                        // Keeps at most the first three comma-separated parts and closes them with
                        // " ]". For example, "[ Available Balance :  1000, Order Margin : 200,
                        // Tentative Balance : 800 ]" splits into three parts and is rebuilt to the
                        // same text.
                        string[] ds = urldata.Split(',');
                        toolStripOrderStatusLabel.Text = ds[0] + "," + (ds.Length > 1 ? ds[1] : "") + "," + (ds.Length > 2 ? ds[2].TrimEnd().TrimEnd(']').TrimEnd() : "") + " ]";



                        // Coloring runs only when an order-margin part exists. Each figure is
                        // located by the fixed length of its label: 23 characters for "[ Available
                        // Balance :  ", 17 for ", Order Margin : " and 22 for ", Tentative Balance
                        // : ". Positive figures are shown in blue and negative ones in red. A
                        // figure of zero keeps the color already in place.
                        if (urldata.Contains(", Order Margin :") && !toolStripOrderStatusLabel.Text.Equals(string.Empty))
                        {
                            int startIndex1 = toolStripOrderStatusLabel.Text.IndexOf("[ Available Balance :  ") + 23;
                            // In the example, startIndex1 is 23 and the text up to ", Order" is
                            // "1000", so 1000 is selected and colored blue.
                            string availableBalance = toolStripOrderStatusLabel.Text.Substring(startIndex1, toolStripOrderStatusLabel.Text.IndexOf(", Order") - startIndex1);
                            toolStripOrderStatusLabel.Select(startIndex1, availableBalance.Length);
                            if (Convert.ToDouble(availableBalance) > 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(000, 000, 200);
                            }
                            else if (Convert.ToDouble(availableBalance) < 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 000, 000);
                            }


                            int startIndex2 = toolStripOrderStatusLabel.Text.IndexOf(", Order Margin : ") + 17;
                            string orderMargin = toolStripOrderStatusLabel.Text.Substring(startIndex2, toolStripOrderStatusLabel.Text.IndexOf(", Tentative Balance") - startIndex2);
                            toolStripOrderStatusLabel.Select(startIndex2, orderMargin.Length);
                            if (Convert.ToDouble(orderMargin) > 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(000, 000, 200);
                            }
                            else if (Convert.ToDouble(orderMargin) < 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 000, 000);
                            }

                            int startIndex3 = toolStripOrderStatusLabel.Text.IndexOf(", Tentative Balance : ") + 22;
                            // The tentative figure runs to the end of the text minus the two
                            // characters of " ]". In the example that is "800".
                            string tentativeBalance = toolStripOrderStatusLabel.Text.Substring(startIndex3, toolStripOrderStatusLabel.Text.Length - 2 - startIndex3);
                            if (Convert.ToDouble(tentativeBalance) < 0)
                            {
                                // When the tentative balance is negative, its label is swapped for
                                // ", Insufficient Fund : ". Both labels are 22 characters long, so
                                // the index recomputed here points at the same figure.
                                toolStripOrderStatusLabel.Select(startIndex3 - 22, 22);
                                toolStripOrderStatusLabel.SelectedText = ", Insufficient Fund : ";
                                startIndex3 = toolStripOrderStatusLabel.Text.IndexOf(", Insufficient Fund : ") + 22;
                            }
                            toolStripOrderStatusLabel.Select(startIndex3, tentativeBalance.Length);
                            if (Convert.ToDouble(tentativeBalance) > 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(000, 000, 200);
                            }
                            else if (Convert.ToDouble(tentativeBalance) < 0)
                            {
                                toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 000, 000);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The margin check runs only when the product type text differs from the cached
        /// _tradingaccount, which CallMarginAnalysis fills from this same combo box. Afterwards, if
        /// the delivery type is MPT and the trigger price is empty or zero, focus moves to the
        /// trigger price box.
        /// </summary>
        private void cboProductType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(cboProductType.Text) && !_tradingaccount.Equals(cboProductType.Text.Trim()))
                {
                    CallMarginAnalysis();
                }
                if (_orderEntryView.GetValue(EltaDor.Framework.Enums.TradingKeyType.TriggeredPrice).ToString().Equals(string.Empty) || Convert.ToDouble(_orderEntryView.GetValue(EltaDor.Framework.Enums.TradingKeyType.TriggeredPrice).ToString()).Equals(0))
                {
                    if (_orderEntryView.GetValue(EltaDor.Framework.Enums.TradingKeyType.DeliveryTypeOriValue).ToString().ToUpper().Equals("MPT"))
                    {
                        txtTrigPrice.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Validates the form, caches the values it used, and runs MarginAnalysis. If the inputs
        /// are incomplete, it clears the status label and the cache so that the next leave of any
        /// field triggers a new attempt.
        /// </summary>
        private void CallMarginAnalysis()
        {
            try
            {
                // The status label text works as a mode flag here. While it reads exactly
                // "Square-Off Order" or "Product Conversion", no request is made and the label is
                // left unchanged.
                if ((toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion")))
                    return;

                // Symbol, client, price and product type must all be non-empty, and the quantity
                // must parse to more than 0. A non-numeric quantity throws, and the empty catch
                // then skips both the request and the clearing of the cache.
                if (!string.IsNullOrEmpty(txtSymbol.Text) && !string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0 && !string.IsNullOrEmpty(txtClient.Text) && !string.IsNullOrEmpty(txtPrice.Text) && !string.IsNullOrEmpty(cboProductType.Text))
                {
                    string tradingAccount = cboProductType.Text.Trim();
                    string TmExchange = cboExchange.Text.Trim();
                    string qty = txtTotalQty.Text.Trim();
                    string price = txtPrice.Text.Trim();
                    string trigprice = txtTrigPrice.Text;
                    // Parses the symbol box in three shapes. "ABC-EQ-ABC LTD" gives "ABC" (the
                    // first part), "x~EQ~ABC" gives "ABC" (the third part), and anything else is
                    // used whole after trimming.
                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                    {
                        _Scrip = txtSymbol.Text.Split('-')[0].Trim();
                    }
                    else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 2)
                    {
                        _Scrip = txtSymbol.Text.Split('~')[2].Trim();
                    }
                    else
                    {
                        _Scrip = txtSymbol.Text.Trim();
                    }

                    // For NSE the series is appended, so "ABC" with series "EQ" becomes "ABCEQ".
                    // This matches the SearchCode built in txtSymbol_Leave, which compares against
                    // _Scrip.
                    if (TmExchange.Equals("NSE"))
                    {
                        _Scrip += txtSeries.Text;
                    }

                    // The cache is set before the request is made. Once these values have been
                    // sent, leaving a field with the same value does not send them again, even if
                    // the request failed.
                    _client = txtClient.Text.Trim();
                    _Qty = Convert.ToInt32(txtTotalQty.Text.Trim());
                    _Price = Convert.ToDecimal(txtPrice.Text.Trim());
                    _tradingaccount = cboProductType.Text.Trim();

                    // A delegate's Invoke runs synchronously on the calling thread. From these UI
                    // event handlers, the web request therefore runs on the UI thread, and
                    // MarginAnalysisDisplay finds InvokeRequired false.
                    delMarginAnalysis method1 = new delMarginAnalysis(this.MarginAnalysis);
                    method1.Invoke(_Scrip, _client, tradingAccount, TmExchange, qty, price, trigprice, false);
                }
                else
                {
                    toolStripOrderStatusLabel.Text = "";
                    _Scrip = string.Empty;
                    _Qty = 0;
                    _Price = 0;
                    _tradingaccount = string.Empty;
                    _client = string.Empty;
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Tab marks IsPricetab, and this handler only ever sets it to true. Every key press, Tab
        /// or not, resets _pricechange.
        /// </summary>
        private void txtPrice_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Tab))
                {
                    IsPricetab = true;
                }
                _pricechange = false;
            }
            catch
            {
            }
        }

        private void txtDisQty_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Tab))
                {
                    IsDisQtytab = true;
                }
            }
            catch
            {
            }
        }

        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            try
            {
                txtSymbol.SelectAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the text no longer equals TmSymbol (the last resolved symbol), the price, day
        /// labels, series, code and _Scrip are reset. The empty _Scrip makes the next
        /// txtSymbol_Leave treat the symbol as new.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!txtSymbol.Text.Equals(TmSymbol))
                {
                    TmSymbol = string.Empty;
                    txtPrice.Text = "0.00";
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
					lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";
                    txtSeries.Text = string.Empty;
                    txtCode.Text = string.Empty;
                    _Scrip = string.Empty;
                    // Drops everything from the first '*' in the window title, so "Order * extra"
                    // becomes "Order". A title without '*' is only trimmed.
                    this.Text = this.Text.Split('*')[0].Trim();
                    BestPriceExecution = string.Empty;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches the order category in the view from the price, except for SL and SL-M. A price
        /// of 0 sets MO and any other price sets LO. It then requests margin analysis when the
        /// price changed.
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                _pricechange = false;


                if (!cboCategory.Text.Equals("SL") && !cboCategory.Text.Equals("SL-M"))
                {

                    if (!string.IsNullOrEmpty(txtPrice.Text))
                    {
                        // A non-numeric price throws here, and the empty catch then skips both the
                        // category change and the margin request.
                        double _oriprice = Convert.ToDouble(txtPrice.Text);
                        if (_oriprice.Equals(0) && !cboCategory.Text.Equals("MO"))
                        {
                            _orderEntryView.SetkeyValuetradingObject(EltaDor.Framework.Enums.TradingKeyType.OrderCategoryOriValue, "MO");
                        }
                    }
                    if (!string.IsNullOrEmpty(txtPrice.Text))
                    {
                        if (!Convert.ToDouble(txtPrice.Text).Equals(0))
                        {
                            if (!cboCategory.Text.Equals("LO"))
                            {
                                _orderEntryView.SetkeyValuetradingObject(EltaDor.Framework.Enums.TradingKeyType.OrderCategoryOriValue, "LO");
                            }
                        }
                    }
                }

                // The comparison uses decimal values, so a cached 100.5 and a typed "100.50" count
                // as equal and send no new request.
                if (PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtPrice.Text) && Convert.ToDecimal(txtPrice.Text.Trim()) > 0 && !_Price.Equals(Convert.ToDecimal(txtPrice.Text.Trim())))
                {
                    CallMarginAnalysis();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves the typed symbol when it differs from the cached _Scrip. The method looks up
        /// its ISIN code, stores the resolved symbol for the selected exchange radio button,
        /// restarts the timer, loads a latest price, runs margin analysis, and shows the token
        /// details in the status bar.
        /// </summary>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                string _TmSer = string.Empty;
                string _TmSymbol = string.Empty;
                BestPriceExecution = string.Empty;
                this.Text = this.Text.Split('*')[0].Trim();

                string SearchCode = string.Empty;

                // In the dash form, the symbol and series are the first and second parts. In the
                // tilde form, the symbol is the third part and the series the second. Otherwise
                // the whole text is the symbol and the series comes from txtSeries.
                if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                {
                    SearchCode = txtSymbol.Text.Split('-')[0].Trim();
                    TmSymbol = txtSymbol.Text.Split('-')[0].Trim();
                    _TmSer = txtSymbol.Text.Split('-')[1].Trim();
                }
                else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 2)
                {
                    SearchCode = txtSymbol.Text.Split('~')[2].Trim();
                    TmSymbol = txtSymbol.Text.Split('~')[2].Trim();
                    _TmSer = txtSymbol.Text.Split('~')[1].Trim();
                }
                else
                {
                    SearchCode = txtSymbol.Text.Trim();
                    TmSymbol = txtSymbol.Text;
                    _TmSer = txtSeries.Text;
                }

                // For NSE the series is appended to form the key, for example "ABC" + "EQ" gives
                // "ABCEQ". This is the same key format that CallMarginAnalysis stores in _Scrip.
                if (cboExchange.Text.Trim().Equals("NSE"))
                {
                    SearchCode = SearchCode + _TmSer;
                }

                if (!string.IsNullOrEmpty(txtSymbol.Text) && !_Scrip.Equals(SearchCode))
                {
                    TGAMessage = string.Empty;
                    // The timer is stopped for the duration of the lookup. It is restarted further
                    // down with a 1 ms interval after istimmerrunning and getdpr are set.
                    tmr.Interval = 5000;
                    tmr.Enabled = false;
                    tmr.Stop();

                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                    lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";
                    Exch2 = string.Empty;
                    ISINCode = string.Empty;
                    try
                    {
                        using (SecuritiesDAL SecuritiesDAL = new SecuritiesDAL())
                        {
                            if (cboExchange.Text.Trim().Equals("NSE"))
                            {
                                // The table name is built from the exchange text, so "NSE" queries
                                // NSEScripMaster. On NSE the ISIN lookup also filters by series.
                                ISINCode = SecuritiesDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + SqlEscape(TmSymbol) + "' and Series ='" + SqlEscape(_TmSer) + "' ");
                            }
                            else
                            {
                                ISINCode = SecuritiesDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + SqlEscape(TmSymbol) + "' ");
                            }

                            // If no ISIN code is found by short name, the lookup is retried by
                            // company name. That name is the third dash part when there are at
                            // least three, and otherwise the text before the first '~' (or the
                            // whole text if it has none). The query returns "ISIN|ShortName", with
                            // an empty ISIN when the column is null.
                            if (string.IsNullOrEmpty(ISINCode))
                            {
                                string en = string.Empty;
                                if (cboExchange.Text.Trim().Equals("NSE"))
                                {
                                    if (txtSymbol.Text.Contains("-"))
                                    {
                                        string[] symbolParts = txtSymbol.Text.Split('-');
                                        if (symbolParts.Length > 2)
                                        {
                                            en = SecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + SqlEscape(txtSymbol.Text.Split('-')[2].ToString()) + "' and Series ='" + SqlEscape(_TmSer) + "' ");
                                        }
                                        else
                                        {
                                            en = SecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + SqlEscape(txtSymbol.Text.Split('~')[0].Trim()) + "' and Series ='" + SqlEscape(_TmSer) + "' ");
                                        }
                                    }
                                    else
                                    {
                                        en = SecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + SqlEscape(txtSymbol.Text.Split('~')[0].Trim()) + "' and Series ='" + SqlEscape(_TmSer) + "' ");
                                    }
                                }
                                else
                                {
                                    if (txtSymbol.Text.Contains("-"))
                                    {
                                        string[] symbolParts = txtSymbol.Text.Split('-');
                                        if (symbolParts.Length > 2)
                                        {
                                            en = SecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + SqlEscape(txtSymbol.Text.Split('-')[2].ToString()) + "' ");
                                        }
                                        else
                                        {
                                            en = SecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + SqlEscape(txtSymbol.Text.Split('~')[0].Trim()) + "'");
                                        }
                                    }
                                    else
                                    {
                                        en = SecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + SqlEscape(txtSymbol.Text.Split('~')[0].Trim()) + "'");
                                    }
                                }
                                // For a result such as "X1|ABC", ISINCode becomes "X1" and
                                // TmSymbol is replaced by the short name "ABC". The later token
                                // query therefore uses that short name.
                                if (!string.IsNullOrEmpty(en))
                                {
                                    if (en.Contains("|"))
                                    {
                                        ISINCode = en.Split('|')[0];
                                        TmSymbol = en.Split('|')[1];
                                    }
                                }
                            }
                        }

                        // Which resolved symbol is set depends on the rdbNSE radio button, not on
                        // cboExchange.
                        if (rdbNSE.Checked)
                        {
                            NSESymbol = TmSymbol;
                        }
                        else
                        {
                            BSESymbol = TmSymbol;
                        }
                    }
                    catch
                    {
                    }

                    TmExchange = cboExchange.Text;

                    if (TmExchange.ToString().Equals("NSE"))
                    {
                        TmSeries = _TmSer;
                    }

                    // _Scrip is set to the new key here, so leaving the box again with the same
                    // symbol does not repeat the lookup.
                    _Scrip = SearchCode;

                    istimmerrunning = false;
                    getdpr = true;
                    tmr.Interval = 1;
                    tmr.Start();

                    GetLatestMarketPrice(TmExchange, SearchCode);

                    if (PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtSymbol.Text))
                    {
                        CallMarginAnalysis();
                    }

                    // The token lookup runs outside the inner try. A database error here ends the
                    // handler through the outer catch. NSE uses NSEScripMaster with a series
                    // filter, and any other exchange text uses BSEScripMaster.
                    string ExchType = string.Empty;
                    using (SecuritiesDAL SecuritiesDAL = new SecuritiesDAL())
                    {
                        if (cboExchange.Text.Trim().Equals("NSE"))
                        {
                            ExchType = SecuritiesDAL.GetIndexToken("Select token from NSEScripMaster Where ShortName = '" + SqlEscape(TmSymbol) + "' and Series ='" + SqlEscape(_TmSer) + "' ");
                        }
                        else
                        {
                            ExchType = SecuritiesDAL.GetIndexToken("Select token from BSEScripMaster Where ShortName = '" + SqlEscape(TmSymbol) + "' ");
                        }
                    }

                    if (!string.IsNullOrEmpty(ExchType))
                    {
                        DisplayScripInfoInStatusBar(ExchType);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the price box from the current quote, only for the LO category. FONSE and FOBSE
        /// are queried as NSE and BSE.
        /// </summary>
        private void GetLatestMarketPrice(string exchange, string dfcScripCode)
        {
            try
            {
                if (cboCategory.Text.Equals("LO"))
                {
                    if (exchange.Equals("FONSE"))
                    {
                        exchange = "NSE";
                    }
                    else if (exchange.Equals("FOBSE"))
                    {
                        exchange = "BSE";
                    }

                    QuotePacket quote = EltaDorApplication.WatchController.GetQuotePacket(null, exchange, dfcScripCode, "", "", "");

                    string LastPrice = "0.00";
                    if (quote != null)
                    {
                        // A SELL order takes the bid price and any other side takes the offer
                        // price. If that value is empty or exactly "0.00", the last traded price
                        // is used instead.
                        if (this._buyOrSell.ToString().ToUpper().Equals("SELL"))
                            LastPrice = quote.getFieldValue("BidPrice");
                        else
                            LastPrice = quote.getFieldValue("offerPrice");

                        if (string.IsNullOrEmpty(LastPrice) || LastPrice.Equals("0.00"))
                        {
                            LastPrice = quote.getFieldValue("LTP");
                        }
                    }

                    if (string.IsNullOrEmpty(LastPrice))
                    {
                        LastPrice = "0.00";
                    }

                    txtPrice.Text = LastPrice;
                    _orderEntryView.SetkeyValuetradingObject(EltaDor.Framework.Enums.TradingKeyType.PriceValue, LastPrice);
                    // PriceTypeValue is "1" only when the text is exactly "0.00". The check
                    // compares text, so a price written as "0" gives "0".
                    _orderEntryView.SetkeyValuetradingObject(EltaDor.Framework.Enums.TradingKeyType.PriceTypeValue, LastPrice.Equals("0.00") ? "1" : "0");
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Runs only when the series is non-empty and differs from the cached _Series. It clears
        /// the day labels, reloads the NSE price for symbol+series, and looks up the ISIN code for
        /// the new series.
        /// </summary>
        private void txtSeries_Leave(object sender, EventArgs e)
        {
            try
            {
                BestPriceExecution = string.Empty;

                if (!string.IsNullOrEmpty(txtSeries.Text) && !_Series.Equals(txtSeries.Text))
                {
					lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                    Exch2 = string.Empty;
                    ISINCode = string.Empty;


                    // The symbol is parsed with the same dash and tilde rules as txtSymbol_Leave:
                    // the first dash part, or the third tilde part.
                    string symbolCode = txtSymbol.Text.Trim();
                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                    {
                        symbolCode = txtSymbol.Text.Split('-')[0].Trim();
                    }
                    else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 2)
                    {
                        symbolCode = txtSymbol.Text.Split('~')[2].Trim();
                    }
                    if (cboExchange.Text.Trim().Equals("NSE"))
                    {
                        GetLatestMarketPrice(cboExchange.Text.Trim(), symbolCode + txtSeries.Text);
                    }
                    try
                    {
                        using (SecuritiesDAL SecuritiesDAL = new SecuritiesDAL())
                        {
                            // This query uses TmSymbol as left by the previous symbol resolution,
                            // because TmSymbol is reassigned to symbolCode only after it.
                            ISINCode = SecuritiesDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + SqlEscape(TmSymbol) + "' and Series ='" + SqlEscape(txtSeries.Text) + "' ");
                        }
                    }
                    catch
                    {
                    }

                    TmSymbol = symbolCode;
                    TmExchange = cboExchange.Text;

                    if (TmExchange.ToString().Equals("NSE"))
                    {
                        TmSeries = txtSeries.Text;
                    }

                    _Series = txtSeries.Text;

                    // Only getdpr and the interval change here. Unlike txtSymbol_Leave, this
                    // handler does not start the timer.
                    getdpr = true;
                    tmr.Interval = 1;
                }
            }
            catch
            {
            }
        }

        private void txtTotalQty_Leave(object sender, EventArgs e)
        {
            try
            {
                // A new request is sent only for a positive quantity that differs from the cached
                // _Qty. With _Qty at 50, leaving "50" sends nothing and "75" sends a request. A
                // value such as "1.5" throws and is ignored.
                if (PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text.Trim()) > 0 && !_Qty.Equals(Convert.ToInt32(txtTotalQty.Text.Trim())))
                {
                    CallMarginAnalysis();
                }
            }
            catch
            {
            }
        }

        private void EquityOrderEntryPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Checking the box places the trailing stop-loss group at (910, 1), widens the form by 135
        /// pixels, and sets arrow, sign and colors by side. Unchecking hides the group and narrows
        /// the form by the same amount. Because CheckedChanged fires only on a real change, each
        /// widening is matched by one narrowing.
        /// </summary>
        private void chkTrailingSL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkTrailingSL.Checked)
                {
					grpTrailingSL.Location = new Point(910, 1);
                    this.Width += 135;

                    grpTrailingSL.Visible = true;
                    // With the MPT delivery type, SELL shows "v" and "-" and other sides show "^"
                    // and "+". With any other delivery type the pairing is reversed: BUY shows "v"
                    // and "-".
                    if (_orderEntryView.GetValue(EltaDor.Framework.Enums.TradingKeyType.DeliveryTypeOriValue).ToString().Equals("MPT"))
                    {
                        if (BuySellCaption.Equals("SELL"))
                        {
                            grpTrailingSL.BackColor = Color.FromArgb(150, 150, 250);
                            txtLTPChange.BackColor = Color.Bisque;
                            txtModifyTriggerPrice.BackColor = Color.Gold;
                            lblLTPUPDown.Text = "v";
                            lblIndicator.Text = "-";

                        }
                        else
                        {
                            grpTrailingSL.BackColor = Color.FromArgb(250, 150, 150);
                            txtLTPChange.BackColor = Color.LightCyan;
                            txtModifyTriggerPrice.BackColor = Color.Gold;
                            lblLTPUPDown.Text = "^";
                            lblIndicator.Text = "+";
                        }
                    }
                    else
                    {
                        grpTrailingSL.BackColor = Color.Transparent;
                        if (BuySellCaption.Equals("BUY"))
                        {
                            lblLTPUPDown.Text = "v";
                            lblIndicator.Text = "-";
                            txtLTPChange.BackColor = Color.Bisque;
                            txtModifyTriggerPrice.BackColor = Color.Gold;

                        }
                        else
                        {
                            lblLTPUPDown.Text = "^";
                            lblIndicator.Text = "+";
                            txtLTPChange.BackColor = Color.LightCyan;
                            txtModifyTriggerPrice.BackColor = Color.Gold;

                        }
                    }
                    txtLTPChange.Focus();
                }
                else
                {
                    grpTrailingSL.Visible = false;
                    this.Width -= 135;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unchecks the trailing stop-loss first, which narrows the form again if it was widened.
        /// With InMemoryOrderForm on, the close is cancelled and the form is hidden for reuse. The
        /// timer is stopped for BSE and NSE, and the symbol box is cleared, which runs the reset in
        /// txtSymbol_TextChanged.
        /// </summary>
        private void OrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            chkTrailingSL.Checked = false;
            chkTrailingSL.Visible = false;
            lblSmartStopLoss.Visible = false;

            if (PreferencesController.InMemoryOrderForm)
            {
                try
                {
                    if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE"))
                    {
                        tmr.Enabled = false;
                        tmr.Stop();
                    }
                }
                catch
                {

                }
                chkTrailingSL.Checked = false;
                chkTrailingSL.Visible = false;
                lblSmartStopLoss.Visible = false;

                EltaDor.Utility.ConfigurationService.isCloseForm = true;
                // Cancelling keeps this instance alive, so the fields and cached values of this
                // class persist into the next time the form is shown. With the preference off, the
                // form closes normally.
                e.Cancel = true;
                this.Visible = false;
                txtSymbol.Text = "";
            }
        }

        /// <summary>
        /// Restores the highlight set on Enter. Unless Shift alone is held (a backward tab), focus
        /// goes to txtLTPChange when the box is checked and to cboProCli when it is not. Shift
        /// combined with another modifier does not match Keys.Shift, so it also redirects focus.
        /// </summary>
        private void chkTrailingSL_Leave(object sender, EventArgs e)
        {
            chkTrailingSL.BackColor = System.Drawing.Color.Transparent;

            if (!Control.ModifierKeys.Equals(Keys.Shift))
            {
                if (!chkTrailingSL.Checked)
                {
                    cboProCli.Focus();
                }
                else
                {
                    txtLTPChange.Focus();
                }

            }
        }

        private void chkTrailingSL_Enter(object sender, EventArgs e)
        {
            chkTrailingSL.BackColor = System.Drawing.Color.Yellow;
        }
    }
}
