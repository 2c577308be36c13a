/*
 * Saves and restores charts for the chart control, and handles its toolbar, keyboard, zoom and
 * scroll events. SaveChart writes four files that share one base name: a '#'-separated .dat line,
 * an .obj object template, an .scf general template and an .scf1 chart file. OpenSavedChard reads
 * the .dat line back by position and clears the current series. It then rebuilds _stockChartView
 * through LoadChart(ScripDetails) and applies the templates once data is available. The handlers
 * share fields of the partial class, such as _stockChartView, countStudyObjects, _toRetainState,
 * _zoomRecount and isZooming, and the zoom handlers take _LockObj.
 */
#region NameSpaces

using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using STOCKCHARTXLib;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion NameSpaces


namespace EltaDor.UI.Forms.Chart
{
    public partial class ControllerClass : IDisposable
    {
        /// <summary>
        /// Opens a saved chart from its .scf path. The sibling .dat file gives the scrip and the
        /// symbol. The old symbol's series and scrip are removed, the view is rebuilt through
        /// LoadChart(ScripDetails), and the .scf general template and .obj object template are
        /// applied only if the new view reports data. Any exception, including a missing .dat file,
        /// shows one generic failure message.
        /// </summary>
        public void OpenSavedChard(string fileName)
        {
            try
            {
               
                // Sibling names come from replacing ".scf" in the path, so "C:\Charts\Trend.scf"
                // gives "C:\Charts\Trend.obj" and "C:\Charts\Trend.dat". Replace changes every
                // occurrence of the text, not only the extension.
                string saveArrangementFileName = fileName.Replace(".scf", ".obj");
                string datFile = fileName.Replace(".scf", ".dat");
               
                string datContents=null;
                // The whole .dat file is read as one string. A missing or unreadable file throws
                // here and goes to the outer catch.
                using (var sr = new StreamReader(datFile))
                {
                    datContents = sr.ReadToEnd();
                    sr.Close(); sr.Dispose();
                }

                // The positions follow the layout SaveChart writes: 0 interval combo index, 1
                // duration combo index, 2 to 10 the nine scrip fields, 11 chart symbol, 12 price
                // style index, 13 chart type index, 14 back colour, 15 fore colour. Parsing by
                // position holds only while no field contains '#'. A line with fewer than twelve
                // parts throws and reaches the outer catch.
                string[] words = datContents.Split('#');

                ScripDetails _scripDetails = new ScripDetails();
                _scripDetails.Exchange = words[2];
                _scripDetails.ScriptSymbol = words[3];
                _scripDetails.Series = words[4];
                _scripDetails.ShortName = words[5];
                _scripDetails.ExpiryDate = words[6];
                _scripDetails.InstrumentType = words[7];
                _scripDetails.LongName = words[8];
                _scripDetails.Umc = words[9];
                // Carriage returns and line feeds become spaces and are then trimmed away, so the
                // scrip code holds no line-end characters or padding.
                _scripDetails.ScripCode = words[10].Replace('\n', ' ');
                _scripDetails.ScripCode = _scripDetails.ScripCode.Replace('\r', ' ');
                _scripDetails.ScripCode = _scripDetails.ScripCode.Trim();
                // The outgoing symbol is kept so that its scrip can be removed from the view
                // further down, after Symbol has been switched to the saved one.
                string previousSymbol = _stockChartControl.Symbol;
                this._stockChartControl.Symbol = words[11].Replace('\n', ' ');
                this._stockChartControl.Symbol = _stockChartControl.Symbol.Replace('\r', ' ').Trim();
                // A view exists only after a chart has been loaded. On the first load, one is
                // built for the saved symbol from the ScripDetails that getUMC returns and the
                // current quote packet for it.
                if (_stockChartView == null)
                {
                    ScripDetails values = getUMC(_stockChartControl.Symbol);
                    QuotePacket quotePacket = Framework.EltaDorApplication.DataFeed.getQuotePacket(values.Exchange, values.ScripCode);
                    _stockChartView = new EltaDor.UI.Controllers.StockChartView(_stockChartXForm, _stockChartControl, "I", values, quotePacket, EltaDor.UI.Forms.Market.StockChartXForm.SecurityOpenOption.LoadingChart, true);
                }

                // The view's own symbol is taken before the teardown and is used below as the key
                // for removal from the shared in-memory dictionary.
                string symbol = _stockChartView._stockChartSymbol;
                _stockChartControl.RemoveAllSeries();

                // Price and volume series are named symbol plus ".open", ".high", ".low", ".close"
                // and ".volume". Symbol already holds the saved symbol here, so these are the
                // names the loaded chart will use.
                _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");
                _stockChartControl.ResetBarColors();
                  ScripDetails scripdetail=getUMC(previousSymbol);
                  // The scrip for the previous symbol is dropped from the view only when getUMC
                  // finds details for it.
                  if (scripdetail != null) { _stockChartView.RemoveScrip(scripdetail.Exchange, scripdetail.ScripCode); }
                 ((Control)_stockChartControl).Refresh();
                _stockChartControl.RemoveSymbolObject(_stockChartControl.Symbol);
                 _stockChartControl.Update();
                // The view is told to take feed updates again before the new data is loaded.
                _stockChartView.IsFeedRequiredToUpdate = true;
                EltaDor.UI.Controllers.StockChartView.dictInMemory.Remove(symbol);
                _stockChartControl.RemoveSymbolObject(_stockChartControl.Symbol);
                // The second dot-separated part of the path decides the bitmap case. For
                // "Trend.bmp" it is "bmp" and the image fills the form's picture box, while
                // "Trend.scf" gives "scf" and this is skipped.
                if (fileName.Split('.')[1] == "bmp")
                {
                    _stockChartXForm.pictureBox1.Visible = true;
                    _stockChartXForm.pictureBox1.Dock = DockStyle.Fill;
                    _stockChartXForm.pictureBox1.BackgroundImage = Image.FromFile(fileName);
                    _stockChartXForm.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                }

                // This overload rebuilds _stockChartView from the parsed scrip. It catches its own
                // errors, so a failure there does not stop this method.
                LoadChart(_scripDetails);

                _stockChartControl.Update();
                // With no data, the method returns before any template is loaded. The title and
                // IsUserEditing then stay as they were.
                if (_stockChartView.IsDataAvailable)
                {
                    _stockChartView.SplitData();
                }
                else return;

                // Templates are applied only after SplitData has run on the loaded data. The .scf
                // path is the general template, and the .obj path holds the saved objects and
                // indicators.
                _stockChartControl.LoadGeneralTemplate(fileName);
                _stockChartControl.LoadObjectTemplate(saveArrangementFileName);

                // The symbol from the .dat line is set again after the templates load, so it is
                // the symbol in force from here on.
                this._stockChartControl.Symbol = words[11].Replace('\n', ' ');
                this._stockChartControl.Symbol = _stockChartControl.Symbol.Replace('\r', ' ').Trim();

                try
                {
                    // The first letter of the symbol picks the title. "D" means EOD and anything
                    // else means intraday. Substring(1) drops that letter, so "D[ABC XYZ]" gives
                    // "EOD Chart For [ABC XYZ]". An empty symbol throws in Substring and the title
                    // is left unchanged.
                    if (_stockChartControl.Symbol.StartsWith("D"))
                    {
                        _stockChartXForm.Text = "EOD Chart For " + _stockChartControl.Symbol.Substring(1);
                    }
                    else
                    {
                        _stockChartXForm.Text = "Intraday Chart For " + _stockChartControl.Symbol.Substring(1);
                    }

                }
                catch
                {

                }


                // Clearing the editing flag ends any drawing mode once a chart has loaded.
                _stockChartXForm.IsUserEditing = false;

            }
            catch
            {
                CommonUtility.ShowMessage("Invalid Operation,Cannot Load Chart.");
            }
        }

