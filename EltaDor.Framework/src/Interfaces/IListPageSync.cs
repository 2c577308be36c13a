/*
 * Contract that exposes one event of type RequestingDataPageEventHandler for data page requests.
 */
namespace EltaDor.Framework.Interfaces
{
    public interface IListPageSync
    {
        event RequestingDataPageEventHandler OnRequestingDataPageEventHandler;
    }
}
