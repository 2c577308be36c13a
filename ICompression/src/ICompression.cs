namespace ICompression
{
    /// <summary>
    /// The one compression contract: each engine (32-bit, 64-bit) implements it and the host
    /// calls it, so compression components can be swapped.
    /// </summary>
    public interface ICompression
    {
        object Compress(object objPacket);
        object Decompress(object objPacket);
    }
}
