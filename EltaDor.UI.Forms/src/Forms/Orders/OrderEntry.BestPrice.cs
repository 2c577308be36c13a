/*
 * Handles quote updates for the order entry form and several of its control events. SetUrlDetail
 * receives an NSE record and a BSE record, each a comma-separated list of key:value fields. It
 * moves onto the UI thread and, under _lockobj, checks that the records match the form's symbols
 * before calling SetBestOfNSEBSE, which compares field 2 of both records and writes the better
 * price into BestPriceExecution and the window caption. SetUrlDetail then fills the DPR, day
 * high/low and exchange labels. For limit orders being added, it also copies the price into
 * txtPrice and the trading object unless the user has entered one. The remaining handlers toggle
 * related controls, look the client up in the client map and open margin analysis for the current
 * entry.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using EltaDor.Framework.Trading;
using Syncfusion.Windows.Forms.Chart;
using EltaDor.UI.CustomControls;
using EltaDor.DAL;
using Syncfusion.Windows.Forms.Tools;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Newtonsoft.Json.Converters;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region latest value setting
        /// <summary>
        /// split[0] is the NSE record and split[1] the BSE record. A value is read as the text
        /// after the first ':' of a field, so each field read must contain a colon or Split(':')[1]
        /// throws, which the inner catch logs. Field 0 must be non-empty, field 1 carries the
        /// symbol, 2 the price, 3 a fallback price, 4 and 5 the DPR pair, 6 and 7 the day high and
        /// low, and 8 (optional) the close.
        /// </summary>
        private void SetUrlDetail(string[] split, string nseprice, string bseprice)
        {
            try
            {
                // Quote updates may come from a background thread; BeginInvoke queues the same
                // call with the same three arguments on the UI thread and returns at once, so the
                // controls are only touched from the thread that owns them.
                if (this.InvokeRequired)
                {
                    GetServerUrlDetails del = new GetServerUrlDetails(SetUrlDetail);
                    this.BeginInvoke(del, new object[] { split, nseprice, bseprice });
                }
                else
                {
                    // The lock is held for the whole update, so other code locking _lockobj waits
                    // until the labels and price have been written.
                    lock (_lockobj)
                    {
                        try
                        {
                            // Cleared first so a best-price text from an earlier quote does not
                            // survive an update that returns early; SetBestOfNSEBSE sets it again
                            // when both prices are positive.
                            BestPriceExecution = string.Empty;
                            // Nothing is applied until a symbol is set on the form.
                            if (!string.IsNullOrEmpty(TmSymbol))
                            {
                                // An empty first field in either record stops the update before
                                // any label is touched.
                                if (string.IsNullOrEmpty(split[1].Split(',')[0])) return;
                                if (string.IsNullOrEmpty(split[0].Split(',')[0])) return;
                                // A record is applied only when its symbol value matches the form:
                                // the BSE value must equal BSESymbol and the NSE value must start
                                // with NSESymbol. An empty symbol value skips the check instead of
                                // rejecting the record.
                                if (!string.IsNullOrEmpty(split[1].Split(',')[1].Split(':')[1]))
                                {
                                    if (!split[1].Split(',')[1].Split(':')[1].Equals(BSESymbol)) return;
                                }
                                if (!string.IsNullOrEmpty(split[0].Split(',')[1].Split(':')[1]))
                                {
                                    if (!split[0].Split(',')[1].Split(':')[1].StartsWith(NSESymbol)) return;
                                }

                                // The record for the form's own exchange needs at least three
                                // fields, since field 2 holds the price read below.
                                if (TmExchange.Equals("NSE") && split[0].Split(',').Length < 3) return;
                                if (TmExchange.Equals("BSE") && split[1].Split(',').Length < 3) return;
                                string[] StrBestOffer;

                                // Called for both exchanges regardless of which one the form is
                                // set to, so the caption compares NSE with BSE on every accepted
                                // update.
                                SetBestOfNSEBSE(split);
                                // When the NSE price and fallback values are both empty, the DPR
                                // and high/low labels are blanked so figures from an earlier quote
                                // are not left on screen; records with six or fewer fields clear
                                // both labels.
                                if (TmExchange.Equals("NSE"))
                                {
                                    if (string.IsNullOrEmpty(Convert.ToString(split[0].Split(',')[2].Split(':')[1])))
                                    {
                                        if (string.IsNullOrEmpty(Convert.ToString(split[0].Split(',')[3].Split(':')[1])))
                                        {
                                            if (split[0].Split(',').Length > 6)
                                            {
                                                // Inside this branch field 3 is already known to be
                                                // empty, so lbldpr is cleared; lblDayHighLow is
                                                // cleared only when field 6 is empty as well.
                                                if (string.IsNullOrEmpty(Convert.ToString(split[0].Split(',')[3].Split(':')[1])))
                                                {
                                                    lbldpr.Text = "";
                                                }
                                                if (string.IsNullOrEmpty(Convert.ToString(split[0].Split(',')[6].Split(':')[1])))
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
                                // For BSE both labels are cleared together when the price and
                                // fallback values are empty, with no field-count check before
                                // field 3 is read.
                                if (TmExchange.Equals("BSE"))
                                {
                                    if (string.IsNullOrEmpty(Convert.ToString(split[1].Split(',')[2].Split(':')[1])))
                                    {
                                        if (string.IsNullOrEmpty(Convert.ToString(split[1].Split(',')[3].Split(':')[1])))
                                        {
                                            lbldpr.Text = "";
                                            lblDayHighLow.Text = "";
                                        }
                                    }
                                }
                                // The NSE branch fills the labels only when the dealer is enabled
                                // for NSE. Records with 6 or fewer fields are skipped, because
                                // fields up to index 7 are read.
                                if (TmExchange.Equals("NSE") && EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                {

                                    if (split[0].Split(',').Length > 6)
                                    {
                                        // The record is split once into StrBestOffer so the
                                        // fallback substitution below can overwrite field 2 in
                                        // this array and the price fill reads the substituted
                                        // value.
                                        StrBestOffer = split[0].Split(',');
                                        if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[4].Split(':')[1])))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[5].Split(':')[1])))
                                            {
                                                // Field 5 is shown before field 4, and the close is
                                                // appended only when the record has more than eight
                                                // fields. For example, values 105 in field 4, 95 in
                                                // field 5 and 100 in field 8 give " [ DPR : 95 ~ 105
                                                // ] Close: 100".
                                                lbldpr.Text = " [ DPR : " + Convert.ToString(StrBestOffer[5].Split(':')[1]) + " ~ " + Convert.ToString(StrBestOffer[4].Split(':')[1]) + " ] Close: " + (StrBestOffer.Length > 8 ? Convert.ToString(StrBestOffer[8].Split(':')[1]) : "");//Display DPR
                                            }
                                        }

                                        // The high/low text needs both field 6 and field 7; if
                                        // either is empty the label is blanked instead of showing
                                        // half a range.
                                        if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[6].Split(':')[1])))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[7].Split(':')[1])))
                                            {
                                                lblDayHighLow.Text = "Day High: " + (Convert.ToString(StrBestOffer[6].Split(':')[1])) + " Low: " + (Convert.ToString(StrBestOffer[7].Split(':')[1]));//Display High Low
                                            }
                                            else
                                            {
                                                lblDayHighLow.Text = ("");
                                            }
                                        }
                                        else
                                        {
                                            lblDayHighLow.Text = ("");
                                        }

                                        // The price box is auto-filled only for limit orders
                                        // (category LO) while adding an order; in other cases the
                                        // quote updates the labels but leaves txtPrice alone.
                                        if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])))
                                            {
                                                // When the best price is zero or negative, the
                                                // fallback field replaces field 2 of the local
                                                // array, which is read afterwards.
                                                if (Convert.ToDouble(StrBestOffer[2].Split(':')[1]) <= 0)
                                                    StrBestOffer[2] = StrBestOffer[3];
                                            }


                                            // Written as a negation. The fill happens only when
                                            // txtPrice is not focused and either holds no price
                                            // (empty, "0", "0.0" or "0.00") or _pricechange is
                                            // set, so a price the user typed is kept and typing is
                                            // never interrupted.
                                            if (!(txtPrice.Focused || (!string.IsNullOrEmpty(txtPrice.Text) && !txtPrice.Text.Equals("0.00") && !txtPrice.Text.Equals("0") && !txtPrice.Text.Equals("0.0") && !_pricechange)))
                                            {

                                                // txtPrice receives the raw value text, while t_BO
                                                // stores it with two decimals, e.g. "101.5" is
                                                // written to the box as is and stored as "101.50".
                                                // t_FD is "0" when a price was present and "1" when
                                                // the box fell back to "0.0".
                                                this.txtPrice.Text = !string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? StrBestOffer[2].Split(':')[1] : "0.0";
                                                _orderEntryView.SetkeyValuetradingObject((int)TagType.t_BO, string.Format("{0:F2}", Convert.ToDouble(!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? StrBestOffer[2].Split(':')[1] : "0.0")));
                                                _orderEntryView.SetkeyValuetradingObject((int)TagType.t_FD, !string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? "0" : "1");
                                                // _pricechange asks for one refill. Afterwards the
                                                // focus moves to the quantity box and the flag is
                                                // cleared, so the next quote leaves the now non-zero
                                                // price alone.
                                                if (_pricechange) txtTotalQty.Focus();
                                                _pricechange = false;

                                            }
                                        }

                                    }
                                }
                                // BSE needs more than six fields, and then the dealer's exchange
                                // list picks the branch. A dealer with both exchanges gets the
                                // same handling as NSE, and a dealer without NSE gets the same
                                // result with the checks combined. A dealer with NSE but not BSE
                                // gets no label or price update here.
                                if (TmExchange.Equals("BSE"))
                                {
                                    if (split[1].Split(',').Length > 6)
                                    {

                                        if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            StrBestOffer = split[1].Split(',');
                                            if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[4].Split(':')[1])))
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[5].Split(':')[1])))
                                                {
                                                    lbldpr.Text = " [ DPR : " + Convert.ToString(StrBestOffer[5].Split(':')[1]) + " ~ " + Convert.ToString(StrBestOffer[4].Split(':')[1]) + " ] Close: " + (StrBestOffer.Length > 8 ? Convert.ToString(StrBestOffer[8].Split(':')[1]) : "");//Display DPR
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[6].Split(':')[1])))
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[7].Split(':')[1])))
                                                {
                                                    lblDayHighLow.Text = "Day High: " + (Convert.ToString(StrBestOffer[6].Split(':')[1])) + " Low: " + (Convert.ToString(StrBestOffer[7].Split(':')[1]));//Display High Low
                                                }
                                                else
                                                {
                                                    lblDayHighLow.Text = ("");
                                                }
                                            }
                                            else
                                            {
                                                lblDayHighLow.Text = ("");
                                            }

                                            if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])))
                                                {
                                                    if (Convert.ToDouble(StrBestOffer[2].Split(':')[1]) <= 0)
                                                        StrBestOffer[2] = StrBestOffer[3];
                                                }
                                                // Same condition as the NSE branch, written without
                                                // the outer negation.
                                                if (!txtPrice.Focused && (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange))
                                                {

                                                    this.txtPrice.Text = !string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? StrBestOffer[2].Split(':')[1] : "0.0";

                                                    _orderEntryView.SetkeyValuetradingObject((int)TagType.t_BO, string.Format("{0:F2}", Convert.ToDouble(!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? StrBestOffer[2].Split(':')[1] : "0.0")));

                                                    _orderEntryView.SetkeyValuetradingObject((int)TagType.t_FD, string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? "1" : "0");

                                                    if (_pricechange) txtTotalQty.Focus();
                                                    _pricechange = false;

                                                }
                                            }
                                        }
                                        else if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            // For a dealer without NSE, each label needs both of
                                            // its fields at once, and the DPR label is left
                                            // unchanged when either is empty.
                                            StrBestOffer = split[1].Split(',');

                                            if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[4].Split(':')[1])) && !string.IsNullOrEmpty(Convert.ToString(StrBestOffer[5].Split(':')[1])))
                                            {
                                                lbldpr.Text = " [ DPR : " + Convert.ToString(StrBestOffer[5].Split(':')[1]) + " ~ " + Convert.ToString(StrBestOffer[4].Split(':')[1]) + " ] Close: " + (StrBestOffer.Length > 8 ? Convert.ToString(StrBestOffer[8].Split(':')[1]) : "");//Display DPR
                                            }

                                            if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[6].Split(':')[1])) && !string.IsNullOrEmpty(Convert.ToString(StrBestOffer[7].Split(':')[1])))
                                            {
                                                lblDayHighLow.Text = "Day High: " + (Convert.ToString(StrBestOffer[6].Split(':')[1])) + " Low: " + (Convert.ToString(StrBestOffer[7].Split(':')[1]));//Display High Low
                                            }
                                            else
                                            {
                                                lblDayHighLow.Text = ("");
                                            }

                                            if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                            {
                                                if (!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])))
                                                {
                                                    if (Convert.ToDouble(StrBestOffer[2].Split(':')[1]) <= 0)
                                                        StrBestOffer[2] = StrBestOffer[3];
                                                }
                                                // The focus test and the empty-or-zero test are
                                                // nested here but select the same cases as the NSE
                                                // branch.
                                                if (!txtPrice.Focused)
                                                {
                                                    if (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange)
                                                    {

                                                        this.txtPrice.Text = !string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? StrBestOffer[2].Split(':')[1] : "0.0";
                                                        _orderEntryView.SetkeyValuetradingObject((int)TagType.t_BO, string.Format("{0:F2}", Convert.ToDouble(!string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? StrBestOffer[2].Split(':')[1] : "0.0")));
                                                        _orderEntryView.SetkeyValuetradingObject((int)TagType.t_FD, string.IsNullOrEmpty(Convert.ToString(StrBestOffer[2].Split(':')[1])) ? "1" : "0");
                                                        if (_pricechange) txtTotalQty.Focus();
                                                        _pricechange = false;

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // A BSE record with fewer than five fields never reaches the label
                                // branches above, which need more than six. The price can still be
                                // filled here from the record of the form's exchange under the
                                // same LO/ADDORDER and focus rules.
                                if (split[1].Split(',').Length < 5)
                                {
                                    // NSE uses split[0]; any other exchange value uses split[1].
                                    string[] strLTP = TmExchange.Equals("NSE") ? split[0].Split(',') : split[1].Split(',');

                                    if (cboCategory.Text.Equals("LO") && Action.Equals("ADDORDER"))
                                    {
                                        if (!string.IsNullOrEmpty(Convert.ToString(strLTP[2].Split(':')[1])))
                                        {
                                            // strLTP comes from a fresh Split, so substituting
                                            // field 3 for a zero or negative field 2 leaves split
                                            // itself unchanged.
                                            if (Convert.ToDouble(strLTP[2].Split(':')[1]) <= 0)
                                                strLTP[2] = strLTP[3];
                                        }
                                        if (!txtPrice.Focused)
                                        {
                                            if (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Equals("0.00") || txtPrice.Text.Equals("0") || txtPrice.Text.Equals("0.0") || _pricechange)
                                            {

                                                this.txtPrice.Text = !string.IsNullOrEmpty(Convert.ToString(strLTP[2].Split(':')[1])) ? strLTP[2].Split(':')[1] : "0.0";

                                                _orderEntryView.SetkeyValuetradingObject((int)TagType.t_BO, string.Format("{0:F2}", Convert.ToDouble(!string.IsNullOrEmpty(Convert.ToString(strLTP[2].Split(':')[1])) ? strLTP[2].Split(':')[1] : "0.0")));

                                                _orderEntryView.SetkeyValuetradingObject((int)TagType.t_FD, string.IsNullOrEmpty(Convert.ToString(strLTP[2].Split(':')[1])) ? "1" : "0");


                                                if (_pricechange) txtTotalQty.Focus();
                                                _pricechange = false;

                                            }
                                        }
                                    }
                                }

                                // Price texts containing '/' are not shown, leaving the previous
                                // label text. The '&' makes the following letter a keyboard
                                // mnemonic of the label instead of being displayed.
                                if (!nseprice.Contains("/")) lblNSE.Text = "&NSE " + nseprice;
                                if (!bseprice.Contains("/")) lblBSE.Text = "&BSE " + bseprice;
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
                // Catches failures outside the lock, including those raised while queuing the call
                // with BeginInvoke.
                ErrorLogger.HandleError("SetUrlDetail() : ", ex);
            }
        }

        /// <summary>
        /// Reads field 2 of both records. When both are positive numbers, it builds
        /// BestPriceExecution and appends it to the form caption after " * "; otherwise it clears
        /// both. For a sell order the higher price wins as "Best Bid", and for any other side the
        /// lower one wins as "Best Offer".
        /// </summary>
        private void SetBestOfNSEBSE(string[] split)
        {
            try
            {

                string[] NSEBestOffer = split[0].Split(',');
                string[] BSEBestOffer = split[1].Split(',');

                // Both values must be non-empty and above zero; a missing, zero or negative price
                // on either exchange drops to the reset at the end.
                if (!string.IsNullOrEmpty(Convert.ToString(NSEBestOffer[2].Split(':')[1])) && Convert.ToDouble(NSEBestOffer[2].Split(':')[1]) > 0)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(BSEBestOffer[2].Split(':')[1])) && Convert.ToDouble(BSEBestOffer[2].Split(':')[1]) > 0)
                    {


                        // Example: NSE 101.5 and BSE 101.25. Selling gives "Best Bid : 101.5 in
                        // NSE", and buying gives "Best Offer : 101.25 in BSE". Equal prices give
                        // the NSE text with no exchange name.
                        if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                        {
                            if (Convert.ToDouble(NSEBestOffer[2].Split(':')[1]) == Convert.ToDouble(BSEBestOffer[2].Split(':')[1]))
                                this.BestPriceExecution = "Best Bid : " + NSEBestOffer[2].Split(':')[1].ToString();
                            else
                                if (Convert.ToDouble(NSEBestOffer[2].Split(':')[1]) > Convert.ToDouble(BSEBestOffer[2].Split(':')[1]))
                                    this.BestPriceExecution = "Best Bid : " + NSEBestOffer[2].Split(':')[1].ToString() + " in NSE";
                                else
                                    this.BestPriceExecution = "Best Bid : " + BSEBestOffer[2].Split(':')[1].ToString() + " in BSE";
                        }
                        else
                        {
                            if (Convert.ToDouble(NSEBestOffer[2].Split(':')[1]) == Convert.ToDouble(BSEBestOffer[2].Split(':')[1]))
                                this.BestPriceExecution = "Best Offer : " + NSEBestOffer[2].Split(':')[1].ToString();
                            else
                                if (Convert.ToDouble(NSEBestOffer[2].Split(':')[1]) < Convert.ToDouble(BSEBestOffer[2].Split(':')[1]))
                                    this.BestPriceExecution = "Best Offer : " + NSEBestOffer[2].Split(':')[1].ToString() + " in NSE";
                                else
                                    this.BestPriceExecution = "Best Offer : " + BSEBestOffer[2].Split(':')[1].ToString() + " in BSE";
                        }

                        if (!string.IsNullOrEmpty(BestPriceExecution))
                        {
                            // The caption's base text is everything before the first '*', so each
                            // update replaces the previous best price instead of appending
                            // another; a base caption that itself contained '*' would be cut at
                            // that point.
                            string temporderbetweenexchange = this.Text.Split('*')[0].Trim();
                            // The padded width is a share of the form width: Width divided by 5,
                            // or by 6 when the base text is longer than 75 characters or the form
                            // is wider than 1000 pixels.
                            int orderbetweenexhdivsn = temporderbetweenexchange.Length > 75 ? 6 : 5;
                            if (this.Width > 1000)
                            {
                                orderbetweenexhdivsn = 6;
                            }
                            // Example: Width 900, a 40-character base and "Best Offer : 101.25 in
                            // BSE" (26 characters) give 900 / 5 = 180 and a margin of 180 - 66 =
                            // 114. The base is then padded to 154 characters before " * " and the
                            // price. A pad width below the base length leaves it unpadded, and a
                            // negative one throws into the empty catch.
                            int totalmargin = Convert.ToInt32((this.Width / (orderbetweenexhdivsn)) - (temporderbetweenexchange.Length + this.BestPriceExecution.Length));
                            this.Text = temporderbetweenexchange.PadRight((temporderbetweenexchange.Length + totalmargin), ' ') + " * " + this.BestPriceExecution;

                        }
                        // Returning here means the reset below runs only when a price is missing
                        // or not positive.
                        return;
                    }

                }

                // The reset clears the best price and strips the " * ..." suffix so the caption
                // shows only its base text.
                this.BestPriceExecution = string.Empty;
                this.Text = this.Text.Split('*')[0].Trim();



            }
            catch
            {

            }
        }
        #endregion

        #region Order Enter Setting & Events
        /// <summary>
        /// Returns true when the client code is found in the client map.
        /// </summary>
        public bool openClientMap(object sender, EventArgs e, bool isCtrlCaptionRequired)
        {
            string selectedClient = string.Empty;
            // With isCtrlCaptionRequired set and txtClient not focused, the lookup is done for an
            // empty code; otherwise the box text is used untrimmed.
            if (isCtrlCaptionRequired && !this.txtClient.Focused)
            {

            }
            else
            {
                selectedClient = this.txtClient.Text.ToString();
            }

            // A lone single quote is looked up as a double quote instead.
            if (selectedClient.Equals("'"))
            {
                selectedClient = "\"";
            }


            // The using block disposes MapClientDAL as soon as the lookup ends, on both the true
            // and the false path.
            using (MapClientDAL mapClientDAL = new MapClientDAL())
            {
                // On a miss, the calling button gets focus and false is returned. sender must be a
                // Button or the cast throws, and no catch here handles it.
                if (!mapClientDAL.IsClientIdPresent(selectedClient))
                {
                    ((Button)sender).Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the Leave handler so the product type is applied as soon as the selection changes,
        /// not only when focus leaves. Exceptions from either step are swallowed.
        /// </summary>
        private void cboProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
              this.cboProductType_Leave(sender,e);
              // For MPT the cursor moves to the trigger price, which btnMarginReq_Click requires
              // to be non-zero for that product.
              if (this._orderEntryView.GetValue((int)TagType.t_PR).ToString().ToUpper().Equals("MPT"))
                {
                    this.txtTrigPrice.Focus();
                 }
            }
            catch
            { }
        }

        /// <summary>
        /// Resets the shared static CommonUtility.isSpread each time the instrument name box loses
        /// focus.
        /// </summary>
        private void txtDerOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            CommonUtility.isSpread = false;
        }

        /// <summary>
        /// The entry box, its label and TradingObject.MLPrice follow the check state, so the price
        /// can be entered only while the box is checked.
        /// </summary>
        private void chkProfitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.chkProfitPrice.Checked)
                {
                    this.txtMpLoPrice.Enabled = true;
                    this.lblMpLoPrice.Enabled = true;
                    TradingObject.MLPrice = true;
                }
                else
                {
                    // Unchecking also empties the box and the t_ML value, so no earlier price
                    // stays in the order.
                    this.txtMpLoPrice.Text = string.Empty;
                    this.txtMpLoPrice.Enabled = false;
                    this.lblMpLoPrice.Enabled = false;
                    TradingObject.MLPrice = false;
                    this._orderEntryView.SetValue((int)TagType.t_ML, string.Empty);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// PreviewKeyDown is used because Tab is normally consumed for focus navigation before
        /// KeyDown is raised. Escape closes the whole form.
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
                    // Only records that the client box was left with Tab; the flag is not reset in
                    // this handler.
                    this.IsClienttab = true;
                }
            }
            catch { }
        }
        #endregion

        #region MarginReq
        /// <summary>
        /// Opens margin analysis for the values currently on the form.
        /// </summary>
        private void btnMarginReq_Click(object sender, EventArgs e)
        {
            try
            {
                // Square-off and product conversion entries are skipped without a message, as are
                // entries that fail RunRulesSuccessFully.
                if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || this.toolStripOrderStatusLabel.Text.Equals("Product Conversion")) return;

                if (!this._orderEntryView.RunRulesSuccessFully()) return;

                if (string.IsNullOrEmpty(this._orderEntryView.GetValue((int)TagType.t_TP).ToString()) || Convert.ToDouble(this._orderEntryView.GetValue((int)TagType.t_TP).ToString()).Equals(0.0))
                {
                    if (this._orderEntryView.GetValue((int)TagType.t_PR).ToString().Equals("MPT"))
                    {
                        CommonUtility.ShowMessage("Trigger Price can NOT be zero or blank for Margin Plus Order.");
                        return;
                    }
                }

                // Values are read from the controls, not from the view, and all but the trigger
                // price are trimmed.
                string selectedClient = this.txtClient.Text.Trim();
                string productType = this.cboProductType.Text.Trim();
                string exchange = this.cboExchange.Text.Trim();
                string productQty = this.txtTotalQty.Text.Trim();
                string price = this.txtPrice.Text.Trim();
                string triggerPrice = this.txtTrigPrice.Text;
                string instrumentName = this.txtSymbol.Text.Trim();
                // For NSE the series is appended to the symbol, e.g. symbol ABC with series EQ
                // gives ABCEQ.
                if (exchange.Equals("NSE")) instrumentName += this.txtSeries.Text.Trim();

                // Data already held in _marginReqUrlData is shown directly and then cleared, so it
                // is used once and the next click goes through MarginAnalysis again.
                if (!string.IsNullOrEmpty(_marginReqUrlData))
                {
                    MarginAnalysisPopUp(_marginReqUrlData);
                    _marginReqUrlData = string.Empty;
                }
                else
                {
                    // Calling the delegate directly runs MarginAnalysis synchronously on the UI
                    // thread with the collected values.
                    delMarginAnalysis MarginAnalysisDlg = new delMarginAnalysis(MarginAnalysis);
                    MarginAnalysisDlg(instrumentName, selectedClient, productType, exchange, productQty, price, triggerPrice, true);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with message and stack trace, and the user sees no message
                // from this handler.
                ErrorLogger.Errorlog("btnMarginReq_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }
        #endregion
    }
}