        /// <summary>
        /// Menu Item Click for Save Chart Template
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveChartMenuItem_Click(object sender, EventArgs e)
        {
            // Compare charts are refused with a message before any save step starts.
            if (_stockChartXForm.ChartCompare)
            {
                FileLogger.ShowInfomartion("Compare charts cannot be saved.");
                return;
            }
            SaveChart();
        }

        /// <summary>
        /// Function to Save Chart 
        /// </summary>
        private void SaveChart()
        {
            try
            {
                // The limits are checked before the dialog opens. More than five indicators on the
                // control, or more than three studies counted in countStudyObjects, ends the save
                // with a message.
                int indicatorCount = _stockChartControl.GetObjectCount(STOCKCHARTXLib.ObjectType.otIndicator);
                if (indicatorCount > 5)
                {
                    FileLogger.ShowInfomartion("Maximun 5 Indicators can be saved in Chart.");
                    return;
                }
                if (countStudyObjects > 3)
                {
                    FileLogger.ShowInfomartion("Maximun 3 Studies can be saved in Chart.");
                    return;
                }
                if (indicatorCount > 5)
                {
                    FileLogger.ShowInfomartion("Maximun 5 Indicators can be saved in Template.");
                    return;
                }

                // The saved-charts folder is created if it is missing, so the dialog can open
                // inside it.
                string SaveChartsPath = ConfigurationService.GetSavedChartsFolder();
                DirectoryInfo directoryInfo = new DirectoryInfo(SaveChartsPath);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                SaveFileDialog SaveChartDialog = new SaveFileDialog();
                SaveChartDialog.Filter = "Stock Chart Files|*.scf";
                SaveChartDialog.InitialDirectory = SaveChartsPath;
                SaveChartDialog.RestoreDirectory = true;
                if (SaveChartDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // seriesname is cleared and EnumSeries is called. Then every listed series
                        // whose name does not contain the chart symbol is removed, so only the
                        // main symbol's series are saved. Errors in this step are ignored.
                        seriesname.Clear();
                        this._stockChartControl.EnumSeries();
                        foreach (string st in seriesname)
                        {
                            if (!st.Contains(_stockChartControl.Symbol))
                            {
                                _stockChartControl.RemoveSeries(st);
                            }
                        }
                    }
                    catch { }

                    // The extension is cut at the last dot, so "C:\Charts\Trend.scf" becomes
                    // "C:\Charts\Trend", and each output file adds its own extension. A name with
                    // no dot makes LastIndexOf return -1, Substring throws, and the outer catch
                    // reports the failure.
                    SaveChartDialog.FileName = SaveChartDialog.FileName.Substring(0, SaveChartDialog.FileName.LastIndexOf('.'));
                    // EOD charts, whose symbols start with "D", get "(EOD)" added once. "Trend"
                    // becomes "Trend(EOD)", and a name that already contains it is left alone.
                    if (_stockChartControl.Symbol.StartsWith("D"))
                    {
                        if (!SaveChartDialog.FileName.Contains("(EOD)"))
                        {
                            SaveChartDialog.FileName = SaveChartDialog.FileName + "(EOD)";
                        }
                    }

                    // The nine scrip fields come from the lookup service. They are keyed by the
                    // quote packet's source and Umc when a quote packet exists, otherwise by the
                    // form's scrip details. If neither lookup succeeds, data stays empty and the
                    // chart is not saved.
                    string data = "";
                    if (_stockChartXForm._quotePacket != null)
                    {
                        ExternalFields lookValues = null;
                        lookValues = LookUpService.GetLookUpValue(_stockChartXForm._quotePacket.SourceName, _stockChartXForm._quotePacket.Umc, null, null, true);

                        if (lookValues != null)
                        {
                            string Exchange = lookValues.GetFieldValue("Exchange").ToString();
                            string Symbol = lookValues.GetFieldValue("Symbol").ToString();
                            string Series = lookValues.GetFieldValue("Series").ToString();
                            string shortName = lookValues.GetFieldValue("ShortName").ToString();
                            string ExpDate = lookValues.GetFieldValue("ExpiryDate").ToString();
                            string InstType = lookValues.GetFieldValue("InstrumentGroup").ToString();
                            string LognName = lookValues.GetFieldValue("SCRIPNAME").ToString();
                            string umc = lookValues.GetFieldValue("Token").ToString();
                            string scrip = lookValues.GetFieldValue("DFCSCRIPCODE").ToString();
                            // The nine fields are joined in the order OpenSavedChard reads them at
                            // positions 2 to 10: exchange, symbol, series, short name, expiry,
                            // instrument group, scrip name, token and scrip code. A field the
                            // lookup returns as null makes ToString throw, which the outer catch
                            // reports.
                            data = Exchange + "#" + Symbol + "#" + Series + "#" + shortName + "#" + ExpDate + "#";
                            data = data + InstType + "#" + LognName + "#" + umc + "#" + scrip;
                        }
                    }
                    else if (_stockChartXForm._scripDetails != null)
                    {
                        ExternalFields lookValues = null;
                        lookValues = LookUpService.GetLookUpValue(_stockChartXForm._scripDetails.Exchange, _stockChartXForm._scripDetails.Umc, null, null, true);

                        if (lookValues != null)
                        {
                            string Exchange1 = lookValues.GetFieldValue("Exchange").ToString();
                            string Symbol1 = lookValues.GetFieldValue("Symbol").ToString();
                            string Series1 = lookValues.GetFieldValue("Series").ToString();
                            string shortName1 = lookValues.GetFieldValue("ShortName").ToString();
                            string ExpDate1 = lookValues.GetFieldValue("ExpiryDate").ToString();
                            string InstType1 = lookValues.GetFieldValue("InstrumentGroup").ToString();
                            string LognName1 = lookValues.GetFieldValue("SCRIPNAME").ToString();
                            string umc1 = lookValues.GetFieldValue("Token").ToString();
                            string scrip1 = lookValues.GetFieldValue("DFCSCRIPCODE").ToString();
                            data = Exchange1 + "#" + Symbol1 + "#" + Series1 + "#" + shortName1 + "#" + ExpDate1 + "#";
                            data = data + InstType1 + "#" + LognName1 + "#" + umc1 + "#" + scrip1;
                        }
                    }

                    // The four output paths share the base name: .scf for the general template,
                    // .scf1 for the chart file, .obj for the object template and .dat for the
                    // settings line.
                    string saveArrangementFileName = SaveChartDialog.FileName;
                    saveArrangementFileName = SaveChartDialog.FileName + ".scf";
                    string saveArrangementFileName1 = SaveChartDialog.FileName + ".scf1";
                    string saveIndiactorFileName = SaveChartDialog.FileName + ".obj";
                    string otherdata = SaveChartDialog.FileName + ".dat";

                    // With no scrip data, nothing is written. The dialog is disposed and the
                    // method returns.
                    if (data == "")
                    {
                        FileLogger.ShowInfomartion("Chart details not available, chart cannot be saved.");
                        SaveChartDialog.Dispose();
                        return;
                    }
                    string gh = "";
                        gh  = data;
                    

                        // The settings line puts the interval and duration indices first, then the
                        // nine scrip fields, the symbol, the price style and chart type indices,
                        // and the back and fore colour indices. That is sixteen '#'-separated
                        // parts, and the loader reads them by position.
                        string finalval = _stockChartXForm.cboIn.SelectedIndex + "#" + _stockChartXForm.cboTimeDuration.SelectedIndex + "#" + gh + "#" +
                                            _stockChartControl.Symbol + "#" + _stockChartXForm.cboPriceStyle.SelectedIndex + "#" +
                                            _stockChartXForm.cboChartType.SelectedIndex + "#" + _stockChartXForm.clrBtnBack.ColorIndex + "#" + _stockChartXForm.clrBtnFore.ColorIndex;
                        // WriteLine ends the line with a line terminator, which becomes part of
                        // the last field when the file is split on '#'.
                        using (System.IO.StreamWriter fW = new System.IO.StreamWriter(otherdata))
                        {
                            fW.WriteLine(finalval);
                            fW.Close(); fW.Dispose();
                        }
                        // The settings line is written first, followed by the object template, the
                        // general template and the chart file.
                        this._stockChartControl.SaveObjectTemplate(saveIndiactorFileName);
                        this._stockChartControl.SaveGeneralTemplate(saveArrangementFileName);
                        this._stockChartControl.SaveFile(saveArrangementFileName1);

                    
                }
                // The dialog is disposed after both OK and Cancel. An exception skips this line.
                SaveChartDialog.Dispose();
            }
            catch
            {
                CommonUtility.ShowMessage("Invalid Operation,Cannot Save Chart.");
            }
        }

