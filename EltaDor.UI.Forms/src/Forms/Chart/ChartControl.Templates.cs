/*
 * Receives quote updates from the data feed, applies colour and indicator settings to the chart,
 * handles keyboard shortcuts and indicator deletion, and saves or loads chart settings as
 * '#'-delimited text files. Quote packets from both Refresh and AddCompleted pass through
 * AddQPInfoTODataTable while holding Lock_Obj, so that ticks and the initial quote are not handled
 * at the same time. The selected indicator is held as a series name in lblindicatorDetails.Tag.
 * The colour handler and RemoveIndicator read that name, and both reset it once they have used it.
 * Indicators are tracked in three places: chart1.Series, the SaveIndicator list of TempIndicator
 * entries and listIndicatorVolume. Removing an indicator updates all three, and the save routines
 * rebuild their indicator text from the series Tags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using Syncfusion.Windows.Forms.Tools;

namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : BaseForm, IBaseView, IWorkspace
    {
        /// <summary>
        /// Called for each tick on a scrip this view watches. It looks up the latest quote for the
        /// scrip and adds that quote's data under Lock_Obj. The other parameters and dataPacket are
        /// not used; only the exchange and the key built from scripCode are. Any exception is
        /// swallowed, so a failed lookup drops that tick without any notice.
        /// </summary>
        public void Refresh(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            
                try
                {
                    Monitor.Enter(Lock_Obj);
                    string strKey = string.Empty;
                    // For cash scrips the feed key is the scrip code alone. For futures, sID is
                    // appended after a '~': scrip code "500" with sID "X1" gives the key "500~X1".
                    if (!Futures)
                    {
                        strKey = scripCode;
                    }
                    else
                    {
                        strKey = scripCode + "~" + sID;
                    }

                    // The packet is fetched again from the feed instead of being taken from
                    // dataPacket, so the row added is built from the feed's current quote for that
                    // key.
                    QuotePacket quotePacket = EltaDorApplication.DataFeed.getQuotePacket(exchange, strKey);

                    AddQPInfoTODataTable(quotePacket);

                }
                catch
                {
                }
                finally
                {
                    // Releases the lock in finally so it is freed even when the lookup or the
                    // table update throws.
                    Monitor.Exit(Lock_Obj);
                }

        }
        public void RefreshMarketPicture(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            throw new NotImplementedException();
        }

        public void AddScrip(IPacket iPacket)
        {
            throw new NotImplementedException();
        }

        public void AddScrips(string[][] mapKeys)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Registers the chart with the watch controller for the scrip's ticks; the quote then
        /// arrives through AddCompleted and later ticks through Refresh.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            EltaDorApplication.WatchController.AddScrip(this, sourceName, scripCode, umc, shortName, longName);
        }

        /// <summary>
        /// Packets that are not QuotePacket are ignored. A quote takes the same Lock_Obj as
        /// Refresh, so the initial quote and live ticks are added to the data table one at a time.
        /// </summary>
        public void AddCompleted(IPacket qP)
        {
            if (qP is QuotePacket)
            {
                lock (Lock_Obj)
                {
                    AddQPInfoTODataTable((QuotePacket)qP);
                }
            }
        }

        /// <summary>
        /// Each packet goes through AddCompleted, so the lock is taken and released once per packet
        /// rather than once for the whole batch. Non-quote entries are skipped one by one.
        /// </summary>
        public void AddCompletedBatch(QuotePacket[] qP)
        {
            foreach (QuotePacket quotePacket in qP)
            {
                AddCompleted(quotePacket);
            }
        }

        /// <summary>
        /// Explicit IBaseView member that exposes the chart's own context menu strip as the view's
        /// menu.
        /// </summary>
        ContextMenuStrip IBaseView.ContextMenu
        {
            get { return chart1.ContextMenuStrip; }
        }
        /// <summary>
        /// Unregisters this view from the watch controller for the given source and UMC. The call
        /// is made while holding lockObj, which is a different object from the Lock_Obj taken by
        /// Refresh and AddCompleted.
        /// </summary>
        public void RemoveScrip(string sourceName, string umc)
        {
            {
                try
                {
                   Monitor.Enter(lockObj);
                    EltaDorApplication.WatchController.RemoveScrip(this, sourceName, umc);
                }
                finally
                {
                    Monitor.Exit(lockObj);
                }
            }
        }
        public void CloseView()
        {
            throw new NotImplementedException();
        }

        public void ClearData()
        {
            throw new NotImplementedException();
        }
        #region File Control

        /// <summary>
        /// Applies the picked background colour to the chart and, if it exists, to the
        /// chart-details panel. Errors are swallowed.
        /// </summary>
        private void clrBtnBack_Changed(object sender, System.EventArgs e)
        {

            try
            {
                chart1.BackColor = clrBtnBack.Color;

                if (objChartDetails != null)
                {
                    objChartDetails.BackColor = clrBtnBack.Color;
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Applies the picked foreground colour to the axes through fillForeColor and to the
        /// details panel text. Errors are swallowed.
        /// </summary>
        private void clrBtnFore_Changed(object sender, System.EventArgs e)
        {
            try
            {
                fillForeColor(clrBtnFore.Color);

                if (objChartDetails != null)
                {
                    objChartDetails.ForColor = clrBtnFore.Color;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recolours the series whose name is held in lblindicatorDetails.Tag. Nothing happens if
        /// no series is selected.
        /// </summary>
        private void btnClrSeries_Changed(object sender, System.EventArgs e)
        {
            try
            {
                if (this.lblindicatorDetails.Tag != null)
                {
                    // Bollinger Bands series get a transparent fill and take the picked colour as
                    // their border. The label background is not changed for them.
                    if (this.lblindicatorDetails.Tag.ToString().Contains("BollingerBands"))
                    {
                        chart1.Series[this.lblindicatorDetails.Tag.ToString()].Color = Color.Transparent;
                        chart1.Series[this.lblindicatorDetails.Tag.ToString()].BorderColor = this.btnClrSeries.Color;
                    }
                    else if (this.lblindicatorDetails.Tag.ToString() != "Volume")
                    {

                        // Other series, except Volume, take the colour as their fill, and the
                        // indicator label is given the same colour. The Volume series keeps its
                        // colour, though its TempIndicator entry below is still updated.
                        chart1.Series[this.lblindicatorDetails.Tag.ToString()].Color = this.btnClrSeries.Color;
                        this.lblindicatorDetails.BackColor = this.btnClrSeries.Color;
                    }
                    // Stores the colour in the TempIndicator attached to the series and in every
                    // matching SaveIndicator entry, so that the save routines and the indicator
                    // list see the new colour.
                    TempIndicator objTempIndicator = (TempIndicator)chart1.Series[this.lblindicatorDetails.Tag.ToString()].Tag;

                    if (objTempIndicator.IndicatorName == this.lblindicatorDetails.Tag.ToString())
                    {
                        objTempIndicator.objColor = this.btnClrSeries.Color;
                    }

                    for (Int32 i = 0; i < SaveIndicator.Count; i++)
                    {
                        TempIndicator objIndicator = (TempIndicator)SaveIndicator[i];
                        if (objIndicator.IndicatorName == this.lblindicatorDetails.Tag.ToString())
                        {
                            objIndicator.objColor = this.btnClrSeries.Color;
                        }
                    }
                    // Clears the selection, so later colour picks have no effect until another
                    // series is selected.
                    lblindicatorDetails.Tag = null;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the line, title and label colours of the right-hand Y axis on every named chart
        /// area, and of the X axis on Price, Volume and chartArea3. The areas are set in the order
        /// written. If an area name does not exist, the lookup throws, the catch ends the method,
        /// and the areas after it keep their old colours.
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
            catch
            {
            }
        }
        private void DemoChart_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.I)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Pumps pending messages so the wait cursor is shown before the view switch,
                    // which may take some time.
                    Application.DoEvents();
                    // The current view type decides the direction. A view of type "I" switches to
                    // EOD, and any other type switches to intraday.
                    if (_chartType.Trim().ToUpper().Equals("I"))
                    {
                        toolStripEOD_Click(sender, e);
                    }
                    else
                    {
                        toolStripIntraday_Click(sender, e);
                    }
                }
                catch
                {
                }
                // Reached after a failure too, because the catch is empty. The cursor is always
                // restored.
                this.Cursor = Cursors.Default;
                return;
            }

            // This branch does not return, so the key checks below still run; they do not match
            // Ctrl+1.
            if ((e.Control) && (e.KeyCode == System.Windows.Forms.Keys.D1))
            {
                contextMenuStrip1.Items["maximizeToolStripMenuItem"].PerformClick();
            }
           
            if (e.KeyValue == 46)
            {
               
                RemoveIndicator(true);

            }
            else if (e.KeyValue == 27)
            {
                // Returning here keeps the Escape check below from also closing the form. If the
                // panel was already hidden, the same key press reaches the check below and closes
                // the form.
                if (pnlScaleBreak.Visible)
                {
                    pnlScaleBreak.Visible = false;
                    return;
                }
            }

            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Escape))
            {
               
                Close();

            }
        }
        /// <summary>
        /// Deletes the series named in lblindicatorDetails.Tag, then offers to delete each selected
        /// annotation. An empty tag, a null tag or "Price" skips the series part, but the
        /// annotation loop always runs. Returns true once the indicator deletion is confirmed. The
        /// flag is set before the removal steps, so it stays true even if one of those steps throws
        /// into the catch.
        /// </summary>
        private Boolean RemoveIndicator(Boolean takeConfirmationBeforeDelete)
        {
            Boolean _removedIndicator = false;
            try
            {
                if (lblindicatorDetails.Tag != null && lblindicatorDetails.Tag.ToString() != "" && lblindicatorDetails.Tag.ToString() != "Price")
                {
                    Boolean _deleteConfirmed = false;
                    if (takeConfirmationBeforeDelete)
                    {
                        if (CommonUtility.ShowMessage("Do you want to delete " + lblindicatorDetails.Tag.ToString() + " ?", "MarketPulse", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            _deleteConfirmed = true;
                        }
                    }
                    else
                    {
                         _deleteConfirmed = true;
                    }


                    if (_deleteConfirmed)
                    {
                        _removedIndicator = true;
                        // The area is read before the series is removed, because the renumbering
                        // loop below needs it.
                        String indicatorChartArea = chart1.Series[lblindicatorDetails.Tag.ToString()].ChartArea;
                        // A Volume selection only hides the Volume pane and lays the chart out
                        // without it. The Volume series itself stays in chart1.Series, so its menu
                        // entry, request entry and point labels are left as they are.
                        if (indicatorChartArea == "Volume")
                        {
                            chart1.ChartAreas["Volume"].Visible = false;
                            ChartAreaPositionWithoutVolume("0");
                        }
                        else
                        {
                            // Removes every trace of the indicator: its menu entry, its series,
                            // its hashRequest entry, and any of the five point labels whose text
                            // mentions its name.
                            RemovemenuItemIndicatorList(lblindicatorDetails.Tag.ToString());
                            chart1.Series.Remove(chart1.Series[lblindicatorDetails.Tag.ToString()]);
                            hashRequest.Remove(lblindicatorDetails.Tag.ToString());
                            if (lblPoints.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            {
                                lblPoints.Text = "";
                            }
                            if (lblPoints1.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            {
                                lblPoints1.Text = "";
                            }
                            if (lblPoints2.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            {
                                lblPoints2.Text = "";
                            }
                            if (lblPoints3.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            {
                                lblPoints3.Text = "";
                            }
                            if (lblPoints4.Text.Contains(lblindicatorDetails.Tag.ToString()))
                            {
                                lblPoints4.Text = "";
                            }

                        }

                        // Only the first SaveIndicator entry with the name is removed. Any
                        // duplicate entries stay in the list.
                        for (Int32 itm = 0; itm < SaveIndicator.Count; itm++)
                        {
                            TempIndicator objIndicator = (TempIndicator)SaveIndicator[itm];
                            if (objIndicator.IndicatorName == lblindicatorDetails.Tag.ToString())
                            {
                                SaveIndicator.RemoveAt(itm);
                                break;
                            }
                        }

                        // Removes the first matching name from listIndicatorVolume. The list's
                        // remaining count later drives ChartAreaPosition.
                        for (Int32 itm = 0; itm < listIndicatorVolume.Count; itm++)
                        {
                            if (listIndicatorVolume[itm] == lblindicatorDetails.Tag.ToString())
                            {
                                listIndicatorVolume.RemoveAt(itm);
                                break;
                            }
                        }



                        // Closes the gap left by the removed pane: series in an area with a higher
                        // level move down by one. Removing an indicator from "chartArea4" moves a
                        // series in "chartArea5" to "chartArea4". Price and Volume are never
                        // renumbered.
                        for (Int32 itm = (chart1.Series.FindByName("Volume") != null ? 2 : 1); itm < chart1.Series.Count; itm++)
                        {
                            try
                            {
                                int _currentParseResult;
                                // Only the last character of an area name is read as its level, so
                                // the scheme covers single-digit pane numbers only. A removed area
                                // ending in a non-digit, such as "Volume", fails the parse and
                                // skips the renumbering.
                                Boolean _parseResult = int.TryParse(indicatorChartArea.Substring(indicatorChartArea.Length - 1, 1), out _currentParseResult);
                                if (_parseResult)
                                {
                                    // Series in areas whose last character is not a digit fail
                                    // this parse and keep their area. Each conversion that throws
                                    // is swallowed, so only that series is skipped.
                                    Boolean _parseResultOne = int.TryParse(chart1.Series[itm].ChartArea.Substring(chart1.Series[itm].ChartArea.Length - 1, 1), out _currentParseResult);
                                    int currentLevel = Convert.ToInt16(indicatorChartArea.Substring(indicatorChartArea.Length - 1, 1));
                                    if (_parseResultOne && currentLevel < Convert.ToInt16(chart1.Series[itm].ChartArea.Substring(chart1.Series[itm].ChartArea.Length - 1, 1)))
                                    {
                                        chart1.Series[itm].ChartArea = "chartArea" + (Convert.ToInt16(chart1.Series[itm].ChartArea.Substring(chart1.Series[itm].ChartArea.Length - 1, 1)) - 1);
                                    }
                                }
                            }
                            catch {
                            }
                        }
                        // Clears the selection. DBNull.Value prints as an empty string, so a later
                        // call with this tag fails the empty-name check at the top.
                        lblindicatorDetails.Tag = DBNull.Value;
                        // Re-lays out the panes for the number of indicators still listed.
                        ChartAreaPosition(listIndicatorVolume.Count.ToString());

                        if (SaveIndicator.Count == 0)
                        {
                            lblindicatorDetails.Text = "";
                            lblindicatorDetails.Tag = DBNull.Value;
                        }
                        else
                        {
                            // The label then shows the last remaining saved indicator as "Name :
                            // Period" in its colour. Its name is not put back into the Tag, so it
                            // is not selected.
                            TempIndicator objIndicatorLableDef = (TempIndicator)SaveIndicator[SaveIndicator.Count - 1];
                            lblindicatorDetails.Text = objIndicatorLableDef.IndicatorName + " : " + objIndicatorLableDef.Period;
                            lblindicatorDetails.BackColor = objIndicatorLableDef.objColor;
                        }
                        ResetZoom();
                        // With only the Price series left, the chart is laid out without the
                        // Volume pane.
                        if (chart1.Series.Count == 1)
                        {
                            ChartAreaPositionWithoutVolume("0");
                        }
                    }

                    //Enabling the PriceStyle comboBox           
                    if (chart1.Series.Count > 2)
                    {
                        this.cboPriceStyle.Enabled = false;
                    }
                    else
                    {
                        this.cboPriceStyle.Enabled = true;
                        this.cboFiveDayData.Enabled = true;
                        this.RemoveGapCheckBox.Enabled = true;
                    }                   

                }

                //TO DELETE TOOLS/ANNOTATION
                for (int itm = 0; itm < chart1.Annotations.Count; itm++)
                {
                    if (chart1.Annotations[itm].IsSelected)
                    {

                        if (CommonUtility.ShowMessage("Do you want to delete " + chart1.Annotations[itm].Name.ToString() + " ?", "MarketPulse", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            chart1.Annotations.Remove(chart1.Annotations[itm]);
                            // Steps the index back after a removal, so the annotation that shifted
                            // into this slot is not skipped.
                            itm--;
                            Cursor = Cursors.Arrow;
                            
                        }
                    }
                }
            }
            catch
            {         
            }
            return _removedIndicator;
        }
        #endregion

        #region Events

        /// <summary>
        /// Opens the indicator list as a modal dialog over the SaveIndicator list.
        /// </summary>
        private void indicatorListToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            IndicatorList objIndicatorList = new IndicatorList(SaveIndicator);
            objIndicatorList.StartPosition = FormStartPosition.CenterScreen;
            objIndicatorList.ShowDialog();
        }


        private void saveTemplateToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            SaveTemplate();
        }

        private void openTemplateToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            OpenChartTemplate();
        }

        /// <summary>
        /// Loads a template chosen by the user and applies its settings, indicators and colours to
        /// the current chart. Any parse or file error is swallowed, and nothing is shown to the
        /// user.
        /// </summary>
        private void OpenChartTemplate()
        {
            try
            {
                string _curSavedChartsFolderPath = ConfigurationService.GetSavedChartsFolder();
                OpenFileDialog attachmentsDialog = new OpenFileDialog();

                attachmentsDialog.Filter = "Stock Chart Files|*.sct|ImageFiles|*.bmp";

                attachmentsDialog.InitialDirectory = _curSavedChartsFolderPath;

                attachmentsDialog.RestoreDirectory = true;

                DialogResult attachmentsDialogResult = attachmentsDialog.ShowDialog();

                if (attachmentsDialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    String _allChartDetails = String.Empty;
                    // The file read is the chosen name with ".scf" changed to ".dat". A name that
                    // does not contain ".scf", such as a .sct template, is read unchanged.
                    string datFileName = attachmentsDialog.FileName.Replace(".scf", ".dat");
                    Boolean _volumAvailable = false;
                    using (StreamReader objStreamReader = new StreamReader(datFileName))
                    {
                        _allChartDetails = objStreamReader.ReadToEnd();
                        objStreamReader.Close();
                        objStreamReader.Dispose();
                    }
                    // Field order, as SaveTemplate writes it: 0 interval, 1 duration, 2 price
                    // style, 3 chart type, 4 back colour ARGB, 5 fore colour ARGB, 6 indicators, 7
                    // volume flag, 8 five-day setting.
                    string[] ChartDetails = _allChartDetails.Split('#');
                    // The settings are applied only when there are more than six fields, yet field
                    // 8 is read here. With seven or eight fields, the chart type and interval are
                    // set, and then the lookup throws and the catch ends the load.
                    if (ChartDetails.Length > 6)
                    {
                        this.cboChartType.Text = ChartDetails[3];
                        this.cboIn.Text = ChartDetails[0];
                        // The trailing newline that WriteLine added at save time is stripped from
                        // the last field.
                        this.cboFiveDayData.Text = ChartDetails[8].Replace("\r\n", "");
                        this.cboTimeDuration.Text = ChartDetails[1];
                        this.cboPriceStyle.Text = ChartDetails[2];
                        this.clrBtnBack.Color = Color.FromArgb(Convert.ToInt32(ChartDetails[4]));
                        this.chart1.BackColor = Color.FromArgb(Convert.ToInt32(ChartDetails[4]));
                        if (objChartDetails != null)
                        {
                            objChartDetails.BackColor = clrBtnBack.Color;
                        }
                        this.clrBtnFore.Color = Color.FromArgb(Convert.ToInt32(ChartDetails[5]));
                        _volumAvailable = Convert.ToBoolean(ChartDetails[7]);

                    }

                    // Indicators are '$'-separated, and each is "name,period,standard,ARGB". For
                    // example, "Ab,14,2,-65536" drops the last character of the name, giving "A",
                    // and adds it with period "14", standard "2" and opaque red.
                    string strIndicatorDetail = ChartDetails[6];
                    foreach (string strIndicator in strIndicatorDetail.Split('$'))
                    {
                        string[] strIndParaVal = strIndicator.Split(',');
                        // Entries with a single field, including the empty string when no
                        // indicators were saved, are skipped.
                        if (strIndParaVal.Length > 1)
                        {
                            Color objColor = Color.FromArgb(Convert.ToInt32(strIndParaVal[3]));
                            string strIndName = strIndParaVal[0].Substring(0, strIndParaVal[0].Length - 1);
                            AddIndicator(strIndName, strIndParaVal[1], objColor, strIndParaVal[2], 0);
                        }
                    }

                    // When the template was saved without Volume, the Volume series is removed and
                    // the panes are laid out for the series that remain.
                    if (!_volumAvailable)
                    {
                        chart1.Series.Remove(chart1.Series.FindByName("Volume"));
                        ChartAreaPositionWithoutVolume((chart1.Series.Count - 1).ToString());
                        
                    }
                    // Applied after the indicators are added, so their new panes also take the
                    // foreground colour.
                    fillForeColor(clrBtnFore.Color);
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Writes the current settings and indicators to a .sct file in the templates folder, which
        /// is created if missing. Any failure, such as a duration or five-day box that does not
        /// hold a number, shows a single "could not be saved" message.
        /// </summary>
        private void SaveTemplate()
        {
            try
            {
                string _curSavedTemplatesFolderPath = ConfigurationService.GetSavedTemplatesFolder();
                DirectoryInfo objDriInfo = new DirectoryInfo(_curSavedTemplatesFolderPath);
                if (!objDriInfo.Exists)
                {
                    objDriInfo.Create();
                }
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Stock Chart Files|*.sct";
                saveDialog.InitialDirectory = _curSavedTemplatesFolderPath;
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // Drops the extension so the file always ends in ".sct", whatever the user
                    // typed. A name without any dot makes LastIndexOf return -1, Substring throws,
                    // and the failure message is shown.
                    saveDialog.FileName = saveDialog.FileName.Substring(0, saveDialog.FileName.LastIndexOf('.'));
                    string _datFileName = saveDialog.FileName + ".sct";
                    string _timeInTxt = cboIn.Text;
                    int _duration = Convert.ToInt32(cboTimeDuration.Text);
                    string _priceStyle = cboPriceStyle.Text;
                    string _chartType = cboChartType.Text;
                    Int32 _backColor = clrBtnBack.Color.ToArgb();
                    Int32 _foreColor = clrBtnFore.Color.ToArgb();
                    Int32 _fiveDayData = Convert.ToInt32(cboFiveDayData.Text);
                    Boolean _volAvailable = false;
                    string _indicatorDtl = "";
                    // Starts at index 1 to skip Price. A Volume series is written as an indicator
                    // only if it carries a TempIndicator Tag.
                    for (int indCnt = 1; indCnt < chart1.Series.Count; indCnt++)
                    {
                        TempIndicator objTempIndicator = ((TempIndicator)chart1.Series[indCnt].Tag);
                        if (objTempIndicator != null)
                        {
                            string strIndName = objTempIndicator.IndicatorName + "," + objTempIndicator.Period + "," + objTempIndicator.Standrad + "," + objTempIndicator.objColor.ToArgb();
                            if (_indicatorDtl != "")
                            {
                                _indicatorDtl = _indicatorDtl + "$" + strIndName;
                            }
                            else
                            {
                                _indicatorDtl = strIndName;
                            }
                        }
                        // The volume flag is true only when a series named "Volume" exists after
                        // index 0.
                        if (chart1.Series[indCnt].Name == "Volume")
                        {
                            _volAvailable = true;
                        }
                        
                    }

                    // Nine '#'-separated fields, in the order OpenChartTemplate reads them.
                    string allChartDetails = _timeInTxt + "#" + _duration + "#" + _priceStyle + "#" + _chartType + "#" + _backColor + "#" + _foreColor + "#" + _indicatorDtl + "#" + _volAvailable + "#" + _fiveDayData;

                    using (StreamWriter outfile = new StreamWriter(_datFileName))
                    {
                        outfile.WriteLine(allChartDetails);
                        outfile.Close();
                        outfile.Dispose();
                    }
                    saveDialog.Dispose();
                }
            }
            catch
            {
                CommonUtility.ShowMessage("Template could not be saved.", "MarketPulse", MessageBoxButtons.OK);
            }
        }



        /// <summary>
        /// Writes a chart layout to FileName plus ".scf". The layout holds the settings, the scrip
        /// identity, the indicators and every annotation. Colours are stored as the colour buttons'
        /// ColorIndex values, not as ARGB as in templates. Any failure shows a single message.
        /// </summary>
        private void SaveChart(string FileName)
        {
            try
            {
                string _exchange = string.Empty;
                string _shortName = string.Empty;
                string _umc = string.Empty;
                string _series = string.Empty;
                string _scripFilePath = FileName + ".scf";
                string _timeInTxt = cboIn.Text;
                int _duration = Convert.ToInt32(cboTimeDuration.Text);
                string _priceStyle = cboPriceStyle.Text;
                string _chartType = cboChartType.Text;

                // The scrip identity comes from the live quote when there is one, or else from
                // scripDetails. With neither, the four fields stay empty.
                if (_quotePacket != null)
                {
                    _exchange = _quotePacket.SourceName;
                    _shortName = _quotePacket.ShortName;
                    _umc = _quotePacket.Umc;
                    _series = _quotePacket.Series;
                }
                else if (scripDetails != null)
                {
                    _exchange = scripDetails.Exchange;
                    _shortName = scripDetails.ShortName;
                    _umc = scripDetails.Umc;
                    _series = scripDetails.Series;
                }

                string _indicatorDtl = "";
                // Starts after Price and Volume, so neither is written as an indicator.
                for (int indCnt = (chart1.Series.FindByName("Volume") != null ? 2 : 1); indCnt < chart1.Series.Count; indCnt++)
                {
                    TempIndicator objTempIndicator = ((TempIndicator)chart1.Series[indCnt].Tag);
                    if (objTempIndicator != null)
                    {
                        string strIndName = objTempIndicator.IndicatorName + "," + objTempIndicator.Period + "," + objTempIndicator.Standrad + "," + objTempIndicator.objColor.ToArgb();
                        if (_indicatorDtl != "")
                        {
                            _indicatorDtl = _indicatorDtl + "$" + strIndName;
                        }
                        else
                        {
                            _indicatorDtl = strIndName;
                        }
                    }
                }

                string _toolDetail = "";

                for (int i = 0; i < chart1.Annotations.Count; i++)
                {
                    AnnotationDetails objAnnotation = new AnnotationDetails();
                    // Every annotation needs a Tag. Without one, the call throws, the catch below
                    // reports it, and no layout file is written.
                    objAnnotation.AnnotationType = chart1.Annotations[i].Tag.ToString();
                    objAnnotation.Name = chart1.Annotations[i].Name.ToString();
                    objAnnotation.Bottom = chart1.Annotations[i].Bottom.ToString();
                    objAnnotation.Height = chart1.Annotations[i].Height.ToString();
                    objAnnotation.LineWidth = chart1.Annotations[i].LineWidth.ToString();
                    objAnnotation.Right = chart1.Annotations[i].Right.ToString();
                    objAnnotation.Width = chart1.Annotations[i].Width.ToString();
                    objAnnotation.X = chart1.Annotations[i].X.ToString();
                    objAnnotation.Y = chart1.Annotations[i].Y.ToString();
                    // Annotations without an anchor point leave XValue and YValue at their
                    // AnnotationDetails defaults.
                    if (chart1.Annotations[i].AnchorDataPoint != null)
                    {
                        objAnnotation.XValue = chart1.Annotations[i].AnchorDataPoint.XValue.ToString();
                        objAnnotation.YValue = chart1.Annotations[i].AnchorDataPoint.YValues[0].ToString();
                    }
                    objAnnotation.LineColor = chart1.Annotations[i].LineColor;
                    objAnnotation.BackColor = chart1.Annotations[i].BackColor;
                    objAnnotation.Visible = chart1.Annotations[i].Visible;
                    objAnnotation.AllowPathEditing = chart1.Annotations[i].AllowPathEditing;
                    objAnnotation.AllowSelecting = chart1.Annotations[i].AllowSelecting;
                    objAnnotation.AllowMoving = chart1.Annotations[i].AllowMoving;
                    objAnnotation.IsSizeAlwaysRelative = chart1.Annotations[i].IsSizeAlwaysRelative;
                    objAnnotation.AllowTextEditing = chart1.Annotations[i].AllowTextEditing;


                    // Nineteen comma-separated fields per annotation. Annotations are joined with
                    // '@', so a name containing ',' or '@' would shift the fields.
                    string _toolDtl = objAnnotation.AnnotationType + "," + objAnnotation.Name + "," + objAnnotation.Bottom + "," +
                    objAnnotation.Height + "," + objAnnotation.LineWidth + "," + objAnnotation.Right + "," +
                    objAnnotation.Width + "," + objAnnotation.X + "," + objAnnotation.Y + "," + objAnnotation.XValue + "," +
                    objAnnotation.YValue + "," + objAnnotation.LineColor.ToArgb() + "," + objAnnotation.BackColor.ToArgb() + "," +
                    objAnnotation.Visible + "," + objAnnotation.AllowPathEditing + "," + objAnnotation.AllowSelecting + "," +
                    objAnnotation.AllowMoving + "," + objAnnotation.IsSizeAlwaysRelative + "," + objAnnotation.AllowTextEditing;

                    if (_toolDetail != "")
                    {
                        _toolDetail = _toolDetail + "@" + _toolDtl;
                    }
                    else
                    {
                        _toolDetail = _toolDtl;
                    }
                }

                // Thirteen '#'-separated fields. The tenth is this._chartType, the form field
                // holding the intraday/EOD mode, and not the local copy of the chart type combo
                // text written fourth.
                string allChartDetails = _timeInTxt + "#" + _duration + "#" + _priceStyle + "#" + _chartType + "#" + clrBtnBack.ColorIndex + "#" + clrBtnFore.ColorIndex + "#" + _indicatorDtl + "#" + _exchange + "#" + _shortName + "#" + this._chartType + "#" + _toolDetail + "#" + _umc + "#" + _series;

                using (StreamWriter outfile = new StreamWriter(_scripFilePath))
                {
                    outfile.WriteLine(allChartDetails);
                    outfile.Close();
                    outfile.Dispose();
                }
            }
            catch
            {
                CommonUtility.ShowMessage("The chart could not be saved.", "MarketPulse", MessageBoxButtons.OK);
            }
        }



        #endregion
    }
}
