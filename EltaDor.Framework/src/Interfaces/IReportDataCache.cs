/*
 * Contract for an in-memory cache of report tables keyed by table or report name. Views read rows
 * from it through string filter and sort expressions, and rows are inserted, updated or removed
 * with an UpdateType. Views register per table with AddView, and RemoveView drops a view from a
 * single call without naming its table. It also holds mark-to-market and stop-loss routines
 * switched by an isStart flag, plus some shared totals and filters kept as settable strings.
 */
namespace EltaDor.Framework.Interfaces
{
    using EltaDor.Framework.Services;
    using EltaDor.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    public interface IReportDataCache
    {
        void AddView(string TableName, ITradeMessageView viewControl);
        void RemoveView(ITradeMessageView viewControl);
        DataRow[] GetData(string TableName, string filterExpression, string sortExp);
        void UpdateNetPosition(string UMCCode, double MarketPrice, string exchange, bool futures, double BidPrice, double OfferPrice);
        DataTable GetProfileData(string TableName, string filterQuery);
        string ComputeValueOrderBook(string TableName, string ComputeExpression, string filterExpression);
        DataSet ComputeValue(string TableName, string filterExpression);
        int GetDataCount_RowCount(string TableName, string filterExpression);
        int GetDataCount(string TableName, string filterExpression);

        /// <summary>
        /// Returns a bool result for the insert or update, so callers can check the outcome.
        /// </summary>
        bool InsertUpdateRow(string ReportName, DataRow dRow, UpdateType updateType);
        void InsertBulkRows(string ReportName, DataTable dRow);

        /// <summary>
        /// Settable map from a string key to a DateTime; a caller can swap out the whole
        /// dictionary.
        /// </summary>
        Dictionary<string, DateTime> reportTimeStamp { get; set; }


        /// <summary>
        /// Hashtable is untyped, so values read from it must be cast by the caller.
        /// </summary>
        Hashtable htUmcltpCache { get; set; }

        double[] GetUpdateBPL_ForMD(string ReportName, string filterExpression, double marketPrice, string exchange);

        /// <summary>
        /// Removes a given DataRow under an UpdateType; the overload below removes rows by key
        /// column and value instead.
        /// </summary>
        void RemoveRow(string ReportName, DataRow dRow, UpdateType updateType);

        /// <summary>
        /// Each routine that takes isStart uses one method for both starting and stopping.
        /// </summary>
        void UpdateM2MCalculation(bool isStart);

        void UpdateM2MCalculationOnAsset(bool isStart);

        DataTable GetColData(string TableName, string Column, string filter, string sort);

        string DPHolding_Filter { get; set; }

        string totalAssetVal { get; set; }
        string totalAssetMarketVal { get; set; }

        string totalAssetValStatusBar { get; set; }

        void CreateBulkOrderCache(ColumnProfile colmprofile);
        DataTable GetDataTable(string ReportName);
        DataTable GetFilteredDataTable(string TableName, string Qfilter);

        DataTable GetScripForNPFeed(string TableName, string Qfilter);

        DataTable GetSecurityDataTableNSEBSE(string Query);

        void SetSecurityDataCache();

        /// <summary>
        /// Every part of this update, the value included, is passed as a string, and a bool reports
        /// the outcome.
        /// </summary>
        bool UpdateCacheTable(string primarykey, string primarykeyvalue, string updatingcolumn, string updatingvalue, string reportname);

        bool UpdateBulkOrderCacheTable(string Exchange, string Scrip, string BS, string Price, string reportname);
        StringBuilder GetTotalValues(string[] CellNames, string TableName, string Condition);

        DataTable GetFreshAlertData(string tablename, string filter);

        void RemoveDataCacheTable(string TableName);

        bool isMappedReportAndCachedReport(string TableName);

        void ClearDataCacheMessageLog(string TableName, string View);

        EltaDor.Framework.Views.VirtualGridDataView GetStaticMWatchVirtualGrid();

        DataTable GetLogForReports(string report);

        void AddFeedsForNetPosition();

        void RemoveTable(string ReportName);

        void CreateLTPCache();

        void AddRemoveDPHReportCache(string ClientCode, string TableName);

        bool IsDataInDataCache(string ReportName, string ColumnName, string ColumnValue);

        void UpdateM2MCalculationOnCombinedNetposition(bool isStart);

        void RemoveRow(string ReportName,string key, string value);

        void CreateSliceOrderCache(ColumnProfile colmprofile);

        /// <summary>
        /// Prices, change and trigger values arrive as strings; only OreOrderId is an int.
        /// </summary>
        void CreateTrailingStopLoss(string Exchange, string dfc, string buysellindicator, string firstOrderPrice, string LTPChange, string ModifyTrigger, string umc, int OreOrderId);

        void AdvancingStoploss(bool isStart);

        void GetAdvancingStopLossData();

        /// <summary>
        /// Rows are matched on one column against an int value.
        /// </summary>
        void RemoveSelectedRow(string ReportName,string Col,int value);
    }
}