        /// <summary>
        /// Menu Item Click for Save Chart As Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveChartAsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {


                string chartImagePath = ConfigurationService.GetChartFolder();
                DirectoryInfo directoryInfo = new DirectoryInfo(chartImagePath);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = chartImagePath;
                saveFileDialog.RestoreDirectory = true;
                // The default name is the current time in the pattern hour, minutes, day,
                // abbreviated month and four-digit year, followed directly by the symbol.
                saveFileDialog.FileName = System.DateTime.Now.ToString("HmmddMMMyyyy") + _stockChartControl.Symbol;
                saveFileDialog.Filter = "Bitmap Files|*.bmp";

                DialogResult result = saveFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    saveFileDialog.FileName.Contains("#");

                    // If the chosen name already contains the symbol, a '#' is put before its "I["
                    // or "D[" prefix, so "1230ABCI[X Y].bmp" becomes "1230ABC#I[X Y].bmp".
                    // Otherwise, every ".bmp" is removed and "#", the symbol and ".bmp" are added,
                    // so "mine.bmp" becomes "mine#I[X Y].bmp".
                    if (saveFileDialog.FileName.Contains(_stockChartControl.Symbol))
                    {

                        saveFileDialog.FileName = saveFileDialog.FileName.Replace("I[", "#I[");
                        saveFileDialog.FileName = saveFileDialog.FileName.Replace("D[", "#D[");
                        _stockChartControl.SaveChartBitmap(saveFileDialog.FileName);
                    }
                    else
                    {
                        saveFileDialog.FileName = saveFileDialog.FileName.Replace(".bmp", "") + "#" + _stockChartControl.Symbol + ".bmp";
                        _stockChartControl.SaveChartBitmap(saveFileDialog.FileName);
                    }

                }
                saveFileDialog.Dispose();
            }

            catch
            {
                CommonUtility.ShowMessage("Invalid Operation,Cannot Save Chart Image.");
            }
        }

        /// <summary>
        /// The Event raised when Item is Right-Clicked 
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">_DStockChartXEvents_ItemRightClickEvent</param>
        private void _stockChartControl_ItemRightClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEvent e)
        {
            try
            {
                // The right-clicked item's name and object type are stored in _seriesName and
                // _objectType. Any error is ignored.
                _seriesName = e.name; _objectType = e.objectType;


                
            }
            catch
            {

            }

        }

        /// <summary>
        /// Handles keys on the chart control. Insert turns on channel-line drawing, and Left and
        /// Right scroll five records. Delete removes the selected object according to its type,
        /// marks the chart as changed and removes any stored horizontal line near the last recorded
        /// position. Every exception is swallowed.
        /// </summary>
        private void _stockChartControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode.ToString().Equals("Insert") == true)
                {
                    // This only sets the drawChannelLine flag. The drawing itself is done
                    // elsewhere from that flag.
                    drawChannelLine = true;
                }
                if (e.KeyCode.ToString().Equals("Delete") == true)
                {
                    ObjectType objectName;
                    string objectKey;


                    // The selected object's key and type are read from the control that raised the
                    // event.
                    objectKey = ((AxSTOCKCHARTXLib.AxStockChartX)sender).SelectedKey;
                    objectName = ((AxSTOCKCHARTXLib.AxStockChartX)sender).SelectedType;

                    // A user indicator counts as a study. Removing one decrements
                    // countStudyObjects, the count SaveChart checks against its limit of three.
                    // The flag that is set depends on the chart type: saveLineChart for Line or
                    // Mountain, and saveOHLCChart for the other types.
                    if ((int)objectName == (int)STOCKCHARTXLib.ObjectType.otUserIndicator)
                    {
                        _stockChartControl.RemoveObject(objectName, objectKey);
                        countStudyObjects--;
                        if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                        {
                            saveLineChart = true;
                        }
                        else
                        {
                            saveOHLCChart = true;
                        }
                        this._stockChartControl.Update();
                        SetIndicatorDetails(0);
                    }
                    else if ((int)objectName == (int)STOCKCHARTXLib.ObjectType.otUserIndicator || (int)objectName == (int)STOCKCHARTXLib.ObjectType.otUserBars || (int)objectName == (int)STOCKCHARTXLib.ObjectType.otUserLine)
                    {

                        // Keys that start with "I[" or "D[" are the main symbol's own series, so
                        // they are never removed here.
                        if (!objectKey.StartsWith("I[") && !objectKey.StartsWith("D["))
                        {
                            if (_stockChartView.isCompare)
                            {
                                // For a compare key such as "A B C.close", the part before the
                                // first dot is the AllScripData key "A B C", and its third word
                                // "C" is the CompareScrips key. A key with fewer than three words
                                // throws and is swallowed by the outer catch.
                                string[] Scripts = objectKey.Split('.');
                                string[] ScripDetails = Scripts[0].Split(' ');

                                if (_stockChartView.CompareScrips.ContainsKey(ScripDetails[2]))
                                {
                                    _stockChartView.CompareScrips.Remove(ScripDetails[2]);
                                }
                                if (_stockChartView.AllScripData.ContainsKey(Scripts[0]))
                                {
                                    _stockChartView.AllScripData.Remove(Scripts[0]);
                                }
                                _stockChartControl.RemoveSeries(objectKey);
                                _stockChartControl.RemoveObject(objectName, objectKey);
                                _stockChartControl.Update();
                                _stockChartXForm.IsUserEditing = false;
                            }
                            else
                            {
                                _stockChartControl.RemoveSeries(objectKey);
                                _stockChartControl.RemoveObject(objectName, objectKey);
                                _stockChartControl.Update();
                            }
                        }
                    }

                    else if ((int)objectName == (int)STOCKCHARTXLib.ObjectType.otIndicator)
                    {
                        // Deleting an indicator also removes its entry from the indicator menu
                        // list and clears the indicator details label.
                        RemovemenuItemIndicatorList(objectKey);
                        _stockChartControl.RemoveSeries(objectKey);
                        _stockChartControl.RemoveObject(objectName, objectKey);
                        _stockChartControl.Update();

                        if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                        {
                            saveLineChart = true;
                        }
                        else
                        {
                            saveOHLCChart = true;
                        }
                        _stockChartXForm.lblindicatorDetails.BackColor = Color.Transparent;
                        _stockChartXForm.lblindicatorDetails.Text = "";
                        SetIndicatorDetails(0);
                    }

                    else if ((int)objectName == (int)STOCKCHARTXLib.ObjectType.otTrendLine)
                    {

                        _stockChartControl.RemoveSeries(objectKey);
                        _stockChartControl.RemoveObject(objectName, objectKey);
                        _stockChartControl.Update();

                        if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                        {
                            saveLineChart = true;
                        }
                        else
                        {
                            saveOHLCChart = true;
                        }
                        _stockChartXForm.lblindicatorDetails.BackColor = Color.Transparent;
                        _stockChartXForm.lblindicatorDetails.Text = "";
                        SetIndicatorDetails(0);

                    }


                    else if ((int)objectName == (int)STOCKCHARTXLib.ObjectType.otComparisonLabel)
                    {
                        _stockChartControl.RemoveObject(_objectName, _objectKey);
                        _stockChartControl.Update();

                    }
                    try
                    {
                        // This check runs after every Delete, whatever type was selected. It loops
                        // over a copy of the list, so entries can be removed from arHorizontalLine
                        // during the loop. Both values are cut to their whole part, and a line is
                        // removed when the two differ by five or less. For example, 123.7 and
                        // 120.2 become 123 and 120, a gap of 3, so the line is removed.
                        if (arHorizontalLine.Count > 0)
                        {
                            ArrayList arr;
                            arr = new ArrayList(arHorizontalLine);
                            for (int k = 0; k < arr.Count; k++)
                            {
                                object[] storedLine;
                                storedLine = (object[])arr[k];
                                int clickedValue, lineValue, einterval;
                                clickedValue = (Convert.ToInt32(horizontalLinePixes.ToString().Split('.')[0]));
                                lineValue = Convert.ToInt32(storedLine[1].ToString().Split('.')[0]);
                                einterval = clickedValue - lineValue;
                                if(einterval<0)einterval*=-1;
                                if (lineValue == clickedValue || einterval <= 5)
                                {
                                    // Entry 0 of a stored line is passed as the integer argument
                                    // and entry 1 as the line's value, the same pair the line was
                                    // stored with.
                                    _stockChartControl.RemoveHorizontalLine(Convert.ToInt32(storedLine[0]), Convert.ToDouble(storedLine[1]));
                                    _stockChartControl.Update();
                                    arHorizontalLine.Remove(storedLine);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // The arrow keys scroll five records per press, the same step as the large scroll
                // buttons.
                if (e.KeyCode.ToString().Equals("Left") == true)
                {
                    _stockChartControl.ScrollLeft(5);
                }
                else if (e.KeyCode.ToString().Equals("Right") == true)
                {
                    _stockChartControl.ScrollRight(5);
                }
            }
            catch
            {

            }
        }

   

        /// <summary>
        /// Indicator Drawing Started
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndicator_Click(object sender, EventArgs e)
        {
            // Starts a drawing tool named by the button's text. Context menu items and the header
            // tool strip items, except the last fourteen, are disabled, along with the footer
            // panel. The chart is then put into indicator-drawing mode. If there are fewer than
            // fourteen tool strip items, no tool strip item is disabled.
            try
            {
                for (int i = 0; i < _stockChartXForm.ContextMenu.MenuItems.Count; i++)
                {
                    _stockChartXForm.ContextMenu.MenuItems[i].Enabled = false;
                }
                for (int i = 0; i < (_stockChartXForm.toolStripHeader.Items.Count - 14); i++)
                {
                    _stockChartXForm.toolStripHeader.Items[i].Enabled = false;
                }
            }
            catch
            {
            }
            _stockChartXForm.pnlFooter.Enabled = false;
            try
            {
                // These flags are set before the switch, so a button text that matches no case
                // still leaves the chart in editing mode with the controls disabled.
                _stockChartXForm.IsUserEditing = true;
                IsDrawingIndicator = true;
               
                _horizontalLineSelected = false;
                CloseImageForm();
                switch (((ToolStripButton)sender).Text)
                {
                    case "Channel Line":
                        drawChannelLine = true;
                        break;
                    case "Trend Line":
                        // The trend line key is the current time as a string, and it is also kept
                        // in TrendLineName. Each line study below is keyed the same way by the
                        // current time.
                        DateTime dt = DateTime.Now;
                        string s = System.Convert.ToString(dt);
                        _stockChartControl.AddUserTrendLine(s);
                        TrendLineName = s;
                        break;
                    case "Ellipse":
                        _stockChartControl.DrawLineStudy(StudyType.stEllipse, Convert.ToString(DateTime.Now));
                        break;
                    case "Rectangle":
                        _stockChartControl.DrawLineStudy(StudyType.stRectangle, Convert.ToString(DateTime.Now));
                        break;
                    case "Speed Lines":
                        _stockChartControl.DrawLineStudy(StudyType.stSpeedLines, Convert.ToString(DateTime.Now));
                        break;
                    case "Gann Fan":
                        _stockChartControl.DrawLineStudy(StudyType.stGannFan, Convert.ToString(DateTime.Now));
                        break;
                    case "Fibonacci Arcs":
                        _stockChartControl.DrawLineStudy(StudyType.stFibonacciArcs, Convert.ToString(DateTime.Now));
                        break;
                    case "Fibonacci Fan":
                        _stockChartControl.DrawLineStudy(StudyType.stFibonacciFan, Convert.ToString(DateTime.Now));
                        break;
                    case "Fibonacci Retracement":
                        _stockChartControl.DrawLineStudy(StudyType.stFibonacciRetracements, Convert.ToString(DateTime.Now));
                        break;
                    case "Fibonacci Time Zones":
                        _stockChartControl.DrawLineStudy(StudyType.stFibonacciTimeZone, Convert.ToString(DateTime.Now));
                        break;
                    case "Tirone Levels":
                        _stockChartControl.DrawLineStudy(StudyType.stTironeLevels, Convert.ToString(DateTime.Now));
                        break;
                    case "Quadrant Lines":
                        _stockChartControl.DrawLineStudy(StudyType.stQuadrantLines, Convert.ToString(DateTime.Now));
                        break;
                    case "Raff Regression":
                        _stockChartControl.DrawLineStudy(StudyType.stRaffRegression, Convert.ToString(DateTime.Now));
                        break;
                    case "Error Channels":
                        _stockChartControl.DrawLineStudy(StudyType.stErrorChannels, Convert.ToString(DateTime.Now));
                        break;
                    case "Draw Solid Rectangle":
                        // The solid rectangle is drawn as a normal rectangle study under this
                        // fixed key, not a time-based one.
                        string st = "Test z-Order Back";
                        _stockChartControl.DrawLineStudy(StudyType.stRectangle, st);
                         
                        break;
                }
                
            }
            catch
            {

            }
        }
        #region Functions

        /// <summary>
        /// Function for Loading Chart Method
        /// </summary>
        public void LoadChart()
        {
            try
            {
                String s = string.Empty;
                s = _stockChartControl.Symbol;
                // The visible record range is saved before the view is replaced.
                _firstVisibleRecord = _stockChartControl.FirstVisibleRecord;
                _lastVisibleRecord = _stockChartControl.LastVisibleRecord;
                long oldPanelOHLC, oldPanelVolume;
                // For symbols starting with "I" or "D", the panels holding the close and volume
                // series are stored in _pOHLC and _pVolume. Symbols with any other first letter
                // leave those fields unchanged.
                if (s.StartsWith("I"))
                {

                    oldPanelOHLC = _stockChartControl.GetPanelBySeriesName(s + ".close");
                    oldPanelVolume = _stockChartControl.GetPanelBySeriesName(s + ".volume");
                    _pOHLC = oldPanelOHLC;
                    _pVolume = oldPanelVolume;
                }
                else if (s.StartsWith("D"))
                {

                    oldPanelOHLC = _stockChartControl.GetPanelBySeriesName(s + ".close");
                    oldPanelVolume = _stockChartControl.GetPanelBySeriesName(s + ".volume");
                    _pOHLC = oldPanelOHLC;
                    _pVolume = oldPanelVolume;
                }
                string data = s;

                // Splitting on '[', ']' and space turns a symbol "I[ABC XYZ]" into "I", "ABC",
                // "XYZ". The check only requires one part, so a symbol with fewer than three parts
                // throws on the index access and reaches the catch.
                string[] IDs = data.Split(new Char[] { '[', ']', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (IDs.Length > 0)
                {
                    string interval = IDs[0].ToString();
                    string shortname = IDs[1].ToString();
                    string instru = IDs[2].ToString();
                    ExternalFields lookValues = null;
                    // The lookup is keyed by short name and instrument, and a null result leaves
                    // the existing view in place.
                    lookValues = LookUpService.GetLookUpValue(shortname,null,instru,null, true);

                    if (lookValues != null)
                    {
                        ScripDetails _scripDetails = new ScripDetails();
                        _scripDetails.Exchange = lookValues.GetFieldValue("Exchange").ToString();
                        _scripDetails.ScriptSymbol = lookValues.GetFieldValue("Symbol").ToString();
                        _scripDetails.Series = lookValues.GetFieldValue("Series").ToString();
                        _scripDetails.ShortName = lookValues.GetFieldValue("ShortName").ToString();
                        _scripDetails.ExpiryDate = lookValues.GetFieldValue("ExpiryDate").ToString();
                        _scripDetails.InstrumentType = lookValues.GetFieldValue("InstrumentGroup").ToString();
                        _scripDetails.LongName = lookValues.GetFieldValue("SCRIPNAME").ToString();
                        _scripDetails.Umc = lookValues.GetFieldValue("Token").ToString();
                        _scripDetails.ScripCode = lookValues.GetFieldValue("DFCSCRIPCODE").ToString();


                        
                        // IsAdvanceChart is passed as the constructor's final flag. Both branches
                        // open the view in LoadingChart mode with no quote packet.
                        if (_stockChartXForm.IsAdvanceChart)
                        {
                            _stockChartView = new Controllers.StockChartView(_stockChartXForm, _stockChartControl, _chartType,
                                _scripDetails, null, Forms.Market.StockChartXForm.SecurityOpenOption.LoadingChart, true);
                        }
                        else
                        {
                            _stockChartView = new Controllers.StockChartView(_stockChartXForm, _stockChartControl, _chartType,
                                _scripDetails, null, Forms.Market.StockChartXForm.SecurityOpenOption.LoadingChart, false);
                        }
                        _stockChartView.AddScrip(_scripDetails.Exchange, _scripDetails.ScripCode, _scripDetails.Umc,_scripDetails.ShortName, _scripDetails.LongName);
                       
                    }
                }
            }
            catch
            {
                CommonUtility.ShowMessage("File corrupted cannot load", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///  For Loading Chart
        /// </summary>
        /// <param name="scripDetails">ScripDetails</param>
        public void LoadChart(ScripDetails scripDetails)
        {
            try
            {
                String s = string.Empty;
                s = _stockChartControl.Symbol;
                // The visible range and the close and volume panels are captured as in the
                // parameterless overload.
                _firstVisibleRecord = _stockChartControl.FirstVisibleRecord;
                _lastVisibleRecord = _stockChartControl.LastVisibleRecord;
                long oldPanelOHLC, oldPanelVolume;
                if (s.StartsWith("I"))
                {

                    oldPanelOHLC = _stockChartControl.GetPanelBySeriesName(s + ".close");
                    oldPanelVolume = _stockChartControl.GetPanelBySeriesName(s + ".volume");
                    _pOHLC = oldPanelOHLC;
                    _pVolume = oldPanelVolume;
                }
                else if (s.StartsWith("D"))
                {

                    oldPanelOHLC = _stockChartControl.GetPanelBySeriesName(s + ".close");
                    oldPanelVolume = _stockChartControl.GetPanelBySeriesName(s + ".volume");
                    _pOHLC = oldPanelOHLC;
                    _pVolume = oldPanelVolume;
                }
                string data = s;

                string[] IDs = data.Split(new Char[] { '[', ']', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (IDs.Length > 0)
                {
                    string interval = IDs[0].ToString();
                    string shortname = IDs[1].ToString();
                    string instru = IDs[2].ToString();
                  // The quote packet is looked up by the supplied exchange and scrip code. Only
                  // the advance-chart branch uses it.
                  QuotePacket _quotePacket = Framework.EltaDorApplication.DataFeed.getQuotePacket(scripDetails.Exchange, scripDetails.ScripCode);
                        if (_stockChartXForm.IsAdvanceChart)
                        {
                            _stockChartView = new Controllers.StockChartView(_stockChartXForm, _stockChartControl, _chartType,
                                scripDetails, _quotePacket, Forms.Market.StockChartXForm.SecurityOpenOption.OverWriteChart, true);
                            
                        }
                        else
                        {
                            _stockChartView = new Controllers.StockChartView(_stockChartXForm, _stockChartControl, _chartType,
                                scripDetails, null, Forms.Market.StockChartXForm.SecurityOpenOption.LoadingChart, false);
                            
                        }
                }
            }
            catch
            {
                CommonUtility.ShowMessage("File corrupted cannot load", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Method For Zoom Reset
        /// </summary>
        private void btnResumeZoom_Click(object sender, EventArgs e)
        {
            try
            {
                // The lock keeps the zoom reset and the state fields changing together. Turning
                // off _toRetainState and setting _zoomRecount to 0 marks the chart as fully
                // unzoomed.
                lock (_LockObj)
                {
                    _toRetainState = false;
                    _stockChartControl.ResetZoom();
                    _zoomRecount = 0;
                    isZooming = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Method For Zoom Method
        /// </summary>
        private void btnZoom_Click(object sender, EventArgs e)
        {
            try
            {
                lock (_LockObj)
                {
                    // User-defined zoom lets the user pick the range. _zoomRecount is set to 10
                    // and isZooming marks the zoom as in progress.
                    _stockChartControl.ZoomUserDefined();

                    _zoomRecount = 10;
                    isZooming = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method For ZoomOut Method
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Zooming out by ten records keeps state through _toRetainState. Focus goes back
                // to the chart control, so later key presses reach it.
                _toRetainState = true;
                _stockChartControl.ZoomOut(10);
                _zoomRecount = 10;
                ((Control)_stockChartControl).Focus();
                isZooming = false;
            }
            catch
            {
            }
        }

        /// <summary>
        ///  Method For Zoomin Method
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                lock (_LockObj)
                {
                    // Zoom in by ten records under the lock, then return focus to the chart
                    // control.
                    _stockChartControl.ZoomIn(10);
                    _zoomRecount = 10;
                    ((Control)_stockChartControl).Focus();
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Function for Scroll Left First Button Click
        /// </summary>
        private void btnScrollToLeftFirst_Click(object sender, EventArgs e)
        {
            try
            {
                lock (_LockObj)
                {
                    _toRetainState = true;
                    // Scrolling left by RecordCount records goes to the first record. _zoomRecount
                    // records the step, and the volume bars and zoom panels are resized after the
                    // move.
                    _stockChartControl.ScrollLeft(_stockChartControl.RecordCount);
                    _zoomRecount = _stockChartControl.RecordCount;
                    ResizeVolumeBars();
                    ResizeZoomPanels();

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Function for Scroll Right Last Button Click
        /// </summary>
        private void btnScrollToRightLast_Click(object sender, EventArgs e)
        {
            try
            {
                _toRetainState = true;
                // Scrolling right by RecordCount records goes to the last record. The bookkeeping
                // and resizing match the scroll-to-first handler.
                _stockChartControl.ScrollRight(_stockChartControl.RecordCount);


                _zoomRecount = _stockChartControl.RecordCount;
                ResizeVolumeBars();
                ResizeZoomPanels();


            }
            catch
            {
            }
        }

        /// <summary>
        /// Function for Scroll Right Button Click
        /// </summary>
        private void btnScrollRightSmall_Click(object sender, EventArgs e)
        {
            try
            {
                _toRetainState = true;
                // Each scroll button sets _toRetainState, scrolls by its step, stores that step in
                // _zoomRecount and then resizes the volume bars and zoom panels. The small buttons
                // move one record.
                _stockChartControl.ScrollRight(1);
                _zoomRecount = 1;
                ResizeVolumeBars();
                ResizeZoomPanels();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Function for Large Scroll Right Button Click
        /// </summary>
        private void btnScrollRightLarge_Click(object sender, EventArgs e)
        {
            try
            {
                _toRetainState = true;
                // The large scroll buttons move five records, the same step the arrow keys use.
                _stockChartControl.ScrollRight(5);
                _zoomRecount = 5;
                ResizeVolumeBars();
                ResizeZoomPanels();


            }
            catch
            {
            }
        }

        /// <summary>
        /// Scroll Left Button Click
        /// </summary>
        private void btnScrollLeftSmall_Click(object sender, EventArgs e)
        {
            try
            {

                _toRetainState = true;
                this._stockChartControl.ScrollLeft(1);

                _zoomRecount = 1;
                ResizeVolumeBars();
                ResizeZoomPanels();


            }
            catch
            {
            }
        }

        /// <summary>
        /// Large Scroll Left Button Click
        /// </summary>
        private void btnScrollLeftLarge_Click(object sender, EventArgs e)
        {
            try
            {
                _toRetainState = true;
                _stockChartControl.ScrollLeft(5);
                _zoomRecount = 5;
                ResizeVolumeBars();
                ResizeZoomPanels();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the third part of a symbol split on '[', ']' and space, so "I[ABC XYZ]" gives
        /// "XYZ". Null is returned when there are fewer than three parts.
        /// </summary>
        private string getUMCDone(string data)
        {
            string[] IDs = data.Split(new Char[] { '[', ']', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (IDs.Length > 2)
            {
                return IDs[2].ToString();
            }
            return null;
        }


        #endregion //Functions
    }
}
