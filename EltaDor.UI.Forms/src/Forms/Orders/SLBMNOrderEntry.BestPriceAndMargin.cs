/*
 * Keeps an order entry form in step with exchange quotes and margin checks. Quote records for NSE
 * and BSE arrive through SetUrlDetail, which moves to the UI thread and checks that they match the
 * current symbol. It then fills the band labels and, for a new limit order, the default price, and
 * has SetBestOfNSEBSE put the better price into the window caption. Margin analysis collects the
 * order fields and posts them as JSON. The reply is shown in a dialog on the button path or, from
 * a background call started by CallMarginAnalysis, formatted and coloured in the status label.
 * Key, focus and text handlers set flags such as _pricechange and TmSymbol that the quote path
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.DAL;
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

using EltaDor.TradeAPI;
using System.Drawing;
namespace EltaDor.UI.Forms.Orders
{
    public partial class SLBMNOrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region Delegate

        #endregion

        #region "URL BASED - Drilldown - 17Jun09"
        //************************** NEW SERVERURL ********************************
        private void SetUrlDetail(string[] split, string nseprice, string bseprice)
        {
            // Handles one quote update. split[0] holds the NSE record and split[1] the BSE record;
            // each is a '|'-separated string whose field 0 is a dotted scrip key. nseprice and
            // bseprice are appended to the exchange labels. Nothing happens unless TmSymbol is
            // set, so clearing it in txtSymbol_TextChanged stops updates while a symbol is being
            // retyped. Both try blocks log through ErrorLogger, so a short record that indexes
            // past its end is logged rather than thrown to the caller.
            try
            {
                // Quote updates can arrive off the UI thread. BeginInvoke queues the same call on
                // the form's thread and returns at once, so the caller does not wait for the
                // labels to change.
                if (InvokeRequired)
                {
                    GetServerUrlDetails delSetServerUrlDetail = SetUrlDetail;
                    this.BeginInvoke(delSetServerUrlDetail, split, nseprice, bseprice);

                }
                else
                {
                    // The lock keeps two marshalled updates from interleaving their writes to the
                    // labels, the price box and BestPriceExecution.
                    lock (_lockobj)
                    {
                        try
                        {
                            // Cleared first so that a record rejected by the checks below leaves
                            // no best-price text behind. The caption itself is only rewritten by
                            // SetBestOfNSEBSE.
                            BestPriceExecution = string.Empty;
                            if (!string.IsNullOrEmpty(TmSymbol))
                            {
                                // An empty scrip key in either record ends the update, so both
                                // records must be present even when only one exchange is traded.
                                if (string.IsNullOrEmpty(split[1].Split('|')[0])) return;
                                if (string.IsNullOrEmpty(split[0].Split('|')[0])) return;
                                string bse_scrip = split[1].Split('|')[0];
                                // The part after the first '.' of the BSE key must equal BSESymbol
                                // exactly. A key with no '.' makes index 1 throw, and the catch
                                // logs it.
                                if (!string.IsNullOrEmpty(bse_scrip.Split('.')[1]))
                                {
                                    string exch_scrip = split[1].Split('|')[0];
                                    if (!exch_scrip.Split('.')[1].Equals(BSESymbol))
                                        return;
                                }
                                // The NSE key part only has to start with NSESymbol, so "ABCXY"
                                // still passes against NSESymbol "ABC".
                                string nse_scrip = split[0].Split('|')[0];
                                if (!string.IsNullOrEmpty(nse_scrip.Split('.')[1]))
                                {
                                    string exch_scrip = split[0].Split('|')[0];
                                    if (!exch_scrip.Split('.')[1].StartsWith(NSESymbol))
                                        return;
                                }
                                // The best-price caption is worked out from both records before
                                // the chosen exchange's record updates the labels.
                                SetBestOfNSEBSE(split);
                                // When fields 1 and 2 of the chosen exchange are both empty, the
                                // quote carries no price and stale labels are cleared. An NSE
                                // record with more than 6 fields clears each label only if its own
                                // field is empty: field 4 for the band label, field 6 for the day
                                // range.
                                if (TmExchange.Equals("NSE"))
                                {
                                    if (string.IsNullOrEmpty(Convert.ToString(split[0].Split('|')[1])))
                                    {
                                        if (string.IsNullOrEmpty(Convert.ToString(split[0].Split('|')[2])))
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
                                }
                                // For BSE, empty fields 1 and 2 clear both labels without looking
                                // at the longer fields.
                                if (TmExchange.Equals("BSE"))
                                {
                                    if (string.IsNullOrEmpty(Convert.ToString(split[1].Split('|')[1])))
                                    {
                                        if (string.IsNullOrEmpty(Convert.ToString(split[1].Split('|')[2])))
                                        {
                                            lbldpr.Text = "";
                                            lblDayHighLow.Text = "";
                                        }
                                    }
                                }

                                // NSE labels and price are only filled when the dealer's exchange
                                // list includes NSE and the record has more than 5 fields. Each
                                // label also needs its own longer record length before fields 5 to
                                // 7 are read.
                                if (TmExchange.Equals("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                {
                                    if (split[0].Split('|').Length > 5)
                                    {
                                        string[] quoteFields = split[0].Split('|');
                                        // Example: fields "K.ABC|101.5|101.6|110|90|105|99|100"
                                        // give " [ DPR : 90 ~ 110 ] Close: 100", with field 4
                                        // printed before field 3. If field 3 or 4 is empty, the
                                        // band label keeps its previous text.
                                        if (quoteFields.Length > 7 && !string.IsNullOrEmpty(Convert.ToString(quoteFields[3])) && !string.IsNullOrEmpty(Convert.ToString(quoteFields[4])))
                                            lbldpr.Text = " [ DPR : " + Convert.ToString(quoteFields[4]) + " ~ " + Convert.ToString(quoteFields[3]) + " ] Close: " + Convert.ToString(quoteFields[7]);
                                        // Unlike the band label, the day label is blanked when
                                        // field 5 or 6 is missing. With the example record it
                                        // reads "Day High: 105 Low: 99".
                                        if (quoteFields.Length > 6 && !string.IsNullOrEmpty(Convert.ToString(quoteFields[5])) && !string.IsNullOrEmpty(Convert.ToString(quoteFields[6])))
                                            lblDayHighLow.Text = "Day High: " + Convert.ToString(quoteFields[5]) + " Low: " + Convert.ToString(quoteFields[6]);
                                        else
                                            lblDayHighLow.Text = "";
                                        // The default price is only pushed for a new order in the
                                        // LO category. Other actions keep the price already in the
                                        // box.
                                        if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) && Convert.ToDouble(quoteFields[1]) <= 0)
                                                quoteFields[1] = quoteFields[2];
                                            // A focused price box is never overwritten, so
                                            // incoming quotes do not disturb typing.
                                            if (!txtPrice.Focused)
                                            {
                                                // When the box holds a non-zero value and no price
                                                // change is pending, the empty statement leaves it
                                                // alone. Only an empty text, "0", "0.0" or "0.00",
                                                // or a pending _pricechange reaches the else that
                                                // fills it.
                                                if (!string.IsNullOrEmpty(txtPrice.Text) && !txtPrice.Text.Equals("0.00") && !txtPrice.Text.Equals("0") && !txtPrice.Text.Equals("0.0") && !_pricechange) ;
                                                else
                                                {
                                                    txtPrice.Text = (string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "0.0" : quoteFields[1]);
                                                    // Key 170 gets field 1 to two decimals, so "101.6"
                                                    // becomes "101.60", and an empty field sends "0.00".
                                                    // Key 621 gets "1" for an empty field and "0"
                                                    // otherwise.
                                                    _orderEntryView.SetkeyValuetradingObject(170, String.Format("{0:F2}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "0.0" : quoteFields[1])));
                                                    _orderEntryView.SetkeyValuetradingObject(621, (string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "1" : "0"));
                                                    // Consuming _pricechange here means only the first
                                                    // quote after it was set moves focus to the quantity
                                                    // box. Later quotes fill only an empty or zero
                                                    // price.
                                                    if (_pricechange)
                                                        txtTotalQty.Focus();
                                                    _pricechange = false;
                                                }
                                            }
                                        }
                                    }
                                }

                                else if (TmExchange.Equals("BSE"))
                                {
                                    //added condition for To avoid crash when 4th or above index is empty when  split using Pipe '|'
                                    if (split[1].Split('|').Length > 5)
                                    {
                                        // The BSE record drives the labels, whether or not the
                                        // dealer also trades NSE.
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            // Same parsing as the NSE branch, applied to the BSE
                                            // record: band and day labels first, then the default
                                            // limit price under the same focus and empty-price
                                            // rules.
                                            string[] quoteFields = split[1].Split('|');
                                            if (quoteFields.Length > 7 && !string.IsNullOrEmpty(Convert.ToString(quoteFields[3])) && !string.IsNullOrEmpty(Convert.ToString(quoteFields[4])))
                                                lbldpr.Text = " [ DPR : " + Convert.ToString(quoteFields[4]) + " ~ " + Convert.ToString(quoteFields[3]) + " ] Close: " + Convert.ToString(quoteFields[7]);
                                            if (quoteFields.Length > 6 && !string.IsNullOrEmpty(Convert.ToString(quoteFields[5])) && !string.IsNullOrEmpty(Convert.ToString(quoteFields[6])))
                                                lblDayHighLow.Text = "Day High: " + Convert.ToString(quoteFields[5]) + " Low: " + Convert.ToString(quoteFields[6]);
                                            else
                                                lblDayHighLow.Text = "";
                                            if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) && Convert.ToDouble(quoteFields[1]) <= 0)
                                                    quoteFields[1] = quoteFields[2];
                                                if (!txtPrice.Focused)
                                                {
                                                    // Written as a positive test, this is the same fill
                                                    // rule as the NSE branch: empty or zero-looking
                                                    // text, or a pending _pricechange.
                                                    if (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange)
                                                    {
                                                        txtPrice.Text = (string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "0.0" : quoteFields[1]);
                                                        _orderEntryView.SetkeyValuetradingObject(170, String.Format("{0:F2}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "0.0" : quoteFields[1])));
                                                        _orderEntryView.SetkeyValuetradingObject(621, (string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "1" : "0"));
                                                        if (_pricechange)
                                                            txtTotalQty.Focus();
                                                        _pricechange = false;

                                                    }
                                                }
                                            }
                                        }
                                        else if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            // Reached when the dealer trades BSE but not NSE. A
                                            // dealer with NSE but not BSE gets no label or price
                                            // update from a long BSE record.
                                            string[] quoteFields = split[1].Split('|');
                                            if (quoteFields.Length > 7 && !string.IsNullOrEmpty(Convert.ToString(quoteFields[3])) && !string.IsNullOrEmpty(Convert.ToString(quoteFields[4])))
                                                lbldpr.Text = " [ DPR : " + Convert.ToString(quoteFields[4]) + " ~ " + Convert.ToString(quoteFields[3]) + " ] Close: " + Convert.ToString(quoteFields[7]);
                                            if (quoteFields.Length > 6 && !string.IsNullOrEmpty(Convert.ToString(quoteFields[5])) && !string.IsNullOrEmpty(Convert.ToString(quoteFields[6])))
                                                lblDayHighLow.Text = "Day High: " + Convert.ToString(quoteFields[5]) + " Low: " + Convert.ToString(quoteFields[6]);
                                            else
                                                lblDayHighLow.Text = "";
                                            if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) && Convert.ToDouble(quoteFields[1]) <= 0)
                                                    quoteFields[1] = quoteFields[2];
                                                if (!txtPrice.Focused)
                                                {
                                                    if (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange)
                                                    {
                                                        txtPrice.Text = (string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "0.0" : quoteFields[1]);
                                                        _orderEntryView.SetkeyValuetradingObject(170, String.Format("{0:F2}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "0.0" : quoteFields[1])));
                                                        _orderEntryView.SetkeyValuetradingObject(621, (string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "1" : "0"));
                                                        if (_pricechange)
                                                            txtTotalQty.Focus();
                                                        _pricechange = false;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                                // When the BSE record has 5 fields or fewer, only the limit
                                // price is filled, from whichever record matches the chosen
                                // exchange. The band labels are left untouched.
                                if (split[1].Split('|').Length <= 5)
                                {
                                    // The record that matches TmExchange is read, and any exchange
                                    // other than NSE falls to the BSE record. Only fields 1 and 2
                                    // are used, so the short record needs at least three fields.
                                    string[] quoteFields;

                                    if (TmExchange.Equals("NSE"))
                                        quoteFields = split[0].Split('|');
                                    else
                                        quoteFields = split[1].Split('|');
                                    // This block can also run after the NSE branch when the BSE
                                    // record is short. By then _pricechange is false and a
                                    // non-zero price stays as it is.
                                    if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                    {
                                        if (!string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) && Convert.ToDouble(quoteFields[1]) <= 0)
                                            quoteFields[1] = quoteFields[2];
                                        if (!txtPrice.Focused)
                                        {
                                            if (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange)
                                            {
                                                txtPrice.Text = (string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "0.0" : quoteFields[1]);
                                                _orderEntryView.SetkeyValuetradingObject(170, String.Format("{0:F2}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "0.0" : quoteFields[1])));
                                                _orderEntryView.SetkeyValuetradingObject(621, (string.IsNullOrEmpty(Convert.ToString(quoteFields[1])) ? "1" : "0"));
                                                if (_pricechange)
                                                    txtTotalQty.Focus();
                                                _pricechange = false;
                                            }

                                        }
                                    }
                                }

                                // A price string containing '/' leaves the label as it was. In
                                // WinForms the '&' makes the next letter the label's access key,
                                // and txtSymbol_TextChanged resets the labels to the bare "&NSE"
                                // and "&BSE".
                                if (!(nseprice.Contains("/")))
                                    lblNSE.Text = "&NSE " + nseprice;
                                if (!(bseprice.Contains("/")))
                                    lblBSE.Text = "&BSE " + bseprice;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs failures inside the lock, such as short records or unparsable
                            // prices; the lock is released as control leaves the block.
                            ErrorLogger.HandleError("SetUrlDetail() : ", ex, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures outside the lock, including the BeginInvoke call itself.
                ErrorLogger.HandleError("SetUrlDetail() : ", ex, "");
            }
        }
        /// <summary>
        /// Compares field 1 of the NSE and BSE records and shows the better one in the form caption
        /// after a '*'. Both prices must be present and above zero. Otherwise the text and the
        /// caption suffix are removed. Any exception is swallowed without logging.
        /// </summary>
        private void SetBestOfNSEBSE(string[] split)
        {

            try
            {
                string[] nseList = split[0].Split('|');
                string[] bseList = split[1].Split('|');
                if (!string.IsNullOrEmpty(Convert.ToString(nseList[1])) && Convert.ToDouble(nseList[1]) > 0 && !string.IsNullOrEmpty(Convert.ToString(bseList[1])) && Convert.ToDouble(bseList[1]) > 0)
                {
                    // _buyOrSell is compared by its upper-cased text, and anything other than SELL
                    // takes the buy branch. Example: NSE 101.5 and BSE 101.4 give "Best Bid :
                    // 101.5 in NSE" for a sell and "Best Offer : 101.4 in BSE" for a buy. Equal
                    // prices carry no exchange suffix.
                    if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                    {
                        if (Convert.ToDouble(nseList[1]) == Convert.ToDouble(bseList[1]))
                        {
                            BestPriceExecution = "Best Bid : " + nseList[1].ToString();
                        }
                        else if (Convert.ToDouble(nseList[1]) > Convert.ToDouble(bseList[1]))
                        {
                            BestPriceExecution = "Best Bid : " + nseList[1].ToString() + " in NSE";
                        }
                        else
                        {
                            BestPriceExecution = "Best Bid : " + bseList[1].ToString() + " in BSE";
                        }

                    }
                    else
                    {
                        if (Convert.ToDouble(nseList[1]) == Convert.ToDouble(bseList[1]))
                        {
                            BestPriceExecution = "Best Offer : " + nseList[1].ToString();
                        }
                        else if (Convert.ToDouble(nseList[1]) < Convert.ToDouble(bseList[1]))
                        {
                            BestPriceExecution = "Best Offer : " + nseList[1].ToString() + " in NSE";
                        }
                        else
                        {
                            BestPriceExecution = "Best Offer : " + bseList[1].ToString() + " in BSE";
                        }
                    }


                    if (!string.IsNullOrEmpty(BestPriceExecution))
                    {
                        // Keeping only the text before the first '*' drops the previous suffix, so
                        // repeated updates do not stack suffixes.
                        string headertext = this.Text.Split('*')[0].Trim();
                        // The width divisor is 5, or 6 when the header is longer than 75
                        // characters or the form is wider than 1000.
                        int blkspacecount = headertext.Length > 75 ? 6 : 5;
                        if (this.Width > 1000)
                        {
                            blkspacecount = 6;
                        }
                        // The padding is the width divided by the divisor minus the header and
                        // suffix lengths. Example: width 900, a 40-character header and a
                        // 23-character suffix give 180 - 63 = 117 spaces, a padded length of 157.
                        // When the padded length falls below the header length, PadRight adds
                        // nothing.
                        int blankspacecount = Convert.ToInt32(this.Width / (blkspacecount)) - (headertext.Length + BestPriceExecution.Length);
                        this.Text = headertext.PadRight(headertext.Length + blankspacecount, ' ') + " * " + BestPriceExecution;
                    }
                }
                else
                {
                    // A missing, zero or negative price on either exchange removes the suffix, so
                    // the caption shows just the header.
                    BestPriceExecution = string.Empty;
                    this.Text = this.Text.Split('*')[0].Trim();
                }


            }
            catch
            {
            }



        }
        /// <summary>
        /// Builds the request address from the configured template by filling $Keys$ with the scrip
        /// code and $COLUMNS$ with the column names, then returns what ReadURL fetched. On any
        /// exception the error is logged and null is returned, so callers must handle null as well
        /// as an empty reply.
        /// </summary>
        private string GetCombinedDetails(string scripCode, string ColName)
        {
            try
            {
                string urlAddressWithExchange = ConfigurationService.GetCombinedDetails();
                urlAddressWithExchange = urlAddressWithExchange.Replace("$Keys$", scripCode);
                urlAddressWithExchange = urlAddressWithExchange.Replace("$COLUMNS$", ColName);
                ReadURL readObj = new ReadURL(urlAddressWithExchange, false, true);
                string urlRefresh = readObj.UrlData;
                return urlRefresh;
            }
            catch (Exception e)
            {
                ErrorLogger.HandleError("GetCombinedDetails() : ", e, "");

            }
            return null;
        }
        #endregion
        #region "Map Client to Dealer"

        /// <summary>
        /// Returns whether MapClientDAL knows the client code. The text box is only read when no
        /// caption is needed or the box has focus; otherwise an empty code is looked up. A lone
        /// apostrophe is swapped for a double quote before the lookup. On a miss, focus goes to the
        /// sender, which must be a Button, and false is returned.
        /// </summary>
        public bool openClientMap(object sender, EventArgs e, bool isCtrlCaptionRequired)
        {
            string selectedClient = string.Empty;
            if (isCtrlCaptionRequired == false || txtClient.Focused == true)
            {
                selectedClient = txtClient.Text.ToString();
            }
            if (selectedClient.Equals("'"))
            {
                selectedClient = "\"";
            }
            // The using block disposes the data-access object whether or not the lookup succeeds.
            using (MapClientDAL mapClientDAL = new MapClientDAL())
            {
                if (mapClientDAL.IsClientIdPresent(selectedClient) == false)
                {
                    ((Button)sender).Focus();
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region "Failure - PMT & BMN & SLE Order Entry Form"

        // when click in MIS Product Type,Middle label shows Margin details
        private void cboProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs the same margin-analysis and trigger checks as leaving the box. For an MPT
            // order type it then moves focus to the trigger price, even when that price is already
            // filled. Exceptions are dropped silently.
            try
            {
                cboProductType_Leave(sender, e);
                if (_orderEntryView.GetValue(SFO_OrderInputFields.DealerInfo6).ToString().ToUpper().Equals("MPT"))
                {
                    txtTrigPrice.Focus();
                }

            }
            catch { }
        }

        /// <summary>
        /// Leaving this box resets the isSpread flag, which is reached through the CommonUtility
        /// type rather than this form.
        /// </summary>
        private void txtDerOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            CommonUtility.isSpread = false;
        }
        #endregion

        /// <summary>
        /// Checking the box enables the profit price box and sets TradingObject.MLPrice. Unchecking
        /// it empties and disables the box and blanks MarketProfitPrice in the view, so the view no
        /// longer holds the old value.
        /// </summary>
        private void chkProfitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkProfitPrice.Checked)
                {
                    txtMpLoPrice.Enabled = true;
                    lblMpLoPrice.Enabled = true;
                    TradingObject.MLPrice = true;
                }
                else
                {
                    txtMpLoPrice.Text = string.Empty;
                    txtMpLoPrice.Enabled = false;
                    lblMpLoPrice.Enabled = false;
                    TradingObject.MLPrice = false;
                    _orderEntryView.SetValue(SFO_OrderInputFields.MarketProfitPrice, "");

                }
            }
            catch { }
        }

        #region "Success-Plus"

        /// <summary>
        /// Escape closes the whole form from the client box. Tab is recorded in IsClienttab.
        /// </summary>
        private void txtClient_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Escape))
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Tab)
                {
                    IsClienttab = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// To call the margin analysis from form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMarginReq_Click(object sender, EventArgs e)
        {
            // Margin checks are skipped while the status label shows the square-off or product
            // conversion text, and when the view's rules fail. An MPT order with an empty or zero
            // trigger price is refused with a message.
            try
            {
                if (string.Equals(toolStripOrderStatusLabel.Text, "Square-Off Order") || string.Equals(toolStripOrderStatusLabel.Text, "Product Conversion")) return;
                if (!_orderEntryView.RunRulesSuccessFully())
                {
                    return;
                }

                if (string.IsNullOrEmpty(_orderEntryView.GetValue(SFO_OrderInputFields.TriggerPrice).ToString()) || Convert.ToDouble(_orderEntryView.GetValue(SFO_OrderInputFields.TriggerPrice).ToString()).Equals(0))
                {
                    if (_orderEntryView.GetValue(SFO_OrderInputFields.DealerInfo6).ToString().Equals("MPT"))
                    {
                        CommonUtility.ShowMessage("Trigger Price can NOT be zero or blank for Margin Plus Order.");
                        return;
                    }
                }

                // Values come straight from the controls. For NSE the trimmed series is appended
                // to the symbol, so "ABC" with series "XY" is sent as "ABCXY". The call is
                // synchronous, so the form waits for the server's reply before the dialog appears.
                string ClientCode = txtClient.Text.Trim();
                string TradingAccount = cboProductType.Text.Trim();
                string Exchange = cboExchange.Text.Trim();
                string Qty = txtTotalQty.Text.Trim();
                string price = txtPrice.Text.Trim();
                string trigprice = txtTrigPrice.Text;
                string Scrip = txtSymbol.Text.Trim();
                if (Exchange.Equals("NSE"))
                {
                    Scrip += txtSeries.Text.Trim();
                }

                MarginAnalysis(Scrip, ClientCode, TradingAccount, Exchange, Qty, price, trigprice, true);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("btnMarginReq_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// To display the Margin details from response
        /// </summary>
        /// <param name="Scrip"></param>
        /// <param name="ClientCode"></param>
        /// <param name="TradingAccount"></param>
        /// <param name="Exchange"></param>
        /// <param name="Qty"></param>
        /// <param name="price"></param>
        /// <param name="trigprice"></param>
        /// <param name="frmButtonClick"></param>
        private void MarginAnalysis(string Scrip, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick)
        {
            // Sends one margin computation request and routes the reply. With frmButtonClick true
            // the reply goes to a dialog; otherwise it goes to MarginAnalysisDisplay. The buy/sell
            // indicator is the first character of BuySellCaption. When started from
            // CallMarginAnalysis this runs on a thread-pool thread, which is why the display step
            // marshals back to the form.
            try
            {
                string ProductType = _orderEntryView.GetValue(SFO_OrderInputFields.ProductType).ToString();
                string BuyOrSell = BuySellCaption.Substring(0, 1);
                string OrdType = _orderEntryView.GetValue(SFO_OrderInputFields.DealerInfo6).ToString();

                // _action is compared case-insensitively, and any action other than ADDORDER or
                // CONFIRM falls to flag 2.
                int AddModifyFlag = 0;
                if (_action.ToString().ToUpper().Equals("ADDORDER"))
                {
                    AddModifyFlag = 0; //Addorder in margin Analysis is enum ADDORDER
                }
                else if (_action.ToString().ToUpper().Equals("CONFIRM"))
                {
                    AddModifyFlag = 1;// Confirm order in margin Analysis is enum CONFIRM
                }
                else
                {
                    AddModifyFlag = 2;// Modifyorder in margin Analysis is enum MODIFY
                }

                string urldata = "";

                // An empty trigger price or order id is sent as "0", and the other values are sent
                // as typed. The DealerInfo6 order type goes under the DeliveryFlag key.
                // JavaScriptSerializer turns the dictionary into one JSON object whose property
                // names are the keys.
                Dictionary<string, string> requesttitem = new Dictionary<string, string>();
                requesttitem.Add("ClientCode", ClientCode);
                requesttitem.Add("Source", EltaDorApplication.DealerInfo.Source);
                requesttitem.Add("TradingAccount", TradingAccount);
                requesttitem.Add("Exchange", Exchange);
                requesttitem.Add("Scrip", Scrip);
                requesttitem.Add("BuySellIndicator", BuyOrSell);
                requesttitem.Add("Quantity", Qty);
                requesttitem.Add("Price", price);
                requesttitem.Add("TriggerPrice", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                requesttitem.Add("ProductType", ProductType);
                requesttitem.Add("OrderId", string.IsNullOrEmpty(_orderid) ? "0" : _orderid);
                requesttitem.Add("AddModifyFlag", Convert.ToString(AddModifyFlag));
                requesttitem.Add("DeliveryFlag", OrdType); 

                System.Web.Script.Serialization.JavaScriptSerializer jsonSerialize = new System.Web.Script.Serialization.JavaScriptSerializer();
                string requesttitemText = jsonSerialize.Serialize(requesttitem);

                // WebRequestProcessor posts the JSON and exposes the parsed reply as FetchedData.
                // Only an ErrorCode of 0 yields text. A null reply or a non-zero code leaves
                // urldata empty, which both the dialog and the display paths pass over without
                // showing anything.
                string _marginAnalysisRequestUrl = "/TradingAPI/Services.ProcessRequest";
                  WebRequestProcessor webPr = new WebRequestProcessor(_marginAnalysisRequestUrl, "POST", requesttitemText, "GetMarginComputation", "Order");
                Dictionary<string, object> returndatalist = webPr.FetchedData;
                if (returndatalist != null)
                {
                    if (Convert.ToInt32(returndatalist["ErrorCode"].ToString()).Equals(0))
                    {
                        urldata = returndatalist["CustomMessage"].ToString();
                    }
                }
                if (frmButtonClick)
                {
                    if (!string.IsNullOrEmpty(urldata))
                    {
                        // Replies are '|'-separated. A reply starting with "0|" carries its
                        // message in field 6 and needs at least seven fields; one starting with
                        // '-' carries it in field 1. The message is wrapped in padding spaces and
                        // line breaks, and confirming the dialog moves focus to the submit button.
                        if (urldata.StartsWith("0|"))
                        {
                            if (urldata.Split('|').Length > 6)
                            {
                                if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                                {
                                    string StrDisplay = "Margin Details:                                                          \r\r\r\n" + urldata.Split('|')[6] + "                                                ";
                                    if (CommonUtility.ShowMessage(StrDisplay) == DialogResult.OK)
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
                                    string StrDisplay = "Margin Details:                                                          \r\r\r\n" + urldata.Split('|')[1] + "                                                ";
                                    if (CommonUtility.ShowMessage(StrDisplay) == DialogResult.OK)
                                    {
                                        btnSubmit.Focus();
                                    }

                                }
                            }
                        }
                    }
                }
                else
                {
                    MarginAnalysisDisplay(urldata);
                }
            }
            catch (Exception ex)
            {
                // Errors, including a reply without an ErrorCode key, only reach the error log; no
                // dialog or status text appears.
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// To Diplay the Margin details from the parsed Response
        /// </summary>
        /// <param name="urldata"></param>
        private void MarginAnalysisDisplay(string urldata)
        {
            // Turns a margin reply into the status label's text and colours the figures. Invoke
            // blocks the calling background thread until the UI thread has finished. Known long
            // phrases become bracketed short labels, field 6 is taken, and each "\r\r" separator
            // becomes " ]   ", which closes one group before the next opens.
            try
            {
                if (InvokeRequired)
                {
                    delMarginAnalysisDisplay delmarginanalysis = MarginAnalysisDisplay;
                    this.Invoke(delmarginanalysis, urldata);
                }
                else
                {
                    if (urldata.StartsWith("0|"))
                    {
                        if (urldata.Split('|').Length > 6)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                            {

                                // The longer phrase is checked first so its "Current" prefix is
                                // replaced along with it; replacing only "Available Balance :"
                                // would leave "Current" in front. The reply's own space after the
                                // colon is kept, so "Available Balance : 5000" becomes "[
                                // Available Balance :   5000".
                                if (urldata.Contains("Current Available Balance :"))
                                {
                                    urldata = urldata.Replace("Current Available Balance :", "[ Available Balance :  ");
                                }
                                else
                                {
                                    urldata = urldata.Replace("Available Balance :", "[ Available Balance :  ");
                                }

                                if (urldata.Contains("Projected Margin Requirement for this Order :"))
                                {
                                    urldata = urldata.Replace("Projected Margin Requirement for this Order :", "[ Order Margin : ");
                                }
                                else
                                {
                                    urldata = urldata.Replace("Order Margin :", "[ Order Margin : ");
                                }

                                // Both spellings of the tentative phrase are replaced because
                                // Replace matches case exactly.
                                if (urldata.Contains("Tentative Post execution"))
                                {
                                    urldata = urldata.Replace("Tentative Post execution the Available Balance Would be :", "[ Tentative Balance : ");
                                    urldata = urldata.Replace("Tentative Post Execution Available Balance Would be :", "[ Tentative Balance : ");
                                }
                                else
                                {
                                    urldata = urldata.Replace("Tentative Balance :", "[ Tentative Balance : ");
                                }

                                toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100,10,100);
                                // Example: field 6 "Available Balance : 5000\r\rOrder Margin :
                                // 1200\r\rTentative Balance : -300" becomes "[ Available Balance :
                                // 5000 ]   [ Order Margin :  1200 ]   [ Tentative Balance :
                                // -300". A final "]" is added because the last group has no
                                // separator after it.
                                urldata = urldata.Split('|')[6].Replace("\r\r", " ]   ").ToString();
                                if (!urldata.Trim().EndsWith("]"))
                                {
                                    urldata += "]";
                                }
                                toolStripOrderStatusLabel.Text = urldata;
                                // The colouring finds each value by fixed label lengths: 23 for "[
                                // Available Balance :  ", 17 for "[ Order Margin : " and 22 for
                                // the 23-character tentative label, stopping on its last space.
                                // The three groups must come in this order with "]   [" between
                                // them; otherwise IndexOf returns -1 or Substring throws, and the
                                // catch logs it.
                                if (urldata.Contains("[ Order Margin :") && !toolStripOrderStatusLabel.Text.Equals(string.Empty))
                                {
                                    int indexof = toolStripOrderStatusLabel.Text.IndexOf("[ Available Balance :  ") + 23;
                                    string _val = toolStripOrderStatusLabel.Text.Substring(indexof, toolStripOrderStatusLabel.Text.IndexOf("]   [ Order") - indexof);
                                    toolStripOrderStatusLabel.Select(indexof, _val.Length);
                                    // Available balance above zero is blue and zero or below is
                                    // red. The order margin that follows is blue from zero up.
                                    if (Convert.ToDouble(_val) > 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(_val) <= 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    indexof = toolStripOrderStatusLabel.Text.IndexOf("[ Order Margin : ") + 17;
                                    _val = toolStripOrderStatusLabel.Text.Substring(indexof, toolStripOrderStatusLabel.Text.IndexOf("]   [ Tentative Balance") - indexof);
                                    toolStripOrderStatusLabel.Select(indexof, _val.Length);
                                    if (Convert.ToDouble(_val) >= 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(_val) < 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    indexof = toolStripOrderStatusLabel.Text.IndexOf("[ Tentative Balance :  ") + 22;
                                    _val = toolStripOrderStatusLabel.Text.Substring(indexof, toolStripOrderStatusLabel.Text.LastIndexOf("]") - indexof);
                                    // A negative tentative balance replaces its 23-character label
                                    // with the 23-character "[ Insufficient Fund :  ", so the text
                                    // length does not change. The value's start is then found
                                    // again after the new label. In the example, -300 is shown in
                                    // red under the "Insufficient Fund" label.
                                    if (Convert.ToDouble(_val) < 0)
                                    {
                                        toolStripOrderStatusLabel.Select(indexof - 22, 23);
                                        toolStripOrderStatusLabel.SelectedText = "[ Insufficient Fund :  ";
                                        indexof = toolStripOrderStatusLabel.Text.IndexOf("[ Insufficient Fund :  ") + 23;
                                    }
                                    toolStripOrderStatusLabel.Select(indexof, _val.Length);
                                    if (Convert.ToDouble(_val) >= 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(_val) < 0)
                                    {
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                }
                            }
                        }
                    }
                    else if (urldata.StartsWith("-"))
                    {
                        // An error reply starting with '-' shows field 1 with its "\r\r"
                        // separators turned into spaces, in the same purple as the success text
                        // and with no per-value colouring.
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
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        #endregion
        #region Margin Analysis

        /// <summary>
        /// To Call the margin analysis when the Product type is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboProductType_Leave(object sender, EventArgs e)
        {
            // Margin analysis runs only when the preference enables it and the product type
            // differs from _tradingaccount, the account used by the last analysis, so leaving the
            // box unchanged does not resend the request. An MPT order with an empty or zero
            // trigger price then gets focus on the trigger box. Any exception, such as from a
            // non-numeric trigger price, is dropped.
            try
            {
                if (PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(cboProductType.Text) && _tradingaccount.Equals(cboProductType.Text.Trim()) == false)
                {
                    CallMarginAnalysis();
                }
                if (_orderEntryView.GetValue(SFO_OrderInputFields.TriggerPrice).ToString().Equals(string.Empty) || Convert.ToDouble(_orderEntryView.GetValue(SFO_OrderInputFields.TriggerPrice).ToString()).Equals(0))
                {
                    if (_orderEntryView.GetValue(SFO_OrderInputFields.DealerInfo6).ToString().ToUpper().Equals("MPT"))
                    {
                        txtTrigPrice.Focus();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// To call the margin Analysis 
        /// </summary>
        private void CallMarginAnalysis()
        {
            // Checks the form's fields and, when an analysis is possible, caches the inputs and
            // starts MarginAnalysis in the background with frmButtonClick false, so the reply goes
            // to the status label rather than a dialog.
            try
            {
                if (string.Equals(toolStripOrderStatusLabel.Text, "Square-Off Order") || string.Equals(toolStripOrderStatusLabel.Text, "Product Conversion")) return;
                // Symbol, client, price, product type and a quantity above zero are all required.
                // A non-numeric quantity throws and is swallowed without clearing anything.
                if (!string.IsNullOrEmpty(txtSymbol.Text) && !string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0 && !string.IsNullOrEmpty(txtClient.Text) && !string.IsNullOrEmpty(txtPrice.Text) && !string.IsNullOrEmpty(cboProductType.Text))
                {
                    string TradingAccount = cboProductType.Text.Trim();
                    string Exchange = cboExchange.Text.Trim();
                    string Qty = txtTotalQty.Text.Trim();
                    string price = txtPrice.Text.Trim();
                    string trigprice = txtTrigPrice.Text;
                    // A symbol with at least two '-' keeps the part before the first one, and a
                    // symbol with at least two '~' keeps the third part: "ABC-X-Y" and "A~B~ABC"
                    // both give "ABC". Unlike the button path, the series is appended without
                    // trimming.
                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                    {
                        _Scrip = txtSymbol.Text.Split('-')[0].Trim(); //deals with Days Highlow in futures
                    }
                    else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 2)
                    {
                        _Scrip = txtSymbol.Text.Split('~')[2].Trim(); //deals with Days Highlow in futures
                    }
                    else
                    {
                        _Scrip = txtSymbol.Text.Trim();
                    }
                    if (Exchange.Equals("NSE"))
                    {
                        _Scrip += txtSeries.Text;
                    }
                    // These fields record the last request. cboProductType_Leave compares
                    // _tradingaccount against the product type to avoid a repeat call.
                    _client = txtClient.Text.Trim();
                    _Qty = Convert.ToInt32(txtTotalQty.Text.Trim());
                    _Price = Convert.ToDecimal(txtPrice.Text.Trim());
                    _tradingaccount = cboProductType.Text.Trim();

                    // Delegate BeginInvoke runs MarginAnalysis on a thread-pool thread with no
                    // callback, so the form stays responsive and the result reaches the UI only
                    // through MarginAnalysisDisplay.
                    delMarginAnalysis delmargin = MarginAnalysis;
                    delmargin.BeginInvoke(_Scrip, _client, TradingAccount, Exchange, Qty, price, trigprice, false, null, null);
                }
                else
                {
                    // Incomplete input clears the status text and the cached values. With
                    // _tradingaccount empty, any non-empty product type differs from it, so the
                    // next leave of the box triggers analysis again.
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

        #endregion

        #region EventHandler

        /// <summary>
        /// Any key in the price box, not only Tab, clears _pricechange. After the user edits the
        /// price, a later quote no longer moves focus and fills only an empty or zero price. Tab is
        /// also recorded in IsPricetab.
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
            catch { }
        }
        /// <summary>
        /// Records in IsDisQtytab that Tab was pressed in this box.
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
            catch { }
        }

        #endregion

        /// <summary>
        /// Selecting the whole symbol on entry lets the first keystroke replace it, which in turn
        /// runs the reset in txtSymbol_TextChanged.
        /// </summary>
        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            try
            {
                this.txtSymbol.SelectAll();
            }
            catch { }
        }
        /// <summary>
        /// Any text that differs from TmSymbol counts as a new symbol. TmSymbol is cleared so
        /// SetUrlDetail stops applying quotes, and every quote-derived display is reset. The price
        /// becomes "0.00", which the quote path treats as empty and may refill. The caption loses
        /// its best-price suffix in the same way SetBestOfNSEBSE strips it.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!txtSymbol.Text.Equals(TmSymbol))
                {
                    TmSymbol = string.Empty;
                    this.txtPrice.Text = "0.00";
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                    lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";
                    txtSeries.Text = string.Empty;
                    txtCode.Text = string.Empty;
                    _Scrip = string.Empty;
                    this.Text = this.Text.Split('*')[0].Trim();
                    BestPriceExecution = string.Empty;
                }

            }
            catch { }
        }
    }
}
