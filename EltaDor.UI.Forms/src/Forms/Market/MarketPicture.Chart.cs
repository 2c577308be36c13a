/*
 * Fetches intraday price history for a scrip from the feed web service, turns the JSON reply into
 * comma-separated rows, and plots the close prices as one line on chart1. It keeps a parallel
 * listData of date and close pairs. GetScripData builds the text and hands it to FillRunTimeData,
 * which reposts itself onto the UI thread when needed before rebuilding the series;
 * getDateTimeObject and ConvertDouble parse each row. chart1_MouseMove reads the plotted points,
 * or listData when no point is under the cursor, to show a tooltip. SetFilterfromDashboard looks
 * up a token in the exchange's scrip table and binds the form to it.
 */
namespace EltaDor.UI.Forms.Market
{
    using System;
    using System.Linq;
    public partial class MarketPicture : EltaDor.UI.Forms.Base.BaseForm, EltaDor.UI.Utility.IPrintable, EltaDor.UI.Utility.IWorkspace, EltaDor.Framework.Interfaces.ICustomize, EltaDor.Framework.Interfaces.ISelectedPacket
    {
        private delegate void AsyncCallSendSecurity(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName);
        
        /// <summary>
        /// Values are implicit, 0 for Exchange up to 9 for OptionType, so inserting or reordering
        /// entries renumbers every entry after the change.
        /// </summary>
        internal enum enumControlName
        {
            Exchange,
            
            InstrumentType,
            
            Code,
            
            InstrumentName,
            
            ISINNo,
            
            Symbol,
            
            Series,
            
            ExpiryDate,
            
            StrikePrice,
            
            OptionType,
        }

        /// <summary>
        /// As a value type, a default BarData has ClosePrice 0, and chart1_MouseMove relies on that
        /// to tell a failed listData lookup from a hit. FillRunTimeData fills only Date and
        /// ClosePrice; the other prices and Volume stay zero.
        /// </summary>
        public struct BarData
        {
            public System.DateTime Date;
            
            public double OpenPrice;
            
            public double HighPrice;
            
            public double LowPrice;
            
            public double ClosePrice;
            
            public int Volume;
        }

