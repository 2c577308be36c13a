// Stands in for the trading server's HTTP trading service (TradingServerIPAddress:TSServicePort): it keeps the
// server-side workspaces of /Services.SaveWorkSpace and /Services.GetWorkSpace, hands the RMS requests of
// /Services/ExecuteRMSAction to the trading server it serves, and serves the files of an update
// folder as /Updates/name (UpdatedDataURL, Check for Update); a research content page under /TAWIframe/ (ContentUrl)
// is answered with a plain page naming the report asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace EltaDor.Stubs.TradingServer
{
    public class TradingService : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _workspaces = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();
        private readonly string _updateFolder;
        private readonly Server _server;

        public TradingService(int port, string updateFolder = null, Server server = null)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _updateFolder = updateFolder;
            _server = server;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                string reply;
                byte[] file = null;
                int status = 200;
                try
                {
                    file = UpdateFile(context.Request.Url.AbsolutePath);
                    reply = file == null ? Answer(context.Request) : "";
                }
                catch (Exception e)
                {
                    status = 400;
                    reply = e.Message;
                }
                if (reply == null)
                {
                    status = 404;
                    reply = context.Request.Url.AbsolutePath + " is not served";
                }
                byte[] bytes = file ?? Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>The update folder's file of a path /Updates/name; null for any other path or a file the folder lacks</summary>
        private byte[] UpdateFile(string path)
        {
            if (_updateFolder == null || !path.StartsWith("/Updates/"))
                return null;
            string file = Path.Combine(_updateFolder, Path.GetFileName(path));
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        private string Answer(HttpListenerRequest request)
        {
            switch (request.Url.AbsolutePath)
            {
                case "/Services.SaveWorkSpace":
                case "/Services.GetWorkSpace":
                    // WorkSpaceInfo as JSON: UserId, WorkSpaceType, WorkSpace (the GZip-compressed workspace as a byte array), Source
                    Dictionary<string, object> info = _json.DeserializeObject(new StreamReader(request.InputStream).ReadToEnd()) as Dictionary<string, object>;
                    string key = info["UserId"] + "|" + info["WorkSpaceType"];
                    lock (_workspaces)
                    {
                        if (request.Url.AbsolutePath == "/Services.GetWorkSpace")
                            return _json.Serialize(new Dictionary<string, string> { { "WorkSpace", _workspaces.ContainsKey(key) ? _workspaces[key] : "" } });
                        _workspaces[key] = Convert.ToBase64String(((IEnumerable)info["WorkSpace"]).Cast<object>().Select(Convert.ToByte).ToArray());
                        return _json.Serialize(new Dictionary<string, string> { { "ErrorCode", "0" }, { "Message", "WorkSpace saved" } });
                    }
                case "/Services/ExecuteRMSAction":
                    // packet: the request, UTF-8 in Base64
                    if (_server != null)
                        return _server.ExecuteRMSAction(Encoding.UTF8.GetString(Convert.FromBase64String(request.QueryString["packet"])));
                    break;
            }
            if (request.Url.AbsolutePath.StartsWith("/TAWIframe/"))
                return "<html><body>" + WebUtility.HtmlEncode(request.Url.PathAndQuery.Substring("/TAWIframe/".Length)) + "</body></html>";
            return null;
        }
    }
}
