/*
 * One callback through which a connection reports an error as text.
 */
namespace EltaDor.DataFeed
{
    public interface IConnectionInterface
    {
        void ErrorOccurred(string errString);
    }
}
