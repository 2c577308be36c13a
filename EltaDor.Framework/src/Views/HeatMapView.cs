namespace EltaDor.Framework.Views
{
    #region using directives
    using System;    
    using System.Collections;    
    using System.Windows.Forms; 
    using System.Resources;
    using EltaDor.DataFeed;
    using EltaDor.DAL;
    using EltaDor.DataFeed.Util;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework;
    using Syncfusion.Windows.Forms.Grid;
    using System.Drawing;
    using System.Linq;


    #endregion 

    /// <summary>
    /// Heat map view showing the quotes in a five column grid coloured by their percentage change.
    /// </summary>
    public class HeatMapView : IBaseView
    {
        #region private members

        /// <summary>
        /// Holds packets in display order; index i shows at grid row i / 5 + 1 and column i % 5 +
        /// 1, so sorting or inserting moves cells.
        /// </summary>
        private ArrayList _data;

        private string _viewName;

        private ArrayList _lstCol;

        /// <summary>
        /// Colours for negative change, indexed 0 to 9 by the whole-number part of the percentage;
        /// each entry is an "r,g,b" string.
        /// </summary>
        private ArrayList _lstCol1;

        private GridControl _grid;

        /// <summary>
        /// Index into _data, not a grid cell; it can point past the end after data is cleared, so
        /// reads go through GetSelectedItem.
        /// </summary>
        private int iselectedPacket = 0;

        #endregion
        
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ViewName">view name</param>
        /// <param name="lstColor">colours for positive change</param>
        /// <param name="lstColor1">colours for negative change</param>
        /// <param name="grid">grid showing the view</param>
        public HeatMapView(string ViewName, ArrayList lstColor, ArrayList lstColor1, GridControl grid)
        {
            //view type
            _viewName = ViewName;
            _grid = grid;
            _lstCol = lstColor;
            _lstCol1 = lstColor1;
            _data = new ArrayList();
        }

        /// <summary>
        /// Property holds the row count for the view
        /// </summary>
        public int RowCount
        {
            get 
            {
                // Integer division drops a partial last row, so one row is added when the count is
                // not a multiple of five; 12 packets give 3 rows, 10 give 2.
                if ((_data.Count / 5d) == _data.Count / 5)
                {
                    return _data.Count / 5;
                }
                else
                {
                    return _data.Count / 5 + 1;
                }
            }
        }
        public int SelectedPacket
        {
            set 
            { 
                iselectedPacket = value;
                // The controller is only updated when the index hits a packet; an out-of-range
                // index leaves the previous selection in place.
                if (GetSelectedItem() != null)
                {
                    EltaDorApplication.ApplicationController.SelectedPacket = this.GetSelectedItem() as IPacket;
                    EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = this.GetSelectedItem() as IPacket;

                }
            }
        }

        #region Events

        public event FormResize FormSizeEvent;

        #endregion

        /// <summary>
        /// sorts the data based on the %change
        /// </summary>
        public void SortData()
        {
            Type dtType = typeof(double);
            PacketComparer comparer;
            lock (_data)
            {
                // Sorts by the double value of %Change; the flag passed as true fixes the sort
                // direction the heat map shows.
                comparer = new PacketComparer("%Change", true, dtType, "QP");
                try
                {
                    _data.Sort(comparer);
                    // Cached cell styles must be dropped after reordering, or cells keep the
                    // colour of the packet that sat there before.
                    _grid.ResetVolatileData();                   
                    _grid.Invalidate();                    
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// return selected packet
        /// </summary>
        /// <returns></returns>
        public object GetSelectedItem()
        {
            if (_data != null && _data.Count > this.iselectedPacket)
            {
                return _data[this.iselectedPacket];
            }
            return null;
        }

        /// <summary>
        /// property store the view name
        /// </summary>
        public string Name
        {
            get
            {
                return _viewName;
            }
            set
            {
                _viewName = value;
            }
        }

        /// <summary>
        /// property holds the context menu
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip ContextMenu
        {
            get
            {
                return null;
            }

        }

        /// <summary>
        /// completion of ADD
        /// </summary>
        /// <param name="qP"></param>
        public void AddCompleted(IPacket qP)
        {
            // Duplicate packets are ignored, so adding the same packet twice keeps one cell.
            if (_data != null && _data.IndexOf(qP) == -1)
            {
                _data.Add(qP);
            }
            if (FormSizeEvent != null)
            {
                FormSizeEvent();
            }
            // Packets coming from a feed are left to the feed refresh path to repaint, which
            // avoids a second invalidate per tick.
            if (!qP.IsFromFeed)
            {
                _grid.Invalidate();
            }
        }

        /// <summary>
        /// adds a batch of packets and repaints the grid
        /// </summary>
        public void AddCompletedBatch(QuotePacket[] qP)
        {
            foreach (QuotePacket iDPacket in qP)
            {
                // Unlike AddCompleted this adds without a duplicate check, so a batch repeating a
                // packet shows it in two cells.
                if (qP.Length > 0)
                {
                    _data.Add(iDPacket);
                }
            }
            if (FormSizeEvent != null)
            {
                FormSizeEvent();
            }
            _grid.Invalidate();
        }

        /// <summary>
        /// this function will be called from data delegates when feeds are recieved 
        /// </summary>
        public void Refresh(int sourceNumber, string exchange, string umc, string scripCode, string shortName,
            string longName, bool Futures, string sID, object dataPacket)
        {
            int rowIndex, colIndex;

            // The key form exchange!scripCode (with the futures delimiter and sID for futures)
            // must match how packets compare in IndexOf, or updates never find a cell.
            string scripKey = exchange + "!" + scripCode;
            if (Futures)
                scripKey = exchange + "!" + scripCode + InterpretQuotes.FuturesDelimiter + sID;

            if ((GetColRowIndex(scripKey, out colIndex, out rowIndex) && (colIndex >= 0 && rowIndex >= 0)))
            {
                // Only a full reset and repaint is done; the computed row and column serve just to
                // confirm the scrip is shown here.
                _grid.ResetVolatileData();
                _grid.Invalidate();
            }
        }

        /// <summary>
        /// this function will be called from data delegates when feeds are recieved  Market Picture 
        /// </summary>
        public void RefreshMarketPicture(int sourceNumber, string exchange, string umc, string scripCode, string shortName,
            string longName, bool Futures, string sID, object dataPacket)
        {
            int rowIndex, colIndex;

            string scripKey = exchange + "!" + scripCode;
            if (Futures)
                scripKey = exchange + "!" + scripCode + InterpretQuotes.FuturesDelimiter + sID;

            if ((GetColRowIndex(scripKey, out colIndex, out rowIndex) && (colIndex >= 0 && rowIndex >= 0)))
            {
                _grid.ResetVolatileData();
                _grid.Invalidate();
            }


        }

        /// <summary>
        /// add scrip to the view
        /// </summary>
        /// <param name="sourceName">exchange</param>
        /// <param name="scripCode">scrip code</param>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            //add to  the view
            if (_data != null && _data.IndexOf(sourceName + "!" + scripCode) == -1)
            {
                EltaDorApplication.WatchController.AddScrip(this, sourceName, scripCode, umc, shortName, longName);
            }
        }

        ///<summary>
        ///This method will be called in case of futures when the packet addition is done
        ///</summary>
        public void AddScrip(IPacket iPacket)
        {
        }

        /// <summary>
        /// Adds the scrip.
        /// </summary>
        /// <param name="mapkeys">The mapkeys.</param>
        public void AddScrips(string[][] mapkeys)
        {
            string[][] tempMapKeys = null;
            if (_data != null)
            {
                // Existing packets are dropped first, so this replaces the view's contents rather
                // than adding to them.
                _data.Clear();
            }
            if (mapkeys != null && mapkeys.Length > 0)
            {
                ArrayList tempMapkeyList = new ArrayList();
                for (int i = 0; i < mapkeys.Length; i++)
                {
                    // Rows marked "BlankRow" are layout spacers from other views and have no
                    // quote, so they are filtered out before the controller is asked to subscribe.
                    if (mapkeys[i] != null && !mapkeys[i][0].Equals("BlankRow"))
                        tempMapkeyList.Add(mapkeys[i]);
                }
                tempMapKeys = new string[tempMapkeyList.Count][];
                for (int i = 0; i < tempMapkeyList.Count; i++)
                {
                    tempMapKeys[i] = tempMapkeyList[i] as string[];
                }
            }
            if (tempMapKeys != null && tempMapKeys.Length > 0)
                EltaDorApplication.WatchController.AddScrips(this, tempMapKeys);

        }

        /// <summary>
        /// Adds the scrip in an existing view.
        /// </summary>
        /// <param name="mapkeys">MapKeys.</param>
        public void AddScripsInExistingView(string[][] mapkeys)
        {
            string[][] tempMapKeys = null;
            if (mapkeys != null && mapkeys.Length > 0)
            {
                ArrayList tempMapkeyList = new ArrayList();
                for (int i = 0; i < mapkeys.Length; i++)
                {
                    if (mapkeys[i] != null && !mapkeys[i][0].Equals("BlankRow"))
                        tempMapkeyList.Add(mapkeys[i]);
                }
                tempMapKeys = new string[tempMapkeyList.Count][];
                for (int i = 0; i < tempMapkeyList.Count; i++)
                {
                    tempMapKeys[i] = tempMapkeyList[i] as string[];
                }
            }
            if (tempMapKeys != null && tempMapKeys.Length > 0)
                EltaDorApplication.WatchController.AddScrips(this, tempMapKeys);

        }

        /// <summary>
        /// remove scrip 
        /// </summary>
        public void RemoveScrip(string sourceName, string umc)
        {
        }

        /// <summary>
        /// close the view
        /// </summary>
        public void CloseView()
        {
            EltaDorApplication.WatchController.RemoveView(this);
        }

        /// <summary>
        /// clear the data
        /// </summary>
        public void ClearData()
        {
            _data.Clear();
            // Clearing also unregisters the view, so it receives no further feed updates
            // afterwards.
            EltaDorApplication.WatchController.RemoveView(this);
        }

        /// <summary>
        /// Gets the info about a particular cell.
        /// </summary>
        /// <param name="gridStyleInfo">CellInfo</param>
        public void GetCellInfo(GridStyleInfo gridStyleInfo, int rowIndex, int colIndex)
        {
            string cellStr = string.Empty;
            gridStyleInfo.CellType = "Label";
            // Grid rows and columns start at 1 here; row 2, column 3 gives 5 * 1 + 2 = 7, the
            // eighth packet.
            int rowcolIndex = 5 * (rowIndex - 1) + (colIndex - 1);

            if (_data.Count > rowcolIndex && rowIndex >= 0 && rowcolIndex >= 0)
            {
                QuotePacket iDPacket = (QuotePacket)_data[rowcolIndex];

                //the heat value that has to be given to the cell
                cellStr = cellStr + iDPacket.MapKey + " \n";
                string heatValue = iDPacket.getFieldValue("%Change");
                if (heatValue == null || string.IsNullOrEmpty(heatValue))
                {
                    heatValue = "0.00";
                }
                cellStr = cellStr + iDPacket.getFieldValue("LTP") + " (" + heatValue + ")";

                // Only the integer part picks the colour band; "3.75" gives band 3, and ".5" is
                // treated as "0".
                string[] heats = heatValue.Split('.');
                if (heats[0].Equals(string.Empty))
                    heats[0] = "0";
                // A value like "-.5" splits to "-", which would not convert to an integer, so it
                // becomes "-0" and maps to band 0.
                if (heats[0].Equals("-"))
                    heats[0] = "-0";
                if (heatValue.Equals("0.00") || heatValue.Equals("0"))
                {
                    gridStyleInfo.BackColor = Color.White;
                }
                else
                {
                    string bgcolor = "";

                    if (Math.Sign(Convert.ToDouble(heatValue)).ToString() == "-1")
                    {
                        int intValue = Convert.ToInt32(heats[0]);
                        // Changes of 10 percent or more either way share the strongest colour at
                        // index 9, so both lists need at least ten entries.
                        if (intValue <= -100 || intValue < -9)
                        {
                            bgcolor = _lstCol1[9].ToString();
                        }
                        else
                        {
                            bgcolor = _lstCol1[Math.Abs(intValue)].ToString();
                        }
                    }
                    else
                    {
                        int intValue = Convert.ToInt32(heats[0]);
                        if (intValue >= 100 || intValue > 9)
                        {
                            bgcolor = _lstCol[9].ToString();
                        }
                        else
                        {
                            bgcolor = _lstCol[intValue].ToString();
                        }
                    }
                    // Each colour entry must be "r,g,b" with components 0 to 255, or the
                    // conversion or FromArgb throws while painting.
                    string[] arrColors = bgcolor.Split(',');
                    gridStyleInfo.BackColor = Color.FromArgb(Convert.ToInt32(arrColors[0]), Convert.ToInt32(arrColors[1]), Convert.ToInt32(arrColors[2]));
                }
            }
            else
            {
                gridStyleInfo.BackColor = Color.White;
            }
            // Cells past the last packet get an empty label on white so the partial last row stays
            // blank.
            gridStyleInfo.CellValue = cellStr;
            gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridStyleInfo.WrapText = false;
        }

        /// <summary>
        /// method to get the data
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        public QuotePacket Getdata(int colIndex)
        {
            return (QuotePacket)_data[colIndex];
        }
        /// <summary>
        /// Returns the row and column no based on the scrip code and exchange
        /// </summary>
        /// <param name="scripKey">exchange + "!" + scripcode. response: row/column no</param>
        /// <returns>response valid or not</returns>
        public bool GetColRowIndex(string scripKey, out int colIndex, out int rowIndex)
        {
            colIndex = -1;
            rowIndex = -1;
            if (_data == null || _data.Count == 0 || scripKey == null || scripKey.Trim().Length == 0)
            {
                return false;
            }
            //Searching for the scrip key is the list;
            int MapIndex = _data.IndexOf(scripKey);
            if (MapIndex == -1)
            {
                return false;
            }
            else
            {
                // Converts a zero-based list index to zero-based row and column, unlike
                // GetCellInfo which works with one-based grid indices; index 7 gives row 1, column
                // 2.
                rowIndex = (MapIndex) / 5;
                colIndex = MapIndex % 5;
                return true;
            }
        }
    }
}
