/*
 * Reacts to field and radio-button events on the single-order entry form. When the user leaves the
 * price, symbol, series or quantity field, or switches between NSE and BSE, the handlers re-derive
 * the instrument's symbol, series, ISIN code and price. They push results into `_orderEntryView`
 * under numeric keys. Symbol and series changes look up the ISIN code through `SecuritiesDAL`
 * queries on the selected exchange's "ScripMaster" table, and `rdbNSE_CheckedChanged` later uses
 * that `ISINCode` to find the same security on the other exchange. The cached values `_Scrip`,
 * `_Series`, `_Price` and `_Qty` are compared with the current text, so work is redone only when a
 * value changed. Symbol changes and exchange switches end by setting `getdpr` and restarting `tmr`
 * with a 1 ms interval.
 */
namespace EltaDor.UI.Forms.Orders
{

    /// <summary>
    /// This class takes inputs from the user for Placing a Single order.
    /// </summary>
    public partial class SLBMNOrderEntry : EltaDor.UI.Forms.Base.BaseForm, EltaDor.Framework.Interfaces.ISecurityToolbar, EltaDor.Framework.Interfaces.ICustomize, EltaDor.UI.Utility.IWorkspace
    {
        #region Delegate

        /// <summary>
        /// Represents the method that will handle the result of parsing the server url.
        /// </summary>
        /// <param name="UrlData">Url</param>
        /// <param name="nseprice">NSE Price</param>
        /// <param name="bseprice">BSE Price</param>
        private delegate void GetServerUrlDetails(string[] UrlData, string nseprice, string bseprice);

        /// <summary>
        /// To perform invoke. 
        /// </summary>
        /// <param name="symbol">string symbol</param>
        /// <param name="ClientCode">string ClientCode</param>
        /// <param name="TradingAccount">string TradingAccount</param>
        /// <param name="Exchange">string Exchange</param>
        /// <param name="Qty">string Qty</param>
        /// <param name="price">string price</param>
        /// <param name="trigprice">string trigprice</param>
        /// <param name="frmButtonClick">bool frmButtonClick</param>
        private delegate void delMarginAnalysis(string symbol, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick);

        /// <summary>
        /// To perform invoke. 
        /// </summary>
        /// <param name="sMessage">string sMessage</param>
        private delegate void delMarginAnalysisDisplay(string sMessage);
        #endregion

        #region Event Handlers
                /// <summary>
        /// Represents the txtPrice_Leave method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void txtPrice_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // `_pricechange` is cleared on every exit from the price field;
                // `rdbNSE_CheckedChanged` sets it back to true after an exchange switch.
                _pricechange = false;
                // For every category except SL and SL-M, the price decides between market and
                // limit. For example, price "0" under category "LO" sends "MO" to key 899, and
                // price "101.5" under "MO" sends "LO".
                if (!cboCategory.Text.Equals("SL") && !cboCategory.Text.Equals("SL-M"))
                {

                    if (!string.IsNullOrEmpty(txtPrice.Text))
                    {
                        double pri = System.Convert.ToDouble(txtPrice.Text);
                        if (pri.Equals(0.00) && !cboCategory.Text.Equals("MO"))
                        {
                            _orderEntryView.SetkeyValuetradingObject(899, "MO");
                        }
                        if (!string.IsNullOrEmpty(txtPrice.Text))
                        {
                            if (!System.Convert.ToDouble(txtPrice.Text).Equals(0.00) && !cboCategory.Text.Equals("LO"))
                            {
                                _orderEntryView.SetkeyValuetradingObject(899, "LO");
                            }
                        }
                    }
                }

