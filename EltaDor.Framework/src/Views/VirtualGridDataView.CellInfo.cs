/*
 * Fills in the display style of one cell of a Syncfusion virtual grid each time the grid asks for
 * it. Row 0 is the header and is handed to SetColumnHeading. For data rows, the grid column is
 * mapped to a ColumnDefinition and the text is fetched through GetCellValue. The cell type,
 * alignment and images are then set, followed by default, row, alternate and trend colours. Rules
 * keyed on _form.Name come last, so they overwrite what earlier steps set, and some of them return
 * early.
 */
#region Using Directives

#region System

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Web;
using System.Resources;
using Microsoft.Win32;


#endregion

#region Syncfusion

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

#endregion

#region EltaDor

using EltaDor.DataFeed;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using EltaDor.TradeAPI;

#endregion


#endregion // "Using Directives

namespace EltaDor.Framework.Views
{
    /// <summary>
    /// This is the View Class that maps the columns in the XML file to the Grid
    /// This class inherits from the IView interface
    /// </summary>
    public partial class VirtualGridDataView : IView, IBaseView, ITradeMessageView, IDisposable
    {

        #region " Methods " // The Methods in the class

        #region GetCellInfo

        /// <summary>
        /// This method is inherited from the IView interface
        /// </summary>
        /// <param name="gridStyleInfo">A cell of the grid</param>
        /// <param name="rowIndex">An integer specifying the rowindex</param>
        /// <param name="colIndex">An integer specifying the column index</param>
        public void GetCellInfo(GridStyleInfo gridStyleInfo, int rowIndex, int colIndex)
        {
            // Filled with the quote packet's MapKey in the MarketWatchForm step and read again
            // when the symbol column checks the alert cache.
            String key = null;
            //The column headings are set
            if (rowIndex == 0)
            {
                // With a row header the first two grid columns both map to heading 0, because
                // column 0 is not decremented; without it, column 0 passes -1. For example, grid
                // column 3 gives heading 2 either way, and grid column 0 gives 0 or -1.
                if (CanShowRowHeader)
                {
                    if (colIndex - 1 >= 0)
                    {
                        colIndex = colIndex - 1;
                    }
                    this.SetColumnHeading(gridStyleInfo, colIndex);
                }
                else
                {
                    this.SetColumnHeading(gridStyleInfo, colIndex - 1);
                }
                // Header cells stop here and skip all data, image and colour handling below.
                return;
            }

            // Grid column 1 becomes selected-list position 0. Column 0 also stays at 0, so the
            // first two grid columns read the same definition.
            if (colIndex - 1 >= 0)
            {
                colIndex = colIndex - 1;
            }

            // The definition whose value and style drive the rest of the method; it can be swapped
            // and restored in the implied volatility case.
            ColumnDefinition columnDevifnition = null;
            // A value of -1 means no substitution happened; a value of 0 or more is the
            // selected-list position of the implied volatility column to restore later.
            int colIndexImp = -1;

            // Copies this view's ImpliedVolatility into the static ExpressionEvaluator property
            // before any value is fetched in this call, so that shared state is current for every
            // OptionsWatch cell.
            if (_form.Name.Equals("OptionsWatch"))
            {
                EltaDor.Framework.Services.ExpressionEvaluator.ImpliedVolatility = ImpliedVolatility;
            }
            // On OptionsWatch the implied volatility column does not show its own value. The value
            // is first fetched from the available-list entry that IndexOf finds for "THEORITICAL",
            // and the original selected position is kept in colIndexImp.
            if (_form.Name.Equals("OptionsWatch") && ((ColumnDefinition)_viewColumnProfile.SelectedColumnList[colIndex]).ID.Equals((int)Constants.FieldColumn.IMPLIEDVOLATILITY))
            {
                colIndexImp = colIndex;
                if (_viewColumnProfile.AvailableColumnList.Count > 0)
                    colIndex = _viewColumnProfile.AvailableColumnList.IndexOf("THEORITICAL");
                columnDevifnition = ((ColumnDefinition)_viewColumnProfile.AvailableColumnList[colIndex]);
            }
            else
            {
                // Grid columns beyond the selected list get no value and no styling.
                if (_viewColumnProfile.SelectedColumnList.Count > colIndex)
                {
                    columnDevifnition = ((ColumnDefinition)_viewColumnProfile.SelectedColumnList[colIndex]);
                    // colIndex changes meaning here, from selected-list position to available-list
                    // position. That is the index GetCellValue, GetFieldValue and GetColor receive
                    // below. If the available list is empty, it keeps the selected position.
                    if (_viewColumnProfile.AvailableColumnList.Count > 0)
                        colIndex = _viewColumnProfile.AvailableColumnList.IndexOf(((ColumnDefinition)_viewColumnProfile.SelectedColumnList[colIndex]));
                }
                else
                {
                    return;
                }
            }
            String cellValue = String.Empty;
            // On the market picture and depth forms the INSTRUMENTGROUP column shows a fixed "|"
            // instead of a fetched value.
            if ((_form.Name.Equals("MarketWatchForm")||_form.Name.Equals("MainForm")||_form.Name.Equals("MarketPicture")||_form.Name.Equals("AdvanceMarketPicture")||_form.Name.Equals("MarketDepth")) && (columnDevifnition.ID.Equals((int)Constants.FieldColumn.INSTRUMENTGROUP)))
            {
                cellValue = "|";
            }
            else
            {
                // rowIndex - 1 turns the grid row into a zero-based data row, since grid row 0 is
                // the header; grid row 1 reads data row 0.
                cellValue = GetCellValue(columnDevifnition, rowIndex - 1, colIndex);
            }
            // On OptionChain a strike price that is empty or not positive is replaced by
            // _ltpFromHistory, so the strike column always shows a number.
            if(_form.Name.Equals("OptionChain") && columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE))
            {
                if (string.IsNullOrEmpty(cellValue) || Convert.ToDouble(cellValue) <= 0)
                {
                    cellValue = _ltpFromHistory.ToString();
                }
            }
            // colIndexImp is only set when the implied-volatility column was substituted, in which
            // case this BUY/SELL step runs.
            if (colIndexImp >= 0)
            {
                // buySell holds the theoretical value fetched above. It is compared with the LTP
                // of the same row, and an empty LTP counts as "0". For example, theoretical 12.5
                // with LTP 10 gives "BUY", with LTP 15 gives "SELL", and with LTP 12.5 gives an
                // empty cell.
                string buySell = cellValue;
                if (_viewColumnProfile.AvailableColumnList.Count > 0)
                    colIndex = _viewColumnProfile.AvailableColumnList.IndexOf("LTP");
                columnDevifnition = ((ColumnDefinition)_viewColumnProfile.AvailableColumnList[colIndex]);
                cellValue = GetCellValue(columnDevifnition, rowIndex - 1, colIndex);
                if (string.IsNullOrEmpty(cellValue))
                {
                    cellValue = "0";
                    
                }
                if (Convert.ToDouble(buySell) > Convert.ToDouble(cellValue))
                {
                    cellValue = "BUY";
                }
                else if (Convert.ToDouble(buySell) < Convert.ToDouble(cellValue))
                {
                    cellValue = "SELL";
                }
                else
                {
                    cellValue = "";
                }
                // Switches back to the implied volatility column's own definition and
                // available-list index, so the styling below treats the cell as that column while
                // showing the BUY or SELL text.
                columnDevifnition = ((ColumnDefinition)_viewColumnProfile.SelectedColumnList[colIndexImp]);
                colIndex = _viewColumnProfile.AvailableColumnList.IndexOf(columnDevifnition);
            }
            // Only non-image columns receive text; image columns get their picture from the image
            // steps below.
            if (columnDevifnition.ColumnType != ColumnType.Image && columnDevifnition.ColumnType != ColumnType.EqualImage)
            {
                // Net Position forms are matched by their caption Text rather than by Name; their
                // cells are single-line with an ellipsis.
                if (_form.Text.Contains("Net Position"))
                {
                    gridStyleInfo.CellValue = cellValue;
                    gridStyleInfo.WrapText = false;
                    gridStyleInfo.Trimming = StringTrimming.EllipsisCharacter;
                }
                else
                {
                    if (_form.Name.Equals("AdminMessages") && columnDevifnition.ID.Equals((int)Constants.FieldColumn.DESCRIPTION) && !string.IsNullOrEmpty(cellValue) && (cellValue.Contains(" : ") || cellValue.Contains("\n")))
                    {
                        // Keeps the text after the first colon, trimmed, and joins lines with ",
                        // ". For example, "Order : placed\nok" becomes "placed, ok". A value with
                        // only a line break and no colon is kept whole, because IndexOf gives -1
                        // and Substring starts at 0.
                        gridStyleInfo.CellValue = cellValue.Substring(cellValue.IndexOf(':') + 1).Trim().Replace("\n", ", ");
                        gridStyleInfo.WrapText = true;
                        gridStyleInfo.Trimming = StringTrimming.None;
                    }
                    else if (_form.Name.Equals("MessageLog") && columnDevifnition.ID.Equals((int)Constants.FieldColumn.DESCRIPTION) && !string.IsNullOrEmpty(cellValue) && (cellValue.Contains("\n")))
                    {
                        // MessageLog descriptions keep their full text; only line breaks become ",
                        // " and the cell wraps.
                        gridStyleInfo.CellValue = cellValue.Replace("\n", ", ");
                        gridStyleInfo.WrapText = true;
                        gridStyleInfo.Trimming = StringTrimming.None;
                    }
                    else if (_form.Name.Equals("DPHoldingReport") && (columnDevifnition.ID.Equals(3178) || columnDevifnition.ID.Equals(3179)) && !string.IsNullOrEmpty(cellValue) && (!cellValue.Equals("0") && !cellValue.Contains("--")))
                    {
                        // Shows these two DPHoldingReport columns with exactly two decimals, for
                        // example "7.5" as "7.50". A value of "0", or one containing "--", is
                        // shown as it stands.
                        gridStyleInfo.CellValue = String.Format("{0:f2}", Convert.ToDouble(cellValue));
                        gridStyleInfo.WrapText = false;
                        gridStyleInfo.Trimming = StringTrimming.EllipsisCharacter;
                    }
                    else
                    {
                    gridStyleInfo.CellValue = cellValue;
                    gridStyleInfo.WrapText = false;
                    gridStyleInfo.Trimming = StringTrimming.EllipsisCharacter;
                }
            }
            }
            else if (columnDevifnition.ColumnType == ColumnType.Image || columnDevifnition.ColumnType == ColumnType.EqualImage)
            {
                // Marks the cell as an image; the picture itself is chosen further down from the
                // column type and the value.
                gridStyleInfo.CellType = GridCellTypeName.Image;
            }
            if (columnDevifnition.ColumnType == ColumnType.ComboBox || columnDevifnition.ColumnType == ColumnType.EditableDropDown)
            {
                // ComboBox and EditableDropDown columns are drawn as two-state checkboxes with
                // "True" and "False" values, and their text is set to "True" after the value
                // assigned above.
                gridStyleInfo.CheckBoxOptions = new GridCheckBoxCellInfo("True", "False", "", false);
                gridStyleInfo.CellType = GridCellTypeName.CheckBox;
                gridStyleInfo.TriState = false;
                gridStyleInfo.AllowEnter = true;
                gridStyleInfo.Enabled = true;
                gridStyleInfo.Text = "True";
            }
            // Any type other than CheckBox or Header is replaced by Static here, including the
            // Image type set above; the picture is then supplied through ImageList and ImageIndex.
            if (gridStyleInfo.CellType != GridCellTypeName.CheckBox && gridStyleInfo.CellType != GridCellTypeName.Header)
            {
                gridStyleInfo.CellType = GridCellTypeName.Static;
            }

