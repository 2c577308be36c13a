using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.DataFeed;

namespace EltaDor.Framework.Views
{
    /// <summary>
    /// This view provide access to the value grid displayed for the window.
    /// </summary>
    public partial class VirtualGridDataView : IView, IBaseView, ITradeMessageView, IDisposable
    {
        /// <summary>
        /// For the specified parameters this method return the scrips depeding upon the parameters passed 
        /// and adds to the netposition table. 
        /// </summary>
        /// <param name="reportName">Name of the report from which the scrip list to be populated.</param>
        /// <param name="FilterString">filter additionally this is used to have criteria.</param>
        /// <param name="data">array of external fields.</param>
        public void AddFeeds(string reportName, string FilterString, ExternalFields[] data)
        {
            try
            {
                // A filter containing "1 = 2" selects no rows, so the cache lookup and watch
                // registration are skipped. A null filter throws here and is swallowed by the
                // empty catch, so nothing is added.
                if (!FilterString.Contains("1 = 2"))
                {
                    DataTable dataTable = EltaDorApplication.ReportDataCache.GetScripForNPFeed(reportName, FilterString);
                    // One key per row, so an empty table yields an empty array and the calls below
                    // do nothing per scrip.
                    string[][] mapkeys = new string[dataTable.Rows.Count][];
                    int iRowIndex = 0;

                    string[] IndexKey;

                    foreach (DataRow drScrip in dataTable.Rows)
                    {
                        // Each key holds exchange, upper-cased DFCScripCode, UMC, Scrip,
                        // ScripName and Underlying in that order (the order getLTP passes to
                        // GetQuotePacket; AddNetPostionScrips reads the underlying).
                        IndexKey = new string[6];

                        // FONSE and FOBSE report rows are keyed under NSE and BSE; any other
                        // exchange name passes through unchanged.
                        if (drScrip["Exchange"].ToString().Equals("FONSE"))
                        {
                            IndexKey[0] = "NSE";
                        }
                        else if (drScrip["Exchange"].ToString().Equals("FOBSE"))
                        {
                            IndexKey[0] = "BSE";
                        }
                        else
                        {
                            IndexKey[0] = drScrip["Exchange"].ToString();
                        }

                        IndexKey[1] = drScrip["DFCScripCode"].ToString().ToUpper();
                        IndexKey[2] = drScrip["UMC"].ToString();
                        IndexKey[3] = drScrip["Scrip"].ToString();
                        IndexKey[4] = drScrip["ScripName"].ToString();
                        IndexKey[5] = drScrip["Underlying"].ToString();

                        mapkeys[iRowIndex] = IndexKey;
                        iRowIndex = iRowIndex + 1;
                    }                    

                    // Prices are written into the net positions before the scrips are registered
                    // with the watch controller. An exception in either step ends the method
                    // silently.
                    getLTP(mapkeys);
                    EltaDorApplication.WatchController.AddNetPostionScrips(this, mapkeys);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// For the specified parameters this method return the scrips depeding upon the parameters passed 
        /// and adds to the netposition view. 
        /// </summary>
        /// <param name="reportName">Name of the report from which the scrip list to be populated.</param>
        /// <param name="FilterString">filter additionally this is used to have criteria.</param>
        public void AddNPView(string reportName, string FilterString)
        {
            try
            {
                if (!FilterString.Contains("1 = 2"))
                {
                    // Same key building as AddFeeds, but the prices are not written into net
                    // positions first, and the scrips go to the net-position view instead of the
                    // feed list.
                    DataTable dataTable = EltaDorApplication.ReportDataCache.GetScripForNPFeed(reportName, FilterString);
                    string[][] mapkeys = new string[dataTable.Rows.Count][];

                    int iRowIndex = 0;

                    string[] IndexKey;

                    foreach (DataRow drScrip in dataTable.Rows)
                    {
                        IndexKey = new string[6];

                        if (drScrip["Exchange"].ToString().Equals("FONSE"))
                        {
                            IndexKey[0] = "NSE";
                        }
                        else if (drScrip["Exchange"].ToString().Equals("FOBSE"))
                        {
                            IndexKey[0] = "BSE";
                        }
                        else
                        {
                            IndexKey[0] = drScrip["Exchange"].ToString();
                        }

                        IndexKey[1] = drScrip["DFCScripCode"].ToString().ToUpper();
                        IndexKey[2] = drScrip["UMC"].ToString();
                        IndexKey[3] = drScrip["Scrip"].ToString();
                        IndexKey[4] = drScrip["ScripName"].ToString();
                        IndexKey[5] = drScrip["Underlying"].ToString();

                        mapkeys[iRowIndex] = IndexKey;
                        iRowIndex = iRowIndex + 1;
                    }                  

                    EltaDorApplication.WatchController.AddNetPostionView(this, mapkeys);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method call to get the LTP matching PE CE and FUT to update the last traded price into net postion.
        /// </summary>
        /// <param name="mapkeys">Map the data.</param>
        private void getLTP(string[][] mapkeys)
        {
            try
            {
                QuotePacket objQpack;
                bool Hassegment;
                // An exception for one scrip, including a non-numeric LTP, BIDPRICE or
                // OFFERPRICE, skips only that scrip; the remaining scrips are still updated.
                foreach (var singleScrip in mapkeys)
                {
                    try
                    {
                        objQpack = EltaDorApplication.WatchController.GetQuotePacket((TradingObject)null, singleScrip[0], singleScrip[1], singleScrip[2], singleScrip[3], singleScrip[4]);

                        // Only a quote with a non-empty, non-zero LTP updates the net position; a
                        // missing or zero LTP leaves the stored price as it was.
                        if (objQpack != null && !string.IsNullOrEmpty(objQpack.getFieldValue("LTP")) && Convert.ToDouble(objQpack.getFieldValue("LTP")) != 0) 
                        {
                            Hassegment = false;
                            // A tilde in the DFCScripCode sets the segment flag passed to
                            // UpdateNetPosition.
                            if (singleScrip[1].Contains("~"))
                            {
                                Hassegment = true;
                            }
                            // The position is matched on UMC and exchange. A BIDPRICE or OFFERPRICE
                            // that is null converts to 0, while an empty one throws.
                            EltaDorApplication.ReportDataCache.UpdateNetPosition(singleScrip[2], Convert.ToDouble(objQpack.getFieldValue("LTP")), singleScrip[0], Hassegment, Convert.ToDouble(objQpack.getFieldValue("BIDPRICE")),Convert.ToDouble(objQpack.getFieldValue("OFFERPRICE")));                        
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

        public void DisplayMessage(string message)
        {
        }

        /// <summary>
        /// Returns true when the column at the given index is the buy sell indicator column of the options watch.
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        public bool IsBuySellIndicator(int colIndex)
        {
            // Only the form named OptionsWatch has the indicator, so every other form returns
            // false.
            if (_form.Name.Equals("OptionsWatch"))
            {
                // Column 3121 is the ID of the indicator column. An index outside
                // SelectedColumnList throws rather than returning false.
                if (((ColumnDefinition)_viewColumnProfile.SelectedColumnList[colIndex]).ID.Equals(3121))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
