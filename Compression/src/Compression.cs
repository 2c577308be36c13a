/*
 * Picks one ICompression implementation at construction from the PROCESSOR_ARCHITECTURE
 * environment variable, then passes every Compress and Decompress call straight to it.
 */
using System;

namespace Compression
{
    public class Compression
    {      
        private ICompression.ICompression objICompression;

        public Compression()
        {            
            // The match is exact and case-sensitive, so only "x86" selects CompressionX32, and any
            // other value, such as "AMD64", selects CompressionX64.
            if (Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE").Equals("x86"))
                objICompression = new PacketCompressionX32.CompressionX32();          
            else
                objICompression = new PacketCompressionX64.CompressionX64();           
        }

        public object Compress(object objCompressObject)
        {
            return objICompression.Compress(objCompressObject);
        }

        public object Decompress(object objDecompressObject)
        {
            return objICompression.Decompress(objDecompressObject);
        }
    }
}
