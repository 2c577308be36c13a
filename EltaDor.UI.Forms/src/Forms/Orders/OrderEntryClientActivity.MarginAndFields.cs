/*
 * Handles field-level events of the order entry form and requests and shows the margin needed for
 * the order being typed. Leave handlers on symbol, series, price, quantity and product type
 * compare the current field text with the last values held in _Scrip, _Series, _Price, _Qty and
 * _tradingaccount. Only a change causes a new security lookup, a new price or a new margin
 * request. MarginAnalysis posts the order fields as JSON through WebRequestProcessor and passes
 * the pipe-delimited reply either to MarginAnalysisPopUp (margin button) or to
 * MarginAnalysisDisplay, which writes a shortened, colour-coded summary into
 * toolStripOrderStatusLabel. _lockMarginReq lets only one margin request run at a time.
 */
#region INAMESPACE
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Trading;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.DAL;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.Utility;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;
using System.Diagnostics;
using CheckBox = System.Windows.Forms.CheckBox;
using MessageBox = System.Windows.Forms.MessageBox;
using TextBox = System.Windows.Forms.TextBox;
using System.Web.Script.Serialization;
#endregion

namespace EltaDor.UI.Forms.Orders
{
    #region PUBLIC CLASSES

    /// <summary>
    /// Order entry form of EltaDor.
    /// This Form is used to place orders of the NSE and BSE markets.
    /// </summary>
    public partial class OrderEntryClientActivity : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        /// <summary>
        /// Keeps the profit-price text box, its label and TradingObject.MLPrice in step with the
        /// check box. Unchecking also empties the box and clears the view's value stored under id
        /// 1811, so no earlier figure stays in the order. Any exception is swallowed, so a failure
        /// can leave the controls partly updated.
        /// </summary>
        private void chkProfitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkProfitPrice.Checked)
                {
                    // Enabling the box lets the user type the price; TradingObject.MLPrice records
                    // that the order carries it.
                    txtMpLoPrice.Enabled = true;
                    lblMpLoPrice.Enabled = true;
                    TradingObject.MLPrice = true;
                }
                else
                {
                    // The text is cleared before the box is disabled, so a disabled box never
                    // shows a figure that the order no longer uses.
                    txtMpLoPrice.Text = string.Empty;
                    txtMpLoPrice.Enabled = false;
                    lblMpLoPrice.Enabled = false;
                    TradingObject.MLPrice = false;

                    _orderEntryView.SetValue(1811, "");
                }
              
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses PreviewKeyDown because it is raised for Tab before focus moves on, which the later
        /// key events would not see for that key.
        /// </summary>
        private void txtClient_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Escape closes the whole form from the client field.
                if (e.KeyCode.Equals(Keys.Escape))
                    this.Close();
                else if (e.KeyCode == Keys.Tab)
                {
                    // The flag records that the client field was left with Tab, and the fetch is
                    // keyed on "Client" so FetchAllDetail knows which field raised it.
                    IsClienttab = true;
                    FetchAllDetail("Client");
                }
            }
            catch
            {

            }
        }

        private void btnMarginReq_Click(object sender, System.EventArgs e)
        {
            try
            {
                // These two status texts mark modes in which no margin is computed, so the button
                // does nothing while either is showing.
                if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                {
                    return;
                }
                // The view's validation rules must all pass first; otherwise the click ends
                // without a request.
                if (!_orderEntryView.RunRulesSuccessFully())
                {
                    return;
                }
                // A blank trigger price and one that parses to zero are treated alike. Example:
                // trigger "0" with special flag "MPT" shows the message below and stops, while
                // trigger "0" with any other flag goes on.
                if (string.IsNullOrEmpty(_orderEntryView.GetValue((int)OrderParameters.OrderParameterID.TriggerPrice).ToString()) || Convert.ToDouble(_orderEntryView.GetValue((int)OrderParameters.OrderParameterID.TriggerPrice).ToString()).Equals(0))
                {
                    if (_orderEntryView.GetValue((int)OrderParameters.OrderParameterID.SpecialFlagType).ToString().Equals("MPT"))
                    {
                        CommonUtility.ShowMessage("Trigger Price can NOT be zero or blank for Margin Plus Order.");
                        return;
                    }
                }
                // Only script, client, trading account, exchange and trigger price reach the
                // request as passed. MarginAnalysis reads quantity and price straight from the
                // text boxes, untrimmed.
                string sClient = txtClient.Text.Trim();
                string sTrading = cboProductType.Text.Trim();
                string sExch = cboExchange.Text.Trim();
                string sQty = txtTotalQty.Text.Trim();
                string sPrice = txtPrice.Text.Trim();
                string sTrigprice = txtTrigPrice.Text;
                // The symbol text is used whole here, unlike CallMarginAnalysis, which first takes
                // the code out of "-" or "~" separated text.
                string script = txtSymbol.Text.Trim();
                // For NSE the series is appended to the symbol; for example symbol "ABC" and
                // series "EQ" give the script "ABCEQ".
                if (sExch.Equals("NSE"))
                    script += txtSeries.Text.Trim();
                // Reply text already held in _marginReqUrlData is shown without a new request. It
                // is then emptied, so the next click asks the server again.
                if (!string.IsNullOrEmpty(_marginReqUrlData))
                {
                    MarginAnalysisPopUp(_marginReqUrlData);
                    _marginReqUrlData = "";
                }
                else
                {
                    // The delegate is called directly, so MarginAnalysis runs synchronously on the
                    // UI thread, and the true argument sends the reply to the pop-up.
                    delMarginAnalysis proc;
                    proc = new delMarginAnalysis(MarginAnalysis);
                    proc(script, sClient, sTrading, sExch, sQty, sPrice, sTrigprice, true);
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("btnMarginReq_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }


        #region "New Margin Analysis"
        /// <summary>
        /// Builds the margin request from the form state, posts it, and routes the reply text. When
        /// frmButtonClick is true the reply goes to the pop-up, and only if it is non-empty.
        /// Otherwise it goes to the status-bar display, even when empty; there an empty string
        /// matches neither reply prefix, so the bar keeps its old text. A missing ErrorCode or
        /// CustomMessage key, or a failed conversion, throws and is logged.
        /// </summary>
        private void MarginAnalysis(string Scrip, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick)
        {

            try
            {
                // Holding _lockMarginReq makes concurrent callers wait, so requests and their
                // display never interleave.
                lock (_lockMarginReq)
                {
                    // Clearing the cache here means a fresh request always replaces any reply the
                    // margin button could otherwise reuse.
                    _marginReqUrlData = "";

                    string Product = _orderEntryView.GetValue((int)OrderParameters.OrderParameterID.ProClient).ToString();

                    // Only the first letter of the caption is sent: "BUY" gives "B", "SELL" gives
                    // "S".
                    string BuySell = BuySellCaption.Substring(0, 1);
                    string OrderType = _orderEntryView.GetValue((int)OrderParameters.OrderParameterID.SpecialFlagType).ToString();
                    // The form action picks the flag: "ADDORDER" gives 0, "CONFIRM" gives 1, and
                    // any other action gives 2. The comparison is case-insensitive.
                    int AddModifyFlag = 0;
                    if (_action.ToString().ToUpper().Equals("ADDORDER"))
                        AddModifyFlag = 0;
                    else if (_action.ToString().ToUpper().Equals("CONFIRM"))
                        AddModifyFlag = 1;
                    else
                        AddModifyFlag = 2;

                    string MarginDetails = string.Empty;

                    Dictionary<string, string> request = new Dictionary<string, string>();
                    request.Add("ClientCode", ClientCode);
                    request.Add("Source", EltaDorApplication.DealerInfo.Source);
                    request.Add("TradingAccount", TradingAccount);
                    request.Add("Exchange", Exchange);
                    // The scrip is URL-encoded before JSON serialization, so characters such as
                    // "&" or spaces reach the service in encoded form.
                    request.Add("Scrip", System.Web.HttpUtility.UrlEncode(Scrip));
                    request.Add("BuySellIndicator", BuySell);
                    // Quantity and price come from the text boxes as typed, not from the Qty and
                    // price parameters.
                    request.Add("Quantity", txtTotalQty.Text);
                    request.Add("Price", txtPrice.Text);
                    // Empty trigger price and empty order id are both sent as "0", so the service
                    // always receives a value for them.
                    request.Add("TriggerPrice", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                    request.Add("ProductType", Product);
                    request.Add("OrderId", string.IsNullOrEmpty(_orderid) ? "0" : _orderid);
                    request.Add("AddModifyFlag", Convert.ToString(AddModifyFlag));
                    request.Add("DeliveryFlag", OrderType);


                    JavaScriptSerializer jSerializer = new JavaScriptSerializer();

                    string jsonString = jSerializer.Serialize(request);

                    string Participanturlkey = "/TradingAPI/Services.ProcessRequest";

                    // The constructor itself performs the POST to the trading API path with the
                    // "GetMarginComputation" name; the parsed reply is read from FetchedData.
                    WebRequestProcessor client = new WebRequestProcessor(Participanturlkey, "POST", jsonString, "GetMarginComputation", "Order");

                    var dictdata = client.FetchedData;
                    // A null reply, or an ErrorCode other than 0, leaves MarginDetails empty.
                    if (dictdata != null)
                    {
                        // ErrorCode comes back as text and is converted; a non-numeric value
                        // throws and ends in the catch below.
                        int ErrorCode = Convert.ToInt32(dictdata["ErrorCode"].ToString());
                        if (ErrorCode.Equals(0))
                        {
                            MarginDetails = dictdata["CustomMessage"].ToString();
                        }
                    }

                    // Button calls get a dialog only when there is text to show; field-change
                    // calls always pass through to the status bar.
                    if (frmButtonClick)
                    {
                        if (!string.IsNullOrEmpty(MarginDetails))
                        {
                            MarginAnalysisPopUp(MarginDetails);
                        }
                    }
                    else
                    {
                        // An empty MarginDetails reaches the display but changes nothing there.
                        MarginAnalysisDisplay(MarginDetails);
                    }

                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the margin reply in a message box. A reply starting "0|" needs more than six
        /// pipe-separated fields and shows field 6. A reply starting "-" shows field 1. Any other
        /// text, or an empty chosen field, shows nothing. After the dialog is closed with OK, focus
        /// moves to the submit button.
        /// </summary>
        private void MarginAnalysisPopUp(string urldata)
        {
            try
            {
                // Calls from another thread are re-sent to the UI thread with Invoke, which waits
                // until the pop-up has been handled.
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay proc;
                    proc = new delMarginAnalysisDisplay(MarginAnalysisPopUp);
                    this.Invoke(proc, new object[] { urldata });
                }
                else if (urldata.StartsWith("0|"))
                {
                    // Example: "0|a|b|c|d|e|Margin text" splits into seven parts, so "Margin text"
                    // at index 6 is shown.
                    if (urldata.Split('|').Length > 6)
                    {
                        if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                        {

                            // The heading and the trailing spaces are part of the shown message
                            // text.
                            string message = "Margin Details:                                                          \r\r\r\n" + urldata.Split('|')[6] + "                                                ";
                            if (CommonUtility.ShowMessage(message) == DialogResult.OK)
                            {
                                btnSubmit.Focus();
                            }
                        }
                    }
                }
                else if (urldata.StartsWith("-"))
                {
                    // For "-" replies the text to show sits in field 1, for example "-1|Client not
                    // found".
                    if (urldata.Split('|').Length > 1)
                    {
                        if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                        {

                            string message = "Margin Details:                                                          \r\r\r\n" + urldata.Split('|')[1] + "                                                ";
                            if (CommonUtility.ShowMessage(message) == DialogResult.OK)
                            {
                                btnSubmit.Focus();
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Turns a margin reply into a one-line summary in toolStripOrderStatusLabel. The wording
        /// of field 6 is shortened first, and then each figure is coloured by its sign. Every
        /// figure is located by label text, so a missing label or terminator makes Substring throw.
        /// The catch logs it, and the colours already applied stay.
        /// </summary>
        private void MarginAnalysisDisplay(string urldata)
        {
            try
            {
                // As in MarginAnalysisPopUp, other threads are marshalled to the UI thread before
                // any control is touched.
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay proc;
                    proc = new delMarginAnalysisDisplay(MarginAnalysisDisplay);
                    this.Invoke(proc, new object[] { urldata });
                }
                else if (urldata.StartsWith("0|"))
                {
                    // Replies starting "0|" are used only when field 6 exists and is non-empty.
                    if (urldata.Split('|').Length > 6)
                    {
                        if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                        {
                            // Both known wordings of each figure are reduced to one short label,
                            // so the parsing below only has to find "Bal.: ", "Ord Margin: ",
                            // "Tentative Bal.: ", "Ord Bkg: " and "Order GST: ".
                            if (urldata.Contains("Current Available Balance :"))
                            {
                                urldata = urldata.Replace("Current Available Balance : ", "Bal.: ");
                            }
                            else
                            {
                                urldata = urldata.Replace("Available Balance : ", "Bal.: ");
                            }
                            if (urldata.Contains("Projected Margin Requirement for this Order :"))
                            {
                                urldata = urldata.Replace("Projected Margin Requirement for this Order : ", "Ord Margin: ");
                            }
                            else
                            {
                                urldata = urldata.Replace("Order Margin : ", "Ord Margin: ");
                            }
                            if (urldata.Contains("Tentative Post execution"))
                            {
                                urldata = urldata.Replace("Tentative Post execution the Available Balance Would be : ", "Tentative Bal.: ");
                                urldata = urldata.Replace("Tentative Post Execution Available Balance Would be : ", "Tentative Bal.: ");
                            }
                            else
                            {
                                urldata = urldata.Replace("Tentative Balance : ", "Tentative Bal.: ");
                            }
                            // Brokerage and its GST get short labels too; these two are replaced
                            // whether or not they appear.
                            urldata = urldata.Replace("Order Brokerage : ", "Ord Bkg: ");
                            urldata = urldata.Replace("Order Bkg GST : ", "Order GST: ");
                            toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                            // Only field 6 is kept, and each "\r\r" line break becomes " | ".
                            // Example: "Bal.: 1000\r\rOrd Margin: 250" becomes "Bal.: 1000 | Ord
                            // Margin: 250".
                            urldata = urldata.Split('|')[6].Replace("\r\r", " | ").ToString();
                            // Everything from "| Transaction Charges" on is dropped, so later
                            // figures never reach the label.
                            toolStripOrderStatusLabel.Text = urldata.Split(new string[] { "| Transaction Charges" }, StringSplitOptions.None)[0];
                            // Colouring runs only when a margin figure exists and the label is not
                            // empty.
                            if (urldata.Contains("Ord Margin:") && !toolStripOrderStatusLabel.Text.Equals(string.Empty))
                            {

                                // 6 is the length of "Bal.: ". The first occurrence is used, which
                                // is the leading balance when it comes before "Tentative Bal.: ".
                                int StartFrom = toolStripOrderStatusLabel.Text.IndexOf("Bal.: ") + 6;

                                string MarginValue = toolStripOrderStatusLabel.Text.Substring(StartFrom, toolStripOrderStatusLabel.Text.IndexOf("| Ord") - StartFrom);
                                toolStripOrderStatusLabel.Select(StartFrom, MarginValue.Length);
                                // A positive balance is coloured blue (0,0,200); zero or negative
                                // is red (200,0,0).
                                if (Convert.ToDouble(MarginValue) > 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                }
                                else if (Convert.ToDouble(MarginValue) <= 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                }


                                

                                // 12 is the length of "Ord Margin: "; the value ends at "|
                                // Tentative Bal.".
                                StartFrom = toolStripOrderStatusLabel.Text.IndexOf("Ord Margin: ") + 12;
                                MarginValue = toolStripOrderStatusLabel.Text.Substring(StartFrom, toolStripOrderStatusLabel.Text.IndexOf("| Tentative Bal.") - StartFrom);

                                toolStripOrderStatusLabel.Select(StartFrom, MarginValue.Length);
                                // The margin uses the opposite colours to the balance: a positive
                                // margin is red, zero or below is blue.
                                if (Convert.ToDouble(MarginValue) > 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                }
                                else if (Convert.ToDouble(MarginValue) <= 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                }

                                // 16 is the length of "Tentative Bal.: ".
                                StartFrom = toolStripOrderStatusLabel.Text.IndexOf("Tentative Bal.: ") + 16;
                                // With brokerage present, the tentative balance ends at the last
                                // "| Ord Bkg"; otherwise it runs to the end of the text.
                                if (toolStripOrderStatusLabel.Text.Contains("Ord Bkg"))
                                {
                                    MarginValue = toolStripOrderStatusLabel.Text.Substring(StartFrom, toolStripOrderStatusLabel.Text.LastIndexOf("| Ord Bkg") - StartFrom);
                                }
                                else
                                {
                                    MarginValue = toolStripOrderStatusLabel.Text.Substring(StartFrom, toolStripOrderStatusLabel.Text.Length - StartFrom);
                                }

                                // A negative tentative balance gets a new label. The 16-character
                                // "Tentative Bal.: " is replaced with "Insufficient Fund: " (19
                                // characters), and StartFrom is found again past the new label.
                                // Example: "Tentative Bal.: -50" becomes "Insufficient Fund: -50".
                                if (Convert.ToDouble(MarginValue) < 0)
                                {
                                    // Replacing text shifts later positions by three characters,
                                    // which is why each later field is located again with IndexOf.
                                    toolStripOrderStatusLabel.Select(StartFrom - 16, 16);
                                    toolStripOrderStatusLabel.SelectedText = "Insufficient Fund: ";
                                    StartFrom = toolStripOrderStatusLabel.Text.IndexOf("Insufficient Fund: ") + 19;
                                }
                                // Zero or positive is coloured blue, negative red.
                                toolStripOrderStatusLabel.Select(StartFrom, MarginValue.Length);
                                if (Convert.ToDouble(MarginValue) >= 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                }
                                else if (Convert.ToDouble(MarginValue) < 0)
                                {
                                    toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                }

                                if (toolStripOrderStatusLabel.Text.Contains("Ord Bkg"))
                                {
                                    // 9 is the length of "Ord Bkg: "; the brokerage value is taken
                                    // as everything to the end of the text. A positive value is
                                    // red.
                                    StartFrom = toolStripOrderStatusLabel.Text.IndexOf("Ord Bkg: ") + 9;
                                    MarginValue = toolStripOrderStatusLabel.Text.Substring(StartFrom, toolStripOrderStatusLabel.Text.Length - StartFrom);
                                    toolStripOrderStatusLabel.Select(StartFrom, MarginValue.Length);
                                    if (Convert.ToDouble(MarginValue) > 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    else if (Convert.ToDouble(MarginValue) <= 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                }
                                if (toolStripOrderStatusLabel.Text.Contains("Order GST"))
                                {
                                    // 11 is the length of "Order GST: "; the value ends at the
                                    // last "| Stamp Duty". A positive value is red, zero or below
                                    // blue.
                                    StartFrom = toolStripOrderStatusLabel.Text.IndexOf("Order GST: ") + 11;
                                    MarginValue = toolStripOrderStatusLabel.Text.Substring(StartFrom, toolStripOrderStatusLabel.Text.LastIndexOf("| Stamp Duty") - StartFrom);
                                    toolStripOrderStatusLabel.Select(StartFrom, MarginValue.Length);
                                    if (Convert.ToDouble(MarginValue) > 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    else if (Convert.ToDouble(MarginValue) <= 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                }

                            }

                        }
                    }
                }
                else if (urldata.StartsWith("-"))
                {
                    // Replies starting "-" show field 1 as plain text, with "\r\r" replaced by a
                    // space and no figure colouring.
                    if (urldata.Split('|').Length > 1)
                    {
                        if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                        {
                            toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                            toolStripOrderStatusLabel.Text = urldata.Split('|')[1].Replace("\r\r", " ").ToString();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }
        #endregion "New Margin Analysis"

        /// <summary>
        /// When margin analysis is switched on in preferences, leaving the product type asks for
        /// margin again, but only if the text differs from _tradingaccount, the value used by the
        /// last request. Afterwards, for an "MPT" order with a blank or zero trigger price, focus
        /// moves to the trigger price box.
        /// </summary>
        private void cboProductType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
                {
                    if (!string.IsNullOrEmpty(cboProductType.Text) && !_tradingaccount.Equals(cboProductType.Text.Trim()))
                    {
                        CallMarginAnalysis();
                    }
                }
                if ((_orderEntryView.GetValue((int)OrderParameters.OrderParameterID.TriggerPrice).ToString().Equals(string.Empty)) || (Convert.ToDouble(_orderEntryView.GetValue((int)OrderParameters.OrderParameterID.TriggerPrice).ToString()).Equals(0)))
                {
                    if (_orderEntryView.GetValue((int)OrderParameters.OrderParameterID.SpecialFlagType).ToString().ToUpper().Equals("MPT"))
                    {
                        txtTrigPrice.Focus();

                    }
                }

            }
            catch { }

        }

        /// <summary>
        /// Checks that the entry is complete and derives the script code, then records the values
        /// being sent. It then runs MarginAnalysis synchronously with the reply sent to the status
        /// bar. When a field is missing it clears the status text and the recorded values, so the
        /// next complete entry is seen as new by every leave handler. A non-integer quantity or
        /// non-decimal price throws, and the catch swallows it without clearing.
        /// </summary>
        private void CallMarginAnalysis()
        {
            try
            {
                // Same mode check as the margin button: no margin work while either status text is
                // showing.
                if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                    return;
                // Symbol, client, price and product type must be non-empty, and quantity must
                // parse to an integer above 0.
                if (!string.IsNullOrEmpty(txtSymbol.Text) && !string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0 && !string.IsNullOrEmpty(txtClient.Text) && !string.IsNullOrEmpty(txtPrice.Text) && !string.IsNullOrEmpty(cboProductType.Text))
                {
                    string sTrading = cboProductType.Text.Trim();
                    string sExch = cboExchange.Text.Trim();
                    string sQty = txtTotalQty.Text.Trim();
                    string sPrice = txtPrice.Text.Trim();
                    string sTrigprice = txtTrigPrice.Text;
                    // Three symbol forms are handled. Text split by "-" into more than two parts
                    // uses part 0; for example "ABC - EQ - ABC LTD" gives "ABC". Text split by "~"
                    // into more than two parts uses part 2; for example "X~EQ~ABC" gives "ABC".
                    // Any other text is used whole.
                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split(new char[] { '-' }).Length > 2)
                    {
                        _Scrip = txtSymbol.Text.Split(new char[] { '-' })[0].Trim();
                    }
                    else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split(new char[] { '~' }).Length > 2)
                    {
                        _Scrip = txtSymbol.Text.Split(new char[] { '~' })[2].Trim();
                    }
                    else
                        _Scrip = txtSymbol.Text.Trim();

                    // For NSE the series box text is appended untrimmed, unlike the trimmed series
                    // used by the margin button.
                    if (sExch.Equals("NSE"))
                        _Scrip += txtSeries.Text;

                    // These fields hold what was last sent; the price, quantity, product type and
                    // symbol leave handlers compare against them to skip unchanged values.
                    _client = txtClient.Text.Trim();
                    _Qty = Convert.ToInt32(txtTotalQty.Text.Trim());
                    _Price = Convert.ToDecimal(txtPrice.Text.Trim());
                    _tradingaccount = cboProductType.Text.Trim();

                    delMarginAnalysis proc;
                    proc = new delMarginAnalysis(MarginAnalysis);
                    proc(_Scrip, _client, sTrading, sExch, sQty, sPrice, sTrigprice, false);


                }
                else
                {
                    // Clearing these values makes the next complete entry differ from them, so it
                    // always triggers a request.
                    toolStripOrderStatusLabel.Text = "";
                    _Scrip = string.Empty;
                    _Qty = 0;
                    _Price = 0;
                    _tradingaccount = string.Empty;
                    _client = string.Empty;
                }
            }
            catch { }
        }


        /// <summary>
        /// Tab sets IsPricetab; any key, Tab or not, clears _pricechange.
        /// </summary>
        private void txtPrice_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab)
                {
                    IsPricetab = true;
                }
                _pricechange = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only records that the disclosed quantity field was left with Tab.
        /// </summary>
        private void txtDisQty_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab)
                {
                    IsDisQtytab = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Selecting all the text on entry lets a new symbol replace the old one as it is typed.
        /// </summary>
        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            try
            {
                txtSymbol.SelectAll();
            }
            catch { }
        }

        /// <summary>
        /// Any edit that makes the text differ from TmSymbol, the symbol resolved when the field
        /// was last left, clears everything that depended on the old symbol.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!txtSymbol.Text.Equals(TmSymbol))
                {
                    TmSymbol = string.Empty;
                    // The price is set back to "0.00" and the quote labels are emptied, so no
                    // figure from the previous symbol stays on screen.
                    txtPrice.Text = "0.00";
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                    // The ampersand in "&NSE" and "&BSE" makes the next letter the label's access
                    // key in WinForms.
                    lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";
                    txtSeries.Text = string.Empty;
                    txtCode.Text = string.Empty;
                    // Emptying _Scrip makes txtSymbol_Leave treat the next symbol as new even if
                    // its code matches the old one.
                    _Scrip = string.Empty;
                    // Everything from the first "*" in the window title is dropped; for example
                    // "Buy Order * ABC" becomes "Buy Order".
                    this.Text = this.Text.Split('*')[0].Trim();
                    BestPriceExecution = string.Empty;
                }
            }
            catch { }
        }

        /// <summary>
        /// Outside stop-loss categories ("SL" and "SL-M"), the order subtype follows the price. A
        /// price of 0 makes it "MO", any other price makes it "LO", each only when the category is
        /// not already that value. Margin is asked for again only for a price above 0 that differs
        /// from _Price. Non-numeric text throws and is swallowed.
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                _pricechange = false;
                // Stop-loss categories keep their subtype whatever the price.
                if (!cboCategory.Text.Equals("SL") && !cboCategory.Text.Equals("SL-M"))
                {
                    if (!string.IsNullOrEmpty(txtPrice.Text))
                    {
                        // Example: price "0" in category "LO" switches the subtype to "MO"; price
                        // "101.5" in category "MO" switches it to "LO".
                        double price = Convert.ToDouble(txtPrice.Text);
                        if (price.Equals(0) && !cboCategory.Text.Equals("MO"))
                        {
                            _orderEntryView.SetkeyValuetradingObject((int)OrderParameters.OrderParameterID.OrderSubType, "MO");
                        }
                    }

                    if (!string.IsNullOrEmpty(txtPrice.Text))
                    {
                        if (!Convert.ToDouble(txtPrice.Text).Equals(0) && !cboCategory.Text.Equals("LO"))
                        {
                            _orderEntryView.SetkeyValuetradingObject((int)OrderParameters.OrderParameterID.OrderSubType, "LO");
                        }
                    }

                }
                // A price of 0 never triggers a margin request here, because the amount must be
                // above 0.
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtPrice.Text) && Convert.ToDecimal(txtPrice.Text.Trim()) > 0 && !_Price.Equals(Convert.ToDecimal(txtPrice.Text.Trim())))
                {
                    CallMarginAnalysis();
                }
            }
            catch { }
        }

        /// <summary>
        /// Works out the security code and series from the symbol text. When the code differs from
        /// _Scrip it looks up the ISIN and resolved short name and restarts the timer. It then
        /// loads a price and asks for margin again. FetchAllDetail("Symbol") runs at the end,
        /// whether or not the symbol changed.
        /// </summary>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                string series = string.Empty;
                string sData = string.Empty;
                BestPriceExecution = string.Empty;
                this.Text = this.Text.Split('*')[0].Trim();
                string sToken = string.Empty;
                // The "-" and "~" forms are handled as in CallMarginAnalysis, with the series
                // taken from part 1 of either. Plain text takes the series from the series box and
                // keeps TmSymbol untrimmed.
                if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split(new char[] { '-' }).Length > 2)
                {
                    sToken = txtSymbol.Text.Split(new char[] { '-' })[0].Trim();
                    TmSymbol = txtSymbol.Text.Split(new char[] { '-' })[0].Trim();
                    series = txtSymbol.Text.Split(new char[] { '-' })[1].Trim();
                }
                else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split(new char[] { '~' }).Length > 2)
                {
                    sToken = txtSymbol.Text.Split(new char[] { '~' })[2].Trim();
                    TmSymbol = txtSymbol.Text.Split(new char[] { '~' })[2].Trim();
                    series = txtSymbol.Text.Split(new char[] { '~' })[1].Trim();
                }
                else
                {
                    sToken = txtSymbol.Text.Trim();
                    TmSymbol = txtSymbol.Text;
                    series = txtSeries.Text;
                }
                // For NSE the series is appended, so "ABC" with "EQ" gives the token "ABCEQ";
                // other exchanges use the symbol alone.
                if (cboExchange.Text.Trim().Equals("NSE"))
                    sToken += series;
                // A non-empty symbol whose token equals _Scrip skips the lookup, price and margin
                // steps.
                if (!string.IsNullOrEmpty(txtSymbol.Text) && !_Scrip.Equals(sToken))
                {
                    // The timer is stopped while the lookup runs and restarted below at a 1 ms
                    // interval with getdpr set.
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
                        // The table name is the exchange text followed by "ScripMaster". Text
                        // values go through QuoteSqlValue before being placed in the query. NSE
                        // matches on ShortName and Series, other exchanges on ShortName only.
                        using (SecuritiesDAL secDAL = new SecuritiesDAL())
                        {
                            if (cboExchange.Text.Trim().Equals("NSE"))
                                ISINCode = secDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + QuoteSqlValue(TmSymbol) + "' and Series ='" + QuoteSqlValue(series) + "' ");
                            else
                                ISINCode = secDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + QuoteSqlValue(TmSymbol) + "' ");

                            // When no ISIN is found by short name, the company name is tried. It
                            // is part 2 of a "-" form, or part 0 of any other text split on "~".
                            // The query returns "ISIN|ShortName", with ifnull turning a null ISIN
                            // into an empty string.
                            if (string.IsNullOrEmpty(ISINCode))
                            {
                                if (cboExchange.Text.Trim().Equals("NSE"))
                                {
                                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split(new char[] { '-' }).Length > 2)
                                    {
                                        sData = secDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + QuoteSqlValue(txtSymbol.Text.Split(new char[] { '-' })[2].ToString()) + "' and Series ='" + QuoteSqlValue(series) + "' ");
                                    }
                                    else
                                        sData = secDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + QuoteSqlValue(txtSymbol.Text.Split(new char[] { '~' })[0].Trim()) + "' and Series ='" + QuoteSqlValue(series) + "' ");

                                }
                                else
                                {
                                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split(new char[] { '-' }).Length > 2)
                                    {
                                        sData = secDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + QuoteSqlValue(txtSymbol.Text.Split(new char[] { '-' })[2].ToString()) + "' ");
                                    }
                                    else
                                        sData = secDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + QuoteSqlValue(txtSymbol.Text.Split(new char[] { '~' })[0].Trim()) + "'");


                                }

                                // Example: "INE000A00000|ABC" gives ISINCode "INE000A00000" and
                                // TmSymbol "ABC", so the short name replaces what was typed.
                                if (!string.IsNullOrEmpty(sData) && sData.Contains("|"))
                                {
                                    ISINCode = sData.Split(new char[] { '|' })[0];
                                    TmSymbol = sData.Split(new char[] { '|' })[1];
                                }
                            }
                        }
                        // The resolved symbol is stored for whichever exchange radio button is
                        // checked.
                        if (rdbNSE.Checked)
                            NSESymbol = TmSymbol;
                        else
                            BSESymbol = TmSymbol;
                    }
                    catch { }
                    // A lookup failure is swallowed by the inner catch, so these steps still run
                    // with an empty ISIN.
                    TmExchange = cboExchange.Text;
                    if (TmExchange.ToString().Equals("NSE"))
                        TmSeries = series;
                    // Storing the token here is what lets the next leave with the same symbol skip
                    // all of this.
                    _Scrip = sToken;
                    istimmerrunning = false;
                    getdpr = true;
                    tmr.Interval = 1;
                    tmr.Start();
                    GetLatestMarketPrice(TmExchange, sToken);

                    // _Scrip was just set to sToken, which differs from the previous scrip, so
                    // margin is requested again whenever a symbol is present.
                    if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtSymbol.Text))
                    {
                        CallMarginAnalysis();
                    }
                }
                // Runs on every leave, even when the symbol is unchanged.
                FetchAllDetail("Symbol");
            }
            catch { }
        }

        /// <summary>
        /// Fills the price box and the order's limit rate from the watch controller's quote, only
        /// when the category is "LO". A sell order takes the bid price and any other the offer
        /// price. A result that is empty or exactly "0.00" falls back to "LTP", and if that is also
        /// empty "0.00" is used. The test is on strings, so a value such as "0" does not count as
        /// zero. Setting the text does not raise the price box's Leave handler.
        /// </summary>
        private void GetLatestMarketPrice(string exchange, string dfcScripCode)
        {
            try
            {
                if (cboCategory.Text.Equals("LO"))
                {
                    // "FONSE" and "FOBSE" are mapped to "NSE" and "BSE" before the quote is
                    // requested.
                    if (exchange.Equals("FONSE"))
                        exchange = "NSE";
                    else if (exchange.Equals("FOBSE"))
                        exchange = "BSE";
                    QuotePacket quoteData = (QuotePacket)EltaDorApplication.WatchController.GetQuotePacket((TradingObject)null, exchange, dfcScripCode, "", "", "");
                    string lastPrice = "0.00";
                    if (quoteData != null)
                    {
                        // Example: a sell order with bid "101.50" gets 101.50; with bid "0.00" and
                        // LTP "100.00" it gets 100.00.
                        if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                            lastPrice = quoteData.getFieldValue("BidPrice");
                        else
                            lastPrice = quoteData.getFieldValue("offerPrice");
                        if (string.IsNullOrEmpty(lastPrice) || lastPrice.Equals("0.00"))
                            lastPrice = quoteData.getFieldValue("LTP");
                    }
                    if (string.IsNullOrEmpty(lastPrice))
                        lastPrice = "0.00";
                    // The text box and the trading object's LimitRate are given the same value.
                    txtPrice.Text = lastPrice;
                    _orderEntryView.SetkeyValuetradingObject((int)OrderParameters.OrderParameterID.LimitRate, lastPrice);
                }
            }
            catch { }
        }

        /// <summary>
        /// When the series is non-empty and differs from _Series, this clears the quote labels and
        /// ISIN and loads a new price for NSE. It looks up the ISIN again and stores the new
        /// symbol, exchange and series. Any exception is swallowed.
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

                    string symbolCode = txtSymbol.Text.Trim();
                    // The symbol code comes from the same three forms as in CallMarginAnalysis.
                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                        symbolCode = txtSymbol.Text.Split('-')[0].Trim();
                    else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 2)
                        symbolCode = txtSymbol.Text.Split('~')[2].Trim();
                    if (cboExchange.Text.Trim().Equals("NSE"))
                    {
                        // Only NSE gets a new price here, using the symbol code with the new
                        // series appended.
                        GetLatestMarketPrice(cboExchange.Text.Trim(), symbolCode + txtSeries.Text);
                    }
                    try
                    {
                        using (SecuritiesDAL secDAL = new SecuritiesDAL())
                        {
                            // The lookup uses TmSymbol as it stands before it is reassigned below,
                            // with the new series.
                            ISINCode = secDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + QuoteSqlValue(TmSymbol) + "' and Series ='" + QuoteSqlValue(txtSeries.Text) + "' ");
                        }
                    }
                    catch { }
                    // Storing the series in _Series stops the next leave with the same value from
                    // repeating this work.
                    TmSymbol = symbolCode;
                    TmExchange = cboExchange.Text;
                    if (TmExchange.ToString().Equals("NSE"))
                        TmSeries = txtSeries.Text;

                    _Series = txtSeries.Text;
                    // getdpr is set and the interval set to 1 ms, but Start is not called, so the
                    // timer runs only if it is already enabled.
                    getdpr = true;
                    tmr.Interval = 1;
                }
            }
            catch { }
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal. Backslashes are doubled first, then
        /// single quotes. Null or empty input is returned unchanged.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            // Example: O'Neil\x becomes O''Neil\\x.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void txtTotalQty_Leave(object sender, EventArgs e)
        {
            try
            {
                // With margin analysis on, a quantity that parses to an integer above 0 and
                // differs from _Qty triggers a new margin request; non-integer text throws and is
                // swallowed.
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text.Trim()) > 0 && !_Qty.Equals(Convert.ToInt32(txtTotalQty.Text.Trim())))
                {
                    CallMarginAnalysis();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clicking the panel moves focus to the form itself.
        /// </summary>
        private void EquityOrderEntryPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Checking the box shows the trailing stop-loss group at (910, 1) and widens the form by
        /// 135 pixels; unchecking hides it and narrows the form by the same amount. CheckedChanged
        /// fires only on a real change, so each widening is matched by one narrowing. Focus goes to
        /// the LTP change box when the group is shown.
        /// </summary>
        private void chkTrailingSL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkTrailingSL.Checked)
                {
                    grpTrailingSL.Location = new System.Drawing.Point(910, 1);
                    this.Width = this.Width + 135;
                    grpTrailingSL.Visible = true;
                    // For "MPT" orders a sell shows "v" and "-" on a blue-tinted group, and a buy
                    // shows "^" and "+" on a red-tinted group.
                    if (_orderEntryView.GetValue((int)OrderParameters.OrderParameterID.SpecialFlagType).ToString().Equals("MPT"))    //if margin plus order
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
                        // Other orders use a transparent group with the signs the other way round:
                        // a buy shows "v" and "-", a sell shows "^" and "+".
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
                    this.Width = this.Width - 135;
                }
                

            }
            catch { }
        }

        /// <summary>
        /// Unchecking the trailing stop-loss box here raises CheckedChanged, which hides the group
        /// and gives back the 135 pixels if it was open; the box and its label are then hidden.
        /// </summary>
        private void OrderEntryClientActivity_FormClosing(object sender, FormClosingEventArgs e)
        {
            chkTrailingSL.Checked = false;
            chkTrailingSL.Visible = false;
            lblSmartStopLoss.Visible = false;
        }

        /// <summary>
        /// Removes the yellow highlight set on entry. Unless Shift alone is held, as in Shift+Tab,
        /// focus jumps to the pro/client box when unchecked, or to the LTP change box when the
        /// trailing group is open. ModifierKeys must equal Shift exactly, so Shift combined with
        /// another modifier still jumps.
        /// </summary>
        private void chkTrailingSL_Leave(object sender, EventArgs e)
        {
            chkTrailingSL.BackColor = Color.Transparent;

            if (!ModifierKeys.Equals(Keys.Shift))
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

        /// <summary>
        /// Yellow marks the check box while it has focus; the Leave handler puts back the
        /// transparent colour.
        /// </summary>
        private void chkTrailingSL_Enter(object sender, EventArgs e)
        {
            chkTrailingSL.BackColor = Color.Yellow;
        }
    }


    #endregion PUBLIC CLASSES
}
