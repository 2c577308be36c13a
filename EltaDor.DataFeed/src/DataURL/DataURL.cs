/*
 * Performs a single HTTP GET or POST and buffers the reply body as a list of text lines. A caller
 * builds it with a url, an optional body and proxy settings, calls ExecuteUrl, reads GetValues and
 * then calls Disconnect to close the response. ExecuteUrl does not throw on failure: it returns
 * false, keeps the message in ErrorMessage and, when a display interface is set, reports the
 * message there prefixed with the url.
 */
namespace EltaDor.DataFeed.DataURL
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Net;
    using EltaDor.Utility;

    /// <summary>
    /// One HTTP request of the thin-client feed: ExecuteUrl fetches the url (through the configured
    /// proxy, posting postData when given) and keeps the reply lines for GetValues. Failures are
    /// kept in ErrorMessage and shown through the display interface.
    /// </summary>
    public class DataURL
    {
        private string _url;
        private string _postData;
        private ProxyCredentials _proxySettings;
        private IDataUrlDisplay _displayInterface;
        private HttpWebResponse _response;
        private ArrayList _values;
        private string _errorMessage = "";

        public DataURL(string url, string postData, ProxyCredentials proxySettings)
        {
            _url = url;
            _postData = postData;
            _proxySettings = proxySettings;
        }

        public IDataUrlDisplay DisplayInterface
        {
            set { _displayInterface = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public bool ExecuteUrl()
        {
            // Cleared first so that GetValues returns null after a failed call instead of the
            // lines of an earlier one.
            _values = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
                // The proxy is applied only when settings exist and they say this URI goes through
                // it; otherwise the request keeps the default proxy of WebRequest.
                if (_proxySettings != null && _proxySettings.IsUrlViaProxy(request.RequestUri))
                {
                    request.Proxy = _proxySettings.GetProxy();
                }
                // A non-null body, even an empty string, turns the request into a POST. Disposing
                // the writer closes the request stream, which has to happen before GetResponse.
                if (_postData != null)
                {
                    request.Method = "POST";
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {
                        writer.Write(_postData);
                    }
                }
                // GetResponse throws WebException for non-success status codes as well as for
                // network faults, so both end in the catch below.
                _response = (HttpWebResponse)request.GetResponse();
                // Each line is stored without its line terminator; an empty body gives an empty
                // list, not null.
                _values = new ArrayList();
                using (StreamReader reader = new StreamReader(_response.GetResponseStream()))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        _values.Add(line);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                if (_displayInterface != null)
                {
                    _displayInterface.ErrorMessage(_url + " : " + ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// The reply lines of the last ExecuteUrl, or null when it failed.
        /// </summary>
        public ArrayList GetValues()
        {
            return _values;
        }

        /// <summary>
        /// Closes the response kept by the last successful ExecuteUrl. A second call does nothing
        /// because the field is cleared.
        /// </summary>
        public void Disconnect()
        {
            if (_response != null)
            {
                _response.Close();
                _response = null;
            }
        }
    }
}
