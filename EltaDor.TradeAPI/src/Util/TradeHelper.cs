using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using EltaDor.TradeAPI.Entity;

namespace EltaDor.TradeAPI.Util
{
    /// <summary>
    /// Builds what the trading client sends (connection url, message envelope) and does the
    /// compression (GZip), encryption (DES / TripleDES) steps the trading server and the client share
    /// </summary>
    public static class TradeHelper
    {
        private static readonly byte[] _desKey = Encoding.ASCII.GetBytes("Elt@D0r!");
        private static readonly byte[] _tripleDESKey = Encoding.ASCII.GetBytes("EltaDorTradeAPITripleDES");
        private static readonly byte[] _iv = Encoding.ASCII.GetBytes("TradeAPI");

        /// <summary>
        /// Url of the trading server connect service; its query carries the login of the connection.
        /// </summary>
        /// <param name="isProxy">true for the url the requests go to through a http proxy</param>
        /// <param name="connectionType">1 LAN, 2 internet</param>
        public static string BuildConnectionUrl(string userId, string password, string server, string port, EncryptionType encryption
            , bool isCompressionRequired, bool isProxy, string executionClass, int connectionType)
        {
            return "http://" + server + ":" + port + (isProxy ? "/trading/HttpConnect?" : "/trading/AsciiConnect?")
                + "UserId=" + Uri.EscapeDataString(userId) + "&password=" + Uri.EscapeDataString(password)
                + "&ConnectionType=" + connectionType + "&encryptionType=" + encryption
                + "&Compression=" + isCompressionRequired + "&executionClassName=" + executionClass;
        }

        /// <summary>
        /// Envelope of a request: identifier^0^length of data^data
        /// </summary>
        public static string ConstructMessageEnvelope(string data, MessageIdentifier msgIdentifier, string delimiter)
        {
            return (int)msgIdentifier + delimiter + "0" + delimiter + data.Length + delimiter + data;
        }

        public static sbyte[] Compress(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            using (MemoryStream memory = new MemoryStream())
            {
                using (GZipStream stream = new GZipStream(memory, CompressionMode.Compress))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                return memory.ToArray().ToSByteArray();
            }
        }

        public static string DeCompress(sbyte[] data)
        {
            return Encoding.UTF8.GetString(Decompress(data.ToByteArray()));
        }

        public static byte[] Decompress(byte[] data)
        {
            using (GZipStream stream = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public static sbyte[] EncryptData(sbyte[] data, EncryptionType encryptionType)
        {
            return Transform(data, encryptionType, true);
        }

        public static sbyte[] DecryptData(sbyte[] data, EncryptionType encryptionType)
        {
            return Transform(data, encryptionType, false);
        }

        private static sbyte[] Transform(sbyte[] data, EncryptionType encryptionType, bool encrypt)
        {
            if (encryptionType == EncryptionType.None)
                return data;
            bool isTripleDES = encryptionType == EncryptionType.TripleDES;
            using (SymmetricAlgorithm algorithm = isTripleDES ? (SymmetricAlgorithm)TripleDES.Create() : DES.Create())
            using (ICryptoTransform transform = encrypt ? algorithm.CreateEncryptor(isTripleDES ? _tripleDESKey : _desKey, _iv)
                : algorithm.CreateDecryptor(isTripleDES ? _tripleDESKey : _desKey, _iv))
            {
                byte[] bytes = data.ToByteArray();
                return transform.TransformFinalBlock(bytes, 0, bytes.Length).ToSByteArray();
            }
        }
    }
}
