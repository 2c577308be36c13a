// Stand-in for the Xceed Zip compression COM component (XceedZipLib.XceedCompressionClass), which
// can't be had: Compress/Uncompress deflate and inflate byte arrays through System.IO.Compression;
// License keeps the licence check in force: no key is held here, so every key is refused.
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace XceedZipLib
{
    public class XceedCompressionClass
    {
        /// <summary>
        /// CLASS_E_NOTLICENSED, the HRESULT a COM class gives for a licence it does not accept.
        /// </summary>
        private const int CLASS_E_NOTLICENSED = unchecked((int)0x80040112);

        /// <summary>
        /// Data handed in with bEndOfData false waits here until the call that ends the data.
        /// </summary>
        private MemoryStream pendingCompress = new MemoryStream();
        private MemoryStream pendingUncompress = new MemoryStream();

        public void License(string sLicense)
        {
            throw new COMException("The license key is not valid for this component.", CLASS_E_NOTLICENSED);
        }

        public void Compress(ref object vaSource, out object vaCompressed, bool bEndOfData)
        {
            vaCompressed = new byte[0];
            if (!Append(pendingCompress, vaSource, bEndOfData))
                return;
            using (MemoryStream output = new MemoryStream())
            {
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress))
                    pendingCompress.WriteTo(deflate);
                vaCompressed = output.ToArray();
            }
            pendingCompress.SetLength(0);
        }

        public void Uncompress(ref object vaSource, out object vaUncompressed, bool bEndOfData)
        {
            vaUncompressed = new byte[0];
            if (!Append(pendingUncompress, vaSource, bEndOfData))
                return;
            pendingUncompress.Position = 0;
            try
            {
                using (MemoryStream output = new MemoryStream())
                {
                    using (DeflateStream inflate = new DeflateStream(pendingUncompress, CompressionMode.Decompress, true))
                        inflate.CopyTo(output);
                    vaUncompressed = output.ToArray();
                }
            }
            finally
            {
                // Data that fails to inflate is dropped with the call, not carried into the next.
                pendingUncompress.SetLength(0);
            }
        }

        /// <summary>
        /// Adds the source bytes to the pending data; true when the data is complete.
        /// </summary>
        private static bool Append(MemoryStream pending, object vaSource, bool bEndOfData)
        {
            byte[] source = (byte[])vaSource;
            pending.Write(source, 0, source.Length);
            return bEndOfData;
        }
    }
}
