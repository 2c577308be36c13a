using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Controllers;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    public partial class AdvanceMarketPicture
    {
        private delegate void delSetFocus();
        private delegate void AsyncCallSendSecurity(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName);

        /// <summary>
        /// Empties the intraday chart and, for a scrip, draws its closes of the day from the chart
        /// API, downloaded on a pool thread. An empty scrip only clears it, and OFSNSE gets no
        /// chart.
        /// </summary>
        private void LoadChart(string exchange, string scrip)
        {
            foreach (Series series in chart1.Series)
            {
                series.Points.Clear();
            }
            chart1.Series.Clear();
            listData.Clear();
            if (string.IsNullOrEmpty(scrip) || exchange.Equals("OFSNSE"))
            {
                return;
            }
            lblChartLoadingMsg.Text = "Loading chart...";
            ThreadPool.QueueUserWorkItem(delegate
            {
                List<StockChartView.BarData> bars = StockChartView.DownloadBars("I", exchange, scrip);
                if (IsDisposed)
                {
                    return;
                }
                BeginInvoke(new MethodInvoker(delegate
                {
                    Series closes = new Series { ChartType = SeriesChartType.FastLine, XValueType = ChartValueType.DateTime, IsVisibleInLegend = false, Color = System.Drawing.Color.Blue };
                    chart1.ChartAreas[0].AxisX.LabelStyle.Format = "hh:mm";
                    chart1.ChartAreas[0].AxisY.IsStartedFromZero = false;
                    chart1.Series.Add(closes);
                    foreach (StockChartView.BarData bar in bars)
                    {
                        closes.Points.AddXY(bar.Date.ToOADate(), bar.ClosePrice);
                        listData.Add(new MarketPicture.BarData { Date = bar.Date, OpenPrice = bar.OpenPrice, HighPrice = bar.HighPrice, LowPrice = bar.LowPrice, ClosePrice = bar.ClosePrice, Volume = bar.Volume });
                    }
                    lblChartLoadingMsg.Text = bars.Count == 0 ? "Chart data not available" : string.Empty;
                }));
            });
        }

        /// <summary>
        /// The tooltip of a chart point: its time and close.
        /// </summary>
        private void chart1_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                DataPoint point = e.HitTestResult.Series.Points[e.HitTestResult.PointIndex];
                e.Text = T_DfcScipcode + " : " + point.YValues[0] + " at " + DateTime.FromOADate(point.XValue).ToString("hh:mm tt");
            }
        }

        private void LoadAutoCompleteForScrip()
        {
            bool IsLock = false;
            try
            {
                // The lock guards the swap of the suggestion list, which is first cleared and then
                // reassigned; the finally block releases it only if it was actually taken.
                Monitor.Enter(_lockObj, ref IsLock);
                txtSymbolCI.AutoCompleteCustomSource = null;
                string ExchInstType;
                // The key is built as "EXCHANGE-INSTRUMENTTYPE" in upper case, for example "NSE"
                // and "Futures" give "NSE-FUTURES", which is then mapped to the key the preloaded
                // scrip master uses, here "NSE-FUTOPT".
                ExchInstType = cboExchangeCI.Text.Trim().ToUpper() + "-" + cboInstrTypeCI.Text.Trim().ToUpper();
                // Without smart search, equity symbols are suggested from the short-name lists,
                // for example "BSE-EQUITY" becomes "BSE-SHORTNAME".
                if (!PreferencesController.IsSmartSearchOn)
                {
                    if (ExchInstType.Equals("NSE-EQUITY"))
                    {
                        ExchInstType = "NSE-SHORTNAME";
                    }
                    else if (ExchInstType.Equals("BSE-EQUITY"))
                    {
                        ExchInstType = "BSE-SHORTNAME";
                    }
                    else if (ExchInstType.Equals("OFSNSE-EQUITY"))
                    {
                        ExchInstType = "OFSNSE-SHORTNAME";
                    }
                }

                // Futures and options on NSE and BSE share one suggestion list; MCX, NCDEX and
                // COMNSE keep separate singular-named lists.
                if (ExchInstType.Equals("NSE-FUTURES") || ExchInstType.Equals("NSE-OPTIONS"))
                {
                    ExchInstType = "NSE-FUTOPT";
                }
                else if (ExchInstType.Equals("BSE-FUTURES") || ExchInstType.Equals("BSE-OPTIONS"))
                {
                    ExchInstType = "BSE-FUTOPT";
                }
                else if (ExchInstType.Equals("MCX-FUTURES"))
                {
                    ExchInstType = "MCX-FUTURE";
                }
                else if (ExchInstType.Equals("MCX-OPTIONS"))
                {
                    ExchInstType = "MCX-OPTION";
                }
                else if (ExchInstType.Equals("NCDEX-FUTURES"))
                {
                    ExchInstType = "NCDEX-FUTURE";
                }
                else if (ExchInstType.Equals("NCDEX-OPTIONS"))
                {
                    ExchInstType = "NCDEX-OPTION";
                }
                else if (ExchInstType.Equals("COMNSE-FUTURES"))
                {
                    ExchInstType = "COMNSE-FUTURE";
                }

                AutoCompleteStringCollection straAutoCompleteSU = null;
                if (ConfigurationService.preLoadedScripMaster.ContainsKey(ExchInstType))
                {
                    straAutoCompleteSU = (AutoCompleteStringCollection)ConfigurationService.preLoadedScripMaster[ExchInstType];
                }

                // When no list is preloaded for the key, the box keeps no suggestion source at
                // all, because it was set to null above.
                if (straAutoCompleteSU != null)
                {
                    txtSymbolCI.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtSymbolCI.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtSymbolCI.AutoCompleteCustomSource = straAutoCompleteSU;
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so a failed load only leaves the box without
                // suggestions.
                ErrorLogger.HandleError(strMessageString + ".LoadAutoCompleteForScrip() ", e, "1");
            }
            finally
            {
                if (IsLock == true)
                {
                    Monitor.Exit(_lockObj);
                }
            }
        }
    }
}
