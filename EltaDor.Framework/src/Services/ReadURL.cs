/*
 * Fetches the text of a URL once, at construction, and exposes it through the read-only UrlData
 * property. Two constructors download directly with WebClient behind the system default proxy, and
 * the third goes through DataURL with the application's proxy credentials. Every path catches all
 * exceptions and leaves UrlData empty.
 */
using System;
using System.Net;
using EltaDor.Utility;
namespace EltaDor.Framework.Services
{
    /// <summary>
    /// This class is used as a generic class for reading url object which using 
    /// in entire application
    /// </summary>
    public class ReadURL
    {
        /// <summary>
        /// Holds the downloaded body. It is set only in the constructors, and it is the empty
        /// string after any failure.
        /// </summary>
        private string _urlData;
        private DataURL _dataURL;

        
        public string UrlData
        {
            get { return _urlData; }
        }

        #region constructor

        /// <summary>
        /// this constructor is used for reading the Url object
        /// </summary>
        public ReadURL(string urlToRead)
        {

            try
            {
                System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
                // The proxy authenticates with the default credentials from the credential cache,
                // which are those of the current user.
                proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The using block disposes the client as soon as the download finishes or throws.
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    client.Proxy = proxy;
                    _urlData = client.DownloadString(urlToRead);
                }
            }
            catch
            {
                // The bare catch takes any exception, so callers get the same empty UrlData for a
                // failed request as for an empty response.
                _urlData = String.Empty;
            }
           
        }
        public ReadURL(string urlToRead,bool IsCompressed)
        {

            try
            {
                // The second argument is passed as null, and proxy credentials come from the
                // application-wide setting rather than the default cache.
                _dataURL = new DataURL(urlToRead, null,EltaDorApplication.ProxyCredientials);
                // The compression flag is handed straight to ExecuteUrl, which returns the text
                // stored in UrlData.
                _urlData = _dataURL.ExecuteUrl(IsCompressed);
                
            }
            catch
            {
                _urlData = String.Empty;
            }

        }

        /// <summary>
        /// Downloads exactly as the single-argument constructor does, through WebClient and the
        /// default proxy with default credentials.
        /// </summary>
        public ReadURL(string urlToRead, bool IsCompressed, bool isFromOrderEntry)
        {

            try
            {
                System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
                proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    client.Proxy = proxy;
                    _urlData = client.DownloadString(urlToRead);
                }
            }

            catch
            {
                _urlData = String.Empty;
            }

        }
        #endregion
    }
}
