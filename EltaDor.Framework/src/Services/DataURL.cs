/*
 * Fetches one address and returns the whole reply as UTF-8 text. The constructor only stores the
 * address, optional body and proxy settings. ExecuteUrl then builds the request, routes it through
 * the configured proxy when the settings call for it, and sends postData as a POST body when it is
 * not null.
 */
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using EltaDor.Utility;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// Reads one URL as text through the application's proxy settings, posting postData when
    /// given. A compressed reply (gzip) is unpacked before it is read.
    /// </summary>
    public class DataURL
    {
        private string _url;
        private string _postData;
        private ProxyCredentials _proxySettings;

        public DataURL(string url, string postData, ProxyCredentials proxySettings)
        {
            _url = url;
            _postData = postData;
            _proxySettings = proxySettings;
        }

        public string ExecuteUrl(bool isCompressed = false)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
            if (_proxySettings != null && _proxySettings.IsUrlViaProxy(request.RequestUri))
                request.Proxy = _proxySettings.GetProxy();
            if (_postData != null)
            {
                request.Method = "POST";
                byte[] body = Encoding.UTF8.GetBytes(_postData);
                // ContentLength is the UTF-8 byte count, which differs from the character count
                // for non-ASCII text.
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                    requestStream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(isCompressed ? new GZipStream(stream, CompressionMode.Decompress) : stream, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
