/*
 * Callback signature that receives one BroadcastPacket from the data feed and returns nothing.
 */
namespace EltaDor.Framework
{
    using EltaDor.DataFeed;

    public delegate void BroadcastDelegate(BroadcastPacket quotePacket);
}
