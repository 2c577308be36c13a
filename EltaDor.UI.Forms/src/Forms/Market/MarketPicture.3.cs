/*
 * Draws an intraday line chart of one scrip's prices on the market picture form and shows hover
 * tooltips for it. GetScripData fetches rows from the API server and flattens them into
 * newline-separated comma text with a header line. FillRunTimeData takes that text, moves to the
 * UI thread, rebuilds chart1's single series and refills listData. Mouse moves read a price back
 * from the chart point under the cursor or, off a point, from listData matched to the minute. A
 * click opens a fuller chart form for the selected quote, and SetFilterfromDashboard looks up a
 * contract by exchange and token and shows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EltaDor.DataFeed;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.Framework;
using EltaDor.Framework.Collections;
using EltaDor.Framework.Collections.Interfaces;
using EltaDor.Framework.Configuration;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Enums;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Utilities;
using EltaDor.CustomControls;
using EltaDor.Utility;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Trade;
using EltaDor.UI.Utility;
using EltaDor.DAL;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Web.Script.Serialization;

namespace EltaDor.UI.Forms.Market
{
    public partial class MarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        /// <summary>
        /// Values run consecutively in declaration order from Exchange = 0 to OptionType = 9, so
        /// inserting a member shifts every later value.
        /// </summary>
        enum enumControlName
        {
            Exchange = 0,
            InstrumentType,
            Code,
            InstrumentName,
            ISINNo,
            Symbol,
            Series,
            ExpiryDate,
            StrikePrice,
            OptionType
        }

        /// <summary>
        /// Requests chart rows for one exchange and scrip and converts them into the comma text
        /// that FillRunTimeData parses. Any exception along the way, such as a failed request or a
        /// missing key, is shown in a message box rather than thrown.
        /// </summary>
        void GetScripData(string Exchange, string scrip)
        {
            try
            {
                // Both names are URL-escaped. The date range is left empty, CountBack asks for up
                // to 50000 rows, and the bool concatenates as the text True.
                string strGetData = "Exchange=" + Uri.EscapeDataString(Exchange) + "&Scrip=" + Uri.EscapeDataString(scrip) + "&FromDate=&ToDate=&CountBack=" + 50000 + "&FirstCall=" + true + "";
                JavaScriptSerializer json = new JavaScriptSerializer();

                string TVChartURL = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetTVChartData?" + strGetData;
                WebRequestProcessor requestProcessor = new WebRequestProcessor(TVChartURL);
                string res = requestProcessor.GetResponse();
                // If the reply is not a JSON object, data is null and only the header line is
                // kept.
                Dictionary<string, object> data = json.DeserializeObject(res) as Dictionary<string, object>;
                string jsonData = "PriceDate,OpenPrice,HighPrice,LowPrice,CurrentPrice,TradedQty,TTQ\n";
                StringBuilder sb = new StringBuilder();
                sb.Append(jsonData);
                if (data != null && data["data"] != null)
                {
                    // Rows are used only when ErrorCode is 0; any other code leaves just the
                    // header.
                    int ErrorCode = Convert.ToInt32(data["ErrorCode"].ToString());
                    if (ErrorCode.Equals(0))
                    {
                        // Serializing data["data"] back to JSON and reading it as a list of string
                        // maps turns each row object into key/value strings in one step.
                        var transformData = json.Serialize(data["data"]);
                        List<Dictionary<string, string>> mydata = json.Deserialize<List<Dictionary<string, string>>>(transformData);

                        if (mydata != null)
                        {
                            foreach (Dictionary<string, string> dicItems in mydata)
                            {
                                foreach (KeyValuePair<string, string> pair in dicItems)
                                {
                                    // Each value gets a trailing comma except the one under key v,
                                    // which ends the line. A row therefore forms one line only
                                    // when v is its last key: values A,B,C,D,E,F with F under v
                                    // become A,B,C,D,E,F plus a newline.
                                    if (pair.Key != "v")
                                    {
                                        sb.AppendFormat(pair.Value + ",");
                                    }
                                    else
                                    {
                                        sb.AppendFormat(pair.Value + "\n");
                                    }
                                }

                            }
                        }
                    }
                }
                jsonData = sb.ToString();

                if (jsonData.Length > 0 && jsonData != "No ChartType specified" && jsonData != "No data available." && jsonData != "No Exchange specified")
                {
                    // Duration is passed as the text 1.
                    FillRunTimeData(jsonData, "1", scrip);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Has the same parameter list as GetScripData.
        /// </summary>
        public delegate void delGetScripData(string exchange, string scrip);
        private delegate void delFillRunTimeData(string data, string duration, string scrip);
        private delegate void delSetChartLabelMsg(string msg, bool isVisible);
        private delegate void AsyncCallSendSecurity(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName);




        /// <summary>
        /// Rebuilds chart1 from newline-separated rows whose first comma field is a yyyyMMddHHmm
        /// stamp and whose fifth field is the plotted price. It also refills listData for the
        /// tooltip lookup. Errors of any kind are swallowed, leaving the chart as far as it got.
        /// </summary>
        private void FillRunTimeData(string data, string duration, string scrip)
        {
            try
            {
                // A call from another thread is re-posted to panelChart's UI thread with
                // BeginInvoke and returns at once, so the chart is only changed on that thread.
                if (panelChart.InvokeRequired)
                {
                    delFillRunTimeData dr = new delFillRunTimeData(FillRunTimeData);
                    panelChart.BeginInvoke(dr, new object[] { data, duration, scrip });
                }
                else
                {
                    try
                    {
                        // A null or empty scrip leaves the chart untouched.
                        if (!string.IsNullOrEmpty(scrip))
                        {

                            if (chart1.Printing == null)
                                return;
                            // Old points and series are cleared so the new series is Series[0],
                            // which the loop below reads.
                            if (chart1.Series.Count > 0)
                            {

                                foreach (Series ch in chart1.Series)
                                {
                                    ch.Points.Clear();
                                }
                                chart1.Series.Clear();
                            }

                            Series series1 = new Series();


                            series1.IsVisibleInLegend = false;
                            series1.Color = Color.Blue;
                            series1.ChartType = SeriesChartType.FastLine;
                            // X values are OLE automation dates, matching the ToOADate values
                            // added below and the FromOADate reads in chart1_MouseMove.
                            series1.XValueType = ChartValueType.DateTime;

                            // hh:mm is 12-hour time with no AM/PM marker.
                            chart1.ChartAreas[0].AxisX.LabelStyle.Format = "hh:mm";
                            chart1.DataManipulator.IsStartFromFirst = false;

                            // The Y axis fits the price range instead of starting at zero.
                            chart1.ChartAreas[0].AxisY.IsStartedFromZero = false;

                            chart1.ChartAreas[0].AxisX.IsMarginVisible = true;
                            chart1.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                            chart1.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
                            chart1.ChartAreas[0].AxisX.LabelStyle.Font = new Font(Font.FontFamily, 7.5f, FontStyle.Regular);
                            chart1.ChartAreas[0].AxisY.LabelStyle.Font = new Font(Font.FontFamily, 7.5f, FontStyle.Regular);
                            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.White;
                            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.White;

                            series1.MarkerStyle = MarkerStyle.Circle;
                           
                           

                            chart1.Series.Add(series1);
                            //create string array from given data
                            string[] dataArray = null;
                            int length = 0;
                            if (data != null)
                            {
                                // Removes the header added by GetScripData by cutting through the
                                // first newline.
                                if (data.StartsWith(@"PriceDate,OpenPrice"))
                                    data = data.Substring(data.IndexOf('\n') + 1);
                                // Text ending in a newline splits with an empty last item:
                                // "r1\nr2\n" gives three items and the loop runs for j = 0 and 1.
                                // Empty text gives one empty item and adds no points.
                                dataArray = data.ToString().Split('\n');
                                length = dataArray.Length;
                            }
                            if (length.Equals(0))
                                return;


                            if (chart1.Printing == null)
                                return;


                            Series seriesItem = chart1.Series[0];

                            // listData is cleared together with the series, so hover lookups only
                            // see the current scrip's bars.
                            listData.Clear();

                            for (int j = 0; j < length - 1; j++) // -1 as there is new line at last position
                            {
                                // A bad stamp yields default(DateTime) instead of throwing, so the
                                // point is still added at that X value.
                                DateTime objDateStr = getDateTimeObject(dataArray[j]);
                                // The fifth comma field (the close) is plotted as the price.
                                double objCloseStr = ConvertDouble(dataArray[j].Split(',')[4]);

                                seriesItem.Points.AddXY(objDateStr.ToOADate(), objCloseStr);

                                // Only Date and ClosePrice are filled here; the other BarData
                                // fields stay zero.
                                BarData objInfo = new BarData();
                                objInfo.Date = objDateStr;
                                objInfo.ClosePrice = objCloseStr;

                                listData.Add(objInfo);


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
        /// Reads the first comma field by fixed positions: characters 0–3 are the year, 4–5 the
        /// month, 6–7 the day, 8–9 the hour and 10–11 the minute. Seconds are always 0, which
        /// chart1_MouseMove relies on when it matches bars to the minute. A short or non-numeric
        /// field, or an out-of-range part, returns the default DateTime.
        /// </summary>
        private DateTime getDateTimeObject(string strData)
        {
            DateTime retDate = new DateTime();
            try
            {
                int year = Convert.ToInt32(strData.Split(',')[0].Substring(0, 4));
                int month = Convert.ToInt32(strData.Split(',')[0].Substring(4, 2));
                int day = Convert.ToInt32(strData.Split(',')[0].Substring(6, 2));
                int hour = Convert.ToInt32(strData.Split(',')[0].Substring(8, 2));
                int minute = Convert.ToInt32(strData.Split(',')[0].Substring(10, 2));
                int second = 0;

                retDate = new DateTime(year, month, day, hour, minute, second);
            }
            catch
            {
            }
            return retDate;
        }

        /// <summary>
        /// Bar record kept in listData for hover lookups. Because it is a struct, FirstOrDefault
        /// with no match returns an all-zero instance rather than null.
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
        /// Returns 0 for null, empty or unparsable text, and parses using the current culture's
        /// number format.
        /// </summary>
        private double ConvertDouble(string str)
        {
            try
            {
                if (!string.IsNullOrEmpty(str) && str.Length > 0)
                {
                    return Convert.ToDouble(str);
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Moves the X cursor to the mouse and shows the price under it. A direct hit reads the
        /// point from the series. Otherwise the mouse X becomes a time on today's date that is
        /// matched exactly against listData.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                HitTestResult objResult = chart1.HitTest(e.X, e.Y, true);
                ChartArea ca = chart1.ChartAreas[0];
                PointF point = new Point(e.X, e.Y);
                chart1.ChartAreas[0].CursorX.SetCursorPixelPosition(point, true);
                ca.CursorX.Position = ca.AxisX.PixelPositionToValue(e.X);
                string Msg = string.Empty;
                int PointIndex = objResult.PointIndex;

                // HitTest gives -1 when no point is hit.
                if (PointIndex >= 0)
                {
                    double value = (objResult.Series.Points[PointIndex].XValue);
                    DateTime MovingDateTime = DateTime.FromOADate(Convert.ToDouble(value.ToString()));
                    Msg = T_DfcScipcode + " : " + objResult.Series.Points[PointIndex].YValues[0].ToString() + " at " + MovingDateTime.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    DisplayToolTipText(Msg);
                }
                else
                {
                    //Mousemove position Date
                    DateTime xmoveDate = DateTime.FromOADate(Convert.ToDouble(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X)));
                    // The date part always comes from today, so only bars dated today can match.
                    // The string is parsed back with the invariant culture it was written in.
                    DateTime MovingDateTime1 = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + xmoveDate.ToString("hh:mm:00 tt", System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
                    // With no match the result is a default BarData whose ClosePrice is 0, so the
                    // check below shows nothing; a real bar that closed at 0 is skipped the same
                    // way.
                    BarData data = listData.FirstOrDefault(x => x.Date.Equals(MovingDateTime1));

                    if (data.ClosePrice != 0)
                    {
                        Msg = T_DfcScipcode + " : " + data.ClosePrice + " at " + data.Date.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                        DisplayToolTipText(Msg);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears earlier tips and shows Msg as a balloon on chart1 after a 10 ms delay, for 5
        /// seconds, even while the form is inactive.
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

       
        /// <summary>
        /// Opens a larger chart when the application's selected packet is a QuotePacket; any other
        /// packet does nothing. Both choices pass chart type I: OpenStockChartForm with true,
        /// OpenChartForm with false.
        /// </summary>
        private void chart1_Click(object sender, EventArgs e)
        {
            try
            {
                QuotePacket objQp = EltaDorApplication.ApplicationController.SelectedPacket as QuotePacket;
                if (objQp != null)
                {
                    // Trading source 7 reads IsChartSelection and every other source reads
                    // FTIsChartSelection. For source 7 a false flag picks OpenChartForm; for other
                    // sources a true flag picks OpenStockChartForm.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        if (!PreferencesController.IsChartSelection)
                            CommonServiceUtility.OpenChartForm(this, objQp, "I", false);
                        else
                            CommonServiceUtility.OpenStockChartForm(this, objQp, "I", true);


                    }
                    else
                    {
                        if (PreferencesController.FTIsChartSelection)
                        {
                            CommonServiceUtility.OpenStockChartForm(this, objQp, "I", true);
                        }
                        else
                        {
                            CommonServiceUtility.OpenChartForm(this, objQp, "I", false);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #region  Public Method
       

        /// <summary>
        /// Finds a contract in the exchange's scrip master by token and shows it. The chart is
        /// shown when the preference is on, and the form fields are then bound through BindData. A
        /// null or empty token does nothing.
        /// </summary>
        public void SetFilterfromDashboard(string Exchange, string token)
        {
            try
            {
                DataTable dtcontract = new DataTable();
                if (!string.IsNullOrEmpty(token))
                {
                    long tokenValue;
                    // Exits unless the token parses as a long and the exchange name is non-null
                    // and made only of letters and digits, since the name is pasted into the table
                    // name.
                    if (!long.TryParse(token, out tokenValue) || Exchange == null || !Exchange.All(char.IsLetterOrDigit))
                        return;

                    using (SecuritiesDAL objSecDal = new SecuritiesDAL())
                    {

                        // Exchange FONSE with token 123 queries FONSEScripMaster where token=123;
                        // the table prefix uses the name before it is mapped below.
                        dtcontract = objSecDal.GetIndexDetail("Select * from " + Exchange + "ScripMaster where token=" + tokenValue);
                    }


                    // FONSE and FOBSE become NSE and BSE for LoadChart and BindData; other names
                    // pass through unchanged.
                    if (Exchange.Equals("FONSE"))
                    {
                        Exchange = "NSE";
                    }
                    else
                        if (Exchange.Equals("FOBSE"))
                        {
                            Exchange = "BSE";
                        }

                    if (PreferencesController.ViewChartInMarketPicture)
                    {

                        if (!chart1.Visible)
                        {
                            chart1.Visible = true;
                        }
                        // If the query returned no rows, Rows[0] throws and the outer catch ends
                        // the call silently before BindData runs.
                        LoadChart(Exchange, dtcontract.Rows[0]["contractname"].ToString());
                    }
                    else
                    {
                        if (chart1.Visible) chart1.Visible = false;
                    }

                    // ShortName is passed both first and sixth, and the token goes through as the
                    // original string.
                    BindData(dtcontract.Rows[0]["ShortName"].ToString(), Exchange, dtcontract.Rows[0]["contractname"].ToString(), token, null, dtcontract.Rows[0]["ShortName"].ToString(), dtcontract.Rows[0]["CompanyName"].ToString(), null, null);
                }

               
              
            }
            catch
            {
            }
        }


        /// <summary>
        /// Gives keyboard focus to grdBidOfferInfo; any failure is ignored.
        /// </summary>
        public void setFocusFromDashboard()
        {
            try
            {
                grdBidOfferInfo.Select();
            }
            catch
            {
            }
        }
        #endregion
    }
}
