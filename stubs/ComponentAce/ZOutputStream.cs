// Stands in for ComponentAce zlib's ZOutputStream (inflating form): zlib data written to it comes out
// inflated on the wrapped stream, handing on to SharpZipLib.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ComponentAce.Compression.Libs.zlib
{
    /// <summary>
    /// Collects the compressed bytes written to it; finish() inflates them onto the output stream.
    /// </summary>
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly MemoryStream compressed = new MemoryStream();

        public ZOutputStream(Stream output)
        {
            this.output = output;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            compressed.Write(buffer, offset, count);
        }

        public void finish()
        {
            compressed.Position = 0;
            using (InflaterInputStream inflater = new InflaterInputStream(compressed) { IsStreamOwner = false })
            {
                inflater.CopyTo(output);
            }
            compressed.SetLength(0);
            output.Flush();
        }

        public override void Flush()
        {
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { return compressed.Length; } }
        public override long Position { get { return compressed.Position; } set { throw new System.NotSupportedException(); } }
        public override int Read(byte[] buffer, int offset, int count) { throw new System.NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
        public override void SetLength(long value) { throw new System.NotSupportedException(); }
    }
}
