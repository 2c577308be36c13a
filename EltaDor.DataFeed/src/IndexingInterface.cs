/*
 * Records a scrip, identified by source name, umc, scripCode and sID, in an index.
 */
namespace EltaDor.DataFeed
{
    public interface IndexingInterface
    {
        void AddToIndex(string sourceName, string umc, string scripCode, string sID);
    }
}
