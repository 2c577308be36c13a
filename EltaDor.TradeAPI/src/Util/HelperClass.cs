using System;

namespace EltaDor.TradeAPI.Util
{
    /// <summary>
    /// Conversions between the sbyte[] the trading helpers work on and the byte[] of streams and Base64
    /// </summary>
    public static class HelperClass
    {
        public static byte[] ToByteArray(this sbyte[] data)
        {
            byte[] result = new byte[data.Length];
            Buffer.BlockCopy(data, 0, result, 0, data.Length);
            return result;
        }

        public static sbyte[] ToSByteArray(this byte[] data)
        {
            sbyte[] result = new sbyte[data.Length];
            Buffer.BlockCopy(data, 0, result, 0, data.Length);
            return result;
        }
    }
}
