/*
 * Delegates for paged grids: one requests a sorted, filtered page of a report, and the other syncs
 * a page number under an UpdateType.
 */
namespace EltaDor.Framework.Trading
{
    using EltaDor.Framework.Services;

    public delegate void RequestingPage(string reportName,string sortField, bool isAscending, string filterExpression, string requestKey, int pageNumber);

    public delegate void SyncDataGrid(int pageNumber,UpdateType updateType);
}
