/*
 * Refresh callback signature; IBaseView.Refresh and RefreshMarketPicture match it parameter for
 * parameter.
 */
namespace EltaDor.Framework
{
    using EltaDor.DataFeed;

    public delegate void RefreshWatchControllerDelegate(int sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, bool Futures, string serviceID, object dataPacket);
}
