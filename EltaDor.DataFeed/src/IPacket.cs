/*
 * A read-only view of a packet's identity: whether it came from the feed, its source, scrip
 * identifiers, instrument classification, map keys and packet type.
 */
namespace EltaDor.DataFeed
{
    public interface IPacket
    {
        bool IsFromFeed { get; }
        string SourceName { get; }
        string ScripCode { get; }
        string Umc { get; }
        string ShortName { get; }
        string LongName { get; }
        string InstrumentType { get; }
        string Series { get; }
        string MarketType { get; }
        string MapKey { get; }
        string TradingMapKey { get; }
        string PacketType { get; }
    }
}
