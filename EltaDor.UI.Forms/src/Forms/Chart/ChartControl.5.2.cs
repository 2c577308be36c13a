/*
 * Handles quote refreshes from the data feed and the chart's user actions: color pickers, keyboard
 * shortcuts, removing indicators and annotations, and saving and loading templates and chart
 * files. Refresh builds a feed token, fetches a quote packet under Lock_Obj and hands it to
 * AddQPInfoTODataTable. RemoveScrip asks the watch controller to drop the scrip under a separate
 * lockObj. Indicator state is spread over the chart's series (each Tag holding a TempIndicator),
 * the SaveIndicator list, listIndicatorVolume and the selected name in lblindicatorDetails.Tag,
 * and removal updates all of them together. Templates and chart files are single text lines split
 * by '#', with indicators joined by '$', their fields by ',' and annotations by '@'.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Controllers;
using EltaDor.DataFeed;
using EltaDor.UI.Forms.Market;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.UI.Forms.DataFeed;
using EltaDor.UI.Screens.Watch;
using EltaDor.UI.Utility;
using System.IO;
using EltaDor.UI.Forms.ChartingFiles;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        #region "backup_Func"

        #region "Fun"

        #region "IBaseView Members"

        /// <summary>
        /// Looks up the latest quote for the scrip and appends it to the chart's data table;
        /// sourceNumber, umc, the names and dataPacket are not read. The token is the scrip code
        /// alone when Futures is false, or the scrip code, '~' and sID when it is true, so "ABC"
        /// with sID "F1" gives "ABC~F1". Any failure, including a missing packet, is swallowed.
        /// </summary>
        public void Refresh(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            try
            {
                // Holding Lock_Obj keeps two concurrent Refresh calls from fetching and adding
                // quotes to the data table at the same time.
                lock (Lock_Obj)
                {
                    string Token = string.Empty;
                    if (!Futures)
                    {
                        Token = scripCode;
                    }
                    else
                    {
                        Token = scripCode + "~" + sID;
                    }

                    // The packet is fetched from the application-wide feed by exchange and token,
                    // not taken from the dataPacket argument.
                    QuotePacket quotePacket1 = EltaDorApplication.DataFeed.getQuotePacket(exchange, Token);

                    AddQPInfoTODataTable(quotePacket1);
                }
            }
            catch { }
        }

        /// <summary>
        /// RefreshMarketPicture, AddScrip, AddScrips, CloseView and ClearData meet the IBaseView
        /// contract with empty bodies, so calls to them leave the chart unchanged.
        /// </summary>
        public void RefreshMarketPicture(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
        }

        public void AddScrip(IPacket iPacket)
        {
        }

        public void AddScrips(string[][] mapKeys)
        {
        }

        /// <summary>
        /// Asks the watch controller to drop this view's subscription for the source and umc, under
        /// lockObj, which is a different lock object from the Lock_Obj used by Refresh.
        /// </summary>
        public void RemoveScrip(string sourceName, string umc)
        {
            lock (lockObj)
            {
                EltaDorApplication.WatchController.RemoveScrip(this, sourceName, umc);
            }
        }

        public void CloseView()
        {
        }

        public void ClearData()
        {
        }

        #endregion

        #endregion

        #region "Control_Function"

        #region "Color"

        /// <summary>
        /// Applies the picked back color to the chart and, when the details window exists, to that
        /// window too, so both stay the same color.
        /// </summary>
        private void clrBtnBack_Changed(object sender, EventArgs e)
        {
            try
            {
                chart1.BackColor = clrBtnBack.Color;
                if (objChartDetails != null)
                    objChartDetails.BackColor = clrBtnBack.Color;
            }
            catch { }
        }

        /// <summary>
        /// Pushes the picked fore color onto the axis lines, titles and labels through
        /// fillForeColor, and mirrors it to the details window when one exists.
        /// </summary>
        private void clrBtnFore_Changed(object sender, EventArgs e)
        {
            try
            {
                fillForeColor(clrBtnFore.Color);
                if (objChartDetails != null)
                    objChartDetails.ForColor = clrBtnFore.Color;
            }
            catch { }
        }

        /// <summary>
        /// Recolors the series named in lblindicatorDetails.Tag and records the color in its
        /// TempIndicator and in matching SaveIndicator entries, so a later template save keeps it.
        /// Bollinger series get a transparent fill with the color on the border; the Volume series
        /// color is not set. Because Tag is cleared at the end, a second change without reselecting
        /// an indicator calls ToString on null, throws, and the catch leaves the chart as it was.
        /// </summary>
        private void btnClrSeries_Changed(object sender, EventArgs e)
        {
            try
            {
                if (lblindicatorDetails.Tag.ToString().Contains("BollingerBands"))
                {
                    chart1.Series[lblindicatorDetails.Tag.ToString()].Color = System.Drawing.Color.Transparent;
                    chart1.Series[lblindicatorDetails.Tag.ToString()].BorderColor = btnClrSeries.Color;
                }
                else if (lblindicatorDetails.Tag.ToString() != "Volume")
                {
                    chart1.Series[lblindicatorDetails.Tag.ToString()].Color = btnClrSeries.Color;
                    lblindicatorDetails.BackColor = btnClrSeries.Color;
                }

                // The series Tag holds the TempIndicator; its color is updated only when its
                // IndicatorName equals the selected series name.
                TempIndicator objIndicator = (TempIndicator)chart1.Series[lblindicatorDetails.Tag.ToString()].Tag;

                if (objIndicator.IndicatorName == lblindicatorDetails.Tag.ToString())
                {
                    objIndicator.objColor = btnClrSeries.Color;
                }

                // Every SaveIndicator entry with the selected name is updated, not just the first
                // one found.
                for (int d = 0; d < SaveIndicator.Count; d++)
                {
                    TempIndicator objtemp = (TempIndicator)SaveIndicator[d];

                    if (objtemp.IndicatorName == lblindicatorDetails.Tag.ToString())
                    {
                        objtemp.objColor = btnClrSeries.Color;
                    }
                }
                lblindicatorDetails.Tag = null;
            }
            catch { }
        }

        /// <summary>
        /// Sets line, title and label color on the Y2 axis of Price, Volume and chartArea3 to
        /// chartArea7, and on the X axis of Price, Volume and chartArea3. Looking up an area name
        /// the chart lacks throws at that line, and the catch then leaves every later axis in its
        /// old color.
        /// </summary>
        private void fillForeColor(Color objColor)
        {
            try
            {
                chart1.ChartAreas["Price"].AxisY2.LineColor = objColor;
                chart1.ChartAreas["Price"].AxisY2.TitleForeColor = objColor;
                chart1.ChartAreas["Price"].AxisY2.LabelStyle.ForeColor = objColor;

                chart1.ChartAreas["Volume"].AxisY2.LineColor = objColor;
                chart1.ChartAreas["Volume"].AxisY2.TitleForeColor = objColor;
                chart1.ChartAreas["Volume"].AxisY2.LabelStyle.ForeColor = objColor;

                chart1.ChartAreas["Volume"].AxisX.LineColor = objColor;
                chart1.ChartAreas["Volume"].AxisX.TitleForeColor = objColor;
                chart1.ChartAreas["Volume"].AxisX.LabelStyle.ForeColor = objColor;

                chart1.ChartAreas["Price"].AxisX.LineColor = objColor;
                chart1.ChartAreas["Price"].AxisX.TitleForeColor = objColor;
                chart1.ChartAreas["Price"].AxisX.LabelStyle.ForeColor = objColor;

                //For Time
                chart1.ChartAreas["chartArea3"].AxisX.LineColor = objColor;
                chart1.ChartAreas["chartArea3"].AxisX.TitleForeColor = objColor;
                chart1.ChartAreas["chartArea3"].AxisX.LabelStyle.ForeColor = objColor;

                chart1.ChartAreas["chartArea3"].AxisY2.LineColor = objColor;
                chart1.ChartAreas["chartArea3"].AxisY2.TitleForeColor = objColor;
                chart1.ChartAreas["chartArea3"].AxisY2.LabelStyle.ForeColor = objColor;

                chart1.ChartAreas["chartArea4"].AxisY2.LineColor = objColor;
                chart1.ChartAreas["chartArea4"].AxisY2.TitleForeColor = objColor;
                chart1.ChartAreas["chartArea4"].AxisY2.LabelStyle.ForeColor = objColor;

                chart1.ChartAreas["chartArea5"].AxisY2.LineColor = objColor;
                chart1.ChartAreas["chartArea5"].AxisY2.TitleForeColor = objColor;
                chart1.ChartAreas["chartArea5"].AxisY2.LabelStyle.ForeColor = objColor;

                chart1.ChartAreas["chartArea6"].AxisY2.LineColor = objColor;
                chart1.ChartAreas["chartArea6"].AxisY2.TitleForeColor = objColor;
                chart1.ChartAreas["chartArea6"].AxisY2.LabelStyle.ForeColor = objColor;

                chart1.ChartAreas["chartArea7"].AxisY2.LineColor = objColor;
                chart1.ChartAreas["chartArea7"].AxisY2.TitleForeColor = objColor;
                chart1.ChartAreas["chartArea7"].AxisY2.LabelStyle.ForeColor = objColor;
            }
            catch { }
        }

        #endregion

        private void DemoChart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I)
            {
                try
                {
                    // The wait cursor is set and DoEvents lets it paint before the reload starts;
                    // the empty catch means the default cursor is restored even when the reload
                    // throws.
                    Cursor = Cursors.WaitCursor;
                    Application.DoEvents();

                    // A chart type of "I" reloads through the EOD handler and any other value
                    // through the intraday handler; the value is trimmed and upper-cased, so " i "
                    // also matches.
                    if (_chartType.Trim().ToUpper().Equals("I"))
                    {
                        toolStripEOD_Click(sender, e);
                    }
                    else
                    {
                        toolStripIntraday_Click(sender, e);
                    }
                }
                catch { }
                Cursor = Cursors.Default;
                return;
            }

            if (e.Control)
            {
                if (e.KeyCode == Keys.D1) //Control-1
                {
                    contextMenuStrip1.Items["maximizeToolStripMenuItem"].PerformClick();
                }
            }

            if (e.KeyValue == 46) //DEL
            {
                RemoveIndicator(true);
            }

            // With the scale-break panel open, Escape only hides the panel; a second Escape then
            // closes the form.
            if (e.KeyValue == 27 && pnlScaleBreak.Visible == true) // ESC
            {
                pnlScaleBreak.Visible = false;
            }
            else if(e.KeyCode.Equals(Keys.Escape))
                Close();
        }

        /// <summary>
        /// Removes the indicator named in lblindicatorDetails.Tag, then offers to delete each
        /// selected annotation, and returns true only if an indicator was removed. Price is never
        /// removed; for a series in the Volume area, only the area is hidden and the series stays
        /// in the chart. After removal the name is dropped from SaveIndicator and
        /// listIndicatorVolume, panes above it are renumbered, areas are laid out again, the label
        /// shows the last remaining saved indicator and zoom is reset.
        /// </summary>
        private bool RemoveIndicator(bool takeConfirmationBeforeDelete)
        {
            bool flag = false;
            try
            {
                // A null, empty or "Price" Tag skips indicator removal but still reaches the
                // annotation loop. A Tag of DBNull.Value, which this method sets after a removal,
                // reads as "" here, so pressing Delete again removes no indicator.
                if (lblindicatorDetails.Tag != null && lblindicatorDetails.Tag.ToString() != "" && lblindicatorDetails.Tag.ToString() != "Price")
                {
                    bool doRemove = false;
                    if (takeConfirmationBeforeDelete)
                    {
                        if (CommonUtility.ShowMessage("Do you want to delete " + lblindicatorDetails.Tag.ToString() + " ?", "Market Pulse", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            doRemove = true;
                        }
                    }
                    else
                    {
                        doRemove = true;
                    }

                    if (doRemove)
                    {
                        flag = true;
                        // The area name is read before the series is removed, because the
                        // renumbering loop below needs the removed pane's name.
                        string strChartArea = chart1.Series[lblindicatorDetails.Tag.ToString()].ChartArea;

                        if (strChartArea == "Volume")
                        {
                            chart1.ChartAreas["Volume"].Visible = false;
                            ChartAreaPositionWithoutVolume("0");
                        }
                        else
                        {
                            // Besides removing the series, the name goes to
                            // RemovemenuItemIndicatorList and out of hashRequest, and any of the
                            // five point-value labels whose text contains the name is cleared.
                            RemovemenuItemIndicatorList(lblindicatorDetails.Tag.ToString());

                            chart1.Series.Remove(chart1.Series[lblindicatorDetails.Tag.ToString()]);
                            hashRequest.Remove(lblindicatorDetails.Tag.ToString());
                            if (lblPoints.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            { lblPoints.Text = ""; }
                            if (lblPoints1.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            { lblPoints1.Text = ""; }
                            if (lblPoints2.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            { lblPoints2.Text = ""; }
                            if (lblPoints3.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            { lblPoints3.Text = ""; }
                            if (lblPoints4.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            { lblPoints4.Text = ""; }
                        }

                        // Only the first matching entry is removed from each list, so a duplicated
                        // name leaves one copy behind.
                        for (int i = 0; i < SaveIndicator.Count; i++)
                        {
                            TempIndicator objTempIndicator = (TempIndicator)SaveIndicator[i];

                            if (objTempIndicator.IndicatorName == lblindicatorDetails.Tag.ToString())
                            {
                                SaveIndicator.RemoveAt(i);
                                break;
                            }
                        }

                        for (int i = 0; i < listIndicatorVolume.Count; i++)
                        {
                            if (listIndicatorVolume[i] == lblindicatorDetails.Tag.ToString())
                            {
                                listIndicatorVolume.RemoveAt(i);
                                break;
                            }
                        }

                        // Closes the gap left by the removed pane. Each series in a "chartAreaN"
                        // with N above the removed area's digit moves down one. For example,
                        // removing from chartArea4 moves chartArea5 to chartArea4 and chartArea6
                        // to chartArea5. Only the last character is read, so this holds only for
                        // single-digit area numbers. Areas whose names do not end in a digit, such
                        // as "Price" and "Volume", fail TryParse and are left alone. The loop
                        // starts after Price and Volume so it skips them.
                        for (int i = (chart1.Series.FindByName("Volume") != null ? 2 : 1); i < chart1.Series.Count; i++)
                        {
                            try
                            {
                                int parsedDigit;
                                bool boolresult = int.TryParse(strChartArea.Substring(strChartArea.Length - 1, 1), out parsedDigit);
                                if (boolresult)
                                {
                                    bool boolresult1 = int.TryParse(chart1.Series[i].ChartArea.Substring(chart1.Series[i].ChartArea.Length - 1, 1), out parsedDigit);
                                    int intresult = Convert.ToInt16(strChartArea.Substring(strChartArea.Length - 1, 1));
                                    // The && evaluates boolresult1 first, so a series area whose
                                    // last character is not a digit is never converted. For
                                    // example, after removing from chartArea3, a series in
                                    // chartArea5 gives 3 < 5 and moves to chartArea4, while one in
                                    // chartArea2 stays where it is.
                                    if (boolresult1 && intresult < Convert.ToInt16(chart1.Series[i].ChartArea.Substring(chart1.Series[i].ChartArea.Length - 1, 1)))
                                    {
                                        chart1.Series[i].ChartArea = "chartArea" + (Convert.ToInt16(chart1.Series[i].ChartArea.Substring(chart1.Series[i].ChartArea.Length - 1, 1)) - 1);
                                    }
                                }
                            }
                            catch { }
                        }

                        // DBNull.Value is used instead of null so that later ToString calls on the
                        // Tag give "" rather than throwing.
                        lblindicatorDetails.Tag = DBNull.Value;
                        // The number of names left in listIndicatorVolume is passed as a string,
                        // for example "2" after one of three pane indicators is removed.
                        ChartAreaPosition(listIndicatorVolume.Count.ToString());
                        if (SaveIndicator.Count == 0)
                        {
                            lblindicatorDetails.Text = "";
                            lblindicatorDetails.Tag = DBNull.Value;
                        }
                        else
                        {
                            // The label falls back to the last saved indicator, showing its name
                            // and period such as "RSI : 14", and takes that indicator's color.
                            TempIndicator objtemp = (TempIndicator)SaveIndicator[SaveIndicator.Count - 1];
                            lblindicatorDetails.Text = objtemp.IndicatorName + " : " + objtemp.Period;
                            lblindicatorDetails.BackColor = objtemp.objColor;
                        }

                        ResetZoom();

                        // When a single series remains, the layout without a volume pane is
                        // applied.
                        if (chart1.Series.Count == 1)
                        {
                            ChartAreaPositionWithoutVolume("0");
                        }
                    }

                    // This runs even when the user declines the deletion. With more than two
                    // series the price-style box is disabled; with two or fewer it is enabled
                    // again, along with the five-day box and the gap check box.
                    if (chart1.Series.Count > 2)
                    {
                        cboPriceStyle.Enabled = false;
                    }
                    else
                    {
                        cboPriceStyle.Enabled = true;
                        cboFiveDayData.Enabled = true;
                        RemoveGapCheckBox.Enabled = true;
                    }
                }

                // Each selected annotation is confirmed separately; i is decremented after a
                // removal so the annotation that shifts into index i is checked rather than
                // skipped.
                for (int i = 0; i < chart1.Annotations.Count; i++)
                {
                    if (chart1.Annotations[i].IsSelected == true)
                    {
                        if (CommonUtility.ShowMessage("Do you want to delete " + chart1.Annotations[i].Name.ToString() + " ?", "Market Pulse", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            chart1.Annotations.Remove(chart1.Annotations[i]);
                            i--;
                            Cursor = Cursors.Arrow;
                        }
                    }
                }
            }
            catch { }
            return flag;
        }

        /// <summary>
        /// Shows the saved-indicator list modally, centered on screen, passing SaveIndicator
        /// itself, so the dialog works on the same list object the chart uses.
        /// </summary>
        private void indicatorListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new IndicatorList(SaveIndicator) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
        }

        private void saveTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveTemplate();
        }
        private void openTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChartTemplate();
        }

        /// <summary>
        /// Reads a '#'-separated template chosen by the user and applies it: field 0 is the
        /// interval, 1 the duration, 2 the price style, 3 the chart type, 4 and 5 the back and fore
        /// colors as ARGB integers, 6 the indicators, 7 the volume flag and 8 the five-day setting,
        /// the order SaveTemplate writes. Indicators are added after the combo boxes are set,
        /// Volume is removed if the flag is false, and axis fore colors are applied last. Any read
        /// or parse error is swallowed, leaving the chart updated only up to the failing step.
        /// </summary>
        private void OpenChartTemplate()
        {

            try
            {
                string savedChartFolder = ConfigurationService.GetSavedChartsFolder();
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Stock Chart Files|*.sct|ImageFiles|*.bmp";
                openFileDialog1.InitialDirectory = savedChartFolder;
                openFileDialog1.RestoreDirectory = true;
                DialogResult dialogResult = openFileDialog1.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    string StrSave = "";
                    // ".scf" in the chosen path is replaced with ".dat" before reading; a path
                    // without ".scf" is read unchanged.
                    string FileName = openFileDialog1.FileName.Replace(".scf", ".dat");
                    bool chkVolume = false;

                    using (StreamReader SaveReader1 = new StreamReader(FileName))
                    {
                        StrSave = SaveReader1.ReadToEnd();
                        SaveReader1.Close();
                        SaveReader1.Dispose();
                    }

                    string[] strTempChange = StrSave.Split(new char[] { '#' });

                    if (strTempChange.Length > 6)
                    {
                        cboChartType.Text = strTempChange[3];
                        cboIn.Text = strTempChange[0];
                        // WriteLine leaves a trailing CR LF on the last field, which is stripped
                        // before the five-day value is set.
                        cboFiveDayData.Text = strTempChange[8].Replace("\r\n", "");
                        cboTimeDuration.Text = strTempChange[1];
                        cboPriceStyle.Text = strTempChange[2];
                        clrBtnBack.Color = Color.FromArgb(Convert.ToInt32(strTempChange[4]));
                        chart1.BackColor = Color.FromArgb(Convert.ToInt32(strTempChange[4]));
                        if (objChartDetails != null)
                        {
                            objChartDetails.BackColor = clrBtnBack.Color;
                        }
                        // Only the fore-color picker is set here; the axes take the color when
                        // fillForeColor runs at the end.
                        clrBtnFore.Color = Color.FromArgb(Convert.ToInt32(strTempChange[5]));
                        chkVolume = Convert.ToBoolean(strTempChange[7]);
                    }

                    // Each '$'-separated entry holds name, period, standard value and ARGB color.
                    // The last character of the stored name is dropped before AddIndicator is
                    // called, so a stored "EMA1" is added as "EMA". Entries that do not split into
                    // more than one field, such as an empty list, are skipped.
                    string[] strIndicatorGroup = strTempChange[6].Split(new char[] { '$' });
                    foreach (String strIndicator in strIndicatorGroup)
                    {
                        string[] str = strIndicator.Split(new char[] { ',' });
                        if (str.Length > 1)
                        {
                            Color objcolor = Color.FromArgb(Convert.ToInt32(str[3]));
                            string indName = str[0].Substring(0, str[0].Length - 1);

                            AddIndicator(indName, str[1], objcolor, str[2], 0);
                        }
                    }

                    // With the volume flag off, the Volume series is removed and the areas are
                    // laid out for the remaining series count minus one, for example "2" when
                    // three series remain.
                    if (chkVolume == false)
                    {
                        chart1.Series.Remove(chart1.Series.FindByName("Volume"));
                        ChartAreaPositionWithoutVolume((chart1.Series.Count - 1).ToString());
                    }

                    fillForeColor(clrBtnFore.Color);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the chart settings and every tagged indicator as one '#'-separated line to a .sct
        /// file in the templates folder, creating the folder first if needed. The field order
        /// matches what OpenChartTemplate reads. Any failure, including a non-numeric duration or
        /// five-day value, shows a message and nothing is written.
        /// </summary>
        private void SaveTemplate()
        {
            try
            {
                string savedTemplateFolder = ConfigurationService.GetSavedTemplatesFolder();
                DirectoryInfo tmpDir = new DirectoryInfo(savedTemplateFolder);
                if (!tmpDir.Exists)
                {
                    tmpDir.Create();
                }

                SaveFileDialog openFileDialog1 = new SaveFileDialog();
                openFileDialog1.Filter = "Stock Chart Files|*.sct";
                openFileDialog1.InitialDirectory = savedTemplateFolder;
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Everything from the last '.' onward is cut and ".sct" is appended, so
                    // "mine.txt" saves as "mine.sct" and "mine.v2.sct" stays "mine.v2.sct". A name
                    // with no '.' makes Substring throw, and the save is reported as failed.
                    openFileDialog1.FileName = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.LastIndexOf('.'));
                    var StrSave = openFileDialog1.FileName + ".sct";

                    var strCbInterval = cboIn.Text;
                    var intTimePeriod = Convert.ToInt32(cboTimeDuration.Text);
                    var strPriceStyle = cboPriceStyle.Text;
                    var strChartType = cboChartType.Text;
                    var intbackcolor = clrBtnBack.Color.ToArgb();
                    var intforecolor = clrBtnFore.Color.ToArgb();
                    var intFivedayTradeEnabled = Convert.ToInt32(cboFiveDayData.Text);
                    bool boxVolume = false;

                    var strIndicator = "";
                    // Starts at 1 to skip the first series. Volume is not skipped, so it adds an
                    // indicator entry only if its Tag holds a TempIndicator, and its presence sets
                    // the volume flag.
                    for (int i = 1; i < chart1.Series.Count; i++)
                    {
                        TempIndicator tempIndicator = (TempIndicator)chart1.Series[i].Tag;

                        if (tempIndicator != null)
                        {
                            string str = tempIndicator.IndicatorName + "," + tempIndicator.Period + "," + tempIndicator.Standrad + "," + tempIndicator.objColor.ToArgb();
                            if (strIndicator != "")
                                strIndicator = strIndicator + "$" + str;
                            else
                                strIndicator = str;
                        }

                        if (chart1.Series[i].Name == "Volume")
                        {
                            boxVolume = true;
                        }
                    }

                    // Booleans are written as "True" or "False", which Convert.ToBoolean reads
                    // back. A result might look like
                    // "5#30#Candle#I#-1#-16777216#SMA,20,0,-65536#True#1".
                    var strSave = strCbInterval + "#" + intTimePeriod + "#" + strPriceStyle + "#" + strChartType + "#" + intbackcolor + "#" +
                                          intforecolor + "#" + strIndicator + "#" + boxVolume + "#" + intFivedayTradeEnabled;

                    //write to file system
                    using (StreamWriter sw = new StreamWriter(StrSave))
                    {
                        sw.WriteLine(strSave);
                        sw.Close();
                        sw.Dispose();
                    }

                    openFileDialog1.Dispose();
                }
            }
            catch
            {
                CommonUtility.ShowMessage("Template could not be saved.", "Market Pulse", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the whole chart as one '#'-separated line to FileName plus ".scf": interval,
        /// duration, price style, chart type, back and fore color indexes, indicators, source name,
        /// short name, chart type flag, annotations, umc and series. The scrip details come from
        /// the live quote packet when there is one, otherwise from scripDetails, and stay empty if
        /// both are null. Unlike templates, colors are stored as picker indexes rather than ARGB
        /// values, and no volume flag is written.
        /// </summary>
        private void SaveChart(string FileName)
        {
            try
            {
                string strSourcename = string.Empty;
                string strShortName = string.Empty;
                string strUmc = string.Empty;
                string strSeriecName = string.Empty;

                var StrSave = FileName + ".scf";

                var strCbInterval = cboIn.Text;
                var intTimePeriod = Convert.ToInt32(cboTimeDuration.Text);
                var strPriceStyle = cboPriceStyle.Text;
                var strChartType = cboChartType.Text;

                if (_quotePacket != null)
                {
                    strSourcename = _quotePacket.SourceName;
                    strShortName = _quotePacket.ShortName;
                    strUmc = _quotePacket.Umc;
                    strSeriecName = _quotePacket.Series;
                }
                else if (scripDetails != null)
                {
                    strSourcename = scripDetails.Exchange;
                    strShortName = scripDetails.ShortName;
                    strUmc = scripDetails.Umc;
                    strSeriecName = scripDetails.Series;
                }

                //get bottom indicator other than volume
                var strIndicator = "";
                // Starts after Price and Volume, so neither is written as an indicator.
                for (int i = (chart1.Series.FindByName("Volume") != null ? 2 : 1); i < chart1.Series.Count; i++)
                {
                    TempIndicator tempIndicator = (TempIndicator)chart1.Series[i].Tag;

                    if (tempIndicator != null)
                    {
                        string str = tempIndicator.IndicatorName + "," + tempIndicator.Period + "," + tempIndicator.Standrad + "," + tempIndicator.objColor.ToArgb();
                        if (strIndicator != "")
                            strIndicator = strIndicator + "$" + str;
                        else
                            strIndicator = str;
                    }
                }

                //Anatation Details
                var StrAnnotation = "";
                // Each annotation becomes 19 comma-separated fields, and annotations are joined by
                // '@'. An annotation with a null Tag throws at ToString, and the whole save is
                // then reported as failed.
                for (int i = 0; i < chart1.Annotations.Count; i++)
                {
                    AnnotationDetails annotation = new AnnotationDetails();
                    annotation.AnnotationType = chart1.Annotations[i].Tag.ToString();
                    annotation.Name = chart1.Annotations[i].Name.ToString();

                    annotation.Bottom = chart1.Annotations[i].Bottom.ToString();
                    annotation.Height = chart1.Annotations[i].Height.ToString();
                    annotation.LineWidth = chart1.Annotations[i].LineWidth.ToString();
                    annotation.Right = chart1.Annotations[i].Right.ToString();
                    annotation.Width = chart1.Annotations[i].Width.ToString();
                    annotation.X = chart1.Annotations[i].X.ToString();
                    annotation.Y = chart1.Annotations[i].Y.ToString();

                    // Without an anchor point, XValue and YValue keep whatever a new
                    // AnnotationDetails holds, and those values are written.
                    if (chart1.Annotations[i].AnchorDataPoint != null)
                    {
                        annotation.XValue = chart1.Annotations[i].AnchorDataPoint.XValue.ToString();
                        annotation.YValue = chart1.Annotations[i].AnchorDataPoint.YValues[0].ToString();
                    }


                    annotation.LineColor = chart1.Annotations[i].LineColor;
                    annotation.BackColor = chart1.Annotations[i].BackColor;
                    annotation.Visible = chart1.Annotations[i].Visible;
                    annotation.AllowPathEditing = chart1.Annotations[i].AllowPathEditing;
                    annotation.AllowSelecting = chart1.Annotations[i].AllowSelecting;
                    annotation.AllowMoving = chart1.Annotations[i].AllowMoving;
                    annotation.IsSizeAlwaysRelative = chart1.Annotations[i].IsSizeAlwaysRelative;
                    annotation.AllowTextEditing = chart1.Annotations[i].AllowTextEditing;

                    var annotrationDetails = annotation.AnnotationType + "," +
                           annotation.Name + "," +
                           annotation.Bottom + "," + annotation.Height + "," + annotation.LineWidth + "," + annotation.Right + "," + annotation.Width + ","
                           + annotation.X + "," + annotation.Y + "," +
                           annotation.XValue + "," + annotation.YValue + "," +
                           annotation.LineColor.ToArgb() + "," + annotation.BackColor.ToArgb() + "," +
                           annotation.Visible + "," + annotation.AllowPathEditing + "," + annotation.AllowSelecting + ","
                           + annotation.AllowMoving + "," + annotation.IsSizeAlwaysRelative + "," + annotation.AllowTextEditing;

                    if (StrAnnotation != "")
                        StrAnnotation = StrAnnotation + "@" + annotrationDetails;
                    else
                        StrAnnotation = annotrationDetails;
                }

                var strSave = strCbInterval + "#" + intTimePeriod + "#" + strPriceStyle + "#" + strChartType + "#" + clrBtnBack.ColorIndex + "#" +
                                      clrBtnFore.ColorIndex + "#" + strIndicator + "#" + strSourcename + "#" + strShortName + "#" + _chartType + "#" + StrAnnotation + "#" + strUmc + "#" + strSeriecName;


                // StreamWriter with only a path replaces any existing file of that name instead of
                // appending to it.
                using (StreamWriter sw = new StreamWriter(StrSave))
                {
                    sw.WriteLine(strSave);
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch
            {
                CommonUtility.ShowMessage("The chart could not be saved.", "Market Pulse", MessageBoxButtons.OK);
            }
        }
        #endregion

        #endregion
    }
}
