/*
 * Builds a WebProxy and the credentials to present to it, creating each on first request and
 * reusing it afterwards. GetProxy takes one of two routes: with a proxy host set, it builds the
 * address from that host and the port; otherwise it copies the system default proxy. On either
 * route, bypass-on-local adds one wildcard pattern per local subnet. GetProxyUserCredentials
 * derives credentials from the stored user name, password and domain. SetProxySettings replaces
 * those values and drops the cached credentials so they are rebuilt. IsUrlViaProxy asks the built
 * proxy whether a given address would go through it.
 */
using System;
using System.Net;

namespace EltaDor.Utility
{
    /// <summary>
    /// Class to handle proxy server credentials
    /// </summary>
    public class ProxyCredentials
    {
        #region Private Member

        private string _proxyIP;
        // Default port
        private int _port = 85;
        private bool _byPassProxyOnLocal = true;
        private WebProxy _webProxy;
        private ProxySettings _proxySettings = new ProxySettings();
        private ICredentials _networkCredentials;

        #endregion

        #region Public Member

        /// <summary>
        /// Property to get WebProxy IP.
        /// </summary>
        public string ProxyIP
        {
            get
            {
                return _proxyIP;
            }
        }
        /// <summary>
        /// Property to get WebProxy port.
        /// </summary>
        public int Port
        {
            get
            {
                return _port;
            }
        }
        /// <summary>
        /// Property to get ByPassProxy setting.
        /// </summary>
        public bool ByPassProxy
        {
            get
            {
                return _byPassProxyOnLocal;
            }
        }
        /// <summary>
        /// Property to get Username.
        /// </summary>
        public string UserName
        {
            get
            {
                return _proxySettings.UserId;
            }
        }
        /// <summary>
        /// Property to get Password.
        /// </summary>
        public string Password
        {
            get
            {
                return _proxySettings.Password;
            }
        }
        /// <summary>
        /// Property to get Domain Name.
        /// </summary>
        public string DomainName
        {
            get
            {
                return _proxySettings.Domain;
            }
        }

        /// <summary>
        /// Method to get WebProxy.
        /// </summary>
        /// <returns> WebProxy </returns>
        public WebProxy GetProxy()
        {
            if (_webProxy == null)
            {

                Uri newUri;
                if (_proxyIP != null)
                {
                    // With the default port 85 the address ends in ":85"; a negative port falls
                    // back to ":80".
                    string proxyURLStr = "https://" + _proxyIP.ToString() + ":" + (_port >= 0 ? _port.ToString() : "80");
                    newUri = new Uri(proxyURLStr);

                    if (_byPassProxyOnLocal)
                    {
                        string[] bypassList = { "192.168.175.*" };//default set to 175 subnet
                        // The fallback pattern is kept only when the host name lookup returns no
                        // addresses; otherwise it is replaced by one pattern per local address.
                        System.Net.IPAddress[] localIPs = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;

                        if (localIPs.Length > 0)
                        {
                            bypassList = new string[localIPs.Length];
                            for (int i = 0; i < localIPs.Length; i++)
                            {
                                string[] ipParts = localIPs[i].ToString().Split('.');
                                // Each address keeps its first three dot-separated parts, so
                                // a.b.c.d becomes the pattern a.b.c.*, which lets the proxy skip
                                // hosts on the same subnet.
                                bypassList[i] = string.Format("{0}.{1}.{2}.*", ipParts[0], ipParts[1], ipParts[2]);
                            }
                        }

                        _webProxy = new WebProxy(newUri, _byPassProxyOnLocal, bypassList);
                    }
                    else
                    {
                        _webProxy = new WebProxy(newUri, _byPassProxyOnLocal);
                    }
                }
                else
                {
                    // With no host set, the address and the bypass-on-local flag come from the
                    // system default proxy settings.
                    WebProxy webProxyNew = WebProxy.GetDefaultProxy();
                    newUri = webProxyNew.Address;

                    bool boolbPassProxyOnLocal = webProxyNew.BypassProxyOnLocal;
                    if (boolbPassProxyOnLocal)
                    {
                        string[] bypassList = { "192.168.175.*" };//default set to 175 subnet
                        string[] NewbypassList = { "192.168.175.*" };//default set to 175 subnet
                        System.Net.IPAddress[] localIPs = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;

                        if (localIPs.Length > 0)
                        {
                            int j = 0;
                            bypassList = new string[localIPs.Length];
                            for (int i = 0; i < localIPs.Length; i++)
                            {
                                string[] ipParts = localIPs[i].ToString().Split('.');
                                // Addresses with fewer than three dot-separated parts, such as
                                // IPv6 ones, are skipped, so j counts only the patterns actually
                                // written.
                                if (ipParts.Length > 2)
                                {
                                    bypassList[j] = string.Format("{0}.{1}.{2}.*", ipParts[0], ipParts[1], ipParts[2]);
                                    j++;
                                }
                            }

                            // This copy drops the unfilled null slots: three local addresses with
                            // one IPv6 among them give j = 2 and a two-entry final list.
                            NewbypassList = new string[j];
                            int l = 0;
                            for (int k = 0; k < bypassList.Length; k++)
                            {
                                if (bypassList[k] != null)
                                {
                                    NewbypassList[l] = bypassList[k];
                                    l++;
                                }
                            }
                        }
                        _webProxy = new WebProxy(newUri, boolbPassProxyOnLocal, NewbypassList);
                    }
                    else
                    {
                        _webProxy = new WebProxy(newUri, boolbPassProxyOnLocal);
                    }
                }
            }
            // The proxy is built once per instance, and the same object is returned on every later
            // call.
            return _webProxy;
        }
        /// <summary>
        /// Method to get Network Proxy credentials based on User Name, Password and Domain name.
        /// </summary>
        public ICredentials GetProxyUserCredentials()
        {
            // An empty user name falls back to the process's default credentials, and a user name
            // with both password and domain gives a NetworkCredential. A user name missing either
            // one leaves the field null, so null is returned and the check runs again on the next
            // call.
            if (_networkCredentials == null)
            {
                if (string.IsNullOrEmpty(UserName))
                {
                    _networkCredentials = CredentialCache.DefaultCredentials;
                }
                else
                {
                    if (!string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(DomainName))
                    {
                        _networkCredentials = new NetworkCredential(UserName, Password, DomainName);
                    }
                }
            }
            return _networkCredentials;
        }

        /// <summary>
        /// Set Proxy with User Name, Password and Domain name.
        /// </summary>
        public void SetProxySettings(ProxySettings proxySettingObj)
        {
            // A null argument changes nothing. Otherwise the values are copied into this
            // instance's own settings object, so later changes to the argument do not reach it.
            if (proxySettingObj != null) 
            {
                _proxySettings.UserId = proxySettingObj.UserId;
                _proxySettings.Password = proxySettingObj.Password;
                _proxySettings.Domain = proxySettingObj.Domain;
                //Set Network Credentails as null, once we change the proxy settings.
                _networkCredentials = null;
            }
        }

        /// <summary>
        /// This is a way to check if a Uri is going to be routed via a proxy.
        /// </summary>
        public bool IsUrlViaProxy(Uri uri)
        {
           WebProxy proxy = GetProxy();
           // IsBypassed is true when the address would be reached directly, so its negation means
           // the request goes through the proxy.
           return !proxy.IsBypassed(uri);
        } 

        #endregion


    }
}
