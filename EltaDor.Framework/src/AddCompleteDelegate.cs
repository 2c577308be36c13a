/*
 * Callback signature that receives one data-feed IPacket and returns nothing.
 */
namespace EltaDor.Framework
{
    using EltaDor.DataFeed;

    public delegate void AddCompleteDelegate(IPacket quotePacket);
}
