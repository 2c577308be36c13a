/*
 * Builds the ORDERSLICING table of order-slicing data inside the shared DataCache dataset, at most
 * once. It first adds one column for each entry of the profile's AvailableColumnList, named by
 * that ColumnDefinition's Key. It then adds fixed columns for slice times, volume, quantities,
 * currency, slice id and slice name. The new table is kept in the dtSliceOrder field and is also
 * added to DataCache.
 */
using System;
using System.Data;
using System.Linq;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using DAL=EltaDor.DAL;

namespace EltaDor.Framework.Services
{
    public partial class ReportDataCache : IReportDataCache
    {
        public void CreateSliceOrderCache(ColumnProfile colmprofile)
        {
            // The name check makes repeated calls harmless. Adding a second table named
            // ORDERSLICING would throw DuplicateNameException, and a profile passed after the
            // table exists has no effect.
            if (!(DataCache.Tables.Contains("ORDERSLICING")))
            {
               
                    dtSliceOrder = new DataTable();
                    dtSliceOrder.TableName = "ORDERSLICING";
                    for (int I = 0; I < colmprofile.AvailableColumnList.Count; I++)
                    {
                        // Each entry must be a ColumnDefinition or the cast throws. Columns built
                        // this way get no explicit type, so their DataType defaults to string.
                        DataColumn col = new DataColumn(((ColumnDefinition)(colmprofile.AvailableColumnList[I])).Key.ToString());
                        dtSliceOrder.Columns.Add(col);

                    }
                    // If a profile key matches any fixed name below, such as CURRENCY, that Add
                    // throws DuplicateNameException, because column names within a table must be
                    // unique.
                    DataColumn colSliceStartTime = new DataColumn("SliceStartTime", typeof(string));
                    dtSliceOrder.Columns.Add(colSliceStartTime);
                    DataColumn colSliceEndTime = new DataColumn("SliceEndTime", typeof(string));
                    dtSliceOrder.Columns.Add(colSliceEndTime);
                    DataColumn colSliceIntervalTime = new DataColumn("SliceIntervalTime", typeof(string));
                    dtSliceOrder.Columns.Add(colSliceIntervalTime);
                    DataColumn colBlockVolume = new DataColumn("BlockVolume", typeof(string));
                    dtSliceOrder.Columns.Add(colBlockVolume);
                    // QuantityPerSlice and OrderSliceID are the only integer columns, and all the
                    // other fixed columns hold strings.
                    DataColumn colQuantityPerSlice = new DataColumn("QuantityPerSlice", typeof(int));
                    dtSliceOrder.Columns.Add(colQuantityPerSlice);
                    DataColumn colNumberOfSlice = new DataColumn("NumberOfSlice", typeof(string));
                    dtSliceOrder.Columns.Add(colNumberOfSlice);
                    DataColumn colSlicingQuantity = new DataColumn("SlicingQuantity", typeof(string));
                    dtSliceOrder.Columns.Add(colSlicingQuantity);
                    DataColumn colVolumePercentage = new DataColumn("VolumePercentage", typeof(string));
                    dtSliceOrder.Columns.Add(colVolumePercentage);
                    DataColumn colTotalQuantity = new DataColumn("TotalQuantity", typeof(string));
                    dtSliceOrder.Columns.Add(colTotalQuantity);
                    DataColumn colCurrencies = new DataColumn("CURRENCY", typeof(string));
                    dtSliceOrder.Columns.Add(colCurrencies);
                    DataColumn colOSliceId = new DataColumn("OrderSliceID", typeof(Int32));
                    dtSliceOrder.Columns.Add(colOSliceId);
                    DataColumn colSliceName = new DataColumn("SliceName", typeof(string));
                    dtSliceOrder.Columns.Add(colSliceName);

                    
                    // The table joins the dataset only after every column is in place. If any Add
                    // above threw, DataCache still lacks ORDERSLICING, and the next call rebuilds
                    // the table from scratch.
                    DataCache.Tables.Add(dtSliceOrder);

            }

        }
        /// <summary>
        /// Private delegate types for parameterless methods that return nothing.
        /// </summary>
        private delegate void delStartMarginTicker();
        private delegate void delUpdateDashBoard();

    }
}
