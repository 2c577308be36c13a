/*
 * Exposes a single parameterless Run method as a unit of work.
 */
namespace EltaDor.DataFeed.Util
{
    public interface IThreadRunnable
    {
        void Run();
    }
}
