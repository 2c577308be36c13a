using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;
using BarData = EltaDor.UI.Controllers.StockChartView.BarData;

namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl
    {
        /// <summary>
        /// A chart of the packet's scrip, or, without packet and scrip, of the security chosen in
        /// the security dialog.
        /// </summary>
        public ChartControl(QuotePacket quotePacket, ScripDetails scripDetails, bool isScrip, string chartType, bool bIsAdvanced)
            : this(quotePacket, scripDetails, isScrip, chartType, bIsAdvanced, new List<object>(), new ChartDetails { BackColor = Color.White, ForColor = Color.Black })
        {
            _isAdvanceChart = bIsAdvanced;
            if (quotePacket == null && scripDetails == null)
            {
                FilterForm(null, null, chartType, false);
            }
            else if (quotePacket != null && GetScripData(quotePacket.SourceName, quotePacket.ScripCode, chartType, 0))
            {
                GetDetails(quotePacket.SourceName, quotePacket.Umc, quotePacket.ShortName, quotePacket.Series);
            }
            else if (quotePacket == null && GetScripData(scripDetails.Exchange, scripDetails.ScripCode, chartType, 0))
            {
                GetDetails(scripDetails.Exchange, scripDetails.Umc, scripDetails.ShortName, scripDetails.Series);
            }
        }

        /// <summary>
        /// Shows a chart image saved before (a .bmp) in place of a live chart.
        /// </summary>
        public ChartControl(string fileName)
        {
            InitializeComponent();
            chart1.Visible = false;
            BackgroundImage = Image.FromFile(fileName);
            BackgroundImageLayout = ImageLayout.Zoom;
            Text = System.IO.Path.GetFileName(fileName);
        }

        /// <summary>
        /// Downloads the bars of a scrip (intraday for "I", end of day otherwise) as the text
        /// FillRunTimeData reads: a header row, then "yyyyMMddHHmmss,open,high,low,close,volume"
        /// rows. The text is kept in request[index] and under "Price" + scrip in hashRequest; a
        /// main chart (not a compare) is drawn from it at once. False, with a message, when the
        /// scrip has no data.
        /// </summary>
        private bool GetScripData(string exchange, string scrip, string chartType, int index)
        {
            List<BarData> bars = StockChartView.DownloadBars(chartType, exchange, scrip);
            if (bars.Count == 0)
            {
                MessageBox("Chart data is not available for " + scrip + ".");
                return false;
            }
            StringBuilder data = new StringBuilder("PriceDate,OpenPrice,HighPrice,LowPrice,CurrentPrice,TradedQty,TTQ\n");
            foreach (BarData bar in bars)
            {
                data.Append(string.Join(",", bar.Date.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture), bar.OpenPrice.ToString(CultureInfo.InvariantCulture),
                    bar.HighPrice.ToString(CultureInfo.InvariantCulture), bar.LowPrice.ToString(CultureInfo.InvariantCulture), bar.ClosePrice.ToString(CultureInfo.InvariantCulture),
                    bar.Volume.ToString(CultureInfo.InvariantCulture))).Append('\n');
            }
            UrlData = data.ToString();
            if (!isCompareChart)
            {
                hashRequest.Clear();
                Array.Clear(request, 0, request.Length);
            }
            if (index >= 0 && index < request.Length)
            {
                request[index] = UrlData;
            }
            hashRequest["Price" + scrip] = UrlData;
            if (!isCompareChart)
            {
                FillRunTimeData(UrlData, cboTimeDuration.Text);
            }
            return true;
        }

        /// <summary>
        /// Keeps the scrip of the chart and subscribes the chart to its ticks.
        /// </summary>
        private void GetDetails(string exchange, string umc, string shortName, string series)
        {
            ExternalFields fields = LookUpService.GetLookUpValue(exchange, umc, null, null, true);
            if (scripDetails == null)
            {
                scripDetails = new ScripDetails();
            }
            scripDetails.Exchange = exchange;
            scripDetails.Umc = umc;
            scripDetails.ShortName = shortName;
            scripDetails.Series = series;
            if (fields == null)
            {
                return;
            }
            scripDetails.ScripCode = fields.GetFieldValue("DFCSCRIPCODE").ToString();
            scripDetails.LongName = fields.GetFieldValue("COMPANYNAME").ToString();
            AddScrip(exchange, scripDetails.ScripCode, umc, shortName, scripDetails.LongName);
        }

        /// <summary>
        /// Adds a tick of an intraday chart as a live point: the row FillRunTimeData reads for a
        /// live update (time, last price, high, low, open, last quantity).
        /// </summary>
        private void AddQPInfoTODataTable(QuotePacket quotePacket)
        {
            if (quotePacket == null || !blnRuntimeUpdate || _chartType != "I" || isCompareChart || IsDisposed || !IsHandleCreated)
            {
                return;
            }
            string row = string.Join(",", DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture), quotePacket.getFieldValue("LTP"),
                quotePacket.getFieldValue("High"), quotePacket.getFieldValue("Low"), quotePacket.getFieldValue("Open"), quotePacket.getFieldValue("LTQ"));
            BeginInvoke(new MethodInvoker(delegate { FillRunTimeData(row, "1"); }));
        }

        /// <summary>
        /// Draws a financial indicator of the price series as the series name plus a running
        /// number ("MovingAverage1"); the period and, for bands and envelopes, the deviation are
        /// its parameters. Its appearance, chart area and list entry are set as for any other.
        /// </summary>
        private void AddIndicator(string indicatorName, string period, Color color, string standard, int index)
        {
            try
            {
                VolumeIndicator = indicatorName;
                int number = 1;
                while (chart1.Series.IndexOf(indicatorName + number) >= 0)
                {
                    number++;
                }
                string seriesName = indicatorName + number;
                chart1.Series.Add(new Series(seriesName) { XValueType = ChartValueType.DateTime, YAxisType = AxisType.Secondary });
                string output = seriesName + ":Y";
                string input;
                switch (indicatorName)
                {
                    case "TypicalPrice":
                    case "WeightedClose":
                    case "AverageTrueRange":
                    case "CommodityChannelIndex":
                    case "WilliamsR":
                        input = "Price:Y,Price:Y2,Price:Y4";
                        break;
                    case "StochasticIndicator":
                        input = "Price:Y,Price:Y2,Price:Y4";
                        chart1.Series.Add(new Series("SMA" + number) { XValueType = ChartValueType.DateTime, YAxisType = AxisType.Secondary });
                        output += ",SMA" + number + ":Y";
                        break;
                    case "MedianPrice":
                    case "MassIndex":
                    case "VolatilityChaikins":
                        input = "Price:Y,Price:Y2";
                        break;
                    case "AccumulationDistribution":
                    case "ChaikinOscillator":
                    case "MoneyFlow":
                        input = "Price:Y,Price:Y2,Price:Y4,Volume:Y";
                        break;
                    case "EaseOfMovement":
                        input = "Price:Y,Price:Y2,Volume:Y";
                        break;
                    case "NegativeVolumeIndex":
                    case "PositiveVolumeIndex":
                    case "OnBalanceVolume":
                    case "PriceVolumeTrend":
                        input = "Price:Y4,Volume:Y";
                        break;
                    case "BollingerBands":
                    case "Envelopes":
                        input = "Price:Y4";
                        chart1.Series[seriesName].YValuesPerPoint = 2;
                        output = seriesName + ":Y," + seriesName + ":Y2";
                        break;
                    default:
                        input = "Price:Y4";
                        break;
                }
                string parameters = string.IsNullOrEmpty(standard) ? period : period + "," + standard;
                FinancialFormula formula = (FinancialFormula)Enum.Parse(typeof(FinancialFormula), indicatorName);
                chart1.DataManipulator.FinancialFormula(formula, parameters, input, output);
                TempIndicator indicator = new TempIndicator(indicatorName, color, period, standard);
                SetSeriesAppearance(seriesName, color, indicator);
                SaveIndicator.Add(indicator);
                listTempIndicator.Add(indicatorName + "#" + color.ToArgb() + "#" + period + "#" + standard);
                CreateIndicatorContextMenu(seriesName, color);
                if (listIndicatorVolume.Contains(seriesName))
                {
                    ChartAreaPosition(listIndicatorVolume.Count.ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("AddIndicator " + indicatorName, ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// Recomputes the automatic axis ranges and redraws the chart.
        /// </summary>
        private void UpdateChartSettings()
        {
            chart1.ResetAutoValues();
            chart1.Invalidate();
        }

        /// <summary>
        /// Binds the price and volume series to the grouped OHLC bars, as candles or OHLC bars.
        /// </summary>
        private void bindMainList()
        {
            Series price = chart1.Series["Price"];
            price.Points.Clear();
            Series volume = chart1.Series.FindByName("Volume");
            if (volume != null)
            {
                volume.Points.Clear();
            }
            foreach (BarData candle in listFilterDataForCandleSub)
            {
                price.Points.AddXY(candle.Date, candle.HighPrice, candle.LowPrice, candle.OpenPrice, candle.ClosePrice);
                if (volume != null)
                {
                    volume.Points.AddXY(candle.Date, candle.Volume);
                }
            }
        }

        /// <summary>
        /// Binds the price and volume series to the grouped closes, as a line or a mountain.
        /// </summary>
        private void bindLineList()
        {
            Series price = chart1.Series["Price"];
            price.Points.Clear();
            Series volume = chart1.Series.FindByName("Volume");
            if (volume != null)
            {
                volume.Points.Clear();
            }
            foreach (BarData close in listFilterDataForLineSub)
            {
                price.Points.AddXY(close.Date, close.ClosePrice);
                if (volume != null)
                {
                    volume.Points.AddXY(close.Date, close.Volume);
                }
            }
        }

        /// <summary>
        /// One second after a template is applied: shows the whole chart with the template's
        /// indicators, once.
        /// </summary>
        private void t1_Tick(object sender, EventArgs e)
        {
            t1.Stop();
            t1.Tick -= new EventHandler(t1_Tick);
            ResetZoom();
        }

        private void toolStripEOD_Click(object sender, EventArgs e)
        {
            OpenChartOfType("D");
        }

        private void toolStripIntraday_Click(object sender, EventArgs e)
        {
            OpenChartOfType("I");
        }

        /// <summary>
        /// Opens the scrip of this chart in a new chart window of the other type, with the same
        /// indicators and colours.
        /// </summary>
        private void OpenChartOfType(string chartType)
        {
            if (ListOpenedForm.Contains((_quotePacket != null ? _quotePacket.ScripCode : Mainscrip) + chartType))
            {
                MessageBox("The chart is already open.");
                return;
            }
            ChartControl chart = new ChartControl(_quotePacket, _quotePacket == null ? scripDetails : null, MainisSrip, chartType, _isAdvanceChart, SaveIndicator, objChartDetails);
            chart.MdiParent = MdiParent;
            chart.Show();
        }
    }
}
