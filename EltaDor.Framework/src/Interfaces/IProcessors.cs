/*
 * Contract for a handler that is given a trade message as an untyped object.
 */
namespace EltaDor.Framework.Interfaces
{
    public interface IProcessors
    {
        void Processor(object tradeMessage);
    }
}