            // Matches the definition's Alignment text exactly in upper case. Any other text,
            // including null, falls to Left.
            switch (columnDevifnition.Alignment)
            {
                case "CENTER":
                    gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
                    break;
                case "LEFT":
                    gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
                    break;
                case "RIGHT":
                    gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                    break;
                default:
                    gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
                    break;
            }

            int index = -1;
            if (columnDevifnition.ColumnType.Equals(ColumnType.Image))
            {                
                gridStyleInfo.ImageSizeMode = GridImageSizeMode.Stretch;
                // The application image list is assigned first and is replaced by the trend list
                // only when a trend key is found.
                gridStyleInfo.ImageList = EltaDorApplication.ImageList;
                // "+" and "-" choose the matching trend images. "=" gets its image only on the
                // DATAWINDOW form, compared case-insensitively. Any other value leaves index at
                // -1, so no image index is set here.
                switch (cellValue)
                {
                    case "+":
                        index = _trendImageList.Images.IndexOfKey("+");
                        break;
                    case "-":
                        index = _trendImageList.Images.IndexOfKey("-");
                        break;
                    case "=":
                        if (_form.Name.ToUpper().Equals("DATAWINDOW"))
                        {
                            index = _trendImageList.Images.IndexOfKey("=");
                        }
                        else
                        {
                            index = -1;
                        }
                        break;
                }
                if (index >= 0)
                {
                    gridStyleInfo.ImageList = _trendImageList;
                    gridStyleInfo.ImageIndex = index;                    
                }
            }
            else if (columnDevifnition.ColumnType.Equals(ColumnType.EqualImage))
            {
                // Looks up the image named by the definition's EqualImageKey in the application
                // image list; a missing key gives -1 and the cell keeps no image index.
                int equalindex = EltaDor.Framework.EltaDorApplication.ImageList.Images.IndexOfKey(columnDevifnition.EqualImageKey);
                if (equalindex >= 0)
                {
                    gridStyleInfo.ImageList = EltaDorApplication.ImageList;
                    gridStyleInfo.ImageIndex = equalindex;
                }
            }

