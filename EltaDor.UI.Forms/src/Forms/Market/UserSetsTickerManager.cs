using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Reads the reply of a userset tickers request: Response is the "data" of a JSON reply whose
    /// ErrorCode is 0 (as JSON text when it is a list), empty for any other JSON reply, and the
    /// reply itself when it is not JSON.
    /// </summary>
    public class UserSetsTickerManager
    {
        public string Response { get; private set; }

        public void GetResponseString(string response)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            Dictionary<string, object> reply;
            try
            {
                reply = serializer.DeserializeObject(response) as Dictionary<string, object>;
            }
            catch (ArgumentException)
            {
                reply = null;
            }
            if (reply == null || !reply.ContainsKey("ErrorCode"))
            {
                Response = response;
                return;
            }
            object data;
            if (Convert.ToString(reply["ErrorCode"]) != "0" || !reply.TryGetValue("data", out data) || data == null)
            {
                Response = string.Empty;
                return;
            }
            Response = data as string ?? serializer.Serialize(data);
        }
    }
}
