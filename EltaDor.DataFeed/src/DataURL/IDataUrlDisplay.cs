/*
 * Callbacks for asking about proxy data and showing status or error text.
 */
namespace EltaDor.DataFeed.DataURL
{
    public interface IDataUrlDisplay
    {
        bool GetProxyData();
        void StatusMessage(string message);
        void ErrorMessage(string errMsg);
    }
}