            // Colours are chosen in steps: view defaults, then the row colour from GetColor, then
            // the alternate row colour, then trend or form rules. Each later step wins.
            Color backColor = this.BackGroundColor;
            Color foreColor = this.ForeGroundColor;

            if (this.RowColorChange)
            {
                //Get Back Color and Fore Color
                if (_form.Name.Equals("Day52WeekHighLow"))
                {
                    if (columnDevifnition.Section == null || !columnDevifnition.Section.ToUpper().Equals("DATAWINDOW"))
                    {
                        // GetColor receives the grid row, not the data row, and the available-list
                        // column index. A null result keeps the default colours.
                        RowColorEventArgs lineInfo = this.GetColor(rowIndex, colIndex);

                        if (lineInfo != null)
                        {
                            backColor = lineInfo.RowBackColor;
                            foreColor = lineInfo.RowForeColor;
                        }
                    }
                }
                else
                {
                    if (!columnDevifnition.Section.ToUpper().Equals("DATAWINDOW"))
                    {
                        // Same row colour lookup for every other form; columns of the DATAWINDOW
                        // section keep the view defaults.
                        RowColorEventArgs rowColor = this.GetColor(rowIndex, colIndex);

                        if (rowColor != null)
                        {
                            backColor = rowColor.RowBackColor;
                            foreColor = rowColor.RowForeColor;
                        }
                    }
                }
            }
            if (AlternateRowColorRequired)
            {
                // Even grid rows take the alternate colours and override any colour from GetColor.
                // Row 0 is the header, so grid row 1 keeps its colour and grid row 2 is the first
                // alternate row.
                if (rowIndex % 2 == 0)
                {
                    backColor = AlternativeRowColor;
                    foreColor = AlternativeRowForeColor;
                }
            }