        /// <summary>
        /// Requests up to 50000 bars (CountBack) with empty date bounds. Any exception ends in a
        /// message box showing its text, including a failed request or a reply that lacks the data
        /// or ErrorCode key (the dictionary indexer throws on a missing key).
        /// </summary>
        private void GetScripData(string Exchange, string scrip)
        {
            try
            {
                // Exchange and scrip are percent-escaped so characters such as & or = stay inside
                // their parameter; concatenating true appends "True".
                string inputChar = "Exchange=" + System.Uri.EscapeDataString(Exchange) + "&Scrip=" + System.Uri.EscapeDataString(scrip) + "&FromDate=&ToDate=&CountBack=" + 50000 + "&FirstCall=" + true;
                System.Web.Script.Serialization.JavaScriptSerializer javaScriptSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                string url = EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetTVChartData?" + inputChar;

                EltaDor.Framework.Services.WebRequestProcessor webRequestProcessor = new EltaDor.Framework.Services.WebRequestProcessor(url);
                string stringValue = webRequestProcessor.GetResponse();

                // The reply is read loosely; a top-level array or scalar makes the as-cast yield
                // null, so only the header text goes on to the chart.
                System.Collections.Generic.Dictionary<string, object> dicConvertedResult = javaScriptSerializer.DeserializeObject(stringValue) as System.Collections.Generic.Dictionary<string, object>;

                // The header is written even when no rows follow. With no rows, FillRunTimeData
                // clears the old series, strips the header, splits the empty remainder into one
                // empty piece and plots nothing.
                string data = "PriceDate,OpenPrice,HighPrice,LowPrice,CurrentPrice,TradedQty,TTQ\n";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                sb.Append(data);

                if (dicConvertedResult != null && dicConvertedResult["data"] != null)
                {
                    // ErrorCode must be present and numeric; only 0 lets rows be appended, and any
                    // other code leaves just the header.
                    int responseCode = System.Convert.ToInt32((dicConvertedResult["ErrorCode"]).ToString());
                    if (responseCode.Equals(0))
                    {
                        // The untyped data value is serialized back to JSON and re-read as a list
                        // of maps with string values, one map per bar.
                        string convertedResult = javaScriptSerializer.Serialize(dicConvertedResult["data"]);

                        System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> jsonObject = javaScriptSerializer.Deserialize<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>>(convertedResult);
                        if (jsonObject != null)
                        {
                            foreach (System.Collections.Generic.Dictionary<string, string> item in jsonObject)
                            {
                                // Values are written in the order the keys appear in each object,
                                // not matched by name, so the columns line up with the header only
                                // if the service sends its fields in that order. The key "v" ends
                                // the row with a newline instead of a comma; if v is not last, the
                                // remaining values start the next line.
                                foreach (System.Collections.Generic.KeyValuePair<string, string> innerItem in item)
                                {
                                    if (innerItem.Key != "v")
                                    {
                                        sb.AppendFormat((innerItem.Value) + ",", new object[0]);
                                    }
                                    else
                                    {
                                        sb.AppendFormat((innerItem.Value) + "\n", new object[0]);
                                    }
                                }
                            }
                        }
                    }
                }

                data = sb.ToString();

                if (data.Length > 0 && data != "No ChartType specified" && data != "No data available." && data != "No Exchange specified")
                {
                    // FillRunTimeData marshals to the UI thread itself, so this call works from
                    // any thread.
                    FillRunTimeData(data, "1", scrip);
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        #region API Data

        public delegate void delGetScripData(string exchange, string scrip);

        /// <summary>
        /// Matches FillRunTimeData's signature so the method can queue itself onto the UI thread.
        /// </summary>
        private delegate void delFillRunTimeData(string data, string duration, string scrip);

        private delegate void delSetChartLabelMsg(string msg, bool isVisible);

        //To Set the runtime graph data

        private void FillRunTimeData(string data, string duration, string scrip)
        {
            try
            {
                // From a worker thread the method reposts itself through panelChart, which is
                // chart1's parent and shares its UI thread, and returns at once. BeginInvoke does
                // not wait, so the caller continues before the chart is redrawn.
                if (this.panelChart.InvokeRequired)
                {
                    delFillRunTimeData objDele = new delFillRunTimeData(FillRunTimeData);
                    this.panelChart.BeginInvoke(objDele, new object[] { data, duration, scrip });
                }
                else
                {
                    try
                    {
                        // A null or empty scrip leaves the chart and listData untouched.
                        if (!string.IsNullOrEmpty(scrip))
                        {
                            if (this.chart1.Printing == null)//Check If Chart Is Not Changed
                            {
                                return;
                            }

                            // Old series and points are removed so each load replaces the plotted
                            // line rather than adding another; Series[0] below depends on the new
                            // series being the only one.
                            if (this.chart1.Series.Count > 0)
                            {
                                foreach (System.Windows.Forms.DataVisualization.Charting.Series series in this.chart1.Series)
                                {
                                    series.Points.Clear();
                                }
                                this.chart1.Series.Clear();
                            }

                            System.Windows.Forms.DataVisualization.Charting.Series chartSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
                            chartSeries.IsVisibleInLegend = false;
                            chartSeries.Color = System.Drawing.Color.Blue;
                            chartSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;

                            // X values are OLE Automation dates from ToOADate below; the axis
                            // labels use 12-hour hh:mm with no AM/PM.
                            chartSeries.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                            this.chart1.ChartAreas[0].AxisX.LabelStyle.Format = "hh:mm";

                            this.chart1.DataManipulator.IsStartFromFirst = false;
                            // The Y axis scales to the price range instead of starting at zero, so
                            // small moves stay visible.
                            this.chart1.ChartAreas[0].AxisY.IsStartedFromZero = false;

                            this.chart1.ChartAreas[0].AxisX.IsMarginVisible = true;

                            this.chart1.ChartAreas[0].AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
                            this.chart1.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;

                            this.chart1.ChartAreas[0].AxisX.LabelStyle.Font = new System.Drawing.Font(this.Font.FontFamily, 7.5f, System.Drawing.FontStyle.Regular);
                            this.chart1.ChartAreas[0].AxisY.LabelStyle.Font = new System.Drawing.Font(this.Font.FontFamily, 7.5f, System.Drawing.FontStyle.Regular);

                            this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
                            this.chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.White;

                            chartSeries.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;//MarkerStyle
                            this.chart1.Series.Add(chartSeries);

                            string[] dataArray = null;
                            // Drops the header line written by GetScripData by keeping only the
                            // text after the first newline.
                            if (data != null && data.StartsWith("PriceDate,OpenPrice"))
                            {
                                data = data.Substring(data.IndexOf('\n') + 1);
                            }
                            // Each row from GetScripData ends in '\n', so the last piece is empty.
                            // For "r1\nr2\n" the array is [r1, r2, ""], noOfRows is 3, and the
                            // loop below plots two rows.
                            dataArray = data.ToString().Split('\n');
                            int noOfRows = dataArray.Length;
                            if (noOfRows.Equals(0))
                            {
                                return;
                            }

                            if (this.chart1.Printing == null)//Check If Chart Is Not Changed
                            {
                                return;
                            }

                            // listData is rebuilt in step with the series; chart1_MouseMove
                            // searches it by minute when the cursor is not on a point.
                            System.Windows.Forms.DataVisualization.Charting.Series serie = this.chart1.Series[0];
                            listData.Clear();

                            for (int i = 0; i < noOfRows - 1; i++)
                            {
                                // Column 0 holds the timestamp and column 4 (CurrentPrice in the
                                // header) holds the plotted price. A row with fewer than five
                                // fields throws at the Split index, and the catch swallows it:
                                // rows before it stay plotted and the rest are dropped.
                                System.DateTime dt = getDateTimeObject(dataArray[i]);
                                double close = ConvertDouble(dataArray[i].Split(',')[4]);
                                serie.Points.AddXY(dt.ToOADate(), close);
                                MarketPicture.BarData objBarData = new MarketPicture.BarData();
                                objBarData.Date = dt;
                                objBarData.ClosePrice = close;
                                listData.Add(objBarData);
                            }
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
        /// Reads the first comma field as a packed timestamp: characters 0-3 are the year, 4-5 the
        /// month, 6-7 the day, 8-9 the hour (0-23) and 10-11 the minute, with seconds always 0. A
        /// field shorter than 12 characters, with non-digits or with an out-of-range part leaves
        /// the result at DateTime.MinValue, which is still plotted.
        /// </summary>
        private System.DateTime getDateTimeObject(string strData)
        {
            System.DateTime dt;
            dt = new System.DateTime();
            try
            {
                int year = System.Convert.ToInt32(strData.Split(',')[0].Substring(0, 4));
                int month = System.Convert.ToInt32(strData.Split(',')[0].Substring(4, 2));
                int date = System.Convert.ToInt32(strData.Split(',')[0].Substring(6, 2));
                int hours = System.Convert.ToInt32(strData.Split(',')[0].Substring(8, 2));
                int minutes = System.Convert.ToInt32(strData.Split(',')[0].Substring(10, 2));
                int seconds = (0);
                dt = new System.DateTime(year, month, date, hours, minutes, seconds);
            }
            catch
            {
            }
            return dt;
        }

        /// <summary>
        /// Returns 0 for null, empty or unparseable text. Parsing uses the current culture, so the
        /// decimal separator follows the machine's regional settings.
        /// </summary>
        private double ConvertDouble(string text)
        {
            try
            {
                if (!string.IsNullOrEmpty(text) && text.Length > 0)
                {
                    return System.Convert.ToDouble(text);
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region Tootltip And Chart Mouse Events

        /// <summary>
        /// Moves the X cursor to the mouse and shows the price under it. When HitTest finds no data
        /// point, PointIndex is -1 and control goes to the listData lookup instead.
        /// </summary>
        private void chart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.DataVisualization.Charting.HitTestResult result = chart1.HitTest(e.X, e.Y, true);

                System.Windows.Forms.DataVisualization.Charting.ChartArea area = this.chart1.ChartAreas[0];
                System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);

                this.chart1.ChartAreas[0].CursorX.SetCursorPixelPosition(p, true);
                area.CursorX.Position = area.AxisX.PixelPositionToValue(e.X);
                string strData = string.Empty;
                int moveIndex = result.PointIndex;

                if (moveIndex >= 0)
                {
                    System.DateTime graphDateTime = System.DateTime.FromOADate(System.Convert.ToDouble(result.Series.Points[moveIndex].XValue));


                    // The tooltip reads "<T_DfcScipcode> : <price> at hh:mm AM/PM", taking the
                    // time from the point's own X value.
                    strData = T_DfcScipcode + " : " + result.Series.Points[moveIndex].YValues[0].ToString() + " at " + graphDateTime.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    DisplayToolTipText(strData);

                }
                else
                {
                    // Converts the pixel to an axis value and then to a DateTime. It rebuilds that
                    // as today's date plus the time cut to the minute (seconds forced to 00) to
                    // match listData entries, which carry zero seconds. Because the date part
                    // comes from DateTime.Now, only bars dated today can match.
                    System.DateTime graphDateTime = System.DateTime.FromOADate(System.Convert.ToDouble(this.chart1.ChartAreas[0].AxisX.PixelPositionToValue((e.Location.X))));

                    System.DateTime MovingDateTime1 = System.Convert.ToDateTime(System.DateTime.Now.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + (graphDateTime.ToString("hh:mm:00 tt", System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

                    BarData objBarData = listData.FirstOrDefault(x => x.Date.Equals(MovingDateTime1));

                    // FirstOrDefault on a list of structs returns a zeroed BarData when nothing
                    // matches, so a zero ClosePrice shows no tooltip; a real bar that closed at 0
                    // is skipped the same way.
                    if (objBarData.ClosePrice != 0)
                    {
                        strData = T_DfcScipcode + " : " + objBarData.ClosePrice + " at " + objBarData.Date.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                        DisplayToolTipText(strData);
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears earlier tooltip text and reapplies the settings on every call before attaching
        /// the new message to chart1. The tooltip is balloon style, shown even when the form is
        /// inactive, and stays 5000 ms after a 10 ms delay.
        /// </summary>
        private void DisplayToolTipText(string Msg)
        {
            try
            {
                this.ToolTipOnChart.RemoveAll();
                this.ToolTipOnChart.UseFading = true;
                this.ToolTipOnChart.UseAnimation = true;
                this.ToolTipOnChart.IsBalloon = true;
                this.ToolTipOnChart.ShowAlways = true;
                this.ToolTipOnChart.AutoPopDelay = 5000;
                this.ToolTipOnChart.InitialDelay = 10;
                this.ToolTipOnChart.ReshowDelay = 0;

                this.ToolTipOnChart.SetToolTip(chart1, Msg);
            }
            catch
            {
            }
        }


        #region Open Full Chart On Single Click On Main Chart Four Charts avaliable for FT and FT LE
        /// <summary>
        /// Opens a larger chart for the application's currently selected packet; the direct cast
        /// throws if that packet is not a QuotePacket, and the empty catch then ignores the click.
        /// With trading source "7", IsChartSelection chooses the form: true opens
        /// OpenStockChartForm (last argument true) and false opens OpenChartForm (false). Any other
        /// source uses FTIsChartSelection the same way.
        /// </summary>
        private void chart1_Click(object sender, System.EventArgs e)
        {
            try
            {
                EltaDor.DataFeed.QuotePacket quotePacket = (EltaDor.DataFeed.QuotePacket)EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket;
                if (quotePacket != null)
                {
                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        if (!EltaDor.Framework.Controllers.PreferencesController.IsChartSelection)
                        {
                            EltaDor.UI.Controllers.CommonServiceUtility.OpenChartForm(this, quotePacket, "I", false);
                        }
                        else
                        {
                            EltaDor.UI.Controllers.CommonServiceUtility.OpenStockChartForm(this, quotePacket, "I", true);
                        }
                    }
                    else
                    {
                        if (EltaDor.Framework.Controllers.PreferencesController.FTIsChartSelection)
                        {
                            EltaDor.UI.Controllers.CommonServiceUtility.OpenStockChartForm(this, quotePacket, "I", true);
                        }
                        else
                        {
                            EltaDor.UI.Controllers.CommonServiceUtility.OpenChartForm(this, quotePacket, "I", false);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #endregion

        #region Market Picture BindData From Dashboard

        /// <summary>
        /// The token must parse as a long and the exchange must be non-empty letters and digits,
        /// because both go into the query text; the table read is &lt;Exchange&gt;ScripMaster. A
        /// token with no matching row makes Rows[0] throw, and the catch ends the call with nothing
        /// bound.
        /// </summary>
        public void SetFilterfromDashboard(string Exchange, string token)
        {
            try
            {
                System.Data.DataTable dtScripMaster = new System.Data.DataTable();
                if (!string.IsNullOrEmpty(token))
                {
                    long tokenValue;
                    if (!long.TryParse(token, out tokenValue) || string.IsNullOrEmpty(Exchange) || !Exchange.All(char.IsLetterOrDigit))
                    {
                        return;
                    }

                    using (EltaDor.DAL.SecuritiesDAL dalSec = new EltaDor.DAL.SecuritiesDAL())
                    {
                        dtScripMaster = dalSec.GetIndexDetail("Select * from " + Exchange + "ScripMaster where token=" + tokenValue);
                    }

                    // FONSE and FOBSE are mapped to NSE and BSE only after the query, so the table
                    // name keeps the original code while LoadChart and BindData get the mapped
                    // one.
                    if (Exchange.Equals("FONSE"))
                    {
                        Exchange = "NSE";
                    }
                    else if (Exchange.Equals("FOBSE"))
                    {
                        Exchange = "BSE";
                    }

                    // This preference decides both chart1's visibility and whether LoadChart runs;
                    // BindData runs either way.
                    if (EltaDor.Framework.Controllers.PreferencesController.ViewChartInMarketPicture)
                    {
                        if (!this.chart1.Visible)
                        {
                            this.chart1.Visible = true;
                        }
                        LoadChart(Exchange, dtScripMaster.Rows[0]["contractname"].ToString());
                    }
                    else
                    {
                        if (this.chart1.Visible)
                        {
                            this.chart1.Visible = false;
                        }
                    }

                    // ShortName fills both the first and the sixth argument, token is passed as
                    // given, and the other slots get null.
                    BindData(dtScripMaster.Rows[0]["ShortName"].ToString(), Exchange, dtScripMaster.Rows[0]["contractname"].ToString(), token, null, dtScripMaster.Rows[0]["ShortName"].ToString(), dtScripMaster.Rows[0]["CompanyName"].ToString(), null, null);
                }
            }
            catch
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Puts keyboard focus on the bid/offer grid; nothing happens when grdBidOfferInfo is null.
        /// </summary>
        public void setFocusFromDashboard()
        {
            try
            {
                System.Windows.Forms.Control pic = this.grdBidOfferInfo as System.Windows.Forms.Control;
                if (pic != null)
                {
                    pic.Select();
                }
            }
            catch
            {
                //Do nothing
            }
        }
        #endregion
    }
}
