/*
 * Runs the chart window's menu commands: template apply and retention, closing, switching security
 * or intraday/EOD mode, attributes, title bar, buy and sell orders, maximize, indicators, price
 * styles and drawing tools. Every method works on the shared _stockChartControl and
 * _stockChartXForm fields. Templates come in sets: a chart template (.sct), an object template
 * (.obj) and a .dat file of '#'-separated combo indices and colors. After a set is applied,
 * RetainChartTemplateSave writes per-symbol "CurrentTemplate" files, which RetainChartTemplateLoad
 * reads back for the same chart type and symbol. The indicator dialog and custom-indicator
 * creation both run while holding _LockObj.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using EltaDor.DataFeed;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Controllers;
using STOCKCHARTXLib;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.UI.CustomControls;
using System.DirectoryServices;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;
using Newtonsoft.Json.Linq;
using EltaDor.DAL;

namespace EltaDor.UI.Forms.Chart
{
    using File = System.IO.File;

    public partial class ControllerClass : IDisposable
    {
        #region MenuItem Events

        /// <summary>
        /// Deletes the default template set from the application startup folder, but only when all
        /// three files exist. If any one is missing, none is deleted. This matches
        /// LoadDefaultTemplate, which also needs all three files before it applies anything.
        /// </summary>
        private void mnuItemRemoveDefaultTemplate_Click(object sender, EventArgs e)
        {
            string strChartPath = Application.StartupPath;
            string strTemplateFilePath = strChartPath + "\\default.sct";
            string strObjectFilePath = strChartPath + "\\default.obj";
            string strDatFilePath = strChartPath + "\\default.dat";
            if ((File.Exists(strTemplateFilePath)) && (File.Exists(strObjectFilePath)) && (File.Exists(strDatFilePath)))
            {
                File.Delete(strTemplateFilePath);
                File.Delete(strObjectFilePath);
                File.Delete(strDatFilePath);
            }
        }

        /// <summary>
        /// Saves the chart's current indicators and drawn objects to per-symbol files in the
        /// saved-templates folder, for RetainChartTemplateLoad to restore with the same ChartType.
        /// Nothing is written until ChartLoad is true, or while the interval combo shows "Hour".
        /// Every exception is swallowed, so a failed save leaves TemplateFileName and
        /// ObjectFileName as they were.
        /// </summary>
        private void RetainChartTemplateSave(string ChartType)
        {
            try
            {
                if (_stockChartXForm.ChartLoad)
                {
                    if (_stockChartXForm.cboIn.Text != "Hour")
                    {
                        string strNewTemplateFiles = ConfigurationService.GetSavedTemplatesFolder();
                        DirectoryInfo info = new DirectoryInfo(strNewTemplateFiles);
                        if (!info.Exists)
                        {
                            info.Create();
                        }
                        string strTemplateFilePath = Path.GetFullPath(strNewTemplateFiles);
                        // For example, ChartType "Line" with symbol "ABC" gives
                        // "CurrentTemplateLineABC.scf". The object template gets the same name
                        // with "2" appended, so it ends in ".scf2".
                        string strTemplateFileName = "CurrentTemplate" + ChartType + _stockChartControl.Symbol + ".scf";

                        // Only the indicator count affects what follows: it decides whether a
                        // general template is written at all.
                        int Indicators = _stockChartControl.GetObjectCount(ObjectType.oIndicatorBase);
                        int TrendLines = _stockChartControl.GetObjectCount(ObjectType.oTrendLine);

                        // An earlier general template for the same name is always removed, and a
                        // new one is written only when at least one indicator exists.
                        if ((File.Exists(strTemplateFilePath + "\\" + strTemplateFileName)))
                        {
                            File.Delete(strTemplateFilePath + "\\" + strTemplateFileName);
                        }
                        if (Indicators != 0)
                        {
                            _stockChartControl.SaveGeneralTemplate(strTemplateFilePath + "\\" + strTemplateFileName);
                        }


                        // The object template is written on every save, even with no indicators,
                        // so drawn objects are kept even when no general template exists.
                        _stockChartControl.SaveObjectTemplate(strTemplateFilePath + "\\" + strTemplateFileName + "2");

                        // These fields keep the last paths written. An exception in either save
                        // jumps to the catch before this point, so the fields are updated only
                        // after both saves return.
                        TemplateFileName = strTemplateFilePath + "\\" + strTemplateFileName;
                        ObjectFileName = strTemplateFilePath + "\\" + strTemplateFileName + "2";

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Restores what RetainChartTemplateSave wrote for this ChartType and the current symbol.
        /// Each file is loaded only if it exists, so an object template still loads when no general
        /// template was saved (no indicators at save time). Unlike the save, there is no "Hour"
        /// check here. All exceptions are ignored.
        /// </summary>
        private void RetainChartTemplateLoad(string ChartType)
        {
            try
            {
                if (_stockChartXForm.ChartLoad)
                {
                    string strNewTemplateFiles = ConfigurationService.GetSavedTemplatesFolder();
                    DirectoryInfo info = new DirectoryInfo(strNewTemplateFiles);
                    if (!info.Exists)
                    {
                        info.Create();
                    }
                    string strTemplateFileName = "CurrentTemplate" + ChartType + _stockChartControl.Symbol + ".scf";
                    string strTemplateFilePath = Path.GetFullPath(strNewTemplateFiles);
                    if ((File.Exists(strTemplateFilePath + "\\" + strTemplateFileName)))
                    {
                        _stockChartControl.LoadGeneralTemplate(strTemplateFilePath + "\\" + strTemplateFileName);
                    }
                    if ((File.Exists(strTemplateFilePath + "\\" + strTemplateFileName + "2")))
                    {
                        _stockChartControl.LoadObjectTemplate(strTemplateFilePath + "\\" + strTemplateFileName + "2");
                    }
                }
            }
            catch { }
        }

        private void mnuItemCloseChart_Click(object sender, EventArgs e)
        {
            _chartAttributes = new ChartAttributes(_stockChartXForm, _stockChartControl);
            _chartAttributes.updateAtributeData(this._stockChartXForm.Size, this._stockChartXForm.Top, this._stockChartXForm.Left);
            _stockChartXForm.Close();
        }

        /// <summary>
        /// Applies default.sct, default.obj and default.dat from the startup folder, and does
        /// nothing unless all three exist. The templates are loaded once before the per-symbol copy
        /// is saved. They are loaded again after the combo boxes and colors have been set from the
        /// .dat values. blnLoadDefault is true for the whole sequence.
        /// </summary>
        public void LoadDefaultTemplate()
        {
            int user_objects = _stockChartControl.GetObjectCount(ObjectType.oUserObject);
            string strChartPath = Application.StartupPath;
            string strTemplateFilePath = strChartPath + "\\default.sct";
            string strObjectFilePath = strChartPath + "\\default.obj";
            string strDatFilePath = strChartPath + "\\default.dat";
            if ((File.Exists(strTemplateFilePath)) && (File.Exists(strObjectFilePath)) && (File.Exists(strDatFilePath)))
            {
                blnLoadDefault = true;
                _stockChartControl.LoadGeneralTemplate(strTemplateFilePath);
                _stockChartControl.LoadObjectTemplate(strObjectFilePath);
                // Line and Mountain charts map to the "Line" key and every other chart type maps
                // to "OHLC". The key picks which per-symbol file RetainChartTemplateSave writes.
                string strChartType = "OHLC";
                if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                {
                    strChartType = "Line";
                }
                RetainChartTemplateSave(strChartType);
                string strDataArray = "";
                using (StreamReader sr = new StreamReader(strDatFilePath))
                {
                    strDataArray = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                }
                // The .dat text holds '#'-separated fields in this order: interval index, duration
                // index, price style index, chart type index, back color, fore color, a Boolean
                // flag and the five-day index. For example, "1#2#0#3#-1#0#True#0" selects chart
                // type 3 and interval 1 and keeps the volume series. A missing field or an
                // unparsable value throws, and this method has no catch.
                int intInSelectedIndex = Convert.ToInt32(strDataArray.Split('#')[0]);
                int intDurationSelectedIndex = Convert.ToInt32(strDataArray.Split('#')[1]);
                int intPriceStyleSelectedIndex = Convert.ToInt32(strDataArray.Split('#')[2]);
                int intChartTypeSelectedIndex = Convert.ToInt32(strDataArray.Split('#')[3]);
                int intClrBtnBack = Convert.ToInt32(strDataArray.Split('#')[4]);
                int intClrBtnFore = Convert.ToInt32(strDataArray.Split('#')[5]);
                bool blnTrendLine = Convert.ToBoolean(strDataArray.Split('#')[6]);
                int intFiveDayData = Convert.ToInt32(strDataArray.Split('#')[7]);

                // Setting SelectedIndex raises each combo's change event when the index changes.
                // The chart type is assigned first, then interval, duration, price style and
                // five-day data.
                _stockChartXForm.cboChartType.SelectedIndex = intChartTypeSelectedIndex;
                _stockChartXForm.cboIn.SelectedIndex = intInSelectedIndex;
                _stockChartXForm.cboTimeDuration.SelectedIndex = intDurationSelectedIndex;
                _stockChartXForm.cboPriceStyle.SelectedIndex = intPriceStyleSelectedIndex;
                _stockChartXForm.cboFiveDayData.SelectedIndex = intFiveDayData;
                _stockChartXForm.clrBtnBack.SetColor(intClrBtnBack);
                _stockChartXForm.clrBtnFore.SetColor(intClrBtnFore);
                // The second load comes after the combo and color assignments above, so the
                // template content is the last thing applied to the chart.
                _stockChartControl.LoadGeneralTemplate(strTemplateFilePath);
                _stockChartControl.LoadObjectTemplate(strObjectFilePath);
                string strTrendLine = "";
                // When the saved flag is false, the first series whose name contains lowercase
                // "volume" is removed. The break stops after one removal, which also avoids
                // reading past a shrunken SeriesCount.
                if (!blnTrendLine)
                {
                    for (int i = 0; i < _stockChartControl.SeriesCount; i++)
                    {
                        if (_stockChartControl.get_SeriesName(i).Contains("volume"))
                        {
                            strTrendLine = _stockChartControl.get_SeriesName(i);
                            _stockChartControl.RemoveSeries(strTrendLine);
                            break;
                        }
                    }
                }
                blnLoadDefault = false;
            }
        }

        /// <summary>
        /// Lets the user pick a .sct file, starting in the saved-templates folder. Intraday charts
        /// (_chartType "I") reject file names containing "(EOD)", and every other chart type
        /// requires it. The chosen set is then applied much as LoadDefaultTemplate does. This path
        /// reads only seven .dat fields and leaves the five-day combo unchanged. Any exception
        /// shows a generic message.
        /// </summary>
        private void mnuItemChangeTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                string strNewTemplateFiles = ConfigurationService.GetSavedTemplatesFolder();
                OpenFileDialog dlgOpenFile = new OpenFileDialog();
                dlgOpenFile.Filter = "Stock Chart Files|*.sct";
                dlgOpenFile.InitialDirectory = strNewTemplateFiles;
                dlgOpenFile.RestoreDirectory = true;
                DialogResult dlgResult = dlgOpenFile.ShowDialog();
                if (dlgResult == DialogResult.OK)
                {
                    if (_chartType == "I")
                    {
                        if (dlgOpenFile.FileName.Contains("(EOD)"))
                        {
                            FileLogger.ShowError("Invalid Template");
                            return;
                        }
                    }
                    else
                    {
                        if (!dlgOpenFile.FileName.Contains("(EOD)"))
                        {
                            FileLogger.ShowError("Invalid Template");
                            return;
                        }
                    }



                    int user_objects = _stockChartControl.GetObjectCount(ObjectType.oUserObject);
                    _stockChartControl.LoadGeneralTemplate(dlgOpenFile.FileName);
                    // The .obj and .dat paths come from replacing ".sct" in the chosen name, so
                    // "chart.sct" gives "chart.obj" and "chart.dat". These files must sit beside
                    // the .sct file.
                    string strObjectFileName = dlgOpenFile.FileName.Replace(".sct", ".obj");
                    string strDatFileName = dlgOpenFile.FileName.Replace(".sct", ".dat");
                    _stockChartControl.LoadObjectTemplate(strObjectFileName);
                    string strChartType = "OHLC";
                    if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                    {
                        strChartType = "Line";
                    }
                    RetainChartTemplateSave(strChartType);
                    string strDataArray = "";
                    using (StreamReader sr = new StreamReader(strDatFileName))
                    {
                        strDataArray = sr.ReadToEnd();
                        sr.Close();
                        sr.Dispose();
                    }
                    // Unlike LoadDefaultTemplate, the flag is raised here only after the
                    // retained-template save, just before the combo values are applied.
                    blnLoadDefault = true;
                    int intInSelectedIndex = Convert.ToInt32(strDataArray.Split('#')[0]);
                    int intDurationSelectedIndex = Convert.ToInt32(strDataArray.Split('#')[1]);
                    int intPriceStyleSelectedIndex = Convert.ToInt32(strDataArray.Split('#')[2]);
                    int intChartTypeSelectedIndex = Convert.ToInt32(strDataArray.Split('#')[3]);
                    int intClrBtnBack = Convert.ToInt32(strDataArray.Split('#')[4]);
                    int intClrBtnFore = Convert.ToInt32(strDataArray.Split('#')[5]);
                    bool blnTrendLine = Convert.ToBoolean(strDataArray.Split('#')[6]);

                    _stockChartXForm.cboChartType.SelectedIndex = intChartTypeSelectedIndex;
                    _stockChartXForm.cboIn.SelectedIndex = intInSelectedIndex;
                    _stockChartXForm.cboTimeDuration.SelectedIndex = intDurationSelectedIndex;
                    _stockChartXForm.cboPriceStyle.SelectedIndex = intPriceStyleSelectedIndex;

                    _stockChartXForm.clrBtnBack.SetColor(intClrBtnBack);
                    _stockChartXForm.clrBtnFore.SetColor(intClrBtnFore);

                    _stockChartControl.LoadGeneralTemplate(dlgOpenFile.FileName);
                    _stockChartControl.LoadObjectTemplate(strObjectFileName);
                    string strTrendLine = "";
                    if (!blnTrendLine)
                    {
                        for (int i = 0; i < _stockChartControl.SeriesCount; i++)
                        {
                            if (_stockChartControl.get_SeriesName(i).Contains("volume"))
                            {
                                strTrendLine = _stockChartControl.get_SeriesName(i);
                                _stockChartControl.RemoveSeries(strTrendLine);
                                break;
                            }
                        }
                    }
                }
                // This is reached both after a cancelled dialog and after a successful apply, and
                // both reset the flag and dispose the dialog.
                blnLoadDefault = false;
                dlgOpenFile.Dispose();
            }
            catch
            {
                CommonUtility.ShowMessage("Invalid Operation,Cannot Apply Template");
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's text. "Intraday" and "EOD" set _chartType and rebuild
        /// the same symbol over the current chart, and do nothing when there is no symbol. "New
        /// Security" runs a two-dialog selection.
        /// </summary>
        private void mnuItemNewSecurity_Click(object sender, EventArgs e)
        {
            switch (((MenuItem)sender).Text)
            {
                case "Intraday":
                    if (!String.IsNullOrEmpty(_stockChartControl.Symbol))
                    {
                        ScripDetails scrip = getUMC(_stockChartControl.Symbol);
                        _chartType = "I";
                        ReInitMyChartView(_chartType, scrip, StockChartXForm.SecurityOpenOption.OverWriteChart);
                    }


                    break;
                case "EOD":
                    if (!String.IsNullOrEmpty(_stockChartControl.Symbol))
                    {
                        _chartType = "D";
                        ScripDetails scrip = getUMC(_stockChartControl.Symbol);
                        ReInitMyChartView(_chartType, scrip, StockChartXForm.SecurityOpenOption.OverWriteChart);
                    }


                    break;

                // The type comes from the first letter of the current symbol: "I" means intraday
                // and "D" means EOD. If the symbol starts with neither, strType stays null and the
                // filter form keeps its default title.
                case "New Security":



                    String strType = null;
                    _filterForm = new FilterForm();
                    if (_stockChartControl.Symbol.StartsWith("I"))
                    {
                        _filterForm.Text = "New Security - Intraday";
                        strType = "I";
                    }
                    else if (_stockChartControl.Symbol.StartsWith("D"))
                    {
                        _filterForm.Text = "New Security - EOD";
                        strType = "D";
                    }
                    _scripDetails = new ScripDetails();
                    // Both dialogs are created up front. The option dialog is shown only after the
                    // filter dialog returns OK. NewSecurityOpenOption receives the static
                    // SelectedType as its enum name.
                    _securityOptionForm = new SecurityOptionForm("New Security", strType);
                    if (DialogResult.OK == _filterForm.ShowDialog())
                    {
                        _scripDetails = _filterForm.ScripDetails;
                        if (DialogResult.OK == _securityOptionForm.ShowDialog())
                        {
                            if (strType == "I" && _stockChartView != null && SecurityOptionForm.SelectedType == StockChartXForm.SecurityOpenOption.OverWriteChart)
                            {
                                // The intraday view is removed from the watch controller before
                                // another security replaces it; merged or in a new window, this
                                // chart stays and keeps its updates.
                                EltaDorApplication.WatchController.RemoveView(_stockChartView);
                            }
                            NewSecurityOpenOption(SecurityOptionForm.SelectedType.ToString());
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Opens the attributes dialog modally on a fresh ChartAttributes bound to this form and
        /// control.
        /// </summary>
        private void mnuItemChartAttributes_Click(object sender, EventArgs e)
        {
            _chartAttributes = new ChartAttributes(_stockChartXForm, _stockChartControl);
            _chartAttributes.ShowDialog();
        }

        /// <summary>
        /// Toggles the item's check mark. Checked gives the form a sizable border and unchecked
        /// removes the border entirely.
        /// </summary>
        private void mnuItemTitleBar_Click(object sender, EventArgs e)
        {
            if (((MenuItem)sender).Text.Equals("Title Bar"))
            {
                ((MenuItem)sender).Checked = !((MenuItem)sender).Checked;
                if (((MenuItem)sender).Checked)
                    _stockChartXForm.FormBorderStyle = FormBorderStyle.Sizable;
                else
                    _stockChartXForm.FormBorderStyle = FormBorderStyle.None;
            }
        }

        /// <summary>
        /// Points the application's selected packet at this chart's quote packet before opening the
        /// order form under the "mnuPlaceBuyOrders" key.
        /// </summary>
        private void mnuItemBuyOrder_Click(object sender, EventArgs e)
        {
            if (((MenuItem)sender).Text.Equals("Buy Order"))
            {
                EltaDorApplication.ApplicationController.SelectedPacket = _stockChartXForm._quotePacket;
                EltaDorApplication.ApplicationController.SelectedPacket = _stockChartXForm._quotePacket;
                MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");

            }
        }

        /// <summary>
        /// Sets both the selected packet and the quick market-depth packet to this chart's quote
        /// packet, then opens the order form under the "mnuPlaceSellOrders" key.
        /// </summary>
        private void mnuItemSellOrder_Click(object sender, EventArgs e)
        {
            if (((MenuItem)sender).Text.Equals("Sell Order"))
            {
                EltaDorApplication.ApplicationController.SelectedPacket = _stockChartXForm._quotePacket;
                EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = _stockChartXForm._quotePacket;
                MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
            }
        }

        /// <summary>
        /// Works as a toggle through the item's check mark. Maximizing stores the current location
        /// in LocationXY, moves the form to (0,0) and sizes the client area to MDI_X by MDI_Y.
        /// Restoring returns to the stored location but always uses a fixed 839 by 499 client size,
        /// not the size before maximizing.
        /// </summary>
        private void mnuItemMaximize_Click(object sender, EventArgs e)
        {
            if (((MenuItem)sender).Text.Equals("Maximize"))
            {
                if (((MenuItem)sender).Checked)
                {
                    _stockChartXForm.Location = new Point(LocationXY[0], LocationXY[1]);
                    ((MenuItem)sender).Checked = false;
                    _stockChartXForm.ClientSize = new Size(839, 499);
                }
                else
                {
                    LocationXY[0] = _stockChartXForm.Location.X;
                    LocationXY[1] = _stockChartXForm.Location.Y;
                    _stockChartXForm.Location = new Point(0, 0);

                    // MultiScreen Changes
                    System.Version v = System.Environment.OSVersion.Version;
                    if (System.Environment.OSVersion.Platform == PlatformID.Win32NT && v.Major == 6 && v.Minor != 0)
                    {
                        _stockChartXForm.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);
                    }
                    else
                    {
                        _stockChartXForm.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);
                    }

                    ((MenuItem)sender).Checked = true;
                }
            }
        }

        /// <summary>
        /// Removes every series whose period property is nonzero, treating those series as
        /// indicators, and records the largest period in maxPeriod. For example, series "Price"
        /// (0), "SMA" (20) and "RSI" (14) give maxPeriod 20 and remove SMA and RSI. maxPeriod is
        /// reset to 0 first, so it stays 0 when nothing qualifies.
        /// </summary>
        public void DeleteAllIndicators()
        {
            ArrayList alList = new ArrayList();
            maxPeriod = 0;
            for (short i = 0; i < _stockChartControl.SeriesCount; i++)
            {
                int period = _stockChartControl.get_IndPropInt(_stockChartControl.get_SeriesName(i),((short)StockChartIndicatorPropertyType.ipPeriod));
                // These three indicators are matched by case-sensitive substring, and their period
                // is read from pPeriodDiv instead of ipPeriod.
                if (_stockChartControl.get_SeriesName(i).Contains("Ease Of Movement") || _stockChartControl.get_SeriesName(i).Contains("Chaikin Money Flow") || _stockChartControl.get_SeriesName(i).Contains("Money Flow Index"))
                {
                    period = _stockChartControl.get_IndPropInt(_stockChartControl.get_SeriesName(i), ((short)StockChartIndicatorPropertyType.pPeriodDiv));
                }

                if (maxPeriod < period)
                {
                    maxPeriod = period;
                }

                if (period != 0)
                {
                    alList.Add(_stockChartControl.get_SeriesName(i));
                }
            }
            // Removal waits until the scan is finished. Removing inside the index loop would shift
            // later series down and skip the one after each removal.
            if (alList.Count > 0)
            {
                for (int i = 0; i < alList.Count; i++)
                {
                    _stockChartControl.RemoveSeries(alList[i].ToString());
                }
            }
        }

        /// <summary>
        /// Builds "name#period@" for each series with a nonzero period, using the same period rule
        /// as DeleteAllIndicators. For example, it gives "RSI#14@SMA#20@". The result is an empty
        /// string when there are no indicators. The details dialog is shown modally and disposed
        /// when it closes.
        /// </summary>
        private void mnuIndicatorDetails_Click(object sender, EventArgs e)
        {
            StringBuilder indicatorName = new StringBuilder();
            for (short i = 0; i < _stockChartControl.SeriesCount; i++)
            {
                int period = _stockChartControl.get_IndPropInt(_stockChartControl.get_SeriesName(i), ((short)StockChartIndicatorPropertyType.ipPeriod));
                if (_stockChartControl.get_SeriesName(i).Contains("Ease Of Movement") || _stockChartControl.get_SeriesName(i).Contains("Chaikin Money Flow") || _stockChartControl.get_SeriesName(i).Contains("Money Flow Index"))
                {
                    period = _stockChartControl.get_IndPropInt(_stockChartControl.get_SeriesName(i), ((short)StockChartIndicatorPropertyType.pPeriodDiv));
                }

                if (period != 0)
                {
                    indicatorName.Append(_stockChartControl.get_SeriesName(i) + "#" + (period.ToString()) + "@");
                }
            }

             IndicatorDetails indicatorDetails = new IndicatorDetails(indicatorName.ToString());
            indicatorDetails.Width = 400;
            indicatorDetails.MaximizeBox = false;
            indicatorDetails.Text = "Indicator Details";
            indicatorDetails.StartPosition = FormStartPosition.CenterParent;
            indicatorDetails.ShowDialog();
            indicatorDetails.Dispose();
        }

        private void mnuItemAddIndicator_Click(object sender, EventArgs e)
        {
                ShowIndicatorForm();
        }

        /// <summary>
        /// FillAllIndicator runs before the lock is taken. _LockObj is then held for the whole
        /// modal indicator dialog, so other code locking it waits until the dialog closes.
        /// lockTaken ensures Exit runs only if Enter succeeded. IsUserEditing is set true here and
        /// is not reset by this method.
        /// </summary>
        private void ShowIndicatorForm()
        {
            FillAllIndicator();
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this._LockObj, ref lockTaken);
                _stockChartXForm.IsUserEditing = true;
                ChartIndicatorForm chartIndicatorForm = new ChartIndicatorForm(_stockChartControl, _stockChartXForm, _stockChartView, AllIndicaterList);
                chartIndicatorForm.ShowDialog();
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this._LockObj);
            }
        }

        /// <summary>
        /// Adds a custom indicator on a new chart panel, holding _LockObj the same way
        /// ShowIndicatorForm does. The title is "Custom indicator" for the first one. With one
        /// already present, count is 2 and the title becomes "Custom indicator 2". The dialog
        /// defaults are set before the data is assigned.
        /// </summary>
        private void mnuItemAddCustomIndicator_Click(object sender, EventArgs e)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this._LockObj, ref lockTaken);
                int panel = 0;
                String Title = "";
                long count = 0;
                STOCKCHARTXLib.Indicator CustomIndicator = (STOCKCHARTXLib.Indicator)STOCKCHARTXLib.Indicator.iCustom;

                // Add the Custom Indicator
                panel = _stockChartControl.AddChartPanel();
                Title = "Custom indicator";
                count = _stockChartControl.GetIndicatorCountByType(CustomIndicator) + 1;

                if ((count > 1))
                {
                    Title = Title + " " + count;
                }

                _stockChartControl.AddIndicatorSeries(CustomIndicator, Title, panel, true);
                _stockChartControl.AddCustomIndDlgIndPropInt(Title, ParamType.pNumeric, 10);		// default value for nPeriod
                _stockChartControl.AddCustomIndDlgIndPropInt(Title, ParamType.pRightShifts, 12);   // default value for iRightShift
                _stockChartControl.AddCustomIndDlgIndPropStr(Title, ParamType.pDlgCaption, "");    
                _stockChartControl.AddCustomIndDlgIndPropDbl(Title, ParamType.pRange, 16);          // default value for maximized range
                try
                {
                    // The data is assigned with null. A failure here or in Update only shows a
                    // message, and the panel and series added above stay in place.
                    _stockChartControl.SetCustomIndicatorData(Title, null ,false);
                    _stockChartControl.Update();
                }
                catch
                {
                    CommonUtility.ShowMessage("Can't add indicator - may have been added already");
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this._LockObj);
            }
        }

        /// <summary>
        /// Clears compare mode and maps the menu text to a chart-type combo index from 0 to 3. The
        /// method only sets the index. The two if-chains are independent, but any one text matches
        /// at most one branch.
        /// </summary>
        private void mnuItemChartStyle_Click(object sender, EventArgs e)
        {
            _stockChartView.isCompare = false;
            if (((MenuItem)sender).Text.Equals("Line Style"))
                _stockChartXForm.cboChartType.SelectedIndex = 0;
            else if (((MenuItem)sender).Text.Equals("Candle Style"))
                _stockChartXForm.cboChartType.SelectedIndex = 1;

            if (((MenuItem)sender).Text.Equals("Bar-OHLC Style"))
                _stockChartXForm.cboChartType.SelectedIndex = 2;
            else if (((MenuItem)sender).Text.Equals("Mountain Style"))
                _stockChartXForm.cboChartType.SelectedIndex = 3;
        }

        /// <summary>
        /// Each case sets the reversal parameters its style uses, then the PriceStyle by a numeric
        /// value equal to the combo index, which keeps the combo in step with the control. Renko
        /// and Three Line Break set only the amount. The Equivolume styles and Candle Volume set no
        /// parameters, so earlier values remain. Unknown text changes nothing but still calls
        /// Update.
        /// </summary>
        private void mnuItemPS_Click(object sender, EventArgs e)
        {
            switch (((MenuItem)sender).Text)
            {
                case "Standard":
                    _stockChartControl.set_PriceStyleParam((short)PriceStyleParamType.psReversalAmount, 0);
                    _stockChartControl.set_PriceStyleParam((short)PriceStyleParamType.psReversalPercent, 3);
                    _stockChartControl.PriceStyle = (PriceStyle)(0);
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 0;
                    break;
                case "Point & Figure":
                    _stockChartControl.set_PriceStyleParam((short)PriceStyleParamType.psReversalAmount, 0);
                    _stockChartControl.set_PriceStyleParam((short)PriceStyleParamType.psReversalPercent, 3);
                    _stockChartControl.PriceStyle = (PriceStyle)(1);
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 1;
                    break;
                case "Renko":
                    _stockChartControl.set_PriceStyleParam((short)PriceStyleParamType.psReversalAmount, 1);
                    _stockChartControl.PriceStyle = (PriceStyle)(2);
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 2;
                    break;
                case "Kagi":
                    _stockChartControl.set_PriceStyleParam((short)PriceStyleParamType.psReversalAmount, 1);
                    _stockChartControl.set_PriceStyleParam((short)PriceStyleParamType.psReversalPercent, 1);
                    _stockChartControl.PriceStyle = (PriceStyle)(3);
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 3;
                    break;
                case "Three Line Break":
                    _stockChartControl.set_PriceStyleParam((short)PriceStyleParamType.psReversalAmount, 3);
                    _stockChartControl.PriceStyle = (PriceStyle)(4);
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 4;
                    break;
                case "Equivolume":
                    _stockChartControl.PriceStyle = (PriceStyle)(5);
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 5;
                    break;
                case "Equivolume Shadow":
                    _stockChartControl.PriceStyle = (PriceStyle)(6);
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 6;
                    break;
                case "Candle Volume":
                    _stockChartControl.PriceStyle = (PriceStyle)(7);
                    _stockChartXForm.cboPriceStyle.SelectedIndex = 7;
                    break;
            }
            _stockChartControl.Update();
        }

        /// <summary>
        /// Starts an interactive drawing. It disables the context menu, the leading toolbar items
        /// and the footer, marks the form as being edited and sets IsDrawingIndicator. Errors while
        /// disabling menu items are ignored, so the drawing still starts. Every study except the
        /// solid rectangle is named with the current time's default string form.
        /// </summary>
        private void mnuItemLineIndicator_Click(object sender, EventArgs e)
        {


            try
            {
                for (int Context = 0; Context < _stockChartXForm.ContextMenu.MenuItems.Count; Context++)
                {
                    _stockChartXForm.ContextMenu.MenuItems[Context].Enabled = false;
                }
                // Only the trailing 14 toolbar items stay enabled. With 20 items, indices 0 to 5
                // are disabled. With 14 or fewer items, none is disabled.
                for (int mnu = 0; mnu < _stockChartXForm.toolStripHeader.Items.Count - 14; mnu++)
                {
                    _stockChartXForm.toolStripHeader.Items[mnu].Enabled = false;
                }
            }
            catch
            {
            }

            _stockChartXForm.pnlFooter.Enabled = false;
            _stockChartXForm.IsUserEditing = true;
            IsDrawingIndicator = true;
            _horizontalLineSelected = false;
            CloseImageForm();
            switch (((MenuItem)sender).Text)
            {
                // Only the trend line goes through AddUserTrendLine, and its name is kept in
                // TrendLineName. The other studies are not recorded here.
                case "Trend Line":
                    string name = System.DateTime.Now.ToString();
                    _stockChartControl.AddUserTrendLine(name);
                    TrendLineName = name;
                    break;
                case "Ellipse":
                    _stockChartControl.DrawLineStudy(StudyType.stEllipse, System.DateTime.Now.ToString());
                    break;
                case "Rectangle":
                    _stockChartControl.DrawLineStudy(StudyType.stRectangle, System.DateTime.Now.ToString());
                    break;
                case "Speed Lines":
                    _stockChartControl.DrawLineStudy(StudyType.stSpeedLines, System.DateTime.Now.ToString());
                    break;
                case "Gann Fan":
                    _stockChartControl.DrawLineStudy(StudyType.stGannFan, System.DateTime.Now.ToString());
                    break;
                case "Fibonacci Arcs":
                    _stockChartControl.DrawLineStudy(StudyType.stFibonacciArcs, System.DateTime.Now.ToString());
                    break;
                case "Fibonacci Fan":
                    _stockChartControl.DrawLineStudy(StudyType.stFibonacciFan, System.DateTime.Now.ToString());
                    break;
                case "Fibonacci Retracement":
                    _stockChartControl.DrawLineStudy(StudyType.stFibonacciRetrace, System.DateTime.Now.ToString());
                    break;
                case "Fibonacci Time Zones":
                    _stockChartControl.DrawLineStudy(StudyType.stFibonacciTimeZone, System.DateTime.Now.ToString());
                    break;
                case "Tirone Levels":
                    _stockChartControl.DrawLineStudy(StudyType.stTironeLevels, System.DateTime.Now.ToString());
                    break;
                case "Quadrant Lines":
                    _stockChartControl.DrawLineStudy(StudyType.stQuadLines, System.DateTime.Now.ToString());
                    break;
                case "Raff Regression":
                    _stockChartControl.DrawLineStudy(StudyType.stRaffRegression, System.DateTime.Now.ToString());
                    break;
                case "Error Channels":
                    _stockChartControl.DrawLineStudy(StudyType.stErrorChannels, System.DateTime.Now.ToString());
                    break;
                // The solid rectangle uses a fixed series name instead of a time-based one, so
                // every such rectangle carries the same name.
                case "Draw Solid Rectangle":
                    string strSeriesName = "Test z-Order Back";
                    _stockChartControl.DrawLineStudy(StudyType.stRectangle, strSeriesName);
                    break;
            }
        }

        #endregion

    }
}
