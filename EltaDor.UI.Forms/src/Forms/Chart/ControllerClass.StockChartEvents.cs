/*
 * Handles the chart control's events and the chart form's toolbar actions, and keeps the footer
 * labels, selection state and saved-chart loading in step with the control. Clicking a series or
 * an object records it in _seriesName or in _objectName and _objectKey, with the two flags
 * _onSeriesSelect and _onObjectSelect. The weight and style handlers act on whichever flag is set,
 * so a selection must come first for those changes to do anything. Mouse moves read values at the
 * hovered record and write them to the five price labels and the date label, with a per-series
 * layout when a compare chart is shown. Reopening a saved chart reads a '#'-separated .dat file
 * beside the .scf file, swaps the charted scrip if its symbol differs, restores the combo boxes
 * and colours, and loads the general and object templates while chartTimer is off. Most handlers
 * swallow exceptions, so a failing call silently leaves the rest of that handler undone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using STOCKCHARTXLib;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// This class defines StockChart controller functionality
    /// </summary>
    public partial class ControllerClass : IDisposable
    {
        #region StockChart EventsHandling
        #region StockChart Zooming Events 
        /// <summary>
        /// Calls when any series is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _stockChartControl_SelectSeries(object sender, _DStockChartXEvents_SelectSeriesEvent e)
        {
            // While a zoom is in progress, a series click changes nothing, not even IsUserEditing.
            if (isZooming)
            {
                return;
            }
            // This is set before the lookups, so it stays true even when they throw.
            _stockChartXForm.IsUserEditing = true;

            try
            {
                // If this lookup or get_IndPropInt below throws, the remaining assignments are
                // skipped. _seriesName, the selection flags and mnuItemDelete then keep their
                // previous values.
                _stockChartControl.get_SeriesColor(e.name);
                _seriesName = e.name;
                _stockChartXForm.SeriesName = _seriesName;
                _stockChartControl.get_IndPropInt(_seriesName, 2);
                // Series and object selection are kept exclusive. The weight and style handlers
                // act on _seriesName only while _onSeriesSelect is set.
                _onSeriesSelect = true;
                _onObjectSelect = false;
                mnuItemDelete.Visible = true;
                

            }
            catch
            {
                //Since Orignal Symbol is also getting added as series
                //when one more symbol is added to symbol dropdown.
                //get_IndPropInt generates error.
            }
            // A failing lookup here is ignored, as in the probe above.
            try
            {
                // Parameter 2 is read as the study period. A series whose period reads 0 leaves
                // the label as it was.
                int iStudyPeriod = _stockChartControl.get_IndPropInt(_seriesName, 2);
                // For these three studies, matched by substring of the series name, the period is
                // taken from parameter 3 instead.
                if (_seriesName.Contains("Ease Of Movement") || _seriesName.Contains("Chaikin Money Flow") || _seriesName.Contains("Money Flow Index"))
                {
                    iStudyPeriod = _stockChartControl.get_IndPropInt(_seriesName, 3);
                }
                if (iStudyPeriod != 0)
                {
                    // Example: a series named X with period 14 shows "X : 14".
                    _stockChartXForm.lblindicatorDetails.Text = _seriesName + " : " + iStudyPeriod.ToString();
                    int seriesColor = _stockChartControl.get_SeriesColor(_seriesName);
                    // The control returns colours as OLE colour integers. ColorTranslator.FromOle
                    // turns the value into a Color, so the label background matches the series.
                    Color c = ColorTranslator.FromOle(seriesColor);
                    _stockChartXForm.lblindicatorDetails.BackColor = c;
                }
            }
            catch
            {
                //Ignore Exeption
            }
        }

        #region Live Data Update Methods

        /// <summary>
        /// Live Data Update for Comare Chart
        /// </summary>
        /// <param name="e"></param>
        private void CompareChartDisplayTicks(_DStockChartXEvents_MouseMoveEvent e)
        {
            // yValueOnMouseMove and recCount are shared fields, updated on every move in compare
            // mode just as in the normal path.
            yValueOnMouseMove = e.y;
            recCount = e.record;
            // Collects, in series order, the names of series whose study period reads 0; only
            // these get footer labels.
            ArrayList seriesNameList = new ArrayList();
            try
            {
                //Use first item in list to determine position of last record 
                for (short i = 0; i < _stockChartControl.SeriesCount; i++)
                {
                    // This is the same period lookup as in _stockChartControl_SelectSeries,
                    // including the parameter 3 case for the three named studies.
                    int iStudyPeriod = _stockChartControl.get_IndPropInt(_stockChartControl.get_SeriesName(i), 2);
                    if (_stockChartControl.get_SeriesName(i).Contains("Ease Of Movement") || _stockChartControl.get_SeriesName(i).Contains("Chaikin Money Flow") || _stockChartControl.get_SeriesName(i).Contains("Money Flow Index"))
                    {
                        iStudyPeriod = _stockChartControl.get_IndPropInt(_stockChartControl.get_SeriesName(i), 3);
                    }
                    // maxPeriod is a field that only grows here. It keeps the largest period seen
                    // across all moves, not just this one.
                    if (maxPeriod < iStudyPeriod)
                    {
                        maxPeriod = iStudyPeriod;
                    }
                    //Check for Symbols only 
                    if (iStudyPeriod==0)
                    {
                        seriesNameList.Add(_stockChartControl.get_SeriesName(i));
                    }
                }
                // The first collected series supplies the date shown. If nothing was collected,
                // seriesNameList[0] throws and the catch below leaves every label unchanged.
                displayInformations(_stockChartView.listFilterData, e, seriesNameList[0].ToString(), seriesNameList);
            }
            catch(Exception )
            {
                //Ignore Exeption
            }
        }

        /// <summary>
        /// Display Informations for Compare Chart
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="e"></param>
        /// <param name="series"></param>
        /// <param name="arItems"></param>
        private void displayInformations(List<StockChartView.BarData> Data, _DStockChartXEvents_MouseMoveEvent e, string series, ArrayList arItems)
        {
            // Reads the date from the series passed in at the hovered record. It then uses the
            // five footer labels (Open, High, Low, Close, Volume) as one slot per compared series,
            // in list order.
            double priceChange = 0;
            double price = 0;
            string time = string.Empty;
            price = _stockChartControl.GetValue(series, e.record);
            // FromJulianDate turns the control's Julian date for that record into display text.
            time = _stockChartControl.FromJulianDate(_stockChartControl.GetJDate(series, e.record));
            // For daily charts the " 12:00:00 AM" time part is removed, so only the date remains.
            if (_chartType.Equals("D"))
            {
                time = time.Replace(" 12:00:00 AM", "");
            }
            _stockChartXForm.stBarDateTime.Text = "DateTime : " + time;

            #region Getting Symbol name
            for (int i = 0; i < arItems.Count; i++)
            {
                // The text before the first '.' is the key into AllScripData. The caption is the
                // third space-separated word (set[2]); a name with fewer words throws, which ends
                // the update in the caller's catch.
                series = arItems[i].ToString().Split('.')[0];
                string seriesName = series.Split('.')[0];
                string[] set = seriesName.Split(' ');
                #endregion

                // A series missing from AllScripData, or whose array is shorter than the hovered
                // record, keeps its label text from an earlier move.
                if (_stockChartView.AllScripData.ContainsKey(series) && e.record < _stockChartView.AllScripData[series].Length)
                {
                    // OpenPrice is shown first and ClosePrice inside the parentheses with a
                    // percent sign. Example: OpenPrice 2.5 and ClosePrice 1.2 give "word 2.5 (
                    // 1.2% )".
                    priceChange = _stockChartView.AllScripData[series][e.record].ClosePrice;
                    price = _stockChartView.AllScripData[series][e.record].OpenPrice;
                    // Items after the fifth have no label and are passed over.
                    if (i == 0)
                    {
                        // Only the first slot has ']' removed from its caption.
                        _stockChartXForm.stBarOpen.Text = set[2].Replace("]", "") + " " + price + " " + "( " + priceChange + "% " + ")";
                    }
                    else if (i == 1)
                    {
                        _stockChartXForm.stBarHigh.Text = set[2] + " " + price + " " + "( " + priceChange + "% " + ")";
                    }
                    else if (i == 2)
                    {
                        _stockChartXForm.stBarLow.Text = set[2] + " " + price + " " + "( " + priceChange + "% " + ")";

                    }
                    else if (i == 3)
                    {
                        _stockChartXForm.stBarClose.Text = set[2] + " " + price + " " + "( " + priceChange + "% " + ")";
                    }
                    else if (i == 4)
                    {
                        _stockChartXForm.stBarVolume.Text = set[2] + " " + price + " " + "( " + priceChange + "% " + ")";
                    }
                }
            }
            // priceChange holds the ClosePrice of the last item that matched above, or 0 if none
            // did. If it equals -987654321, only the first label is reset and the clearing of
            // unused slots is skipped.
            if (priceChange == -987654321)
            {
                _stockChartXForm.stBarOpen.Text = "Price (%Change) : ";
                return;
            }
            // Slots past the number of compared series are blanked, so text from an earlier,
            // larger comparison does not linger. Example: two series clear Low, Close and Volume;
            // five or more clear nothing.
            if (arItems.Count == 4)
            {
                _stockChartXForm.stBarVolume.Text = "";
            }
            else if (arItems.Count == 3)
            {
                _stockChartXForm.stBarClose.Text = "";
                _stockChartXForm.stBarVolume.Text = "";
            }
            else if (arItems.Count == 2)
            {
                _stockChartXForm.stBarLow.Text = "";
                _stockChartXForm.stBarClose.Text = "";
                _stockChartXForm.stBarVolume.Text = "";
            }
            else if (arItems.Count == 1)
            {
                _stockChartXForm.stBarHigh.Text = "";
                _stockChartXForm.stBarLow.Text = "";
                _stockChartXForm.stBarClose.Text = "";
                _stockChartXForm.stBarVolume.Text = "";
            }
        }
        #endregion

        /// <summary>
        /// Calls when mouse Move Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _stockChartControl_MouseMoveEvent(object sender, _DStockChartXEvents_MouseMoveEvent e)
        {
            // Compare charts take their own path; the readout below is for the single symbol on
            // the control.
            if (_stockChartView.isCompare)
            {
                CompareChartDisplayTicks(e);
                return;
            }
            try
            {
                #region Open, High, Low, Close, Volume, DateTime

                string seriesName = null;
                yValueOnMouseMove = e.y;
                recCount = e.record;
                // The control's Symbol is the prefix of the five price series, named Symbol plus
                // ".open", ".high", ".low", ".close" and ".volume".
                seriesName = _stockChartControl.Symbol;
                double close = 0;
                double Open = 0;
                double low = 0;
                double High = 0;
                double Volume = 0;
                double Jdate = 0;
                string Time = string.Empty;
                
                close = _stockChartControl.GetValue(seriesName + ".close", e.record);
                Open = _stockChartControl.GetValue(seriesName + ".open", e.record);
                low = _stockChartControl.GetValue(seriesName + ".low", e.record);
                High = _stockChartControl.GetValue(seriesName + ".high", e.record);
                Volume = _stockChartControl.GetValue(seriesName + ".volume", e.record);
                // The date comes from the close series at the same record.
                Jdate = _stockChartControl.GetJDate(seriesName + ".close", e.record);
                Time = _stockChartControl.FromJulianDate(Jdate);
                // For symbols starting with "D", only the text before the first space of the date
                // string is kept.
                if (seriesName.StartsWith("D"))
                {
                    string[] timearray = Time.Split(' ');
                    Time = timearray[0];
                }

                // A Julian date of 0 or less means every label is reset to its caption alone.
                if (Jdate > 0)
                {

                    // A value equal to -987654321 leaves the field empty rather than showing the
                    // number; each price below gets the same check.
                    if (Open == -987654321)
                    {
                        _stockChartXForm.stBarOpen.Text = "Open : ";
                    }
                    else
                    {
                        _stockChartXForm.stBarOpen.Text = "Open : " + Open.ToString();
                    }

                    if (High == -987654321)
                    {
                        _stockChartXForm.stBarHigh.Text = "High : ";
                    }
                    else
                    {
                        _stockChartXForm.stBarHigh.Text = "High : " + High.ToString();
                    }

                    if (low == -987654321)
                    {
                        _stockChartXForm.stBarLow.Text = "Low : ";
                    }
                    else
                    {
                        _stockChartXForm.stBarLow.Text = "Low : " + low.ToString();
                    }

                    if (close == -987654321)
                    {
                        // Chart type "I" captions the close as "Price"; all other types use
                        // "Close".
                        if (_stockChartXForm._chartType == "I")
                        {
                            _stockChartXForm.stBarClose.Text = "Price : ";
                        }
                        else
                        {
                            _stockChartXForm.stBarClose.Text = "Close : ";
                        }
                    }
                    else if (_stockChartXForm._chartType == "I")
                    {
                        _stockChartXForm.stBarClose.Text = "Price : " + close.ToString();
                    }
                    else
                    {
                        _stockChartXForm.stBarClose.Text = "Close : " + close.ToString();
                    }

                    // Volume is also left blank when it equals DefaultVolumeIndexChart.
                    if (Volume == -987654321 || Volume == _stockChartView.DefaultVolumeIndexChart)
                    {
                        _stockChartXForm.stBarVolume.Text = "Volume : ";
                    }
                    else
                    {
                        _stockChartXForm.stBarVolume.Text = "Volume : " + Volume.ToString();
                    }
                    _stockChartXForm.stBarDateTime.Text = "DateTime : " + Time;
                }
                else
                {
                    _stockChartXForm.stBarOpen.Text = "Open : ";
                    _stockChartXForm.stBarHigh.Text = "High : ";
                    _stockChartXForm.stBarLow.Text = "Low : ";
                    if (_stockChartXForm._chartType == "I")
                    {
                        _stockChartXForm.stBarClose.Text = "Price : ";
                    }
                    else
                    {
                        _stockChartXForm.stBarClose.Text = "Close : ";
                    }
                    _stockChartXForm.stBarVolume.Text = "Volume : ";
                    _stockChartXForm.stBarDateTime.Text = "DateTime : ";
                    #endregion
                }
            }
            catch
            {
                //Ignore Exeption
            }

        }


        /// <summary>
        /// This event gets fired when user hover's over an item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _stockChartControl_ItemMouseMove(object sender, _DStockChartXEvents_ItemMouseMoveEvent e)
        {
            try
            {
                // With _showImage set, hovering an item turns the control's DisplayInfoText off.
                if (_showImage)
                {
                    _stockChartControl.DisplayInfoText = false;
                }
            }
            catch
            {
                //Ignore Exeption
            }
        }

        /// <summary>
        /// Calls when ItemLeft Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _stockChartControl_ItemLeftClick(object sender, _DStockChartXEvents_ItemLeftClickEvent e)
        {
            try
            {
                        
                STOCKCHARTXLib.ObjectType objname = e.objectType;
                string key = e.name;
               
                // An object is addressed by type and name together, which is how set_ObjectWeight
                // and set_ObjectStyle use this pair later.
                _objectName = objname;
                _objectKey = key;

                // Clearing _onSeriesSelect makes the weight and style handlers act on this object
                // instead of the last selected series.
                _onObjectSelect = true;
                _onSeriesSelect = false;
                mnuItemDelete.Visible = true;


            }
            catch
            {
                //Ignore Exeption
            }
        }

        

        #endregion 
        #endregion

        #region Coloring EventHandling Methods

        /// <summary>
        /// Calls Whenever any items Clicked And Shows Text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddText_Click(object sender, EventArgs e)
        {
            try
            {
                //Close Saved Chart Image if it is Opend
                CloseImageForm();
                // The current date and time string is passed to AddUserDefinedText, so each click
                // passes a different value. Focus then returns to the control.
                _stockChartControl.AddUserDefinedText(System.DateTime.Now.ToString());
                _stockChartControl.Focus();
            }
            catch
            {
                //Ignore Exeption
            }
        }

        /// <summary>
        /// Calls whenever cboPrice StyleIndex is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPriceStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                    #region If Timespan Empty Load 1 Minute Interval by default
                // When an intraday chart has an empty time duration and any style but index 0 is
                // chosen, the duration becomes 1 minute. The series are then rebuilt from the
                // view's data before the style is applied.
                if (_chartType == "I" && _stockChartXForm.cboTimeDuration.Text.Equals("") && _stockChartXForm.cboPriceStyle.SelectedIndex != 0)
                {
                    _stockChartXForm.cboTimeDuration.Text = "1";
                    _stockChartView.TimeSpanEOD = TimeSpan.FromMinutes(1);
                    _stockChartControl.RemoveAllSeries();
                    // Without data the handler returns before any style is set, and the series
                    // removed above are not rebuilt.
                    if (_stockChartView.IsDataAvailable)
                    {
                        _stockChartView.SplitData();
                    }
                    else
                    {
                        return;
                    }
                }
                #endregion

                #region UserDefined, Heigin-Ashi, Kagi, Range, Renko
                // Each non-zero index sets its style parameters before PriceStyle is assigned
                // below; index 0 sets none.
                if (_stockChartXForm.cboPriceStyle.SelectedIndex == 1)
                {
                    //Parameters[0] : Parameter for Heigin-Ashi Mode = 1 
                    //Parameters[1] : Parameter for Kagi Pank default = 0
                    //Parameters[2] : Parameter for Kagi Reverse = 3
                    _stockChartControl.set_PriceStyleParam(1, 0);
                    _stockChartControl.set_PriceStyleParam(2, 3);

                }
                else if (_stockChartXForm.cboPriceStyle.SelectedIndex == 4)
                {
                    //Parameters[1] : Parameter for Renko ATR = 3
                    _stockChartControl.set_PriceStyleParam(1, 3);
                    
                }
                else if (_stockChartXForm.cboPriceStyle.SelectedIndex == 2)
                {
                    //Parameters[0] : Parameter for Range Box Percent = 1
                    _stockChartControl.set_PriceStyleParam(1, 1);
                   
                }
                else if (_stockChartXForm.cboPriceStyle.SelectedIndex == 3)
                {
                    // Index 3 sets parameters 1 and 2 both to 1.
                    _stockChartControl.set_PriceStyleParam(1, 1);
                    //Parameters[1] : Parameter for Range Box Style Scale Value = 1
                    _stockChartControl.set_PriceStyleParam(2, 1);

                }
                #endregion
                // SelectedIndex is cast straight to the PriceStyle enumeration, so the combo items
                // must stay in the same order as the enumeration values.
                _stockChartControl.PriceStyle = (STOCKCHARTXLib.PriceStyle)_stockChartXForm.cboPriceStyle.SelectedIndex;
                // The chart-style menu is usable only with price style index 0.
                if (_stockChartXForm.cboPriceStyle.SelectedIndex == 0)
                {
                    _mnuChartStyle.Enabled = true;
                }
                else
                {
                    _mnuChartStyle.Enabled = false;
                }
            }
            catch
            {
                //Ignore Exeption
            }
        }

        /// <summary>
        /// Calls whenever cboObjectWieght-SelectedIndex is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboObjectWieght_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Weights start at 1: SelectedIndex 0 sets weight 1, and index 2 sets weight 3.
                // With neither flag set, only Update runs.
                if (_onSeriesSelect)
                {
                    _stockChartControl.set_SeriesWeight(_seriesName, _stockChartXForm.cboObjectWieght.SelectedIndex + 1);
                }
                if (_onObjectSelect)
                {
                    _stockChartControl.set_ObjectWeight(_objectName, _objectKey, _stockChartXForm.cboObjectWieght.SelectedIndex + 1);
                }
                _stockChartControl.Update();
            }
            catch
            {
                //Ignore Exeption
            }
        }

        /// <summary>
        /// Sets the line style of the selected series or object to the combo's SelectedIndex
        /// unchanged, so index 0 gives style 0. Line antialiasing is turned off on every change,
        /// before the style is applied.
        /// </summary>
        private void cboSeriesWieght_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _stockChartControl.AntialiasLines = false ;
                if (_onSeriesSelect)
                {
                    _stockChartControl.set_SeriesStyle(_seriesName, _stockChartXForm.cboSeriesWieght.SelectedIndex);
                }
                if (_onObjectSelect)
                {
                    _stockChartControl.set_ObjectStyle(_objectName, _objectKey, _stockChartXForm.cboSeriesWieght.SelectedIndex);
                }
                _stockChartControl.Update();
            }
            catch
            {
                //Ignore Exeption
            }
        }
        #endregion

        #region Crosshair and Horizonal line EventHandling Methods

        /// <summary>
        /// Calls whenever btnHorizonalClick is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHorizonalLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the flag is toggled here; unlike btnCrossHair_Click, nothing on the control
                // changes.
                _horizontalLineSelected = !_horizontalLineSelected;
                CloseImageForm();


            }
            catch
            {
                //Ignore Exeption
            }
        }

        private void btnCrossHair_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is pushed to the control's CrossHairs right away, so the two stay in
                // step while only this handler changes them.
                _crossHairSelected = !_crossHairSelected;
                _stockChartControl.CrossHairs = _crossHairSelected;
                CloseImageForm();
                
            }
            catch
            {
                //Ignore Exeption
            }
                
        }

        #endregion                    

        #region Out of the Box Property
        /// <summary>
        /// Calls whenver paint happens on chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void _stockChartControl_PaintEvent(object sender, _DStockChartXEvents_PaintEvent e)
        {
            try
            {
                double dClose = 0;
                int panel = 0;
                string symbol = _stockChartControl.Symbol;
                // Only the paint of the panel that holds the symbol's close series is handled;
                // other panels return at once.
                panel = _stockChartControl.GetPanelBySeriesName(_stockChartControl.Symbol + ".close");
                if (panel != e.panel)
                {
                    return;
                }
                // With real-time X labels, the close at the last visible record is shown as the
                // last tick. Example: if that record's close is 101.5, ShowLastTick gets 101.5.
                if (_stockChartControl.RealTimeXLabels)
                {
                    _stockChartControl.Refresh();
                    dClose = _stockChartControl.GetValue(symbol + ".close", _stockChartControl.LastVisibleRecord);
                    _stockChartControl.ShowLastTick(symbol + ".close", dClose);
                }
                // A non-zero dPreviousCloseValue causes a second ShowLastTick call on the same
                // close series after the first; a zero skips it.
                if (dPreviousCloseValue != 0)
                {
                    _stockChartControl.ShowLastTick(symbol + ".close", dPreviousCloseValue);
                }
            }
            catch
            {
                //ignore exception
            }
        }
        #endregion

        #region Print -Save and Load Template Methods
        /// <summary>
        /// Print the Chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintchart_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure from PrintChart is swallowed without a message.
                _stockChartControl.PrintChart();
            }
            catch
            {
                //Ignore Exeption
            }
        }

        /// <summary>
        /// Load The Saved Chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadChart_Click(object sender, EventArgs e)
        {
            // Goes through the file dialog in OpenSavedChard; OpenSavedChartByfile takes a path
            // directly instead.
            OpenSavedChard();
        }

        /// <summary>
        /// Open the Saved Chart By sending valid SCF file
        /// </summary>
        public void OpenSavedChartByfile(string fileName)
        {
            // Follows the .scf steps of OpenSavedChard without the dialog and without the
            // intraday/EOD file check. Any exception, such as a missing .dat file or fewer than 16
            // '#'-separated fields, ends in the catch with a message and leaves chartTimer off.
            try
            {
                #region Saved File

                // A view is created when none exists, so the calls on _stockChartView below have
                // an object.
                if (_stockChartView == null)
                    _stockChartView = new StockChartView();
                // The view's current symbol is captured before any swap; it is the key removed
                // from dictInMemory below.
                String stockchartSymbol = _stockChartView._stockChartSymbol;
                //Switch timer Off
                chartTimer.Enabled = false;

                //Always Load File in Line chart(Requirement )
                _stockChartXForm.cboChartType.SelectedIndex = 0;

                string indexes = "";
                // The .obj and .dat files share the .scf file's base name. Example: Charts\A.scf
                // uses Charts\A.obj and Charts\A.dat. Replace changes every ".scf" in the path,
                // not only the extension.
                string objName = fileName.Replace(".scf", ".obj");
                string strings = fileName.Replace(".scf", ".dat");
                using (StreamReader sr = new StreamReader(strings))
                {
                    indexes = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                }
                // Fields by position: 0 is the cboIn index and 1 the cboTimeDuration index; 2 to
                // 10 are the scrip details; 11 is the chart symbol; 12 to 15 are price style,
                // chart type, back colour and fore colour.
                string[] arry = indexes.Split('#');
                // Carriage returns and line feeds become spaces and are trimmed before the symbol
                // is compared with the control's Symbol.
                string symbol = arry[11].Replace('\n', ' ');
                symbol = symbol.Replace('\r', ' ');
                symbol = symbol.Trim();
                bool contains = false;
                // contains is true only when the stored symbol equals the current one exactly. In
                // that case nothing is removed or reloaded, and only the templates and settings
                // are applied.
                if (symbol == _stockChartControl.Symbol)
                {
                    contains = true;
                }

                // When the symbol differs, this removes the current scrip's five price series, bar
                // colours and symbol object, drops the scrip from the view through RemoveScrip,
                // and clears its in-memory data. The stored scrip is loaded afterwards.
                if (!contains)
                {
                    _stockChartControl.RemoveAllSeries();
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                    _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");
                    _stockChartControl.ResetBarColors();

                    // getUMC gets the ScripDetails of the symbol still on the control, so this
                    // must run before Symbol is overwritten below.
                    ScripDetails scripDetails = getUMC(_stockChartControl.Symbol);
                    _stockChartView.RemoveScrip(scripDetails.Exchange, scripDetails.ScripCode);
                    _stockChartControl.Refresh();
                    _stockChartControl.RemoveSymbolObject(_stockChartControl.Symbol);
                    _stockChartControl.Update();
                    _stockChartView.IsFeedRequiredToUpdate = true;
                    StockChartView.dictInMemory.Remove(stockchartSymbol);
                    _stockChartControl.RemoveSymbolObject(_stockChartControl.Symbol);
                }

                // A new ScripDetails is built from fields 2 to 10. Only the scrip code gets the
                // same line-break cleanup as the symbol.
                ScripDetails scripDetail = new ScripDetails();
                scripDetail.Exchange = arry[2];
                scripDetail.ScriptSymbol = arry[3];
                scripDetail.Series = arry[4];
                scripDetail.ShortName = arry[5];
                scripDetail.ExpiryDate = arry[6];
                scripDetail.InstrumentType = arry[7];
                scripDetail.LongName = arry[8];
                scripDetail.Umc = arry[9];
                scripDetail.ScripCode = arry[10].Replace('\n', ' ');
                scripDetail.ScripCode = scripDetail.ScripCode.Replace('\r', ' ');
                scripDetail.ScripCode = scripDetail.ScripCode.Trim();
                // Symbol is switched to the stored one before LoadChart runs.
                _stockChartControl.Symbol = arry[11].Replace('\n', ' ');
                _stockChartControl.Symbol = _stockChartControl.Symbol.Replace('\r', ' ').Trim();
                if (!contains)
                {
                    LoadChart(scripDetail);
                    // If LoadChart leaves no data, the method returns here with chartTimer still
                    // off and no template loaded.
                    if (_stockChartView.IsDataAvailable)
                    {
                        _stockChartView.SplitData();
                    }
                    else
                    {
                        return;
                    }
                }
                _stockChartControl.Update();
                // The general template comes from the .scf file and the object template from the
                // .obj file.
                _stockChartControl.LoadGeneralTemplate(fileName);
                _stockChartControl.LoadObjectTemplate(objName);

                // Symbol is set again from field 11 after the templates load, so the title below
                // uses the stored symbol.
                _stockChartControl.Symbol = arry[11].Replace('\n', ' ');
                _stockChartControl.Symbol = _stockChartControl.Symbol.Replace('\r', ' ').Trim();
                try
                {
                    // The first character marks the chart kind and is left out of the title.
                    // Example: "DABC" gives "EOD Chart For ABC". An empty Symbol makes Substring
                    // throw, and the title keeps its old text.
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
                    //chart sysmbol missing store 
                    //Ignore Exeption
                }
                int cboIndex1Selected = 0;
                int cboIndex2Selected = 0;

                // IsUserEditing is cleared before the combo boxes are set below.
                _stockChartXForm.IsUserEditing = false;
                cboIndex1Selected = Convert.ToInt32(indexes.Split('#')[0]);
                cboIndex2Selected = Convert.ToInt32(indexes.Split('#')[1]);
                cboIndex2 = cboIndex2Selected;
                cboIndex1 = cboIndex1Selected;
                // changeIndex is set only for a non-zero cboIn index; a zero leaves its earlier
                // value.
                if (cboIndex1Selected > 0)
                {
                    changeIndex = true;
                }
                int cboPriceStyle = 0;
                int chartTypeIndex = 0;
                int backColor = 0;
                int foreColor = 0;
                cboPriceStyle = Convert.ToInt32(indexes.Split('#')[12]);
                chartTypeIndex = Convert.ToInt32(indexes.Split('#')[13]);
                backColor = Convert.ToInt32(indexes.Split('#')[14]);
                foreColor = Convert.ToInt32(indexes.Split('#')[15]);

                // Setting these SelectedIndex values can raise the combos' change handlers, such
                // as cboPriceStyle_SelectedIndexChanged above. That handler can rebuild series and
                // set price style parameters.
                _stockChartXForm.cboChartType.SelectedIndex = chartTypeIndex;
                _stockChartXForm.cboIn.SelectedIndex = cboIndex1Selected;
                _stockChartXForm.cboTimeDuration.SelectedIndex = cboIndex2Selected;
                _stockChartXForm.cboPriceStyle.SelectedIndex = cboPriceStyle;

                _stockChartXForm.clrBtnBack.SetColor(backColor);
                _stockChartXForm.clrBtnFore.SetColor(foreColor);
                // The templates are applied a second time, after the combo changes, so their
                // settings are the last applied to the chart.
                _stockChartControl.LoadGeneralTemplate(fileName);
                _stockChartControl.LoadObjectTemplate(objName);

                
                // chartTimer comes back on only on this successful path.
                chartTimer.Enabled = true;
                #endregion
                // The chart type now showing picks the save flag: Line and Mountain set
                // saveLineChart, and every other type sets saveOHLCChart. Neither flag is cleared
                // here.
                if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                {
                    saveLineChart = true;
                }
                else
                {
                    saveOHLCChart = true;
                }
            }
            catch
            {
                CommonUtility.ShowMessage("Invalid Operation,Cannot Load Chart.");
            }
        }

        /// <summary>
        /// Calls whenver LoadChart Button is clicked
        /// </summary>
        public void OpenSavedChard()
        {
           
            // Lets the user pick either a saved .bmp image, shown in place of the live chart, or a
            // saved .scf chart. A chart file is reloaded with the same steps as
            // OpenSavedChartByfile, after checking that its intraday or EOD kind matches the open
            // chart.
            try
            {
                #region Compare Chart is Active.
                if (_stockChartView == null)
                    _stockChartView = new StockChartView();
                String stockchartSymbol = _stockChartView._stockChartSymbol;  
                string fileNameInDefaultPath = ConfigurationService.GetSavedChartsFolder();
                OpenFileDialog openFileDialog = new OpenFileDialog();
                #region Filter
                // A compare chart can open images only.
                if (_stockChartXForm.ChartCompare)
                {
                    openFileDialog.Filter = "ImageFiles|*.bmp";
                }
                else
                {
                    openFileDialog.Filter = "Stock Chart Files|*.scf|ImageFiles|*.bmp";
                }
                #endregion
                // The dialog starts in the configured saved-charts folder. RestoreDirectory puts
                // the working directory back after the dialog closes.
                openFileDialog.InitialDirectory = fileNameInDefaultPath;
                openFileDialog.RestoreDirectory = true;
                DialogResult dialogResult = openFileDialog.ShowDialog();

                #endregion
                // Cancelling the dialog leaves everything as it was, including chartTimer.
                if (dialogResult == DialogResult.OK)
                {
                    //Switch timer Off
                    chartTimer.Enabled = false;
                    // Any selected path containing ".bmp" takes the image branch, and chartTimer
                    // stays off in that branch.
                    if (openFileDialog.FileName.Contains(".bmp"))
                    {
                        // The title is the part of the file name after its first '#'. A name
                        // without '#' makes Split('#')[1] throw, which ends in the catch with a
                        // message. Example: Charts\X#DABC_I.bmp gives DABC_I.bmp.
                        string imageTitle = openFileDialog.FileName.Split('\\')[openFileDialog.FileName.Split('\\').Length - 1].Split('#')[1];
                        // Toolbar and footer are disabled while the picture box fills the form
                        // over the live chart.
                        _stockChartXForm.pnlToolStrip.Enabled = false;
                        _stockChartXForm.pnlFooter.Enabled = false;
                        _stockChartXForm.pictureBox1.Visible = true;
                        _stockChartXForm.pictureBox1.Dock = DockStyle.Fill;
                        _stockChartXForm.pictureBox1.BackgroundImage = Image.FromFile(openFileDialog.FileName);
                        _stockChartXForm.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                        // FileName now holds the title text rather than a path.
                        openFileDialog.FileName = imageTitle;
                        // "_I" and then every '_' become spaces. DABC_I.bmp becomes "DABC .bmp",
                        // and after ".bmp" is removed below the title reads "EOD Chart for DABC ".
                        openFileDialog.FileName = openFileDialog.FileName.Replace("_I", " ");
                        openFileDialog.FileName = openFileDialog.FileName.Replace("_", " ");
                        openFileDialog.FileName = openFileDialog.FileName.Trim();

                        if (openFileDialog.FileName.StartsWith("D"))
                        {
                            _stockChartXForm.Text = "EOD Chart for " + openFileDialog.FileName.Replace(".bmp", "");
                        }
                        else
                        {
                            _stockChartXForm.Text = "Intraday Chart for " + openFileDialog.FileName.Replace(".bmp", "");
                        }
                        // The chart's context menu is emptied while the image is shown.
                        _contextMenu.MenuItems.Clear();
                    }
                    else
                    {
                        
                        #region IntraDay(I) and EOD(D) Handling.
                        // An intraday chart refuses files with "(EOD)" in the path and an EOD
                        // chart refuses files without it. Returning here switches chartTimer
                        // back on.
                        if (_stockChartControl.Symbol.StartsWith("I"))
                        {
                            if (openFileDialog.FileName.Contains("(EOD)"))
                            {
                                FileLogger.ShowInfomartion("In Intraday Charts EOD charts cannot be open.");
                                chartTimer.Enabled = true;
                                return;
                            }
                        }
                        else
                        {
                            if (!openFileDialog.FileName.Contains("(EOD)"))
                            {
                                FileLogger.ShowInfomartion("In EOD Charts Intraday charts cannot be open.");
                                chartTimer.Enabled = true;
                                return;
                            }
                        }
                        #endregion
                        //Always Load File in Line chart(Requirement )
                        _stockChartXForm.cboChartType.SelectedIndex = 0;
                        string indexes = "";
                        // The same .dat field layout and the same sidecar naming apply as in
                        // OpenSavedChartByfile.
                        string objName = openFileDialog.FileName.Replace(".scf", ".obj");
                        string strings = openFileDialog.FileName.Replace(".scf", ".dat");

                        using (StreamReader sr = new StreamReader(strings))
                        {
                            indexes = sr.ReadToEnd();
                            sr.Close();
                            sr.Dispose();
                        }
                        string[] arry = indexes.Split('#');
                        string symbol = arry[11].Replace('\n', ' ');
                        symbol = symbol.Replace('\r', ' ');
                        symbol = symbol.Trim();
                        bool contains = false;
                        // An exact match with the current Symbol skips the teardown and reload,
                        // and only templates and settings are applied.
                        if (symbol == _stockChartControl.Symbol)
                        {
                            contains = true;
                        }

                        // This is the same teardown of the current scrip as in
                        // OpenSavedChartByfile.
                        if (!contains)
                        {
                            _stockChartControl.RemoveAllSeries();
                            _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".open");
                            _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".high");
                            _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".low");
                            _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".close");
                            _stockChartControl.RemoveSeries(_stockChartControl.Symbol + ".volume");
                            _stockChartControl.ResetBarColors();

                            ScripDetails scripDetails = getUMC(_stockChartControl.Symbol);
                            _stockChartView.RemoveScrip(scripDetails.Exchange, scripDetails.ScripCode);
                            _stockChartControl.Refresh();
                            _stockChartControl.RemoveSymbolObject(_stockChartControl.Symbol);
                            _stockChartControl.Update();
                            _stockChartView.IsFeedRequiredToUpdate = true;
                            StockChartView.dictInMemory.Remove(stockchartSymbol);
                            _stockChartControl.RemoveSymbolObject(_stockChartControl.Symbol);
                        }
                        ScripDetails scripDetail = new ScripDetails();
                        scripDetail.Exchange = arry[2];
                        scripDetail.ScriptSymbol = arry[3];
                        scripDetail.Series = arry[4];
                        scripDetail.ShortName = arry[5];
                        scripDetail.ExpiryDate = arry[6];
                        scripDetail.InstrumentType = arry[7];
                        scripDetail.LongName = arry[8];
                        scripDetail.Umc = arry[9];
                        scripDetail.ScripCode = arry[10].Replace('\n', ' ');
                        scripDetail.ScripCode = scripDetail.ScripCode.Replace('\r', ' ');
                        scripDetail.ScripCode = scripDetail.ScripCode.Trim();
                        _stockChartControl.Symbol = arry[11].Replace('\n', ' ');
                        _stockChartControl.Symbol = _stockChartControl.Symbol.Replace('\r', ' ').Trim();

                        
                        
                        
                        if (!contains)
                        {
                            LoadChart(scripDetail);
                            if (_stockChartView.IsDataAvailable)
                            {
                                _stockChartView.SplitData();
                            }
                            else
                            {
                                // A load with no data returns here with chartTimer still off and
                                // no template loaded.
                                return;
                            }
                        }
                        _stockChartControl.Update();
                        // The first template load applies to the freshly loaded series.
                        _stockChartControl.LoadGeneralTemplate(openFileDialog.FileName);
                        _stockChartControl.LoadObjectTemplate(objName);

                        _stockChartControl.Symbol = arry[11].Replace('\n', ' ');
                        _stockChartControl.Symbol = _stockChartControl.Symbol.Replace('\r', ' ').Trim();
                        try
                        {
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
                            //chart Symbol missing stored in file 
                            //Ignore Exeption
                        }

                        int cboIndex1Selected = 0;
                        int cboIndex2Selected = 0;

                        _stockChartXForm.IsUserEditing = false;
                        cboIndex1Selected = Convert.ToInt32(indexes.Split('#')[0]);
                        cboIndex2Selected = Convert.ToInt32(indexes.Split('#')[1]);
                        cboIndex2 = cboIndex2Selected;
                        cboIndex1 = cboIndex1Selected;
                        if (cboIndex1Selected > 0)
                        {
                            changeIndex = true;
                        }
                        int cboPriceStyle = 0;
                        int chartTypeIndex = 0;
                        int backColor = 0;
                        int foreColor = 0;
                        cboPriceStyle = Convert.ToInt32(indexes.Split('#')[12]);
                        chartTypeIndex = Convert.ToInt32(indexes.Split('#')[13]);
                        backColor = Convert.ToInt32(indexes.Split('#')[14]);
                        foreColor = Convert.ToInt32(indexes.Split('#')[15]);

                        // These assignments can raise the combos' change handlers, which is why
                        // the templates are loaded once more below.
                        _stockChartXForm.cboChartType.SelectedIndex = chartTypeIndex;
                        _stockChartXForm.cboIn.SelectedIndex = cboIndex1Selected;
                        _stockChartXForm.cboTimeDuration.SelectedIndex = cboIndex2Selected;
                        _stockChartXForm.cboPriceStyle.SelectedIndex = cboPriceStyle;

                        _stockChartXForm.clrBtnBack.SetColor(backColor);
                        _stockChartXForm.clrBtnFore.SetColor(foreColor);

                        _stockChartControl.LoadGeneralTemplate(openFileDialog.FileName);
                        _stockChartControl.LoadObjectTemplate(objName);
                        // The timer comes back on here, as after a refusal or a failure.
                        chartTimer.Enabled = true;
                        if (_stockChartXForm.cboChartType.Text.Equals("Line") || _stockChartXForm.cboChartType.Text.Equals("Mountain"))
                        {
                            saveLineChart = true;
                        }
                        else
                        {
                            saveOHLCChart = true;
                        }
                    }
                }
            }
            catch
            {
                // Any failure, including a missing .dat file or a short field list, turns
                // chartTimer back on and shows the message.
                chartTimer.Enabled = true;
                CommonUtility.ShowMessage("Invalid Operation,Cannot Load Chart.");
            }
        }

        #endregion
    }
}
