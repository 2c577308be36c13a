/*
 * Sends HTTP requests to backend services and returns the replies as text, dictionaries or
 * DataSets. The constructors do the setup. They set process-wide TLS and certificate-validation
 * options on ServicePointManager and create either an HttpWebRequest (when
 * ConfigurationService.ApplyApiUrlEncryption is set) or a plain WebRequest. The overloads that
 * take a body write it at once, so a caller constructs an instance and then calls GetResponse or
 * GetResponseAfterDecompress to read the reply. The five-argument constructor instead runs a whole
 * token-based call: GenerateAuthToken refreshes the shared token, key and IV in
 * ConfigurationService, WebRequestToAPIServer sends an encrypted JSON envelope and decrypts the
 * reply, and the result is left in FetchedData. SendRMSServiceRequest, DecompressDTSService and
 * Decompress fetch a Base64, gzip-compressed, binary-serialized DataTable and rebuild it as a
 * DataSet.
 */
using System;
using System.Net.Security;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using EltaDor.Utility;
using System.Security.Cryptography;
using EltaDor.Utility.Logging;
using System.Runtime.Serialization.Formatters.Binary;
using EltaDor.TradeAPI.Manager;
using EltaDor.TradeAPI.Entity;

using Newtonsoft.Json;
using CryptoCS;
using System.Collections;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Web;

