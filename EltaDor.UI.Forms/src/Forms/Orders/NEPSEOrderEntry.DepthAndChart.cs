/*
 * Handles the market-data side of the NEPSE order entry form. It resolves the typed symbol to a
 * token, feeds the market picture labels and the best bid/offer grid, draws a price chart in the
 * background and fills the client's trading account choices. DisplayMdepth reads the instrument
 * values the order view holds and falls back to parsing txtSymbol plus a token lookup when they
 * don't match. It then calls LoadChart and either BindData or ClearFields. BindData clears or
 * resubscribes _marketPictureView and _bestBuySell, which InitialiseView must create first, and
 * refreshes the caption. LoadChart starts GetScripData on a worker thread, and FillRunTimeData
 * moves the reply back to the UI thread to rebuild the series and listData that chart1_MouseMove
 * reads for tooltips.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Web;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using Syncfusion.Windows.Forms.Grid;

#endregion

namespace EltaDor.UI.Forms.Orders
{
    public partial class NEPSEOrderEntry : BaseForm, ISecurityToolbar, ICustomize, ITradeForm, IWorkspace
    {
        #region Private members

        /// <summary>
        /// Shows depth, market picture and chart for the symbol in txtSymbol. The order view's
        /// current values are used when they match the typed symbol; otherwise the symbol is parsed
        /// and its token is looked up. Any exception is swallowed, so a failure part way leaves the
        /// display in whatever state it had reached.
        /// </summary>
        private void DisplayMdepth()
        {
            try
            {
                SetInstrumentType("E");
                // Start from the instrument values the order view already holds under these keys;
                // the token stays as read unless the check below replaces it.
                string InstrumentName = _orderEntryView.GetValue(167).ToString();
                string _Series = _orderEntryView.GetValue(726).ToString();
                T_DfcScipcode = _orderEntryView.GetValue(2002).ToString();
                string _token = _orderEntryView.GetValue(166).ToString();
                // The view's values are kept only when its instrument name equals the text before
                // the first '-' of txtSymbol. For example, view "ABC" and text "ABC-EQ" match, so
                // no lookup is made. An empty name or a different symbol re-resolves from the
                // text.
                if (string.IsNullOrEmpty(InstrumentName) || !InstrumentName.Equals(txtSymbol.Text.Split('-')[0]))
                {                   
                    // With smart search on, only the '-' form is split; a '~' stays part of the
                    // name.
                    if (PreferencesController.IsSmartSearchOnSymbol)
                    {
                        if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 1)
                        {
                            int lengthType = txtSymbol.Text.Split('-').Length;
                            // Keep the part before the first '-', e.g. "ABC-EQ" gives "ABC".
                            InstrumentName = txtSymbol.Text.Split('-')[0];
                        }
                        else
                        {
                            InstrumentName = txtSymbol.Text;
                        }
                    }
                    else
                    {
                        if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 1)
                        {
                            int lengthType = txtSymbol.Text.Split('-').Length;
                            InstrumentName = txtSymbol.Text.Split('-')[0];
                        }
                        else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 1)
                        {
                            int lengthType = txtSymbol.Text.Split('~').Length;
                            // Without smart search the text may also have the form "x~NAME", and
                            // the part after the first '~' is the name, e.g. "12~ABC" gives "ABC".
                            InstrumentName = txtSymbol.Text.Split('~')[1];
                        }
                        else
                        {
                            InstrumentName = txtSymbol.Text;
                        }
                    }
                    // The DAL is disposed as soon as the token query returns.
                    using (SecuritiesDAL secur_DAL = new SecuritiesDAL())
                    {
                        // Single quotes in the name are doubled so that the name stays inside the
                        // SQL string literal.
                        _token = secur_DAL.GetIndexToken("Select Token from NEPSEScripMaster where shortname='" + InstrumentName.Replace("'", "''") + "'");
                    }

                    // The parsed name also becomes the scrip code used for the chart and binding,
                    // so a later chart reply is matched against it.
                    T_DfcScipcode = InstrumentName;
                }
                if (!chart1.Visible) 
                {
                    chart1.Visible = true;
                }
                // The chart load starts whether or not a token was found; LoadChart only clears
                // the chart when the scrip code is empty.
                LoadChart("NEPSE", T_DfcScipcode);
                // An empty token means the symbol could not be resolved, so the market picture and
                // depth are cleared instead of bound.
                if (string.IsNullOrEmpty(_token))
                {
                    ClearFields(enumControlName.Symbol, true);                    
                }
                else
                {
                    // Exchange is fixed to NEPSE and the instrument type to E. T_DfcScipcode is
                    // passed both as the DFC code and as the scrip code, and _Series goes in the
                    // longName slot.
                    BindData(T_DfcScipcode, "NEPSE", T_DfcScipcode, _token, "", InstrumentName, _Series, "E", "");
                    // _currentSymbol changes only on this path, after a bind request has been
                    // made.
                    _currentSymbol = InstrumentName.Trim();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shortens the instrument type and hands everything to PopulateBasicInfo, returning its
        /// result, or false if anything throws.
        /// </summary>
        private bool SecurityInformationDataSingleInstance(string Exchange, string InstrumentType, string ScripCode, string ISINNo,
             string Symbol, string InstrumentName, string Series, string ExpiryDate, string StrikePrice,
            string OptionType,  bool OnLoad)
        {
            try
            {

                // Long type names are shortened, e.g. "EQUITY" to "E". PopulateBasicInfo applies
                // the same mapping again, which leaves the value as is because every result is at
                // most two characters.
                InstrumentType = SetInstrumentType(InstrumentType);
                if (PopulateBasicInfo(Exchange, InstrumentType, ScripCode, ISINNo, Symbol, InstrumentName, Series, ExpiryDate,
                                  StrikePrice, OptionType, OnLoad))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps an instrument type of three or more characters to a short code: "SPREAD" gives "S",
        /// "SPOT" gives "ST", and any other value gives its first letter, e.g. "FUTURES" gives "F".
        /// Null, empty, and one- or two-character values are returned unchanged. The comparisons
        /// are case-sensitive, so "spot" gives "s".
        /// </summary>
        private string SetInstrumentType(string InstrumentType)
        {
            if (!string.IsNullOrEmpty(InstrumentType) && InstrumentType.Length > 2)
            {
                if (InstrumentType.Equals("SPREAD"))
                {
                    return "S";
                }
                if (InstrumentType.Equals("SPOT"))
                {
                    return "ST";
                }
                return InstrumentType.Substring(0, 1);
            }
            return InstrumentType;
        }

        /// <summary>
        /// Splits the symbol text according to the smart-search preference, then binds using
        /// Exchange and the values the order view holds under keys 167, 726, 2002 and 166. Returns
        /// true once BindData returns, and false if any step throws.
        /// </summary>
        private bool PopulateBasicInfo(string Exchange, string InstrumentType, string ScripCode, string ISINNo, string Symbol, string InstrumentName, string Series, string ExpiryDate, string StrikePrice,
            string OptionType, bool OnLoad)
        {
            try
            {
                string Series1 = string.Empty;
                // With smart search, "a-b" keeps "a" as the symbol, and "x~y" gives instrument
                // name x and symbol y.
                if (PreferencesController.IsSmartSearchOnSymbol)
                {
                    if (!string.IsNullOrEmpty(Symbol) && Symbol.Contains("-") && Symbol.Split('-').Length > 1)
                    {
                        Symbol = Symbol.Split('-')[0];
                    }
                    else if (!string.IsNullOrEmpty(Symbol) && Symbol.Contains("~") && Symbol.Split('~').Length > 1)
                    {
                        InstrumentName = Symbol.Split('~')[0];
                        Symbol = Symbol.Split('~')[1];
                    }
                }
                else
                {
                    // Without smart search, the part after the first '-' is also kept as a series,
                    // e.g. "ABC-EQ" gives symbol "ABC" and series "EQ".
                    if (!string.IsNullOrEmpty(Symbol) && Symbol.Contains("-") && Symbol.Split('-').Length > 1)
                    {
                        Series1 = Symbol.Split('-')[1];
                        Symbol = Symbol.Split('-')[0];
                    }
                    else if (!string.IsNullOrEmpty(Symbol) && Symbol.Contains("~") && Symbol.Split('~').Length > 1)
                    {
                        InstrumentName = Symbol.Split('~')[0];
                        Symbol = Symbol.Split('~')[1];
                    }                    
                }
                InstrumentType = SetInstrumentType(InstrumentType);
                string InstrumentName1 = _orderEntryView.GetValue(167).ToString();
                string _Series = _orderEntryView.GetValue(726).ToString();
                T_DfcScipcode = _orderEntryView.GetValue(2002).ToString();
                string _token = _orderEntryView.GetValue(166).ToString();
                // Unlike DisplayMdepth, the token is not checked here, so a non-empty scrip code
                // from the view is bound even when the token is empty.
                BindData(T_DfcScipcode, Exchange, T_DfcScipcode, _token, "", InstrumentName1, _Series, "E", "");
                _currentSymbol = InstrumentName1.Trim();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Clears the market picture and depth under _lockObj. Each listed case only breaks, so the
        /// same empty BindData call follows whichever control CallFrom names. Any exception is
        /// swallowed.
        /// </summary>
        private void ClearFields(enumControlName CallFrom, bool IsSymbolClear)
        {
            lock (_lockObj)
            {
                try
                {
                    switch (CallFrom)
                    {
                        case enumControlName.Exchange:
                            break;
                        case enumControlName.InstrumentType:
                            break;
                        case enumControlName.Code:
                            break;
                        case enumControlName.InstrumentName:
                            break;
                        case enumControlName.ISINNo:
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
                    }                    
                    // An empty DfcScipcode takes BindData's clearing branch, and the caption is
                    // still refreshed.
                    BindData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Reruns margin analysis when the quantity box is left holding a positive whole number
        /// that differs from _Qty, and only if margin analysis is enabled. Text such as "10a" makes
        /// Convert.ToInt32 throw into the empty catch, and "0" fails the &gt; 0 test, so neither
        /// triggers anything.
        /// </summary>
        private void txtTotalQty_Leave(object sender, EventArgs e)
        {
            try
            {
                if (PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text.Trim()) > 0 && !_Qty.Equals(Convert.ToInt32(txtTotalQty.Text.Trim())))
                {
                    CallMarginAnalysis();
                }
            }
            catch
            {
            }
        }
        #region MarketDepth
        /// <summary>
        /// Initialise the view and set it for both left and right panel
        /// </summary>
        private void InitialiseView()
        {
            // The best bid/offer grid is backed by a virtual grid view that uses the order context
            // menu; the styling below applies to that view.
            _bestBuySell = new VirtualGridDataView(grdBidOfferInfo, cxtMenuOrder, "MP", "BESTBIDOFFER");
            _bestBuySell.BackGroundColor = Color.White;
            _bestBuySell.ForeGroundColor = Color.Blue;
            _bestBuySell.DefaultGridBorderStyle = GridBorderStyle.Solid;
            _bestBuySell.CanShowRowHeader = false;
            _bestBuySell.CanSelectDeactiveGrid = true;
            _bestBuySell.ShowGrid = false;
            _bestBuySell.CanMoveColumn = false;

            grdBidOfferInfo.DataSource = _bestBuySell;
            // The first five rows and three columns are frozen so that they stay in place when the
            // grid scrolls.
            grdBidOfferInfo.Model.Rows.FrozenCount = 5;
            grdBidOfferInfo.Model.Cols.FrozenCount = 3;

            // The market picture view pushes values into the controls registered below, each under
            // a field key.
            _marketPictureView = new MarketPictureView("MARKETPICTURE", this);

            // The chart-side BPL and net labels are hidden and the main panel labels shown. Both
            // sets are still registered below, so both receive the same values.
            lblBPLChart.Visible = false;
            lblBPLValueChart.Visible = false;
            lblNetChart.Visible = false; 
            lblNetValueChart.Visible = false;

            label1.Visible = true;
            lblBplValue.Visible = true;
            lblValue.Visible = true;
            lblValueData.Visible = true;

            // Each AddControl ties a control to one field key, and a key can feed more than one
            // control, as 825 and 830 do here.
            _marketPictureView.AddControl(73, lblLTQValue);                
            _marketPictureView.AddControl(21, lblLTTValue);
            _marketPictureView.AddControl(878, lblVolValue);
            _marketPictureView.AddControl(825, lblValueData);
            _marketPictureView.AddControl(825, lblNetValueChart);
            _marketPictureView.AddControl(26, lblATPValue);
            _marketPictureView.AddControl(25, lblPercentValue);
            _marketPictureView.AddControl(29, lblOpenValue);
            _marketPictureView.AddControl(27, lblHighValue);
            _marketPictureView.AddControl(28, lblLowValue);
            _marketPictureView.AddControl(30, lblCloseValue);
            _marketPictureView.AddControl(861, lbl52WHValue);
            _marketPictureView.AddControl(862, lbl52WLvalue);
            _marketPictureView.AddControl(22, lblDPRValue);
            _marketPictureView.AddControl(826, lblQtyValue);
            _marketPictureView.AddControl(879, lblValueInLacsData);
            _marketPictureView.AddControl(827, lblGainLossValue);
            _marketPictureView.AddControl(830, lblBplValue);
            _marketPictureView.AddControl(830, lblBPLValueChart);
            _marketPictureView.AddControl(828, lblMTMPosValue);
            _marketPictureView.AddControl(31, lblTotalBuyQuantity);
            _marketPictureView.AddControl(32, lblTotalSellQuantity);
            _marketPictureView.AddControl(20, picTrendIndicator);
            _marketPictureView.AddControl(34, lblLastUpdateTimeValue);
            _marketPictureView.AddControl(36, lblChangeValue);
            _marketPictureView.AddControl(3062, lblM2MValue);
            _marketPictureView.AddControl(1104, lblVolInLotValue);
            _marketPictureView.AddControl(933, lblPendingBuyQty);
            _marketPictureView.AddControl(943, lblPendingSellQty);
            _marketPictureView.AddControl(3191, lblTodayCloseValue); 

        }
        #endregion

        /// <summary>
        /// Clicking the panel background moves focus to the form.
        /// </summary>
        private void EquityOrderEntryPanel_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();
        }

        private void OrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Switches the displayed security. An empty DfcScipcode clears both views; any other value
        /// resubscribes through LocalAddScrip, with exchange used as the source name. The caption
        /// is refreshed in both cases. Equals is called on DfcScipcode, so a null argument throws,
        /// and callers pass string.Empty to clear.
        /// </summary>
        public void BindData(string DfcScipcode, string exchange, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            if (DfcScipcode.Equals(string.Empty))
            {
                _marketPictureView.ClearDataMarketPicture();
                _bestBuySell.ClearDataMarketPicture();

            }
            else
            {
                LocalAddScrip(exchange, scripCode, Umc, ISINNo, shortName, longName, InstrumentType, series);
            }
            DisplayText();
        }

        /// <summary>
        /// Subscribes the scrip in the market picture view first, then in the depth view with its
        /// last flag set to true. Any exception is swallowed, so a failed subscription leaves the
        /// views as LocalAddScrip cleared them.
        /// </summary>
        private void SendSecurity(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName)
        {
            try
            {
                _marketPictureView.AddScrip(sourceName, scripCode, Umc, shortName, longName);   
                _bestBuySell.AddScripMarketDepth(sourceName, scripCode, Umc, shortName, longName, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adding the name of scrip name in quote view
        /// And getting the quote price for that scrip
        /// </summary>
        private void LocalAddScrip(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            // Both views are cleared before the new subscription so that values from the previous
            // scrip don't linger.
            _marketPictureView.ClearDataMarketPicture();
            _bestBuySell.ClearDataMarketPicture();
            SendSecurity(sourceName, scripCode, Umc, ISINNo, shortName, longName);
            // The application-wide MarketPicPrice and MarketPicQuantity are reset to 0 each time a
            // new scrip is subscribed.
            EltaDorApplication.MarketPicPrice = 0;
            EltaDorApplication.MarketPicQuantity = 0;
        }

        /// <summary>
        /// Method will be called to Display Security	,Instrument and Expiry Month
        /// </summary>
        private void DisplayText()
        {
            // _lockObjCap keeps caption updates from overlapping. Only the trimmed symbol text
            // varies here; exchange, type and series are fixed to NEPSE, E and EQ, and the strike
            // price is empty.
            lock (_lockObjCap)
            {               
                SetCaption("NEPSE", "E", "", txtSymbol.Text.ToString().Trim(), "EQ", "", "", "");
            }
        }

        /// <summary>
        /// Function to check if the value passed is a number or not. In this function, decimal is also 
        /// considered as a number
        /// </summary>
        /// <param name="valueToCheck">String to be checked for numbers</param>
        /// <param name="result">Out parameter, returns the double value of the string parsed</param>
        /// <returns>True if number, false otherwise</returns>
        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                if (_bestBuySell != null)
                {
                    if (_bestBuySell.IsNumber(valueToCheck))
                    {
                        result = Convert.ToDouble(valueToCheck);
                        return true;
                    }
                    result = 0;
                    return false;
                }
                result = Convert.ToDouble(valueToCheck);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Builds the window title: the form name for equity types on NSE, BSE, OFSNSE or NEPSE,
        /// followed by a unit suffix. The near and far month labels are hidden on every call. For
        /// example, NEPSE with "E" gives _formName + " ( in Quantity ) ".
        /// </summary>
        private void SetCaption(string exchange, string InstrumentType, string InstrumentName, string Symbol, string Series, string ExpiryDate, string StrikePrice, string OptionType)
        {
            try
            {
                // The title starts empty, so for a non-equity type or another exchange only the
                // unit suffix remains.
                Text = "";
                string scripName = string.Empty;
                lblFarMonth.Visible = false;
                lblFarMonthValue.Visible = false;
                lblNearMonth.Visible = false;
                lblNearMonthValue.Visible = false;
                string unitText = string.Empty;

                double StrikePrice1;
                // A numeric strike price is reformatted to two decimals, e.g. "250" becomes
                // "250.00".
                if (IsNumber(StrikePrice, out StrikePrice1))
                {
                    StrikePrice = StrikePrice1.ToString("0.00");
                }

                if (exchange.Equals(ExchangeType.NSE.ToString()) || exchange.Equals(ExchangeType.BSE.ToString()) || exchange.Equals("OFSNSE") || exchange.Equals("NEPSE")) // BSE
                {
                    // The test is StartsWith on the enum name "E", so "E" and "EQ" both count as
                    // equity.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.E.ToString())) //Equity
                    {
                        Text = _formName;
                    }
                }
                // The listed commodity exchanges show lots; every other exchange, NEPSE included,
                // shows quantity.
                if (exchange == "MCX" || exchange == "NCDEX" || exchange == "MCXSX" || exchange == "COMBSE" || exchange == "COMNSE")
                {
                    unitText = " ( in Lot ) ";
                }
                else
                {
                    unitText = " ( in Quantity ) ";
                }
                Text = Text + unitText;
            }
            catch
            {
            }
        }

        #region Chart Value
        /// <summary>
        /// Clears chart1 on the calling thread, then, for a non-empty scrip, starts GetScripData
        /// through the delegate's BeginInvoke on a thread-pool thread and returns at once. Points
        /// are cleared before their series are removed. An empty scrip leaves the chart empty and
        /// starts no fetch.
        /// </summary>
        private void LoadChart(string exchange, string scrip)
        {
            try
            {
                if (string.IsNullOrEmpty(scrip))
                {
                    foreach (System.Windows.Forms.DataVisualization.Charting.Series s in chart1.Series)
                        s.Points.Clear();

                    chart1.Series.Clear();
                    return;
                    
                }
                else
                {
                    foreach (System.Windows.Forms.DataVisualization.Charting.Series s in chart1.Series)
                        s.Points.Clear();

                    chart1.Series.Clear();
                }
                // Because fetches run asynchronously, replies can arrive after the symbol has
                // changed; FillRunTimeData compares each reply's scrip with T_DfcScipcode before
                // drawing.
                delGetScripData dd = new delGetScripData(GetScripData);
                dd.BeginInvoke(exchange, scrip, null, null);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on the worker thread. It fills the configured chart URL template: the exchange and
        /// the URL-encoded scrip replace $Exchange$ and $Scrip$, the chart type is set to
        /// StrChartType, and OHLC is excluded. Any exception is shown in a message box raised from
        /// this worker thread.
        /// </summary>
        private void GetScripData(string Exchange, string scrip)
        {
            string StrChartType = "I";
            try
            {

                WebClient client = new WebClient();
                client.UseDefaultCredentials = true;
                string dataURL = ConfigurationService.getDataURLForChart();
                dataURL = dataURL.Replace("$Exchange$", Exchange);
                // Replace is case-sensitive, so only the literal "ChartType=I" is rewritten, to
                // "chartType=" plus StrChartType.
                dataURL = dataURL.Replace("ChartType=I", "chartType=" + StrChartType);              
                dataURL = dataURL.Replace("$Scrip$", HttpUtility.UrlEncode(scrip));

                // Only the exact "&numOfDataPoints=99999&" text is changed, lowering the count to
                // 100; a template without it keeps its own count.
                dataURL = dataURL.Replace("&numOfDataPoints=99999&", "&numOfDataPoints=100&");
                // StrChartType is set to "I" above and never changed, so includeOHLC=false is
                // always appended.
                if (StrChartType != "D")
                {
                    dataURL = dataURL + "&includeOHLC=false";
                }
                ReadURL readurl = new ReadURL(dataURL, false, true);

                string data = readurl.UrlData;

                // An empty body and these exact server messages are treated as no data, and the
                // chart stays as LoadChart cleared it.
                if (data.Length > 0 && data != "No ChartType specified" && data != "No data available." && data != "No Exchange specified")
                {
                    FillRunTimeData(data, "1", scrip);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Called from the worker thread. When off the UI thread, it re-posts itself through
        /// panelChart.BeginInvoke with the same arguments and returns, so all chart and listData
        /// updates happen on the UI thread. It then rebuilds a single FastLine series from CSV
        /// rows. Each row starts with a yyyyMMddHHmm stamp, and its second field is plotted and
        /// stored as ClosePrice.
        /// </summary>
        private void FillRunTimeData(string data, string duration, string scrip)
        {
            try
            {
                if (panelChart.InvokeRequired)
                {
                    delFillRunTimeData _delFillRunTimeData = FillRunTimeData;
                    panelChart.BeginInvoke(_delFillRunTimeData, data, duration, scrip);
                }
                else
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(scrip))
                        {
                            if (chart1.Printing == null) return;

                            // A reply for a scrip other than the one now shown is not drawn.
                            if (!string.Equals(scrip, T_DfcScipcode)) return;

                            // Any series present are removed, so that exactly one series exists
                            // and Series[0] below is the new one.
                            if (chart1.Series.Count > 0)
                            {
                                foreach (System.Windows.Forms.DataVisualization.Charting.Series sr in chart1.Series)
                                    sr.Points.Clear();

                                chart1.Series.Clear();
                            }

                            #region ScripSeries
                            System.Windows.Forms.DataVisualization.Charting.Series seriesScrip = new System.Windows.Forms.DataVisualization.Charting.Series();
                            seriesScrip.IsVisibleInLegend = false;
                            seriesScrip.Color = Color.Blue;

                            seriesScrip.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                                // X values are OLE automation dates; the "hh:mm" format shows
                                // 12-hour clock times without AM/PM.
                                seriesScrip.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                                chart1.ChartAreas[0].AxisX.LabelStyle.Format = "hh:mm";
                                chart1.DataManipulator.IsStartFromFirst = false;
                                // The Y axis is not forced to start at zero, so small price moves
                                // fill the chart height.
                                chart1.ChartAreas[0].AxisY.IsStartedFromZero = false;
                                chart1.ChartAreas[0].AxisX.IsMarginVisible = true;
                                chart1.ChartAreas[0].AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
                                chart1.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
                                chart1.ChartAreas[0].AxisX.LabelStyle.Font = new Font(this.Font.FontFamily, 7.5F, FontStyle.Regular);
                                chart1.ChartAreas[0].AxisY.LabelStyle.Font = new Font(this.Font.FontFamily, 7.5F, FontStyle.Regular);
                                // Major grid lines are drawn in white.
                                chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.White;
                                chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.White;
                                seriesScrip.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;

                                chart1.Series.Add(seriesScrip);
                                #endregion


                                #region Load Data

                                string[] dataFields = null;
                                int rowsCount = 0;
                                int firstRow = 1;

                                if (data != null)
                                {
                                    // The column header line is dropped only when the reply starts
                                    // with exactly this text, and plotting then starts at entry 0.
                                    // Otherwise the header stays as entry 0, which the loop below
                                    // skips.
                                    if (data.StartsWith("PriceDate,OpenPrice"))
                                    {
                                        // IndexOf('\n') + 1 keeps everything after the first
                                        // newline as the rows.
                                        data = data.Substring(data.IndexOf('\n') + 1);
                                        firstRow = 0;
                                    }

                                    dataFields = data.ToString().Split('\n');
                                    rowsCount = dataFields.Length;
                                }

                                // Split always returns at least one entry, so rowsCount is 0 only
                                // when data is null.
                                if (rowsCount.Equals(0))
                                return;

                                if (chart1.Printing == null) return;

                                System.Windows.Forms.DataVisualization.Charting.Series s = chart1.Series[0];
                                 // listData is rebuilt together with the series, so tooltip
                                 // lookups match the plotted points.
                                 listData.Clear();

                                // Rows run from firstRow to the last entry of the split. Empty
                                // entries, such as the one after a trailing newline, are skipped.
                                for (int i = firstRow; i < rowsCount; i++)
                                {
                                    if (string.IsNullOrWhiteSpace(dataFields[i]))
                                        continue;

                                    // The first field's characters give the year (0-3), month
                                    // (4-5), day (6-7), hour (8-9) and minute (10-11). A row with
                                    // only one field throws on [1], and the catch then ends
                                    // plotting for all remaining rows.
                                    DateTime dt = getDateTimeObject(dataFields[i]);
                                    var minValue = ConvertDouble((dataFields[i].Split(','))[1]);
                                    // The time is stored as its OA date double, which
                                    // chart1_MouseMove converts back with FromOADate.
                                    s.Points.AddXY(dt.ToOADate(), minValue);
                                    BarData bd = new BarData();
                                    bd.Date = dt;
                                    bd.ClosePrice = minValue;
                                    listData.Add(bd);
                                }
                                #endregion

                            
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the first comma-separated field as fixed-position digits, with seconds always 0. A
        /// short or non-numeric field is caught, and DateTime.MinValue is returned instead of an
        /// exception, so that row is plotted at that instant.
        /// </summary>
        private DateTime getDateTimeObject(string strData)
        {
            DateTime dt = new DateTime();
            try
            {
                int year = Convert.ToInt32(strData.Split(',')[0].Substring(0, 4));
                int Month = Convert.ToInt32(strData.Split(',')[0].Substring(4, 2));
                int date = Convert.ToInt32(strData.Split(',')[0].Substring(6, 2));
                int hour = Convert.ToInt32(strData.Split(',')[0].Substring(8, 2));
                int min = Convert.ToInt32(strData.Split(',')[0].Substring(10, 2));
                int sec = 0;
                dt = new DateTime(year, Month, date, hour, min, sec);
            }
            catch
            {
            }
            return dt;
        }
        /// <summary>
        /// Returns 0 for null, empty or unparseable text, e.g. "abc", so a bad price plots as 0
        /// instead of stopping the loop. Parsing uses the current culture.
        /// </summary>
        private double ConvertDouble(string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(value) && value.Length > 0)
                {
                    return Convert.ToDouble(value);
                }
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Moves the X cursor to the mouse and shows a tooltip. If a point is hit, its value and
        /// time are shown. Otherwise the listData entry is used whose time equals today's date plus
        /// the hovered clock time, with seconds set to zero. A miss, or a matched price of 0, shows
        /// no tooltip, and any exception is swallowed.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.DataVisualization.Charting.HitTestResult result = chart1.HitTest(e.X, e.Y, true);
                System.Windows.Forms.DataVisualization.Charting.ChartArea area = chart1.ChartAreas[0];
                Point pt = new Point(e.X, e.Y);
                // The cursor is placed at the mouse pixel, and its Position is then set to the
                // axis value under that pixel.
                chart1.ChartAreas[0].CursorX.SetCursorPixelPosition(pt, true);
                area.CursorX.Position = area.AxisX.PixelPositionToValue(e.X);
                string tip = string.Empty;
                // PointIndex is -1 when no point is hit.
                int i = result.PointIndex;
                if (i >= 0)
                {
                    // Point X values are OA dates, so FromOADate turns them back into times, shown
                    // as e.g. "10:30 AM".
                    DateTime selDate = DateTime.FromOADate(Convert.ToDouble(result.Series.Points[i].XValue.ToString()));
                    
                    tip = T_DfcScipcode + " : " + result.Series.Points[i].YValues[0].ToString() + " at " + selDate.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                    DisplayToolTipText(tip);
                }
                else
                {
                    DateTime SelectedDate = DateTime.FromOADate(Convert.ToDouble(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X)));
                    // Hovering at 10:30:40, for example, gives today's date with "10:30:00 AM",
                    // which matches only a row stamped 10:30 on today's date.
                    DateTime MovingDateTime1 = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + " " + SelectedDate.ToString("hh:mm:00 tt", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

                    // ToList searches a copy, so the lookup does not run over listData itself.
                    BarData MovingPrice = listData.ToList().FirstOrDefault(x => x.Date.Equals(MovingDateTime1));       

                   if (MovingPrice.ClosePrice != 0)
                    {                        
                        tip = T_DfcScipcode + " : " + MovingPrice.ClosePrice.ToString()+ " at " + MovingPrice.Date.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                        DisplayToolTipText(tip);
                    }
                }

                
            }
            catch
            {
            }

        }
        /// <summary>
        /// Removes earlier tips, then sets a balloon tooltip on chart1 that appears after 10 ms and
        /// stays for 5 s. The options are reapplied on every call.
        /// </summary>
        private void DisplayToolTipText(string Msg)
        {
            try
            {
                ToolTipOnChart.RemoveAll();
                ToolTipOnChart.UseFading = true;
                ToolTipOnChart.UseAnimation = true;
                ToolTipOnChart.IsBalloon = true;
                ToolTipOnChart.ShowAlways = true;
                ToolTipOnChart.AutoPopDelay = 5000;
                ToolTipOnChart.InitialDelay = 10;
                ToolTipOnChart.ReshowDelay = 0;
                ToolTipOnChart.SetToolTip(chart1, Msg);
            }
            catch
            {
            }
        }

        private void chart1_Click(object sender, EventArgs e)
        {        
        }

        /// <summary>
        /// On leaving the client box, clears the name and PAN and looks up the client. It then
        /// rebuilds the product-type radio buttons from the client's trading accounts, filtered for
        /// NEPSE, and the first button becomes the checked _tradingaccount. Any exception is
        /// swallowed, which can leave the group partly rebuilt.
        /// </summary>
        private void txtClient_Leave(object sender, EventArgs e)
        {
            try
            {
                txtClientName.Text = string.Empty;
                txtPAN.Text = string.Empty;

                IList LstTradingAc = null;
                string tradingAccountList = string.Empty;
                string clientName = "";
                string taList = "";
                // The lookup key is the text before the first '-', e.g. "C001-Name" gives "C001".
                string ScripCode = txtClient.Text.Split('-')[0].ToString();

                MapClientDAL _mapClientDAL = new MapClientDAL();
                // The finally block disposes the DAL even if either query throws.
                try
                {
                    ////Get the client details
                    DataTable dtbClient = _mapClientDAL.GetClientDetails(ScripCode);

                    if (dtbClient != null && dtbClient.Rows.Count > 0)
                    {
                        string clientType = dtbClient.Rows[0]["ClientType"].ToString();
                        clientName = dtbClient.Rows[0]["ClientName"].ToString();
                        string ta_List = dtbClient.Rows[0]["TAList"].ToString();
                        taList = ta_List;
                    }

                    // This runs even when no client row was found, with taList still empty.
                    tradingAccountList = _mapClientDAL.GetClientTradingAccountList(taList, "NEPSE");
                }
                finally
                {
                    if (_mapClientDAL != null)
                        _mapClientDAL.Dispose();

                }
                if (tradingAccountList != null)
                {
                    // Entries are separated by "||", and each is parsed as "account,type" by
                    // GetListFormTradingAccountList.
                    string[] TradingacList = tradingAccountList.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                    LstTradingAc = GetListFormTradingAccountList("NEPSE", TradingacList);
                }

                if (LstTradingAc != null)
                {
                    // Old buttons are disposed from a copied list, because disposing a child
                    // control removes it from the collection being enumerated.
                    foreach (Control oldControl in grpProductType.Controls.Cast<Control>().ToList())
                        oldControl.Dispose();
                    grpProductType.Controls.Clear();
                    // The group widens for three or more accounts; fewer accounts keep its current
                    // width.
                    if (LstTradingAc.Count == 3)
                        grpProductType.Width = 280;
                    else if (LstTradingAc.Count > 3)
                        grpProductType.Width = 330;

                    // length is the x position of the next button, and its starting value 6
                    // identifies the first button.
                    int length = 6;
                    foreach (string strTradingAc in LstTradingAc)
                    {
                        RadioButton rdb = new RadioButton();
                        grpProductType.Controls.Add(rdb);
                        rdb.AutoSize = true;
                        rdb.Name = "id" + strTradingAc;
                        rdb.Text = strTradingAc;
                        rdb.Location = new Point(length, 14);
                        // The first button is checked before its CheckedChanged handler is
                        // attached, so _tradingaccount is set here directly.
                        if (length.Equals(6))
                        {
                            rdb.Checked = true;
                            _tradingaccount = strTradingAc;
                        }

                        // Names longer than 8 characters get 100 px and others 80 px, e.g. three
                        // short names sit at x = 6, 86 and 166.
                        if (strTradingAc.Length > 8)
                        {                           
                            length = length + 100;
                        }
                        else
                        {
                            length = length + 80;
                        }
                        rdb.CheckedChanged += TradingAccount_CheckedChange;
                        rdb.Leave += RadioButton_Leave;
                    }
                }

                if (!string.IsNullOrEmpty(clientName))
                {
                    // clientName is split at "(PAN:": the part before it becomes the name, and the
                    // rest, with ')' removed, becomes the PAN. A name without "(PAN:" makes [1]
                    // throw after the name box is set, and the catch swallows it.
                    txtClientName.Text = clientName.Split(new string[] { "(PAN:" }, StringSplitOptions.None)[0].Trim();
                    txtPAN.Text = clientName.Split(new string[] { "(PAN:" }, StringSplitOptions.None)[1].Replace(")", "").Trim();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the account from the button's Name without its two-character "id" prefix, e.g.
        /// "idABC" gives "ABC", and acts only when that differs from _tradingaccount.
        /// </summary>
        private void TradingAccount_CheckedChange(object sender, EventArgs e)
        {
            try
            {
              
                if (!_tradingaccount.Equals(((RadioButton)sender).Name.Substring(2).Trim()))
                {
                    // The order view receives the untrimmed name, while _tradingaccount keeps the
                    // trimmed one.
                    _orderEntryView.SetValue(177, ((RadioButton)sender).Name.Substring(2));
                    _tradingaccount = ((RadioButton)sender).Name.Substring(2).Trim();

                   

                    // Margin analysis reruns for the new account only when it is enabled in
                    // preferences and the button has text.
                    if (PreferencesController.IsMarginAnalysis && !string.IsNullOrEmpty(((RadioButton)sender).Text))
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
        /// Get List of Trading Account
        /// </summary>
        /// <param name="exchange">exchange</param>
        /// <param name="orderFields">Trading list array</param>
        /// <returns></returns>
        private IList GetListFormTradingAccountList(string exchange, string[] orderFields)
        {
            // Collects upper-cased account names without duplicates. Each "account,type" entry
            // must pass the exchange's type filter, and its account must match an entry in the
            // dealer's list under exchange + "#EQUITY". Dealer entries are compared up to their
            // first comma.
            ArrayList TradingAccountNameList = new ArrayList();
            try
            {
                string[] ExchangetradingAccount = null;
                // For NEPSE the key is "NEPSE#EQUITY"; when that key is missing, no account passes
                // and the list stays empty.
                if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(exchange.ToUpper() + "#EQUITY"))
                {
                    // The dealer's array is cloned, so the work below does not touch the
                    // application-wide copy.
                    ExchangetradingAccount = (string[])EltaDorApplication.DealerInfo.TradingAccountExchangeList[exchange.ToUpper() + "#EQUITY"].Clone();
                }
                if (!string.IsNullOrEmpty(exchange))
                    if (orderFields != null && orderFields.Length > 0 && orderFields[0] != null)
                    {
                        for (int i = 0; i < orderFields.Length; i++)
                        {
                            string[] TAList = orderFields[i].Split(new char[] { ',' });
                            // Entries that don't have exactly two fields are skipped.
                            if (TAList.Length == 2)
                            {
                                // Derivative and commodity exchanges keep only types starting with
                                // MAR or MPT, and OFSNSE keeps only DEL. Here break accepts the
                                // entry and continue moves on to the next one. NEPSE falls to
                                // default and keeps every type.
                                switch (exchange)
                                {
                                    case "FOBSE":
                                    case "FONSE":
                                    case "MCX":
                                    case "NCDEX":
                                    case "CDNSE":
                                    case "CDBSE":
                                    case "MCXSX":
                                        if (TAList[1].StartsWith("MAR") || TAList[1].StartsWith("MPT"))
                                        {
                                            break;
                                        }
                                        continue;

                                    case "OFSNSE":
                                        if (TAList[1].StartsWith("DEL"))
                                        {
                                            break;
                                        }
                                        continue;

                                    default:
                                        break;
                                }
                                if (ExchangetradingAccount != null)
                                {
                                    for (int j = 0; j < ExchangetradingAccount.Length; j++)
                                    {
                                        // A dealer entry without a comma makes IndexOf return -1
                                        // and Substring throw, and the catch then ends the scan
                                        // with the names found so far.
                                        if (!string.IsNullOrEmpty(ExchangetradingAccount[j]) && (!TradingAccountNameList.Contains(TAList[0].ToUpper())) && (TAList[0].Trim().ToUpper().Equals(ExchangetradingAccount[j].Substring(0, ExchangetradingAccount[j].IndexOf(",")).Trim().ToUpper())) )
                                        {
                                            TradingAccountNameList.Add(TAList[0].ToUpper());
                                        }
                                    }
                                }
                            }
                        }
                    }
            }
            catch
            {
            }
            // On any failure the names collected so far are returned, never null.
            return TradingAccountNameList;
        }
        #endregion

        /// <summary>
        /// Shared by the buy and sell radio buttons: a sender named rdbSell selects SELL, and any
        /// other sender selects BUY. Each branch sets the side flags, order view entries 322 and
        /// 616, the submit button text, the caption and the colours together, so they stay in step.
        /// Any exception is swallowed.
        /// </summary>
        private void BuySellRadio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((RadioButton)sender).Name.Equals("rdbSell"))
                {
                    isSell = true;
                    _buyOrSell = BuyOrSellType.SELL;
                    _orderEntryView.SetValue(322, "SELL");
                    _orderEntryView.SetKeyValues(616, "S");
                    btnSubmit.Text = "SELL";
                    BuySellCaption = "SELL";
                    applyColor(OrderEntryType.ToString());
                }
                else
                {
                    isSell = false;
                    _buyOrSell = BuyOrSellType.BUY;
                    _orderEntryView.SetValue(322, "BUY");
                    _orderEntryView.SetKeyValues(616, "B");
                    btnSubmit.Text = "BUY";
                    BuySellCaption = "BUY";
                    applyColor(OrderEntryType.ToString());
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
