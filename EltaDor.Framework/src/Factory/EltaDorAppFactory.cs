/*
 * Creates the report data cache and the trade controller for callers that use the interfaces. If a
 * constructor throws, the exception is swallowed and null is returned, so callers must check the
 * result.
 */
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;

namespace EltaDor.Framework.Factory
{
  internal class EltaDorAppFactory
  {
    public IReportDataCache getReportDataCacheInstance(string reportDataCacheName)
    {
        IReportDataCache objReportDataCache = null;
        try
        {
            objReportDataCache = new EltaDor.Framework.Services.ReportDataCache();
        }
        catch { }
        return objReportDataCache;
    }

    public ITradeController getTradeControllerInstance(string tradeController)
    {
        ITradeController objTradeController = null;
        try
        {
            objTradeController = new EltaDor.Framework.Controllers.TradeController();
        }
        catch { }
        return objTradeController;
    }
  }
}
