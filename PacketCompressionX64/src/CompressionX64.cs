/*
 * Wraps an Xceed compression object behind the ICompression interface. The constructor creates and
 * licenses one instance, and Compress and Decompress hand each packet to that instance and return
 * the object it writes out.
 */
using System;
using ICompression;
using XceedZipLib;

namespace PacketCompressionX64
{
    public class CompressionX64 : ICompression.ICompression
    {
        object objReturnPacket;
        XceedCompressionClass XceedZipLib;
        public CompressionX64()
        {
            XceedZipLib=new XceedCompressionClass();
            // Licensing happens once here, before any Compress or Decompress call uses the
            // instance.
            XceedZipLib.License("YOUR-XCEED-LICENSE-KEY");
        }
        public object Compress(object objPacket)
        {
            object objReturnZip;
            try
            {
                XceedZipLib.Compress(ref objPacket, out objReturnZip, true);
            }
            
            catch (Exception e)
            {
                throw e;
            }
            return objReturnZip;
        }
        public  object Decompress(object objPacket)
        {
            try
            {
                // The output goes into the field objReturnPacket, which keeps the last
                // decompressed packet between calls.
                XceedZipLib.Uncompress(ref objPacket, out objReturnPacket, true);
            }
            catch (Exception e)
            {
                throw e;
            }
            return objReturnPacket;
        }
    
    }
}