                // Margin analysis reruns only when the preference is on, the trimmed price parses
                // to a decimal above zero, and it differs from the cached `_Price`. A zero or
                // blank price never triggers it.
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtPrice.Text) && (System.Convert.ToDecimal(txtPrice.Text.Trim()) > 0))
                {
                    if (!_Price.Equals(System.Convert.ToDecimal(txtPrice.Text.Trim())))
                    {

                        CallMarginAnalysis();

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal.
        /// </summary>
        /// <param name="value">string value</param>
        /// <returns>escaped value</returns>
        private static string QuoteSqlValue(string value)
        {
            // Doubles every single quote so the value can sit inside '...' in the SQL text built
            // by the lookups below; for example "A'B" becomes "A''B". A null value is returned as
            // null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Represents the txtSymbol_Leave method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void txtSymbol_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // `Series` and `Scrip` are filled from one of three symbol-text formats below, and
                // `NameAndISINCode` receives the "ISIN|ShortName" fallback result.
                string Series = string.Empty;
                string NameAndISINCode = string.Empty;
                // `BestPriceExecution` is cleared whenever the symbol field is left, even if the
                // symbol turns out unchanged.
                BestPriceExecution = string.Empty;
                // Keeps only the form caption text before the first '*', trimmed; a caption
                // without '*' is just trimmed.
                this.Text = this.Text.Split('*')[0].Trim();
                string Scrip = string.Empty;
                // Text with three or more dash parts, such as "ABC-EQ-Abc Ltd", gives scrip "ABC"
                // and series "EQ". Text with three or more tilde parts, such as "Abc Ltd~EQ~ABC",
                // gives scrip from part 2 and series from part 1. Anything else, including a
                // symbol with a single dash, is taken whole, with series from `txtSeries`.
                if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                {
                    txtSymbol.Text.Split('-');
                    Scrip = txtSymbol.Text.Split('-')[0].Trim();
                    TmSymbol = txtSymbol.Text.Split('-')[0].Trim();
                    Series = txtSymbol.Text.Split('-')[1].Trim();
                }
                else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 2)
                {
                    txtSymbol.Text.Split('~');
                    Scrip = txtSymbol.Text.Split('~')[2].Trim();
                    TmSymbol = txtSymbol.Text.Split('~')[2].Trim();
                    Series = txtSymbol.Text.Split('~')[1].Trim();
                }
                else
                {
                    Scrip = txtSymbol.Text.Trim();
                    TmSymbol = txtSymbol.Text;
                    Series = txtSeries.Text;
                }
                // For NSE the comparison key is symbol plus series, e.g. "ABC" + "EQ" = "ABCEQ";
                // for BSE it is the symbol alone. This key is what `_Scrip` caches and what
                // `GetLatestMarketPrice` receives.
                if (cboExchange.Text.Trim().Equals("NSE"))
                {
                    Scrip = Scrip + Series;
                }
                if (!string.IsNullOrEmpty(txtSymbol.Text))
                {
                    // The whole reload runs only when the key differs from `_Scrip`, so tabbing
                    // out of an unchanged symbol does nothing further. An empty symbol field is
                    // skipped entirely.
                    if (!_Scrip.Equals(Scrip))
                    {
                        // The timer is stopped while the new instrument is resolved and is
                        // restarted with a 1 ms interval once `_Scrip` is updated.
                        tmr.Interval = 5000;
                        tmr.Enabled = false;
                        tmr.Stop();

                        // Display labels and the cross-exchange fields `Exch2` and `ISINCode` are
                        // reset so values from the previous scrip are not shown or reused.
                        lbldpr.Text = "";
                        lblDayHighLow.Text = "";
                        lblNSE.Text = "&NSE";
                        lblBSE.Text = "&BSE";
                        Exch2 = string.Empty;
                        ISINCode = string.Empty;
                        try
                        {
                            // The first lookup matches on `ShortName` (`TmSymbol`), adding the
                            // series only for NSE.
                            using (EltaDor.DAL.SecuritiesDAL oSecuritiesDAL = new EltaDor.DAL.SecuritiesDAL())
                            {
                                if (cboExchange.Text.Trim().Equals("NSE"))
                                {
                                    ISINCode = oSecuritiesDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + QuoteSqlValue(TmSymbol) + "' and Series ='" + QuoteSqlValue(Series) + "' ");
                                }
                                else
                                {
                                    ISINCode = oSecuritiesDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + QuoteSqlValue(TmSymbol) + "' ");
                                }
                                // If the short name finds no ISIN, the text is retried as a
                                // company name. The company name is the third dash part for dash
                                // text, otherwise the first tilde part, which is the whole text
                                // when there is no tilde. `ifnull` makes a missing ISIN come back
                                // as an empty string before the '|' separator.
                                if (string.IsNullOrEmpty(ISINCode))
                                {
                                    if (cboExchange.Text.Trim().Equals("NSE"))
                                    {
                                        if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                                        {
                                            NameAndISINCode = oSecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + QuoteSqlValue(txtSymbol.Text.Split('-')[2].ToString()) + "' and Series ='" + QuoteSqlValue(Series) + "' ");
                                        }
                                        else
                                        {
                                            NameAndISINCode = oSecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + QuoteSqlValue(txtSymbol.Text.Split('~')[0].Trim()) + "' and Series ='" + QuoteSqlValue(Series) + "' ");

                                        }
                                    }
                                    else
                                    {
                                        if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                                        {
                                            NameAndISINCode = oSecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + QuoteSqlValue(txtSymbol.Text.Split('-')[2].ToString()) + "' ");
                                        }
                                        else
                                        {
                                            NameAndISINCode = oSecuritiesDAL.GetIndexToken("Select concat(ifnull(ISINCode,''),'|',ShortName) from " + cboExchange.Text.Trim() + "ScripMaster Where companyname = '" + QuoteSqlValue(txtSymbol.Text.Split('~')[0].Trim()) + "'");
                                        }

                                    }
                                    // A result such as "X|ABC" sets `ISINCode` to "X" and
                                    // `TmSymbol` to "ABC". A result of "|ABC" gives an empty
                                    // `ISINCode` but still updates `TmSymbol`.
                                    if (!string.IsNullOrEmpty(NameAndISINCode) && NameAndISINCode.Contains("|"))
                                    {
                                        ISINCode = NameAndISINCode.Split('|')[0];
                                        TmSymbol = NameAndISINCode.Split('|')[1];
                                    }
                                }
                            }
                            // The resolved short name is stored for the exchange chosen by the
                            // radio button, which can differ from `cboExchange`.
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

                        // `TmExchange` and `TmSeries` are set even when the lookup above failed,
                        // because its catch lets execution continue. `TmSeries` changes only for
                        // NSE and keeps its earlier value for BSE.
                        TmExchange = cboExchange.Text;

                        if (TmExchange.ToString().Equals("NSE"))
                        {
                            TmSeries = Series;
                        }
                        // `_Scrip` is cached after the lookups, so a later exit with the same text
                        // will not repeat them.
                        _Scrip = Scrip;
                        // `istimmerrunning` is cleared and `getdpr` set before `tmr` is restarted
                        // with a 1 ms interval, so it fires almost at once.
                        istimmerrunning = false;
                        getdpr = true;
                        tmr.Interval = 1;
                        tmr.Start();
                        // Prefills the price for limit orders only; `GetLatestMarketPrice` does
                        // nothing for other categories.
                        GetLatestMarketPrice(TmExchange, Scrip);
                        // A symbol change reruns margin analysis whenever the preference is on,
                        // without the positive-value check the price and quantity handlers apply.
                        if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtSymbol.Text))
                        {
                            CallMarginAnalysis();
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// To fetch Latest market price
        /// </summary>
        /// <param name="exchange">string exchange</param>
        /// <param name="dfcScripCode">string dfcScripCode</param>
        private void GetLatestMarketPrice(string exchange, string dfcScripCode)
        {
            try
            {
                // Only the "LO" category gets a market price written into `txtPrice` and key 170;
                // other categories leave the price untouched.
                if (cboCategory.Text.Equals("LO"))
                {
                    // The "FONSE" and "FOBSE" exchange names are mapped to "NSE" and "BSE" before
                    // requesting the quote packet.
                    if (exchange.Equals("FONSE"))
                    {
                        exchange = "NSE";
                    }
                    else if (exchange.Equals("FOBSE"))
                    {
                        exchange = "BSE";
                    }
                    EltaDor.DataFeed.QuotePacket oQuotePacket;
                    oQuotePacket = EltaDor.Framework.EltaDorApplication.WatchController.GetQuotePacket(null, exchange, dfcScripCode, "", "", "");
                    string LTP = "0.00";
                    if (oQuotePacket != null)
                    {
                        // A sell (text compared in upper case) takes the bid price, and anything
                        // else takes the offer price. If that is empty or exactly "0.00", LTP is
                        // used instead; a value like "0" does not trigger this fallback.
                        if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                        {
                            LTP = oQuotePacket.getFieldValue("BidPrice");
                        }
                        else
                        {
                            LTP = oQuotePacket.getFieldValue("offerPrice");
                        }
                        if (string.IsNullOrEmpty(LTP) || LTP.Equals("0.00"))
                        {
                            LTP = oQuotePacket.getFieldValue("LTP");
                        }
                    }
                    // With no quote packet, or an empty LTP, "0.00" is written, so the price field
                    // always receives a value for limit orders.
                    if (string.IsNullOrEmpty(LTP))
                    {
                        LTP = "0.00";
                    }
                    txtPrice.Text = LTP;
                    _orderEntryView.SetkeyValuetradingObject(170, LTP);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Represents the txtSeries_Leave method
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void txtSeries_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leaving the series field clears `BestPriceExecution` whether or not the series
                // changed.
                BestPriceExecution = string.Empty;
                if (!string.IsNullOrEmpty(txtSeries.Text))
                {
                    // The reload runs only when the non-empty series text differs from the cached
                    // `_Series`.
                    if (!_Series.Equals(txtSeries.Text))
                    {
                        lblNSE.Text = "&NSE";
                        lblBSE.Text = "&BSE";
                        lbldpr.Text = "";
                        lblDayHighLow.Text = "";
                        Exch2 = string.Empty;
                        ISINCode = string.Empty;
                        string symbolCode = txtSymbol.Text.Trim();
                        // Extracts the scrip part with the same dash and tilde rules as
                        // `txtSymbol_Leave`, so "ABC-EQ-Abc Ltd" yields "ABC".
                        if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                        {
                            symbolCode = txtSymbol.Text.Split('-')[0].Trim();
                        }
                        else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 2)
                        {
                            symbolCode = txtSymbol.Text.Split('~')[2].Trim();
                        }
                        // For NSE the price key is scrip plus the new series, e.g. "ABC" + "BE" =
                        // "ABCBE". No price refresh happens for other exchanges.
                        if (cboExchange.Text.Trim().Equals("NSE"))
                        {
                            GetLatestMarketPrice(cboExchange.Text.Trim(), symbolCode + txtSeries.Text);
                        }
                        try
                        {
                            using (EltaDor.DAL.SecuritiesDAL oSecuritiesDAL = new EltaDor.DAL.SecuritiesDAL())
                            {
                                // The query uses `TmSymbol` as left by the earlier symbol lookup,
                                // because `TmSymbol` is reassigned only after it. Any failure
                                // leaves `ISINCode` empty, as reset above.
                                ISINCode = oSecuritiesDAL.GetIndexToken("Select ISINCode from " + cboExchange.Text.Trim() + "ScripMaster Where ShortName = '" + QuoteSqlValue(TmSymbol) + "' and Series ='" + QuoteSqlValue(txtSeries.Text) + "' ");
                            }
                        }
                        catch
                        {
                        }

                        // From here `TmSymbol` holds the scrip part parsed from `txtSymbol`, not a
                        // short name from the database.
                        TmSymbol = symbolCode;
                        TmExchange = cboExchange.Text;


                        if (TmExchange.ToString().Equals("NSE"))
                        {
                            TmSeries = txtSeries.Text;
                        }
                        // `_Series` is cached, `getdpr` is set and the timer interval is changed,
                        // but this handler does not start `tmr` itself.
                        _Series = txtSeries.Text;
                        getdpr = true;
                        tmr.Interval = 1;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Represents the txtTotalQty_Leave method
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void txtTotalQty_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // `Convert.ToInt32` throws on text like "10.5" or on values beyond the `int`
                // range, and the catch then skips margin analysis. Analysis reruns only for a
                // positive quantity that differs from `_Qty`.
                if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtTotalQty.Text) && (System.Convert.ToInt32(txtTotalQty.Text.Trim()) > 0))
                {
                    if (!_Qty.Equals(System.Convert.ToInt32(txtTotalQty.Text.Trim())))
                    {
                        CallMarginAnalysis();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Represents the EquityOrderEntryPanel_MouseDown method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">MouseEventArgs type Variable.</param>
        private void EquityOrderEntryPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A click on empty space in the order panel gives focus to the form.
            this.Focus();
        }

        /// <summary>
        /// Represents the chkTrailingSL_CheckedChanged method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void chkTrailingSL_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Checking places the trailing stop-loss group at x = 910 and widens the form by
                // 135 pixels. Unchecking hides it and narrows by the same 135, so each
                // check/uncheck pair returns the form to its earlier width.
                if (chkTrailingSL.Checked)
                {
                    grpTrailingSL.Location = new System.Drawing.Point(910, 1);
                    this.Width = this.Width + 135;
                    grpTrailingSL.Visible = true;
                    // Key 619 must hold a value, otherwise `ToString` throws and the catch skips
                    // the rest, including focusing `txtLTPChange`. For "MPT" the sell side shows
                    // "v" and "-" with a blue-tinted group. For other values it is the buy side
                    // that shows "v" and "-" on a transparent group.
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        if (BuySellCaption.Equals("SELL"))
                        {
                            grpTrailingSL.BackColor = System.Drawing.Color.FromArgb(150, 150, 250);
                            txtLTPChange.BackColor = System.Drawing.Color.Bisque;
                            txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                            lblLTPUPDown.Text = "v";
                            lblIndicator.Text = "-";
                        }
                        else
                        {
                            grpTrailingSL.BackColor = System.Drawing.Color.FromArgb(250, 150, 150);
                            txtLTPChange.BackColor = System.Drawing.Color.LightCyan;
                            txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                            lblLTPUPDown.Text = "^";
                            lblIndicator.Text = "+";
                        }
                    }
                    else
                    {
                        grpTrailingSL.BackColor = System.Drawing.Color.Transparent;
                        if (BuySellCaption.Equals("BUY"))
                        {
                            lblLTPUPDown.Text = "v";
                            lblIndicator.Text = "-";
                            txtLTPChange.BackColor = System.Drawing.Color.Bisque;
                            txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                        }
                        else
                        {
                            lblLTPUPDown.Text = "^";
                            lblIndicator.Text = "+";
                            txtLTPChange.BackColor = System.Drawing.Color.LightCyan;
                            txtModifyTriggerPrice.BackColor = System.Drawing.Color.Gold;
                        }
                    }
                    // Focus moves straight to the first trailing stop-loss field so it can be
                    // filled in next.
                    txtLTPChange.Focus();
                }
                else
                {
                    // The group is hidden before the width shrinks; its field values are not
                    // cleared.
                    grpTrailingSL.Visible = false;
                    this.Width = this.Width - 135;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Represents the OrderEntry_FormClosing method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void OrderEntry_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Setting `Checked` to false raises `CheckedChanged` when it was checked, which hides
            // the group and gives back the 135 pixels before the form closes.
            chkTrailingSL.Checked = false;
            chkTrailingSL.Visible = false;
            lblSmartStopLoss.Visible = false;
        }

        /// <summary>
        /// Represents the chkTrailingSL_Leave method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void chkTrailingSL_Leave(object sender, System.EventArgs e)
        {
            // Removes the yellow highlight set when the check box was entered.
            chkTrailingSL.BackColor = System.Drawing.Color.Transparent;
            // `ModifierKeys` equals `Shift` only when Shift alone is held. Without it, focus jumps
            // to `txtLTPChange` if trailing stop-loss is on, otherwise to `cboProCli`.
            if (!System.Windows.Forms.Control.ModifierKeys.Equals(System.Windows.Forms.Keys.Shift))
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
        /// Represents the chkTrailingSL_Enter method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void chkTrailingSL_Enter(object sender, System.EventArgs e)
        {
            // Yellow marks the check box as focused until its `Leave` handler resets it.
            chkTrailingSL.BackColor = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// Represents the rdbNSE_CheckedChanged method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void rdbNSE_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                BestPriceExecution = string.Empty;
                // The caption is cut at the first '*' on every exchange switch, as in the symbol
                // handler.
                this.Text = this.Text.Split('*')[0].Trim();

                // A switch caused by adding a scrip from the security toolbar is ignored once. The
                // flag is cleared and the method returns before the timer is stopped or restarted.
                if (AddScripFromSecurityToolBar)
                {
                    AddScripFromSecurityToolBar = false;
                    return;
                }
                // The timer is stopped during the switch and restarted after the try/catch.
                tmr.Enabled = false;
                tmr.Stop();
                EltaDor.Framework.Trading.ExternalFields oExternalFields;
                // Only when a previous symbol or series lookup found an ISIN is the same security
                // looked up on the newly selected exchange, by ISIN. Without one, just the
                // exchange and display settings change.
                if (!string.IsNullOrEmpty(ISINCode))
                {
                    oExternalFields = null;

                    if (rdbNSE.Checked)
                    {
                        oExternalFields = EltaDor.Framework.Services.LookUpService.GetLookUpValue("NSE", "E", null, ISINCode, null, null, "", null, null, null, null, true);
                    }
                    else
                    {
                        oExternalFields = EltaDor.Framework.Services.LookUpService.GetLookUpValue("BSE", "E", null, ISINCode, null, null, "", null, null, null, null, true);
                    }

                    if (oExternalFields != null)
                    {
                        // If the short name differs on the new exchange, price, labels, series and
                        // code are cleared and `_Scrip` is emptied, so the next exit from the
                        // symbol field reloads in full.
                        if (!oExternalFields.GetFieldValue("ShortName").ToString().Equals(TmSymbol))
                        {
                            TmSymbol = oExternalFields.GetFieldValue("ShortName").ToString();
                            txtPrice.Text = "0.00";
                            lbldpr.Text = "";
                            lblDayHighLow.Text = "";
                            lblNSE.Text = "&NSE";
                            lblBSE.Text = "&BSE";
                            txtSeries.Text = string.Empty;
                            txtCode.Text = string.Empty;
                            _Scrip = string.Empty;
                        }

                        if (rdbNSE.Checked)
                        {
                            NSESymbol = oExternalFields.GetFieldValue("ShortName").ToString();
                        }
                        else
                        {
                            BSESymbol = oExternalFields.GetFieldValue("ShortName").ToString();

                        }

                        // Dashes are stripped from the short name for key 167, e.g. "AB-C" becomes
                        // "ABC". Series goes to key 168, and the token goes to key 166 and
                        // `txtCode`.
                        _orderEntryView.SetkeyValuetradingObject(167, oExternalFields.GetFieldValue("ShortName").ToString().Replace("-", "").Trim());

                        _orderEntryView.SetkeyValuetradingObject(168, oExternalFields.GetFieldValue("Series").ToString());

                        _orderEntryView.SetkeyValuetradingObject(166, oExternalFields.GetFieldValue("Token").ToString());

                        txtCode.Text = oExternalFields.GetFieldValue("Token").ToString();
                    }

                }

                // The quantity text is saved before the exchange switch. It is written back, and
                // sent to keys 169 and 868, only when it parses above 1; "1" or "0" is left alone,
                // and non-numeric text throws into the logged catch.
                string Totalqty = txtTotalQty.Text;

                if (rdbNSE.Checked)
                {
                    // Selecting NSE sets both `TmExchange` and `cboExchange`. Symbol autocomplete
                    // is set up only with smart search on, non-null `_data`, key 323 of its first
                    // `TradingObject` reading "New Order", and a New action.
                    TmExchange = "NSE";
                    cboExchange.Text = "NSE";
                    if (cboExchange.Text.Equals("NSE"))
                    {
                        if (EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOn && _data != null && ((EltaDor.Framework.Trading.TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.New))
                        {
                            _orderEntryView.SetAutoCompleteForSymbol(167, cboExchange.Text.Trim(), txtInstName.Text.Trim());
                        }
                    }
                    rdbNSE.BackColor = System.Drawing.Color.White;
                    if (_buyOrSell.Equals(EltaDor.Utility.Enums.BuyOrSellType.Buy))
                    {
                        lblNSE.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        lblNSE.ForeColor = System.Drawing.Color.White;
                    }
                    // The selected exchange label is underlined and the other drawn regular with a
                    // yellow fore colour, marking which exchange is active.
                    lblNSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, (System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    lblBSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    rdbBSE.BackColor = System.Drawing.Color.Transparent;
                    lblBSE.ForeColor = System.Drawing.Color.Yellow;
                    // `TmSymbol` is reset to the raw `txtSymbol` text here, after the lookup above
                    // may have set it to the exchange's short name. `TmSeries` takes the series
                    // field for NSE.
                    TmSymbol = txtSymbol.Text;
                    TmSeries = txtSeries.Text;
                    // The custodian list is refilled for the client on the new exchange, and
                    // `cboCpBroker` shows key 180 converted to text.
                    _orderEntryView.FillCustodianNameList(txtClient.Text, cboExchange.Text.Trim());
                    cboCpBroker.Text = System.Convert.ToString(_orderEntryView.GetValue(180));
                    txtTotalQty.Focus();
                }
                else if (rdbBSE.Checked)
                {
                    // The BSE branch mirrors the NSE one, except that `TmSeries` is emptied rather
                    // than taken from the series field.
                    TmExchange = "BSE";
                    cboExchange.Text = "BSE";
                    if (cboExchange.Text.Equals("BSE"))
                    {
                        if (EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOn && _data != null && ((EltaDor.Framework.Trading.TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.New))
                        {
                            _orderEntryView.SetAutoCompleteForSymbol(167, cboExchange.Text.Trim(), txtInstName.Text.Trim());
                        }
                    }

                    rdbBSE.BackColor = System.Drawing.Color.White;
                    if (_buyOrSell.Equals(EltaDor.Utility.Enums.BuyOrSellType.Buy))
                    {
                        lblBSE.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        lblBSE.ForeColor = System.Drawing.Color.White;
                    }
                    lblBSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, (System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    lblNSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    rdbNSE.BackColor = System.Drawing.Color.Transparent;
                    lblNSE.ForeColor = System.Drawing.Color.Yellow;
                    TmSymbol = txtSymbol.Text;
                    TmSeries = string.Empty;
                    _orderEntryView.FillCustodianNameList(txtClient.Text, cboExchange.Text.Trim());
                    cboCpBroker.Text = System.Convert.ToString(_orderEntryView.GetValue(180));
                    txtTotalQty.Focus();
                }
                else if (rdbOFSNSE.Checked)
                {
                    cboExchange.Text = "OFSNSE";
                }

                if (!string.IsNullOrEmpty(Totalqty) && (System.Convert.ToInt32(Totalqty) > 1))
                {
                    txtTotalQty.Text = Totalqty;
                    _orderEntryView.SetkeyValuetradingObject(169, Totalqty);
                    _orderEntryView.SetkeyValuetradingObject(868, Totalqty);
                }
                txtTotalQty.Select();
            }
            catch (System.Exception ex)
            {
                // Unlike the other handlers here, failures in this one are logged under the method
                // name.
                EltaDor.Utility.Logging.ErrorLogger.HandleError(_strMessageString + ".rdbNSE_CheckedChanged", ex);
            }
            // These lines follow the try/catch, so `getdpr`, `_pricechange` and the 1 ms timer
            // restart apply after both success and a logged failure, but not after the toolbar
            // early return.
            getdpr = true;
            _pricechange = true;
            tmr.Interval = 1;
            tmr.Start();

        }

        /// <summary>
        /// Represents the cboType_Leave method
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void cboType_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Shift-leaving the type field while the combined price panel is visible sends
                // focus back to the checked exchange radio button and highlights it.
                if (System.Windows.Forms.Control.ModifierKeys.Equals(System.Windows.Forms.Keys.Shift) && pnlCombinedPrice.Visible)
                {
                    if (rdbNSE.Checked)
                    {
                        rdbNSE.BackColor = System.Drawing.Color.White;
                        rdbBSE.BackColor = System.Drawing.Color.Transparent;
                        rdbNSE.Focus();
                    }
                    else
                    {
                        rdbBSE.BackColor = System.Drawing.Color.White;
                        rdbNSE.BackColor = System.Drawing.Color.Transparent;
                        rdbBSE.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Represents the toolStripOrderStatusLabel_Leave method.
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void toolStripOrderStatusLabel_Leave(object sender, System.EventArgs e)
        {
            try
            {

                // Leaving the status label forward, without Shift, while the combined price panel
                // is visible moves focus to the checked exchange radio button.
                if (!System.Windows.Forms.Control.ModifierKeys.Equals(System.Windows.Forms.Keys.Shift) && pnlCombinedPrice.Visible)
                {
                    if (rdbNSE.Checked)
                    {
                        rdbNSE.Focus();
                    }
                    else
                    {
                        rdbBSE.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Represents the rdbNSE_Leave method
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void rdbNSE_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The highlight set on entering `rdbNSE` is removed when focus leaves it.
                rdbNSE.BackColor = System.Drawing.Color.Transparent;

            }
            catch
            {
            }

        }

        /// <summary>
        /// Represents the rdbBSE_Leave method
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void rdbBSE_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The highlight set on entering `rdbBSE` is removed when focus leaves it.
                rdbBSE.BackColor = System.Drawing.Color.Transparent;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Represents the rdbNSE_Enter method
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void rdbNSE_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Entering `rdbNSE` makes it white and clears `rdbBSE`, so at most one exchange
                // button is highlighted.
                rdbNSE.BackColor = System.Drawing.Color.White;
                rdbBSE.BackColor = System.Drawing.Color.Transparent;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Represents the rdbBSE_Enter method
        /// </summary>
        /// <param name="sender">object type variable.</param>
        /// <param name="e">EventArgs type Variable.</param>
        private void rdbBSE_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Entering `rdbBSE` makes it white and clears `rdbNSE`, keeping at most one
                // exchange button highlighted.
                rdbBSE.BackColor = System.Drawing.Color.White;
                rdbNSE.BackColor = System.Drawing.Color.Transparent;

            }
            catch
            {
            }
        }



        #endregion

    }
}