            if (columnDevifnition.IsChangeColor)
            {
                //Update the colors
                String compareKey;
                bool isNumeric;

                // Compares on FieldToCompare when it is not blank, otherwise on the column's own
                // Key. A key containing "[" is fetched as numeric.
                compareKey = columnDevifnition.FieldToCompare.Trim().Equals("") ? columnDevifnition.Key : columnDevifnition.FieldToCompare;
                isNumeric = compareKey.Contains("[");

                string transColor;
                // Fetches the data row's value for the compare field as a "Number". Only the
                // results "+" and "-" change the colours below.
                transColor = _listData.GetFieldValue(rowIndex - 1, colIndex, compareKey, "Number", isNumeric, true, columnDevifnition.Section, columnDevifnition).ToString();

                if (transColor == "+")
                {
                    // A Transparent trend background means the row background shows through, while
                    // the trend text colour still applies.
                    if (System.Drawing.Color.Transparent == _trendUpBackColor)
                    {
                        gridStyleInfo.BackColor = backColor;
                    }
                    else
                    {
                        gridStyleInfo.BackColor = _trendUpBackColor;
                    }
                    gridStyleInfo.TextColor = _trendUpForeColor;
                }
                else if (transColor == "-")
                {
                    if (System.Drawing.Color.Transparent == _trendDownBackColor)
                    {
                        gridStyleInfo.BackColor = backColor;
                    }
                    else
                    {
                        gridStyleInfo.BackColor = _trendDownBackColor;
                    }
                    gridStyleInfo.TextColor = _trendDownForeColor;
                    
                }
                else
                {
                    // A value other than "+" or "-" uses the row colours chosen above.
                    gridStyleInfo.BackColor = backColor;
                    gridStyleInfo.TextColor = foreColor;
                }
            }
            else
            {
                
                // Every column without a trend colour starts from the row background; the form
                // rules below may then replace the background or set the text colour.
                gridStyleInfo.BackColor = backColor;

                if (_form.Name.Equals("MainForm") || _form.Name.Equals("MarketDepth") || _form.Name.Equals("AdvanceMarketPicture") || _form.Name.Equals("MarketPicture"))
                {
                    // SELL is tested before BUY, so a key containing both gets red text. Columns
                    // that match none of the three tests get no text colour from this branch.
                    if (columnDevifnition.Key.ToUpper().Contains("SELL"))
                        gridStyleInfo.TextColor = System.Drawing.Color.Red;
                    else if (columnDevifnition.Key.ToUpper().Contains("BUY"))
                        gridStyleInfo.TextColor = System.Drawing.Color.Blue;
                    else if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.INSTRUMENTGROUP))
                        gridStyleInfo.TextColor = Color.Black;
                }
                else if (PreferencesController.M2MBPLColorInNP && _form.Name.Equals("NetPositionIntegratedForm") && _listData.RowCount > 1 && !cellValue.Equals("---------") && (columnDevifnition.ID.Equals(3062) || columnDevifnition.ID.Equals((int)Constants.FieldColumn.BPL) || columnDevifnition.ID.Equals((int)Constants.FieldColumn.M2MBOOKPL)))
                {
                    // Covers the profit and loss colours on NetPositionIntegratedForm when the
                    // preference is on, there is more than one row and the value is not the
                    // "---------" placeholder. A value that fails to convert is caught, which
                    // leaves the row background and no text colour.
                    try
                    {
                        if (!string.IsNullOrEmpty(cellValue) && Convert.ToDouble(cellValue) > 0)
                        {
                            // The configured list holds RGB triples in this order: profit back,
                            // profit fore, loss back, loss fore. With fewer than 6 values the grey
                            // and green defaults are used.
                            if (ConfigurationService.M2MBPLColor.Count < 6)
                            {
                            gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
                            gridStyleInfo.TextColor = System.Drawing.Color.FromArgb(0, 125, 0);
                        }
                        else
                        {
                                // For example, a list starting "200,255,200,0,100,0" gives a
                                // background of RGB(200,255,200) and a text colour of RGB(0,100,0)
                                // for a profit.
                                gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(ConfigurationService.M2MBPLColor[0]), Convert.ToInt32(ConfigurationService.M2MBPLColor[1]), Convert.ToInt32(ConfigurationService.M2MBPLColor[2]));
                                gridStyleInfo.TextColor = System.Drawing.Color.FromArgb(Convert.ToInt32(ConfigurationService.M2MBPLColor[3]), Convert.ToInt32(ConfigurationService.M2MBPLColor[4]), Convert.ToInt32(ConfigurationService.M2MBPLColor[5]));
                        }
                    }
                        else if (!string.IsNullOrEmpty(cellValue) && Convert.ToDouble(cellValue) < 0)
                    {
                            // The loss colours need indexes 6 to 11. A shorter list uses the grey
                            // and red defaults.
                            if (ConfigurationService.M2MBPLColor.Count < 12)
                            {
                            gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
                            gridStyleInfo.TextColor = System.Drawing.Color.FromArgb(125, 0, 0);
                        }
                        else
                        {
                                gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(ConfigurationService.M2MBPLColor[6]), Convert.ToInt32(ConfigurationService.M2MBPLColor[7]), Convert.ToInt32(ConfigurationService.M2MBPLColor[8]));
                                gridStyleInfo.TextColor = System.Drawing.Color.FromArgb(Convert.ToInt32(ConfigurationService.M2MBPLColor[9]), Convert.ToInt32(ConfigurationService.M2MBPLColor[10]), Convert.ToInt32(ConfigurationService.M2MBPLColor[11]));
                            }
                        }
                        else if (string.IsNullOrEmpty(cellValue) || Convert.ToDouble(cellValue) == 0)
                        {
                            // A zero or empty value changes only the background: grey by default,
                            // or the profit background from entries 0 to 2 when the list has at
                            // least 5 entries. No text colour is set.
                            if (ConfigurationService.M2MBPLColor.Count < 5)
                            {
                                gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);                                
                            }
                            else
                            {
                                gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(ConfigurationService.M2MBPLColor[0]), Convert.ToInt32(ConfigurationService.M2MBPLColor[1]), Convert.ToInt32(ConfigurationService.M2MBPLColor[2]));                                
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (_form.Name.Equals("DPHoldingReport") && (columnDevifnition.ID.Equals(3062) || columnDevifnition.ID.Equals(3177) || columnDevifnition.ID.Equals(3178) || columnDevifnition.ID.Equals(3179)) && _listData.RowCount > 1 && !cellValue.Equals("---------"))
                                  {
                    // DPHoldingReport amounts get blue text when positive and red text when
                    // negative; a zero value gets no text colour here.
                    if (!string.IsNullOrEmpty(cellValue) && Convert.ToDouble(cellValue) > 0)
                    {
                        gridStyleInfo.TextColor = System.Drawing.Color.FromArgb(50, 50, 225);
                    }
                    else if (!string.IsNullOrEmpty(cellValue) && Convert.ToDouble(cellValue) < 0)
                    {
                        gridStyleInfo.TextColor = System.Drawing.Color.FromArgb(225, 50, 50);
                    }                    
                }
                else if (_form.Name.Equals("CombinedMarketDepth"))
                {
                    // Tints cells holding one of the listed exchange names in one of two colours
                    // by group; other cells keep the row background.
                    if (cellValue.Equals("NSE") || cellValue.Equals("CDNSE") || cellValue.Equals("FONSE") || cellValue.Equals("MCX"))
                    {
                        gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(250, 250, 210);
                    }
                    else if (cellValue.Equals("BSE") || cellValue.Equals("MCXSX") || cellValue.Equals("FOBSE") || cellValue.Equals("NCDEX"))
                    {
                        gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(210, 250, 250);
                    }
                    gridStyleInfo.TextColor = foreColor;
                }
                else if (_form.Name.Equals("AdminMessages"))
                {
                    // The ENTERBY column is underlined and bold, coloured by its text compared
                    // case-insensitively. Values other than BUY, SELL and BASKETTRADING get no
                    // text colour.
                    if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.ENTERBY))
                    {
                        gridStyleInfo.Font.FontStyle = System.Drawing.FontStyle.Underline;
                        gridStyleInfo.Font.Bold = true;
                        if (cellValue.ToUpper().Equals("BUY"))
                        {
                            gridStyleInfo.TextColor = System.Drawing.Color.FromArgb(50, 50, 225);
                        }
                        else if (cellValue.ToUpper().Equals("SELL"))
                        {
                            gridStyleInfo.TextColor = System.Drawing.Color.FromArgb(225, 50, 50);
                        }
                        else if (cellValue.ToUpper().Equals("BASKETTRADING"))
                        {
                            gridStyleInfo.TextColor = System.Drawing.Color.DarkGreen;
                        }
                    }
                    else
                    {
                    gridStyleInfo.TextColor = foreColor;
                }
            }
                else
                {
                    gridStyleInfo.TextColor = foreColor;
            }
            }

            // With a row header, the first selected column always gets black text, overriding
            // every colour set above.
            if (CanShowRowHeader && columnDevifnition.Equals(_viewColumnProfile.SelectedColumnList[0]))
            {
                gridStyleInfo.TextColor = Color.Black;
            }

            // Set only by the MarketWatchForm and OptionChain steps. The SetColor calls below can
            // receive null when the row's item is not a QuotePacket.
            QuotePacket quotepacket = null;
            if (_form.Name.Equals("MarketWatchForm"))
            {
                try
                {
                    // Reads the data item for the data row; an item that is not a QuotePacket
                    // skips alert colouring.
                    object data = _listData.GetDataItem(rowIndex - 1);
                    quotepacket = data as QuotePacket;
                    if (quotepacket != null)
                    {
                        key = quotepacket.MapKey;
                        // The alert colour applies when the cache holds this packet's key or the
                        // "Exchange!Default" entry. AlertDetails is parsed as an HTML colour, so
                        // "#FF0000" gives red. A non-black colour covers the whole row when the
                        // preference is set; otherwise it covers only the listed identification
                        // columns.
                        if (AlertServices.AlertCache.ContainsKey(quotepacket.MapKey) || AlertServices.AlertCache.ContainsKey("Exchange!Default"))
                        {
                            var alertColor = quotepacket.AlertDetails;
                            if (!string.IsNullOrEmpty(alertColor))
                            {
                                string hexaColor = alertColor.ToString();
                                backColor = System.Drawing.ColorTranslator.FromHtml(hexaColor);
                                if (backColor != System.Drawing.Color.Black)
                                {
                                    if (PreferencesController.IsCompleteRowColorOnSecurityAlert)
                                    {
                                        gridStyleInfo.BackColor = backColor;
                                    }
                                    else if (columnDevifnition.Key.ToUpper().Equals("EXCHANGE") ||
                                        columnDevifnition.Key.ToUpper().Equals("SYMBOL") ||
                                        columnDevifnition.Key.ToUpper().Equals("SEREXP") ||
                                        columnDevifnition.Key.ToUpper().Equals("INSTRUMENTNAME") ||
                                        columnDevifnition.Key.ToUpper().Equals("INSTRUMENTGROUP") ||
                                        columnDevifnition.Key.ToUpper().Equals("CODE") ||
                                        columnDevifnition.Key.ToUpper().Equals("STRIKEPRICE") ||
                                        columnDevifnition.Key.ToUpper().Equals("OPTIONTYPE") ||
                                        columnDevifnition.Key.ToUpper().Equals("SCRIPNAME") ||
                                        columnDevifnition.Key.ToUpper().Equals("REMARKS"))
                                    {
                                        gridStyleInfo.BackColor = backColor;
                                    }
                                }
                                else
                                {
                                    // A black alert colour is applied to every column regardless
                                    // of the whole-row preference.
                                    backColor = System.Drawing.ColorTranslator.FromHtml(hexaColor);
                                    gridStyleInfo.BackColor = backColor;
                                }
                            }
                        }
                    }
                    // The %CHANGE cell shows its value rounded to two decimals.
                    if (columnDevifnition.Key == "%CHANGE" && cellValue != "")
                    {
                        // Math.Round on a decimal rounds midpoints to even, so "1.2345" shows 1.23
                        // and "1.245" shows 1.24. A conversion error, or any error in the alert
                        // step above, is caught and leaves the cell as already set.
                        cellValue = System.Math.Round(Convert.ToDecimal(cellValue), 2).ToString();
                        gridStyleInfo.CellValue = cellValue;
                    }
                }
                catch
                { }
            }
            // On MarketWatchForm, SetColor gives the PCHANGE column its heat map colours only when
            // the preference is on. Any column titled "HEAT MAP" always gets them.
            if (_form.Name.Equals("MarketWatchForm") && columnDevifnition.ID.Equals((int)Constants.FieldColumn.PCHANGE) && PreferencesController.IsEnableHeatMapOnMW)
            {
                this.SetColor(gridStyleInfo, quotepacket);
            }
            if (_form.Name.Equals("MarketWatchForm") && columnDevifnition.DisplayText.ToUpper().Equals("HEAT MAP"))
            {
                this.SetColor(gridStyleInfo, quotepacket);
            }
            // When symbol trend colouring is off, the symbol column leaves the method here. At
            // this point backColor may hold the alert colour parsed above, so an alerted symbol
            // keeps that tint unless the heat map preference sends it to SetColor.
            if (_form.Name.Equals("MarketWatchForm") && columnDevifnition.Key.ToUpper().Equals("SYMBOL") && !PreferencesController.IsSymbolTrendColorOnOFF)
            {
                try
                {
                    if (PreferencesController.IsEnableHeatMapOnMW)
                    {
                        this.SetColor(gridStyleInfo, quotepacket);
                    }
                    else if (key != null && AlertServices.AlertCache.ContainsKey(key))
                    {
                        gridStyleInfo.BackColor = backColor;
                        gridStyleInfo.TextColor = foreColor;
                    }
                    else
                    {
                        gridStyleInfo.BackColor = backColor;
                        gridStyleInfo.TextColor = foreColor;
                    }
                    return;
                }
                catch
                {
                    gridStyleInfo.BackColor = backColor;
                    gridStyleInfo.TextColor = foreColor;
                    return;
                }
            }
            else if (_form.Name.Equals("BestFiveForm"))
            {
                // Columns whose key contains BUY use the view foreground colour, and all others
                // use SellForeGroundColor. The method then returns.
                if (columnDevifnition.Key.ToUpper().Contains("BUY"))
                    gridStyleInfo.TextColor = foreColor;
                else
                    gridStyleInfo.TextColor = SellForeGroundColor;
                return;
            }
            else if (_form.Name.Equals("OptionsWatch"))
            {
                // The implied volatility cell now holds the BUY or SELL text from the substitution
                // above. Any other non-empty text gets a black background, and an empty cell is
                // left as it is.
                if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.IMPLIEDVOLATILITY) && !string.IsNullOrEmpty(cellValue))
                {
                    if (cellValue.Equals("BUY"))
                    {
                        gridStyleInfo.BackColor = System.Drawing.Color.Blue;
                    }
                    else if (cellValue.Equals("SELL"))
                    {
                        gridStyleInfo.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        gridStyleInfo.BackColor = System.Drawing.Color.Black;
                    }
                    gridStyleInfo.Font.Underline = true;
                }
                // Shades the option type column by its text; values other than ITM, OTM and ATM
                // keep their earlier background.
                if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.OPTIONTYPE) && !string.IsNullOrEmpty(cellValue))
                {
                    if (cellValue.Equals("ITM"))
                    {
                    gridStyleInfo.BackColor = System.Drawing.Color.LightBlue;
                    }
                    else if (cellValue.Equals("OTM"))
                    {
                        gridStyleInfo.BackColor = System.Drawing.Color.LightPink;
                }
                    else if (cellValue.Equals("ATM"))
                    {
                        gridStyleInfo.BackColor = System.Drawing.Color.Black;
                    }
                }
                if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.THEORITICAL))
                {
                    // The theoretical column is greyed whenever a non-zero implied volatility has
                    // been entered; otherwise it uses the row background.
                    if (ImpliedVolatility != 0.00)
                {
                        gridStyleInfo.BackColor = System.Drawing.Color.DarkGray;
                }
                else
                {
                        gridStyleInfo.BackColor = backColor;
                }
            }
        }
            else if (_form.Name.Equals("OptionChain"))
            {
                // Every column except 3152 reads the row's call packet. The PUTLTP column swaps it
                // for the put packet found by the call's ScripCode, so its heat map and shading
                // use put data.
                if (!columnDevifnition.ID.Equals(3152))
                {
                    object call = _listData.GetDataItem(rowIndex - 1);
                    quotepacket = call as QuotePacket;
                    if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.PUTLTP))
                    {                        
                        quotepacket = (QuotePacket)_listData.GetPutPacketOptionChain(quotepacket.ScripCode);
                    }
                }
                // OptionChain text starts black; the heat map step below may recolour it.
                gridStyleInfo.TextColor = System.Drawing.Color.Black;
                if (columnDevifnition.ID.Equals(3152) || columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE))
                {
                        // Columns 3152 and strike price get a fixed background that the moneyness
                        // step below keeps, except on an exact strike match.
                        gridStyleInfo.BackColor = System.Drawing.Color.LightSalmon;
                    if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE))
                    {
                        // _UnderlyingPrice is a field, not a local. Each strike price cell
                        // refreshes it from UNDERLYINGPRICE, or from _ltpFromHistory when that is
                        // empty or not positive, and cells drawn afterwards shade against the last
                        // value stored.
                        if (string.IsNullOrEmpty(quotepacket.getFieldValue("UNDERLYINGPRICE")) || Convert.ToDouble(quotepacket.getFieldValue("UNDERLYINGPRICE")) <= 0)
                        {
                            _UnderlyingPrice = _ltpFromHistory;
                        }
                        else
                        {
                            _UnderlyingPrice = Convert.ToDouble(quotepacket.getFieldValue("UNDERLYINGPRICE"));
                        }
                    }
                                    }
                //SetHeatMap
                if (quotepacket != null && !string.IsNullOrEmpty(cellValue) && Convert.ToDouble(quotepacket.getFieldValue("NetChange")) != 0)
                {                    
                    // Only columns 3136 and PUTLTP get heat map text colours, and only when the
                    // packet's NetChange is non-zero and the cell is not empty.
                    if (columnDevifnition.ID.Equals(3136) || columnDevifnition.ID.Equals((int)Constants.FieldColumn.PUTLTP))
                    {
                        this.SetForeColorHeatMap(gridStyleInfo, quotepacket);
                                }
                            }

                // Shades by comparing the underlying price with the row's strike. For example,
                // with an underlying of 100, a strike of 95 makes the listed columns LightBlue and
                // all others LightGray; a strike of 105 reverses this; a strike of 100 makes the
                // whole row LightYellow.
                if (quotepacket != null && _UnderlyingPrice > 0)
                {
                    if (_UnderlyingPrice > Convert.ToDouble(quotepacket.getFieldValue("StrikePrice")))
                    {
                        if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.PUTLTP) ||
                        columnDevifnition.ID.Equals(3152) ||
                        columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE) ||
                        columnDevifnition.ID.Equals(3137) ||
                        columnDevifnition.ID.Equals(3138) ||
                        columnDevifnition.ID.Equals(3139) ||
                        columnDevifnition.ID.Equals(3140) ||
                        columnDevifnition.ID.Equals(3141) ||
                        columnDevifnition.ID.Equals(3142) ||
                        columnDevifnition.ID.Equals(3143) ||
                        columnDevifnition.ID.Equals(3144) ||
                        columnDevifnition.ID.Equals(3145) ||
                        columnDevifnition.ID.Equals(3146) ||
                        columnDevifnition.ID.Equals(3147) ||
                        columnDevifnition.ID.Equals(3148) ||
                        columnDevifnition.ID.Equals(3149) ||
                        columnDevifnition.ID.Equals(3150) ||
                        columnDevifnition.ID.Equals(3155))
                        {
                            // The 3152 and strike price columns are in the list only so that they
                            // keep their salmon background.
                            if (!columnDevifnition.ID.Equals(3152) && !columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE))
                            {
                                gridStyleInfo.BackColor = System.Drawing.Color.LightBlue;
                            }
                        }
                        else
                        {
                            gridStyleInfo.BackColor = System.Drawing.Color.LightGray;
                        }
                    }
                    else if (_UnderlyingPrice == Convert.ToDouble(quotepacket.getFieldValue("StrikePrice")))
                    {
                        // An exact match of the two doubles shades every column, including the
                        // strike columns, overriding their salmon background.
                        gridStyleInfo.BackColor = System.Drawing.Color.LightYellow;
                    }
                    else
                    {
                        if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.PUTLTP) ||
                        columnDevifnition.ID.Equals(3152) ||
                        columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE) ||
                        columnDevifnition.ID.Equals(3137) ||
                        columnDevifnition.ID.Equals(3138) ||
                        columnDevifnition.ID.Equals(3139) ||
                        columnDevifnition.ID.Equals(3140) ||
                        columnDevifnition.ID.Equals(3141) ||
                        columnDevifnition.ID.Equals(3142) ||
                        columnDevifnition.ID.Equals(3143) ||
                        columnDevifnition.ID.Equals(3144) ||
                        columnDevifnition.ID.Equals(3145) ||
                        columnDevifnition.ID.Equals(3146) ||
                        columnDevifnition.ID.Equals(3147) ||
                        columnDevifnition.ID.Equals(3148) ||
                        columnDevifnition.ID.Equals(3149) ||
                        columnDevifnition.ID.Equals(3150) ||
                        columnDevifnition.ID.Equals(3155))
                        {
                            if (!columnDevifnition.ID.Equals(3152) && !columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE))
                            {
                                gridStyleInfo.BackColor = System.Drawing.Color.LightGray;
                            }
                        }
                        else
                        {
                            gridStyleInfo.BackColor = System.Drawing.Color.LightBlue;
                        }
                    }        
                    
                }
                else
                {
                    // With no packet, or no positive underlying price, the row is shaded as if the
                    // underlying were below the strike: the listed columns gray and the others
                    // blue.
                    if (columnDevifnition.ID.Equals((int)Constants.FieldColumn.PUTLTP) ||
                    columnDevifnition.ID.Equals(3152) ||
                    columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE) ||
                    columnDevifnition.ID.Equals(3137) ||
                    columnDevifnition.ID.Equals(3138) ||
                    columnDevifnition.ID.Equals(3139) ||
                    columnDevifnition.ID.Equals(3140) ||
                    columnDevifnition.ID.Equals(3141) ||
                    columnDevifnition.ID.Equals(3142) ||
                    columnDevifnition.ID.Equals(3143) ||
                    columnDevifnition.ID.Equals(3144) ||
                    columnDevifnition.ID.Equals(3145) ||
                    columnDevifnition.ID.Equals(3146) ||
                    columnDevifnition.ID.Equals(3147) ||
                    columnDevifnition.ID.Equals(3148) ||
                    columnDevifnition.ID.Equals(3149) ||
                    columnDevifnition.ID.Equals(3150) ||
                    columnDevifnition.ID.Equals(3155))
                    {
                        if (!columnDevifnition.ID.Equals(3152) && !columnDevifnition.ID.Equals((int)Constants.FieldColumn.STRIKEPRICE))
                        {
                            gridStyleInfo.BackColor = System.Drawing.Color.LightGray;
                        }
                    }
                    else
                    {
                        gridStyleInfo.BackColor = System.Drawing.Color.LightBlue;
                    }
                }
            }
            else if (_form.Name.Equals("TopGainersAndLosersForm"))
            {
                // Gives alternating white and RGB(225,255,255) backgrounds by grid row, replacing
                // any colour set earlier for these rows.
                if (rowIndex % 2 == 0)
                {
                    gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                }
                else
                {
                    gridStyleInfo.BackColor = System.Drawing.Color.FromArgb(225, 255, 255);
            }
        }
        }
        #endregion
        #endregion " Methods "
    }
}
