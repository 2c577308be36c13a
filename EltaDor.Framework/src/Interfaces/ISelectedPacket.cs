/*
 * Contract that returns one data-feed IPacket through GetSelectedPacket.
 */
namespace EltaDor.Framework.Interfaces
{
    using EltaDor.DataFeed;

    public interface ISelectedPacket
    {
        IPacket GetSelectedPacket();
    }
}
