// Stands in for ComponentAce zlib's ZInputStream: a reader over zlib-compressed data, handing on to SharpZipLib.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ComponentAce.Compression.Libs.zlib
{
    /// <summary>
    /// Reads the inflated bytes of a zlib stream. Read() returns one byte, or -1 at the end.
    /// </summary>
    public class ZInputStream : BinaryReader
    {
        public ZInputStream(Stream input) : base(new InflaterInputStream(input))
        {
        }

        public override int Read()
        {
            return BaseStream.ReadByte();
        }
    }
}
