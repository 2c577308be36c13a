/*
 * Holds the bar data behind one chart: the constructor takes the scrip's bars from a static cache
 * keyed by chart symbol or downloads them, SplitData groups them into the chart's span, and
 * DrawChart rebuilds the close, open, high, low and volume series from listFilterData. Later
 * changes go through listFilterData under _lockObj: quotes from the watch controller reach
 * AddTick, which merges them into the last bar; the flow methods replay the list bar by bar,
 * marshalling each step to the form with Invoke; and DrawCompareChart lines another scrip's closes
 * up with the main chart's dates. Series names are the chart's Symbol plus a suffix such as
 * ".close".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Market;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using STOCKCHARTXLib;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Data side of a StockChartXForm: downloads the bars of its scrip (intraday "I" or end of
    /// day "D") from the chart API, groups them into bars of TimeSpanEOD, draws them on the
    /// chart as a line or as OHLC series with volume below, adds the feed's ticks to the last
    /// bar, replays the bars for the chart flow and draws compared scrips on the same chart.
    /// </summary>
    public class StockChartView : IBaseView
    {
        /// <summary>
        /// A struct, so a bar read from a list is a copy; an edit must be written back to the list,
        /// as Group and AddTick do.
        /// </summary>
        public struct BarData
        {
            public DateTime Date;
            public double OpenPrice;
            public double HighPrice;
            public double LowPrice;
            public double ClosePrice;
            public int Volume;
        }

        /// <summary>
        /// Downloaded bars by chart symbol, so a chart opened again for a symbol does not download.
        /// </summary>
        public static Dictionary<string, List<BarData>> dictInMemory = new Dictionary<string, List<BarData>>();

        /// <summary>
        /// Scrip of the view built last.
        /// </summary>
        public static ScripDetails _scripDetails;

        /// <summary>
        /// Static and set by every constructor, so SetPriceScale acts on the chart of the view
        /// built last.
        /// </summary>
        private static AxStockChartX _lastChart;

        private readonly StockChartXForm _stockChartXForm;
        private readonly AxStockChartX _stockChartControl;
        private readonly string _chartType;
        private readonly bool _isAdvanceChart;
        /// <summary>
        /// Guards listFilterData and the collections derived from it against concurrent feed ticks,
        /// flows and redraws.
        /// </summary>
        private readonly object _lockObj = new object();
        /// <summary>
        /// Bars as downloaded, not grouped; this is the same list object stored in dictInMemory, so
        /// views of the same chart symbol share it.
        /// </summary>
        private List<BarData> _rawData = new List<BarData>();
        /// <summary>
        /// Next bar the flow draws; it is kept across a StopFlow pause so a later flow resumes from
        /// there.
        /// </summary>
        private int _flowIndex;
        private string _name = "StockChartView";

        /// <summary>
        /// Key for dictInMemory and AllScripData: chart type "I", exchange X and symbol Y give "I[X
        /// Y]".
        /// </summary>
        public string _stockChartSymbol = string.Empty;
        public List<BarData> listFilterData = new List<BarData>();
        public List<BarData> listFilterDataForEOD = new List<BarData>();
        public List<BarData> listFilterCompareData = new List<BarData>();
        public Dictionary<string, BarData[]> AllScripData = new Dictionary<string, BarData[]>();
        /// <summary>
        /// Keyed by the OLE Automation date of each bar's start.
        /// </summary>
        public Dictionary<double, BarData> dictCurrentChartData = new Dictionary<double, BarData>();
        /// <summary>
        /// Compared scrips: scrip code to source (exchange) name.
        /// </summary>
        public Dictionary<string, string> CompareScrips = new Dictionary<string, string>();
        /// <summary>
        /// One minute by default; the constructor changes it to one day for "D".
        /// </summary>
        public TimeSpan TimeSpanEOD = TimeSpan.FromMinutes(1);
        public string LastIndicatorApplied = string.Empty;
        public bool isCompare;
        public bool isCompareMultiple;
        public bool StopFlow;
        public bool IsFeedRequiredToUpdate = true;
        public bool isStaticDataDownload;
        public bool checkForLength = true;
        /// <summary>
        /// Volume shown for a record that has none.
        /// </summary>
        public double DefaultVolumeIndexChart = 0;

        /// <summary>
        /// A view built this way has no form or chart, and AddTick returns before touching either.
        /// </summary>
        public StockChartView()
        {
        }

        public StockChartView(StockChartXForm stockChartXForm, AxStockChartX stockChartControl, string chartType, ScripDetails scripDetails, QuotePacket quotePacket, StockChartXForm.SecurityOpenOption openOption, bool isAdvanceChart)
        {
            _stockChartXForm = stockChartXForm;
            _stockChartControl = stockChartControl;
            _chartType = chartType;
            _isAdvanceChart = isAdvanceChart;
            // A chart opened on a quote alone (the watches' chart items) charts the quote's scrip.
            if (scripDetails == null)
                scripDetails = new ScripDetails { Exchange = quotePacket.SourceName, ScriptSymbol = quotePacket.ShortName, ShortName = quotePacket.ShortName,
                    LongName = quotePacket.LongName, ScripCode = quotePacket.ScripCode, Umc = quotePacket.Umc };
            // Static and replaced by every view built, so AddTick of every view filters ticks
            // against the scrip of the newest view.
            _scripDetails = scripDetails;
            _lastChart = stockChartControl;
            if (chartType == "D")
                TimeSpanEOD = TimeSpan.FromDays(1);
            _stockChartSymbol = chartType + "[" + scripDetails.Exchange + " " + scripDetails.ScriptSymbol + "]";
            // On a merge or a new window into a chart that already has a Symbol, that Symbol is
            // kept, and series are then named after it rather than after _stockChartSymbol.
            if (openOption == StockChartXForm.SecurityOpenOption.OverWriteChart || string.IsNullOrEmpty(_stockChartControl.Symbol))
                _stockChartControl.Symbol = _stockChartSymbol;
            // A cached list is reused without downloading; an empty download is not cached, so the
            // next open tries again.
            if (!dictInMemory.TryGetValue(_stockChartSymbol, out _rawData))
            {
                _rawData = DownloadBars(chartType, scripDetails.Exchange, scripDetails.ScripCode);
                if (_rawData.Count > 0)
                    dictInMemory[_stockChartSymbol] = _rawData;
            }
            if (IsDataAvailable)
            {
                SplitData();
                // Line and Mountain draw the close as a line; every other style draws candles.
                DrawChart(_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"));
            }
        }

        public AxStockChartX StockChartCtrl
        {
            get { return _stockChartControl; }
        }

        /// <summary>
        /// False when the download returned no bars or failed.
        /// </summary>
        public bool IsDataAvailable
        {
            get { return _rawData != null && _rawData.Count > 0; }
        }

        /// <summary>
        /// Rescales the price panel of the chart drawn last to the visible records' range.
        /// </summary>
        public static void SetPriceScale(bool visibleOnly)
        {
            // Nothing is done without a live chart holding records.
            if (_lastChart == null || _lastChart.IsDisposed || string.IsNullOrEmpty(_lastChart.Symbol) || _lastChart.RecordCount == 0)
                return;
            string close = _lastChart.Symbol + ".close";
            if (_lastChart.GetPanelBySeriesName(close) < 0)
                return;
            double max = _lastChart.GetVisibleMaxValue(close);
            double min = _lastChart.GetVisibleMinValue(close);
            if (!visibleOnly)
            {
                // The full range scans every record with GetValue instead of the visible window.
                // For closes 10, 14 and 12 with only the last two visible, visibleOnly gives 14 to
                // 12, and otherwise 14 to 10.
                max = Enumerable.Range(0, _lastChart.RecordCount).Max(i => _lastChart.GetValue(close, i));
                min = Enumerable.Range(0, _lastChart.RecordCount).Min(i => _lastChart.GetValue(close, i));
            }
            _lastChart.SetYScale(_lastChart.GetPanelBySeriesName(close), max, min);
        }

        #region Data

        /// <summary>
        /// Bars t,o,h,l,c,v of a scrip from /FeedAPI/Services.GetTVChartData (GetTVChartDataEOD for
        /// "D"); none when the server has no data.
        /// </summary>
        internal static List<BarData> DownloadBars(string chartType, string exchange, string scripCode)
        {
            List<BarData> bars = new List<BarData>();
            try
            {
                // Exchange and scrip are escaped for the query; the dates are left empty and
                // CountBack asks for up to 50000 bars.
                string url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services." + (chartType == "D" ? "GetTVChartDataEOD" : "GetTVChartData")
                    + "?Exchange=" + Uri.EscapeDataString(exchange) + "&Scrip=" + Uri.EscapeDataString(scripCode) + "&FromDate=&ToDate=&CountBack=50000&FirstCall=True";
                string response = new WebRequestProcessor(url).GetResponse();
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                Dictionary<string, object> result = serializer.DeserializeObject(response) as Dictionary<string, object>;
                // A non-zero ErrorCode or a data field that is not an array yields an empty list
                // rather than an exception.
                if (result == null || Convert.ToInt32(result["ErrorCode"]) != 0 || !(result["data"] is object[]))
                    return bars;
                foreach (object item in (object[])result["data"])
                {
                    Dictionary<string, object> bar = (Dictionary<string, object>)item;
                    bars.Add(new BarData
                    {
                        Date = DateTime.ParseExact(bar["t"].ToString(), "yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                        OpenPrice = Convert.ToDouble(bar["o"], CultureInfo.InvariantCulture),
                        HighPrice = Convert.ToDouble(bar["h"], CultureInfo.InvariantCulture),
                        LowPrice = Convert.ToDouble(bar["l"], CultureInfo.InvariantCulture),
                        ClosePrice = Convert.ToDouble(bar["c"], CultureInfo.InvariantCulture),
                        Volume = Convert.ToInt32(Convert.ToDouble(bar["v"], CultureInfo.InvariantCulture))
                    });
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("StockChartView.DownloadBars " + exchange + " " + scripCode, ex, "1");
            }
            return bars;
        }

        /// <summary>
        /// Groups the downloaded bars into bars of TimeSpanEOD (a zero span keeps them as they
        /// are) into listFilterData, listFilterDataForEOD and dictCurrentChartData.
        /// </summary>
        public void SplitData()
        {
            // All three collections and AllScripData are rebuilt together under the lock so a tick
            // never sees them half replaced.
            lock (_lockObj)
            {
                listFilterData = Group(_rawData, TimeSpanEOD);
                // Daily bars are always built from the raw bars, whatever TimeSpanEOD is.
                listFilterDataForEOD = Group(_rawData, TimeSpan.FromDays(1));
                dictCurrentChartData = new Dictionary<double, BarData>();
                foreach (BarData bar in listFilterData)
                    dictCurrentChartData[bar.Date.ToOADate()] = bar;
                // The main scrip's grouped bars are also kept under its chart symbol next to
                // compared scrips.
                AllScripData[_stockChartSymbol] = listFilterData.ToArray();
            }
        }

        private static List<BarData> Group(List<BarData> bars, TimeSpan span)
        {
            // A zero or negative span returns a copy, so later edits never touch the list passed
            // in.
            if (span.Ticks <= 0)
                return new List<BarData>(bars);
            List<BarData> grouped = new List<BarData>();
            foreach (BarData bar in bars)
            {
                // Floors the date to a multiple of the span counted from tick zero: with one
                // minute, 10:03:45 becomes 10:03:00, and with one day, a bar becomes midnight of
                // its day.
                DateTime bucket = new DateTime(bar.Date.Ticks - (bar.Date.Ticks % span.Ticks));
                // Only the last group is compared, so bars must arrive in time order; an earlier
                // bar after a later one starts another group with a repeated date.
                if (grouped.Count > 0 && grouped[grouped.Count - 1].Date == bucket)
                {
                    BarData last = grouped[grouped.Count - 1];
                    last.HighPrice = Math.Max(last.HighPrice, bar.HighPrice);
                    last.LowPrice = Math.Min(last.LowPrice, bar.LowPrice);
                    // The first bar's open is kept and the last bar's close wins. Bars at 10:00:10
                    // (o 5, h 6, l 4, c 5.5, v 10) and 10:00:40 (h 7, l 5, c 6, v 3) merge into
                    // one 10:00 bar with o 5, h 7, l 4, c 6 and v 13.
                    last.ClosePrice = bar.ClosePrice;
                    last.Volume += bar.Volume;
                    // The struct copy is written back, as the edits above changed only the local
                    // copy.
                    grouped[grouped.Count - 1] = last;
                }
                else
                {
                    BarData first = bar;
                    first.Date = bucket;
                    grouped.Add(first);
                }
            }
            return grouped;
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws listFilterData: the close as a line, or open, high, low and close as candles,
        /// with the volume in a panel below.
        /// </summary>
        private void DrawChart(bool line)
        {
            // Every series is removed first, compared and indicator series included, so they are
            // gone after any redraw.
            ClearSeries();
            AddPriceSeries(line);
            foreach (BarData bar in listFilterData)
                AppendBar(bar, line);
            _stockChartControl.Update();
        }

        private void ClearSeries()
        {
            _stockChartControl.RemoveAllSeries();
        }

        private void AddPriceSeries(bool line)
        {
            string symbol = _stockChartControl.Symbol;
            if (!line)
            {
                // Candles need open, high and low as well as the close, all in panel 0, the price
                // panel.
                _stockChartControl.AddSeries(symbol + ".open", SeriesType.CandleStick, 0);
                _stockChartControl.AddSeries(symbol + ".high", SeriesType.CandleStick, 0);
                _stockChartControl.AddSeries(symbol + ".low", SeriesType.CandleStick, 0);
            }
            _stockChartControl.AddSeries(symbol + ".close", line ? 0 : SeriesType.CandleStick, 0);
            // Each call adds a new panel for volume.
            _stockChartControl.AddSeries(symbol + ".volume", 0, _stockChartControl.AddChartPanel());
        }

        private void AppendBar(BarData bar, bool line)
        {
            string symbol = _stockChartControl.Symbol;
            // The chart's records are keyed by its Julian date, not by DateTime.
            double jdate = _stockChartControl.ToJulianDate(bar.Date);
            if (!line)
            {
                _stockChartControl.AppendValue(symbol + ".open", jdate, bar.OpenPrice);
                _stockChartControl.AppendValue(symbol + ".high", jdate, bar.HighPrice);
                _stockChartControl.AppendValue(symbol + ".low", jdate, bar.LowPrice);
            }
            _stockChartControl.AppendValue(symbol + ".close", jdate, bar.ClosePrice);
            // A bar without volume shows DefaultVolumeIndexChart instead of zero.
            _stockChartControl.AppendValue(symbol + ".volume", jdate, bar.Volume == 0 ? DefaultVolumeIndexChart : bar.Volume);
        }

        /// <summary>
        /// Chart flow of a line chart: the bars are drawn again one after another from the first,
        /// until StopFlow is set; StartStopChartFlow continues from there.
        /// </summary>
        public void CreateChart()
        {
            // Starts from the first bar, clearing the series before drawing.
            _flowIndex = 0;
            Flow(true, true);
        }

        public void CreateCandleChart()
        {
            _flowIndex = 0;
            Flow(false, true);
        }

        /// <summary>
        /// Continues from _flowIndex onto the series left by the last run, without clearing them.
        /// </summary>
        public void StartStopChartFlow()
        {
            Flow(true, false);
        }

        public void StartStopChartFlow_Candle()
        {
            Flow(false, false);
        }

        private void Flow(bool line, bool restart)
        {
            // Invoke waits until the form has run the block, so the series exist before the first
            // bar is appended.
            _stockChartXForm.Invoke(new MethodInvoker(delegate
            {
                if (restart)
                {
                    ClearSeries();
                    AddPriceSeries(line);
                }
                _stockChartXForm.btnReplay.Enabled = true;
            }));
            // StopFlow is checked before every bar, so a pause stops after the bar being drawn and
            // leaves _flowIndex on the next one.
            while (!StopFlow && _flowIndex < listFilterData.Count)
            {
                // The bar is copied before the delegate runs, so the delegate draws this bar even
                // after _flowIndex moves on.
                BarData bar = listFilterData[_flowIndex++];
                _stockChartXForm.Invoke(new MethodInvoker(delegate
                {
                    AppendBar(bar, line);
                    _stockChartControl.Update();
                }));
                // 100 ms between bars gives about ten bars a second, so 500 bars take about 50
                // seconds.
                Thread.Sleep(100);
            }
            // The button text is reset only when every bar has been drawn; a paused flow leaves it
            // as it is.
            if (_flowIndex >= listFilterData.Count)
            {
                _stockChartXForm.Invoke(new MethodInvoker(delegate { _stockChartXForm.btnReplay.Text = "Chart Flow"; }));
            }
        }

        /// <summary>
        /// Draws the last days of intraday bars (all of them for 0 days); false when there are no
        /// bars to draw.
        /// </summary>
        public bool DrawFiveDayChart_New(int days)
        {
            if (!IsDataAvailable)
                return false;
            // Distinct calendar days in ascending order, taken from the raw bars.
            List<DateTime> dates = _rawData.Select(b => b.Date.Date).Distinct().OrderBy(d => d).ToList();
            // With 8 days present and days = 5, from is dates[3], the start of the fifth-last day;
            // 0, a negative value or more days than present keep every bar.
            DateTime from = days <= 0 || days >= dates.Count ? DateTime.MinValue : dates[dates.Count - days];
            lock (_lockObj)
            {
                // Only listFilterData is replaced; dictCurrentChartData and AllScripData keep the
                // bars from SplitData.
                listFilterData = Group(_rawData.Where(b => b.Date >= from).ToList(), TimeSpanEOD);
            }
            if (listFilterData.Count == 0)
                return false;
            DrawChart(_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"));
            return true;
        }

        /// <summary>
        /// Compared scrips are drawn as lines of their close: the main series is turned to a line.
        /// </summary>
        public void UpdateChartStyle()
        {
            // DrawChart clears every series first, so any compared series is gone until it is
            // drawn again.
            lock (_lockObj)
            {
                DrawChart(true);
            }
        }

        /// <summary>
        /// Downloads a scrip to compare; its bars come back as "date,open,high,low,close,volume"
        /// lines, or an empty text when it has none.
        /// </summary>
        public string GetCompareChartData(string chartType, string sourceName, string scripCode, string shortName)
        {
            // Grouped into this view's span so the dates line up with listFilterData when
            // DrawCompareChart matches them.
            List<BarData> bars = Group(DownloadBars(chartType, sourceName, scripCode), TimeSpanEOD);
            // Lines are joined with "\n" and no trailing newline, in the order and format
            // DrawCompareChart parses.
            return string.Join("\n", bars.Select(b => b.Date.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "," + b.OpenPrice.ToString(CultureInfo.InvariantCulture) + ","
                + b.HighPrice.ToString(CultureInfo.InvariantCulture) + "," + b.LowPrice.ToString(CultureInfo.InvariantCulture) + "," + b.ClosePrice.ToString(CultureInfo.InvariantCulture) + "," + b.Volume));
        }

        /// <summary>
        /// Draws a compared scrip's close, on the records of the main chart's dates, in its own
        /// series named after its short name (scrip[3]); false when none of its dates meet the
        /// chart's.
        /// </summary>
        public bool DrawCompareChart(string data, string chartType, string sourceName, string scripCode, string[] scrip)
        {
            List<BarData> bars = new List<BarData>();
            // An empty text gives no bars and, further on, a false result.
            foreach (string line in data.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = line.Split(',');
                bars.Add(new BarData
                {
                    Date = DateTime.ParseExact(f[0], "yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                    OpenPrice = double.Parse(f[1], CultureInfo.InvariantCulture),
                    HighPrice = double.Parse(f[2], CultureInfo.InvariantCulture),
                    LowPrice = double.Parse(f[3], CultureInfo.InvariantCulture),
                    ClosePrice = double.Parse(f[4], CultureInfo.InvariantCulture),
                    Volume = int.Parse(f[5], CultureInfo.InvariantCulture)
                });
            }
            // When dates repeat, the last bar for that date is kept.
            Dictionary<DateTime, BarData> byDate = bars.GroupBy(b => b.Date).ToDictionary(g => g.Key, g => g.Last());
            // Only exact date matches count, in the main chart's order.
            List<BarData> matched = listFilterData.Where(b => byDate.ContainsKey(b.Date)).Select(b => byDate[b.Date]).ToList();
            if (matched.Count == 0)
                return false;
            // scrip needs five entries; index 3 names the series and all five go to the watch
            // controller below.
            string seriesName = scrip[3];
            lock (_lockObj)
            {
                listFilterCompareData = matched;
                // One entry per main bar, with an empty bar where the compared scrip has no date,
                // so index i always matches listFilterData[i].
                AllScripData[seriesName] = listFilterData.Select(b => byDate.ContainsKey(b.Date) ? byDate[b.Date] : new BarData { Date = b.Date }).ToArray();
                // Removing first lets a compare of the same scrip replace its series rather than
                // add a second one.
                _stockChartControl.RemoveSeries(seriesName);
                _stockChartControl.AddSeries(seriesName, 0, 0);
                foreach (BarData bar in AllScripData[seriesName])
                    _stockChartControl.AppendValue(seriesName, _stockChartControl.ToJulianDate(bar.Date), bar.ClosePrice == 0 ? double.NaN : bar.ClosePrice);
            }
            // isCompareMultiple becomes true from the second compare on.
            isCompareMultiple = isCompare;
            isCompare = true;
            // A scrip code compared again keeps the source name it was first added with.
            if (!CompareScrips.ContainsKey(scripCode))
                CompareScrips.Add(scripCode, sourceName);
            // Subscribes the compared scrip to the feed, in the order source, code, umc, short
            // name, long name.
            EltaDorApplication.WatchController.AddScrip(this, scrip[0], scrip[1], scrip[2], scrip[3], scrip[4]);
            return true;
        }

        /// <summary>
        /// Redraws the chart after a compare and rescales it to the visible records.
        /// </summary>
        public void Wrp_LoadCompareChart()
        {
            _stockChartControl.Update();
            SetPriceScale(true);
        }

        #endregion

        #region Indicators

        /// <summary>
        /// Indicators ApplyIndicator computes from the chart's close.
        /// </summary>
        public static readonly string[] IndicatorNames = { "Simple Moving Average", "Exponential Moving Average", "Relative Strength Index", "Momentum" };

        /// <summary>
        /// Adds an indicator over the chart's close, the moving averages on the price panel and
        /// the others in a panel of their own; its period is the indicator's property 2. Returns
        /// the series name ("Momentum", then "Momentum 2" ...), or null for an unknown indicator
        /// or a chart without a close.
        /// </summary>
        public string ApplyIndicator(string indicatorName, int period)
        {
            string close = _stockChartControl.Symbol + ".close";
            int pricePanel = _stockChartControl.GetPanelBySeriesName(close);
            // Returns null without the close series, with a period below 1 or for a name not in
            // IndicatorNames.
            if (pricePanel < 0 || period < 1 || Array.IndexOf(IndicatorNames, indicatorName) < 0)
                return null;
            // Closes are read back from the chart, so the indicator follows what is drawn, not
            // listFilterData.
            double[] closes = new double[_stockChartControl.RecordCount];
            for (int i = 0; i < closes.Length; i++)
                closes[i] = _stockChartControl.GetValue(close, i);
            double[] values = new double[closes.Length];
            double ema = double.NaN, gain = 0, loss = 0;
            for (int i = 0; i < closes.Length; i++)
            {
                // Records before an indicator has enough history stay NaN and are not drawn.
                values[i] = double.NaN;
                switch (indicatorName)
                {
                    case "Simple Moving Average":
                        // Period 3 over closes 1, 2, 3, 4 gives NaN, NaN, 2, 3.
                        if (i >= period - 1)
                            values[i] = closes.Skip(i - period + 1).Take(period).Average();
                        break;
                    case "Exponential Moving Average":
                        // Seeded with the first close and smoothed by 2 / (period + 1); with
                        // period 3 the factor is 0.5, so closes 10 and 12 give 10 and then 11,
                        // shown from index period - 1.
                        ema = double.IsNaN(ema) ? closes[i] : ema + (closes[i] - ema) * 2 / (period + 1);
                        if (i >= period - 1)
                            values[i] = ema;
                        break;
                    case "Relative Strength Index":
                        if (i == 0)
                            break;
                        double change = closes[i] - closes[i - 1];
                        double up = Math.Max(change, 0), down = Math.Max(-change, 0);
                        // Up to index period the averages are plain sums of change / period; after
                        // that each uses (previous * (period - 1) + change) / period.
                        gain = i <= period ? gain + up / period : (gain * (period - 1) + up) / period;
                        loss = i <= period ? loss + down / period : (loss * (period - 1) + down) / period;
                        if (i >= period)
                            values[i] = loss == 0 ? 100 : 100 - 100 / (1 + gain / loss);
                        break;
                    case "Momentum":
                        if (i >= period)
                            values[i] = closes[i] - closes[i - period];
                        break;
                }
            }
            string title = indicatorName;
            // A name already used by a series gets a count: "Momentum 2", then "Momentum 3".
            for (int count = 2; _stockChartControl.GetPanelBySeriesName(title) >= 0; count++)
                title = indicatorName + " " + count;
            // Both moving averages go on the price panel; RSI and Momentum each get a new panel.
            int panel = indicatorName.EndsWith("Moving Average") ? pricePanel : _stockChartControl.AddChartPanel();
            _stockChartControl.AddIndicatorSeries(Indicator.iCustom, title, panel, true);
            _stockChartControl.AddCustomIndDlgIndPropInt(title, ParamType.pNumeric, period);
            _stockChartControl.SetCustomIndicatorData(title, values, false);
            LastIndicatorApplied = title;
            _stockChartControl.Update();
            return title;
        }

        #endregion

        #region IBaseView

        public ContextMenuStrip ContextMenu
        {
            // The view offers no context menu of its own.
            get { return null; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public void AddScrip(IPacket iPacket)
        {
            AddScrip(iPacket.SourceName, iPacket.ScripCode, iPacket.Umc, iPacket.ShortName, iPacket.LongName);
        }

        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            EltaDorApplication.WatchController.AddScrip(this, sourceName, scripCode, umc, shortName, longName);
        }

        /// <summary>
        /// Each key needs five entries, in the order source, code, umc, short name, long name.
        /// </summary>
        public void AddScrips(string[][] mapKeys)
        {
            foreach (string[] mapKey in mapKeys)
                AddScrip(mapKey[0], mapKey[1], mapKey[2], mapKey[3], mapKey[4]);
        }

        public void AddCompleted(IPacket qP)
        {
            // Packets other than QuotePacket are ignored.
            if (qP is QuotePacket)
                AddTick((QuotePacket)qP);
        }

        public void AddCompletedBatch(QuotePacket[] qP)
        {
            foreach (QuotePacket quotePacket in qP)
                AddCompleted(quotePacket);
        }

        public void Refresh(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            // A futures quote is looked up under the scrip code joined to sID by '~'.
            QuotePacket quotePacket = EltaDorApplication.DataFeed.getQuotePacket(exchange, Futures ? scripCode + "~" + sID : scripCode);
            if (quotePacket != null)
                AddTick(quotePacket);
        }

        public void RefreshMarketPicture(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            Refresh(sourceNumber, exchange, umc, scripCode, shortName, longName, Futures, sID, dataPacket);
        }

        /// <summary>
        /// Adds a tick of the chart's own scrip to the last bar, or starts a bar when the tick is
        /// past its span, and shows it on the chart.
        /// </summary>
        private void AddTick(QuotePacket quotePacket)
        {
            // Ticks are dropped while feed updates are off or a flow is stopped, for any other
            // scrip, and for a view without a chart.
            if (!IsFeedRequiredToUpdate || StopFlow || _scripDetails == null || quotePacket.ScripCode != _scripDetails.ScripCode || _stockChartControl == null)
                return;
            double ltp;
            // The LTP is parsed with any number style in the invariant culture; a failed parse or
            // a price of zero or less is ignored.
            if (!double.TryParse(quotePacket.getFieldValue("LTP"), NumberStyles.Any, CultureInfo.InvariantCulture, out ltp) || ltp <= 0)
                return;
            int ltq;
            // A failed parse leaves ltq at 0, so the bar's volume is unchanged.
            int.TryParse(quotePacket.getFieldValue("LTQ"), out ltq);
            // The bar is placed by the local clock at arrival, not by a time carried in the quote.
            DateTime now = DateTime.Now;
            // The same flooring as Group: with one-minute bars, a tick at 10:03:45 joins the
            // 10:03:00 bar, including one that came from the download.
            DateTime bucket = TimeSpanEOD.Ticks > 0 ? new DateTime(now.Ticks - (now.Ticks % TimeSpanEOD.Ticks)) : now;
            BarData bar;
            bool newBar;
            lock (_lockObj)
            {
                // Any bucket other than the last bar's, earlier ones included, starts a new bar.
                newBar = listFilterData.Count == 0 || listFilterData[listFilterData.Count - 1].Date != bucket;
                if (newBar)
                {
                    bar = new BarData { Date = bucket, OpenPrice = ltp, HighPrice = ltp, LowPrice = ltp, ClosePrice = ltp, Volume = ltq };
                    listFilterData.Add(bar);
                }
                else
                {
                    bar = listFilterData[listFilterData.Count - 1];
                    bar.HighPrice = Math.Max(bar.HighPrice, ltp);
                    bar.LowPrice = Math.Min(bar.LowPrice, ltp);
                    bar.ClosePrice = ltp;
                    bar.Volume += ltq;
                    listFilterData[listFilterData.Count - 1] = bar;
                }
                dictCurrentChartData[bar.Date.ToOADate()] = bar;
            }
            // The data above is kept even when the form can no longer show it.
            if (_stockChartXForm == null || _stockChartXForm.IsDisposed || !_stockChartXForm.IsHandleCreated)
                return;
            // BeginInvoke returns at once; the delegate uses its own copy of bar and of newBar.
            _stockChartXForm.BeginInvoke(new MethodInvoker(delegate
            {
                string symbol = _stockChartControl.Symbol;
                if (_stockChartControl.GetPanelBySeriesName(symbol + ".close") < 0)
                    return;
                // A chart without an open series is drawn as a line, so only the close and volume
                // are edited.
                bool line = _stockChartControl.GetPanelBySeriesName(symbol + ".open") < 0;
                if (newBar)
                {
                    AppendBar(bar, line);
                }
                else
                {
                    if (!line)
                    {
                        _stockChartControl.EditLastValue(symbol + ".high", bar.HighPrice);
                        _stockChartControl.EditLastValue(symbol + ".low", bar.LowPrice);
                    }
                    _stockChartControl.EditLastValue(symbol + ".close", bar.ClosePrice);
                    _stockChartControl.EditLastValue(symbol + ".volume", bar.Volume);
                }
                // Shows the tick's price on the close series.
                _stockChartControl.ShowLastTick(symbol + ".close", ltp);
            }));
        }

        public void RemoveScrip(string sourceName, string scripCode)
        {
            // Forgets the scrip as compared, then unsubscribes it from the feed.
            if (CompareScrips.ContainsKey(scripCode))
                CompareScrips.Remove(scripCode);
            EltaDorApplication.WatchController.RemoveScrip(this, sourceName, scripCode);
        }

        public void ClearData()
        {
            // _rawData and the cache are left as they are, so SplitData can rebuild everything
            // cleared here.
            lock (_lockObj)
            {
                listFilterData.Clear();
                listFilterCompareData.Clear();
                listFilterDataForEOD.Clear();
                dictCurrentChartData.Clear();
                AllScripData.Clear();
                CompareScrips.Clear();
            }
        }

        public void CloseView()
        {
            // Unsubscribes first so no further tick reaches the view, then clears its data.
            EltaDorApplication.WatchController.RemoveView(this);
            ClearData();
        }

        #endregion
    }
}