using System.Web.Script.Serialization;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// WebRequestProcessor class for handle the Web Request & Get the response from the server hhtp is here
    /// <example>
    /// <code>
    /// WebRequestProcessor webRequest = new WebRequestProcessor(url, "POST", "UserName=abc&Password=123", "application/x-www-form-urlencoded");
    /// string RequestOutPut = webRequest.GetResponse();
    /// </code>
    /// </example>
    /// </summary>
    public class WebRequestProcessor
    {
        /// <summary>
        /// Request object used when ConfigurationService.ApplyApiUrlEncryption (or the
        /// isUrlEncryption argument) is true, with gzip/deflate decompression enabled; it is
        /// created only for POST requests or GetProfileImage URLs.
        /// </summary>
        private HttpWebRequest request;
        /// <summary>
        /// Plain WebRequest used when that flag is false; the GetResponse methods choose between
        /// this and request by the same flag, so the flag must not differ between construction and
        /// reading.
        /// </summary>
        private WebRequest webrequest;
        /// <summary>
        /// Holds the request body stream while a constructor writes the body, and later the
        /// response stream opened by ReadResponse.
        /// </summary>
        private Stream dataStream;
        private string status;
        /// <summary>
        /// Lock for SendRMSServiceRequest; because it belongs to the instance, it only serializes
        /// calls made through the same WebRequestProcessor.
        /// </summary>
        private object lockRMSService = new object();
        /// <summary>
        /// Set once a constructor sees the method "POST"; GetResponse uses it to choose between a
        /// WebClient download of URL (false) and the prepared request object (true).
        /// </summary>
        private bool isPostMethod = false;
        /// <summary>
        /// Result of the five-argument constructor's API call; null when the reply had no Data or
        /// the call failed.
        /// </summary>
        public Dictionary<string, object> FetchedData;
        private Hashtable _responseHeaders;
        /// <summary>
        /// Status description of the last response read by GetResponse or
        /// GetResponseAfterDecompress; it keeps its old value when the request fails.
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Target address used by the WebClient path in GetResponse and in error log messages.
        /// </summary>
        private string URL = string.Empty;


        /// <summary>
        /// Leaves URL empty and creates no request object; suits callers that only use
        /// SendRMSServiceRequest or DecompressDTSService, which build their own requests.
        /// </summary>
        public WebRequestProcessor()
        {
            lockRMSService = new object();
        }
        /// <summary>
        /// Installed as ServicePointManager.ServerCertificateValidationCallback; a server
        /// certificate is accepted only when the SSL policy check reports no errors, so a name
        /// mismatch, an untrusted chain or a missing certificate fails the connection.
        /// </summary>
        private static bool ValidateServerCertficate(
       object sender,
       X509Certificate cert,
       X509Chain chain,
       SslPolicyErrors sslPolicyErrors)
        {
            // Do not allow this client to communicate with unauthenticated servers.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Constructor 
        /// initialize the URL And configure The HTTPWEBReqest and use in GET or POST Method
        /// </summary>
        /// <param name="url"></param>
        public WebRequestProcessor(string url)
        {
            try
            {
                // The flag decides both the TLS setup and which request type is built; GetResponse
                // and GetResponseAfterDecompress read the same flag later to pick the object.
                if (ConfigurationService.ApplyApiUrlEncryption)
                {
                    // ServicePointManager settings are static, so this callback and the protocol
                    // choice below apply to every later request in the process, not just this
                    // instance.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    ValidateServerCertficate;
                    if (ConfigurationService.IsWindow10)
                    {
                        // The protocol set is given as numeric flag values OR-ed together and cast
                        // to SecurityProtocolType; other systems get the three named Tls members
                        // instead.
                        ServicePointManager.SecurityProtocol = ((SecurityProtocolType)(12288 | 3072 | 768 | 192 | 48));
                    }
                    else
                    {
                        System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }

                    URL = url;
                    // isPostMethod is still false in a new instance, so this constructor creates a
                    // request only for GetProfileImage URLs; POST requests get theirs from the
                    // (url, method) overload, which sets the flag after this constructor returns.
                    if (isPostMethod || url.Contains("GetProfileImage"))
                    {
                        request = WebRequest.Create(url) as HttpWebRequest;
                        // Lets GetResponse read plain text even when the server replies with gzip
                        // or deflate content encoding.
                        request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                    }
                }
                else
                {
                    URL = url;
                    // Same GetProfileImage-only creation as above, for the plain WebRequest path,
                    // which sets the certificate callback but leaves SecurityProtocol unchanged.
                    if (isPostMethod || url.Contains("GetProfileImage"))
                    {
                        webrequest = WebRequest.Create(url);
                        System.Net.ServicePointManager.ServerCertificateValidationCallback =
                       ValidateServerCertficate;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged with tag "1" and swallowed, so the object is still
                // constructed with whatever fields were already set.
                ErrorLogger.HandleError("WebRequestProcessor URL : " + url, ex, "1");
            }
        }
        /// <summary>
        /// Overload Constructors with a Method Initialize and call The Constructor with pass the URl
        /// Guess Check all the conditions related to method
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        public WebRequestProcessor(string url, string method)
            : this(url)
        {
            try
            {
                // Method names are matched case-sensitively, so "post" is rejected like any other
                // string.
                if (method.Equals("GET") || method.Equals("POST"))
                {
                    if (method.Equals("POST"))
                    {
                        isPostMethod = true;
                        // Creates the request only if the base constructor did not, so a POST to a
                        // GetProfileImage URL keeps the object already built.
                        if (request == null && webrequest == null)
                        {
                            if (ConfigurationService.ApplyApiUrlEncryption)
                            {
                                request = WebRequest.Create(url) as HttpWebRequest;
                                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                            }
                            else
                            {
                                webrequest = WebRequest.Create(url);
                                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                               ValidateServerCertficate;
                            }
                        }
                    }
                    // The method string goes onto whichever object matches the flag, the same
                    // choice GetResponse makes when reading the reply.
                    if (ConfigurationService.ApplyApiUrlEncryption)
                    {
                        request.Method = method;
                    }
                    else
                    {
                        webrequest.Method = method;
                    }
                }
                else
                {
                    // This throw is caught just below and logged with tag "2", so an invalid
                    // method does not stop construction.
                    throw new Exception("Invalid Method Type");
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("WebRequestProcessor URL : " + url, ex, "2");
            }
        }
        /// <summary>
        /// Constructor with URL,method And data need to pass
        /// Configure the HttpWebRequest And API Server
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <param name="?"></param>
        public WebRequestProcessor(string url, string method, string data)
        {
            try
            {
                try
                {
                    // Set before any request object is created, so unlike the one-argument
                    // constructor this one builds the request for POST.
                    if (method.Equals("POST"))
                    {
                        isPostMethod = true;
                    }
                    if (ConfigurationService.ApplyApiUrlEncryption)
                    {
                        // With Expect100Continue, a POST sends an Expect: 100-continue header and
                        // waits for the server's interim reply before sending the body.
                        System.Net.ServicePointManager.Expect100Continue = true;
                        System.Net.ServicePointManager.ServerCertificateValidationCallback =
                        ValidateServerCertficate;
                        if (ConfigurationService.IsWindow10)
                        {
                            ServicePointManager.SecurityProtocol = ((SecurityProtocolType)(12288 | 3072 | 768 | 192 | 48));
                        }
                        else
                        {
                            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                        }

                        URL = url;
                        if (isPostMethod)
                        {
                            request = WebRequest.Create(url) as HttpWebRequest;
                            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                        }
                    }
                    else
                    {
                        URL = url;
                        if (isPostMethod)
                        {
                            webrequest = WebRequest.Create(url);
                            System.Net.ServicePointManager.ServerCertificateValidationCallback =
                           ValidateServerCertficate;
                        }
                    }
                    if (ConfigurationService.ApplyApiUrlEncryption)
                    {
                        request.Method = method;
                    }
                    else
                    {
                        webrequest.Method = method;
                    }
                }
                catch (System.Exception ex)
                {
                    // Setup errors are logged with tag "1" and execution continues to the body
                    // write; failures there are logged with tag "3".
                    ErrorLogger.HandleError("WebRequestProcessor URL : " + url, ex, "1");
                }

                string postData = data;
                // The body is encoded once so that ContentLength matches the byte count rather
                // than the character count; for example "é" is one character but two UTF-8 bytes.
                byte[] byteArray = Encoding.UTF8.GetBytes(postData);

                if (ConfigurationService.ApplyApiUrlEncryption)
                {
                    // The content type is fixed to JSON whatever the data holds; the four-argument
                    // overload with a ContentType string lets the caller choose.
                    request.ContentType = "application/json; charset=UTF-8";
                    request.ContentLength = byteArray.Length;
                    // The body is written and closed inside the constructor, so a later
                    // GetResponse call only fetches the reply.
                    dataStream = request.GetRequestStream();
                }
                else
                {
                    webrequest.ContentType = "application/json; charset=UTF-8";
                    webrequest.ContentLength = byteArray.Length;
                    dataStream = webrequest.GetRequestStream();
                }




                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("WebRequestProcessor URL : " + url, ex, "3");
            }
        }
        /// <summary>
        /// Works like the three-argument constructor, except that isUrlEncryption replaces
        /// ConfigurationService.ApplyApiUrlEncryption in every choice, including the TLS setup and
        /// the request type; pair it with GetResponse(bool) given the same value.
        /// </summary>
        public WebRequestProcessor(string url, string method, string data, bool isUrlEncryption)
        {
            try
            {
                try
                {
                    if (method.Equals("POST"))
                    {
                        isPostMethod = true;
                    }
                    if (isUrlEncryption)
                    {
                        System.Net.ServicePointManager.Expect100Continue = true;
                        System.Net.ServicePointManager.ServerCertificateValidationCallback =
                        ValidateServerCertficate;
                        if (ConfigurationService.IsWindow10)
                        {
                            ServicePointManager.SecurityProtocol = ((SecurityProtocolType)(12288 | 3072 | 768 | 192 | 48));
                        }
                        else
                        {
                            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                        }

                        URL = url;
                        if (isPostMethod)
                        {
                            request = WebRequest.Create(url) as HttpWebRequest;
                            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                        }
                    }
                    else
                    {
                        URL = url;
                        if (isPostMethod)
                        {
                            webrequest = WebRequest.Create(url);
                            System.Net.ServicePointManager.ServerCertificateValidationCallback =
                           ValidateServerCertficate;
                        }
                    }
                    if (isUrlEncryption)
                    {
                        request.Method = method;
                    }
                    else
                    {
                        webrequest.Method = method;
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorLogger.HandleError("WebRequestProcessor URL : " + url, ex, "1");
                }

                string postData = data;
                byte[] byteArray = Encoding.UTF8.GetBytes(postData);

                if (isUrlEncryption)
                {
                    request.ContentType = "application/json; charset=UTF-8";
                    request.ContentLength = byteArray.Length;
                    dataStream = request.GetRequestStream();
                }
                else
                {
                    webrequest.ContentType = "application/json; charset=UTF-8";
                    webrequest.ContentLength = byteArray.Length;
                    dataStream = webrequest.GetRequestStream();
                }




                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("WebRequestProcessor URL : " + url, ex, "3");
            }
        }

        /// <summary>
        /// Turns each pair of hex digits into one byte and decodes the bytes as UTF-8; for example
        /// "6B2C76" becomes bytes 0x6B, 0x2C, 0x76, which is "k,v". With an odd length the last
        /// Substring(i, 2) throws, and a non-hex digit makes Convert.ToByte throw.
        /// </summary>
        public static string HexToString(string hex)
        {
            byte[] raw = new byte[hex.Length / 2];
            for (int i = 0; i < hex.Length; i += 2)
            {
                raw[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }

            return Encoding.UTF8.GetString(raw);
        }
        /// <summary>
        /// Request to API Server with the Auth Token
        /// Response will be returned as a Dictionary
        /// </summary>
        /// <param name="restRequestMethod"></param>
        /// <param name="requestPath"></param>
        /// <param name="_dicJsonRequestObj"></param>
        /// <returns></returns>
        private Dictionary<string, object> WebRequestToAPIServer(string restRequestMethod, string requestPath, object _dicJsonRequestObj, string ContentType, string ServiceName, string ServiceType)
        {
            // output stays null if anything before the reply is parsed fails, so callers must
            // handle a null result.
            Dictionary<string, object> output = null;
            // Created only on the bearer-token branch; the same instance encrypts the request Data
            // and decrypts the reply Data.
            CryptoCS.AES aesAlgm = null;
            try
            {

                string urlPath = ConfigurationService.GetAPIServerDetail() + requestPath;
                IDictionaryEnumerator enumerator;
                // For "application/text" the request object must be a Dictionary<string, string>.
                // Each entry with a non-null value is appended as a query parameter, with "?"
                // before the first and "&" before the rest; for example {a="1", b=null, c="x"} on
                // ".../Svc" gives ".../Svc?a=1&c=x".
                if (ContentType.Equals("application/text"))
                {
                    enumerator = ((Dictionary<string, string>)_dicJsonRequestObj).GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Value != null)
                        {
                            if (urlPath.Contains("?"))
                            {
                                urlPath = urlPath + "&" + enumerator.Key.ToString() + "=" + enumerator.Value.ToString();
                            }
                            else
                            {
                                urlPath = urlPath + "?" + enumerator.Key.ToString() + "=" + enumerator.Value.ToString();
                            }
                        }

                    }
                }

                // Reapplies the process-wide TLS and certificate settings before every token-based
                // call.
                EnableTLS();
                HttpWebRequest httpRequest = WebRequest.Create(urlPath) as HttpWebRequest;

                httpRequest.Method = restRequestMethod;
                // The header says JSON whatever the ContentType argument is; that argument only
                // controls query-string building and body encryption.
                httpRequest.ContentType = "application/json";


                // Token requests carry the API key header instead of a bearer token; if no key is
                // configured they take the bearer branch, which also creates aesAlgm.
                if (requestPath.Contains("TokenAPI/Services.GenerateAuthToken") && !string.IsNullOrEmpty(ConfigurationService.AuthTokenAPIKey))
                {
                    httpRequest.Headers.Add("APIKey", ConfigurationService.AuthTokenAPIKey);
                }
                else
                {

                    aesAlgm = new CryptoCS.AES();
                    Int64 RequestRefNoStepThree = 0;
                    // Seeding from a new GUID's hash gives Random instances created in the same
                    // instant different sequences.
                    System.Random random = new System.Random(System.Guid.NewGuid().GetHashCode());
                    // Next(100, 999) excludes the upper bound, so the suffix is 100 to 998 and
                    // always has three digits.
                    RequestRefNoStepThree = (Int64)random.Next(100, 999);

                    // The reference is the client code, then a 15-digit timestamp down to
                    // milliseconds, then the three-digit number; for client code "C1" it is "C1",
                    // 15 digits, and a suffix such as "457".
                    string requestrefno = EltaDorApplication.DealerInfo.ClientCode + System.DateTime.Now.ToString("yyMMddHHmmssfff") + RequestRefNoStepThree;

                    httpRequest.Headers.Add("RequestRefNo", requestrefno);
                    // Uses the token stored by GenerateAuthToken, which must have run before this
                    // call.
                    httpRequest.Headers.Add("Authorization", "Bearer " + ConfigurationService.AuthToken);
                }



                string dt = "";
                // The token request body is the dictionary serialized as plain JSON; a null object
                // sends no body.
                if (requestPath.Contains("TokenAPI/Services.GenerateAuthToken"))
                {
                    if (_dicJsonRequestObj != null)
                    {
                        // On this path _dicJsonRequestObj must be a Dictionary<object, object>, or
                        // the cast throws and the call is logged with output null.
                        dt = Newtonsoft.Json.JsonConvert.SerializeObject((Dictionary<object, object>)_dicJsonRequestObj);
                    }
                }
                else if (ContentType.Equals("application/json"))
                {

                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    // For JSON service calls _dicJsonRequestObj must be a string. It is encrypted
                    // with the key and IV from the last token, and the server receives the
                    // envelope {Data, ServiceName, ServiceType}.
                    string Encrypteddata = aesAlgm.Encrypt((string)_dicJsonRequestObj, ConfigurationService.APIEncryptionKey, ConfigurationService.APIEncryptionIV, true);
                    dic.Add("Data", Encrypteddata);
                    dic.Add("ServiceName", ServiceName);
                    dic.Add("ServiceType", ServiceType);

                    dt = Newtonsoft.Json.JsonConvert.SerializeObject(dic);
                }

                // An empty dt means no body is written, as for "application/text" calls whose data
                // went into the query string.
                if (!string.IsNullOrEmpty(dt))
                {
                    byte[] postArray = System.Text.Encoding.UTF8.GetBytes(dt);
                    httpRequest.ContentLength = postArray.Length;
                    Stream dataStream = httpRequest.GetRequestStream();
                    dataStream.Write(postArray, 0, postArray.Length);
                    dataStream.Close();
                }
                try
                {
                    using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                    {
                        using (var dataStream = httpResponse.GetResponseStream())
                        using (var reader = new StreamReader(dataStream, Encoding.UTF8))
                        {
                            string Replay = reader.ReadToEnd();
                            output = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(Replay);
                            // Data is decrypted in place only for a successful reply (ErrorCode
                            // "0") to a non-token call that has Data and a ServiceType other than
                            // "Report"; otherwise it is returned as parsed. A reply without an
                            // ErrorCode key throws here after output was assigned, so the caller
                            // still gets the parsed dictionary.
                            if (output["ErrorCode"].ToString().Equals("0") && !requestPath.Contains("TokenAPI/Services.GenerateAuthToken") && output["Data"] != null && !ServiceType.Equals("Report"))
                            {
                                output["Data"] = aesAlgm.Decrypt(output["Data"].ToString(), ConfigurationService.APIEncryptionKey, ConfigurationService.APIEncryptionIV, true);
                            }

                        }
                    }
                }
                catch (WebException ex)
                {
                    // For HTTP error statuses ex.Response holds the server's error reply; its body
                    // is read and logged with the service name, and output stays null.
                    using (HttpWebResponse errorResponse = (HttpWebResponse)ex.Response)
                    using (var errorStream = errorResponse.GetResponseStream())
                    using (var errorReader = new StreamReader(errorStream, Encoding.UTF8))
                    {
                        ErrorLogger.HandleError("WebRequestProcessor URL : Token based ServiceName: " + ServiceName + " Response: " + errorReader.ReadToEnd(), ex, "Param:6");
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorLogger.HandleError("WebRequestProcessor URL : Token based ServiceName: " + ServiceName, ex, "Param:6");
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError($"WebRequestProcessor URL : Token based ServiceName: {ServiceName}", ex, "Param:6");
            }
            return output;
        }


        /// <summary>
        /// Enable the TLS Protocol for the secure connection
        /// its also need to valid the server certificate
        /// </summary>
        private void EnableTLS()
        {
            // Applies the same protocol and certificate setup that the constructors perform
            // inline; all these settings are static on ServicePointManager.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
            ValidateServerCertficate;
            if (ConfigurationService.IsWindow10)
            {
                ServicePointManager.SecurityProtocol = ((SecurityProtocolType)(12288 | 3072 | 768 | 192 | 48));
            }
            else
            {
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
        }
        /// <summary>
        /// Generate Request Ref NO
        /// </summary>
        /// <returns></returns>
        private string GenerateRequestRefNo()
        {
            // Builds the same reference format as WebRequestToAPIServer, but the Random here uses
            // the default time-based seed instead of a GUID-derived one.
            System.Random random = new System.Random();
            int RequestRefNoStepThree = random.Next(100, 999);
            string Format = String.Format("{0}{1:yyMMddHHmmssfff}{2}", EltaDorApplication.DealerInfo.ClientCode, DateTime.Now, RequestRefNoStepThree);
            return Format;
        }
        /// <summary>
        /// Generate a Authentication Token for API Server
        /// with the help of APIKey
        /// </summary>
        private void GenerateAuthToken()
        {
            try
            {
                // The token is fetched again only after the stored expiry time has passed; the
                // catch below resets the expiry to DateTime.MinValue so that the next call tries
                // again.
                if (DateTime.Now > ConfigurationService.APITokenTime)
                {
                    JavaScriptSerializer json = new JavaScriptSerializer();
                    Dictionary<object, object> dicGenAuthToken = new Dictionary<object, object>();
                    // Trading source "7" sends ApplicationType "MPU"; every other source sends
                    // "FT".
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        dicGenAuthToken.Add("ApplicationType", "MPU");
                    }
                    else
                    {
                        dicGenAuthToken.Add("ApplicationType", "FT");
                    }
                    dicGenAuthToken.Add("Source", ConfigurationService.getTradingSource());

                    // This call takes the token path in WebRequestToAPIServer: no bearer header,
                    // an APIKey header if one is configured, a plain JSON body and no decryption
                    // of the reply.
                    Dictionary<string, object> JsonOutput = WebRequestToAPIServer("POST", "/TokenAPI/Services.GenerateAuthToken", dicGenAuthToken, "application/json", "", "");

                    // A null result or a missing key throws here and goes to the catch, so the
                    // previous token, key and IV stay in place.
                    ConfigurationService.APITokenTime = Convert.ToDateTime(JsonOutput["ExpiredOn"]);
                    TimeZoneInfo timeZoneInfo;
                    timeZoneInfo = TimeZoneInfo.Local;
                    if (timeZoneInfo.Id.Equals("India Standard Time"))
                    {
                        ConfigurationService.APITokenTime.AddMinutes(15);
                    }

                    // The raw hex token is stored unchanged for the Authorization header of later
                    // calls.
                    ConfigurationService.AuthToken =   JsonOutput["Token"].ToString();

                    // The token is hex-encoded text of the form "key,iv"; for example, the hex of
                    // "k,v" gives key "k" and IV "v". A token without a comma throws at index 1
                    // after the key has already been replaced, and the catch then resets the
                    // expiry.
                    string decryptedToken = HexToString(JsonOutput["Token"].ToString());
                    ConfigurationService.APIEncryptionKey = decryptedToken.Split(',')[0];
                    ConfigurationService.APIEncryptionIV = decryptedToken.Split(',')[1];
                }
            }
            catch (Exception ex)
            {
                // Forces a new token fetch on the next GenerateAuthToken call.
                ConfigurationService.APITokenTime = DateTime.MinValue;
                ErrorLogger.HandleError("GenerateAuthToken", ex, "");
            }
        }
        /// <summary>
        /// Contruct Used to send the request to API Server
        /// Check the Proper Condition To Request
        /// </summary>
        /// <param name="urlPath"></param>
        /// <param name="method"></param>
        /// <param name="data"></param>
        /// <param name="ServiceName"></param>
        /// <param name="ServiceType"></param>
        public WebRequestProcessor(string urlPath, string method, object data, string ServiceName, string ServiceType)
            
        {

            try
            {
                // Refreshes the token, key and IV first, so that the request below uses current
                // values for its header and encryption.
                GenerateAuthToken();
                // isPostMethod is recorded, but the API call below is sent as POST whatever method
                // says.
                if (method.Equals("POST"))
                {
                    isPostMethod = true;
                }
                Dictionary<string, object> Return = null;

                // Return is null when the call failed, so the ErrorCode lookup below throws; the
                // catch logs it and FetchedData stays null.
                Return = WebRequestToAPIServer("POST", urlPath, data, "application/json", ServiceName, ServiceType);

                if (Return["ErrorCode"].Equals("2006"))
                {
                    // The server no longer takes the token, so a new one is fetched even before its expiry time.
                    ConfigurationService.APITokenTime = DateTime.MinValue;
                    GenerateAuthToken();
                }
                if (Return.ContainsKey("Data") && Return["Data"] != null)
                {
                    // Data holds JSON text, decrypted unless ServiceType is "Report". When it has
                    // a Result member, that member is parsed again as the payload; for example
                    // {"Result":{"x":1}} gives FetchedData {x:1}.
                    Dictionary<string, object> FetchedData2 = JsonConvert.DeserializeObject<Dictionary<string, object>>(Return["Data"].ToString());

                    if (FetchedData2.ContainsKey("Result"))
                    {
                        FetchedData = JsonConvert.DeserializeObject<Dictionary<string, object>>(FetchedData2["Result"].ToString());
                    }
                    else
                    {
                        if (ServiceType.Equals("Report"))
                        {
                            // For reports without Result, Data is parsed again from the same text,
                            // which gives the same content as FetchedData2.
                            FetchedData = JsonConvert.DeserializeObject<Dictionary<string, object>>(Return["Data"].ToString());
                        }
                        else
                        {
                            FetchedData = FetchedData2;
                        }
                    }
                }
                else
                {
                    FetchedData = null;
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("WebRequestProcessor URL : " + urlPath + "-" + ServiceName, ex, "1");
            }
        }
        /// <summary>
        /// Chains to the (url, method) constructor, which creates the request for POST, then writes
        /// data as the body with the caller's content type. Errors in the chained constructors are
        /// already logged there; errors in the body write get tag "4".
        /// </summary>
        public WebRequestProcessor(string url, string method, string data, string ContentType)
            : this(url, method)
        {
            try
            {
                string postData = data;
                byte[] byteArray = Encoding.UTF8.GetBytes(postData);

                if (ConfigurationService.ApplyApiUrlEncryption)
                {
                    request.ContentType = ContentType;
                    request.ContentLength = byteArray.Length;
                    dataStream = request.GetRequestStream();
                }
                else
                {
                    webrequest.ContentType = ContentType;
                    webrequest.ContentLength = byteArray.Length;
                    dataStream = webrequest.GetRequestStream();
                }

                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("WebRequestProcessor URL : " + url, ex, "4");
            }
        }
        /// <summary>
        /// Reverses the server's encoding in three steps: Base64 to bytes converted to sbyte,
        /// decryption by TradeHelper with EncryptionType.Aes_512, then TradeHelper.DeCompress to
        /// text. NUL characters in the result are replaced by spaces.
        /// </summary>
        private string UncompressData(string data)
        {
            sbyte[] _buff = null;
            _buff = EltaDor.TradeAPI.Util.HelperClass.ToSByteArray(System.Convert.FromBase64String(data));
            _buff = EltaDor.TradeAPI.Util.TradeHelper.DecryptData(_buff, EncryptionType.Aes_512);
            string res = EltaDor.TradeAPI.Util.TradeHelper.DeCompress(_buff);
            res = res.Replace('\0', ' ');
            return res;
        }
        /// <summary>
        /// Reads the whole response body; the reader, stream and response are closed even when
        /// reading throws.
        /// </summary>
        private string ReadResponse(HttpWebResponse httpResponse)
        {
            using (httpResponse)
            {
                // The stream is kept in the dataStream field, replacing the body stream the
                // constructor used.
                dataStream = httpResponse.GetResponseStream();
                using (StreamReader reader = new StreamReader(dataStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Returns a response from an HTTP Web request
        /// </summary>
        public string GetResponseAfterDecompress()
        {
            // strResult holds the raw reply and strResult1 the decoded text; only strResult1 is
            // returned, so an HTTP failure yields an empty string.
            string strResult = "";
            string strResult1 = "";
            HttpWebResponse httpResponse = null;

            //gets the response
            try
            {
                if (ConfigurationService.ApplyApiUrlEncryption)
                {
                    httpResponse = (HttpWebResponse)request.GetResponse();
                }
                else
                {
                    httpResponse = (HttpWebResponse)webrequest.GetResponse();
                }
                //Gets the response status message
                Status = httpResponse.StatusDescription;

                strResult = ReadResponse(httpResponse);
                // Only WebException is caught below, so a malformed Base64 reply or a failure in
                // the decrypt or decompress helpers reaches the caller.
                strResult1 = UncompressData(strResult);
            }
            catch (WebException ex)
            {
                strResult = "";
                ErrorLogger.HandleError("GetResponseAfterDecompress URL : " + URL, ex, "On Response");

                // For HTTP error statuses the exception carries the server response, which is
                // closed to release the connection.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    httpResponse = (HttpWebResponse)ex.Response;
                    httpResponse.Close();
                }

                ErrorLogger.HandleError("GetResponseAfterDecompress", ex, "");
            }
            return strResult1;
        }

        /// <summary>
        /// Performs a HTTP Post request via GET.
        /// </summary>
        public string GetResponse()
        {

            string resStr = string.Empty;
            // Without POST the prepared request objects are not used: URL is fetched with
            // WebClient through the system default proxy, using the current user's default
            // credentials.
            if (isPostMethod == false)
            {
                try
                {



                    
                    var proxy = System.Net.WebRequest.DefaultWebProxy;
                    proxy.Credentials = CredentialCache.DefaultCredentials;

                    var client = new System.Net.WebClient();
                    client.Proxy = proxy;
                    resStr = client.DownloadString(URL);
                
                }
                catch (Exception ex)
                {
                    resStr = string.Empty;
                    ErrorLogger.HandleError("GetResponse URL : " + URL, ex, "On Download");
                }
            }
            else
            {

                HttpWebResponse httpResponse = null;

                //gets the response
                try
                {
                    // Must match the flag the constructor used, because only the matching object
                    // was created and given the method and body.
                    if (ConfigurationService.ApplyApiUrlEncryption)
                    {
                        httpResponse = (HttpWebResponse)request.GetResponse();
                    }
                    else
                    {
                        httpResponse = (HttpWebResponse)webrequest.GetResponse();
                    }
                    //Gets the response status message
                    Status = httpResponse.StatusDescription;

                    resStr = ReadResponse(httpResponse);
                }
                catch (WebException ex)
                {
                    // An HTTP or network failure returns an empty string; other exception types in
                    // this branch are not caught and reach the caller.
                    resStr = "";
                    ErrorLogger.HandleError("GetResponse URL : " + URL, ex, "On Response");

                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        httpResponse = (HttpWebResponse)ex.Response;
                        httpResponse.Close();
                    }

                    ErrorLogger.HandleError("GetResponse", ex, "");
                }
            }

            return resStr;


        }

        /// <summary>
        /// Same as GetResponse() but chooses the request object by the argument; pass the value
        /// that was given to the isUrlEncryption constructor.
        /// </summary>
        public string GetResponse(bool isUrlEncryption)
        {

            string resStr = string.Empty;
            if (isPostMethod == false)
            {
                try
                {
                    var proxy = System.Net.WebRequest.DefaultWebProxy;
                    proxy.Credentials = CredentialCache.DefaultCredentials;

                    var client = new System.Net.WebClient();
                    client.Proxy = proxy;

                    resStr = client.DownloadString(URL);

                }
                catch (Exception ex)
                {
                    resStr = string.Empty;
                    ErrorLogger.HandleError("GetResponse URL : " + URL, ex, "On Download");
                }
            }
            else
            {

                HttpWebResponse httpResponse = null;

                //gets the response
                try
                {
                    if (isUrlEncryption)
                    {
                        httpResponse = (HttpWebResponse)request.GetResponse();
                    }
                    else
                    {
                        httpResponse = (HttpWebResponse)webrequest.GetResponse();
                    }
                    //Gets the response status message
                    Status = httpResponse.StatusDescription;

                    resStr = ReadResponse(httpResponse);
                }
                catch (WebException ex)
                {
                    resStr = "";
                    ErrorLogger.HandleError("GetResponse URL : " + URL, ex, "On Response");

                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        httpResponse = (HttpWebResponse)ex.Response;
                        httpResponse.Close();
                    }

                    ErrorLogger.HandleError("GetResponse", ex, "");
                }
            }

            return resStr;


        }
        /// <summary>
        /// Sends the Request to RMS Server to fetch the Dataset
        /// </summary>
        /// <param name="Servicename"></param>
        /// <param name="ParameterList"></param>
        /// <returns></returns>
        public DataSet SendRMSServiceRequest(string Servicename, string ParameterList)
        {
            // Returned empty when the server reports a non-zero status or when any step throws.
            DataSet _RMSRResponse = new DataSet();
            lock (lockRMSService)
            {
                try
                {
                    #region RMSRequest
                    // The shared sequence counter in ConfigurationService is incremented before
                    // each request, so a counter of 4 becomes 5 and the packet starts
                    // "RMSSEQUENCE=5".
                    ConfigurationService.RMSsequencecounter = ConfigurationService.RMSsequencecounter + 1;
                    string Req;
                    Req = "";
                    // Fields are joined with "$", for example
                    // "RMSSEQUENCE=5$SERVICENAME=S$PARAMETERLIST=P".
                    Req = "RMSSEQUENCE=" + ConfigurationService.RMSsequencecounter.ToString() + "$SERVICENAME=" + Servicename + "$PARAMETERLIST=" + ParameterList;
                    var proxy = System.Net.WebRequest.DefaultWebProxy;
                    proxy.Credentials = CredentialCache.DefaultCredentials;

                    var client = new System.Net.WebClient();
                    client.Proxy = proxy;
                    byte[] _toEncodeAsBytes = System.Text.Encoding.UTF8.GetBytes(Req);
                    // The packet is sent as Base64 of its UTF-8 bytes, URL-encoded so that "+",
                    // "/" and "=" survive in the query string.
                    string RequestBase64 = System.Convert.ToBase64String(_toEncodeAsBytes);
                    string m_strURL = "";
                    m_strURL = ConfigurationService.GetRMSRequestIPPort() + "/Services/DownloadReport?ReportPacket=" + HttpUtility.UrlEncode(RequestBase64);
                    string ReportPacket = client.DownloadString(m_strURL);
                    string[] OutPacket;
                    // The reply is split on "^": the status comes first, then the Base64 payload
                    // when the status is "0". Any other status leaves the DataSet empty, and a "0"
                    // reply without a second field throws and is logged.
                    OutPacket = ReportPacket.Split('^');
                    if (OutPacket[0].Equals("0"))
                    {
                        byte[] _Allbuff = System.Convert.FromBase64String(OutPacket[1]);
                        _RMSRResponse = DecompressDTSService(_Allbuff, "datatable");
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    EltaDor.Utility.Logging.ErrorLogger.HandleError("TradeManager-SendRMSRequest()  ", e, "");
                }
                return _RMSRResponse;
            }
        }


        /// <summary>
        /// Gunzips btArray with Decompress and binary-deserializes one DataTable into a new
        /// DataSet. "dataset" and "datatable" take the same path, while any other ReturnType or a
        /// null array returns an empty DataSet. Failures, including a null result from Decompress,
        /// are logged and also give an empty DataSet.
        /// </summary>
        public DataSet DecompressDTSService(byte[] btArray, string ReturnType)
        {
            //Decompress the datatable and out the data after binary deserialzation

            DataSet ds = new DataSet();
            try
            {
                if (btArray != null)
                {
                    byte[] output = Decompress(btArray);

                    System.IO.MemoryStream ms = new System.IO.MemoryStream(output);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The binder from KnownTypesBinder.DataTableBinder decides how the type names
                    // in the stream are resolved during deserialization.
                    bf.Binder = KnownTypesBinder.DataTableBinder;
                    ms.Position = 0;
                    if (ReturnType == "dataset")
                    {
                        ds.Tables.Add((System.Data.DataTable)bf.Deserialize(ms));
                    }
                    else if (ReturnType == "datatable")
                    {
                        ds.Tables.Add((System.Data.DataTable)bf.Deserialize(ms));
                    }
                }

            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("Decompress : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Reads the gzip stream in chunks of at most 4096 bytes until Read returns 0 and collects
        /// them in memory; for example, a 10,000-byte payload might arrive as 4096, 4096 and 1808
        /// bytes, then 0. Any exception returns null instead of throwing.
        /// </summary>
        public static byte[] Decompress(byte[] gzip)
        {
            try
            {
                using (System.IO.Compression.GZipStream stream = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(gzip), System.IO.Compression.CompressionMode.Decompress))
                {
                    const int size = 4096;
                    byte[] buffer = new byte[size];
                    using (System.IO.MemoryStream memory = new System.IO.MemoryStream())
                    {
                        int count = 0;
                        do
                        {
                            count = stream.Read(buffer, 0, size);
                            if (count > 0)
                            {
                                memory.Write(buffer, 0, count);
                            }
                        }
                        while (count > 0);
                        return memory.ToArray();
                    }
                }
            }
            catch
            {
                // you will get exceptions if your gzip file is corrupt or invalid.
                return null;
            }
        }
    }
}
